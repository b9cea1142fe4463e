// Stand-in for the host's UI control library dialogs: a worker dialog that only its own
// CloseWorkerDialog closes, and a modal warning with the buttons asked for. The library itself is
// outside code.
using System.Drawing;
using System.Windows.Forms;

namespace Nokia.CareSuite.UI.Controls.Dialogs
{
    /// <summary>
    /// Refuses every close but CloseWorkerDialog, so a button's DialogResult alone does not close it.
    /// </summary>
    public class WorkerDialog : Form
    {
        private bool closeRequested;

        public void CloseWorkerDialog()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.CloseWorkerDialog));
                return;
            }

            this.closeRequested = true;
            this.Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            e.Cancel = !this.closeRequested;
            base.OnFormClosing(e);
        }
    }
}

namespace Nokia.CareSuite.UI.Controls.WarningDialog
{
    /// <summary>
    /// Shows a message with the given buttons; ShowDialog returns the one clicked.
    /// </summary>
    public class WarningDialog : Form
    {
        public WarningDialog(string message, string caption, MessageBoxButtons buttons)
        {
            this.Text = caption;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(380, 130);
            var buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            DialogResult[] results = ResultsOf(buttons);
            for (int i = results.Length - 1; i >= 0; i--)
            {
                buttonPanel.Controls.Add(new Button { Text = results[i].ToString(), DialogResult = results[i] });
            }

            this.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, Padding = new Padding(10) });
            this.Controls.Add(buttonPanel);
        }

        private static DialogResult[] ResultsOf(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new[] { DialogResult.Retry, DialogResult.Cancel };
                default:
                    return new[] { DialogResult.OK };
            }
        }
    }
}
