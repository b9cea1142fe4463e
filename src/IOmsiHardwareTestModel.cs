using System;
using Nokia.CareSuite.Reporting.ActionReporting;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest
{
    /// <summary>
    /// The model side of the plug-in; being IActivatable ties its work to when the plug-in is
    /// activated.
    /// </summary>
    internal interface IOmsiHardwareTestModel : IActivatable
    {
        /// <summary>
        /// Listeners get the connection state and the current tests together, so both can be judged
        /// at the same time.
        /// </summary>
        event EventHandler<TestingAvailabilityChangedEventArgs> TestingAvailabilityChanged;

        /// <summary>
        /// Gets OMSI connection.
        /// </summary>
        IProductAccessor ProductAccessor { get; }

        /// <summary>
        /// Gets the action reporting instance.
        /// </summary>
        IActionReporting ReportSender { get; }
    }
}
