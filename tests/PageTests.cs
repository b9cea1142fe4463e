using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nokia.CareSuite.PlugIns.OmsiHardwareTest.Controls;
using Nokia.CareSuite.PlugIns.OmsiHardwareTest.Dialogs;
using Nokia.CareSuite.PlugIns.OmsiHardwareTest.Properties;
using Nokia.CareSuite.ProductAdaptation;
using Nokia.CareSuite.Reporting.ActionReporting;
using Nokia.CareSuite.UI.Controls;
using Nokia.CareSuite.UI.Controls.Plugin;
using Nokia.Omsi;
using Nokia.Omsi.Data;
using Nokia.Omsi.Extended.v10;
using Xunit;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest.Tests
{
    public class PageTests
    {
        private static readonly string[] BuiltInTests = { "Assistant Light and LCD", "Loudspeaker 1k", "Vibra" };

        [Fact]
        public void ActivatedWithAPhoneConnectedListsTheBuiltInTestsWithNoWarning()
        {
            using (var page = new Page(new OmsiPhone(true)))
            {
                page.Activate();

                Assert.Equal(BuiltInTests, page.TestNames);
                Assert.False(page.Overview.WarningVisible);
                Assert.True(page.TestsSection.Visible);
            }
        }

        [Fact]
        public void DisconnectedPhoneShowsTheWarningUntilReconnectedAndNothingAfterDeactivate()
        {
            var phone = new OmsiPhone(false);
            using (var page = new Page(phone))
            {
                page.Activate();
                page.AssertNotConnectedWarning();

                phone.SetConnected(true);
                Assert.Equal(BuiltInTests, page.TestNames);
                Assert.False(page.Overview.WarningVisible);
                Assert.True(page.TestsSection.Visible);

                phone.SetConnected(false);
                page.AssertNotConnectedWarning();

                phone.SetConnected(true);
                Assert.Equal(BuiltInTests, page.TestNames);

                ((IActivatable)page.View).Deactivate();
                phone.SetConnected(false);
                Assert.False(page.Overview.WarningVisible);
                Assert.True(page.TestsSection.Visible);
            }
        }

        [Fact]
        public void DisconnectingClosesAnOpenTestDialog()
        {
            var phone = new OmsiPhone(true);
            using (var page = new Page(phone))
            {
                page.Activate();

                new Script()
                    .Then(() => page.View.TestDialog != null && ((Form)page.View.TestDialog).Visible)
                    .Then(() => phone.SetConnected(false))
                    .Run(() => Ui.ClickPlay(page.Grid, 2));

                Assert.Null(page.View.TestDialog);
                page.AssertNotConnectedWarning();
            }
        }

        [Fact]
        public void ConnectedAndReadyCountsOnlyWhenBothHold()
        {
            var phone = new SettablePhone { IsProductConnected = true, IsReady = false };
            var model = new OmsiHardwareTestModel(phone, new ConsoleActionReporting());
            var seen = new List<TestingAvailabilityChangedEventArgs>();
            model.TestingAvailabilityChanged += (sender, e) => seen.Add(e);

            model.Activate();
            phone.Raise(new OmsiState(false, true));
            phone.Raise(new OmsiState(true, false));
            phone.Raise(new OmsiState(true, true));

            Assert.Equal(new[] { false, false, false, true }, seen.Select(e => e.IsProductConnected));
            Assert.Null(seen[0].Tests);
            Assert.Equal(BuiltInTests, seen[3].Tests.Select(t => t.Name));
        }

        [Fact]
        public void ConnectedWithNoDefinitionsShowsTheNotAvailableWarning()
        {
            var phone = new OmsiPhone(true);
            using (var page = new Page(phone))
            {
                var model = new OmsiHardwareTestModel(phone, new ConsoleActionReporting(), new NoDefinitionsAccessor());
                new OmsiHardwareTestPresenter(page.View, model).Activate();

                Assert.True(page.Overview.WarningVisible);
                Assert.Equal(Resources.HardwareTest_Warning_NoTestsAvailable, page.Overview.NoteText);
                Assert.False(page.TestsSection.Visible);
            }
        }

        [Fact]
        public void ChoosingATestOpensItsDialogWithTheModelsAccessorAndSinkUnlessItsRowIsDisabled()
        {
            using (var page = new Page(new OmsiPhone(true)))
            {
                page.Activate();
                var model = Ui.Field<IOmsiHardwareTestModel>(Ui.Field<object>(page.View, "presenter"), "model");
                object dialogModel = null;

                new Script()
                    .Then(() => page.View.TestDialog != null && ((Form)page.View.TestDialog).Visible)
                    .Then(() => dialogModel = Ui.Field<object>(Ui.Field<object>(page.View.TestDialog, "presenter"), "model"))
                    .Then(() => page.View.TestDialog.CloseWorkerDialog())
                    .Run(() => Ui.ClickPlay(page.Grid, 2));

                Assert.Equal("Vibra", ((HardwareTestDialogModel)dialogModel).Test.Name);
                Assert.Same(model.ProductAccessor, Ui.Field<IProductAccessor>(dialogModel, "productAccessor"));
                Assert.Same(model.ReportSender, Ui.Field<IActionReporting>(dialogModel, "reportSender"));

                page.Grid.SetTestEnabled("Vibra", false);
                new Script().Run(() => Ui.ClickPlay(page.Grid, 2));
                Assert.Null(page.View.TestDialog);
            }
        }

        /// <summary>
        /// The page in a shown window, as a host shows it.
        /// </summary>
        private sealed class Page : IDisposable
        {
            private readonly Form window = new Form { ClientSize = new Size(640, 480) };

            public Page(IOmsi phone)
            {
                this.View = new OmsiHardwareTestView(phone, new ConsoleActionReporting()) { Dock = DockStyle.Fill };
                this.window.Controls.Add(this.View);
                this.window.Show();
            }

            public OmsiHardwareTestView View { get; private set; }

            public PlugInOverview Overview
            {
                get { return Ui.Field<PlugInOverview>(this.View, "hardwarePluginOverview"); }
            }

            public Section TestsSection
            {
                get { return Ui.Field<Section>(this.View, "hardwarePluginTestsSection"); }
            }

            public TestGrid Grid
            {
                get { return Ui.Field<TestGrid>(this.View, "hardwareTestGrid"); }
            }

            public IEnumerable<string> TestNames
            {
                get
                {
                    return Ui.Field<DataGridView>(this.Grid, "testDataGrid").Rows
                        .Cast<CareSuiteDataGridViewHardwareTestRow>().Select(row => row.Test.Name).ToArray();
                }
            }

            public void Activate()
            {
                ((IActivatable)this.View).Activate();
            }

            public void AssertNotConnectedWarning()
            {
                Assert.True(this.Overview.WarningVisible);
                Assert.Equal(Resources.HardwareTest_Warning_ProductNotConnected, this.Overview.NoteText);
                Assert.False(this.TestsSection.Visible);
            }

            public void Dispose()
            {
                this.window.Dispose();
            }
        }

        private sealed class SettablePhone : IOmsi
        {
            public event EventHandler<OmsiStateChangedEventArgs> StateChanged;

            public bool IsProductConnected { get; set; }

            public bool IsReady { get; set; }

            public void Raise(OmsiState state)
            {
                this.StateChanged(this, new OmsiStateChangedEventArgs(state));
            }

            public Connection GetConnection()
            {
                throw new NotSupportedException();
            }

            public OmsiExtended GetExtended()
            {
                throw new NotSupportedException();
            }
        }

        private sealed class NoDefinitionsAccessor : IProductAccessor
        {
            public event EventHandler<UserInteractionEventArgs> UserInteraction { add { } remove { } }

            public event EventHandler<ProgressEventArgs> TestProgressChanged { add { } remove { } }

            public ICollection<Test> RetrieveTestDefinitions()
            {
                return new Test[0];
            }

            public void RunHardwareTest(Test test)
            {
                throw new NotSupportedException();
            }
        }
    }
}
