namespace CFFeatureMath
{
    partial class BaseConverterForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbSrc = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSrcBase = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbDestBase = new System.Windows.Forms.TextBox();
            this.btnConvert = new System.Windows.Forms.Button();
            this.tbResult = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbPrecision = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "待转换的数";
            // 
            // tbSrc
            // 
            this.tbSrc.Location = new System.Drawing.Point(34, 33);
            this.tbSrc.Multiline = true;
            this.tbSrc.Name = "tbSrc";
            this.tbSrc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbSrc.Size = new System.Drawing.Size(322, 71);
            this.tbSrc.TabIndex = 1;
            this.tbSrc.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(126, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "源进制(2至36)";
            // 
            // tbSrcBase
            // 
            this.tbSrcBase.Location = new System.Drawing.Point(215, 6);
            this.tbSrcBase.Name = "tbSrcBase";
            this.tbSrcBase.Size = new System.Drawing.Size(46, 21);
            this.tbSrcBase.TabIndex = 0;
            this.tbSrcBase.Text = "10";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "目标进制(2至36)";
            // 
            // tbDestBase
            // 
            this.tbDestBase.Location = new System.Drawing.Point(143, 115);
            this.tbDestBase.Name = "tbDestBase";
            this.tbDestBase.Size = new System.Drawing.Size(46, 21);
            this.tbDestBase.TabIndex = 2;
            this.tbDestBase.Text = "10";
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(281, 113);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(75, 48);
            this.btnConvert.TabIndex = 4;
            this.btnConvert.Text = "转换";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // tbResult
            // 
            this.tbResult.Location = new System.Drawing.Point(34, 167);
            this.tbResult.Multiline = true;
            this.tbResult.Name = "tbResult";
            this.tbResult.ReadOnly = true;
            this.tbResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbResult.Size = new System.Drawing.Size(322, 142);
            this.tbResult.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 143);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "小数位数精度(0至100)";
            // 
            // tbPrecision
            // 
            this.tbPrecision.Location = new System.Drawing.Point(143, 140);
            this.tbPrecision.Name = "tbPrecision";
            this.tbPrecision.Size = new System.Drawing.Size(46, 21);
            this.tbPrecision.TabIndex = 3;
            this.tbPrecision.Text = "10";
            // 
            // BaseConverterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(368, 321);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.tbPrecision);
            this.Controls.Add(this.tbDestBase);
            this.Controls.Add(this.tbSrcBase);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbResult);
            this.Controls.Add(this.tbSrc);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "BaseConverterForm";
            this.Text = "进制转换";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSrc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbSrcBase;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbDestBase;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.TextBox tbResult;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbPrecision;
    }
}
