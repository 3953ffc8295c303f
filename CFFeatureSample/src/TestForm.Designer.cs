using System;

namespace CFFeatureSample
{
    partial class TestForm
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnConvert = new System.Windows.Forms.Button();
            this.tbAmount = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.tbResult = new System.Windows.Forms.TextBox();
            this.linkTutor = new System.Windows.Forms.LinkLabel();
            this.linkAuthor = new System.Windows.Forms.LinkLabel();
            this.linkMajor = new System.Windows.Forms.LinkLabel();
            this.linkCollege = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请输入一个金额数字";
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(278, 22);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(75, 23);
            this.btnConvert.TabIndex = 1;
            this.btnConvert.Text = "转换";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // tbAmount
            // 
            this.tbAmount.Location = new System.Drawing.Point(43, 24);
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(229, 21);
            this.tbAmount.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(279, 61);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 21);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tbResult
            // 
            this.tbResult.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tbResult.Location = new System.Drawing.Point(43, 62);
            this.tbResult.Name = "tbResult";
            this.tbResult.ReadOnly = true;
            this.tbResult.Size = new System.Drawing.Size(228, 21);
            this.tbResult.TabIndex = 3;
            // 
            // linkTutor
            // 
            this.linkTutor.AutoSize = true;
            this.linkTutor.Location = new System.Drawing.Point(276, 111);
            this.linkTutor.Name = "linkTutor";
            this.linkTutor.Size = new System.Drawing.Size(77, 12);
            this.linkTutor.TabIndex = 36;
            this.linkTutor.TabStop = true;
            this.linkTutor.Text = "班导师：王芳";
            this.linkTutor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTutor_LinkClicked);
            // 
            // linkAuthor
            // 
            this.linkAuthor.AutoSize = true;
            this.linkAuthor.Location = new System.Drawing.Point(205, 111);
            this.linkAuthor.Name = "linkAuthor";
            this.linkAuthor.Size = new System.Drawing.Size(65, 12);
            this.linkAuthor.TabIndex = 35;
            this.linkAuthor.TabStop = true;
            this.linkAuthor.Text = "李华作品";
            this.linkAuthor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAuthor_LinkClicked);
            // 
            // linkMajor
            // 
            this.linkMajor.AutoSize = true;
            this.linkMajor.Location = new System.Drawing.Point(312, 86);
            this.linkMajor.Name = "linkMajor";
            this.linkMajor.Size = new System.Drawing.Size(41, 12);
            this.linkMajor.TabIndex = 34;
            this.linkMajor.TabStop = true;
            this.linkMajor.Text = "化工系";
            this.linkMajor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMajor_LinkClicked);
            // 
            // linkCollege
            // 
            this.linkCollege.AutoSize = true;
            this.linkCollege.Location = new System.Drawing.Point(205, 86);
            this.linkCollege.Name = "linkCollege";
            this.linkCollege.Size = new System.Drawing.Size(101, 12);
            this.linkCollege.TabIndex = 33;
            this.linkCollege.TabStop = true;
            this.linkCollege.Text = "示例学院";
            this.linkCollege.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCollege_LinkClicked);
            // 
            // TestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(366, 131);
            this.Controls.Add(this.linkTutor);
            this.Controls.Add(this.linkAuthor);
            this.Controls.Add(this.linkMajor);
            this.Controls.Add(this.linkCollege);
            this.Controls.Add(this.tbResult);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tbAmount);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.label1);
            this.Name = "TestForm";
            this.Text = "金额数量的口语化表达";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.TextBox tbAmount;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox tbResult;
        private System.Windows.Forms.LinkLabel linkTutor;
        private System.Windows.Forms.LinkLabel linkAuthor;
        private System.Windows.Forms.LinkLabel linkMajor;
        private System.Windows.Forms.LinkLabel linkCollege;
    }
}
