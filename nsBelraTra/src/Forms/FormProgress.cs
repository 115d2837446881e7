/*
 * A fixed dialog with a message label and a progress bar, driven from another thread while a write
 * runs. The caller sets Min and Max, calls ResetValueToMin, then calls IncrementValue once per
 * step, changing Message as needed. The getters read the controls directly; only the setters go
 * through SafeInvoke.
 */
using System.Drawing;
using System.Windows.Forms;

namespace nsBelraTra.Forms
{
    /// <summary>
    /// Shows how far a long write has come. The writing runs on the communication thread, so every
    /// member hands its work to the form's own thread.
    /// </summary>
    public class FormProgress : Form
    {
        private readonly ProgressBar progressBar1 = new ProgressBar();
        private readonly Label labelMessage = new Label();

        public FormProgress()
        {
            Name = "FormProgress";
            Text = "Progress";
            ClientSize = new Size(360, 70);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // Without a close box the window stays open until the code that opened it closes it.
            ControlBox = false;
            labelMessage.SetBounds(12, 10, 336, 20);
            progressBar1.SetBounds(12, 36, 336, 22);
            Controls.Add(labelMessage);
            Controls.Add(progressBar1);
        }

        public int Min
        {
            get { return progressBar1.Minimum; }
            set { progressBar1.SafeInvoke(p => p.Minimum = value); }
        }

        public int Max
        {
            get { return progressBar1.Maximum; }
            set { progressBar1.SafeInvoke(p => p.Maximum = value); }
        }

        public string Message
        {
            get { return labelMessage.Text; }
            set { labelMessage.SafeInvoke(l => l.Text = value); }
        }

        public void ResetValueToMin()
        {
            progressBar1.SafeInvoke(p => p.Value = p.Minimum);
        }

        public void IncrementValue()
        {
            // Stops at Maximum because ProgressBar throws on a Value above it, so extra steps
            // leave the bar full.
            progressBar1.SafeInvoke(p => { if (p.Value < p.Maximum) p.Value++; });
        }
    }
}
