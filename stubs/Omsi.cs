// Stand-in for the phone-connection library's contracts: the connection the host hands in, its
// state, and the event arguments of a manual test. The library itself is outside code.
using System;

namespace Nokia.CareSuite.ProductAdaptation
{
    using Nokia.Omsi.Data;
    using Nokia.Omsi.Extended.v10;

    public interface IOmsi
    {
        event EventHandler<OmsiStateChangedEventArgs> StateChanged;

        bool IsProductConnected { get; }

        bool IsReady { get; }

        Connection GetConnection();

        OmsiExtended GetExtended();
    }

    public sealed class OmsiState
    {
        public OmsiState(bool isProductConnected, bool isReady)
        {
            this.IsProductConnected = isProductConnected;
            this.IsReady = isReady;
        }

        public bool IsProductConnected { get; private set; }

        public bool IsReady { get; private set; }
    }

    public sealed class OmsiStateChangedEventArgs : EventArgs
    {
        public OmsiStateChangedEventArgs(OmsiState newState)
        {
            this.NewState = newState;
        }

        public OmsiState NewState { get; private set; }
    }
}

namespace Nokia.Omsi
{
    public enum ChoiceSet
    {
        ReadyToPowerOn
    }

    public enum ChoiceId
    {
        None,
        Ok
    }

    /// <summary>
    /// A question the phone asks during a test; the listener answers by setting ChoiceIdResult.
    /// </summary>
    public sealed class UserInteractionEventArgs : EventArgs
    {
        public UserInteractionEventArgs(ChoiceSet choiceSet)
        {
            this.ChoiceSet = choiceSet;
            this.ChoiceIdResult = ChoiceId.None;
        }

        public ChoiceSet ChoiceSet { get; private set; }

        public ChoiceId ChoiceIdResult { get; set; }
    }

    public sealed class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(string activityName, int totalActionProgress)
        {
            this.ActivityName = activityName;
            this.TotalActionProgress = totalActionProgress;
        }

        public string ActivityName { get; private set; }

        public int TotalActionProgress { get; private set; }
    }
}

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// The open link to a phone; IsOpen follows whether the phone is connected.
    /// </summary>
    public sealed class Connection
    {
        public bool IsOpen { get; internal set; }
    }
}
