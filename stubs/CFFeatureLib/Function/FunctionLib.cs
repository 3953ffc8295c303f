// Stands in for the CF feature framework's library (CFFeatureLib), which is not in this repo.
using System;

namespace CFFeatureLib.Function
{
    public static class FunctionLib
    {
        /// <summary>
        /// Greatest common divisor, never negative; Gcd(0, n) is |n|.
        /// </summary>
        public static long Gcd(long a, long b)
        {
            while (b != 0)
            {
                long r = a % b;
                a = b;
                b = r;
            }
            return Math.Abs(a);
        }
    }
}
