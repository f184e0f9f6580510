/*
 * Shows one note as a borderless form. The text sits in an auto-sizing LinkLabel inside a panel,
 * and a dotted strip on the right is drawn by repaint. Dragging the label, panel or strip moves
 * the form, snapping to a 10-pixel grid when config.fitGrid is set. Double-clicking the label
 * hands the note to the parent's editNote, while double-clicking the panel or strip opens a colour
 * picker. The context menu edits, copies, saves or deletes the note. setText stores the raw text,
 * shows it with tabs expanded, and turns URLs and e-mail addresses into clickable links. Sizes
 * flow from the label through setSize into labelWidth and labelHeight, and repaint then lays out
 * the form from them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FloatingNote
{
    public class Note : Form
    {
        ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
        LinkLabel textLabel = new LinkLabel();
        public PictureBox dotLine = new PictureBox();
        public Panel scrollPanel = new Panel();
        public Padding padding = new Padding(5, 5, 5, 5);
        /// <summary>
        /// The position of the left-button press, in the coordinates of the control that received
        /// it.
        /// </summary>
        Point mousePoint;
        public Form1 parent;
        public bool hide = false;
        /// <summary>
        /// Holds the text exactly as given to setText, tabs included, for copy and save. The label
        /// shows an altered copy.
        /// </summary>
        public string textContent = "";
        public int labelWidth;
        public int labelHeight;
        private ConfigManager config;

        public Note(Form1 parent, int labelWidth, int labelHeight)
        {
            this.parent = parent;
            // Shared settings object supplying fonts, colours, border and grid options, and
            // autosave.
            config = ConfigManager.getInstance();

            this.labelWidth = labelWidth;
            this.labelHeight = labelHeight;

            //form config
            Text = "Edit";
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.None;

            MinimumSize = new Size(1, 1);
            StartPosition = FormStartPosition.Manual;

            Rectangle sc = Screen.PrimaryScreen.Bounds;
            // Uses the form's size at construction time, before repaint resizes it.
            this.Left = (int)Math.Floor(sc.Width / 2.0 - this.Width / 2);
            this.Top = (int)Math.Floor(sc.Height / 2.0 - this.Height / 2);
            this.BackColor = config.currentLabelColor;

            //default config
            textLabel.AutoSize = true;
            textLabel.Font = config.currentFont;
            textLabel.Padding = padding;
            // setTextColor also sets LinkColor, so links are drawn in the same colour as plain
            // text.
            setTextColor(config.currentForeColor);
            setBackColor(config.currentBackColor);
            textLabel.BorderStyle = BorderStyle.None;
            // Starts with no link area; setLink adds the real links.
            textLabel.LinkArea = new LinkArea();
            // Each text change feeds the label's new size back through setSize, which fixes the
            // wrap width.
            textLabel.TextChanged += textLabel_TextChanged;

            //scroll panel config
            scrollPanel.AutoScroll = false;
            // The panel is sized by hand in repaint instead.
            scrollPanel.AutoSize = false;

            //controls
            Controls.Add(scrollPanel);
            scrollPanel.Controls.Add(textLabel);
            Controls.Add(dotLine);

            //events
            textLabel.MouseDown += Note_MouseDown;
            textLabel.MouseUp += Note_MouseUp;
            textLabel.MouseMove += Note_MouseMove;
            textLabel.DoubleClick += editLabel;
            textLabel.LinkClicked += textLabel_LinkClicked;

            dotLine.MouseDown += Note_MouseDown;
            dotLine.MouseUp += Note_MouseUp;
            dotLine.MouseMove += Note_MouseMove;
            dotLine.DoubleClick += formClicked;

            scrollPanel.MouseDown += Note_MouseDown;
            scrollPanel.MouseUp += Note_MouseUp;
            scrollPanel.MouseMove += Note_MouseMove;
            scrollPanel.DoubleClick += formClicked;

            //contextMenuStrip config
            ToolStripMenuItem menuEdit = new ToolStripMenuItem("編集(&E)");
            menuEdit.Click += editLabel;

            ToolStripMenuItem menuCopy = new ToolStripMenuItem("テキストをコピー(&C)");
            menuCopy.Click += menuCopy_Click;

            ToolStripMenuItem menuSave = new ToolStripMenuItem("ファイルに保存(&S)");
            menuSave.Click += menuSave_Click;

            ToolStripMenuItem menuClose = new ToolStripMenuItem("削除(&D)");
            menuClose.Click += closeDialog;

            contextMenuStrip.Items.AddRange(new ToolStripItem[] {
                menuEdit,
                menuCopy,
                menuSave,
                new ToolStripSeparator(),
                menuClose
            });

            ContextMenuStrip = contextMenuStrip;
        }

        public void setFont(Font font)
        {
            textLabel.Font = font;
        }

        public void setTextColor(Color color)
        {
            textLabel.ForeColor = color;
            textLabel.LinkColor = color;
        }

        public void setBackColor(Color color)
        {
            textLabel.BackColor = color;
            scrollPanel.BackColor = color;
        }

        private void textLabel_TextChanged(object sender, EventArgs e)
        {
            // Example: a label 200 wide and 40 high gets MaximumSize (200, 0) and MinimumSize
            // (200, 40), so later text wraps at 200 pixels and grows only in height.
            setSize(textLabel.Width, textLabel.Height);
        }

        private void menuCopy_Click(object sender, EventArgs e)
        {
            // Passing true keeps the text on the clipboard after the application exits.
            Clipboard.SetDataObject(this.textContent, true);
        }

        private void menuSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.FileName = "";
            saveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            saveDialog.Filter = "テキストファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
            saveDialog.FilterIndex = 1;
            saveDialog.Title = "保存先のファイルを選択してください";
            saveDialog.RestoreDirectory = true;
            saveDialog.OverwritePrompt = true;
            saveDialog.CheckPathExists = true;

            if (saveDialog.ShowDialog() == DialogResult.OK) {
                try {
                    Stream stream;
                    if ((stream = saveDialog.OpenFile()) != null) {
                        StreamWriter writer = new StreamWriter(stream);
                        // Writes the raw textContent with StreamWriter's default encoding, which
                        // is UTF-8 without a byte-order mark. Any I/O error is reported in the
                        // message box below.
                        writer.Write(this.textContent);
                        writer.Close();
                        stream.Close();
                    }
                }
                catch (Exception ex) {
                    MessageBox.Show(ex.Message, "Error");
                }
            }
        }

        public int getWidth()
        {
            return labelWidth;
        }

        public int getHeight()
        {
            return labelHeight;
        }

        public string getText()
        {
            return textLabel.Text;
        }

        public void setSize(int width, int height)
        {
            labelWidth = width;
            labelHeight = height;
            // A height of 0 in MaximumSize means no height limit, so only the width is capped.
            textLabel.MaximumSize = new Size(labelWidth, 0);
            textLabel.MinimumSize = new Size(labelWidth, labelHeight);
        }

        public void repaint()
        {
            // Rounds the label height plus 5 to the nearest 10, using Math.Round's
            // round-half-to-even rule. A height of 47 gives 5.2, which becomes 50. A height of 40
            // gives 4.5, which also rounds to 4, so the result is 40.
            int h = (int)(Math.Round((textLabel.Height + 5) / 10f) * 10);
            // The extra 10 pixels of width hold the dotted strip.
            this.Size = new Size(labelWidth + 10, h);

            // With a border, the panel is inset by 1 pixel so that the form's BackColor shows as a
            // frame. The label is shifted back by -1 so its text stays in place.
            int border = config.showBorder ? 1 : 0;
            scrollPanel.Size = new Size(textLabel.Width - border * 2, h - border * 2);
            scrollPanel.Location = new Point(border, border);
            textLabel.Location = new Point(-border, -border);


            // Standard luma weights. Backgrounds brighter than 192 get translucent black dots, and
            // darker ones get translucent white dots.
            double brightness = 0.299 * BackColor.R + 0.587 * BackColor.G + 0.114 * BackColor.B;
            Color c = brightness > 192 ? Color.FromArgb(70, 0, 0, 0) : Color.FromArgb(160, 255, 255, 255);

            Pen pen = new Pen(c);
            pen.DashStyle = DashStyle.Dot;
            // The strip takes the right-most 10 pixels, inset 1 pixel at top and bottom, with two
            // dotted lines at x = 5 and x = 7.
            dotLine.SetBounds(this.Width - 10, 1, 10, this.Height - 2);
            Bitmap bmp = new Bitmap(dotLine.Width, dotLine.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.DrawLine(pen, 7, 0, 7, dotLine.Height);
            g.DrawLine(pen, 5, 0, 5, dotLine.Height);
            // The previous bitmap is disposed only after the new one is assigned, so the control
            // never holds a disposed image.
            Image oldImage = dotLine.BackgroundImage;
            dotLine.BackgroundImage = bmp;
            if (oldImage != null) {
                oldImage.Dispose();
            }

            g.Dispose();
            pen.Dispose();
        }

        private void textLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left) {
                // LinkData is the URL or "mailto:" string stored by setLink, opened with the
                // system's default handler.
                Process.Start(e.Link.LinkData.ToString());
            }
        }

        void Note_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left) {
                mousePoint = new Point(e.X, e.Y);
            }
        }

        void Note_MouseUp(object sender, MouseEventArgs e)
        {
        }

        void Note_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left) {
                if (config.fitGrid) {
                    // Snaps the move to the grid: the rounded offset minus the current remainder.
                    // Example: Left = 123 and an offset of 7 gives roundGrid(7) = 10 and 123 % 10
                    // = 3, so Left becomes 130. A negative remainder also lands on a multiple of
                    // 10: -13 with an offset of 0 becomes -10.
                    this.Left += roundGrid((e.X - mousePoint.X)) - (this.Left % 10);
                    this.Top += roundGrid((e.Y - mousePoint.Y)) - (this.Top % 10);
                }
                else {
                    // The press point stays fixed relative to the moving control, so the cursor
                    // offset is the drag distance.
                    this.Left += (e.X - mousePoint.X);
                    this.Top += (e.Y - mousePoint.Y);
                }
            }
        }


        public void setColor(Color color)
        {
            this.BackColor = color;
        }

        public void setColor(string colorArgb)
        {
            // ColorTranslator.FromHtml accepts "#RRGGBB" strings and named colours.
            Color color = ColorTranslator.FromHtml(colorArgb);
            this.BackColor = color;
        }

        void closeDialog(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("ノートを削除します。よろしいですか？", "確認",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);
            if (dr == DialogResult.No) {
                return;
            }
            // The parent removes the note first, and the change is then written through autosave.
            parent.removeNote(this);
            config.autosave();
        }

        public void editLabel(object sender, EventArgs e)
        {
            parent.editNote(this);
        }

        public void setText(string value)
        {
            this.textContent = value;
            // Tabs become four spaces only in the displayed text. Setting Text also raises
            // TextChanged before the links are rebuilt.
            textLabel.Text = value.Replace("\t", "    ");
            setLink();
        }

        void formClicked(object sender, EventArgs e)
        {
            this.chooseColor();
        }

        void chooseColor()
        {
            ColorDialog cd = new ColorDialog();
            cd.Color = this.BackColor;
            cd.AllowFullOpen = true;
            cd.FullOpen = true;

            // Converts the configured colours to Win32 colour values, the form
            // ColorDialog.CustomColors expects.
            int[] customColorArr = new int[config.colorList.Count];
            int index = 0;
            foreach (Color c in config.colorList) {
                customColorArr[index] = ColorTranslator.ToWin32(c);
                index++;
            }
            cd.CustomColors = customColorArr;

            //Show ColorDialog
            cd.ShowHelp = true;
            if (cd.ShowDialog() == DialogResult.OK) {
                this.BackColor = cd.Color;
                // Only an accepted colour is saved; cancelling leaves both the colour and the
                // settings unchanged.
                config.autosave();
            }

            cd.Dispose();
        }

        int roundGrid(int num)
        {
            // Nearest multiple of 10 with round-half-to-even: 15 gives 20, 25 also gives 20, and
            // -7 gives -10.
            return (int)(Math.Round(num / 10f) * 10);
        }

        public bool isOnScreen()
        {
            // The note counts as visible when its centre lies inside the working area of any
            // screen.
            Point p = new Point(this.Left + this.Width / 2, this.Top + this.Height / 2);
            foreach (var s in Screen.AllScreens) {
                if (s.WorkingArea.Contains(p)) {
                    return true;
                }
            }
            return false;
        }

        public void setLink()
        {
            Regex regex = new Regex("http(s)?://([\\w-]+\\.)+[\\w-]+(/[\\w-./?%&=]*)?");
            Match m = regex.Match(this.textLabel.Text);
            // Resets to an empty link area so that only the matches found below become links.
            this.textLabel.LinkArea = new LinkArea();

            while (m.Success) {
                // Each URL match becomes a link over its own characters, with the matched text as
                // the data opened on click.
                this.textLabel.Links.Add(m.Index, m.Length, m.Value);
                m = m.NextMatch();
            }

            Regex re = new Regex(@"\b[A-Z0-9._%+-]+@[A-Z0-9.-]+\.[A-Z]{2,4}\b", RegexOptions.IgnoreCase); // 検証したいメールアドレス
            Match ma = re.Match(this.textLabel.Text);
            while (ma.Success) { //文字列中にメールアドレスが存在する間ループ
                // The stored link data gets a "mailto:" prefix so that opening it starts a mail
                // client.
                string value = "mailto:" + ma.Value;
                this.textLabel.Links.Add(ma.Index, ma.Length, value);
                ma = ma.NextMatch();
            }
        }
    }
}
