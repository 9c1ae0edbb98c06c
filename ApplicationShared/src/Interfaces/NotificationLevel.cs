namespace ApplicationShared.Interfaces
{
    /// <summary>
    /// How a notification is shown. None is the default, so a NotifyEventArgs built without a
    /// level is not Information.
    /// </summary>
    public enum NotificationLevel
    {
        None,
        Information,
        Warning,
        Error
    }
}
