/*
 * Runs one hardware test in a modal dialog. The constructor builds a HardwareTestDialogModel from
 * the test, product accessor and report sender, and passes it with this view to a
 * HardwareTestDialogPresenter. The presenter drives the view through the IHardwareTestDialogView
 * members, and Start and Close clicks go back to it. Setters that touch controls re-run themselves
 * on the UI thread, so they can be called from any thread.
 */
namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest.Dialogs
{
    using System;
    using System.Windows.Forms;

    using Nokia.CareSuite.Reporting.ActionReporting;
    using Nokia.CareSuite.UI.Controls;
    using Nokia.CareSuite.UI.Controls.Dialogs;
    using Nokia.CareSuite.UI.Controls.WarningDialog;

    internal sealed partial class HardwareTestDialogView : WorkerDialog, IHardwareTestDialogView
    {
        private readonly HardwareTestDialogPresenter presenter;

        public HardwareTestDialogView(Test test, IProductAccessor productAccessor, IActionReporting reportSender)
        {
            // Controls are built first so they already exist when the presenter gets a reference
            // to this view.
            this.InitializeComponent();
            var model = new HardwareTestDialogModel(test, productAccessor, reportSender);
            this.presenter = new HardwareTestDialogPresenter(this, model);
        }

        public void SetTestName(string testName)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks until the call has run on the UI thread. The return keeps the
                // control from also being set from this thread.
                this.Invoke(new MethodInvoker(() => this.SetTestName(testName)));
                return;
            }

            this.Text = testName;
        }

        public DialogResult ShowWarningDialog(
            string warningMessage, 
            string caption, 
            MessageBoxButtons buttons)
        {
            // The dialog is shown modally and disposed once the user picks a button, and that
            // button's result is returned. Unlike the setters, this method does not switch
            // threads.
            using (var dialog = new WarningDialog(warningMessage, caption, buttons))
            {
                return dialog.ShowDialog();
            }
        }

        public void SetProgress(int progressPercentage, string progressMessage, ProgressBarState progressState)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(
                    new MethodInvoker(() => this.SetProgress(progressPercentage, progressMessage, progressState)));
                return;
            }

            this.testStatus.ProgressBar.Value = progressPercentage;
            this.testStatus.ProgressBar.ProgressBarState = progressState;

            // A null message keeps the previous bar text, so callers can update only the
            // percentage and state.
            if (progressMessage != null)
            {
                this.testStatus.ProgressBar.Text = progressMessage;
            }
        }

        public void SetStartButtonState(ButtonState state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => this.SetStartButtonState(state)));
                return;
            }

            // Any state other than Enabled disables the button.
            this.startButton.Enabled = state == ButtonState.Enabled;
        }

        void IHardwareTestDialogView.CloseWorkerDialog()
        {
            this.CloseWorkerDialog();
        }

        DialogResult IHardwareTestDialogView.ShowDialog()
        {
            return this.ShowDialog();
        }

        /// <summary>
        /// Escape also reaches this handler, because the close button is the form's CancelButton.
        /// </summary>
        private void CloseButtonClicked(object sender, EventArgs e)
        {
            this.presenter.HandleCloseButtonClicked();
        }

        private void StartButtonClicked(object sender, EventArgs e)
        {
            this.presenter.HandleStartButtonClicked();
        }
    }
}
