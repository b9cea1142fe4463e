/*
 * Connects the hardware test dialog view to its model. The constructor shows the test name and a
 * not-started message at 0%, then subscribes to the model's three events. Start disables the start
 * button, clears the progress and starts the test asynchronously. Completion sets the progress to
 * 100% in a success or error state and enables the button again. Closing unsubscribes all three
 * handlers before it closes the view.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Nokia.Omsi;
using Nokia.CareSuite.UI.Controls;
using Properties = Nokia.CareSuite.PlugIns.OmsiHardwareTest.Properties;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest.Dialogs
{
    sealed class HardwareTestDialogPresenter
    {
        private readonly IHardwareTestDialogView view;
        private readonly IHardwareTestDialogModel model;

        public HardwareTestDialogPresenter(IHardwareTestDialogView view, IHardwareTestDialogModel model)
        {
            if (view == null) { throw new ArgumentNullException("view"); }
            if (model == null) { throw new ArgumentNullException("model"); }
            this.view = view;
            this.model = model;

            // The model's Test must be non-null here; the model's constructor enforces that.
            this.view.SetTestName(this.model.Test.Name);
            this.view.SetProgress(0, Properties.Resources.HardwareTest_TestNotStartedMessage, ProgressBarState.Normal);
            this.model.UserInteraction += HandleUserInteraction;
            this.model.TestProgressChanged += HandleTestProgressChanged;
            this.model.HardwareTestCompleted += HandleHardwareTestCompleted;
        }

        public void HandleCloseButtonClicked()
        {
            // When the test is idle the dialog closes at once. When it is busy, the dialog closes
            // only if the user answers Yes; on No nothing changes and the test keeps running.
            if (!model.IsBusy || (model.IsBusy && view.ShowWarningDialog(Properties.Resources.HardwareTest_Warning_TestInProgressOnClose, Properties.Resources.HardwareTest_Warning_DialogCaption, MessageBoxButtons.YesNo) == DialogResult.Yes))
            {
                // After these unsubscribes, events from a test that is still running no longer
                // reach the closed view.
                model.UserInteraction -= HandleUserInteraction;
                model.TestProgressChanged -= HandleTestProgressChanged;
                model.HardwareTestCompleted -= HandleHardwareTestCompleted;
                view.CloseWorkerDialog();
            }
        }

        public void HandleStartButtonClicked()
        {
            view.SetStartButtonState(ButtonState.Disabled);
            view.SetProgress(0, string.Empty, ProgressBarState.Normal);
            model.StartHardwareTestAsync();
        }

        private void HandleUserInteraction(object sender, UserInteractionEventArgs e)
        {
            // A ReadyToPowerOn prompt is answered Ok automatically. Every other choice set is left
            // untouched, so its result is whatever the accessor or other handlers set.
            if (e.ChoiceSet == ChoiceSet.ReadyToPowerOn)
            {
                e.ChoiceIdResult = ChoiceId.Ok;
            }
        }

        private void HandleTestProgressChanged(object sender, ProgressEventArgs e)
        {
            // The accessor's total progress drives the bar value, and the activity name becomes
            // the message.
            view.SetProgress(e.TotalActionProgress, e.ActivityName, ProgressBarState.Normal);
        }

        private void HandleHardwareTestCompleted(object sender, TestCompletedEventArgs e)
        {
            // A null Exception means the test ran to the end; otherwise the error state is shown,
            // and the exception itself is not displayed.
            if (e.Exception == null)
            {
                view.SetProgress(100, Properties.Resources.HardwareTest_TestCompletedMessage, ProgressBarState.Success);
            }
            else
            {
                view.SetProgress(100, Properties.Resources.HardwareTest_TestFailedMessage, ProgressBarState.Error);
            }
            view.SetStartButtonState(ButtonState.Enabled);
        }
    }
}
