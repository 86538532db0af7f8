/*
 * Static hashing helpers: two Combine overloads mix integer hash codes with shifts and XOR, and
 * GetMD5 returns the uppercase hex MD5 digest of a string's UTF-8 bytes.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace FennoNor.Global.Models
{
    public class HashCodeHelper
    {
        public static int Combine(int x, int y)
        {
            // Example: x=3, y=5 gives (5<<1)=10, then 10^3=9. A negative int is sign-extended to
            // 64 bits, and the final cast keeps the low 32 bits.
            return (int)((((UInt64)y) << 1) ^ (UInt64)x);
        }
        public static int Combine(params int[] args)
        {
            UInt64 ret = 0;
            for (int i = 0; i < args.Length; ++i)
            {
                // Each argument is shifted by its index, so [1,1] gives 1^2=3; an empty array
                // returns 0.
                ret = ret ^ (((UInt64)args[i]) << i);
            }
            return (int)ret;
        }

        public static string GetMD5(string src)
        {
            using (MD5 m = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte a in m.ComputeHash(Encoding.UTF8.GetBytes(src)))
                {
                     // "X2" gives two uppercase hex digits per byte, 32 characters in all.
                     sb.Append(a.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
