using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FloatingNote
{
    partial class FontSelectDialog
    {
        private IContainer components = null;
        private ListBox listBoxFontName;
        private ListBox listBoxFontStyle;
        private Button buttonOK;
        private Button buttonCancel;
        private TextBox textBoxFontName;
        private TextBox textBoxFontStyle;
        private TextBox textBoxFontSize;
        private GroupBox groupBox1;
        private ListBox listBoxFontSize;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label labelSample;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listBoxFontName = new ListBox();
            this.listBoxFontStyle = new ListBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.textBoxFontName = new TextBox();
            this.textBoxFontStyle = new TextBox();
            this.textBoxFontSize = new TextBox();
            this.groupBox1 = new GroupBox();
            this.labelSample = new Label();
            this.listBoxFontSize = new ListBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxFontName
            // 
            this.listBoxFontName.FormattingEnabled = true;
            this.listBoxFontName.ItemHeight = 12;
            this.listBoxFontName.Location = new Point(12, 55);
            this.listBoxFontName.Name = "listBoxFontName";
            this.listBoxFontName.Size = new Size(281, 196);
            this.listBoxFontName.TabIndex = 0;
            this.listBoxFontName.SelectedIndexChanged += new EventHandler(this.listBoxFontName_SelectedIndexChanged);
            // 
            // listBoxFontStyle
            // 
            this.listBoxFontStyle.FormattingEnabled = true;
            this.listBoxFontStyle.ItemHeight = 12;
            this.listBoxFontStyle.Location = new Point(300, 55);
            this.listBoxFontStyle.Name = "listBoxFontStyle";
            this.listBoxFontStyle.Size = new Size(138, 196);
            this.listBoxFontStyle.TabIndex = 1;
            this.listBoxFontStyle.SelectedIndexChanged += new EventHandler(this.listBoxFontStyle_SelectedIndexChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(352, 350);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 30);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(433, 350);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 30);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // textBoxFontName
            // 
            this.textBoxFontName.Location = new Point(12, 30);
            this.textBoxFontName.Name = "textBoxFontName";
            this.textBoxFontName.ReadOnly = true;
            this.textBoxFontName.Size = new Size(281, 19);
            this.textBoxFontName.TabIndex = 6;
            // 
            // textBoxFontStyle
            // 
            this.textBoxFontStyle.Location = new Point(300, 30);
            this.textBoxFontStyle.Name = "textBoxFontStyle";
            this.textBoxFontStyle.ReadOnly = true;
            this.textBoxFontStyle.Size = new Size(138, 19);
            this.textBoxFontStyle.TabIndex = 7;
            // 
            // textBoxFontSize
            // 
            this.textBoxFontSize.Location = new Point(444, 30);
            this.textBoxFontSize.Name = "textBoxFontSize";
            this.textBoxFontSize.ReadOnly = true;
            this.textBoxFontSize.Size = new Size(65, 19);
            this.textBoxFontSize.TabIndex = 8;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelSample);
            this.groupBox1.Location = new Point(12, 261);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(496, 83);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sample";
            // 
            // labelSample
            // 
            this.labelSample.Location = new Point(6, 18);
            this.labelSample.Name = "labelSample";
            this.labelSample.Size = new Size(484, 55);
            this.labelSample.TabIndex = 0;
            this.labelSample.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // listBoxFontSize
            // 
            this.listBoxFontSize.FormattingEnabled = true;
            this.listBoxFontSize.ItemHeight = 12;
            this.listBoxFontSize.Location = new Point(444, 55);
            this.listBoxFontSize.Name = "listBoxFontSize";
            this.listBoxFontSize.Size = new Size(65, 196);
            this.listBoxFontSize.TabIndex = 10;
            this.listBoxFontSize.SelectedIndexChanged += new EventHandler(this.listBoxFontSize_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(52, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "フォント名:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(297, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(43, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "スタイル:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(441, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(36, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "サイズ:";
            // 
            // FontSelectDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(520, 392);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxFontSize);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBoxFontSize);
            this.Controls.Add(this.textBoxFontStyle);
            this.Controls.Add(this.textBoxFontName);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.listBoxFontStyle);
            this.Controls.Add(this.listBoxFontName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FontSelectDialog";
            this.ShowIcon = false;
            this.Text = "Font";
            this.Load += new EventHandler(this.FontSelectDialog_Load);
            this.Shown += new EventHandler(this.FontSelectDialog_Shown);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
