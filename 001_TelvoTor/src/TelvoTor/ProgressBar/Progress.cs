/*
 * Keeps one progress window for the whole process in static fields; it is made on the first Show
 * and made again only after it has been disposed. Show resets the texts, the bar and Cancelled for
 * a new run. The setters do nothing until a first Show has built the controls, and Hide only
 * hides, so the next Show reuses the window. Each change repaints and pumps pending messages,
 * which is how a Cancel click is seen while a long loop runs on the same thread.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TelvoTor.ProgressBar
{
    /// <summary>
    /// One modeless progress window shared by the tools: a title, a status line, a comment line,
    /// a bar and an optional Cancel button. Each call keeps the window painted.
    /// </summary>
    public static class Progress
    {
        private static Form _form;
        private static Label _status;
        private static Label _comment;
        private static System.Windows.Forms.ProgressBar _bar;
        private static Button _cancel;
        /// <summary>
        /// Once HideCancelButton sets this it stays set, so no later Show brings the button back.
        /// </summary>
        private static bool _cancelHidden;

        /// <summary>True once the user pressed Cancel in the window now shown.</summary>
        public static bool Cancelled { get; private set; }

        public static void Show(bool showCancelButton)
        {
            Show("", showCancelButton);
        }

        public static void Show(string title, bool showCancelButton)
        {
            if (_form == null || _form.IsDisposed)
            {
                Create();
            }

            Cancelled = false;
            _form.Text = title;
            _status.Text = "";
            _comment.Text = "";
            _bar.Value = 0;
            _cancel.Visible = showCancelButton && !_cancelHidden;
            _form.Show();
            Refresh();
        }

        public static void HideCancelButton()
        {
            _cancelHidden = true;
            if (_cancel != null)
            {
                _cancel.Visible = false;
            }
        }

        public static void SetStatus(string status)
        {
            if (_status != null)
            {
                _status.Text = status;
                Refresh();
            }
        }

        public static void SetComment(string comment)
        {
            if (_comment != null)
            {
                _comment.Text = comment;
                Refresh();
            }
        }

        public static void ProgressInit(int count)
        {
            if (_bar != null)
            {
                // A count of zero or less gives a maximum of 1, so after ProgressInit(0) a single
                // ProgressNext fills the bar.
                _bar.Maximum = count > 0 ? count : 1;
                _bar.Value = 0;
                Refresh();
            }
        }

        public static void ProgressNext()
        {
            // Steps past the maximum are dropped, because setting Value above Maximum would throw.
            if (_bar != null && _bar.Value < _bar.Maximum)
            {
                _bar.Value++;
                Refresh();
            }
        }

        public static void Hide()
        {
            if (_form != null && !_form.IsDisposed)
            {
                _form.Hide();
            }
        }

        private static void Create()
        {
            // There is no control box, so the title bar has no close button. Cancel only sets the
            // flag, and hiding the window is left to the caller's Hide.
            _form = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterScreen,
                ClientSize = new Size(360, 110),
                ControlBox = false,
                ShowInTaskbar = false,
                TopMost = true,
            };
            _status = new Label { Location = new Point(10, 10), Size = new Size(340, 18) };
            _comment = new Label { Location = new Point(10, 30), Size = new Size(340, 18) };
            _bar = new System.Windows.Forms.ProgressBar { Location = new Point(10, 52), Size = new Size(340, 18) };
            _cancel = new Button { Text = "Cancel", Location = new Point(275, 78), Size = new Size(75, 24) };
            _cancel.Click += (s, e) => Cancelled = true;
            _form.Controls.AddRange(new Control[] { _status, _comment, _bar, _cancel });
        }

        private static void Refresh()
        {
            _form?.Refresh();
            // DoEvents runs the queued input, including a Cancel click, whose handler sets
            // Cancelled for the caller to poll.
            Application.DoEvents();
        }
    }
}
