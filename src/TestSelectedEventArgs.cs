/*
 * Event data naming the Test that was selected, as carried by TestSelected events.
 */
using System;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest
{
    public sealed class TestSelectedEventArgs : EventArgs
    {
        public Test Test { get; private set; }

        public TestSelectedEventArgs(Test test)
        {
            Test = test;
        }
    }
}
