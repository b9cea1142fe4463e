/*
 * Reports whether hardware testing is possible and, if it is, which tests exist. Activate
 * subscribes to the omsi state changes and raises TestingAvailabilityChanged at once for the
 * current state. Each later state change raises it again until Deactivate unsubscribes. Testing
 * counts as available only when a product is both connected and ready, and only then are test
 * definitions loaded through the product accessor.
 */
namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest
{
    using System;
    using System.Collections.Generic;

    using Nokia.CareSuite.Reporting.ActionReporting;
    using Nokia.CareSuite.ProductAdaptation;

    internal sealed class OmsiHardwareTestModel : IOmsiHardwareTestModel, IActivatable
    {
        private readonly IProductAccessor productAccessor;
        private readonly IActionReporting reportSender;
        private readonly IOmsi omsi;

        /// <summary>
        /// This builds a ProductAccessor over the same omsi, which throws ArgumentNullException
        /// when omsi is null.
        /// </summary>
        public OmsiHardwareTestModel(IOmsi omsi, IActionReporting reportSender)
            : this(omsi, reportSender, new ProductAccessor(omsi))
        {
        }

        internal OmsiHardwareTestModel(IOmsi omsi, IActionReporting reportSender, IProductAccessor productAccessor)
        {
            this.omsi = omsi;
            this.reportSender = reportSender;
            this.productAccessor = productAccessor;
        }

        public event EventHandler<TestingAvailabilityChangedEventArgs> TestingAvailabilityChanged;

        public IProductAccessor ProductAccessor
        {
            get
            {
                return this.productAccessor;
            }
        }

        public IActionReporting ReportSender
        {
            get
            {
                return this.reportSender;
            }
        }

        public void Activate()
        {
            // Subscribing before the first raise means a state change in between is not lost. Each
            // Activate adds one subscription, so it must be paired with one Deactivate.
            this.omsi.StateChanged += this.HandleOmsiStateChanged;

            this.RaiseTestingAvailabilityChangedEvent(this.omsi.IsProductConnected && this.omsi.IsReady);
        }

        public void Deactivate()
        {
            this.omsi.StateChanged -= this.HandleOmsiStateChanged;
        }

        private void HandleOmsiStateChanged(object sender, OmsiStateChangedEventArgs e)
        {
            this.RaiseTestingAvailabilityChangedEvent(e.NewState.IsProductConnected && e.NewState.IsReady);
        }

        /// <summary>
        /// The flag combines connected and ready. For example, a product that is connected but not
        /// ready gives false and a null test collection. Definitions are reloaded on every raise.
        /// </summary>
        private void RaiseTestingAvailabilityChangedEvent(bool productConnected)
        {
            ICollection<Test> tests = null;

            if (productConnected)
            {
                tests = this.productAccessor.RetrieveTestDefinitions();
            }

            var args = new TestingAvailabilityChangedEventArgs(productConnected, tests);

            this.OnTestingAvailabilityChanged(args);
        }

        private void OnTestingAvailabilityChanged(TestingAvailabilityChangedEventArgs args)
        {
            // The handler is copied to a local so an unsubscribe after the null check cannot leave
            // a null delegate to call.
            EventHandler<TestingAvailabilityChangedEventArgs> handler = this.TestingAvailabilityChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }
    }
}
