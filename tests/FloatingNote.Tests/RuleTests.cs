using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FloatingNote;
using Xunit;

namespace FloatingNote.Tests
{
    /// <summary>
    /// The rules and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests : FormTest
    {
        [Fact]
        public void missingBrokenOrEmptySettingsStartClean()
        {
            // A fresh test has no settings file, and the defaults are no notes and an opacity of
            // 0.8.
            Assert.False(File.Exists(settingsFile));
            Assert.Empty(config.noteList);
            Assert.Equal(0.8, config.currentOpacity);

            // The XML is never closed, so the opacity it does contain must not be applied.
            File.WriteAllText(settingsFile, "<setting><preferences><opacity value=\"0.2\" />");
            restart();
            Assert.Empty(config.noteList);
            Assert.Equal(0.8, config.currentOpacity);
            // Changes made after a broken file are saved again.
            form.setFitGrid(false);
            Assert.Contains("<fitgrid value=\"False\" />", File.ReadAllText(settingsFile));

            // An empty colour set brings back the eight default colours.
            File.WriteAllText(settingsFile, "<setting><preferences><colorset /></preferences><stickyset /></setting>");
            restart();
            Assert.Equal(8, config.colorList.Count);
            Assert.Equal(Color.FromArgb(51, 51, 51), config.colorList[0]);
        }

        [Fact]
        public void editDialogPresetsFillWidthAndHeight()
        {
            answer<EditDialog>(dialog =>
            {
                // Each preset link sets both fields: Tiny 150 x 20, Small 200 x 50, Medium 300 x
                // 100, Large 500 x 300.
                foreach (var preset in new[] { Tuple.Create("Tiny", 150, 20), Tuple.Create("Small", 200, 50), Tuple.Create("Medium", 300, 100), Tuple.Create("Large", 500, 300) })
                {
                    // The handlers are called directly with null arguments, so they must not use
                    // them.
                    call(dialog, "linkLabel" + preset.Item1 + "_LinkClicked", null, null);
                    Assert.Equal(preset.Item2, dialog.numericUpDownWidth.Value);
                    Assert.Equal(preset.Item3, dialog.numericUpDownHeight.Value);
                }
                click(dialog, "キャンセル");
            });
            // Passing true opens the edit dialog answered above.
            form.addNote(true);
        }

        [Fact]
        public void dragSnapsToTenPixelsOnlyWhileSnapIsOn()
        {
            Note note = form.addNote(false);
            Action<int, int> drag = (dx, dy) =>
            {
                // The press is at (20, 20) and the move is relative to it, so the offset is (dx,
                // dy).
                raise(note.dotLine, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
                raise(note.dotLine, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 20 + dx, 20 + dy, 0));
            };
            note.Location = new Point(103, 100);
            drag(3, -4);
            // Offsets of at most 5 px round to no move, but the edge still lands on the grid.
            Assert.Equal(new Point(100, 100), note.Location);

            form.setFitGrid(false);
            drag(3, -4);
            // With snap off the offset applies as it is: (100, 100) + (3, -4).
            Assert.Equal(new Point(103, 96), note.Location);

            // Only the left button drags.
            raise(note.dotLine, "OnMouseMove", new MouseEventArgs(MouseButtons.Right, 0, 90, 90, 0));
            Assert.Equal(new Point(103, 96), note.Location);
        }

        [Fact]
        public void preferencesCancelChangesNothing()
        {
            Note note = form.addNote(false);
            Color back = note.scrollPanel.BackColor;
            answer<Preferences>(dialog =>
            {
                dialog.numericUpDownWidth.Value = 999;
                dialog.checkBoxShowBorder.Checked = true;
                dialog.colorRadioGroup[3].Checked = true;
                // The colour is set directly rather than through the colour dialog, and it must
                // still be dropped.
                dialog.pictureBoxBackColor.BackColor = Color.Red;
                click(dialog, "キャンセル");
            });
            trayItem("preferencesToolStripMenuItem").PerformClick();

            Assert.Equal(200, config.defaultWidth);
            Assert.False(config.showBorder);
            Assert.Equal(config.colorList[0], config.currentLabelColor);
            Assert.Equal(back, note.scrollPanel.BackColor);
            // Nothing from the dialog reaches the file.
            Assert.DoesNotContain("999", File.ReadAllText(settingsFile));
        }
    }
}
