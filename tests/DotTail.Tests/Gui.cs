/*
 * Tests call NewForm first and open files through Call. They read state through Get, Menu, View
 * and Text, and wrap any action that shows a modal dialog in Answering. Test parallelization is
 * off for the whole assembly, so tests never use the shared settings and open forms at the same
 * time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Evmevan.DotTail.Tests
{
    /// <summary>
    /// Drives the program's own forms from a test: private members by reflection, the message loop
    /// by DoEvents, and modal dialogs by a timer that answers them while they are shown.
    /// </summary>
    static class Gui
    {
        /// <summary>
        /// Only non-public instance members match, so public ones cannot be reached through Get or
        /// Call.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static DotTailForm NewForm()
        {
            DotTailForm form = new DotTailForm();
            // Hilighters are cleared after the form is built and before it is shown; no other
            // setting is reset.
            Properties.Settings.Default.Hilighters.Clear();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object target, string name)
        {
            // Lookup uses the runtime type and tries fields before properties; a name matching
            // neither makes GetProperty return null and the call throw.
            FieldInfo field = target.GetType().GetField(name, Private);
            if (field != null)
            {
                return (T)field.GetValue(target);
            }
            return (T)target.GetType().GetProperty(name, Private).GetValue(target, null);
        }

        public static object Call(object target, string method, params object[] args)
        {
            // GetMethod by name alone throws if the type has more than one private overload of
            // that name.
            return target.GetType().GetMethod(method, Private).Invoke(target, args);
        }

        public static ToolStripMenuItem Menu(DotTailForm form, string name)
        {
            return Get<ToolStripMenuItem>(form, name);
        }

        public static TailFileView View(DotTailForm form)
        {
            return Get<TailFileView>(form, "SelectedView");
        }

        public static RichTextBox Text(Control view)
        {
            return (RichTextBox)view.Controls.Find("rtxFileContents", true)[0];
        }

        public static T Control<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static string TempFile(string content)
        {
            // A new GUID keeps each call's file apart; the files are not deleted here.
            string path = Path.Combine(Path.GetTempPath(), "dottail-" + Guid.NewGuid().ToString("N") + ".log");
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>Lines of filler text, length bytes in all.</summary>
        public static string Lines(int length)
        {
            StringBuilder text = new StringBuilder();
            while (text.Length < length)
            {
                text.Append("filler line " + text.Length + "\n");
            }
            // The loop can overshoot, so the text is cut to length - 1 characters and closed with
            // a newline; length must be at least 1.
            return text.ToString(0, length - 1) + "\n";
        }

        /// <summary>Pumps messages until the condition holds or the seconds pass.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Runs action; each modal form it shows is handed to answer, which must close it. Returns
        /// each dialog's caption, and a message box's text after a bar.
        /// </summary>
        public static List<string> Answering(Action<Form> answer, Action action)
        {
            List<string> seen = new List<string>();
            // Forms open before the action count as answered, so only the dialogs it shows are
            // handed on.
            List<Form> answered = Application.OpenForms.Cast<Form>().ToList();
            // A Windows Forms timer ticks on the UI thread inside a dialog's own modal loop, so it
            // can answer while ShowDialog blocks the action.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // The list is copied because answering can close a form and change OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Modal && f.Visible && !answered.Contains(f))
                    {
                        answered.Add(f);
                        FieldInfo message = f.GetType().GetField("msgbox_text", Private);
                        seen.Add(message == null ? f.Text : f.Text + "|" + message.GetValue(f));
                        answer(f);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposed even if the action throws, so it cannot answer forms shown in a later
                // test.
                timer.Dispose();
            }
            return seen;
        }

        public static void Ok(Form f)
        {
            // Setting DialogResult on a modal form closes it and makes ShowDialog return that
            // result.
            f.DialogResult = DialogResult.OK;
        }
    }
}
