using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TelvoTor.Tests
{
    /// <summary>
    /// While it lives, closes every form that a modal call opens on this thread (message boxes
    /// included) and records their texts, so a test can run code that asks the user. Given steps,
    /// it hands each showing of a form other than a message box to the next step instead, which
    /// works the form through its controls.
    /// </summary>
    internal sealed class DialogCloser : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 50 };
        private readonly HashSet<Form> _before;
        private readonly HashSet<Form> _handled = new HashSet<Form>();
        private readonly Queue<Action<Form>> _steps;

        public List<string> Closed { get; } = new List<string>();

        private DialogCloser(Action<Form>[] steps)
        {
            _steps = new Queue<Action<Form>>(steps);
            _before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            _timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !_before.Contains(f) && !_handled.Contains(f)).ToList())
                {
                    // Mono's message box draws its text, which it keeps in a field.
                    var message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form);
                    if (message == null && _steps.Count > 0)
                    {
                        // A form shown again (after a pick, say) is a new showing for the next step.
                        _handled.Add(form);
                        form.VisibleChanged -= Hidden;
                        form.VisibleChanged += Hidden;
                        try
                        {
                            _steps.Dequeue()(form);
                        }
                        catch (Exception exception)
                        {
                            // A step that fails must not leave the test waiting on its form.
                            Closed.Add("Step failed: " + exception);
                            form.Close();
                        }

                        continue;
                    }

                    Closed.Add(form.Text + ": " + (message ?? string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text))));
                    form.Close();
                }
            };
            _timer.Start();
        }

        private void Hidden(object sender, EventArgs e)
        {
            if (!((Form)sender).Visible) _handled.Remove((Form)sender);
        }

        public static DialogCloser Start(params Action<Form>[] steps) => new DialogCloser(steps);

        /// <summary>The form's control of that name, found at any depth.</summary>
        public static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).First();

        public static void Click(Form form, string button) => Find<Button>(form, button).PerformClick();

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
