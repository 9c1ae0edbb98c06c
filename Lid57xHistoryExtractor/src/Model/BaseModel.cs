/*
 * A base for the models that adds ProgressChanged and PropertyChanged to the Notify event
 * inherited from Notifier. Each On method raises its event with this model as sender and skips it
 * when nothing is subscribed.
 */
using Lid57xHistoryExtractor.Events;
using Lid57xHistoryExtractor.Interfaces;
using System.ComponentModel;

namespace Lid57xHistoryExtractor.Model
{
    public abstract class BaseModel : Notifier, INotifyProgressChanged, INotifyPropertyChanged
    {
        public event ProgressEventHandler ProgressChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnProgressChanged(string action, int progress, int goal)
        {
            if (ProgressChanged != null)
            {
                ProgressChanged(this, new ProgressEventArgs(action, progress, goal));
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
