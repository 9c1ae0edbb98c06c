/*
 * Connects the view model to a simulated reader lacking custom-name support, collects each
 * notification it raises, and checks for a single error refusal with the model left disconnected.
 */
using System.Collections.Generic;
using ApplicationShared.Interfaces;
using Reader_CN_Upload.ViewModels;
using Reader_CN_Upload.Views;
using Tests.GenericRfid;
using Xunit;

namespace Tests.ReaderCNUpload
{
    /// <summary>
    /// Reader_CN_Upload's connect against the simulated reader: a reader without custom names is refused.
    /// </summary>
    public class ConnectTests
    {
        [Fact]
        public void ReaderWithoutCustomNamesIsRefusedAndLeftDisconnected()
        {
            using (var session = SimulatedReader.Start("version=L650665V2.00", "config=60"))
            using (var form = new ReaderCNUploader())
            {
                var model = new ReaderUploadViewModel(form);
                var sent = new List<NotifyEventArgs>();
                // The handler is attached before Connect so that notifications raised during the
                // connect are captured.
                model.NotificationSent += (s, e) => sent.Add(e);

                model.Connect(session.PortName);

                NotifyEventArgs refusal = Assert.Single(sent);
                Assert.Equal(ReaderUploadViewModel.ReaderCustomnamesNotSupported, refusal.Type);
                // The expected parameter is the version with a leading V, not the raw version=
                // text given to the simulator.
                Assert.Equal("VL650665V2.00", refusal.Parameter);
                Assert.Equal(NotificationLevel.Error, refusal.Level);
                Assert.False(model.IsConnected());
            }
        }
    }
}
