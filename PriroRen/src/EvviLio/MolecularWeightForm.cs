/*
 * Computes the molecular weight of one chemical formula. OK is reached from the button or from
 * Enter in the formula box. It strips whitespace, parses a single formula with a new
 * ChemistryEquationParser, and shows ChemistryConstant.GetAtomicMass for it, passing the state of
 * the check box. Any error appears in a message box, and Escape closes the form.
 */
using System;
using System.Windows.Forms;
using CFFeatureLib;
using PriroRen.Chemistry;
using System.Text.RegularExpressions;

namespace EvviLio
{
    [CFFeature("分子量计算", Author = "Alex Sample", FeatureVersion = "1.0")]
    public partial class MolecularWeightForm : CFFeatureForm
    {
        public MolecularWeightForm()
        {
            InitializeComponent();
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            OK();
        }

        private void OK()
        {
            try
            {
                ChemistryEquationParser parser = new ChemistryEquationParser();
                string formula = Regex.Replace(tbMaterial.Text, @"[\r\n\t ]+", "");
                ChemistryEquationItem item = parser.Parse(formula);
                tbMolecularWeight.Text = ChemistryConstant.GetAtomicMass(item, cbIntegralMolecularWeight.Checked).ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void MolecularWeightForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // The form sees this key before its controls because KeyPreview is set in the
                // designer.
                this.Close();
            }
        }

        private void tbMaterial_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                OK();
            }
        }
    }
}
