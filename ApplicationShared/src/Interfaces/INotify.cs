namespace ApplicationShared.Interfaces
{
    /// <summary>
    /// A view-model that sends notifications (messages, questions) to its view.
    /// </summary>
    public interface INotify
    {
        event NotifyEventHandler NotificationSent;
    }
}
