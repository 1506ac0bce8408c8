using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StorySuite.Tests
{
    /// <summary>
    /// Plays a person at the keyboard: while a modal dialog runs, each step waits until a form
    /// it matches is the newest visible one, then acts on it (types, clicks a button).
    /// </summary>
    public sealed class DialogDriver : IDisposable
    {
        private readonly Queue<Tuple<Func<Form, bool>, Action<Form>>> steps = new Queue<Tuple<Func<Form, bool>, Action<Form>>>();
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly DateTime deadline = DateTime.Now.AddSeconds(30);
        public readonly List<string> Seen = new List<string>();

        public DialogDriver()
        {
            timer.Tick += (s, e) => Tick();
            timer.Start();
        }

        /// <summary>When the newest form matches, act on it.</summary>
        public DialogDriver On(Func<Form, bool> match, Action<Form> act)
        {
            steps.Enqueue(Tuple.Create(match, act));
            return this;
        }

        /// <summary>When the newest form has this caption, press the button with this text.</summary>
        public DialogDriver Press(string caption, string button)
        {
            return On(f => f.Text == caption, f => Click(f, button));
        }

        public bool Done => steps.Count == 0;

        private void Tick()
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            if (DateTime.Now > deadline && top != null)
            {
                // A step that never matched: close the dialog so the test fails instead of hanging.
                Seen.Add("timeout at " + top.GetType().Name + " " + top.Text);
                top.Close();
                return;
            }
            if (top == null || steps.Count == 0 || !steps.Peek().Item1(top))
            {
                return;
            }
            Seen.Add(top.Text);
            // Posted, so that a dialog the step opens does not run inside this tick (Mono skips
            // a timer whose tick is still running).
            Action<Form> act = steps.Dequeue().Item2;
            top.BeginInvoke(new Action(() => act(top)));
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string text)
        {
            Button button = All(form).OfType<Button>().First(b => b.Text == text || b.Name == text);
            button.PerformClick();
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                {
                    yield return d;
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
