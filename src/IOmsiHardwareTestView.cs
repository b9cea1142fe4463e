/*
 * Declares the main plug-in view. ViewState selects between normal and warning displays, and the
 * view lists tests, raises TestSelected and opens a test dialog for a given test, product accessor
 * and report sender.
 */
using System;
using Nokia.CareSuite.PlugIns.OmsiHardwareTest.Dialogs;
using Nokia.CareSuite.Reporting.ActionReporting;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest
{
    /// <summary>
    /// Hardware test states.
    /// </summary>
    public enum ViewState
    {
        Normal,
        WarningWithTestingEnabled,
        Warning
    }

    internal interface IOmsiHardwareTestView
    {
        event EventHandler<TestSelectedEventArgs> TestSelected;

        void SetViewState(ViewState viewState);
        void SetViewState(ViewState viewState, string warningMessage);
        void AddTest(Test test, bool testEnabled);
        void ClearTests();
        void ShowTestDialog(Test test, IProductAccessor productAccessor, IActionReporting reportSender);
        IHardwareTestDialogView TestDialog { get; }
    }
}
