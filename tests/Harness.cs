using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace screamer_c.Tests
{
    /// <summary>
    /// The main window as Program makes it, shown so that it loads, with its private members
    /// reached by reflection. Every dialog it opens is answered: its text is kept in Dialogs, then
    /// its accept button is pressed, or it is closed.
    /// </summary>
    class Harness : IDisposable
    {
        public static readonly string Settings = Path.Combine(Path.GetDirectoryName(typeof(screamer).Assembly.Location), "settings.txt");
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly screamer Form;
        public readonly List<string> Dialogs = new List<string>();
        readonly System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };

        /// <param name="settings">the text of settings.txt, or null for none</param>
        public Harness(string settings = null)
        {
            if (settings == null) File.Delete(Settings);
            else File.WriteAllText(Settings, settings);
            answer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f == Form) continue;
                    Dialogs.Add((string)f.GetType().GetField("msgbox_text", Private)?.GetValue(f) ?? f.Text);
                    if (f.AcceptButton != null) f.AcceptButton.PerformClick();
                    else f.Close();
                }
            };
            answer.Start();
            Form = new screamer();
            Form.Show();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(screamer).GetField(name, Private).GetValue(Form);
        }

        /// <summary>Calls a handler of the form as its control would.</summary>
        public void Call(string handler, string control, EventArgs e = null)
        {
            typeof(screamer).GetMethod(handler, Private).Invoke(Form, new object[] { Get<object>(control), e ?? EventArgs.Empty });
        }

        /// <summary>Runs the message loop until done holds, or fails after a few seconds.</summary>
        public static void Until(Func<bool> done, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                if (DateTime.Now > end) throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public void Dispose()
        {
            answer.Dispose();
            if (!Form.IsDisposed) Form.Close();
        }
    }
}
