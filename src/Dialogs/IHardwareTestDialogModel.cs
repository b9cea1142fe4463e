/*
 * Contract for the dialog's model, which starts a hardware test for its Test asynchronously and
 * reports user interaction, progress and completion through events.
 */
using System;
using Nokia.Omsi;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest.Dialogs
{
    internal interface IHardwareTestDialogModel
    {
        event EventHandler<UserInteractionEventArgs> UserInteraction;
        event EventHandler<ProgressEventArgs> TestProgressChanged;
        event EventHandler<TestCompletedEventArgs> HardwareTestCompleted;

        Test Test { get; }
        bool IsBusy { get; }

        void StartHardwareTestAsync();
    }
}
