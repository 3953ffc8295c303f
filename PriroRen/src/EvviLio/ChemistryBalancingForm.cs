/*
 * Balances a chemical equation typed by the user and shows the result with formatting. The click
 * handler strips whitespace and parses the text with ChemistryEquationParser.ParseEquation. It
 * writes the parsed equation back into the input box, calls SolveEquation, and loads the
 * ToHtmlString output into the rich text box. It then turns that output's sub, sup and b tags into
 * lowered, raised or bold digits. Any exception along the way is shown in an error message box.
 */
using System;
using System.Windows.Forms;
using CFFeatureLib;
using System.Text.RegularExpressions;
using PriroRen.Chemistry;

namespace EvviLio
{
    [CFFeature("化学方程式配平", Author = "Alex Sample", FeatureVersion = "1.0")]
    public partial class ChemistryBalancingForm : CFFeatureForm
    {
        public ChemistryBalancingForm()
        {
            InitializeComponent();
        }

        private void btnBalance_Click(object sender, EventArgs e)
        {
            try
            {
                string ChemistryEquationString = tbChemistryEquation.Text;
                // Spaces, tabs and line breaks are removed because the parser has no whitespace
                // rule, and the multiline input box may contain breaks.
                ChemistryEquationString = Regex.Replace(ChemistryEquationString, @"[ \r\n\t]+", "");
                ChemistryEquation equation = ChemistryEquationParser.ParseEquation(ChemistryEquationString);
                // The parsed form is written back before SolveEquation is called.
                tbChemistryEquation.Text = equation.ToString();
                equation.SolveEquation();
                rtbResult.SuspendLayout();
                rtbResult.Text = equation.ToHtmlString();
                Regex r;
                Match m;

                #region 格式化次标
                r = new Regex(@"<sub>(?<coefficient>[0-9]+)</sub>");
                // Each pass matches from the start of the current text and replaces one whole tag
                // pair with its digits, so the text shrinks and the loop ends once no pair is
                // left; for example H<sub>2</sub>O becomes H2O with the 2 lowered by 5 pixels.
                while (true)
                {
                    m = r.Match(rtbResult.Text);
                    if (!m.Success)
                    {
                        break;
                    }
                    rtbResult.SelectionStart = m.Index;
                    rtbResult.SelectionLength = m.Length;
                    // The offset is set on the selection before SelectedText is replaced, so the
                    // inserted digits take it.
                    rtbResult.SelectionCharOffset = -5;
                    rtbResult.SelectedText = m.Groups["coefficient"].Value;
                }
                #endregion
                #region 格式化上标

                // A superscript is an optional count followed by a sign, as in 2+ or -, and is
                // raised instead of lowered; tags holding anything else stay as literal text.
                r = new Regex(@"<sup>(?<coefficient>[0-9]*(\+|\-))</sup>");
                while (true)
                {
                    m = r.Match(rtbResult.Text);
                    if (!m.Success)
                    {
                        break;
                    }
                    rtbResult.SelectionStart = m.Index;
                    rtbResult.SelectionLength = m.Length;
                    rtbResult.SelectionCharOffset = 5;
                    rtbResult.SelectedText = m.Groups["coefficient"].Value;
                }

                #endregion
                #region 格式化粗体

                r = new Regex(@"<b>(?<coefficient>[0-9]+)</b>");
                while (true)
                {
                    m = r.Match(rtbResult.Text);
                    if (!m.Success)
                    {
                        break;
                    }
                    rtbResult.SelectionStart = m.Index;
                    rtbResult.SelectionLength = m.Length;
                    // The bold font is built from the box's own font, so only the style changes.
                    rtbResult.SelectionFont = new System.Drawing.Font(rtbResult.Font, System.Drawing.FontStyle.Bold);
                    rtbResult.SelectedText = m.Groups["coefficient"].Value;
                }
                #endregion
                rtbResult.ResumeLayout();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
