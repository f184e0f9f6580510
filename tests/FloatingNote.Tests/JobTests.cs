/*
 * End-to-end tests that drive the note program the way a user would, through tray menu items, note
 * context menus, mouse events and dialogs, and then check the shared config, the note windows and
 * the settings file on disk. Each test gets its form, config and settings file from FormTest. A
 * dialog's response is registered with answer before the click that opens it. restart reloads
 * state from the settings file, so a test can write that file first or check what survives a
 * reload.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FloatingNote;
using Xunit;

namespace FloatingNote.Tests
{
    /// <summary>
    /// One test for each job of the program, started where a user starts it.
    /// </summary>
    public class JobTests : FormTest
    {
        /// <summary>
        /// Creates a note straight through the main form and sets its text, so tests that only need
        /// an existing note skip the tray menu and its edit dialog.
        /// </summary>
        Note addNote(string text)
        {
            Note note = form.addNote(false);
            note.setText(text);
            return note;
        }

        [Fact]
        public void startLoadsPreferencesAndNotes()
        {
            // The verbatim string holds a real tab inside the first CDATA text, which must come
            // back as "\t". It has no visible element, and the loaded notes are still expected to
            // be shown.
            File.WriteAllText(settingsFile, @"<?xml version=""1.0"" encoding=""UTF-8""?>
<setting>
  <preferences>
    <topmost value=""True"" />
    <fitgrid value=""False"" />
    <opacity value=""0.5"" />
    <size width=""250"" height=""60"" />
    <color bgcolor=""#102030"" headcolor=""#8CD063"" />
    <colorset><preset color=""#010203"" /><preset color=""#8CD063"" /></colorset>
    <font name=""No Such Font"" size=""14"" color=""#FFEEDD"" style=""bold"" />
  </preferences>
  <stickyset>
    <sticky><position x=""120"" y=""80"" /><size width=""300"" height=""100"" /><text><![CDATA[first	line]]></text><color>#DD2F37</color></sticky>
    <sticky><position x=""400"" y=""90"" /><size width=""150"" height=""20"" /><text><![CDATA[second]]></text><color>#3A66F5</color></sticky>
  </stickyset>
</setting>");
            // restart makes the program read the file just written instead of the state built for
            // the test.
            restart();

            Assert.True(config.alwaysOnTop);
            Assert.False(config.fitGrid);
            Assert.Equal(250, config.defaultWidth);
            // bgcolor "#102030" splits into the hex pairs 0x10, 0x20, 0x30.
            Assert.Equal(Color.FromArgb(0x10, 0x20, 0x30), config.currentBackColor);
            Assert.Equal(new[] { Color.FromArgb(1, 2, 3), Color.FromArgb(0x8C, 0xD0, 0x63) }, config.colorList);
            // An unknown family falls back to the default font at the saved size.
            Assert.Equal(Control.DefaultFont.Name, config.currentFont.Name);
            Assert.Equal(14f, config.currentFont.Size);
            // Two sticky elements give two notes, kept in file order.
            Assert.Equal(2, config.noteList.Count);
            Note first = config.noteList[0];
            Assert.Equal(new Point(120, 80), first.Location);
            Assert.Equal(300, first.getWidth());
            Assert.Equal("first\tline", first.textContent);
            Assert.Equal(Color.FromArgb(0xDD, 0x2F, 0x37), first.BackColor);
            Assert.True(first.Visible);
            // Top-most and opacity come from the preferences section and are applied to every
            // loaded note, not stored per sticky.
            Assert.True(first.TopMost);
            Assert.Equal(0.5, first.Opacity, 2);
            Assert.Equal("second", config.noteList[1].textContent);
        }

        [Fact]
        public void addNoteShowsTheEnteredNoteAndSaves()
        {
            // In a fresh setup the dialog opens with the default 200 by 50 size and the first
            // label colour selected.
            answer<EditDialog>(dialog =>
            {
                Assert.Equal(200, dialog.numericUpDownWidth.Value);
                Assert.Equal(50, dialog.numericUpDownHeight.Value);
                Assert.True(dialog.labelColorRadioButtons[0].Checked);
                dialog.textBox1.Text = "buy milk";
                dialog.numericUpDownWidth.Value = 320;
                dialog.labelColorRadioButtons[2].Checked = true;
                click(dialog, "OK");
            });
            trayItem("AddToolStripMenuItem").PerformClick();

            Note note = config.noteList.Single();
            Assert.Equal("buy milk", note.textContent);
            Assert.Equal(320, note.getWidth());
            // The third radio button picks entry 2 of the shared colour list.
            Assert.Equal(config.colorList[2], note.BackColor);
            Assert.True(note.Visible);
            Assert.Contains("buy milk", File.ReadAllText(settingsFile));

            // Cancelling the second add must leave the note list at one entry.
            answer<EditDialog>(dialog => click(dialog, "キャンセル"));
            trayItem("AddToolStripMenuItem").PerformClick();
            Assert.Single(config.noteList);
        }

        [Fact]
        public void editFromTheNoteMenuOrByDoubleClick()
        {
            Note note = addNote("old");
            answer<EditDialog>(dialog =>
            {
                Assert.Equal("old", dialog.textBox1.Text);
                dialog.textBox1.Text = "new";
                dialog.numericUpDownHeight.Value = 100;
                dialog.labelColorRadioButtons[4].Checked = true;
                click(dialog, "OK");
            });
            // Item 0 of a note's context menu opens the edit dialog, filled with the note's
            // current text.
            note.ContextMenuStrip.Items[0].PerformClick();

            Assert.Equal("new", note.textContent);
            Assert.Equal(100, note.getHeight());
            Assert.Equal(config.colorList[4], note.BackColor);
            Assert.Contains("new", File.ReadAllText(settingsFile));

            // A double-click on the text opens the same dialog; cancel leaves the note as it was.
            answer<EditDialog>(dialog =>
            {
                Assert.Equal("new", dialog.textBox1.Text);
                dialog.textBox1.Text = "dropped";
                click(dialog, "キャンセル");
            });
            // The double-click is raised on the first control in the note's scroll panel, which
            // holds the text.
            raise(note.scrollPanel.Controls[0], "OnDoubleClick", EventArgs.Empty);
            Assert.Equal("new", note.textContent);
        }

        [Fact]
        public void copyTextPutsTheRawTextOnTheClipboard()
        {
            Note note = addNote("a\tb");
            // Item 1 copies the stored text. The tab survives, so the raw text is copied, not the
            // displayed one.
            note.ContextMenuStrip.Items[1].PerformClick();
            Assert.Equal("a\tb", Clipboard.GetText());
        }

        [Fact]
        public void saveToFileWritesTheRawText()
        {
            Note note = addNote("line 1\tx\nline 2");
            // The target file is deleted first, so a copy left from an earlier run cannot satisfy
            // the final check.
            string path = Path.Combine(Path.GetTempPath(), "FloatingNote.Tests", "saved.txt");
            File.Delete(path);
            answer<Form>(dialog =>
            {
                // The save dialog is told apart by its window class name. Its editable file-name
                // box is the only combo box with DropDown style.
                find<ComboBox>(dialog, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                click(dialog, "Save");
            }, "DialogForm");
            note.ContextMenuStrip.Items[2].PerformClick();
            // The file must hold the note's text byte for byte, with the tab and the bare "\n"
            // unchanged.
            Assert.Equal("line 1\tx\nline 2", File.ReadAllText(path));
        }

        [Fact]
        public void deleteAsksFirst()
        {
            Note note = addNote("keep me?");
            answer<Form>(box => click(box, "No"), "MessageBoxForm");
            // Item 4 deletes the note, but only after a Yes in the confirmation box. No leaves the
            // note list unchanged.
            note.ContextMenuStrip.Items[4].PerformClick();
            Assert.Single(config.noteList);

            answer<Form>(box => click(box, "Yes"), "MessageBoxForm");
            note.ContextMenuStrip.Items[4].PerformClick();
            Assert.Empty(config.noteList);
            Assert.True(note.IsDisposed);
            // The deletion is saved at once, so the text is gone from the settings file.
            Assert.DoesNotContain("keep me?", File.ReadAllText(settingsFile));
        }

        [Fact]
        public void doubleClickOnTheStripRecolours()
        {
            Note note = addNote("colour");
            // The colour picker is answered with (10, 200, 30), which is written as hex "#0AC81E":
            // 0x0A, 0xC8, 0x1E.
            answerColor(Color.FromArgb(10, 200, 30));
            raise(note.dotLine, "OnDoubleClick", EventArgs.Empty);
            // Colours are compared as ARGB values, so a named and an unnamed Color with the same
            // channels count as equal.
            Assert.Equal(Color.FromArgb(10, 200, 30).ToArgb(), note.BackColor.ToArgb());
            Assert.Contains("#0AC81E", File.ReadAllText(settingsFile));
        }

        [Fact]
        public void dragMovesNoteOnTheGridAndTheMainWindowFreely()
        {
            Note note = addNote("drag");
            note.Location = new Point(103, 207);
            // Dragging the strip from (0,0) to (7,24) moves the note from (103,207) to a raw
            // (110,231). Grid snapping is on by default, as gridSnapToggles shows, so the note
            // lands on (110,220).
            raise(note.dotLine, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            raise(note.dotLine, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 7, 24, 0));
            Assert.Equal(new Point(110, 220), note.Location);

            form.Location = new Point(50, 60);
            // The main window is not snapped: a drag from (5,5) to (12,8) adds (7,3), taking
            // (50,60) to (57,63).
            raise(form, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            raise(form, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 12, 8, 0));
            Assert.Equal(new Point(57, 63), form.Location);
        }

        [Fact]
        public void webAndMailAddressesBecomeLinks()
        {
            Note note = addNote("see http://example.com/a or mail bob@example.org");
            LinkLabel label = (LinkLabel)note.scrollPanel.Controls[0];
            // Each address in the text becomes its own link. A web address keeps its text as link
            // data, and a mail address gets a "mailto:" prefix.
            Assert.Equal(new object[] { "http://example.com/a", "mailto:bob@example.org" }, label.Links.Cast<LinkLabel.Link>().Select(l => l.LinkData));

            note.setText("no address");
            // The label can keep a link entry after the text changes, so the check is that no link
            // carries data, not that the collection is empty.
            Assert.DoesNotContain(label.Links.Cast<LinkLabel.Link>(), l => l.LinkData != null);
        }

        [Fact]
        public void alwaysOnTopTogglesEveryNote()
        {
            Note note = addNote("top");
            // The toggle applies to notes that already exist, not only to new ones.
            trayItem("topToolStripMenuItem").PerformClick();
            Assert.True(note.TopMost);
            // The tray menu is opened before reading Checked, so the tick is read as the menu
            // shows it.
            openTrayMenu();
            Assert.True(trayItem("topToolStripMenuItem").Checked);
            Assert.Contains("<topmost value=\"True\" />", File.ReadAllText(settingsFile));

            trayItem("topToolStripMenuItem").PerformClick();
            Assert.False(note.TopMost);
        }

        [Fact]
        public void hideAndShowAllNotes()
        {
            Note note = addNote("hidden");
            trayItem("hideToolStripMenuItem").PerformClick();
            Assert.False(note.Visible);
            openTrayMenu();
            Assert.True(trayItem("hideToolStripMenuItem").Checked);
            Assert.Contains("<visible value=\"False\" />", File.ReadAllText(settingsFile));

            // The tray icon's double-click handler is called directly by name, and it shows the
            // hidden notes again.
            call(form, "notifyIcon1_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.True(note.Visible);
        }

        [Fact]
        public void opacityIsSetSavedAndTickedAfterRestart()
        {
            // Ten steps, 10% to 100%. Each sets the opacity, for example 30 gives 0.3 to two
            // decimals, then restarts to check that the saved value ticks the matching "op" item.
            for (int percent = 10; percent <= 100; percent += 10)
            {
                Note note = addNote("op");
                trayItem("op" + percent).PerformClick();
                Assert.Equal(percent / 100.0, note.Opacity, 2);
                restart();
                openTrayMenu();
                Assert.True(trayItem("op" + percent).Checked, percent + "% is not ticked after a restart");
            }
        }

        [Fact]
        public void gridSnapToggles()
        {
            // Snapping starts on, so one click turns it off, and both the menu tick and the file
            // reflect that.
            trayItem("fitGridToolStripMenuItem").PerformClick();
            Assert.False(config.fitGrid);
            openTrayMenu();
            Assert.False(trayItem("fitGridToolStripMenuItem").Checked);
            Assert.Contains("<fitgrid value=\"False\" />", File.ReadAllText(settingsFile));
        }

        [Fact]
        public void preferencesApplyToNotesAndSave()
        {
            Note note = addNote("existing");
            Color swatch = Color.FromArgb(1, 120, 240);
            answer<Preferences>(dialog =>
            {
                Assert.Equal(200, dialog.numericUpDownWidth.Value);
                Assert.True(dialog.colorRadioGroup[0].Checked);
                Assert.Equal(config.currentForeColor, dialog.pictureBoxForeColor.BackColor);
                dialog.numericUpDownWidth.Value = 320;
                dialog.numericUpDownHeight.Value = 80;
                dialog.checkBoxShowBorder.Checked = true;
                // Each answerColor is set just before the click that opens the colour picker it
                // answers.
                answerColor(swatch);
                // Clicking swatch box 5 picks the colour into the shared list and selects radio
                // button 5 with it.
                raise(dialog.colorBoxGroup[5], "OnClick", EventArgs.Empty);
                Assert.True(dialog.colorRadioGroup[5].Checked);
                answerColor(Color.FromArgb(255, 255, 0));
                raise(dialog.pictureBoxForeColor, "OnClick", EventArgs.Empty);
                answerColor(Color.FromArgb(0, 0, 64));
                raise(dialog.pictureBoxBackColor, "OnClick", EventArgs.Empty);
                click(dialog, "OK");
            });
            trayItem("preferencesToolStripMenuItem").PerformClick();

            Assert.True(config.showBorder);
            // The chosen swatch replaces colour list entry 5.
            Assert.Equal(swatch.ToArgb(), config.colorList[5].ToArgb());
            // The text colour goes to the text control inside the scroll panel, and the background
            // colour goes to the scroll panel itself.
            Assert.Equal(Color.FromArgb(255, 255, 0).ToArgb(), note.scrollPanel.Controls[0].ForeColor.ToArgb());
            Assert.Equal(Color.FromArgb(0, 0, 64).ToArgb(), note.scrollPanel.BackColor.ToArgb());
            // A note added after OK takes the new default size of 320 by 80 and the selected
            // swatch colour.
            Note next = form.addNote(false);
            Assert.Equal(320, next.getWidth());
            Assert.Equal(80, next.getHeight());
            Assert.Equal(swatch.ToArgb(), next.BackColor.ToArgb());
            string saved = File.ReadAllText(settingsFile);
            Assert.Contains("<size width=\"320\" height=\"80\" />", saved);
            Assert.Contains("<border value=\"True\" />", saved);
            // The selected swatch (1, 120, 240) is saved as headcolor, hex 01 78 F0.
            Assert.Contains("headcolor=\"#0178F0\"", saved);
        }

        [Fact]
        public void fontButtonChoosesTheFontOfEveryNote()
        {
            Note note = addNote("font");
            // Picks the first installed family that differs from the current font and has a
            // regular style, so the change can be seen.
            string family = FontFamily.Families.First(f => f.Name != config.currentFont.Name && f.IsStyleAvailable(FontStyle.Regular)).Name;
            answer<Preferences>(dialog =>
            {
                // The font dialog's answer is set up inside the preferences answer because the
                // font dialog opens from within preferences.
                answer<FontSelectDialog>(fonts =>
                {
                    ListBox names = (ListBox)fonts.Controls["listBoxFontName"];
                    Assert.Equal(config.currentFont.Name, names.SelectedItem);
                    names.SelectedItem = family;
                    ((ListBox)fonts.Controls["listBoxFontSize"]).SelectedItem = "20";
                    click(fonts, "OK");
                });
                // The preferences button is clicked by its caption and opens the font dialog,
                // whose choice shows in the sample label at once.
                click(dialog, "変更...");
                Assert.Equal(family, dialog.labelFontSample.Font.Name);
                click(dialog, "OK");
            });
            trayItem("preferencesToolStripMenuItem").PerformClick();

            Assert.Equal(family, config.currentFont.Name);
            // The size is rounded because the created font may not report exactly 20.
            Assert.Equal(20, Math.Round(config.currentFont.Size));
            Assert.Equal(family, note.scrollPanel.Controls[0].Font.Name);
            Assert.Contains("name=\"" + family + "\"", File.ReadAllText(settingsFile));
        }

        [Fact]
        public void aboutShowsProductAndCopyright()
        {
            answer<About>(about =>
            {
                Assert.Contains(" Ver. ", about.Controls["labelName"].Text);
                Assert.Equal("Copyright 2014 briteLio.", about.Controls["labelCopyright"].Text);
                Assert.NotNull(((PictureBox)about.Controls["pictureBox1"]).Image);
                click(about, "OK");
            });
            trayItem("aboutToolStripMenuItem").PerformClick();
        }

        [Fact]
        public void exitAndSessionEndSave()
        {
            addNote("saved on the way out");
            File.Delete(settingsFile);
            // The session-ending handler is called directly. The settings file is deleted first,
            // so only a fresh save can pass the check.
            call(form, "SystemEvents_SessionEnding", null, null);
            Assert.Contains("saved on the way out", File.ReadAllText(settingsFile));

            File.Delete(settingsFile);
            // A Windows Forms timer ticks on the message loop that Application.Run starts. It is
            // disposed on the first tick so the exit click happens once, and the exit ends the
            // loop so Application.Run returns.
            Timer timer = new Timer();
            timer.Tick += (sender, e) =>
            {
                timer.Dispose();
                trayItem("ExitToolStripMenuItem").PerformClick();
            };
            timer.Start();
            Application.Run(form);
            Assert.Contains("saved on the way out", File.ReadAllText(settingsFile));
        }

        [Fact]
        public void settingsRoundTripThroughRestart()
        {
            // Every setting is changed away from its default before the restart, so each check
            // below can only pass if the value was saved and loaded.
            config.setFont(new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold | FontStyle.Italic));
            config.setForeColor(Color.FromArgb(1, 2, 3));
            config.setBackColor(Color.FromArgb(4, 5, 6));
            config.currentLabelColor = Color.FromArgb(7, 8, 9);
            config.colorList[7] = Color.FromArgb(10, 11, 12);
            config.showBorder = true;
            config.defaultWidth = 400;
            form.setFitGrid(false);
            form.setAlwaysOnTop(true);
            config.setOpacity(0.4);
            // The text holds a tab, markup characters and the sequence "]]>", which would end a
            // CDATA section, so the round trip tests the text escaping.
            Note note = addNote("tab\there <b> & a[b[0]]>1 done");
            note.setSize(250, 70);
            note.setColor(Color.FromArgb(200, 100, 50));
            note.Location = new Point(130, 140);
            // Hiding all notes before the restart must leave the loaded note hidden and the
            // visible flag false.
            form.setVisible(false);
            string fontName = config.currentFont.Name;
            restart();

            Assert.Equal(fontName, config.currentFont.Name);
            Assert.Equal(FontStyle.Bold | FontStyle.Italic, config.currentFont.Style);
            Assert.Equal(13f, config.currentFont.Size);
            Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), config.currentForeColor.ToArgb());
            Assert.Equal(Color.FromArgb(4, 5, 6).ToArgb(), config.currentBackColor.ToArgb());
            Assert.Equal(Color.FromArgb(7, 8, 9).ToArgb(), config.currentLabelColor.ToArgb());
            Assert.Equal(Color.FromArgb(10, 11, 12).ToArgb(), config.colorList[7].ToArgb());
            Assert.True(config.showBorder);
            Assert.Equal(400, config.defaultWidth);
            Assert.False(config.fitGrid);
            Assert.True(config.alwaysOnTop);
            // The opacity is compared exactly, so 0.4 must come back without any rounding.
            Assert.Equal(0.4, config.currentOpacity);
            Assert.False(config.visibleFlag);
            Note loaded = config.noteList.Single();
            Assert.Equal("tab\there <b> & a[b[0]]>1 done", loaded.textContent);
            Assert.Equal(250, loaded.getWidth());
            Assert.Equal(70, loaded.getHeight());
            Assert.Equal(Color.FromArgb(200, 100, 50).ToArgb(), loaded.BackColor.ToArgb());
            Assert.Equal(new Point(130, 140), loaded.Location);
            Assert.False(loaded.Visible);
        }
    }
}
