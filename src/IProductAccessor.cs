/*
 * Product connection contract that returns the available test definitions, runs a single test, and
 * raises user interaction and progress events.
 */
using System;
using System.Collections.Generic;
using Nokia.Omsi;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest
{
    public interface IProductAccessor
    {
        event EventHandler<UserInteractionEventArgs> UserInteraction;
        event EventHandler<ProgressEventArgs> TestProgressChanged;
        ICollection<Test> RetrieveTestDefinitions();
        void RunHardwareTest(Test test);
    }
}
