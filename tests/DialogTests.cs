using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Nokia.CareSuite.PlugIns.OmsiHardwareTest.Dialogs;
using Nokia.CareSuite.PlugIns.OmsiHardwareTest.Properties;
using Nokia.CareSuite.ProductAdaptation;
using Nokia.CareSuite.Reporting.ActionReporting;
using Nokia.CareSuite.UI.Controls;
using Nokia.CareSuite.UI.Controls.WarningDialog;
using Xunit;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest.Tests
{
    public class DialogTests
    {
        [Fact]
        public void StartReportsRunsTheTestOnThePhoneAndShowsItsProgressThenSuccess()
        {
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            var seen = new List<string>();
            try
            {
                using (var dialog = new Dialog(new OmsiPhone(true)))
                {
                    new Script()
                        .Then(() => dialog.View.Visible)
                        .Then(() => dialog.Start.PerformClick())
                        .Then(() => { seen.Add(dialog.Status.Text); return dialog.Status.ProgressBarState == ProgressBarState.Success; })
                        .Then(() => dialog.View.CloseWorkerDialog())
                        .Run(() => dialog.View.ShowDialog());

                    Assert.Equal(Resources.HardwareTest_TestCompletedMessage, dialog.Status.Text);
                    Assert.Equal(100, dialog.Status.Value);
                    Assert.True(dialog.Start.Enabled);
                }
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Equal("Hardware Test | Start Test | Information | Hardware Test was started by user" + Environment.NewLine, output.ToString());
            Assert.Contains("Verify that the light is on.", seen);
        }

        [Fact]
        public void AFailingRunShowsTheFailureInTheErrorState()
        {
            var phone = new OmsiPhone(true);
            using (var dialog = new Dialog(phone))
            {
                phone.SetConnected(false);
                new Script()
                    .Then(() => dialog.View.Visible)
                    .Then(() => dialog.Start.PerformClick())
                    .Then(() => dialog.Status.ProgressBarState == ProgressBarState.Error)
                    .Then(() => dialog.View.CloseWorkerDialog())
                    .Run(() => dialog.View.ShowDialog());

                Assert.Equal(Resources.HardwareTest_TestFailedMessage, dialog.Status.Text);
                Assert.True(dialog.Start.Enabled);
            }
        }

        [Fact]
        public void CloseWhenIdleClosesAtOnce()
        {
            using (var dialog = new Dialog(new OmsiPhone(true)))
            {
                new Script()
                    .Then(() => dialog.View.Visible)
                    .Then(() => dialog.Close.PerformClick())
                    .Run(() => dialog.View.ShowDialog());
            }
        }

        [Fact]
        public void CloseWhileBusyAsksAndOnlyYesCloses()
        {
            using (var dialog = new Dialog(new OmsiPhone(true)))
            {
                new Script()
                    .Then(() => dialog.View.Visible)
                    .Then(() => dialog.Start.PerformClick())
                    .Then(() => dialog.Status.Text == "Verify that the light is on.")
                    .Then(() => dialog.Close.PerformClick())
                    .Then(() => Answer(DialogResult.No))
                    .Then(() => dialog.Status.Text == Resources.HardwareTest_TestCompletedMessage)
                    .Then(() => dialog.Start.PerformClick())
                    .Then(() => dialog.Status.Text == "Verify that the light is on.")
                    .Then(() => dialog.Close.PerformClick())
                    .Then(() => Answer(DialogResult.Yes))
                    .Run(() => dialog.View.ShowDialog());
            }
        }

        /// <summary>
        /// Clicks the button giving result on the open in-progress warning; false while none is open.
        /// </summary>
        private static bool Answer(DialogResult result)
        {
            WarningDialog warning = Application.OpenForms.OfType<WarningDialog>().FirstOrDefault(form => form.Visible);
            if (warning == null)
            {
                return false;
            }

            Assert.Contains(warning.Controls.OfType<Label>(), label => label.Text == Resources.HardwareTest_Warning_TestInProgressOnClose);
            warning.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(button => button.DialogResult == result).PerformClick();
            return true;
        }

        /// <summary>
        /// The test dialog for "Assistant Light and LCD" on the phone, as the page creates it.
        /// </summary>
        private sealed class Dialog : IDisposable
        {
            public Dialog(OmsiPhone phone)
            {
                var accessor = new ProductAccessor(phone);
                this.View = new HardwareTestDialogView(accessor.RetrieveTestDefinitions().First(), accessor, new ConsoleActionReporting());
            }

            public HardwareTestDialogView View { get; private set; }

            public Button Start
            {
                get { return Ui.Field<Button>(this.View, "startButton"); }
            }

            public Button Close
            {
                get { return Ui.Field<Button>(this.View, "closeButton"); }
            }

            public StatusProgressBar Status
            {
                get { return Ui.Field<PlugInStatus>(this.View, "testStatus").ProgressBar; }
            }

            public void Dispose()
            {
                this.View.Dispose();
            }
        }
    }
}
