using System;
using Generic_RFID.Models;

namespace Generic_RFID.Utilities.ReaderProcess
{
    public enum ErrorReasons
    {
        Button,
        LowBattery,
        Busy
    }

    /// <summary>
    /// The end of one software trigger: TagRead tells whether a tag was read while the field was on.
    /// </summary>
    public class SoftwareTriggerResult : TagReadEventArgs
    {
        public SoftwareTriggerResult()
        {
        }

        public SoftwareTriggerResult(Transponder tag)
        {
            this.TagInfo = tag;
            this.TagRead = true;
        }

        public bool TagRead { get; private set; }
    }

    /// <summary>
    /// Turns the reader's field on from the PC ("Q" + duration in tenths of a second) and waits for
    /// the end of the read: a tag frame read meanwhile, then "Q...OK". The other replies are errors:
    /// "QNO" the reader is busy, "QBUTTON" its own scan button was pressed, "QBATTERY" the battery
    /// is low or missing.
    /// </summary>
    public class SoftwareTrigger : BaseReaderProcess<object, SoftwareTriggerResult>
    {
        public class ErrorEventArgs : EventArgs
        {
            public ErrorEventArgs(ErrorReasons reason)
            {
                this.Reason = reason;
            }

            public ErrorReasons Reason { get; private set; }
        }

        public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

        public event ErrorEventHandler Error;

        private const byte Duration = 0xff;
        private TagReadEventArgs tag;

        public SoftwareTrigger(Communicator rfid) : base(rfid)
        {
            this.rfid.TagRead += this.TagReadHandler;
        }

        public override void Start(object input = null)
        {
            this.tag = null;
            this.rfid.Write(this.rfid.ConnectedReader.StartSoftwareTrigger(Duration));
        }

        public override void TagReadHandler(object sender, TagReadEventArgs e)
        {
            this.tag = e;
        }

        public override void ResponseReceivedHandler(object sender, char[] data)
        {
            string reply = new string(data);
            if (!reply.StartsWith(this.rfid.ConnectedReader.SoftwareTrigger))
                return;
            if (reply.EndsWith(this.rfid.ConnectedReader.CommandOk))
            {
                this.ProcessFinished(this.tag == null ? new SoftwareTriggerResult() : new SoftwareTriggerResult(this.tag.TagInfo));
            }
            else
            {
                ErrorReasons reason = reply.Contains("BUTTON") ? ErrorReasons.Button
                    : reply.Contains("BATTERY") ? ErrorReasons.LowBattery : ErrorReasons.Busy;
                this.Error?.Invoke(this, new ErrorEventArgs(reason));
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            this.rfid.TagRead -= this.TagReadHandler;
        }
    }
}
