// Stands in for the CF feature framework's library (CFFeatureLib), which is not in this repo.
using System;
using System.Collections.Generic;
using CFFeatureLib.Function;

namespace CFFeatureLib.Matrix
{
    public static class MatrixRelated
    {
        /// <summary>
        /// m has n-1 rows and n columns of whole numbers: the coefficients of x0..x(n-2) and the
        /// right-hand side for x(n-1) = 1. Returns x0..x(n-1) scaled to the smallest whole numbers
        /// with the same ratios; throws when the rows fix no unique solution.
        /// </summary>
        public static List<long> SolveEquationGroupAndNormalizeToInteger(double[,] m)
        {
            int rows = m.GetLength(0);
            int cols = m.GetLength(1);
            long[,] a = new long[rows, cols];
            for (int r = 0; r < rows; r++)
            {
                for (int c = 0; c < cols; c++)
                {
                    a[r, c] = (long)Math.Round(m[r, c]);
                }
            }

            // Gauss-Jordan elimination with whole-number row operations, so nothing is rounded.
            for (int col = 0; col < rows; col++)
            {
                int pivot = col;
                while (pivot < rows && a[pivot, col] == 0)
                {
                    pivot++;
                }
                if (pivot == rows)
                {
                    throw new CFFeatureException("noUniqueSolution");
                }
                for (int c = 0; c < cols; c++)
                {
                    long t = a[pivot, c];
                    a[pivot, c] = a[col, c];
                    a[col, c] = t;
                }
                for (int r = 0; r < rows; r++)
                {
                    if (r == col || a[r, col] == 0)
                    {
                        continue;
                    }
                    long factor = a[r, col];
                    long p = a[col, col];
                    long gcd = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        a[r, c] = a[r, c] * p - a[col, c] * factor;
                        gcd = FunctionLib.Gcd(gcd, a[r, c]);
                    }
                    for (int c = 0; gcd > 1 && c < cols; c++)
                    {
                        a[r, c] /= gcd;
                    }
                }
            }

            // Row i now reads a[i, i] * xi = a[i, cols - 1]; x(n-1) = 1 becomes the lcm of the
            // a[i, i], which makes every xi whole.
            long lcm = 1;
            for (int i = 0; i < rows; i++)
            {
                lcm = lcm / FunctionLib.Gcd(lcm, a[i, i]) * Math.Abs(a[i, i]);
            }
            List<long> result = new List<long>();
            long common = lcm;
            for (int i = 0; i < rows; i++)
            {
                result.Add(a[i, cols - 1] * (lcm / a[i, i]));
                common = FunctionLib.Gcd(common, result[i]);
            }
            result.Add(lcm);
            for (int i = 0; i < result.Count; i++)
            {
                result[i] /= common;
            }
            return result;
        }
    }
}
