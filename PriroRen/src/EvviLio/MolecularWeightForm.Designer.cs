namespace EvviLio
{
    partial class MolecularWeightForm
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
            this.tbMaterial = new System.Windows.Forms.TextBox();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.tbMolecularWeight = new System.Windows.Forms.TextBox();
            this.cbIntegralMolecularWeight = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbMaterial
            // 
            this.tbMaterial.Location = new System.Drawing.Point(31, 32);
            this.tbMaterial.Name = "tbMaterial";
            this.tbMaterial.Size = new System.Drawing.Size(156, 21);
            this.tbMaterial.TabIndex = 0;
            this.tbMaterial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMaterial_KeyDown);
            // 
            // btnCalculate
            // 
            this.btnCalculate.Location = new System.Drawing.Point(193, 30);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(75, 23);
            this.btnCalculate.TabIndex = 2;
            this.btnCalculate.Text = "计算分子量";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // tbMolecularWeight
            // 
            this.tbMolecularWeight.Location = new System.Drawing.Point(31, 85);
            this.tbMolecularWeight.Name = "tbMolecularWeight";
            this.tbMolecularWeight.ReadOnly = true;
            this.tbMolecularWeight.Size = new System.Drawing.Size(156, 21);
            this.tbMolecularWeight.TabIndex = 3;
            this.tbMolecularWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbIntegralMolecularWeight
            // 
            this.cbIntegralMolecularWeight.AutoSize = true;
            this.cbIntegralMolecularWeight.Location = new System.Drawing.Point(172, 8);
            this.cbIntegralMolecularWeight.Name = "cbIntegralMolecularWeight";
            this.cbIntegralMolecularWeight.Size = new System.Drawing.Size(96, 16);
            this.cbIntegralMolecularWeight.TabIndex = 1;
            this.cbIntegralMolecularWeight.Text = "计算时取整数";
            this.cbIntegralMolecularWeight.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(77, 12);
            label1.TabIndex = 0;
            label1.Text = "请输入化学式";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 62);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(41, 12);
            label2.TabIndex = 3;
            label2.Text = "分子量";
            // 
            // MolecularWeightForm
            // 
            this.ClientSize = new System.Drawing.Size(283, 124);
            this.Controls.Add(this.cbIntegralMolecularWeight);
            this.Controls.Add(label2);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.tbMolecularWeight);
            this.Controls.Add(this.tbMaterial);
            this.Controls.Add(label1);
            this.KeyPreview = true;
            this.Name = "MolecularWeightForm";
            this.Text = "分子量计算";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MolecularWeightForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbMaterial;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbMolecularWeight;
        private System.Windows.Forms.CheckBox cbIntegralMolecularWeight;
    }
}
