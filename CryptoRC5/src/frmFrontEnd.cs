/*
 * Windows Forms front end for RC5Engine with a plaintext box, a ciphertext box and a key box. The
 * Encrypt and Decrypt buttons start hidden and appear only while their source box holds text. Each
 * click clears the opposite box, builds a fresh RC5Engine, sets its key from the key box, runs one
 * block and writes the result into that box. The ciphertext is also kept in m_sCrypSave, which
 * Decrypt reads instead of the box. Four link labels open web or mail targets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics; 
using CFFeatureLib;
namespace CryptoRC5
{
	[CFFeature("RC5加密算法",Author="王小林",AuthorEmail="author@mail.example",FeatureVersion="1.0")]
	public class frmFrontEnd : CFFeatureForm
	{
	  /// <summary>
	  /// Last ciphertext, set by cmdEncrypt_Click and whenever txtOutput receives non-empty text.
	  /// Clearing the box leaves it unchanged.
	  /// </summary>
	  string m_sCrypSave="";	
		private System.Windows.Forms.TextBox txtInput;
	  private System.Windows.Forms.TextBox txtOutput;
	  private System.Windows.Forms.Button cmdEncrypt;
    private System.Windows.Forms.Button cmdDecrypt;
		private System.Windows.Forms.Label lblInputBox;
		private System.Windows.Forms.Label lblOutputBox;
		private System.Windows.Forms.TextBox txtEncryption;
		private System.Windows.Forms.Label lblwarningout;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel linkTutor;
		private System.Windows.Forms.LinkLabel linkAuthor;
		private System.Windows.Forms.LinkLabel linkMajor;
		private System.Windows.Forms.LinkLabel linkCollege;
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		public frmFrontEnd()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		private void frmFrontEnd_Load(object sender, System.EventArgs e)
		{
		  // The TextChanged handlers show each button once its source box has text.
		  cmdDecrypt.Visible=false;
      cmdEncrypt.Visible=false;
		}



		

		private void txtEncryption_LostFocus(object sender, System.EventArgs e)
		{
		  // Only shows a message; it doesn't block either button, so the key box text still goes
		  // to the engine on click.
		  if(txtEncryption.Text.ToString() =="")
			{
			  MessageBox.Show("密钥不能为空!","Error");
			}
		}



		private void txtInput_TextChanged(object sender, System.EventArgs e)
		{
		  if(txtInput.Text.ToString()!="")
			{
			  if(!cmdEncrypt.Visible)
				{
				   cmdEncrypt.Visible=true;
				}
			}
			else
			{
			  if(cmdEncrypt.Visible)
				{
				  cmdEncrypt.Visible=false;
				}
			}

		}

		private void txtOutput_TextChanged(object sender, System.EventArgs e)
		{
		  if(txtOutput.Text.ToString()!="")
			{
			   if(!cmdDecrypt.Visible)
				 {
				   cmdDecrypt.Visible=true;
				 }
			   // Runs for typed text and also when cmdEncrypt_Click assigns the box, so the box
			   // text is copied back into m_sCrypSave.
			   m_sCrypSave=txtOutput.Text;
			}
			else
			{
			  if(cmdDecrypt.Visible)
				{
				  cmdDecrypt.Visible=false;
				}
            
			}

		}

		private void cmdEncrypt_Click(object sender, System.EventArgs e)
		{
		  if(txtOutput.Text.ToString()!="")
			{
			  MessageBox.Show("密文框将被清除!","警告信息");
          
				// Raises txtOutput_TextChanged, which hides cmdDecrypt, while m_sCrypSave keeps
				// its old value.
				txtOutput.Text="";
				
			}
			RC5Engine theEncypt=new RC5Engine();
      // The key must be assigned before Encrypt, because the setter is what fills the engine's key
      // table.
      theEncypt.EncryptionKey =txtEncryption.Text;
      theEncypt.InClearText =txtInput.Text; 
      // False means the engine threw, for example when txtInput holds fewer than 8 chars.
      if(!theEncypt.Encrypt())
      {
        MessageBox.Show("请输入8位ASCII字符!","Error");
        return;
      }
      m_sCrypSave=theEncypt.CryptedText;
		  // Raises txtOutput_TextChanged, which shows cmdDecrypt and copies the box text into
		  // m_sCrypSave.
		  txtOutput.Text=m_sCrypSave;

		}

		private void cmdDecrypt_Click(object sender, System.EventArgs e)
		{
		   if(txtInput.Text.ToString()!="")
			 {
			   MessageBox.Show("明文框将被清除!","警告信息");
			   // Hides cmdEncrypt through txtInput_TextChanged until the result is written below.
			   txtInput.Text="";

			 }
		   	RC5Engine theDecypt=new RC5Engine();
		    theDecypt.EncryptionKey =txtEncryption.Text;
        // Decrypts the saved ciphertext rather than reading txtOutput directly.
        theDecypt.CryptedText =m_sCrypSave;
        if(!theDecypt.Decrypt())
        {
          MessageBox.Show("密文应为8个字符!","Error");
          return;
        }
        txtInput.Text=theDecypt.InClearText;

		}

		private void linkCollege_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		  // Sets a URL or mail target as FileName and leaves it to Process.Start's shell handling
		  // to open, the same way as the other three link handlers.
		  Process myProcess = new Process();
			myProcess.StartInfo.FileName = "http://www.college.example";
			myProcess.Start();
		}

		private void linkMajor_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		  Process myProcess = new Process();
			myProcess.StartInfo.FileName = "http://www.college.example/dept/index.asp";
			myProcess.Start();
		}

		private void linkAuthor_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		  Process myProcess = new Process();
			myProcess.StartInfo.FileName = "mailto:author@mail.example";
			myProcess.Start();

		}

		private void linkTutor_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		  Process myProcess = new Process();
			myProcess.StartInfo.FileName = "mailto:tutor@mail.example";
			myProcess.Start();
		}

	
	/// <summary>
	/// When disposing is true, releases the designer container, if one exists, before the base form
	/// cleans up.
	/// </summary>
	protected override void Dispose( bool disposing )
	  {
		if( disposing )
		  {
			if(components != null)
			 {
			   components.Dispose();
		     }
		   }
		 base.Dispose( disposing );
	      }	
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		  this.txtInput = new System.Windows.Forms.TextBox();
		  this.txtOutput = new System.Windows.Forms.TextBox();
		  this.cmdEncrypt = new System.Windows.Forms.Button();
		  this.cmdDecrypt = new System.Windows.Forms.Button();
		  this.lblInputBox = new System.Windows.Forms.Label();
		  this.lblOutputBox = new System.Windows.Forms.Label();
		  this.txtEncryption = new System.Windows.Forms.TextBox();
		  this.lblwarningout = new System.Windows.Forms.Label();
		  this.label1 = new System.Windows.Forms.Label();
		  this.linkCollege = new System.Windows.Forms.LinkLabel();
		  this.linkMajor = new System.Windows.Forms.LinkLabel();
		  this.linkAuthor = new System.Windows.Forms.LinkLabel();
		  this.linkTutor = new System.Windows.Forms.LinkLabel();
		  this.SuspendLayout();
		  // 
		  // txtInput
		  // 
		  this.txtInput.Location = new System.Drawing.Point(24, 64);
		  this.txtInput.MaxLength = 8;
		  this.txtInput.Name = "txtInput";
		  this.txtInput.Size = new System.Drawing.Size(158, 21);
		  this.txtInput.TabIndex = 0;
		  this.txtInput.Text = "";
		  this.txtInput.TextChanged += new System.EventHandler(this.txtInput_TextChanged);
		  // 
		  // txtOutput
		  // 
		  this.txtOutput.Location = new System.Drawing.Point(24, 149);
		  this.txtOutput.MaxLength = 8;
		  this.txtOutput.Name = "txtOutput";
		  this.txtOutput.Size = new System.Drawing.Size(160, 21);
		  this.txtOutput.TabIndex = 0;
		  this.txtOutput.Text = "";
		  this.txtOutput.TextChanged += new System.EventHandler(this.txtOutput_TextChanged);
		  // 
		  // cmdEncrypt
		  // 
		  this.cmdEncrypt.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		  this.cmdEncrypt.Location = new System.Drawing.Point(245, 98);
		  this.cmdEncrypt.Name = "cmdEncrypt";
		  this.cmdEncrypt.Size = new System.Drawing.Size(104, 32);
		  this.cmdEncrypt.TabIndex = 2;
		  this.cmdEncrypt.Text = "=>加密 =>";
		  this.cmdEncrypt.Click += new System.EventHandler(this.cmdEncrypt_Click);
		  // 
		  // cmdDecrypt
		  // 
		  this.cmdDecrypt.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		  this.cmdDecrypt.Location = new System.Drawing.Point(245, 141);
		  this.cmdDecrypt.Name = "cmdDecrypt";
		  this.cmdDecrypt.Size = new System.Drawing.Size(104, 32);
		  this.cmdDecrypt.TabIndex = 3;
		  this.cmdDecrypt.Text = "<=解密 <=";
		  this.cmdDecrypt.Click += new System.EventHandler(this.cmdDecrypt_Click);
		  // 
		  // lblInputBox
		  // 
		  this.lblInputBox.AutoSize = true;
		  this.lblInputBox.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		  this.lblInputBox.Location = new System.Drawing.Point(12, 9);
		  this.lblInputBox.Name = "lblInputBox";
		  this.lblInputBox.Size = new System.Drawing.Size(88, 18);
		  this.lblInputBox.TabIndex = 4;
		  this.lblInputBox.Text = "明    文    区";
		  // 
		  // lblOutputBox
		  // 
		  this.lblOutputBox.AutoSize = true;
		  this.lblOutputBox.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		  this.lblOutputBox.Location = new System.Drawing.Point(21, 128);
		  this.lblOutputBox.Name = "lblOutputBox";
		  this.lblOutputBox.Size = new System.Drawing.Size(88, 18);
		  this.lblOutputBox.TabIndex = 5;
		  this.lblOutputBox.Text = "密    文    区";
		  // 
		  // txtEncryption
		  // 
		  this.txtEncryption.Location = new System.Drawing.Point(237, 64);
		  this.txtEncryption.MaxLength = 16;
		  this.txtEncryption.Name = "txtEncryption";
		  this.txtEncryption.Size = new System.Drawing.Size(112, 21);
		  this.txtEncryption.TabIndex = 0;
		  this.txtEncryption.Text = "ab48495fdjk4950d";
		  this.txtEncryption.LostFocus += new System.EventHandler(this.txtEncryption_LostFocus);
		  // 
		  // lblwarningout
		  // 
		  this.lblwarningout.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		  this.lblwarningout.Location = new System.Drawing.Point(16, 45);
		  this.lblwarningout.Name = "lblwarningout";
		  this.lblwarningout.Size = new System.Drawing.Size(160, 16);
		  this.lblwarningout.TabIndex = 8;
		  this.lblwarningout.Text = "请输入8位ASCII字符";
		  // 
		  // label1
		  // 
		  this.label1.AutoSize = true;
		  this.label1.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		  this.label1.Location = new System.Drawing.Point(234, 43);
		  this.label1.Name = "label1";
		  this.label1.Size = new System.Drawing.Size(80, 18);
		  this.label1.TabIndex = 6;
		  this.label1.Text = "密      钥   :";
		  // 
		  // linkCollege
		  // 
		  this.linkCollege.AutoSize = true;
		  this.linkCollege.Location = new System.Drawing.Point(201, 193);
		  this.linkCollege.Name = "linkCollege";
		  this.linkCollege.Size = new System.Drawing.Size(101, 12);
		  this.linkCollege.TabIndex = 9;
		  this.linkCollege.TabStop = true;
		  this.linkCollege.Text = "东方技术学院";
		  this.linkCollege.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCollege_LinkClicked);
		  // 
		  // linkMajor
		  // 
		  this.linkMajor.AutoSize = true;
		  this.linkMajor.Location = new System.Drawing.Point(308, 193);
		  this.linkMajor.Name = "linkMajor";
		  this.linkMajor.Size = new System.Drawing.Size(41, 12);
		  this.linkMajor.TabIndex = 10;
		  this.linkMajor.TabStop = true;
		  this.linkMajor.Text = "化工系";
		  this.linkMajor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMajor_LinkClicked);
		  // 
		  // linkAuthor
		  // 
		  this.linkAuthor.AutoSize = true;
		  this.linkAuthor.Location = new System.Drawing.Point(201, 218);
		  this.linkAuthor.Name = "linkAuthor";
		  this.linkAuthor.Size = new System.Drawing.Size(65, 12);
		  this.linkAuthor.TabIndex = 11;
		  this.linkAuthor.TabStop = true;
		  this.linkAuthor.Text = "王小林作品";
		  this.linkAuthor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAuthor_LinkClicked);
		  // 
		  // linkTutor
		  // 
		  this.linkTutor.AutoSize = true;
		  this.linkTutor.Location = new System.Drawing.Point(272, 218);
		  this.linkTutor.Name = "linkTutor";
		  this.linkTutor.Size = new System.Drawing.Size(77, 12);
		  this.linkTutor.TabIndex = 12;
		  this.linkTutor.TabStop = true;
		  this.linkTutor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTutor_LinkClicked);
		  this.linkTutor.Text = "班导师：李华";
		  // 
		  // frmFrontEnd
		  // 
		  this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
		  this.ClientSize = new System.Drawing.Size(369, 239);
		  this.Controls.Add(this.linkTutor);
		  this.Controls.Add(this.linkAuthor);
		  this.Controls.Add(this.linkMajor);
		  this.Controls.Add(this.linkCollege);
		  this.Controls.Add(this.lblwarningout);
		  this.Controls.Add(this.txtEncryption);
		  this.Controls.Add(this.lblOutputBox);
		  this.Controls.Add(this.lblInputBox);
		  this.Controls.Add(this.cmdDecrypt);
		  this.Controls.Add(this.cmdEncrypt);
		  this.Controls.Add(this.txtOutput);
		  this.Controls.Add(this.txtInput);
		  this.Controls.Add(this.label1);
		  this.Name = "frmFrontEnd";
		  this.Text = "RC5加密算法";
		  this.Load += new System.EventHandler(this.frmFrontEnd_Load);
		  this.ResumeLayout(false);
		  this.PerformLayout();

		}

	}
}
