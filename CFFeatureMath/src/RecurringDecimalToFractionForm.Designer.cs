namespace CFFeatureMath
{
    partial class RecurringDecimalToFractionForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbNonrecurringPart = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbRecurringPart = new System.Windows.Forms.TextBox();
            this.btnToFraction = new System.Windows.Forms.Button();
            this.tbIntegralPart = new System.Windows.Forms.TextBox();
            this.tbDenominator = new System.Windows.Forms.TextBox();
            this.tbNumerator = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnFromFraction = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "非循环部分";
            // 
            // tbNonrecurringPart
            // 
            this.tbNonrecurringPart.Location = new System.Drawing.Point(34, 24);
            this.tbNonrecurringPart.Name = "tbNonrecurringPart";
            this.tbNonrecurringPart.Size = new System.Drawing.Size(100, 21);
            this.tbNonrecurringPart.TabIndex = 0;
            this.tbNonrecurringPart.Text = "0";
            this.tbNonrecurringPart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNonrecurringPart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNonrecurringPart_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(160, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "循环节";
            // 
            // tbRecurringPart
            // 
            this.tbRecurringPart.Location = new System.Drawing.Point(182, 24);
            this.tbRecurringPart.Name = "tbRecurringPart";
            this.tbRecurringPart.Size = new System.Drawing.Size(100, 21);
            this.tbRecurringPart.TabIndex = 1;
            this.tbRecurringPart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbRecurringPart_KeyDown);
            // 
            // btnToFraction
            // 
            this.btnToFraction.Location = new System.Drawing.Point(323, 22);
            this.btnToFraction.Name = "btnToFraction";
            this.btnToFraction.Size = new System.Drawing.Size(75, 23);
            this.btnToFraction.TabIndex = 2;
            this.btnToFraction.Text = "化为分数";
            this.btnToFraction.UseVisualStyleBackColor = true;
            this.btnToFraction.Click += new System.EventHandler(this.btnToFraction_Click);
            // 
            // tbIntegralPart
            // 
            this.tbIntegralPart.Location = new System.Drawing.Point(34, 97);
            this.tbIntegralPart.Name = "tbIntegralPart";
            this.tbIntegralPart.Size = new System.Drawing.Size(100, 21);
            this.tbIntegralPart.TabIndex = 3;
            this.tbIntegralPart.Text = "0";
            this.tbIntegralPart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbIntegralPart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbIntegralPart_KeyDown);
            // 
            // tbDenominator
            // 
            this.tbDenominator.Location = new System.Drawing.Point(149, 114);
            this.tbDenominator.Name = "tbDenominator";
            this.tbDenominator.Size = new System.Drawing.Size(100, 21);
            this.tbDenominator.TabIndex = 5;
            this.tbDenominator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDenominator_KeyDown);
            // 
            // tbNumerator
            // 
            this.tbNumerator.Location = new System.Drawing.Point(149, 80);
            this.tbNumerator.Name = "tbNumerator";
            this.tbNumerator.Size = new System.Drawing.Size(100, 21);
            this.tbNumerator.TabIndex = 4;
            this.tbNumerator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNumerator_KeyDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Location = new System.Drawing.Point(140, 107);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(121, 1);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // btnFromFraction
            // 
            this.btnFromFraction.Location = new System.Drawing.Point(323, 95);
            this.btnFromFraction.Name = "btnFromFraction";
            this.btnFromFraction.Size = new System.Drawing.Size(75, 23);
            this.btnFromFraction.TabIndex = 6;
            this.btnFromFraction.Text = "化为小数";
            this.btnFromFraction.UseVisualStyleBackColor = true;
            this.btnFromFraction.Click += new System.EventHandler(this.btnFromFraction_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(323, 66);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 6;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // RecurringDecimalToFractionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(422, 151);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnFromFraction);
            this.Controls.Add(this.btnToFraction);
            this.Controls.Add(this.tbNumerator);
            this.Controls.Add(this.tbRecurringPart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbDenominator);
            this.Controls.Add(this.tbIntegralPart);
            this.Controls.Add(this.tbNonrecurringPart);
            this.Controls.Add(this.label1);
            this.Name = "RecurringDecimalToFractionForm";
            this.Text = "循环小数化分数";
            this.Load += new System.EventHandler(this.RecurringDecimalToFractionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbNonrecurringPart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbRecurringPart;
        private System.Windows.Forms.Button btnToFraction;
        private System.Windows.Forms.TextBox tbIntegralPart;
        private System.Windows.Forms.TextBox tbDenominator;
        private System.Windows.Forms.TextBox tbNumerator;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnFromFraction;
        private System.Windows.Forms.Button btnTest;
    }
}
