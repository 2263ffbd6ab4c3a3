/*
 * Process-wide static flag, shared by every caller, that failed demo checks clear.
 */
namespace TELVATRA.AppCommons.Rule
{
    public class FormDemo
    {
        //是否已经开启特殊模式
        public static bool EnableOpenDemoSystem;
    }
}
