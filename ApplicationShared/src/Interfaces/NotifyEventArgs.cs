/*
 * Carries one notification: a type string plus an optional payload, severity level, reply callback
 * and extra context object. All values are set only through the constructors because every setter
 * is private, so an instance cannot change after it is built.
 */
using System;

namespace ApplicationShared.Interfaces
{
    public class NotifyEventArgs
    {
        public NotifyEventArgs(string type)
        {
            this.Type = type;
            this.Level = NotificationLevel.Information;
        }

        /// <summary>
        /// Used when the receiver must answer: Callback lets it pass a bool back to the owner, and
        /// Level is fixed at Information.
        /// </summary>
        public NotifyEventArgs(string type, Action<bool> callback, object extra)
        {
            this.Type = type;
            this.Level = NotificationLevel.Information;
            this.Callback = callback;
            this.Extra = extra;
        }

        /// <summary>
        /// Unlike the other constructors, this one never assigns Level, so Level keeps the enum's
        /// default value.
        /// </summary>
        public NotifyEventArgs(string type, object parameter)
        {
            this.Type = type;
            this.Parameter = parameter;
        }

        public NotifyEventArgs(string type, NotificationLevel level)
        {
            this.Type = type;
            this.Level = level;
        }

        public NotifyEventArgs(string type, object parameter, NotificationLevel level)
        {
            this.Type = type;
            this.Parameter = parameter;
            this.Level = level;
        }

        public string Type
        {
            get;
            private set;
        }

        public object Parameter
        {
            get;
            private set;
        }

        public NotificationLevel Level
        {
            get;
            private set;
        }

        /// <summary>
        /// Delegate response to owner
        /// </summary>
        public Action<bool> Callback
        {
            get;
            private set;
        }

        /// <summary>
        /// Other context
        /// </summary>
        public object Extra
        {
            get;
            private set;
        }
    }
}
