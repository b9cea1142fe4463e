// Stand-in for the host's action-reporting service contracts; the service itself is outside code.
namespace Nokia.CareSuite.Reporting.ActionReporting
{
    public enum ActionStatus
    {
        Information
    }

    /// <summary>
    /// One entry of the action log: which feature did what, with what status.
    /// </summary>
    public sealed class ActionReport
    {
        public ActionReport(string feature, string action, ActionStatus status, string text)
        {
            this.Feature = feature;
            this.Action = action;
            this.Status = status;
            this.Text = text;
        }

        public string Feature { get; private set; }

        public string Action { get; private set; }

        public ActionStatus Status { get; private set; }

        public string Text { get; private set; }
    }

    public interface IActionReporting
    {
        void Send(ActionReport report);
    }
}
