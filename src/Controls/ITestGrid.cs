/*
 * Contract for a grid that lists tests, enables or disables them by name, and raises TestSelected.
 */
using System;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest.Controls
{
    public interface ITestGrid
    {
        event EventHandler<TestSelectedEventArgs> TestSelected;

        void AddTest(Test test, bool testEnabled);
        void ClearTests();
        void SetTestEnabled(string testName, bool enabled);
    }
}
