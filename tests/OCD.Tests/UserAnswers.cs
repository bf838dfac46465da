using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace OCD.Tests
{
    // Confirms the modal dialogs the program opens, as a user would: Open or Save on a file dialog
    // (with the file name it proposes, or the one typed), OK or Yes on a message box, whose text it keeps.
    sealed class UserAnswers : IDisposable
    {
        /// <summary>
        /// Polls every 100 ms, so a dialog is answered about half a second after it shows.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 100 };
        /// <summary>
        /// Ticks each form has been seen on screen; a hidden form is dropped, so a reopened dialog
        /// waits again.
        /// </summary>
        readonly Dictionary<Form, int> ticks = new Dictionary<Form, int>();
        public readonly List<string> Messages = new List<string>();
        readonly string typed;

        public UserAnswers(string typed = null)
        {
            this.typed = typed;
            timer.Tick += Answer;
            timer.Start();
        }

        // a dialog is answered from its fifth tick on screen on, until it closes
        void Answer(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible)
                {
                    ticks.Remove(form);
                    continue;
                }
                // Every visible form is counted, but only the two dialog types below are answered.
                int seen = ticks[form] = (ticks.ContainsKey(form) ? ticks[form] : 0) + 1;
                if (seen < 5)
                    continue;
                if (form.GetType().Name == "MessageBoxForm")
                {
                    // The text is recorded once, though the button is pressed on every tick until
                    // the box closes.
                    if (seen == 5) Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    Press(form, "OK", "Yes");
                }
                else if (form.GetType().Name == "DialogForm")
                {
                    // The typed name replaces the proposed one before each press.
                    if (typed != null) FileNameBox(form).Text = typed;
                    Press(form, "Open", "Save");
                }
            }
        }

        static Control FileNameBox(Form form)
        {
            // Private WinForms fields: the dialog form's owner is the FileDialog, which holds the
            // file-name box.
            object dialog = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            return (Control)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
        }

        // posted, so that a dialog the click opens is answered by the next ticks
        static void Press(Form form, params string[] texts)
        {
            // First throws if the form has none of the given buttons.
            form.BeginInvoke(new Action(form.Controls.OfType<Button>().First(b => texts.Contains(b.Text)).PerformClick));
        }

        public void Dispose()
        {
            // Only stops the answering; Messages stays readable after disposal.
            timer.Dispose();
        }
    }
}
