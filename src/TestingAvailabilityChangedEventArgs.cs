/*
 * Event data for TestingAvailabilityChanged, holding whether a product is connected and a test
 * collection, both fixed at construction.
 */
using System;
using System.Collections.Generic;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest
{
    internal sealed class TestingAvailabilityChangedEventArgs : EventArgs
    {
        public bool IsProductConnected { get; private set; }

        public ICollection<Test> Tests { get; private set; }

        public TestingAvailabilityChangedEventArgs(
            bool productConnected,
            ICollection<Test> tests)
        {
            IsProductConnected = productConnected;
            // The collection is stored as given, not copied.
            Tests = tests;
        }
    }
}
