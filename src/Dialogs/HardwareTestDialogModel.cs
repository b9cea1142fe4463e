/*
 * Runs one hardware test on a worker thread and reports when it starts and how it ends.
 * UserInteraction and TestProgressChanged are pass-through events: subscribing goes straight to
 * the product accessor, so handlers run on whatever thread the accessor raises them from.
 * StartHardwareTestAsync sets IsBusy and queues the run through the system context, then sends a
 * start action report. The worker clears IsBusy and raises HardwareTestCompleted with either no
 * exception or the one it caught.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Nokia.CareSuite.Reporting.ActionReporting;
using Nokia.Omsi;
using Properties = Nokia.CareSuite.PlugIns.OmsiHardwareTest.Properties;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest.Dialogs
{
    sealed class HardwareTestDialogModel : IHardwareTestDialogModel
    {
        private readonly IProductAccessor productAccessor;
        private readonly IActionReporting reportSender;
        private readonly ISystemContext systemContext;

        /// <summary>
        /// No handler list is kept here; add and remove are forwarded, so unsubscribing must go
        /// through this event to reach the accessor.
        /// </summary>
        public event EventHandler<UserInteractionEventArgs> UserInteraction
        {
            add { productAccessor.UserInteraction += value; }
            remove { productAccessor.UserInteraction -= value; }
        }

        public event EventHandler<ProgressEventArgs> TestProgressChanged
        {
            add { productAccessor.TestProgressChanged += value; }
            remove { productAccessor.TestProgressChanged -= value; }
        }
        
        public event EventHandler<TestCompletedEventArgs> HardwareTestCompleted;

        /// <summary>
        /// Uses a new SystemContext for queuing work; the internal overload lets a different
        /// context be supplied.
        /// </summary>
        public HardwareTestDialogModel(Test test, IProductAccessor productAccessor, IActionReporting reportSender)
            : this(test, productAccessor, reportSender, new SystemContext())
        {
        }

        internal HardwareTestDialogModel(Test test, IProductAccessor productAccessor, IActionReporting reportSender, ISystemContext systemContext)
        {
            // All four arguments are required; the checks run before any field is assigned.
            if (test == null) { throw new ArgumentNullException("test"); }
            if (productAccessor == null) { throw new ArgumentNullException("productAccessor"); }
            if (reportSender == null) { throw new ArgumentNullException("reportSender"); }
            if (systemContext == null) { throw new ArgumentNullException("systemContext"); }

            Test = test;
            this.productAccessor = productAccessor;
            this.reportSender = reportSender;
            this.systemContext = systemContext;
            IsBusy = false;
        }

        public Test Test { get; private set; }
        public bool IsBusy { get; private set; }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification="We have no way of knowing what type of exception will be thrown out of omsi. The exception is reported up the stack anyways in the TestCompletedEventArgs.")]
        public void StartHardwareTestAsync()
        {
            // IsBusy is set before queuing, so a Close right after Start already finds the test
            // running, even before the worker starts.
            IsBusy = true;
            systemContext.QueueUserWorkItem((o, e) =>
            {
                TestCompletedEventArgs testCompleteEventArgs = null;
                try
                {
                    productAccessor.RunHardwareTest(this.Test);
                    // On success the args carry no exception, which the completion handlers read
                    // as a passed test.
                    testCompleteEventArgs = new TestCompletedEventArgs();
                }
                catch (System.Exception ex)
                {
                    // Any exception from the test run is caught and handed to the completion event
                    // instead of being thrown on the worker thread.
                    testCompleteEventArgs = new TestCompletedEventArgs(ex);
                }
                finally
                {
                    // IsBusy is cleared before the event is raised, so completion handlers, and
                    // any later close check, already see the test as finished.
                    IsBusy = false;
                    OnHardwareTestCompleted(testCompleteEventArgs); // Must be last on this thread
                }
            });

            // The report is built and sent on the calling thread after the work is queued, so it
            // can run before or after the worker finishes. If Send throws, the test is already
            // queued.
            string reportText = string.Format(
                CultureInfo.CurrentCulture,
                Properties.Resources.HardwareTest_ActionReporting_StartTestReportText,
                this.Test.Name);
            reportSender.Send(new ActionReport(Properties.Resources.HardwareTest_DisplayName, Properties.Resources.HardwareTest_ActionReporting_StartTestAction, ActionStatus.Information, reportText));
        }

        private void OnHardwareTestCompleted(TestCompletedEventArgs eventArgs)
        {
            EventHandler<TestCompletedEventArgs> testCompletedhandler = HardwareTestCompleted;
            if (testCompletedhandler != null)
            {
                testCompletedhandler(this, eventArgs);
            }
        }
    }
}
