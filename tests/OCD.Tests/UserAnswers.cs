using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace OCD.Tests
{
    // Answers the modal dialogs the program opens, as a user would: a file name for a file dialog,
    // OK (or Yes) for a message box, whose text it keeps.
    sealed class UserAnswers : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 100 };
        readonly Queue<string> files;
        readonly HashSet<Form> shown = new HashSet<Form>();
        public readonly List<string> Messages = new List<string>();

        public UserAnswers(params string[] fileNames)
        {
            files = new Queue<string>(fileNames);
            timer.Tick += Answer;
            timer.Start();
        }

        void Answer(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (shown.Add(form))
                    continue;      // answer a dialog once it has been on screen for a tick
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    Press(form, "OK", "Yes");
                }
                else if (form.GetType().Name == "DialogForm" && files.Count > 0)
                {
                    form.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = files.Dequeue();
                    Press(form, "Open", "Save");
                }
            }
        }

        static void Press(Form form, params string[] texts)
        {
            form.Controls.OfType<Button>().First(b => texts.Contains(b.Text)).PerformClick();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
