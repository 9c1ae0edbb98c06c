using System;

namespace Lid57xHistoryExtractor.Events
{
    /// <summary>
    /// A user-facing message: a descriptive text, a short text (the caption) and its level. The
    /// constructor with an exception gives Error, the others Info unless a level is given.
    /// </summary>
    public class NotifyEventArgs : EventArgs
    {
        public NotifyEventArgs(string descriptiveMessage, string shortMessage)
            : this(descriptiveMessage, shortMessage, NotificationLevel.Info)
        {
        }

        public NotifyEventArgs(string descriptiveMessage, string shortMessage, NotificationLevel level)
        {
            this.DescriptiveMessage = descriptiveMessage;
            this.ShortMessage = shortMessage;
            this.Level = level;
        }

        public NotifyEventArgs(string descriptiveMessage, string shortMessage, Exception sourceException)
            : this(descriptiveMessage, shortMessage, NotificationLevel.Error)
        {
            this.SourceException = sourceException;
        }

        /// <summary>
        /// Copy, for re-sending the same message under another sender.
        /// </summary>
        public NotifyEventArgs(NotifyEventArgs args)
            : this(args.DescriptiveMessage, args.ShortMessage, args.Level)
        {
            this.SourceException = args.SourceException;
        }

        public bool HasException
        {
            get
            {
                return SourceException != null;
            }
        }

        public Exception SourceException { get; private set; }

        public string DescriptiveMessage { get; private set; }

        public string ShortMessage { get; private set; }

        public NotificationLevel Level { get; private set; }
    }
}
