/*
 * Computes the mass of a parsed formula item. ChemistrySubstance first flattens the item tree into
 * a table of element counts, with the leading, group and hydrate coefficients already multiplied
 * in. Each symbol in that table is then looked up in a static mass table, and its mass times its
 * count is added to a running sum. An optional mode rounds each mass before multiplying. Nothing
 * in this file writes to the table, so the only per-call state is the local sum.
 */
using System;

namespace PriroRen.Chemistry
{
    /// <summary>
    /// 表示一些化学常数。
    /// </summary>
    public sealed class ChemistryConstant
    {
        /// <summary>
        /// Lookup is by exact, case-sensitive symbol and scans the whole table, so order does not
        /// matter. Each symbol must appear only once, or its mass would be added twice.
        /// </summary>
        private static ChemistryElement[] s_chemTable = new ChemistryElement[] { 
new ChemistryElement("H", 1.0079), 
new ChemistryElement("Li", 6.941), 
new ChemistryElement("Na", 22.98977), 
new ChemistryElement("K", 39.0983), 
new ChemistryElement("Rb", 85.467), 
new ChemistryElement("Cs", 132.9054), 
new ChemistryElement("Fr", 223), 
new ChemistryElement("Be", 9.01218), 
new ChemistryElement("Mg", 24.305), 
new ChemistryElement("Ca", 40.08), 
new ChemistryElement("Sr", 87.62), 
new ChemistryElement("Ba", 137.33), 
new ChemistryElement("Ra", 226.0254), 
new ChemistryElement("Sc", 44.9559), 
new ChemistryElement("Y", 88.9059), 
new ChemistryElement("La", 138.9055), 
new ChemistryElement("Ce", 140.12), 
new ChemistryElement("Pr", 140.9077), 
new ChemistryElement("Nd", 144.24), 
new ChemistryElement("Pm", 145), 
new ChemistryElement("Sm", 150.4), 
new ChemistryElement("Eu", 151.96), 
new ChemistryElement("Gd", 157.25), 
new ChemistryElement("Tb", 158.9254), 
new ChemistryElement("Dy", 162.5), 
new ChemistryElement("Ho", 164.9304), 
new ChemistryElement("Er", 167.26), 
new ChemistryElement("Tm", 168.9342), 
new ChemistryElement("Yb", 173.04), 
new ChemistryElement("Lu", 174.96), 
new ChemistryElement("Ac", 227), 
new ChemistryElement("Th", 232.0381), 
new ChemistryElement("Pa", 231.0359), 
new ChemistryElement("U", 238.029), 
new ChemistryElement("Np", 237.0482), 
new ChemistryElement("Pu", 244), 
new ChemistryElement("Am", 243), 
new ChemistryElement("Cm", 247), 
new ChemistryElement("Bk", 247), 
new ChemistryElement("Cf", 251), 
new ChemistryElement("Es", 252), 
new ChemistryElement("Fm", 257), 
new ChemistryElement("Md", 258), 
new ChemistryElement("No", 259), 
new ChemistryElement("Lr", 260), 
new ChemistryElement("Ti", 47.87), 
new ChemistryElement("Zr", 91.22), 
new ChemistryElement("Hf", 178.49), 
new ChemistryElement("Rf", 261), 
new ChemistryElement("V", 50.9415), 
new ChemistryElement("Nb", 92.9064), 
new ChemistryElement("Ta", 180.947), 
new ChemistryElement("Db", 262), 
new ChemistryElement("Cr", 51.996), 
new ChemistryElement("Mo", 95.94), 
new ChemistryElement("W", 183.85), 
new ChemistryElement("Sg", 263), 
new ChemistryElement("Mn", 54.938), 
new ChemistryElement("Tc", 98.9062), 
new ChemistryElement("Re", 186.207), 
new ChemistryElement("Bh", 264), 
new ChemistryElement("Fe", 55.847), 
new ChemistryElement("Ru", 101.07), 
new ChemistryElement("Os", 190.2), 
new ChemistryElement("Hs", 265), 
new ChemistryElement("Co", 58.9332), 
new ChemistryElement("Rh", 102.9055), 
new ChemistryElement("Ir", 192.22), 
new ChemistryElement("Mt", 266), 
new ChemistryElement("Ni", 58.71), 
new ChemistryElement("Pd", 106.4), 
new ChemistryElement("Pt", 195.08), 
new ChemistryElement("Uun", 269), 
new ChemistryElement("Cu", 63.546), 
new ChemistryElement("Ag", 107.868), 
new ChemistryElement("Au", 196.9665), 
new ChemistryElement("Uuu", 272), 
new ChemistryElement("Zn", 65.39), 
new ChemistryElement("Cd", 112.41), 
new ChemistryElement("Hg", 200.59), 
new ChemistryElement("Uub", 277), 
new ChemistryElement("B", 10.81), 
new ChemistryElement("Al", 26.98154), 
new ChemistryElement("Ga", 69.735), 
new ChemistryElement("In", 114.82), 
new ChemistryElement("Tl", 204.37), 
new ChemistryElement("C", 12.011), 
new ChemistryElement("Si", 28.0855), 
new ChemistryElement("Ge", 72.59), 
new ChemistryElement("Sn", 118.69), 
new ChemistryElement("Pb", 207.2), 
new ChemistryElement("N", 14.0067), 
new ChemistryElement("P", 30.97376), 
new ChemistryElement("As", 74.9216), 
new ChemistryElement("Sb", 121.75), 
new ChemistryElement("Bi", 208.9804), 
new ChemistryElement("O", 15.9994), 
new ChemistryElement("S", 32.06), 
new ChemistryElement("Se", 78.96), 
new ChemistryElement("Te", 127.6), 
new ChemistryElement("Po", 209), 
new ChemistryElement("F", 18.998403), 
new ChemistryElement("Cl", 35.453), 
new ChemistryElement("Br", 79.904), 
new ChemistryElement("I", 126.9045), 
new ChemistryElement("At", 210), 
new ChemistryElement("He", 4.0026), 
new ChemistryElement("Ne", 20.17), 
new ChemistryElement("Ar", 39.948), 
new ChemistryElement("Kr", 83.8), 
new ChemistryElement("Xe", 131.3), 
new ChemistryElement("Rn", 222) };

        /// <summary>
        /// 获取指定化学方程式项的分子量
        /// </summary>
        /// <param name="item">表示一个化学方程式项。</param>
        /// <returns>返回此化学方程式项的分子量。</returns>
        public static double GetAtomicMass(ChemistryEquationItem item, bool integral)
        {
            // The result covers the whole item including its leading coefficient. "H2O" gives 2 ×
            // 1.0079 + 15.9994 = 18.0152, and "2H2O" gives twice that.
            ChemistrySubstance sub = ChemistrySubstance.FromChemistryEquationItem(item);
            // The sum follows the composition's sorted key order. For "H2SO4" it adds H 2 × 1.0079
            // = 2.0158, then O 4 × 15.9994 = 63.9976, then S 32.06, giving 98.0734.
            double molecularWeight = 0;
            // A symbol missing from the table adds nothing and raises no error, so "Xx" yields 0.
            foreach (string name in sub.ElementComposition.Keys)
            {
                // The scan has no break after a match. Each symbol therefore costs a full pass
                // over the table, and the total work is symbols times table length.
                for (int i = 0; i < s_chemTable.Length; i++)
                {
                    // Composition keys come straight from the element text the parser read, so a
                    // key only matches when that text equals a table name character for character.
                    if (s_chemTable[i].name == name)
                    {
                        // The flag is checked for each matched element. In integral mode every
                        // term is a whole number, so the form shows a result such as "18" without
                        // a fraction.
                        if (integral)
                        {
                            // Math.Round rounds half to even by default. Here 1.0079 becomes 1 and
                            // 35.453 becomes 35, so H2O gives 18 and HCl gives 36.
                            molecularWeight += Math.Round(s_chemTable[i].m) * sub.ElementComposition[name];
                        }
                        else
                        {
                            // The long count is widened to double before multiplying, so "Cl2"
                            // adds 2 × 35.453 = 70.906.
                            molecularWeight += s_chemTable[i].m * sub.ElementComposition[name];
                        }
                    }
                }
            }
            // The result already includes hydrate parts. "CuSO4.5H2O" gives 63.546 + 32.06 + 9 ×
            // 15.9994 + 10 × 1.0079 = 249.6796, because the five waters add nine O and ten H in
            // total.
            return molecularWeight;
        }


        /// <summary>
        /// Pairs a symbol with its atomic mass. The name must match the element text the parser
        /// produces.
        /// </summary>
        private struct ChemistryElement
        {
            /// <summary>
            /// This is compared against the composition keys, for example "Cl" with an uppercase
            /// letter followed by lowercase letters, as Item() builds them.
            /// </summary>
            internal string name;
            /// <summary>
            /// Entries stored as whole numbers, such as 223, pass through integral rounding
            /// unchanged, so both modes give the same mass for them.
            /// </summary>
            internal double m;
            /// <summary>
            /// Every field of the struct is assigned in this constructor.
            /// </summary>
            public ChemistryElement(string name, double m)
            {
                this.name = name;
                this.m = m;
            }
        }

        /// <summary>
        /// The constructor is private because the class offers only static members.
        /// </summary>
        private ChemistryConstant()
        {
        }
    }
}
