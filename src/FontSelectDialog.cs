/*
 * Lets the user pick a font family, style and size, with a live preview in labelSample, and
 * returns the result in currentFont. Load fills the three lists from the caller's currentFont and
 * then selects the matching entries. Each selection raises a handler that copies the choice into a
 * read-only text box. createFont rebuilds the font from those three text boxes. The text boxes are
 * therefore the shared state between handlers. Sizes are snapped by calcFontSize so that they
 * render as a whole number of pixels at the screen's DPI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FloatingNote
{
    public partial class FontSelectDialog : Form
    {

        /// <summary>
        /// Kept in the same order as listBoxFontName's items, so a list index can be used directly
        /// as an index here.
        /// </summary>
        private List<FontFamily> ffList = new List<FontFamily>();
        private List<float> sizeList = new List<float>();
        /// <summary>
        /// Must be set by the caller before the dialog loads, because Load reads it. createFont
        /// replaces it after each successful build.
        /// </summary>
        public Font currentFont;

        public FontSelectDialog()
        {
            InitializeComponent();
        }

        private void listBoxFontName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxFontName.SelectedItems.Count > 0) {
                int index = listBoxFontName.SelectedIndex;
                // This index lookup only works because Load adds each family's name and its
                // FontFamily object in the same loop.
                FontFamily ff = ffList[index];
                List<FontStyle> list = getAvailableStyles(ff);
                this.listBoxFontStyle.Items.Clear();
                foreach (FontStyle fs in list) {
                    this.listBoxFontStyle.Items.Add(fs.ToString());
                }

                this.textBoxFontName.Text = listBoxFontName.SelectedItems[0].ToString();
                this.labelSample.Text = listBoxFontName.SelectedItems[0].ToString();
                var fontStyle = list[0];
                // Items.Clear removed the old selection, so selecting index 0 raises
                // listBoxFontStyle_SelectedIndexChanged, which runs createFont.
                this.listBoxFontStyle.SetSelected(0, true);
                // Uses the unsnapped size from the text box, so the sample set here replaces the
                // font createFont just applied.
                var f = new Font(this.textBoxFontName.Text, float.Parse(this.textBoxFontSize.Text), fontStyle);
                this.labelSample.Font = f;
            }
        }

        private List<FontStyle> getAvailableStyles(FontFamily ff)
        {
            List<FontStyle> list = new List<FontStyle>();
            // Enum.GetValues yields single flag values only (Regular, Bold, Italic, Underline,
            // Strikeout, in that order), so combinations such as Bold|Italic never appear in the
            // list.
            foreach (FontStyle fs in Enum.GetValues(typeof(FontStyle))) {
                if (ff.IsStyleAvailable(fs)) {
                    list.Add(fs);
                }
            }
            return list;
        }

        private void listBoxFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxFontSize.SelectedItems.Count > 0) {

                this.textBoxFontSize.Text = listBoxFontSize.SelectedItems[0].ToString();
                createFont();
            }
        }

        private void FontSelectDialog_Shown(object sender, EventArgs e)
        {
        }

        private float calcFontSize(float size)
        {
            // A point is 1/72 inch, so size * dpi is a multiple of 72 exactly when the size covers
            // a whole number of pixels.
            int step = 72;
            int dpi;
            using (Graphics g = this.CreateGraphics()) {
                dpi = (int)g.DpiX;
            }

            float retVal;

            int lowerDots = (int)(size * dpi);
            int upperDots = lowerDots + step;
            // Example at 96 dpi with size 10: dots 960 and 1032 snap down to 936 and 1008, giving
            // 9.75 and 10.5. Since 0.25 < 0.5, the result is 9.75. A tie goes to the upper size.
            lowerDots = ((lowerDots / step) * step);
            float lowerSize = (float)lowerDots / dpi;

            upperDots = ((upperDots / step) * step);
            float upperSize = (float)upperDots / dpi;
             if ((size - lowerSize) < (upperSize - size)) {
                retVal = lowerSize;
            }
            else {
                retVal = upperSize;
            }

            return retVal;
        }


        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

        }

        private void listBoxFontStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxFontStyle.SelectedItems.Count > 0) {

                int index = listBoxFontStyle.SelectedIndex;
                this.textBoxFontStyle.Text = listBoxFontStyle.Items[index].ToString();
                createFont();
            }
        }

        public void createFont()
        {
            try {
                FontStyle fontStyle = (FontStyle)Enum.Parse(typeof(FontStyle), this.textBoxFontStyle.Text, true);
                // The text is rounded to an integer before snapping, so "10" becomes 9.75 at 96
                // dpi.
                float fontSize = calcFontSize((int)Math.Round(float.Parse(this.textBoxFontSize.Text)));

                Font f = new Font(this.textBoxFontName.Text, fontSize, fontStyle);
                labelSample.Font = f;
                currentFont = f;
            }
            catch (Exception) {
                labelSample.Font = this.Font;
                currentFont = this.Font;
            }
        }
        private void labelSample_Click(object sender, EventArgs e)
        {

        }

        private void FontSelectDialog_Load(object sender, EventArgs e)
        {
            foreach (float floatFontSize in new float[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 }) {

                float newFontSize = calcFontSize(floatFontSize);

                sizeList.Add(newFontSize);
                // The list shows the rounded snapped size, so 9.75 is shown as "10".
                listBoxFontSize.Items.Add(Math.Round(newFontSize).ToString());
            }

            string initFontName = currentFont.Name;
            float initFontSize = currentFont.Size;
            FontStyle initFontStyle = currentFont.Style;
            // The text boxes are filled before any SetSelected call because the name handler
            // parses textBoxFontSize.
            this.textBoxFontName.Text = initFontName;
            this.textBoxFontSize.Text = Math.Round(initFontSize).ToString();
            this.textBoxFontStyle.Text = initFontStyle.ToString();

            FontFamily[] families = FontFamily.Families;
            foreach (FontFamily ff in families) {
                this.listBoxFontName.Items.Add(ff.Name);
                ffList.Add(ff);
            }


            for (int i = 0; i < ffList.Count; i++) {
                FontFamily v = ffList[i];
                if (v.Name == initFontName) {
                    // Selecting the family also fills listBoxFontStyle, which the style loop below
                    // depends on, so the order of these loops matters.
                    this.listBoxFontName.SetSelected(i, true);
                }
            }
            for (int i = 0; i < listBoxFontSize.Items.Count; i++) {
                float fontSize = float.Parse(this.listBoxFontSize.Items[i].ToString());
                // Matches on whole-number sizes, because the list holds rounded values.
                if ((int)Math.Round(fontSize) == (int)Math.Round(initFontSize)) {
                    this.listBoxFontSize.SetSelected(i, true);
                }
            }
            for (int i = 0; i < listBoxFontStyle.Items.Count; i++) {
                if (initFontStyle.ToString() == listBoxFontStyle.Items[i].ToString()) {
                    this.listBoxFontStyle.SetSelected(i, true);
                }
            }
        }
    }
}
