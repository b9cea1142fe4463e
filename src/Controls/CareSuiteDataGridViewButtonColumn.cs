using System.Windows.Forms;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest.Controls
{
    /// <summary>
    /// Custom column class to act as a holder for a button
    /// </summary>
    public sealed class CareSuiteDataGridViewButtonColumn : DataGridViewColumn
    {
        /// <summary>
        /// The button cell is the template from which every new cell in this column is cloned.
        /// </summary>
        public CareSuiteDataGridViewButtonColumn()
            : base(new CareSuiteDataGridViewButtonCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Ensure that the cell used for the template is a CareSuiteDataGridViewButtonCell.
                if (!(value is CareSuiteDataGridViewButtonCell))
                {
                    throw new System.InvalidCastException("CellTemplate must be of type CareSuiteDataGridViewButtonCell");
                }
                base.CellTemplate = value;
            }
        }
    }
}
