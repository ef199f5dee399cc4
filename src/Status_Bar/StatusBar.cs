using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lanrotia.NoiseSafe.Status_Bar
{
    /// <summary>
    /// The strip along the bottom of the main window: a message, a waiting indicator, a progress
    /// bar and a cancel button. The operation that owns the cancel button attaches its handler to
    /// OnCancelClicked and removes it when done.
    /// </summary>
    public partial class StatusBar : UserControl
    {
        public event EventHandler OnCancelClicked;

        private delegate void StepProgressBarDelegate(int step);

        private Font _busyFont;

        public StatusBar()
        {
            InitializeComponent();
            _busyFont = new Font(Font, FontStyle.Bold);
        }

        /// <summary>
        /// A busy message, shown while an operation runs, is drawn in bold; the idle message
        /// ("Ready") in the regular font.
        /// </summary>
        public void UpdateMessage(bool visible, bool busy, string message)
        {
            messageLabel.Visible = visible;
            messageLabel.Font = busy ? _busyFont : Font;
            messageLabel.Text = message;
        }

        /// <summary>
        /// Shows or hides the running indicator, used for work whose length is unknown.
        /// </summary>
        public void UpdateWaiting(bool waiting)
        {
            waitingBar.Visible = waiting;
        }

        /// <summary>
        /// A value, minimum or maximum of -1 keeps the current one. The value is clamped to the
        /// range, so a late step never throws.
        /// </summary>
        public void UpdateProgressBar(bool visible, int value, int minimum, int maximum)
        {
            if (minimum != -1)
                progressBar.Minimum = minimum;
            if (maximum != -1)
                progressBar.Maximum = maximum;
            if (value != -1)
                progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, value));
            progressBar.Visible = visible;
        }

        /// <summary>
        /// May be called from any thread, e.g. a timer's; the step is done on the UI thread.
        /// Increment stops at the maximum.
        /// </summary>
        public void StepProgressBar(int step)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new StepProgressBarDelegate(StepProgressBar), step);
                return;
            }
            progressBar.Increment(step);
        }

        /// <summary>
        /// A null text keeps the current caption.
        /// </summary>
        public void UpdateCancelButton(bool visible, bool enabled, string text)
        {
            if (text != null)
                cancelButton.Text = text;
            cancelButton.Enabled = enabled;
            cancelButton.Visible = visible;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            OnCancelClicked?.Invoke(this, e);
        }
    }
}
