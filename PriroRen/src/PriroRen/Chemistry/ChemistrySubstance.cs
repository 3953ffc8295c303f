/*
 * Pairs a parsed formula tree with the count of each element in it. FromChemistryEquationItem
 * stores the item and fills a SortedList keyed by element symbol, walking the tree once with
 * FillCompositionTable.
 */
using System.Collections.Generic;
using CFFeatureLib;

namespace PriroRen.Chemistry
{
    /// <summary>
    /// 化学物质
    /// </summary>
    public class ChemistrySubstance
    {
        private SortedList<string, long> m_elementComposition;
        private ChemistryEquationItem m_chemistryEquationItem;

        /// <summary>
        /// 获取当前物质的元素组成。
        /// </summary>
        public SortedList<string, long> ElementComposition
        {
            get { return m_elementComposition; }
        }

        /// <summary>
        /// 获取或设置该物质对应的化学方程式内部表示。
        /// </summary>
        public ChemistryEquationItem ChemistryEquationItem
        {
            get { return m_chemistryEquationItem; }
            // Assigning here does not rebuild ElementComposition, which still reflects the item
            // given at creation.
            set { m_chemistryEquationItem = value; }
        }

        /// <summary>
        /// 由化学方程式项创建化学物质。
        /// </summary>
        public static ChemistrySubstance FromChemistryEquationItem(ChemistryEquationItem item)
        {
            ChemistrySubstance sub = new ChemistrySubstance();
            sub.m_chemistryEquationItem = item;
            sub.m_elementComposition = new SortedList<string, long>();
            FillCompositionTable(item, sub.m_elementComposition, 1);
            return sub;
        }

        private static void FillCompositionTable(ChemistryEquationItem item, SortedList<string, long> compositionTable, long coefficient)
        {
            // Each node's coefficient is multiplied into the one inherited from its parents, so
            // counts compound along a path. For 2H2, the Formula node carries 2 and the H element
            // carries 2, giving H = 4, so leading term coefficients are included.
            long totalCoefficient = item.Coefficient * coefficient;
            if (item.EquationItemType == ChemistryEquationItem.ChemistryEquationItemType.Element)
            {
                if (!compositionTable.ContainsKey(item.Formula))
                {
                    // A symbol that appears more than once, such as O in CH3COOH, adds into one
                    // entry.
                    compositionTable.Add(item.Formula, 0);
                }
                compositionTable[item.Formula] += totalCoefficient;
                return;
            }
            else
            {
                // Charge nodes have no children, so they add nothing, while crystal nodes pass
                // their count down to the attached body.
                if (item.Left != null)
                {
                    FillCompositionTable(item.Left, compositionTable, totalCoefficient);
                }
                if (item.Right != null)
                {
                    FillCompositionTable(item.Right, compositionTable, totalCoefficient);
                }
            }
        }
    }
}
