namespace EvviLio
{
    partial class ChemistryBalancingForm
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
            this.tbChemistryEquation = new System.Windows.Forms.TextBox();
            this.btnBalance = new System.Windows.Forms.Button();
            this.rtbResult = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // tbChemistryEquation
            // 
            this.tbChemistryEquation.Location = new System.Drawing.Point(12, 12);
            this.tbChemistryEquation.Multiline = true;
            this.tbChemistryEquation.Name = "tbChemistryEquation";
            this.tbChemistryEquation.Size = new System.Drawing.Size(538, 52);
            this.tbChemistryEquation.TabIndex = 0;
            // 
            // btnBalance
            // 
            this.btnBalance.Location = new System.Drawing.Point(475, 70);
            this.btnBalance.Name = "btnBalance";
            this.btnBalance.Size = new System.Drawing.Size(75, 23);
            this.btnBalance.TabIndex = 1;
            this.btnBalance.Text = "配平";
            this.btnBalance.UseVisualStyleBackColor = true;
            this.btnBalance.Click += new System.EventHandler(this.btnBalance_Click);
            // 
            // rtbResult
            // 
            this.rtbResult.Location = new System.Drawing.Point(12, 98);
            this.rtbResult.Name = "rtbResult";
            this.rtbResult.Size = new System.Drawing.Size(538, 96);
            this.rtbResult.TabIndex = 2;
            this.rtbResult.Text = "";
            // 
            // ChemistryBalancingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(562, 206);
            this.Controls.Add(this.rtbResult);
            this.Controls.Add(this.btnBalance);
            this.Controls.Add(this.tbChemistryEquation);
            this.Name = "ChemistryBalancingForm";
            this.ShowInTaskbar = false;
            this.Text = "化学方程式配平";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbChemistryEquation;
        private System.Windows.Forms.Button btnBalance;
        private System.Windows.Forms.RichTextBox rtbResult;
    }
}
