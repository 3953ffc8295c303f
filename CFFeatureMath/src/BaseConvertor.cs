/*
 * Converts a non-negative number, written as digit text with at most one '.', from one base in
 * 2..36 to another. It works on lists of digit values instead of native numeric types, so the
 * integral part may have any length. Convert splits the text, turns each side into digit values
 * through StringToNumList and ToDecimalDigit, converts the integral side by repeated division and
 * the fraction by repeated multiplication, then renders the digits with DecimalDigitToChar.
 * TestIntegral is a console round-trip check of the integral path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CFFeatureMath
{
    public class BaseConvertor
    {
        /// <summary>
        /// Console self-test over `times` random integers of 2 to 1000 digits whose first digit is
        /// non-zero, so leading-zero stripping cannot break the round trip. Each one goes to a
        /// random base and back, and the method prints OK or FAILED for each case plus the failure
        /// total.
        /// </summary>
        public static void TestIntegral(int times)
        {
            int failed = 0;
            Random r = new Random();
            while (times-- > 0)
            {
                int srcBase = r.Next(2, 37);
                int destBase = r.Next(2, 37);
                int n = r.Next(1, 1000);
                StringBuilder sb = new StringBuilder();
                // Upper-case digits are generated because Convert always emits upper case and the
                // check compares strings exactly.
                sb.Append(DecimalDigitToChar(r.Next(1, srcBase), srcBase, true));
                while (n-- > 0)
                {
                    sb.Append(DecimalDigitToChar(r.Next(0, srcBase), srcBase, true));
                }

                string src = sb.ToString();
                string n1 = Convert(src, srcBase, destBase, 30);
                string n2 = Convert(n1, destBase, srcBase, 30);

                Console.WriteLine("{0} {1} {2} {3}", src, srcBase, destBase, (src == n2 ? "OK" : "FAILED"));
                if (src != n2) failed++;
            }

            Console.WriteLine("total failed: {0}", failed);
        }

        /// <summary>
        /// Maps 0..9 to '0'..'9' and 10..35 to letters from 'A' (or 'a'), e.g. 11 → 'B'. It throws
        /// for a base outside 2..36 or for a digit not below the base.
        /// </summary>
        private static char DecimalDigitToChar(int digit, int numBase, bool captialize)
        {
            if (numBase < 2 || numBase > 36)
            {
                throw new Exception("invalidNumBase");
            }

            if (digit < 0 || digit >= numBase)
            {
                throw new Exception("invalidDigit: " + digit + ", " + numBase);
            }

            char c = '0';
            if (digit < 10)
            {
                c = (char)(digit + '0');
            }
            else
            {
                if (captialize)
                {
                    c = (char)(digit - 10 + 'A');
                }
                else
                {
                    c = (char)(digit - 10 + 'a');
                }
            }

            return c;
        }

        /// <summary>
        /// Reads letters case-insensitively. It returns -1 instead of throwing when the character
        /// is not a digit of numBase, e.g. 'G' in base 16 or '-' in any base, and leaves the
        /// rejection to StringToNumList.
        /// </summary>
        private static int ToDecimalDigit(char ch, int numBase)
        {
            if (numBase < 2 || numBase > 36)
            {
                throw new Exception("invalidNumBase");
            }

            int digit = -1;
            if (char.IsDigit(ch))
            {
                if (ch - '0' < numBase)
                {
                    digit = ch - '0';
                }
            }
            else if (char.IsLetter(ch))
            {
                if (char.ToLower(ch) - 'a' + 10 < numBase)
                {
                    digit = char.ToLower(ch) - 'a' + 10;
                }
            }

            return digit;
        }

        /// <summary>
        /// The result uses upper-case digits and drops leading zeros, giving "0" for an empty or
        /// all-zero integral part. A '.' appears only when at least one fractional digit is
        /// produced. Fractional digits are cut off, not rounded, after decimalPrecision places, and
        /// a terminating fraction stops early. Signs, spaces and other characters throw.
        /// </summary>
        public static string Convert(string src, int srcBase, int destBase, int decimalPrecision)
        {
            if (decimalPrecision < 0 || decimalPrecision > 10000)
            {
                throw new Exception("invalidDecimalPrecision");
            }

            if (srcBase < 2 || srcBase > 36)
            {
                throw new Exception("invalidSrcBase");
            }

            if (destBase < 2 || destBase > 36)
            {
                throw new Exception("invalidDestBase");
            }

            // Equal bases return src as given, with no digit check and no precision cut.
            if (srcBase == destBase)
            {
                return src;
            }

            string srcIntegral = null;
            string srcFractional = null;
            // "12." and ".5" both split into two parts, and an empty side gives an empty digit
            // list, so they read as 12 and 0.5.
            string[] dotDevides = src.Split(new char[] { '.' });
            if (dotDevides.Length > 2)
            {
                throw new Exception("invalidStructure");
            }
            else if (dotDevides.Length == 2)
            {
                srcIntegral = dotDevides[0];
                srcFractional = dotDevides[1];
            }
            else if (dotDevides.Length == 1)
            {
                srcIntegral = dotDevides[0];
            }
            List<int> intPart = StringToNumList(srcIntegral, srcBase);
            List<int> destIntPart = new List<int>();

            List<int> fracPart = StringToNumList(srcFractional, srcBase);
            List<int> destFracPart = new List<int>();

            while (intPart.Count > 0 && intPart[0] == 0)
            {
                intPart.RemoveAt(0);
            }
            if (intPart.Count == 0)
            {
                destIntPart.Add(0);
            }
            else
            {
                // Each pass divides the number, held as srcBase digits with the most significant
                // first, by destBase, and the remainder is the next destination digit from the low
                // end, hence Insert(0). For 255 in base 10 to base 16, pass one gives quotient
                // [0,1,5] and remainder 15, pass two gives [0,0] and 15, so the result is "FF".
                while (true)
                {
                    while (intPart.Count > 0 && intPart[0] == 0)
                    {
                        intPart.RemoveAt(0);
                    }

                    if (intPart.Count == 0) break;

                    List<int> quotient = new List<int>();

                    int carry = 0;
                    for (int i = 0; i < intPart.Count; ++i)
                    {
                        // carry is below destBase ≤ 36, so num stays below 36·36 + 36 and fits
                        // easily in an int.
                        int num = intPart[i] + carry * srcBase;
                        int q = num / destBase;
                        carry = num % destBase;
                        quotient.Add(q);
                    }
                    destIntPart.Insert(0, carry);
                    if (quotient.Count == 0 || (quotient.Count == 1 && quotient[0] == 0)) break;
                    intPart = quotient;
                }
            }

            StringBuilder sbDestInt = new StringBuilder();
            foreach (int digit in destIntPart)
            {
                sbDestInt.Append(DecimalDigitToChar(digit, destBase, true));
            }

            // Each pass multiplies the fraction, held as srcBase digits after the point, by
            // destBase, and the carry out of the point is the next destination digit. For 0.5 in
            // base 10 to base 2, [5]·2 gives digit 0 and carry 1, and [0] then trims to empty, so
            // the result is "0.1". The post-decrement means precision p gives at most p digits.
            while (fracPart.Count > 0 && decimalPrecision-- > 0) // stop when the decimal places are finished
            {
                // Trailing zeros do not change the value, and dropping them lets a terminating
                // fraction end the loop.
                while (fracPart.Count > 0 && fracPart[fracPart.Count - 1] == 0)
                {
                    fracPart.RemoveAt(fracPart.Count - 1);
                }
                if (fracPart.Count == 0) break; // the remaining fraction is zero

                List<int> newFrac = new List<int>();
                int carry = 0;
                // Runs from the least significant digit so each carry moves into the next higher
                // place.
                for (int i = fracPart.Count - 1; i >= 0; --i)
                {
                    int digit = fracPart[i] * destBase + carry;
                    carry = digit / srcBase;
                    digit %= srcBase;
                    newFrac.Insert(0, digit);
                }

                // carry must < destBase
                destFracPart.Add(carry);
                fracPart = newFrac;
            }

            StringBuilder sbDestFrac = new StringBuilder();
            foreach (int digit in destFracPart)
            {
                sbDestFrac.Append(DecimalDigitToChar(digit, destBase, true));
            }

            string result = sbDestInt.ToString();
            if (sbDestFrac.Length > 0)
            {
                result = result + "." + sbDestFrac.ToString();
            }

            return result;

        }

        private static List<int> StringToNumList(string str, int numBase)
        {
            List<int> list = new List<int>();

            if (str == null) return list;

            foreach (var ch in str)
            {
                int num = ToDecimalDigit(ch, numBase);
                if (num < 0)
                {
                    throw new Exception("invalidDigit");
                }

                list.Add(num);
            }

            return list;
        }
    }
}
