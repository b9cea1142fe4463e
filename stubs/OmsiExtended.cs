// Stand-in for the phone-connection library's extended interface, through which a manual test is
// run on the phone. The library itself is outside code.
using System;

namespace Nokia.Omsi.Extended.v10
{
    using Nokia.Omsi.Data;

    public class OmsiExtended
    {
        public event EventHandler<UserInteractionEventArgs> UserInteractionEvent;

        public event EventHandler<ProgressEventArgs> PhoneManualTestProgress;

        public void PhoneManualTest(Connection connection, byte[] data)
        {
            throw new NotSupportedException();
        }
    }
}
