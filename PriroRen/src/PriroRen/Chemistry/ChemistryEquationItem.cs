/*
 * Models one node of a parsed chemical formula as a small tree. Each node has a kind, optional
 * Left and Right children, a Formula text and a Coefficient, and renders itself as plain text or
 * HTML by recursing into its children. Each rendering is cached on the first call. Setting
 * Coefficient clears both caches of that node only; changing Left, Right, Formula or
 * EquationItemType clears neither, and a parent that has already cached its text keeps it.
 * ChemistryEquation reads Right and its Ion kind to find charges, and multiplies Coefficient when
 * balancing.
 */
using System;
using System.Linq;
using System.Text;

namespace PriroRen.Chemistry
{
    /// <summary>
    /// Represents a item in chemistry equation.
    /// </summary>
    public class ChemistryEquationItem
    {
        /// <summary>
        /// Kind of node, which picks the rendering branch; FormulaTail has no branch in either
        /// method, so such a node renders as an empty string.
        /// </summary>
        public enum ChemistryEquationItemType
        {
            /// <summary>
            /// Element item.
            /// Example:
            ///     H, 2H, S, O
            /// +----------------+
            /// |                |
            /// +----------------+
            /// </summary>
            Element,
            /// <summary>
            /// Item has a body and a next part.
            /// Example:
            ///     Body before this item.
            ///     2(HO...)
            /// +-------------+
            /// | Next part   |
            /// +-------------+
            /// </summary>
            FormulaBody,
            /// <summary>
            /// Item has a left part and right part.
            /// Example:
            ///     HO
            /// +-------------+
            /// |  Right part |
            /// +-------------+
            /// </summary>
            FormulaTail,
            /// <summary>
            /// Item is a ion.
            /// Example:
            ///     (HO)[PO<sub>4</sub><sup>2-</sup>]
            /// +-------------------+
            /// |      Ion          |
            /// +-------------------+
            /// </summary>
            Ion,
            /// <summary>
            /// Item is a formula.
            /// Example:
            ///     HO[PO<sub>4</sub><sup>2-</sup>]
            /// +----++-------------------+
            /// | L  ||  Ion              |
            /// +----++-------------------+
            /// </summary>
            Formula,
            /// <summary>
            /// Item is crystal.
            /// Example:
            ///     CuSO<sub>4</sub>·5H<sub>2</sub>O
            /// +-------------+
            /// | Water       |
            /// +-------------+
            /// </summary>
            Crystal,
        }

        /// <summary>
        /// The children's meaning depends on the kind: Formula and FormulaBody need a non-null
        /// Left, Crystal needs a non-null Right, and Formula and FormulaBody print Right only when
        /// it is set.
        /// </summary>
        private ChemistryEquationItem m_left, m_right;
        /// <summary>
        /// Element symbol for Element nodes and sign text for Ion nodes; ChemistryEquation treats
        /// an ion whose Formula is "-" as negative.
        /// </summary>
        private string m_formula;
        /// <summary>
        /// Starts at 1; any value of 1 or less is left out of the output, so 0 and negatives print
        /// nothing.
        /// </summary>
        private long m_coefficient;
        private ChemistryEquationItemType m_equationItemType;
        /// <summary>
        /// Cached renderings, where null means not yet built; they are filled by the first call to
        /// ToString or ToHtmlString.
        /// </summary>
        private string m_stringForm;
        private string m_htmlStringForm;

        /// <summary>
        /// Left value member.
        /// </summary>
        public ChemistryEquationItem Left
        {
            set { m_left = value; }
            get { return m_left; }
        }
        /// <summary>
        /// Right value member.
        /// </summary>
        public ChemistryEquationItem Right
        {
            set { m_right = value; }
            get { return m_right; }
        }
        /// <summary>
        /// Root value member.
        /// </summary>
        public string Formula
        {
            set { m_formula = value; }
            get { return m_formula; }
        }
        /// <summary>
        /// Coefficient of this item.
        /// </summary>
        public long Coefficient
        {
            // Clearing both caches here makes the next render show the new count, which balancing
            // relies on.
            set { m_coefficient = value; m_stringForm = null; m_htmlStringForm = null; }
            get { return m_coefficient; }
        }
        /// <summary>
        /// Type of this item.
        /// </summary>
        public ChemistryEquationItemType EquationItemType
        {
            set { m_equationItemType = value; }
            get { return m_equationItemType; }
        }

        /// <summary>
        /// Construct a new chemistry equation item.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="type"></param>
        /// <param name="right"></param>
        public ChemistryEquationItem(ChemistryEquationItem left, ChemistryEquationItemType type, ChemistryEquationItem right)
        {
            m_left = left;
            m_right = right;
            m_equationItemType = type;
            // A fresh node has coefficient 1 and no Formula; appending a null Formula adds nothing
            // to the text.
            m_coefficient = 1;
        }
        /// <summary>
        /// Get string presentation in HTML format.
        /// </summary>
        /// <returns></returns>
        public string ToHtmlString()
        {
            // Returns the cached text, so later changes other than Coefficient are not reflected.
            if (m_htmlStringForm != null)
            {
                return m_htmlStringForm;
            }
            StringBuilder sb = new StringBuilder();
            switch (m_equationItemType)
            {
                case ChemistryEquationItemType.Element:
                    sb.Append(m_formula);
                    if (m_coefficient > 1)
                    {
                        // Element counts are subscripts: H with coefficient 2 gives H<sub>2</sub>.
                        sb.Append("<sub>" + m_coefficient.ToString() + "</sub>");
                    }
                    break;
                case ChemistryEquationItemType.Formula:
                    if (m_coefficient > 1)
                    {
                        // A Formula's coefficient is the leading multiplier, shown bold:
                        // coefficient 2 over H2O gives <b>2</b>H<sub>2</sub>O.
                        sb.Append("<b>" + m_coefficient.ToString() + "</b>");
                    }
                    sb.Append(m_left.ToHtmlString());
                    if (m_right != null)
                    {
                        sb.Append(m_right.ToHtmlString());
                    }
                    break;
                case ChemistryEquationItemType.FormulaBody:
                    if (m_coefficient > 1)
                    {
                        // Parentheses and the subscript appear only for a group repeated more than
                        // once, so a group with coefficient 2 prints as (OH)<sub>2</sub> and a
                        // single one prints bare.
                        sb.Append("(");
                    }
                    sb.Append(m_left.ToHtmlString());
                    if (m_right != null)
                    {
                        sb.Append(m_right.ToHtmlString());
                    }
                    if (m_coefficient > 1)
                    {
                        sb.Append(")");
                        sb.Append("<sub>" + m_coefficient.ToString() + "</sub>");
                    }
                    break;
                case ChemistryEquationItemType.Crystal:
                    // A middle dot, then the optional count, then the Right part: coefficient 5
                    // over H2O gives ·5H<sub>2</sub>O.
                    sb.Append("·");
                    if (m_coefficient > 1)
                    {
                        sb.Append(m_coefficient.ToString());
                    }
                    sb.Append(m_right.ToHtmlString());
                    break;
                case ChemistryEquationItemType.Ion:
                    // The charge goes in a superscript with the magnitude before the sign:
                    // coefficient 2 and Formula "-" give <sup>2-</sup>.
                    sb.Append("<sup>");
                    if (m_coefficient > 1)
                    {
                        sb.Append(m_coefficient.ToString());
                    }
                    sb.Append(m_formula);
                    sb.Append("</sup>");
                    break;
            }

            // The result is stored even when it is empty, so later calls skip the switch.
            m_htmlStringForm = sb.ToString();

            return m_htmlStringForm;
        }
        /// <summary>
        /// Get string presentation.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Same caching rule as ToHtmlString, with its own separate cache.
            if (m_stringForm != null)
            {
                return m_stringForm;
            }
            StringBuilder sb = new StringBuilder();
            switch (m_equationItemType)
            {
                case ChemistryEquationItemType.Element:
                    sb.Append(m_formula);
                    if (m_coefficient > 1)
                    {
                        // Plain text writes element counts inline: H with coefficient 2 gives H2.
                        sb.Append(m_coefficient.ToString());
                    }
                    break;
                case ChemistryEquationItemType.Formula:
                    if (m_coefficient > 1)
                    {
                        // A Formula's multiplier leads the text, so coefficient 2 over H2O gives
                        // 2H2O.
                        sb.Append(m_coefficient.ToString());
                    }
                    sb.Append(m_left.ToString());
                    if (m_right != null)
                    {
                        sb.Append(m_right.ToString());
                    }
                    break;
                case ChemistryEquationItemType.FormulaBody:
                    if (m_coefficient > 1)
                    {
                        sb.Append("(");
                    }
                    sb.Append(m_left.ToString());
                    if (m_right != null)
                    {
                        sb.Append(m_right.ToString());
                    }
                    if (m_coefficient > 1)
                    {
                        sb.Append(")");
                        sb.Append(m_coefficient.ToString());
                    }
                    break;
                case ChemistryEquationItemType.Crystal:
                    // Plain text uses "." where HTML uses the middle dot, as in CuSO4.5H2O.
                    sb.Append(".");
                    if (m_coefficient > 1)
                    {
                        sb.Append(m_coefficient.ToString());
                    }
                    sb.Append(m_right.ToString());
                    break;
                case ChemistryEquationItemType.Ion:
                    // Plain text brackets the charge, so coefficient 2 with Formula "-" gives
                    // [2-].
                    sb.Append("[");
                    if (m_coefficient > 1)
                    {
                        sb.Append(m_coefficient.ToString());
                    }
                    sb.Append(m_formula);
                    sb.Append("]");
                    break;
            }

            m_stringForm = sb.ToString();

            return m_stringForm;
        }
    }
}
