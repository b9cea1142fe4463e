/*
 * Reports that a hardware test has completed, together with the exception it ended with, if any.
 */
using System;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest
{
    public sealed class TestCompletedEventArgs : EventArgs
    {
        public Exception Exception { get; private set; }

        /// <summary>
        /// Leaves Exception null.
        /// </summary>
        public TestCompletedEventArgs()
            : this(null)
        {
        }

        public TestCompletedEventArgs(Exception exception)
        {
            Exception = exception;
        }
    }
}
