/*
 * Form that reads the number, both bases and the precision from its text boxes and shows
 * BaseConvertor.Convert's result when the convert button is clicked.
 */
using System;
using System.Text;
using System.Windows.Forms;

using CFFeatureLib;

namespace CFFeatureMath
{
    [CFFeatureAttribute("进制转换", Author = "Alex Roe", FeatureVersion = "0.9")]
    public partial class BaseConverterForm : CFFeatureForm
    {
        public BaseConverterForm()
        {
            InitializeComponent();
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            try
            {
                // A bad int.Parse and any range or digit check inside Convert both end in a
                // message box, and the old result stays in place.
                tbResult.Text = BaseConvertor.Convert(tbSrc.Text, int.Parse(tbSrcBase.Text), int.Parse(tbDestBase.Text), int.Parse(tbPrecision.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
