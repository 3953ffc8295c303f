/*
 * Turns a typed money amount into its formal Chinese uppercase wording and shows it in the
 * read-only result box. The convert click checks the text first, then GetUpper formats the number
 * as a fixed 12-character digit string and reads it place by place. GetUpper uses AL2HZ for the
 * digit characters and a set of flags to decide which unit words and 零 to add. Four link labels
 * open web or mail targets through Process.Start, and the close button closes the form.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;
using CFFeatureLib;
namespace CFFeatureSample
{
    /// <summary>
    /// CF 功能框架的一个示例。
    /// </summary>
    [CFFeature("金额数量的口语化表达",
        Author="李华",
        AuthorEmail="author@mail.example",
        FeatureVersion="1.0")]
    public partial class TestForm : CFFeatureForm
    {
        public TestForm()
        {
            // Builds the controls and wires their click handlers from the designer half; it must
            // run before any control field is read.
            InitializeComponent();
        }
        /// <summary>
        /// 将输入的金额转换成大写表达
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            // Parses with the current culture. The layout in GetUpper holds 0 up to 999999999.99
            // once rounded to 分, so non-numeric or empty text and amounts outside that are refused.
            double x;
            if (!double.TryParse(tbAmount.Text, out x) || x < 0 || x >= 999999999.995)
            {
                MessageBox.Show("请输入 0 至 999999999.99 之间的金额。");
                return;
            }
            
            // Only checked values reach GetUpper, so its 12-character layout assumption holds.
            tbResult.Text =GetUpper(x);
        }

        
        private void btnClose_Click(object sender, EventArgs e)
        {
          this.Close();
        }

        private string GetUpper(double rmb)
        {
            // A new NumberFormatInfo is culture-invariant, so the decimal separator is "."; with
            // the group separator emptied, "N" gives plain digits with exactly two decimals.
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberGroupSeparator = "";
            nfi.NumberDecimalDigits = 2;
            string upperstr = "";
            string strdig2;
            // The flags record whether a nonzero digit has been written in the 亿, 万 and 元 groups
            // and in the 角 place. They decide whether a gap needs 零 and which unit words are
            // added.
            bool hasYi = false;
            bool hasWan = false;
            bool hasYuan = false;
            bool hasJiao = false;

            strdig2 = rmb.ToString("N", nfi);
            // Left padding fixes the positions: index 0 is 亿, 1–4 the 万 group, 5–8 the 元 group, 9
            // the point, 10 角 and 11 分. For example, 1234.5 becomes "000001234.50".
            strdig2 = strdig2.PadLeft(12, '0');

            // 亿位
            if (strdig2[0] > '0')
            {
                upperstr += AL2HZ(strdig2[0]) + "亿";
                hasYi = true;
            }

            // 万段：仟、佰、拾、个
            if (strdig2[1] > '0')
            {
                upperstr += AL2HZ(strdig2[1]) + "仟";
                hasWan = true;
            }
            if (strdig2[2] > '0')
            {
                // 零 is added only when a zero lies between this digit and an earlier written
                // digit. For example, 100000005 writes 壹亿, then at index 8 the zero at index 7
                // plus hasYi adds 零, giving 壹亿零伍元整.
                if (strdig2[1] == '0' && (hasYi || hasWan)) { upperstr += "零"; }
                upperstr += AL2HZ(strdig2[2]) + "佰";
                hasWan = true;
            }
            if (strdig2[3] > '0')
            {
                if (strdig2[2] == '0' && (hasYi || hasWan)) { upperstr += "零"; }
                upperstr += AL2HZ(strdig2[3]) + "拾";
                hasWan = true;
            }
            if (strdig2[4] > '0')
            {
                if (strdig2[3] == '0' && (hasYi || hasWan)) { upperstr += "零"; }
                upperstr += AL2HZ(strdig2[4]);
                hasWan = true;
            }
            // 万 is added once if any digit of the group was nonzero, so a value whose whole 万
            // group is zero writes no 万.
            if (hasWan) { upperstr += "万"; }

            // 元段：仟、佰、拾、个
            if (strdig2[5] > '0')
            {
                // This 零 is added only when the whole 万 group was empty after a 亿. For example,
                // 100001000 gives 壹亿零壹仟元整.
                if (strdig2[4] == '0' && !hasWan && hasYi) { upperstr += "零"; }
                upperstr += AL2HZ(strdig2[5]) + "仟";
                hasYuan = true;
            }
            if (strdig2[6] > '0')
            {
                if (strdig2[5] == '0' && (hasYi || hasWan || hasYuan)) { upperstr += "零"; }
                upperstr += AL2HZ(strdig2[6]) + "佰";
                hasYuan = true;
            }
            if (strdig2[7] > '0')
            {
                if (strdig2[6] == '0' && (hasYi || hasWan || hasYuan)) { upperstr += "零"; }
                upperstr += AL2HZ(strdig2[7]) + "拾";
                hasYuan = true;
            }
            if (strdig2[8] > '0')
            {
                if (strdig2[7] == '0' && (hasYi || hasWan || hasYuan)) { upperstr += "零"; }
                upperstr += AL2HZ(strdig2[8]);
                hasYuan = true;
            }
            // 元 is added whenever any integer digit was written. An amount below one, such as
            // 0.05, gets no 元 and no leading 零, giving 伍分.
            if (hasYi || hasWan || hasYuan) { upperstr += "元"; }

            // 角、分
            if (strdig2[10] > '0')
            {
                upperstr += AL2HZ(strdig2[10]) + "角";
                hasJiao = true;
            }
            if (strdig2[11] > '0')
            {
                if (strdig2[10] == '0' && (hasYi || hasWan || hasYuan)) { upperstr += "零"; }
                upperstr += AL2HZ(strdig2[11]) + "分";
            }
            else if (hasYi || hasWan || hasYuan || hasJiao)
            {
                // 整 closes amounts that have no 分. For example, 1234.5 traces to 壹仟贰佰叁拾肆元伍角整.
                upperstr += "整";
            }
            else
            {
                // Only zero reaches here, because every flag is false and both fractional digits
                // are zero.
                upperstr += "零元整";
            }
            return upperstr;
        }

        /// <summary>
        /// 将数字字符转换成大写汉字
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        private string AL2HZ(char n)  
        {  
            // GetUpper only calls this with digits '1'–'9'; any other char, including '0', returns
            // an empty string.
            switch(n)  
            {  
                case '1':  
                    return "壹";  
                case '2':  
                    return "贰";  
                case '3':  
                    return "叁";  
                case '4':  
                    return "肆";  
                case '5':  
                    return "伍";  
                case '6':  
                    return "陆";  
                case '7':  
                    return "柒";  
                case '8':  
                    return "捌";  
                case '9':  
                    return "玖";  
            }  
            return "";  
        }

        /// <summary>
        /// Each link handler passes its target to Process.Start so the system's associated handler
        /// opens the page or a new mail; the started process is not kept or waited on.
        /// </summary>
        private void linkCollege_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process p =new Process();
            p.StartInfo.FileName = "http://www.college.example";
            p.Start();
        }

        private void linkMajor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process p = new Process();
            p.StartInfo.FileName = "http://www.college.example/dept/index.asp";
            p.Start();
        }

        private void linkAuthor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process p = new Process();
            p.StartInfo.FileName = "mailto:author@mail.example";
            p.Start();
        }

        private void linkTutor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process p = new Process();
            p.StartInfo.FileName = "mailto:tutor@mail.example";
            p.Start();
        }

    }
}
