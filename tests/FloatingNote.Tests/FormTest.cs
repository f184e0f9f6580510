using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FloatingNote;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FloatingNote.Tests
{
    /// <summary>
    /// Each test starts a fresh Form1, as Main does, over its own empty config folder; modal
    /// dialogs are answered from a timer that runs inside their message loop.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected Form1 form;
        protected ConfigManager config;
        static Exception failure;
        static int unanswered;

        static FormTest()
        {
            // Mono puts ApplicationData under XDG_CONFIG_HOME, so the real settings file is never touched.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "FloatingNote.Tests"));
            Application.ThreadException += (sender, e) => failure = e.Exception;
        }

        protected FormTest()
        {
            File.Delete(settingsFile);
            start();
        }

        protected static string settingsFile
        {
            get { return ConfigManager.UserAppDataPath + "\\settings.xml"; }
        }

        protected void start()
        {
            typeof(ConfigManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new ConfigManager());
            form = new Form1();
            config = form.config;
        }

        /// <summary>
        /// Closes the running program without saving and starts it again over the same settings file.
        /// </summary>
        protected void restart()
        {
            close();
            start();
        }

        void close()
        {
            foreach (Note note in config.noteList.ToArray())
            {
                note.Dispose();
            }
            form.Dispose();
        }

        public void Dispose()
        {
            close();
            Exception e = failure;
            int missed = unanswered;
            failure = null;
            unanswered = 0;
            if (e != null)
            {
                throw e;
            }
            Assert.True(missed == 0, "a dialog that the test answers never showed");
        }

        protected static object call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        protected static T field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        protected ToolStripMenuItem trayItem(string name)
        {
            return field<ToolStripMenuItem>(form, name);
        }

        /// <summary>
        /// Opens the tray menu the way a right click does, so its check marks are refreshed.
        /// </summary>
        protected void openTrayMenu()
        {
            call(form, "contextMenuStrip1_Opening", form, new System.ComponentModel.CancelEventArgs());
        }

        protected static void raise(Control control, string onEvent, EventArgs e)
        {
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        protected static T find<T>(Control root, Func<T, bool> match) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                T found = (c as T != null && match((T)c)) ? (T)c : find(c, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        protected static void click(Control root, string text)
        {
            find<Button>(root, b => b.Text == text).PerformClick();
        }

        /// <summary>
        /// Runs act on the next modal dialog of type T (or of the Mono type named typeName) once it
        /// shows. A failure is kept for Dispose and the dialog is closed, so the test cannot hang.
        /// </summary>
        protected static void answer<T>(Action<T> act, string typeName = null) where T : Form
        {
            unanswered++;
            Timer timer = new Timer();
            timer.Interval = 20;
            timer.Tick += (sender, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Modal && f.Visible && f.GetType().Name == (typeName ?? typeof(T).Name));
                if (dialog == null)
                {
                    return;
                }
                timer.Dispose();
                unanswered--;
                try
                {
                    act(dialog);
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                    dialog.Close();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next ColorDialog with the given colour and OK.
        /// </summary>
        protected static void answerColor(System.Drawing.Color color)
        {
            answer<Form>(f =>
            {
                field<ColorDialog>(f, "owner").Color = color;
                click(f, "OK");
            }, "DialogForm");
        }
    }
}
