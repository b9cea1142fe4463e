/*
 * Builds one grid row for a test from three cells: a name text cell, a play-button cell and a
 * details text cell, in that order. A click on the button cell is passed on as TestSelected,
 * carrying this row's test. Enabled reads and writes the button cell's enabled state.
 */
using System;
using System.Windows.Forms;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest.Controls
{
    sealed class CareSuiteDataGridViewHardwareTestRow : DataGridViewRow
    {
        private readonly Test test;
        private readonly bool testEnabled;

        private readonly DataGridViewTextBoxCell nameCell;
        private readonly CareSuiteDataGridViewButtonCell buttonCell;
        private readonly DataGridViewTextBoxCell detailsCell;

        public event EventHandler<TestSelectedEventArgs> TestSelected;

        public CareSuiteDataGridViewHardwareTestRow(Test test, bool testEnabled)
        {
            this.test = test;
            this.testEnabled = testEnabled;

            nameCell = new DataGridViewTextBoxCell();
            buttonCell = new CareSuiteDataGridViewButtonCell();
            detailsCell = new DataGridViewTextBoxCell();

            // Must run after the three cells are created, because it fills them and adds them; the
            // add order must match the grid's name, button and details columns.
            InitializeComponent();
        }

        public Test Test { get { return test; } }
        public bool Enabled 
        {
            get { return buttonCell.ButtonEnabled; }
            set
            {
                // Returns early when the state is unchanged, so setting the same value does
                // nothing.
                if (buttonCell.ButtonEnabled == value) { return; }
                buttonCell.ButtonEnabled = value;
            }
        }

        private void InitializeComponent()
        {
            nameCell.Value = test.Name;
            detailsCell.Value = test.Details;
            buttonCell.ButtonEnabled = testEnabled;
            buttonCell.ButtonClicked += HandleCellButtonClicked;

            Cells.Add(nameCell);
            Cells.Add(buttonCell);
            Cells.Add(detailsCell);
        }

        private void HandleCellButtonClicked(object sender, System.EventArgs e)
        {
            OnTestSelected();
        }

        private void OnTestSelected()
        {
            // Copies the handler to a local, so an unsubscribe between the null check and the call
            // cannot leave a null delegate.
            EventHandler<TestSelectedEventArgs> handler = TestSelected;
            if (handler != null)
            {
                handler(this, new TestSelectedEventArgs(test));
            }
        }
    }
}
