/*
 * Recursive-descent parser that turns formula or equation text into trees of ChemistryEquationItem
 * nodes. ParseEquation splits at the first '=', parses each side as a '+'-separated list, and
 * records how many terms belong to the left side. ParseList and Parse reset the shared cursor and
 * text, and the private rules then read and step back through them one character at a time. A
 * backtick is appended as a sentinel; no rule accepts it, so it stops every loop and is the only
 * character allowed after the last term.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CFFeatureLib;

namespace PriroRen.Chemistry
{
    /// <summary>
    /// 化学方程式解析。
    /// </summary>
    public class ChemistryEquationParser
    {
        /// <summary>
        /// A second '=' lands in the right part and fails there as a format error, since no rule
        /// reads '='.
        /// </summary>
        public static ChemistryEquation ParseEquation(string equation)
        {
            int index = equation.IndexOf("=");
            if (index < 0)
            {
                throw new CFFeatureException("formatError");
            }
            string leftPart = equation.Substring(0, index);
            string rightPart = equation.Substring(index + 1);
            ChemistryEquationParser parser = new ChemistryEquationParser();
            List<ChemistryEquationItem> items = parser.ParseList(leftPart);
            // Terms before this index are the left side of the equation handed to
            // ChemistryEquation.
            int leftItemCount = items.Count;
            items.AddRange(parser.ParseList(rightPart));
            return new ChemistryEquation(items, leftItemCount);
        }

        /// <summary>
        /// Rules read with m_pos++ and undo a lookahead with m_pos--, so each rule returns with the
        /// cursor just past what it used.
        /// </summary>
        private int m_pos;
        private string m_formula;

        public List<ChemistryEquationItem> ParseList(string part)
        {
            m_pos = 0;
            m_formula = part + "`";
            List<ChemistryEquationItem> list = new List<ChemistryEquationItem>();
            ChemistryEquationItem item;
            char ch;
            do
            {
                item = Formula();
                list.Add(item);
                // The character after each term decides the outcome: '+' starts another term, and
                // anything else ends the list.
                ch = m_formula[m_pos++];
            } while (ch == '+');
            // Step back so the stopping character is checked. Only the sentinel is allowed, and
            // anything left over is a format error.
            m_pos--;
            if (m_formula[m_pos++] != '`') { throw new CFFeatureException("formatError"); }
            return list;
        }

        /// <summary>
        /// Parses exactly one formula; a '+' outside brackets is left unread and fails the sentinel
        /// check, so "H2+O2" is a format error here.
        /// </summary>
        public ChemistryEquationItem Parse(string formula)
        {
            m_formula = formula + "`";
            m_pos = 0;
            ChemistryEquationItem item = Formula();
            if (m_formula[m_pos++] != '`') { throw new CFFeatureException("formatError"); }
            return item;
        }

        //formula:
        //   <NUM>formulaBody+
        //   <NUM>formulaBody.<NUM>formulaBody
        //   <NUM>formulaBody[ion]+
        private ChemistryEquationItem Formula()
        {
            // Builds a Formula node whose Left is the body, whose Right is an optional crystal or
            // charge tail, and whose Coefficient is the leading number, or 1 when it is absent;
            // for 2H2O the node has Coefficient 2 and a body holding H2 and O.
            ChemistryEquationItem item = null;
            StringBuilder sb = new StringBuilder();
            char ch;
            while (true)
            {
                ch = m_formula[m_pos++];
                if (char.IsDigit(ch))
                {
                    sb.Append(ch);
                }
                else
                {
                    break;
                }
            }
            m_pos--;
            long count = 1;
            if (sb.Length > 0)
            {
                count = long.Parse(sb.ToString());
                // A leading 0 is rejected, and a digit run too large for a long makes long.Parse
                // throw OverflowException.
                if (count == 0) { throw new CFFeatureException("coefficientCannotBeZero"); }
            }
            ChemistryEquationItem left = FormulaBody();
            // An empty side or an empty term between "+" signs has no body.
            if (left == null) { throw new CFFeatureException("formatError"); }
            ChemistryEquationItem right = FormulaTail();
            item = new ChemistryEquationItem(left, ChemistryEquationItem.ChemistryEquationItemType.Formula, right);
            item.Coefficient = count;
            // FormulaTail consumed one character to look ahead and found no tail, so that
            // character is given back here.
            if (right == null) { m_pos--; }
            return item;
        }

        /// <summary>
        /// Reads one character: '.' starts a crystal part with its own count and body, as in
        /// CuSO4.5H2O; '[' starts a charge that must close with ']'; anything else yields null with
        /// that character still consumed.
        /// </summary>
        private ChemistryEquationItem FormulaTail()
        {
            ChemistryEquationItem item = null;
            char ch = m_formula[m_pos++];
            if (ch == '.')
            {
                StringBuilder sb = new StringBuilder();
                while (true)
                {
                    ch = m_formula[m_pos++];
                    if (char.IsDigit(ch))
                    {
                        sb.Append(ch);
                    }
                    else
                    {
                        break;
                    }
                }
                m_pos--;
                long count = 1;
                if (sb.Length > 0)
                {
                    count = long.Parse(sb.ToString());
                    if (count == 0) { throw new CFFeatureException("coefficientCannotBeZero"); }
                }
                item = new ChemistryEquationItem(null, ChemistryEquationItem.ChemistryEquationItemType.Crystal, FormulaBody());
                item.Coefficient = count;
                // A '.' with no body after its count, as in CuSO4.5, is a format error.
                if (item.Right == null) { throw new CFFeatureException("formatError"); }
            }
            else if (ch == '[')
            {
                item = Ion();
                if (m_formula[m_pos++] != ']')
                {
                    throw new CFFeatureException("formatError");
                }
            }
            return item;
        }

        /// <summary>
        /// Parses a charge such as 2+ or -: an optional count that defaults to 1 and is never 0,
        /// then a required sign stored as Formula on a node with no children.
        /// </summary>
        private ChemistryEquationItem Ion()
        {
            ChemistryEquationItem item = null;
            StringBuilder sb = new StringBuilder();
            char ch = ' ';
            while (true)
            {
                ch = m_formula[m_pos++];
                if (char.IsDigit(ch))
                {
                    sb.Append(ch);
                }
                else
                {
                    break;
                }
            }
            m_pos--;
            long count = 1;
            if (sb.Length > 0)
            {
                count = long.Parse(sb.ToString());
                if (count == 0) { throw new CFFeatureException("coefficientCannotBeZero"); }
            }
            ch = m_formula[m_pos++];
            if (ch == '+' || ch == '-')
            {
                item = new ChemistryEquationItem(null, ChemistryEquationItem.ChemistryEquationItemType.Ion, null);
                item.Coefficient = count;
                item.Formula = ch.ToString();
            }
            else
            {
                throw new CFFeatureException("formatError");
            }
            return item;
        }

        /// <summary>
        /// Reads formula items until one is absent and folds them leftward, so H2SO4 becomes
        /// FormulaBody(FormulaBody(H2, S), O4); a single item is returned unwrapped, and no items
        /// gives null.
        /// </summary>
        private ChemistryEquationItem FormulaBody()
        {
            ChemistryEquationItem formulaBody = null;
            while (true)
            {
                ChemistryEquationItem item = FormulaItem();
                if (item == null)
                {
                    break;
                }
                else
                {
                    if (formulaBody == null)
                    {
                        formulaBody = item;
                    }
                    else
                    {
                        formulaBody = new ChemistryEquationItem(formulaBody, ChemistryEquationItem.ChemistryEquationItemType.FormulaBody, item);
                    }
                }
            }
            return formulaBody;
        }

        /// <summary>
        /// Attaches a trailing subscript to the element or group just read; without digits, the
        /// node keeps the coefficient it already had.
        /// </summary>
        private ChemistryEquationItem FormulaItem()
        {
            ChemistryEquationItem item = Item();
            if (item != null)
            {
                char ch = m_formula[m_pos++];
                StringBuilder sb = new StringBuilder();
                if (char.IsDigit(ch))
                {
                    while (char.IsDigit(ch))
                    {
                        sb.Append(ch);
                        ch = m_formula[m_pos++];
                    }
                    m_pos--;
                    long count = long.Parse(sb.ToString());
                    if (count == 0) { throw new CFFeatureException("coefficientCannotBeZero"); }
                    item.Coefficient = count;
                }
                else
                {
                    m_pos--;
                }
            }
            return item;
        }

        /// <summary>
        /// An element symbol is one uppercase letter followed by any lowercase letters, so Fe is
        /// one element and FE is two. A '(' starts a nested body that must close with ')'. Any
        /// other character is given back, and the null result ends the caller's body.
        /// </summary>
        private ChemistryEquationItem Item()
        {
            ChemistryEquationItem item = null;
            char ch = m_formula[m_pos++];
            StringBuilder sb = new StringBuilder();
            if (char.IsUpper(ch))
            {
                sb.Append(ch);
                while (true)
                {
                    ch = m_formula[m_pos++];
                    if (char.IsLower(ch))
                    {
                        sb.Append(ch);
                    }
                    else
                    {
                        break;
                    }
                }
                m_pos--;
                item = new ChemistryEquationItem(null, ChemistryEquationItem.ChemistryEquationItemType.Element, null);
                item.Formula = sb.ToString();
            }
            else if (ch == '(')
            {
                // FormulaItem later sets the group's subscript on the node returned here, so (OH)2
                // puts 2 on the FormulaBody that joins O and H.
                item = FormulaBody();
                ch = m_formula[m_pos++];
                if (ch != ')') { throw new CFFeatureException("formatError"); }
                // A lone element keeps its own count, so "(H2)3" is wrapped as a group of six H.
                if (item != null && item.EquationItemType == ChemistryEquationItem.ChemistryEquationItemType.Element)
                {
                    item = new ChemistryEquationItem(item, ChemistryEquationItem.ChemistryEquationItemType.FormulaBody, null);
                }
            }
            else
            {
                m_pos--;
                item = null;
            }
            return item;
        }
    }
}
