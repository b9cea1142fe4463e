/*
 * Main control of the plug-in. Its constructor builds the model and presenter, and the presenter
 * then sets the warning state and test list. Members that touch controls re-run themselves on the
 * UI thread through Invoke, so the presenter can call them from the thread that raised a model
 * event. Test selection comes straight from the grid. A chosen test opens a modal dialog, which is
 * held in TestDialog while it is shown.
 */
namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest
{
    using System;
    using System.Windows.Forms;

    using Nokia.CareSuite.PlugIns.OmsiHardwareTest.Controls;
    using Nokia.CareSuite.PlugIns.OmsiHardwareTest.Dialogs;
    using Nokia.CareSuite.ProductAdaptation;
    using Nokia.CareSuite.Reporting.ActionReporting;
    using Nokia.CareSuite.UI.Controls;
    using Nokia.CareSuite.PlugIns.OmsiHardwareTest.Properties;

    using Nokia.RD.PlugIn.Attributes;

    [Feature("Hardware Test", typeof(Resources), "HardwareTest_DisplayName", "Feature_Icon")]
    [PlugIn]
    [FeatureImplementation("OMSI")]
    public sealed partial class OmsiHardwareTestView : PlugInArea, IOmsiHardwareTestView, IActivatable
    {
        private readonly OmsiHardwareTestPresenter presenter;

        public OmsiHardwareTestView(IOmsi omsi, IActionReporting reportSender)
        {
            this.InitializeComponent();
            base.PlugInName = Resources.HardwareTest_DisplayName;

            var model = new OmsiHardwareTestModel(omsi, reportSender);
            this.presenter = new OmsiHardwareTestPresenter(this, model);
        }

        /// <summary>
        /// No handler is stored here; adding and removing go straight to the grid's own event.
        /// </summary>
        public event EventHandler<TestSelectedEventArgs> TestSelected
        {
            add
            {
                this.hardwareTestGrid.TestSelected += value;
            }

            remove
            {
                this.hardwareTestGrid.TestSelected -= value;
            }
        }

        /// <summary>
        /// Set only while ShowTestDialog's dialog is open, and null otherwise. The presenter reads
        /// it to close the dialog on disconnect.
        /// </summary>
        public IHardwareTestDialogView TestDialog { get; private set; }

        void IActivatable.Activate()
        {
            if (this.InvokeRequired)
            {
                // The cast is needed because an explicit interface member cannot be called through
                // this directly.
                this.Invoke(new MethodInvoker(((IActivatable)this).Activate));
                return;
            }

            this.presenter.Activate();
        }

        void IActivatable.Deactivate()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(((IActivatable)this).Deactivate));
                return;
            }

            this.presenter.Deactivate();
        }

        public void SetViewState(ViewState viewState)
        {
            // In the warning states, a null message becomes empty note text.
            this.SetViewState(viewState, null);
        }

        public void SetViewState(ViewState viewState, string warningMessage)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => this.SetViewState(viewState, warningMessage)));
                return;
            }

            switch (viewState)
            {
                // Normal hides the warning but leaves the note text and expansion as the last
                // warning set them.
                case ViewState.Normal:
                    {
                        this.hardwarePluginOverview.WarningVisible = false;
                        this.hardwarePluginTestsSection.Visible = true;
                        break;
                    }

                // Both warning states expand the overview to show the note. They differ only in
                // whether the test list stays visible.
                case ViewState.WarningWithTestingEnabled:
                    {
                        this.hardwarePluginOverview.NoteText = warningMessage ?? string.Empty;
                        this.hardwarePluginOverview.WarningVisible = true;
                        this.hardwarePluginOverview.IsExpanded = true;
                        this.hardwarePluginTestsSection.Visible = true;
                        break;
                    }

                case ViewState.Warning:
                    {
                        this.hardwarePluginOverview.NoteText = warningMessage ?? string.Empty;
                        this.hardwarePluginOverview.WarningVisible = true;
                        this.hardwarePluginOverview.IsExpanded = true;
                        this.hardwarePluginTestsSection.Visible = false;
                        break;
                    }
            }
        }

        public void AddTest(Test test, bool testEnabled)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => this.AddTest(test, testEnabled)));
                return;
            }

            this.hardwareTestGrid.AddTest(test, testEnabled);
        }

        public void ClearTests()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => this.ClearTests()));
                return;
            }

            this.hardwareTestGrid.ClearTests();
        }

        /// <summary>
        /// Unlike the other members, this method does not switch threads. ShowDialog blocks until
        /// the dialog closes; the dialog is then disposed and the property cleared.
        /// </summary>
        public void ShowTestDialog(Test test, IProductAccessor productAccessor, IActionReporting reportSender)
        {
            this.TestDialog = new HardwareTestDialogView(test, productAccessor, reportSender);

            using (this.TestDialog)
            {
                this.TestDialog.ShowDialog();
            }

            this.TestDialog = null;
        }
    }
}
