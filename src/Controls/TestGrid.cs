/*
 * Hosts the three-column test grid and lets code on any thread add tests, clear them or enable
 * them. Each public method calls itself again on the UI thread through Invoke when it is called
 * from another thread. Every added row's TestSelected is raised again from this control with the
 * same args, so subscribers get the grid as sender.
 */
using System;
using System.Windows.Forms;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest.Controls
{
    public sealed partial class TestGrid : UserControl, ITestGrid
    {
        public TestGrid()
        {
            InitializeComponent();
        }

        public event EventHandler<TestSelectedEventArgs> TestSelected;

        public void AddTest(Test test, bool testEnabled)
        {
            if (InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has added the row.
                Invoke(new MethodInvoker(delegate { AddTest(test, testEnabled); }));
                return;
            }

            CareSuiteDataGridViewHardwareTestRow testRow = new CareSuiteDataGridViewHardwareTestRow(test, testEnabled);
            testRow.TestSelected += HandleTestSelected;
            testDataGrid.Rows.Add(testRow);
        }

        public void ClearTests()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(ClearTests));
                return;
            }

            testDataGrid.Rows.Clear();
        }

        public void SetTestEnabled(string testName, bool enabled)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate { SetTestEnabled(testName, enabled); }));
                return;
            }

            // Updates every row whose test name equals testName (an ordinal, case-sensitive
            // comparison), so duplicate names are all toggled. A name with no match changes
            // nothing.
            foreach (DataGridViewRow row in testDataGrid.Rows)
            {
                // Rows that are not hardware test rows are skipped.
                CareSuiteDataGridViewHardwareTestRow hardwareTestRow = row as CareSuiteDataGridViewHardwareTestRow;
                if (hardwareTestRow != null && hardwareTestRow.Test.Name.Equals(testName))
                {
                    hardwareTestRow.Enabled = enabled;
                }
            }
        }

        private void HandleTestSelected(object sender, TestSelectedEventArgs e)
        {
            OnTestSelected(e);
        }

        private void OnTestSelected(TestSelectedEventArgs args)
        {
            EventHandler<TestSelectedEventArgs> selectedHandler = TestSelected;
            if (selectedHandler != null)
            {
                selectedHandler(this, args);
            }
        }
    }
}
