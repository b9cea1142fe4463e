/*
 * Links the model's availability reports to the plug-in view, and the view's test selection to a
 * test dialog. Subscriptions are made in the constructor, so the event that model.Activate raises
 * at once is already handled. A disconnect shows one warning and a connection without tests shows
 * another. Otherwise the list is rebuilt with every test enabled.
 */
namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest
{
    using Nokia.CareSuite.PlugIns.OmsiHardwareTest.Properties;

    internal sealed class OmsiHardwareTestPresenter : IActivatable
    {
        private readonly IOmsiHardwareTestView view;
        private readonly IOmsiHardwareTestModel model;

        public OmsiHardwareTestPresenter(IOmsiHardwareTestView view, IOmsiHardwareTestModel model)
        {
            this.view = view;
            this.model = model;
            this.model.TestingAvailabilityChanged += this.HandleTestingAvailabilityChanged;
            this.view.TestSelected += this.HandleTestSelected;
        }

        public void Activate()
        {
            this.model.Activate();
        }

        public void Deactivate()
        {
            this.model.Deactivate();
        }

        private void HandleTestingAvailabilityChanged(object sender, TestingAvailabilityChangedEventArgs e)
        {
            if (!e.IsProductConnected)
            {
                this.view.SetViewState(ViewState.Warning, Resources.HardwareTest_Warning_ProductNotConnected);

                // An open test dialog is closed on disconnect, since its test can no longer run. It
                // is read once, because the view clears it on its own thread when the dialog closes.
                var testDialog = this.view.TestDialog;
                if (testDialog != null)
                {
                    testDialog.CloseWorkerDialog();
                }
            }
            else if (e.Tests == null || e.Tests.Count == 0)
            {
                this.view.SetViewState(ViewState.Warning, Resources.HardwareTest_Warning_NoTestsAvailable);
            }
            else
            {
                // The list is cleared first because the event repeats on each state change and
                // would otherwise add the same tests again.
                this.view.ClearTests();

                foreach (Test test in e.Tests)
                {
                    this.view.AddTest(test, true);
                }

                this.view.SetViewState(ViewState.Normal);
            }
        }

        private void HandleTestSelected(object sender, TestSelectedEventArgs e)
        {
            // This call blocks until the dialog closes, because the view shows it modally.
            this.view.ShowTestDialog(e.Test, this.model.ProductAccessor, this.model.ReportSender);
        }
    }
}
