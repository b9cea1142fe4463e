// Stand-in report sink for the host's action-reporting service: writes each report as one line on
// standard output.
using System;

namespace Nokia.CareSuite.Reporting.ActionReporting
{
    public sealed class ConsoleActionReporting : IActionReporting
    {
        public void Send(ActionReport report)
        {
            Console.WriteLine("{0} | {1} | {2} | {3}", report.Feature, report.Action, report.Status, report.Text);
        }
    }
}
