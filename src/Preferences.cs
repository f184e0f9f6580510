/*
 * A modal settings dialog that loads the shared ConfigManager's values into its controls when
 * built: a font sample, default note width and height, eight label-colour swatches each paired
 * with a radio button, text fore and back colours, and a border checkbox. Clicking a swatch or
 * colour box opens a ColorDialog, and the font button opens FontSelectDialog. OK and Cancel only
 * set DialogResult and write nothing back to config.
 */
namespace FloatingNote {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    public class Preferences : Form {

        public Label labelFontSample;
        private Button buttonFont;
        private GroupBox groupBoxFont;
        private GroupBox groupBoxSize;
        private Label label1;
        private Label label2;
        public NumericUpDown numericUpDownWidth;
        public NumericUpDown numericUpDownHeight;
        private GroupBox groupBoxColor;
        private PictureBox pictureBoxColor1;
        private PictureBox pictureBoxColor2;
        private PictureBox pictureBoxColor3;
        private PictureBox pictureBoxColor4;
        private PictureBox pictureBoxColor5;
        private PictureBox pictureBoxColor6;
        private PictureBox pictureBoxColor7;
        private PictureBox pictureBoxColor8;
        private RadioButton radioButtonColor1;
        private RadioButton radioButtonColor2;
        private RadioButton radioButtonColor3;
        private RadioButton radioButtonColor4;
        private RadioButton radioButtonColor5;
        private RadioButton radioButtonColor6;
        private RadioButton radioButtonColor7;
        private RadioButton radioButtonColor8;
        private GroupBox groupBoxText;
        private Label label3;
        private Label label4;
        public PictureBox pictureBoxForeColor;
        public PictureBox pictureBoxBackColor;
        public CheckBox checkBoxShowBorder;
        private Button buttonOK;
        private Button buttonCancel;

        ConfigManager config;

        /// <summary>
        /// Parallel to colorRadioGroup and config.colorList: index i pairs swatch i with radio i
        /// and colour i.
        /// </summary>
        public PictureBox[] colorBoxGroup = null;
        public RadioButton[] colorRadioGroup = null;

        private void InitializeComponent() {
            this.groupBoxFont = new System.Windows.Forms.GroupBox();
            this.labelFontSample = new System.Windows.Forms.Label();
            this.buttonFont = new System.Windows.Forms.Button();
            this.groupBoxSize = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.groupBoxColor = new System.Windows.Forms.GroupBox();
            this.pictureBoxColor8 = new System.Windows.Forms.PictureBox();
            this.pictureBoxColor7 = new System.Windows.Forms.PictureBox();
            this.pictureBoxColor6 = new System.Windows.Forms.PictureBox();
            this.pictureBoxColor5 = new System.Windows.Forms.PictureBox();
            this.pictureBoxColor4 = new System.Windows.Forms.PictureBox();
            this.pictureBoxColor3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxColor2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxColor1 = new System.Windows.Forms.PictureBox();
            this.radioButtonColor8 = new System.Windows.Forms.RadioButton();
            this.radioButtonColor7 = new System.Windows.Forms.RadioButton();
            this.radioButtonColor6 = new System.Windows.Forms.RadioButton();
            this.radioButtonColor5 = new System.Windows.Forms.RadioButton();
            this.radioButtonColor4 = new System.Windows.Forms.RadioButton();
            this.radioButtonColor3 = new System.Windows.Forms.RadioButton();
            this.radioButtonColor2 = new System.Windows.Forms.RadioButton();
            this.radioButtonColor1 = new System.Windows.Forms.RadioButton();
            this.groupBoxText = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBoxForeColor = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackColor = new System.Windows.Forms.PictureBox();
            this.checkBoxShowBorder = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxFont.SuspendLayout();
            this.groupBoxSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
            this.groupBoxColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor1)).BeginInit();
            this.groupBoxText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxForeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackColor)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxFont
            // 
            this.groupBoxFont.Controls.Add(this.labelFontSample);
            this.groupBoxFont.Controls.Add(this.buttonFont);
            this.groupBoxFont.Location = new System.Drawing.Point(12, 12);
            this.groupBoxFont.Name = "groupBoxFont";
            this.groupBoxFont.Size = new System.Drawing.Size(320, 85);
            this.groupBoxFont.TabIndex = 0;
            this.groupBoxFont.TabStop = false;
            this.groupBoxFont.Text = "フォント";
            // 
            // labelFontSample
            // 
            this.labelFontSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelFontSample.Location = new System.Drawing.Point(13, 20);
            this.labelFontSample.Name = "labelFontSample";
            this.labelFontSample.Size = new System.Drawing.Size(212, 55);
            this.labelFontSample.TabIndex = 0;
            this.labelFontSample.Text = "Aa あア亜";
            this.labelFontSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonFont
            // 
            this.buttonFont.Location = new System.Drawing.Point(231, 32);
            this.buttonFont.Name = "buttonFont";
            this.buttonFont.Size = new System.Drawing.Size(75, 30);
            this.buttonFont.TabIndex = 1;
            this.buttonFont.Text = "変更...";
            this.buttonFont.UseVisualStyleBackColor = true;
            this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
            // 
            // groupBoxSize
            // 
            this.groupBoxSize.Controls.Add(this.label1);
            this.groupBoxSize.Controls.Add(this.label2);
            this.groupBoxSize.Controls.Add(this.numericUpDownWidth);
            this.groupBoxSize.Controls.Add(this.numericUpDownHeight);
            this.groupBoxSize.Location = new System.Drawing.Point(12, 103);
            this.groupBoxSize.Name = "groupBoxSize";
            this.groupBoxSize.Size = new System.Drawing.Size(320, 50);
            this.groupBoxSize.TabIndex = 1;
            this.groupBoxSize.TabStop = false;
            this.groupBoxSize.Text = "新しいノートのサイズ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "幅:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(123, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "高さ:";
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
            this.numericUpDownWidth.TabIndex = 1;
            this.numericUpDownWidth.Value = new decimal(new int[] {
            10,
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
            this.numericUpDownHeight.TabIndex = 3;
            this.numericUpDownHeight.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // groupBoxColor
            // 
            this.groupBoxColor.Controls.Add(this.pictureBoxColor8);
            this.groupBoxColor.Controls.Add(this.pictureBoxColor7);
            this.groupBoxColor.Controls.Add(this.pictureBoxColor6);
            this.groupBoxColor.Controls.Add(this.pictureBoxColor5);
            this.groupBoxColor.Controls.Add(this.pictureBoxColor4);
            this.groupBoxColor.Controls.Add(this.pictureBoxColor3);
            this.groupBoxColor.Controls.Add(this.pictureBoxColor2);
            this.groupBoxColor.Controls.Add(this.pictureBoxColor1);
            this.groupBoxColor.Controls.Add(this.radioButtonColor8);
            this.groupBoxColor.Controls.Add(this.radioButtonColor7);
            this.groupBoxColor.Controls.Add(this.radioButtonColor6);
            this.groupBoxColor.Controls.Add(this.radioButtonColor5);
            this.groupBoxColor.Controls.Add(this.radioButtonColor4);
            this.groupBoxColor.Controls.Add(this.radioButtonColor3);
            this.groupBoxColor.Controls.Add(this.radioButtonColor2);
            this.groupBoxColor.Controls.Add(this.radioButtonColor1);
            this.groupBoxColor.Location = new System.Drawing.Point(12, 159);
            this.groupBoxColor.Name = "groupBoxColor";
            this.groupBoxColor.Padding = new System.Windows.Forms.Padding(10);
            this.groupBoxColor.Size = new System.Drawing.Size(320, 80);
            this.groupBoxColor.TabIndex = 2;
            this.groupBoxColor.TabStop = false;
            this.groupBoxColor.Text = "ラベル色";
            // 
            // pictureBoxColor8
            // 
            this.pictureBoxColor8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxColor8.Location = new System.Drawing.Point(204, 48);
            this.pictureBoxColor8.Name = "pictureBoxColor8";
            this.pictureBoxColor8.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxColor8.TabIndex = 15;
            this.pictureBoxColor8.TabStop = false;
            // 
            // pictureBoxColor7
            // 
            this.pictureBoxColor7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxColor7.Location = new System.Drawing.Point(147, 48);
            this.pictureBoxColor7.Name = "pictureBoxColor7";
            this.pictureBoxColor7.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxColor7.TabIndex = 14;
            this.pictureBoxColor7.TabStop = false;
            // 
            // pictureBoxColor6
            // 
            this.pictureBoxColor6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxColor6.Location = new System.Drawing.Point(90, 48);
            this.pictureBoxColor6.Name = "pictureBoxColor6";
            this.pictureBoxColor6.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxColor6.TabIndex = 13;
            this.pictureBoxColor6.TabStop = false;
            // 
            // pictureBoxColor5
            // 
            this.pictureBoxColor5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxColor5.Location = new System.Drawing.Point(33, 48);
            this.pictureBoxColor5.Name = "pictureBoxColor5";
            this.pictureBoxColor5.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxColor5.TabIndex = 12;
            this.pictureBoxColor5.TabStop = false;
            // 
            // pictureBoxColor4
            // 
            this.pictureBoxColor4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxColor4.Location = new System.Drawing.Point(204, 22);
            this.pictureBoxColor4.Name = "pictureBoxColor4";
            this.pictureBoxColor4.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxColor4.TabIndex = 11;
            this.pictureBoxColor4.TabStop = false;
            // 
            // pictureBoxColor3
            // 
            this.pictureBoxColor3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxColor3.Location = new System.Drawing.Point(147, 22);
            this.pictureBoxColor3.Name = "pictureBoxColor3";
            this.pictureBoxColor3.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxColor3.TabIndex = 10;
            this.pictureBoxColor3.TabStop = false;
            // 
            // pictureBoxColor2
            // 
            this.pictureBoxColor2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxColor2.Location = new System.Drawing.Point(90, 22);
            this.pictureBoxColor2.Name = "pictureBoxColor2";
            this.pictureBoxColor2.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxColor2.TabIndex = 9;
            this.pictureBoxColor2.TabStop = false;
            // 
            // pictureBoxColor1
            // 
            this.pictureBoxColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxColor1.Location = new System.Drawing.Point(33, 22);
            this.pictureBoxColor1.Name = "pictureBoxColor1";
            this.pictureBoxColor1.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxColor1.TabIndex = 8;
            this.pictureBoxColor1.TabStop = false;
            // 
            // radioButtonColor8
            // 
            this.radioButtonColor8.AutoSize = true;
            this.radioButtonColor8.Location = new System.Drawing.Point(184, 51);
            this.radioButtonColor8.Name = "radioButtonColor8";
            this.radioButtonColor8.Size = new System.Drawing.Size(14, 13);
            this.radioButtonColor8.TabIndex = 7;
            this.radioButtonColor8.TabStop = true;
            this.radioButtonColor8.UseVisualStyleBackColor = true;
            // 
            // radioButtonColor7
            // 
            this.radioButtonColor7.AutoSize = true;
            this.radioButtonColor7.Location = new System.Drawing.Point(127, 51);
            this.radioButtonColor7.Name = "radioButtonColor7";
            this.radioButtonColor7.Size = new System.Drawing.Size(14, 13);
            this.radioButtonColor7.TabIndex = 6;
            this.radioButtonColor7.TabStop = true;
            this.radioButtonColor7.UseVisualStyleBackColor = true;
            // 
            // radioButtonColor6
            // 
            this.radioButtonColor6.AutoSize = true;
            this.radioButtonColor6.Location = new System.Drawing.Point(70, 51);
            this.radioButtonColor6.Name = "radioButtonColor6";
            this.radioButtonColor6.Size = new System.Drawing.Size(14, 13);
            this.radioButtonColor6.TabIndex = 5;
            this.radioButtonColor6.TabStop = true;
            this.radioButtonColor6.UseVisualStyleBackColor = true;
            // 
            // radioButtonColor5
            // 
            this.radioButtonColor5.AutoSize = true;
            this.radioButtonColor5.Location = new System.Drawing.Point(13, 51);
            this.radioButtonColor5.Name = "radioButtonColor5";
            this.radioButtonColor5.Size = new System.Drawing.Size(14, 13);
            this.radioButtonColor5.TabIndex = 4;
            this.radioButtonColor5.TabStop = true;
            this.radioButtonColor5.UseVisualStyleBackColor = true;
            // 
            // radioButtonColor4
            // 
            this.radioButtonColor4.AutoSize = true;
            this.radioButtonColor4.Location = new System.Drawing.Point(184, 25);
            this.radioButtonColor4.Name = "radioButtonColor4";
            this.radioButtonColor4.Size = new System.Drawing.Size(14, 13);
            this.radioButtonColor4.TabIndex = 3;
            this.radioButtonColor4.TabStop = true;
            this.radioButtonColor4.UseVisualStyleBackColor = true;
            // 
            // radioButtonColor3
            // 
            this.radioButtonColor3.AutoSize = true;
            this.radioButtonColor3.Location = new System.Drawing.Point(127, 25);
            this.radioButtonColor3.Name = "radioButtonColor3";
            this.radioButtonColor3.Size = new System.Drawing.Size(14, 13);
            this.radioButtonColor3.TabIndex = 2;
            this.radioButtonColor3.TabStop = true;
            this.radioButtonColor3.UseVisualStyleBackColor = true;
            // 
            // radioButtonColor2
            // 
            this.radioButtonColor2.AutoSize = true;
            this.radioButtonColor2.Location = new System.Drawing.Point(70, 25);
            this.radioButtonColor2.Name = "radioButtonColor2";
            this.radioButtonColor2.Size = new System.Drawing.Size(14, 13);
            this.radioButtonColor2.TabIndex = 1;
            this.radioButtonColor2.TabStop = true;
            this.radioButtonColor2.UseVisualStyleBackColor = true;
            // 
            // radioButtonColor1
            // 
            this.radioButtonColor1.AutoSize = true;
            this.radioButtonColor1.Location = new System.Drawing.Point(13, 25);
            this.radioButtonColor1.Name = "radioButtonColor1";
            this.radioButtonColor1.Size = new System.Drawing.Size(14, 13);
            this.radioButtonColor1.TabIndex = 0;
            this.radioButtonColor1.TabStop = true;
            this.radioButtonColor1.UseVisualStyleBackColor = true;
            // 
            // groupBoxText
            // 
            this.groupBoxText.Controls.Add(this.label3);
            this.groupBoxText.Controls.Add(this.pictureBoxForeColor);
            this.groupBoxText.Controls.Add(this.label4);
            this.groupBoxText.Controls.Add(this.pictureBoxBackColor);
            this.groupBoxText.Location = new System.Drawing.Point(12, 245);
            this.groupBoxText.Name = "groupBoxText";
            this.groupBoxText.Size = new System.Drawing.Size(320, 50);
            this.groupBoxText.TabIndex = 3;
            this.groupBoxText.TabStop = false;
            this.groupBoxText.Text = "テキスト";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "文字色:";
            // 
            // pictureBoxForeColor
            // 
            this.pictureBoxForeColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxForeColor.Location = new System.Drawing.Point(62, 19);
            this.pictureBoxForeColor.Name = "pictureBoxForeColor";
            this.pictureBoxForeColor.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxForeColor.TabIndex = 1;
            this.pictureBoxForeColor.TabStop = false;
            this.pictureBoxForeColor.Click += new System.EventHandler(this.pictureBoxForeColor_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(123, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "背景色:";
            // 
            // pictureBoxBackColor
            // 
            this.pictureBoxBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxBackColor.Location = new System.Drawing.Point(172, 19);
            this.pictureBoxBackColor.Name = "pictureBoxBackColor";
            this.pictureBoxBackColor.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxBackColor.TabIndex = 3;
            this.pictureBoxBackColor.TabStop = false;
            this.pictureBoxBackColor.Click += new System.EventHandler(this.pictureBoxBackColor_Click);
            // 
            // checkBoxShowBorder
            // 
            this.checkBoxShowBorder.AutoSize = true;
            this.checkBoxShowBorder.Location = new System.Drawing.Point(18, 305);
            this.checkBoxShowBorder.Name = "checkBoxShowBorder";
            this.checkBoxShowBorder.Size = new System.Drawing.Size(84, 16);
            this.checkBoxShowBorder.TabIndex = 4;
            this.checkBoxShowBorder.Text = "枠線を表示";
            this.checkBoxShowBorder.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(176, 331);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 30);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(257, 331);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 30);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Preferences
            // 
            this.ClientSize = new System.Drawing.Size(344, 373);
            this.Controls.Add(this.groupBoxFont);
            this.Controls.Add(this.groupBoxSize);
            this.Controls.Add(this.groupBoxColor);
            this.Controls.Add(this.groupBoxText);
            this.Controls.Add(this.checkBoxShowBorder);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Preferences";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "環境設定";
            this.groupBoxFont.ResumeLayout(false);
            this.groupBoxSize.ResumeLayout(false);
            this.groupBoxSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
            this.groupBoxColor.ResumeLayout(false);
            this.groupBoxColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColor1)).EndInit();
            this.groupBoxText.ResumeLayout(false);
            this.groupBoxText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxForeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Every control is filled from the settings here; Form1 reads them back from the public
        /// controls after OK.
        /// </summary>
        public Preferences(Form1 parent) {
            InitializeComponent();

            config = parent.config;

            colorBoxGroup = new PictureBox[] { pictureBoxColor1, pictureBoxColor2, pictureBoxColor3, pictureBoxColor4, pictureBoxColor5, pictureBoxColor6, pictureBoxColor7, pictureBoxColor8 };
            colorRadioGroup = new RadioButton[] { radioButtonColor1, radioButtonColor2, radioButtonColor3, radioButtonColor4, radioButtonColor5, radioButtonColor6, radioButtonColor7, radioButtonColor8 };

            // config.colorList must hold at least eight entries, or indexing it throws.
            for (int i = 0; i < colorBoxGroup.Length; i++) {
                PictureBox targetBox = colorBoxGroup[i];
                RadioButton targetRadio = colorRadioGroup[i];
                targetBox.BackColor = config.colorList[i];
                // Color equality also compares names, so a named colour does not match the same
                // ARGB value built by number. Radios in one group box exclude each other, so if
                // several swatches match, the last one stays checked. If none match, none is
                // checked.
                if (config.colorList[i] == config.currentLabelColor) {
                    targetRadio.Checked = true;
                }
                //クリックで色を変更してチェックする
                targetBox.Click += (sender, e) => {
                    chooseColor(targetBox);
                    // The radio is checked even when the colour dialog is cancelled.
                    targetRadio.Checked = true;
                };
            }

            labelFontSample.Font = config.currentFont;
            // NumericUpDown throws if the value falls outside its 10 to 2000 range.
            numericUpDownWidth.Value = (decimal)config.defaultWidth;
            numericUpDownHeight.Value = (decimal)config.defaultHeight;
            checkBoxShowBorder.Checked = config.showBorder;
            pictureBoxForeColor.BackColor = config.currentForeColor;
            pictureBoxBackColor.BackColor = config.currentBackColor;
        }

        /// <summary>
        /// The dialog opens on the box's current colour, and the box changes only on OK, so
        /// cancelling keeps the old colour.
        /// </summary>
        private void chooseColor(PictureBox box) {
            ColorDialog cd = new ColorDialog();
            cd.Color = box.BackColor;
            cd.FullOpen = true;
            if (cd.ShowDialog() == DialogResult.OK) {
                box.BackColor = cd.Color;
            }
            cd.Dispose();
        }

        /// <summary>
        /// FontSelectDialog reads currentFont on Load, so it is set before the dialog is shown.
        /// </summary>
        private void buttonFont_Click(object sender, EventArgs e) {
            FontSelectDialog dialog = new FontSelectDialog();
            dialog.currentFont = labelFontSample.Font;
            // Cancelling keeps the previous sample font.
            if (dialog.ShowDialog() == DialogResult.OK) {
                labelFontSample.Font = dialog.currentFont;
            }
            dialog.Dispose();
        }
        private void pictureBoxForeColor_Click(object sender, EventArgs e) {
            chooseColor(pictureBoxForeColor);
        }
        private void pictureBoxBackColor_Click(object sender, EventArgs e) {
            chooseColor(pictureBoxBackColor);
        }
        private void buttonOK_Click(object sender, EventArgs e) {
            // Setting DialogResult on a modal form closes it and returns this value from
            // ShowDialog.
            DialogResult = DialogResult.OK;
        }
        private void buttonCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }
    }
}
