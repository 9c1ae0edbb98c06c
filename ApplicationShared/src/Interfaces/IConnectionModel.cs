using System.ComponentModel;

namespace ApplicationShared.Interfaces
{
    /// <summary>
    /// A view-model with a reader connection on a COM port, driven by the ComportRibbonControl.
    /// </summary>
    public interface IConnectionModel : INotifyPropertyChanged
    {
        event ConnectionChangedEventHandler ConnectionChanged;

        string RfidFirmware { get; }

        void Connect(string port);

        void Disconnect();

        void Disconnect(bool fromButton);

        bool IsConnected();

        string GetPortName();
    }
}
