/*
 * Holds the substances of one reaction and the index where its right-hand side starts, renders
 * them as plain or HTML text, and balances them by finding whole-number coefficients. The
 * constructor turns each ChemistryEquationItem into a ChemistrySubstance and notes whether any
 * item carries an ion charge. SolveEquation builds one linear row per conserved quantity (each
 * element, plus charge when present) and passes the matrix to
 * MatrixRelated.SolveEquationGroupAndNormalizeToInteger. It checks the result against every
 * quantity and then multiplies each item's Coefficient by its solved value. Because the
 * Coefficient setter resets an item's cached text, rendering after balancing shows the new
 * coefficients.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CFFeatureLib.Matrix;
using CFFeatureLib;

namespace PriroRen.Chemistry
{
    /// <summary>
    /// Represents a chemistry equation.
    /// A = B + C
    /// </summary>
    public class ChemistryEquation
    {
        /// <summary>
        /// Substance list in this chemistry equation.
        /// </summary>
        private List<ChemistrySubstance> m_substances;
        /// <summary>
        /// Left and right position in this chemistry equation.
        /// </summary>
        private int m_eqPos;

        /// <summary>
        /// Set by the constructor when any top-level item's Right part is an Ion; SolveEquation
        /// then adds a charge row named "ion" beside the element rows.
        /// </summary>
        private bool m_hasIon;

        /// <summary>
        /// Construct chemistry equation.
        /// </summary>
        /// <param name="list">Substance list.</param>
        /// <param name="eqPos">Left and right position</param>
        public ChemistryEquation(List<ChemistryEquationItem> list, int eqPos)
        {
            m_substances = new List<ChemistrySubstance>();

            foreach (ChemistryEquationItem item in list)
            {
                // Substances keep the order of list, so index c here is column c of the matrix in
                // SolveEquation and answer[c] there.
                m_substances.Add(ChemistrySubstance.FromChemistryEquationItem(item));
                // Only the top-level item's Right is checked, so a charge nested deeper in the
                // tree does not set the flag.
                if (item.Right != null && item.Right.EquationItemType == ChemistryEquationItem.ChemistryEquationItemType.Ion)
                {
                    m_hasIon = true;
                }
            }

            // m_eqPos is the index of the first right-hand substance: three items with eqPos 2
            // render as "A + B = C".
            m_eqPos = eqPos;
        }
        /// <summary>
        /// Get string presentation in HTML format.
        /// </summary>
        /// <returns></returns>
        public string ToHtmlString()
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < m_substances.Count; i++)
            {
                if (i > 0)
                {
                    // The separator before item i is " = " only when i equals m_eqPos, so an eqPos
                    // of 0, or of Count or more, prints no equals sign at all.
                    if (i == m_eqPos)
                    {
                        sb.Append(" = ");
                    }
                    else
                        sb.Append(" + ");
                }

                sb.Append(m_substances[i].ChemistryEquationItem.ToHtmlString());
            }

            return sb.ToString();
        }
        /// <summary>
        /// Get string of this equation.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < m_substances.Count; i++)
            {
                if (i > 0)
                {
                    if (i == m_eqPos)
                    {
                        sb.Append(" = ");
                    }
                    else
                        sb.Append(" + ");
                }

                // Same joining rule as ToHtmlString, using each item's plain text instead.
                sb.Append(m_substances[i].ChemistryEquationItem.ToString());
            }

            return sb.ToString();
        }

        /// <summary>
        /// Balances the equation in place or throws CFFeatureException("cannotBalance"); on success
        /// every item's Coefficient has been multiplied by its solved value.
        /// </summary>
        public void SolveEquation()
        {
            List<string> quantities = new List<string>();

            //solve all equation to 0.
            foreach (ChemistrySubstance substance in m_substances)
            {
                // quantities holds each element once, in first-seen order, and that order decides
                // which quantities fill the rows on the first attempt.
                foreach (string element in substance.ElementComposition.Keys)
                {
                    if (!quantities.Contains(element))
                        quantities.Add(element);
                }
            }
            if (m_hasIon)
            {
                // The pseudo-quantity "ion" stands for total charge, which has to balance just
                // like each element.
                quantities.Add("ion");
            }

            // n substances give n unknowns, one column each; the matrix has one row fewer than
            // that, one row per quantity used.
            double[,] eqGroup = new double[m_substances.Count - 1, m_substances.Count] ;

            // Each pass of the outer loop is one attempt: i restarts at 0, and k rotates which
            // quantity fills the first row, so a failed attempt can retry with a different run of
            // quantities.
            for (int i = 0, j, k = 0; ; i = 0)
            {
                for (j = 0; j < quantities.Count; j++)
                {
                    int mCount = 0;
                    // With k = 1 and quantities [H, O, S], rows are filled from O, then S, then H,
                    // stopping once n-1 rows exist.
                    string check = quantities[(j + k) % quantities.Count];

                    if (check == "ion")
                    {
                        foreach (ChemistrySubstance substance in m_substances)
                        {
                            if (substance.ChemistryEquationItem.Right != null && substance.ChemistryEquationItem.Right.EquationItemType == ChemistryEquationItem.ChemistryEquationItemType.Ion)
                            {
                                // A charge counts as its magnitude times the item's own
                                // coefficient, made negative when the sign text is "-".
                                eqGroup[i, mCount ++] = substance.ChemistryEquationItem.Right.Coefficient * substance.ChemistryEquationItem.Coefficient;
                                if (substance.ChemistryEquationItem.Right.Formula == "-")
                                {
                                    eqGroup[i, mCount - 1] *= -1;
                                }
                            }
                            else
                            {
                                eqGroup[i, mCount ++] = 0;
                            }
                            // Right-side substances (index at or after m_eqPos) are negated, so a
                            // balanced row sums to zero.
                            if (mCount - 1 >= m_eqPos)
                            {
                                eqGroup[i, mCount - 1] *= -1;
                            }
                            // The last column is flipped once more; for H2 + O2 = H2O with eqPos
                            // 2, the H row becomes [2, 0, 2] and the O row becomes [0, 2, 1].
                            if (mCount == eqGroup.GetLength(1))
                            {
                                eqGroup[i, mCount - 1] *= -1;
                            }
                        }
                    }
                    else
                    {
                        foreach (ChemistrySubstance substance in m_substances)
                        {
                            if (substance.ElementComposition.ContainsKey(check))
                            {
                                eqGroup[i, mCount ++] = substance.ElementComposition[check];
                            }
                            else
                            {
                                eqGroup[i, mCount ++] = 0;
                            }
                            if (mCount - 1 >= m_eqPos)
                            {
                                eqGroup[i, mCount - 1] *= -1;
                            }
                            if (mCount == eqGroup.GetLength(1))
                            {
                                eqGroup[i, mCount - 1] *= -1;
                            }
                        }
                    }
                    
                    i++;

                    // Filling stops as soon as every row is set; quantities past that point are
                    // used only in the check below.
                    if (i == eqGroup.GetLength(0))
                    {
                        break;
                    }
                }

                List<long> answer = null;

                try
                {
                    // For the H2 + O2 = H2O rows above, an answer of [2, 1, 2] would pass both
                    // checks that follow.
                    answer = MatrixRelated.SolveEquationGroupAndNormalizeToInteger(eqGroup);
                    for (int x = 0; x < answer.Count; x++)
                    {
                        // A zero or negative coefficient is turned into a failed attempt by
                        // throwing into the catch below.
                        if (answer[x] <= 0)
                        {
                            throw new CFFeatureException("invalidCoefficient");
                        }
                    }
                    //check answer
                    for (int x = 0; x < quantities.Count; x++)
                    {
                        // Every quantity is checked, including those left out of the matrix, using
                        // plain signs with no extra flip of the last column: for H, 2*2 + 0*1 -
                        // 2*2 = 0.
                        string check = quantities[x];
                        long num1 = 0, num2 = 0;
                        int mCount = 0;
                        if (check == "ion")
                        {
                            foreach (ChemistrySubstance substance in m_substances)
                            {
                                num2 = 0;
                                if (substance.ChemistryEquationItem.Right != null && substance.ChemistryEquationItem.Right.EquationItemType == ChemistryEquationItem.ChemistryEquationItemType.Ion)
                                {
                                    num2 = substance.ChemistryEquationItem.Right.Coefficient * substance.ChemistryEquationItem.Coefficient;
                                    if (substance.ChemistryEquationItem.Right.Formula == "-")
                                    {
                                        num2 *= -1;
                                    }
                                }

                                if (mCount >= m_eqPos)
                                {
                                    num2 *= -1;
                                }
                                // answer is indexed in substance order, matching the matrix
                                // columns.
                                num1 += num2 * answer[mCount++];
                            }

                            // A nonzero total means this charge is not conserved, so the attempt
                            // fails.
                            if (num1 != 0)
                            {
                                throw new CFFeatureException("invalidCoefficient");
                            }
                        }
                        else
                        {
                            foreach (ChemistrySubstance substance in m_substances)
                            {
                                num2 = 0;
                                if (substance.ElementComposition.ContainsKey(check))
                                {
                                    num2 = substance.ElementComposition[check];
                                }
                                if (mCount >= m_eqPos)
                                {
                                    num2 *= -1;
                                }
                                num1 += num2 * answer[mCount ++];
                            }

                            // A nonzero total means this element is not conserved, so the attempt
                            // fails.
                            if (num1 != 0)
                            {
                                throw new CFFeatureException("invalidCoefficient");
                            }
                        }
                    }

                    for (int x = 0; x < answer.Count; x++)
                    {
                        // Multiplying rather than assigning keeps any coefficient the item already
                        // had; the setter also clears that item's cached text.
                        m_substances[x].ChemistryEquationItem.Coefficient *= answer[x];
                    }
                    break;
                }
                catch
                {
                    // Any exception, including one from the solver, lands here; a retry happens
                    // only when there are more quantities than rows, so that rotation picks a
                    // different set, and k is raised at most quantities.Count times.
                    if (quantities.Count > eqGroup.GetLength(0) && k < quantities.Count)
                    {
                        k ++;
                        continue;
                    }
                    throw new CFFeatureException("cannotBalance");
                }
            }
        }
    }
}
