using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;


namespace FloatingNote
{
	/// <summary>
	/// Summary description for About.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelCopyright;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button buttonOK;


		public About()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
	
		/// <summary>
		/// Handles the Load event wired in InitializeComponent, so the designer's placeholder label
		/// text is replaced before the form first appears.
		/// </summary>
		private void About_Load(object sender, EventArgs e)
		{
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			Stream myStream = myAssembly.GetManifestResourceStream("FloatingNote.icon.png");
			Bitmap img = new Bitmap(myStream);
			
			// 著作権情報を読み込み
			object[] attributes = myAssembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
			if (attributes != null && attributes.Length > 0) {
				labelCopyright.Text = ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
			}
			else {
				labelCopyright.Text = Application.CompanyName;
			}
			labelName.Text = Application.ProductName + " Ver. " + Application.ProductVersion;
			
			pictureBox1.Image = img;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The bitmap created in About_Load is owned by this form and is released here.
				if(pictureBox1.Image != null)
				{
					pictureBox1.Image.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.labelName = new System.Windows.Forms.Label();
			this.labelCopyright = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.buttonOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(12, 156);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(280, 23);
			this.linkLabel1.TabIndex = 0;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "http://britelio.example";
			this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(14, 110);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(278, 23);
			this.labelName.TabIndex = 1;
			this.labelName.Text = "label1";
			this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelCopyright
			// 
			this.labelCopyright.Location = new System.Drawing.Point(12, 133);
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size(280, 23);
			this.labelCopyright.TabIndex = 2;
			this.labelCopyright.Text = "Copyright 2014 briteLio.";
			this.labelCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelCopyright.Click += new System.EventHandler(this.labelCopyright_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(120, 30);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(64, 64);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(115, 193);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 30);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// About
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(304, 242);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.labelCopyright);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.linkLabel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About";
			this.Load += new System.EventHandler(this.About_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the address with the system's default handler, then closes the dialog.
			Process.Start("http://britelio.example");
			this.Close();
		}

		private void labelCopyright_Click(object sender, EventArgs e)
		{
		
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// On a form shown with ShowDialog, assigning DialogResult ends the dialog and returns
			// OK to the caller.
			this.DialogResult = DialogResult.OK;
		}
	}
}
