using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TelvoTor.Tests
{
    /// <summary>
    /// While it lives, closes every form that a modal call opens on this thread (message boxes
    /// included) and records their texts, so a test can run code that asks the user.
    /// </summary>
    internal sealed class DialogCloser : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 50 };
        private readonly HashSet<Form> _before;

        public List<string> Closed { get; } = new List<string>();

        private DialogCloser()
        {
            _before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            _timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !_before.Contains(f)).ToList())
                {
                    // Mono's message box draws its text, which it keeps in a field.
                    var message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form);
                    Closed.Add(form.Text + ": " + (message ?? string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text))));
                    form.Close();
                }
            };
            _timer.Start();
        }

        public static DialogCloser Start() => new DialogCloser();

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
