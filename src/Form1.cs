/*
 * Form1 is the tray-resident controller for the note windows. It takes the shared ConfigManager
 * singleton and keeps every setting there: visibleFlag, alwaysOnTop, fitGrid, currentOpacity and
 * noteList. Menu handlers change a config field, apply it to each Note in noteList, then call
 * config.autosave(). A new note comes from createNote, which copies the current TopMost and
 * Opacity. editNote fills it from an EditDialog, and addNote stores it. Each time the tray menu
 * opens, its check marks are read back from config.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FloatingNote
{
	public partial class Form1 : Form
	{
		private Point mousePoint;
		public ConfigManager config;

		public Form1()
		{
			// This must run first, because it creates notifyIcon1 and the op10..op100 items used
			// below.
			this.InitializeComponent();
			this.config = ConfigManager.getInstance();
			this.config.init();
			this.config.ownerForm = this;
			this.config.load();
			this.MouseDown += new MouseEventHandler(this.Form1_MouseDown);
			this.MouseMove += new MouseEventHandler(this.Form1_MouseMove);
			Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
			Microsoft.Win32.SystemEvents.SessionEnding += new Microsoft.Win32.SessionEndingEventHandler(SystemEvents_SessionEnding);
			Microsoft.Win32.SystemEvents.EventsThreadShutdown += new EventHandler(SystemEvents_EventsThreadShutdown);

			// The array runs from op10 to op100, so index i maps to opacity (i + 1) / 10: i = 0
			// gives 0.1 and i = 9 gives 1.0. Tag keeps that value so contextMenuStrip1_Opening can
			// place the check mark.
			this.miOpacitySet = new ToolStripMenuItem[] { this.op10, this.op20, this.op30, this.op40, this.op50, this.op60, this.op70, this.op80, this.op90, this.op100 };
			for (int i = 0; i < this.miOpacitySet.Length; i++)
			{
				// opacity is declared inside the loop, so each handler captures its own value.
				// Capturing the shared loop variable i would make every item use i = 10, which is
				// 1.1.
				double opacity = (i + 1) / 10.0;
				this.miOpacitySet[i].Tag = opacity;
				this.miOpacitySet[i].Click += (sender, param) =>
				{
					config.setOpacity(opacity);
				};
			}
		}
		/// <summary>
		/// SystemEvents events are static and keep this form referenced, so both handlers are
		/// detached when that thread shuts down.
		/// </summary>
		void SystemEvents_EventsThreadShutdown(object sender, EventArgs e)
		{
			Microsoft.Win32.SystemEvents.EventsThreadShutdown -= new EventHandler(SystemEvents_EventsThreadShutdown);
			Microsoft.Win32.SystemEvents.SessionEnding -= new Microsoft.Win32.SessionEndingEventHandler(SystemEvents_SessionEnding);
		}

		void SystemEvents_SessionEnding(object sender, Microsoft.Win32.SessionEndingEventArgs e)
		{
			this.notifyIcon1.Visible = false;
			this.config.save();
		}

		void Application_ApplicationExit(object sender, EventArgs e)
		{
			// Application.ApplicationExit is also static, so the handler detaches itself before
			// saving.
			Application.ApplicationExit -= new EventHandler(Application_ApplicationExit);
			this.notifyIcon1.Visible = false;
			this.config.save();
		}
		
		/// <summary>
		/// The note is neither shown nor added to noteList here; addNote does both.
		/// </summary>
		public Note createNote(int width, int height)
		{
			Note newNote = new Note(this, width, height);
			if (this.config.alwaysOnTop)
			{
				newNote.TopMost = true;
			}
			else
			{
				newNote.TopMost = false;
			}
			newNote.Opacity = this.config.currentOpacity;
			return newNote;
		}
		public void removeNote(Note dialog)
		{
			// The note is dropped from noteList before Close, so later loops over the list no
			// longer reach it.
			this.config.noteList.Remove(dialog);
			dialog.Close();
		}
		private void Form1_MouseDown(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				// This records the press point in client coordinates; MouseMove then shifts the
				// window by the offset from it.
				this.mousePoint = new Point(e.X, e.Y);
			}
		}
		private void Form1_MouseMove(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				// Example: pressing at (10,10) and moving to (15,12) gives Left += 5 and Top += 2.
				// The press point stays under the cursor.
				this.Left += e.X - this.mousePoint.X;
				this.Top += e.Y - this.mousePoint.Y;
			}
		}
		public void setAlwaysOnTop(bool value)
		{
			this.config.alwaysOnTop = value;
			foreach (Note note in this.config.noteList)
			{
				note.TopMost = value;
			}
		}
		public void toggleAlwaysOnTop()
		{
			this.setAlwaysOnTop(!this.config.alwaysOnTop);
			this.config.autosave();
		}
		private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				this.toggleVisible();
			}
		}
		public void toggleVisible()
		{
			if (this.config.visibleFlag)
			{
                this.setVisible(false);
				return;
			}
            this.setVisible(true);
		}
        public void setVisible(bool value)
        {
            this.config.visibleFlag = value;
			// Activate is called on each note even when hiding.
			foreach (Note note in this.config.noteList)
			{
                note.Visible = value;
				note.Activate();
			}
            this.config.autosave();
        }
		private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.notifyIcon1.Visible = false;
			Application.Exit();
		}
		/// <summary>
		/// When editFlag is true, the note is kept and saved only if the dialog returns OK. When it
		/// is false, the note is stored and shown as created.
		/// </summary>
		public Note addNote(bool editFlag = true)
		{
			Note newNote = this.createNote(this.config.defaultWidth, this.config.defaultHeight);
			if (editFlag)
			{
				if (this.editNote(newNote))
				{
					if (this.config.visibleFlag)
					{
						newNote.Show();
					}
                    this.config.noteList.Add(newNote);
					this.config.autosave();
				}
				else
				{
					newNote.Dispose();
				}
			}
			else
			{
                this.config.noteList.Add(newNote);
				if (this.config.visibleFlag)
				{
					newNote.Show();
				}
				this.config.autosave();
			}
			newNote.repaint();
			return newNote;
		}
		/// <summary>
		/// The dialog is modal with the note as owner. On OK, the text and size are copied, and so
		/// is the colour of the first checked radio button. If none is checked, the colour stays as
		/// it was.
		/// </summary>
		public bool editNote(Note note)
		{
			EditDialog dialog = new EditDialog(note);
			dialog.ShowDialog(note);
			if (dialog.DialogResult == DialogResult.OK)
			{
				note.setText(dialog.textBox1.Text);
				note.setSize((int)dialog.numericUpDownWidth.Value, (int)dialog.numericUpDownHeight.Value);
				for (int i = 0; i < dialog.labelColorRadioButtons.Length; i++)
				{
					if (dialog.labelColorRadioButtons[i].Checked)
					{
						note.setColor(dialog.labelColorPictureBoxes[i].BackColor);
						break;
					}
				}
				note.repaint();
				this.config.autosave();
				dialog.Dispose();
				return true;
			}
			dialog.Dispose();
			return false;
		}
		private void AddToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.addNote(true);
		}
		private void topToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.toggleAlwaysOnTop();
		}
		private void fitGridToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool value = !this.config.fitGrid;
			this.setFitGrid(value);
		}
		public void setFitGrid(bool value)
		{
			this.config.fitGrid = value;
			this.config.autosave();
		}
		private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Preferences prefDialog = new Preferences(this);
			prefDialog.ShowDialog();
			if (prefDialog.DialogResult == DialogResult.OK)
			{
				config.setFont(prefDialog.labelFontSample.Font);
				this.config.defaultWidth = (int)prefDialog.numericUpDownWidth.Value;
				this.config.defaultHeight = (int)prefDialog.numericUpDownHeight.Value;
				// colorList is rebuilt from every box in order. currentLabelColor takes the
				// checked box; if more than one were checked, the last would win, and if none is
				// checked it stays as it was.
				List<Color> newList = new List<Color>();
				for (int i = 0; i < prefDialog.colorBoxGroup.Length; i++)
				{
					if (prefDialog.colorRadioGroup[i].Checked)
					{
						this.config.currentLabelColor = prefDialog.colorBoxGroup[i].BackColor;
					}
					newList.Add(prefDialog.colorBoxGroup[i].BackColor);
				}
				this.config.colorList = newList;

				this.config.showBorder = prefDialog.checkBoxShowBorder.Checked;
				this.config.setForeColor(prefDialog.pictureBoxForeColor.BackColor);
				this.config.setBackColor(prefDialog.pictureBoxBackColor.BackColor);
				// Notes are repainted before saving, so the new font, colours and border show at
				// once.
				this.repaintAll();

				this.config.autosave();
			}
			prefDialog.Dispose();
		}
		public void repaintAll()
		{
			foreach (Note note in this.config.noteList)
			{
				note.repaint();
			}
		}
		private void hideToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.toggleVisible();
		}
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			// The hide item is checked while notes are hidden, which is the inverse of
			// visibleFlag.
			this.hideToolStripMenuItem.Checked = !this.config.visibleFlag;
			this.topToolStripMenuItem.Checked = this.config.alwaysOnTop;
			this.fitGridToolStripMenuItem.Checked = this.config.fitGrid;
			foreach (var miOpacity in this.miOpacitySet)
			{
				// Exact double comparison; each Tag is (i + 1) / 10.0, the same double that the
				// settings file gives back.
				miOpacity.Checked = (this.config.currentOpacity == (double)miOpacity.Tag);
			}
		}
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			About about = new About();
			about.ShowDialog();
			about.Dispose();
		}
	}
}
