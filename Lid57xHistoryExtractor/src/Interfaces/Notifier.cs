/*
 * A base class that raises the Notify event for its subclasses. Each OnNotify overload builds a
 * NotifyEventArgs from its arguments, with this object as sender. It does nothing when no handler
 * is attached. The overload taking existing args lets a parent model forward a sub-model's
 * notification as its own.
 */
using Lid57xHistoryExtractor.Events;
using System;

namespace Lid57xHistoryExtractor.Interfaces
{
    public abstract class Notifier : INotify
    {
        // Accessors
        public event NotifyEventHandler Notify;

        protected void OnNotify(string descriptiveMessage, string shortMessage)
        {
            if (Notify != null)
            {
                Notify(this, new NotifyEventArgs(descriptiveMessage, shortMessage));
            }
        }

        protected void OnNotify(string descriptiveMessage, string shortMessage, NotificationLevel level)
        {
            if (Notify != null)
            {
                Notify(this, new NotifyEventArgs(descriptiveMessage, shortMessage, level));
            }
        }

        protected void OnNotify(string descriptiveMessage, string shortMessage, Exception sourceException)
        {
            if (Notify != null)
            {
                Notify(this, new NotifyEventArgs(descriptiveMessage, shortMessage, sourceException));
            }
        }

        protected void OnNotify(NotifyEventArgs args)
        {
            if (Notify != null)
            {
                Notify(this, new NotifyEventArgs(args));
            }
        }
    }
}
