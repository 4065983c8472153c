using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace CertificateGenerator.Tests
{
    /// <summary>Drives Windows Forms on the test's thread: pumps its messages and answers the dialogs the code opens.</summary>
    internal sealed class Ui : IDisposable
    {
        private readonly SynchronizationContext previousContext = SynchronizationContext.Current;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly HashSet<Form> answered = new HashSet<Form>();

        /// <summary>The dialogs answered, in order: their caption and, for message boxes, their text.</summary>
        public List<(string Caption, string Text)> Dialogs { get; } = new List<(string, string)>();

        /// <summary>Answers each dialog that opens: the handler is called once a dialog and returns whether it took it.</summary>
        public Ui(Func<Form, bool> answer = null)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            timer.Tick += (sender, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(item => item.Modal && !answered.Contains(item)).ToList())
                {
                    var text = (string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form);
                    if (text != null)
                    {
                        answered.Add(form);
                        Dialogs.Add((form.Text, text));
                        form.Close();
                    }
                    else if (answer != null && answer(form))
                    {
                        answered.Add(form);
                        Dialogs.Add((form.Text, null));
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Pumps messages until the condition holds; false if it doesn't within the time.</summary>
        public static bool WaitUntil(Func<bool> condition, int milliseconds = 30000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string buttonName)
        {
            Find<Button>(parent, buttonName).PerformClick();
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public void Dispose()
        {
            timer.Dispose();
            SynchronizationContext.SetSynchronizationContext(previousContext);
        }
    }
}
