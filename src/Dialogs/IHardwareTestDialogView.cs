/*
 * Declares the hardware test dialog's view, with a ButtonState enum for the start button and a
 * disposable interface for showing the dialog and warnings, reporting progress and closing it.
 */
using System;
using System.Windows.Forms;
using Nokia.CareSuite.UI.Controls;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest.Dialogs
{
    public enum ButtonState
    {
        Enabled,
        Disabled
    }

    public interface IHardwareTestDialogView : IDisposable
    {
        void SetTestName(string testName);
        DialogResult ShowDialog();
        DialogResult ShowWarningDialog(string warningMessage, string caption, MessageBoxButtons buttons);
        void SetProgress(int progressPercentage, string progressMessage, ProgressBarState progressState);
        void SetStartButtonState(ButtonState state);
        void CloseWorkerDialog();
    }
}
