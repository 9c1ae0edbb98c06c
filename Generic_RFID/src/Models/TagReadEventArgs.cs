using System;

namespace Generic_RFID.Models
{
    /// <summary>
    /// A tag frame received from the reader.
    /// </summary>
    public class TagReadEventArgs : EventArgs
    {
        protected TagReadEventArgs()
        {
        }

        public TagReadEventArgs(byte[] tagId, byte tagType)
        {
            this.TagInfo = new Transponder(tagId, tagType, "");
        }

        public Transponder TagInfo { get; protected set; }
    }
}
