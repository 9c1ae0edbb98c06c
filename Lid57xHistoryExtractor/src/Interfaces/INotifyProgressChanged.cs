/*
 * Declares the ProgressChanged event by which an object reports the step progress of an action.
 */
using Lid57xHistoryExtractor.Events;

namespace Lid57xHistoryExtractor.Interfaces
{
    interface INotifyProgressChanged
    {

        // Accessors
        event ProgressEventHandler ProgressChanged;
    }
}
