/*
 * Hashes text to the lowercase hex MD5 of its UTF-8 bytes.
 */
using System;
using System.Text;

namespace TELVATRA.TService.AppCode.Common.SercurityLib
{
    public class MD5
    {
        /**
         *	文本 UTF-8 字节的 MD5，小写十六进制
         */
        public static string HashString(string text)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                // BitConverter gives pairs such as "0A-1B"; dropping the dashes and lowercasing
                // yields the 32-character form.
                return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            }
        }
    }
}
