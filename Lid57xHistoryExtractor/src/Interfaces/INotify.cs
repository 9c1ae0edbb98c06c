/*
 * Declares the Notify event by which an object reports messages to listeners.
 */
using Lid57xHistoryExtractor.Events;

namespace Lid57xHistoryExtractor.Interfaces
{
    internal interface INotify
    {
        event NotifyEventHandler Notify;
    }
}
