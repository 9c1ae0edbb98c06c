using System;
using Generic_RFID.Models;

namespace Generic_RFID.Utilities.ReaderProcess
{
    /// <summary>
    /// A job run against a connected reader: Start sends its command, the reader's replies arrive
    /// through ResponseReceivedHandler until the job calls ProcessFinished. Dispose stops listening.
    /// </summary>
    public abstract class BaseReaderProcess<TIn, TOut> : IDisposable where TIn : class
    {
        public delegate void FinishedEventHandler(object sender, TOut e);

        public event FinishedEventHandler Finished;
        public event FileProgressChangedEventHandler ProgressUpdate;

        protected Communicator rfid;

        protected BaseReaderProcess(Communicator rfid)
        {
            this.rfid = rfid;
            this.rfid.ResponseReceived += this.ResponseReceivedHandler;
        }

        public abstract void Start(TIn input = null);

        public abstract void ResponseReceivedHandler(object sender, char[] data);

        public abstract void TagReadHandler(object sender, TagReadEventArgs e);

        protected void ProcessFinished(TOut result)
        {
            this.Finished?.Invoke(this, result);
        }

        protected void OnProgress(int progress, int max)
        {
            this.ProgressUpdate?.Invoke(this, progress, max);
        }

        public virtual void Dispose()
        {
            this.rfid.ResponseReceived -= this.ResponseReceivedHandler;
        }
    }
}
