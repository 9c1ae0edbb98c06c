namespace Lid57xHistoryExtractor.Events
{
    /// <summary>
    /// Progress of an action: Progress steps of Goal done.
    /// </summary>
    public class ProgressEventArgs : System.EventArgs
    {
        public ProgressEventArgs(string action, int progress, int goal)
        {
            this.Action = action;
            this.Progress = progress;
            this.Goal = goal;
        }

        public string Action { get; private set; }

        public int Progress { get; private set; }

        public int Goal { get; private set; }
    }

    /// <summary>
    /// Defines a delegate used to handle an <see cref="ProgressEventArgs"/> from and object implementing <see cref="INotifyProgressChanged"/>.
    /// </summary>
    public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

    /// <summary>
    /// Severity of a notification, from Info at the lowest to Error at the highest.
    /// </summary>
    public enum NotificationLevel
    {
        Info = 0,
        Warning = 1,
        Error = 2
    }

    /// <summary>
    /// Defines a delegate used to handle a <see cref="NotifyEventArgs"/> from an <see cref="INotify"/> object.
    /// </summary>
    public delegate void NotifyEventHandler(object sender, NotifyEventArgs e);
}
