/*
 * A dialog for editing a note's text, size and label colour. The constructor takes the owning Note
 * and reads the ConfigManager singleton. It fills eight colour swatches from config.colorList and
 * checks the radio button whose colour matches the note's BackColor. The Load handler then copies
 * the note's text, width and height into the controls. The preset links overwrite the size from
 * config.sizeDict, and OK or Cancel sets DialogResult.
 */
namespace FloatingNote {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    public class EditDialog : Form {

        private System.ComponentModel.IContainer components;

        public TextBox textBox1;
        private Label label1;
        private GroupBox groupBox1;
        private Button buttonOK;
        private Button buttonCancel;
        public PictureBox pictureBoxLabelColor1;
        public RadioButton radioButtonLabelColor8;
        public RadioButton radioButtonLabelColor7;
        public RadioButton radioButtonLabelColor6;
        public RadioButton radioButtonLabelColor5;
        public RadioButton radioButtonLabelColor4;
        public RadioButton radioButtonLabelColor3;
        public RadioButton radioButtonLabelColor2;
        public RadioButton radioButtonLabelColor1;
        public NumericUpDown numericUpDownWidth;
        public NumericUpDown numericUpDownHeight;
        public PictureBox pictureBoxLabelColor8;
        public PictureBox pictureBoxLabelColor7;
        public PictureBox pictureBoxLabelColor6;
        public PictureBox pictureBoxLabelColor5;
        public PictureBox pictureBoxLabelColor4;
        public PictureBox pictureBoxLabelColor3;
        public PictureBox pictureBoxLabelColor2;

        /// <summary>
        /// The note being edited: the constructor reads its BackColor, and Load reads its text and
        /// size.
        /// </summary>
        Note ownerDialog = null;

        ConfigManager config;

        /// <summary>
        /// These two arrays run in parallel with config.colorList, so index i links swatch i, radio
        /// button i and colour i.
        /// </summary>
        public PictureBox[] labelColorPictureBoxes = null;
        public RadioButton[] labelColorRadioButtons = null;
        private Label label2;
        private GroupBox groupBox2;
        private Label label3;
        private LinkLabel linkLabelLarge;
        private LinkLabel linkLabelMedium;
        private LinkLabel linkLabelSmall;
        private LinkLabel linkLabelTiny;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The swatches and radio buttons share groupBox1, so checking one radio button clears the
        /// rest. The width and height spinners only accept 10 to 2000.
        /// </summary>
        private void InitializeComponent() {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBoxLabelColor8 = new System.Windows.Forms.PictureBox();
            this.pictureBoxLabelColor7 = new System.Windows.Forms.PictureBox();
            this.pictureBoxLabelColor6 = new System.Windows.Forms.PictureBox();
            this.pictureBoxLabelColor5 = new System.Windows.Forms.PictureBox();
            this.pictureBoxLabelColor4 = new System.Windows.Forms.PictureBox();
            this.pictureBoxLabelColor3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxLabelColor2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxLabelColor1 = new System.Windows.Forms.PictureBox();
            this.radioButtonLabelColor8 = new System.Windows.Forms.RadioButton();
            this.radioButtonLabelColor7 = new System.Windows.Forms.RadioButton();
            this.radioButtonLabelColor6 = new System.Windows.Forms.RadioButton();
            this.radioButtonLabelColor5 = new System.Windows.Forms.RadioButton();
            this.radioButtonLabelColor4 = new System.Windows.Forms.RadioButton();
            this.radioButtonLabelColor3 = new System.Windows.Forms.RadioButton();
            this.radioButtonLabelColor2 = new System.Windows.Forms.RadioButton();
            this.radioButtonLabelColor1 = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.linkLabelLarge = new System.Windows.Forms.LinkLabel();
            this.linkLabelMedium = new System.Windows.Forms.LinkLabel();
            this.linkLabelSmall = new System.Windows.Forms.LinkLabel();
            this.linkLabelTiny = new System.Windows.Forms.LinkLabel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabelColor8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabelColor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabelColor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabelColor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabelColor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabelColor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabelColor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabelColor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(12, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(320, 233);
            this.textBox1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "幅:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.pictureBoxLabelColor8);
            this.groupBox1.Controls.Add(this.pictureBoxLabelColor7);
            this.groupBox1.Controls.Add(this.pictureBoxLabelColor6);
            this.groupBox1.Controls.Add(this.pictureBoxLabelColor5);
            this.groupBox1.Controls.Add(this.pictureBoxLabelColor4);
            this.groupBox1.Controls.Add(this.pictureBoxLabelColor3);
            this.groupBox1.Controls.Add(this.pictureBoxLabelColor2);
            this.groupBox1.Controls.Add(this.pictureBoxLabelColor1);
            this.groupBox1.Controls.Add(this.radioButtonLabelColor8);
            this.groupBox1.Controls.Add(this.radioButtonLabelColor7);
            this.groupBox1.Controls.Add(this.radioButtonLabelColor6);
            this.groupBox1.Controls.Add(this.radioButtonLabelColor5);
            this.groupBox1.Controls.Add(this.radioButtonLabelColor4);
            this.groupBox1.Controls.Add(this.radioButtonLabelColor3);
            this.groupBox1.Controls.Add(this.radioButtonLabelColor2);
            this.groupBox1.Controls.Add(this.radioButtonLabelColor1);
            this.groupBox1.Location = new System.Drawing.Point(12, 342);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(10);
            this.groupBox1.Size = new System.Drawing.Size(320, 86);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ラベル色";
            // 
            // pictureBoxLabelColor8
            // 
            this.pictureBoxLabelColor8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxLabelColor8.Location = new System.Drawing.Point(204, 51);
            this.pictureBoxLabelColor8.Name = "pictureBoxLabelColor8";
            this.pictureBoxLabelColor8.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxLabelColor8.TabIndex = 15;
            this.pictureBoxLabelColor8.TabStop = false;
            // 
            // pictureBoxLabelColor7
            // 
            this.pictureBoxLabelColor7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxLabelColor7.Location = new System.Drawing.Point(147, 48);
            this.pictureBoxLabelColor7.Name = "pictureBoxLabelColor7";
            this.pictureBoxLabelColor7.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxLabelColor7.TabIndex = 14;
            this.pictureBoxLabelColor7.TabStop = false;
            // 
            // pictureBoxLabelColor6
            // 
            this.pictureBoxLabelColor6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxLabelColor6.Location = new System.Drawing.Point(90, 48);
            this.pictureBoxLabelColor6.Name = "pictureBoxLabelColor6";
            this.pictureBoxLabelColor6.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxLabelColor6.TabIndex = 13;
            this.pictureBoxLabelColor6.TabStop = false;
            // 
            // pictureBoxLabelColor5
            // 
            this.pictureBoxLabelColor5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxLabelColor5.Location = new System.Drawing.Point(33, 48);
            this.pictureBoxLabelColor5.Name = "pictureBoxLabelColor5";
            this.pictureBoxLabelColor5.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxLabelColor5.TabIndex = 12;
            this.pictureBoxLabelColor5.TabStop = false;
            // 
            // pictureBoxLabelColor4
            // 
            this.pictureBoxLabelColor4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxLabelColor4.Location = new System.Drawing.Point(204, 22);
            this.pictureBoxLabelColor4.Name = "pictureBoxLabelColor4";
            this.pictureBoxLabelColor4.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxLabelColor4.TabIndex = 11;
            this.pictureBoxLabelColor4.TabStop = false;
            // 
            // pictureBoxLabelColor3
            // 
            this.pictureBoxLabelColor3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxLabelColor3.Location = new System.Drawing.Point(147, 22);
            this.pictureBoxLabelColor3.Name = "pictureBoxLabelColor3";
            this.pictureBoxLabelColor3.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxLabelColor3.TabIndex = 10;
            this.pictureBoxLabelColor3.TabStop = false;
            // 
            // pictureBoxLabelColor2
            // 
            this.pictureBoxLabelColor2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxLabelColor2.Location = new System.Drawing.Point(90, 22);
            this.pictureBoxLabelColor2.Name = "pictureBoxLabelColor2";
            this.pictureBoxLabelColor2.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxLabelColor2.TabIndex = 9;
            this.pictureBoxLabelColor2.TabStop = false;
            // 
            // pictureBoxLabelColor1
            // 
            this.pictureBoxLabelColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxLabelColor1.Location = new System.Drawing.Point(33, 22);
            this.pictureBoxLabelColor1.Name = "pictureBoxLabelColor1";
            this.pictureBoxLabelColor1.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxLabelColor1.TabIndex = 8;
            this.pictureBoxLabelColor1.TabStop = false;
            // 
            // radioButtonLabelColor8
            // 
            this.radioButtonLabelColor8.AutoSize = true;
            this.radioButtonLabelColor8.Location = new System.Drawing.Point(184, 51);
            this.radioButtonLabelColor8.Name = "radioButtonLabelColor8";
            this.radioButtonLabelColor8.Size = new System.Drawing.Size(14, 13);
            this.radioButtonLabelColor8.TabIndex = 7;
            this.radioButtonLabelColor8.TabStop = true;
            this.radioButtonLabelColor8.UseVisualStyleBackColor = true;
            // 
            // radioButtonLabelColor7
            // 
            this.radioButtonLabelColor7.AutoSize = true;
            this.radioButtonLabelColor7.Location = new System.Drawing.Point(127, 51);
            this.radioButtonLabelColor7.Name = "radioButtonLabelColor7";
            this.radioButtonLabelColor7.Size = new System.Drawing.Size(14, 13);
            this.radioButtonLabelColor7.TabIndex = 6;
            this.radioButtonLabelColor7.TabStop = true;
            this.radioButtonLabelColor7.UseVisualStyleBackColor = true;
            // 
            // radioButtonLabelColor6
            // 
            this.radioButtonLabelColor6.AutoSize = true;
            this.radioButtonLabelColor6.Location = new System.Drawing.Point(70, 51);
            this.radioButtonLabelColor6.Name = "radioButtonLabelColor6";
            this.radioButtonLabelColor6.Size = new System.Drawing.Size(14, 13);
            this.radioButtonLabelColor6.TabIndex = 5;
            this.radioButtonLabelColor6.TabStop = true;
            this.radioButtonLabelColor6.UseVisualStyleBackColor = true;
            // 
            // radioButtonLabelColor5
            // 
            this.radioButtonLabelColor5.AutoSize = true;
            this.radioButtonLabelColor5.Location = new System.Drawing.Point(13, 51);
            this.radioButtonLabelColor5.Name = "radioButtonLabelColor5";
            this.radioButtonLabelColor5.Size = new System.Drawing.Size(14, 13);
            this.radioButtonLabelColor5.TabIndex = 4;
            this.radioButtonLabelColor5.TabStop = true;
            this.radioButtonLabelColor5.UseVisualStyleBackColor = true;
            // 
            // radioButtonLabelColor4
            // 
            this.radioButtonLabelColor4.AutoSize = true;
            this.radioButtonLabelColor4.Location = new System.Drawing.Point(184, 25);
            this.radioButtonLabelColor4.Name = "radioButtonLabelColor4";
            this.radioButtonLabelColor4.Size = new System.Drawing.Size(14, 13);
            this.radioButtonLabelColor4.TabIndex = 3;
            this.radioButtonLabelColor4.TabStop = true;
            this.radioButtonLabelColor4.UseVisualStyleBackColor = true;
            // 
            // radioButtonLabelColor3
            // 
            this.radioButtonLabelColor3.AutoSize = true;
            this.radioButtonLabelColor3.Location = new System.Drawing.Point(127, 25);
            this.radioButtonLabelColor3.Name = "radioButtonLabelColor3";
            this.radioButtonLabelColor3.Size = new System.Drawing.Size(14, 13);
            this.radioButtonLabelColor3.TabIndex = 2;
            this.radioButtonLabelColor3.TabStop = true;
            this.radioButtonLabelColor3.UseVisualStyleBackColor = true;
            // 
            // radioButtonLabelColor2
            // 
            this.radioButtonLabelColor2.AutoSize = true;
            this.radioButtonLabelColor2.Location = new System.Drawing.Point(70, 25);
            this.radioButtonLabelColor2.Name = "radioButtonLabelColor2";
            this.radioButtonLabelColor2.Size = new System.Drawing.Size(14, 13);
            this.radioButtonLabelColor2.TabIndex = 1;
            this.radioButtonLabelColor2.TabStop = true;
            this.radioButtonLabelColor2.UseVisualStyleBackColor = true;
            // 
            // radioButtonLabelColor1
            // 
            this.radioButtonLabelColor1.AutoSize = true;
            this.radioButtonLabelColor1.Location = new System.Drawing.Point(13, 25);
            this.radioButtonLabelColor1.Name = "radioButtonLabelColor1";
            this.radioButtonLabelColor1.Size = new System.Drawing.Size(14, 13);
            this.radioButtonLabelColor1.TabIndex = 0;
            this.radioButtonLabelColor1.TabStop = true;
            this.radioButtonLabelColor1.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(176, 434);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 30);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(257, 434);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 30);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // numericUpDownWidth
            // 
            this.numericUpDownWidth.Location = new System.Drawing.Point(38, 20);
            this.numericUpDownWidth.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownWidth.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.numericUpDownWidth.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownWidth.TabIndex = 5;
            this.numericUpDownWidth.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // numericUpDownHeight
            // 
            this.numericUpDownHeight.Location = new System.Drawing.Point(156, 20);
            this.numericUpDownHeight.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownHeight.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.numericUpDownHeight.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownHeight.TabIndex = 6;
            this.numericUpDownHeight.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(123, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "高さ:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.linkLabelTiny);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.linkLabelLarge);
            this.groupBox2.Controls.Add(this.linkLabelMedium);
            this.groupBox2.Controls.Add(this.linkLabelSmall);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.numericUpDownWidth);
            this.groupBox2.Controls.Add(this.numericUpDownHeight);
            this.groupBox2.Location = new System.Drawing.Point(12, 251);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(10);
            this.groupBox2.Size = new System.Drawing.Size(320, 85);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "サイズ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "プリセットから指定:";
            // 
            // linkLabelLarge
            // 
            this.linkLabelLarge.AutoSize = true;
            this.linkLabelLarge.Location = new System.Drawing.Point(245, 51);
            this.linkLabelLarge.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.linkLabelLarge.Name = "linkLabelLarge";
            this.linkLabelLarge.Size = new System.Drawing.Size(33, 12);
            this.linkLabelLarge.TabIndex = 10;
            this.linkLabelLarge.TabStop = true;
            this.linkLabelLarge.Text = "Large";
            this.linkLabelLarge.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLarge_LinkClicked);
            // 
            // linkLabelMedium
            // 
            this.linkLabelMedium.AutoSize = true;
            this.linkLabelMedium.Location = new System.Drawing.Point(191, 51);
            this.linkLabelMedium.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.linkLabelMedium.Name = "linkLabelMedium";
            this.linkLabelMedium.Size = new System.Drawing.Size(44, 12);
            this.linkLabelMedium.TabIndex = 9;
            this.linkLabelMedium.TabStop = true;
            this.linkLabelMedium.Text = "Medium";
            this.linkLabelMedium.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelMedium_LinkClicked);
            // 
            // linkLabelSmall
            // 
            this.linkLabelSmall.AutoSize = true;
            this.linkLabelSmall.Location = new System.Drawing.Point(148, 51);
            this.linkLabelSmall.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.linkLabelSmall.Name = "linkLabelSmall";
            this.linkLabelSmall.Size = new System.Drawing.Size(33, 12);
            this.linkLabelSmall.TabIndex = 8;
            this.linkLabelSmall.TabStop = true;
            this.linkLabelSmall.Text = "Small";
            this.linkLabelSmall.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSmall_LinkClicked);
            // 
            // linkLabelTiny
            // 
            this.linkLabelTiny.AutoSize = true;
            this.linkLabelTiny.Location = new System.Drawing.Point(111, 51);
            this.linkLabelTiny.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.linkLabelTiny.Name = "linkLabelTiny";
            this.linkLabelTiny.Size = new System.Drawing.Size(27, 12);
            this.linkLabelTiny.TabIndex = 12;
            this.linkLabelTiny.TabStop = true;
            this.linkLabelTiny.Text = "Tiny";
            this.linkLabelTiny.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelTiny_LinkClicked);
            // 
            // EditDialog
            // 
            this.ClientSize = new System.Drawing.Size(344, 476);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 320);
            this.Name = "EditDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit";
            this.Load += new System.EventHandler(this.EditDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabelColor8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabelColor7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabelColor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabelColor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabelColor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabelColor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabelColor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLabelColor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// InitializeComponent must run before the arrays are built, because they refer to controls
        /// it creates.
        /// </summary>
        public EditDialog(Note ownerDialog) {
            this.ownerDialog = ownerDialog;
            InitializeComponent();

            config = ConfigManager.getInstance();

            labelColorPictureBoxes = new PictureBox[] { pictureBoxLabelColor1, pictureBoxLabelColor2, pictureBoxLabelColor3, pictureBoxLabelColor4, pictureBoxLabelColor5, pictureBoxLabelColor6, pictureBoxLabelColor7, pictureBoxLabelColor8 };
            labelColorRadioButtons = new RadioButton[] { radioButtonLabelColor1, radioButtonLabelColor2, radioButtonLabelColor3, radioButtonLabelColor4, radioButtonLabelColor5, radioButtonLabelColor6, radioButtonLabelColor7, radioButtonLabelColor8 };

            // config.colorList needs at least eight entries. If no colour equals the owner's
            // BackColor, no radio button is checked.
            for (int i=0; i < labelColorPictureBoxes.Length; i++) {
                // Copying to a local gives each click lambda its own radio button; a captured i
                // would be 8 when clicked and index past the array.
                RadioButton targetRadio = labelColorRadioButtons[i];
                labelColorPictureBoxes[i].BackColor = config.colorList[i];
                if (config.colorList[i] == this.ownerDialog.BackColor) {
                    targetRadio.Checked = true;
                }
                //クリックでもチェック状態を変更する
                labelColorPictureBoxes[i].Click += (sender, e) => { targetRadio.Checked = true; };
            }
        }

        /// <summary>
        /// Load runs when the form is first shown and overwrites textBox1, so text set here before
        /// showing is replaced.
        /// </summary>
        public void setText(string value) {
            textBox1.Text = value;
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it and returns this value.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
        }
        private void buttonCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Each preset needs its key in config.sizeDict, and a width or height outside 10 to 2000
        /// throws an ArgumentOutOfRangeException.
        /// </summary>
        private void linkLabelTiny_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            numericUpDownWidth.Value = config.sizeDict["tiny"].Width;
            numericUpDownHeight.Value = config.sizeDict["tiny"].Height;
        }

        private void linkLabelSmall_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            numericUpDownWidth.Value = config.sizeDict["small"].Width;
            numericUpDownHeight.Value = config.sizeDict["small"].Height;
        }
        private void linkLabelMedium_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            numericUpDownWidth.Value = config.sizeDict["medium"].Width;
            numericUpDownHeight.Value = config.sizeDict["medium"].Height;
        }
        private void linkLabelLarge_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            numericUpDownWidth.Value = config.sizeDict["large"].Width;
            numericUpDownHeight.Value = config.sizeDict["large"].Height;
        }

        /// <summary>
        /// The note's labelWidth and labelHeight must also fall within the spinners' 10 to 2000
        /// range.
        /// </summary>
        private void EditDialog_Load(object sender, EventArgs e) {
            textBox1.Text = ownerDialog.textContent;
            numericUpDownWidth.Value = ownerDialog.labelWidth;
            numericUpDownHeight.Value = ownerDialog.labelHeight;
        }
    }
}
