using System.Windows.Forms;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest.Controls
{
    /// <summary>
    /// The grid the test list is shown in; the designer sets its look.
    /// </summary>
    public sealed class CareSuiteDataGridView : DataGridView
    {
    }
}
