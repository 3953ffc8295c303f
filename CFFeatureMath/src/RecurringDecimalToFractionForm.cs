/*
 * Converts between a recurring decimal, entered as a non-recurring part such as 0.1 plus a
 * repeating block such as 6, and a mixed fraction (whole part, numerator, denominator). The form
 * trims and validates its boxes, then calls RecurringDecimalUtil, which does the arithmetic in
 * long using tables of powers of ten and runs of nines built once in its static constructor. Both
 * directions are therefore limited to what those 17-entry tables cover.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CFFeatureLib;

namespace CFFeatureMath
{
    [CFFeatureAttribute("循环小数与分数互相转化", Author = "Alex Roe", FeatureVersion = "1.0")]
    public partial class RecurringDecimalToFractionForm : CFFeatureForm
    {
        public RecurringDecimalToFractionForm()
        {
            InitializeComponent();
        }

        private void RecurringDecimalToFractionForm_Load(object sender, EventArgs e)
        {
            
        }

        private void btnToFraction_Click(object sender, EventArgs e)
        {
            RecurringDecimalToFraction();
        }

        /// <summary>
        /// Handles both the button and the Enter key. It trims the two decimal boxes in place,
        /// rejects bad input with a single message, and on success fills the integral, numerator
        /// and denominator boxes.
        /// </summary>
        private void RecurringDecimalToFraction()
        {
            tbNonrecurringPart.Text = tbNonrecurringPart.Text.Trim();
            tbRecurringPart.Text = tbRecurringPart.Text.Trim();
            double d;
            long l;
            // The non-recurring part must be unsigned digits with an optional '.' and tail. The
            // period may be empty (no repeat) or up to 17 digits, the size of the nines table
            // indexed by its length.
            Match m = Regex.Match(tbNonrecurringPart.Text, @"^(?<integral>[0-9]+)(\.(?<tail>[0-9]+)?)?$");
            if (!m.Success || !double.TryParse(tbNonrecurringPart.Text, out d) || ((tbRecurringPart.Text.Length > 0) && (!long.TryParse(tbRecurringPart.Text, out l) || l < 0 || tbRecurringPart.Text.Length > 17)))
            {
                MessageBox.Show("数字格式错误，循环节应全为数字，且长度应不超过 17 位。非循环部分应为xxx.xxx的格式，其中小数点及其后部分为可选项。");
                return;
            }

            // An over-long tail, or products that exceed long in the checked arithmetic, arrive
            // here as OverflowException.
            try
            {
                string integralResult;
                string numeratorResult;
                string denominatorResult;
                if (RecurringDecimalUtil.RecurringDecimalToFraction(tbNonrecurringPart.Text, tbRecurringPart.Text, out integralResult, out numeratorResult, out denominatorResult))
                {
                    tbIntegralPart.Text = integralResult;
                    tbNumerator.Text = numeratorResult;
                    tbDenominator.Text = denominatorResult;
                }
            }
            catch (OverflowException)
            {
                MessageBox.Show("输入的数超出计算机可容纳的计算范围。");
            }
        }
        private void btnFromFraction_Click(object sender, EventArgs e)
        {
            FractionToRecurringDecimal();
        }
        /// <summary>
        /// Trims only the numerator and denominator boxes, then parses all three. On success every
        /// box is rewritten, so the fraction boxes show the reduced proper fraction and the whole
        /// units move to the integral box: 0, 7, 6 becomes 1, 1, 6 with decimal 1.1 and period 6.
        /// </summary>
        private void FractionToRecurringDecimal()
        {
            tbNumerator.Text = tbNumerator.Text.Trim();
            tbDenominator.Text = tbDenominator.Text.Trim();
            long n = 0;
            long d = 0;
            long i = 0;
            // The integral box must also hold a valid long, because its value is added to the
            // whole part of the fraction. The decimal has no sign, so none may be negative, and
            // the denominator may not be 0.
            if (!long.TryParse(tbNumerator.Text, out n) || !long.TryParse(tbDenominator.Text, out d) || !long.TryParse(tbIntegralPart.Text, out i) || i < 0 || n < 0 || d <= 0)
            {
                MessageBox.Show("数字格式错误");
                return;
            }

            string nonRecurringPart;
            string recurringPart;
            // False means no pre-period and period that fit within 16 digits together; the boxes
            // are then left as entered.
            if (RecurringDecimalUtil.FractionToRecurringDecimal(ref i, ref n, ref d, out nonRecurringPart, out recurringPart))
            {
                tbIntegralPart.Text = i.ToString();
                tbNumerator.Text = n.ToString();
                tbDenominator.Text = d.ToString();
                tbNonrecurringPart.Text = nonRecurringPart;
                tbRecurringPart.Text = recurringPart;
            }
            else
            {
                MessageBox.Show("在计算机可容纳的范围内找不到对应的循环小数");
            }
        }


        /// <summary>
        /// Enter in either decimal box converts toward the fraction, and Enter in the integral,
        /// numerator or denominator box converts toward the decimal.
        /// </summary>
        private void tbNonrecurringPart_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                RecurringDecimalToFraction();
            }
        }

        private void tbRecurringPart_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                RecurringDecimalToFraction();
            }
        }

        private void tbIntegralPart_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                FractionToRecurringDecimal();
            }
        }

        private void tbNumerator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                FractionToRecurringDecimal();
            }
        }

        private void tbDenominator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                FractionToRecurringDecimal();
            }
        }

        /// <summary>
        /// Handler of the Test button, which the designer makes invisible. It round-trips a million
        /// random proper fractions with denominators below 10^9, comparing against the numerator
        /// and denominator as FractionToRecurringDecimal reduced them in place. Fractions with no
        /// decimal found are skipped.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            int testTimes = 1000000;

            StringBuilder errorInfo = new StringBuilder();
            Random rand = new Random();

            while (testTimes-- > 0)
            {
                long integralPart = 0;
                long denominator = rand.Next(1000000000);
                long numerator = rand.Next((int)denominator);
                string nonRecurringPart;
                string recurringPart;
                if (RecurringDecimalUtil.FractionToRecurringDecimal(ref integralPart, ref numerator, ref denominator, out nonRecurringPart, out recurringPart))
                {
                    try
                    {
                        string integralResult;
                        string numeratorResult;
                        string denominatorResult;
                        if (RecurringDecimalUtil.RecurringDecimalToFraction(nonRecurringPart, recurringPart, out integralResult, out numeratorResult, out denominatorResult))
                        {
                            if (numeratorResult != numerator.ToString() || denominatorResult != denominator.ToString())
                            {
                                errorInfo.Append("Not match: " + numerator.ToString() + "/" + denominator.ToString() + "\r\n");
                            }
                        }
                        else
                        {
                            errorInfo.Append("Not found: " + numerator.ToString() + "/" + denominator.ToString() + "\r\n");
                        }
                    }
                    catch (Exception ex)
                    {
                        errorInfo.Append(ex.Message + ": " + numerator.ToString() + "/" + denominator.ToString() + "\r\n");

                        // Answering No stops the run, and the errors collected so far are still
                        // shown.
                        if (MessageBox.Show(ex.Message + ": " + numerator.ToString() + "/" + denominator.ToString(), "", MessageBoxButtons.YesNo) == DialogResult.No) break;
                    }
                }
            }

            if (errorInfo.Length > 0)
            {
                MessageBox.Show(errorInfo.ToString());
            }
            else
            {
                MessageBox.Show("OK");
            }
        }

    }

    internal class RecurringDecimalUtil
    {
        /// <summary>
        /// zeros[k] = 10^k for k = 0..16.
        /// </summary>
        private static long[] zeros;
        /// <summary>
        /// nines[k] = 10^(k+1) − 1, i.e. k + 1 nines, e.g. nines[2] = 999; the largest, with 17
        /// nines, still fits in a long.
        /// </summary>
        private static long[] nines;
        static RecurringDecimalUtil()
        {
            zeros = new long[17];
            zeros[0] = 1;
            for (int i = 1; i < zeros.Length; ++i)
            {
                zeros[i] = zeros[i - 1] * 10;
            }

            nines = new long[17];
            nines[0] = 9;
            for (int i = 1; i < nines.Length; ++i)
            {
                nines[i] = nines[i - 1] * 10 + 9;
            }
        }

        /// <summary>
        /// Reduces the fraction and moves the whole units into integralPart, both by reference. It
        /// then tries pre-period lengths j from 0 upward and, for each, period lengths p = i + 1
        /// from 1 upward with j + p ≤ 16, stopping at the first l = (10^p − 1)·10^j divisible by
        /// the denominator, so the fraction equals n/l for an integer n. It returns false with null
        /// outputs when no pair fits, and a terminating fraction ends with period "0".
        /// </summary>
        internal static bool FractionToRecurringDecimal(ref long integralPart, ref long numerator, ref long denominator, out string nonRecurringPartResult, out string recurringPartResult)
        {
            bool b = false;
            nonRecurringPartResult = null;
            recurringPartResult = null;
            long gcd = CFFeatureLib.Function.FunctionLib.Gcd(numerator, denominator);
            numerator /= gcd;
            denominator /= gcd;
            integralPart += numerator / denominator;
            numerator %= denominator;

            for (int j = 0; j < zeros.Length; ++j)
            {
                int i;
                for (i = 0; i + j + 1 < nines.Length; ++i)
                {
                    long l = nines[i] * zeros[j];
                    long n = numerator;
                    if (l % denominator == 0)
                    {
                        n *= l / denominator;
                        // With no pre-period, n/(10^p − 1) is exactly n repeating, so its
                        // zero-padded p digits are the period. For 1/3, l = 9 and n = 3, giving
                        // period "3".
                        if (j == 0)
                        {
                            nonRecurringPartResult = integralPart.ToString();
                            recurringPartResult = n.ToString(new string('0', i + j + 1));
                        }
                        else
                        {
                            // n is scaled by 10 to keep one guard digit past the first j + p
                            // digits, then the shifted copies 10n/10^p, 10n/10^(2p), … are added,
                            // at most j + 1 of them and stopping at zero.
                            n *= 10;
                            long roundedNum = n;
                            for (int k = 0; k <= j; ++k)
                            {
                                roundedNum /= zeros[i + 1];
                                if (roundedNum == 0) break;
                                n += roundedNum;
                            }
                            string str;
                            // Truncation can leave the sum short, which shows as a guard digit
                            // unlike the first period digit or as a period parsing to 9, so n is
                            // raised by one until neither holds. For 1/6 (l = 90, n = 15) the sum
                            // 166 gives "0.1", period "6" at once. For 1/2 (l = 90, n = 45) the
                            // sum 499 gives period "9", then 500 gives "0.5", period "0".
                            while (true)
                            {
                                // Padding to j + p digits keeps the zeros that directly follow the
                                // point.
                                str = (n / 10).ToString(new string('0', i + j + 1));
                                nonRecurringPartResult = integralPart.ToString() + "." + str.Substring(0, j);
                                if (n % 10 == (n / zeros[i + 1]) % 10)
                                {
                                    if (long.Parse(str.Substring(j, i + 1)) != 9)
                                    {
                                        break;
                                    }
                                }

                                n++;
                            }
                            recurringPartResult = str.Substring(j, i + 1);
                        }
                        b = true;
                        break;
                    }
                }

                if (b) break;
            }

            return b;
        }

        /// <summary>
        /// Returns the whole digits exactly as typed, plus a fraction equal to tail/10^t +
        /// period/((10^p − 1)·10^t), where t is the tail length and p the period length. Each term
        /// is reduced, then the sum is reduced. For "0.1" with period "6", 1/10 + 6/90 = 1/10 +
        /// 1/15 = 25/150 = 1/6. It returns false only on a pattern mismatch or a negative period.
        /// </summary>
        internal static bool RecurringDecimalToFraction(string nonRecurringPart, string recurringPart, out string integralPartResult, out string numeratorResult, out string denominatorResult)
        {
            bool b = false;
            integralPartResult = null;
            numeratorResult = null;
            denominatorResult = null;
            Match m = Regex.Match(nonRecurringPart, @"^(?<integral>[0-9]+)(\.(?<tail>[0-9]+)?)?$");
            if (!m.Success)
            {
                return b;
            }
            integralPartResult = m.Groups["integral"].Value;
            long tailLength = 0;
            long denominator = 0;
            long numerator = 0;
            // A '.' with no digits after it leaves the tail group unmatched, so "12." counts as
            // 12.
            if (m.Groups["tail"].Success)
            {
                tailLength = m.Groups["tail"].Value.Length;
                numerator = long.Parse(m.Groups["tail"].Value);
                // Past 16 digits 10^tailLength is beyond the table, so it counts as out of range.
                if (tailLength >= zeros.Length) { throw new OverflowException(); }
                denominator = zeros[tailLength];
                long gcd = CFFeatureLib.Function.FunctionLib.Gcd(numerator, denominator);
                numerator /= gcd;
                denominator /= gcd;
            }

            if (string.IsNullOrEmpty(recurringPart))
            {
                recurringPart = "0";
            }
            long l = recurringPart.Length;
            long n = long.Parse(recurringPart);
            if (n < 0)
            {
                return b;
            }
            // A period of p digits lies over 10^p − 1, e.g. "6" → 6/9. A zero period gets 1
            // instead, so it adds nothing.
            long d = nines[checked(l - 1)];
            if (n == 0) d = 1;
            if (tailLength > 0)
            {
                // Dividing by 10^t moves the period behind the t tail digits, and checked makes an
                // overflow throw instead of wrapping.
                d = checked(d * zeros[tailLength]);
            }
            long gcd1 = CFFeatureLib.Function.FunctionLib.Gcd(d, n);
            n /= gcd1;
            d /= gcd1;

            if (tailLength > 0)
            {
                // Adds the two fractions over the product of their denominators. The whole part is
                // never folded in and stays in integralPartResult.
                n = checked(n * denominator + numerator * d);
                d = checked(d * denominator);
                long gcd2 = CFFeatureLib.Function.FunctionLib.Gcd(d, n);
                n /= gcd2;
                d /= gcd2;
            }
            numeratorResult = n.ToString();
            denominatorResult = d.ToString();
            b = true;
            return b;
        }
    }
}
