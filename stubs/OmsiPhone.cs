// Stand-in for the phone a host's connection library reaches through a cable: connecting and
// disconnecting it changes its state and raises StateChanged. The device itself is not rebuilt.
using System;

namespace Nokia.CareSuite.ProductAdaptation
{
    using Nokia.Omsi.Data;
    using Nokia.Omsi.Extended.v10;

    public sealed class OmsiPhone : IOmsi
    {
        private readonly Connection connection = new Connection();
        private readonly OmsiExtended extended = new OmsiExtended();

        public OmsiPhone(bool connected)
        {
            this.connection.IsOpen = connected;
        }

        public event EventHandler<OmsiStateChangedEventArgs> StateChanged;

        public bool IsProductConnected
        {
            get { return this.connection.IsOpen; }
        }

        public bool IsReady
        {
            get { return this.connection.IsOpen; }
        }

        /// <summary>
        /// Plugs the cable in or pulls it out; a connected phone is ready at once.
        /// </summary>
        public void SetConnected(bool connected)
        {
            this.connection.IsOpen = connected;
            EventHandler<OmsiStateChangedEventArgs> handler = this.StateChanged;
            if (handler != null)
            {
                handler(this, new OmsiStateChangedEventArgs(new OmsiState(this.IsProductConnected, this.IsReady)));
            }
        }

        public Connection GetConnection()
        {
            return this.connection;
        }

        public OmsiExtended GetExtended()
        {
            return this.extended;
        }
    }
}
