/*
 * Puts callbacks on the .NET thread pool behind the ISystemContext interface.
 */
using System;
using System.Threading;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest
{
    internal interface ISystemContext
    {
        bool QueueUserWorkItem(EventHandler callback);
    }

    internal sealed class SystemContext : ISystemContext
    {
        public bool QueueUserWorkItem(EventHandler callback)
        {
            // Wraps the callback as a WaitCallback that passes this context as sender and
            // EventArgs.Empty.
            return ThreadPool.QueueUserWorkItem(
                _ => callback(this, EventArgs.Empty));
        }
    }
}
