using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Gleaner.Tests
{
    /// <summary>
    /// Runs window code on one UI thread for the whole run, pumps its messages and answers the modal
    /// dialogs an action opens.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Runs the action; the topmost modal dialog gets the next answer whenever it changes (a dialog
        /// shown again after a message box counts anew), or is closed when none is left. Returns the
        /// captions of the dialogs answered, in order.
        /// </summary>
        public static List<string> Answering(Action action, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            List<string> captions = new List<string>();
            Form last = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (top == null || top == last)
                    return;
                last = top;
                captions.Add(top.Text);
                Action<Form> answer = queue.Count > 0 ? queue.Dequeue() : f => f.Close();
                // posted, so that a dialog the answer opens runs outside this tick
                top.BeginInvoke(answer, top);
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return captions;
        }

        /// <summary>Fills the named text boxes of a dialog and presses its OK button.</summary>
        public static Action<Form> Fill(params string[] nameValuePairs)
        {
            return form =>
            {
                for (int i = 0; i < nameValuePairs.Length; i += 2)
                    Find<TextBox>(form, nameValuePairs[i]).Text = nameValuePairs[i + 1];
                Find<Button>(form, "btnOK").PerformClick();
            };
        }

        public static Action<Form> Type(string text)
        {
            return Fill("txtValue", text);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
