/*
 * Passes the optional first argument to SetDemoValue, then prints the result of reading a display
 * setting and of the demo check through ParamService.
 */
using System;
using RaldeRa.AppCode.SysParam;

namespace Example
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            ParamService service = new ParamService();

            if (args.Length > 0)
            {
                Console.WriteLine("SetDemoValue: " + service.SetDemoValue(args[0]));
            }

            Console.WriteLine("Getnoshow_author_win: " + service.Getnoshow_author_win());
            Console.WriteLine("EnableDemo: " + service.EnableDemo());
        }
    }
}
