namespace Generic_RFID.Models
{
    /// <summary>
    /// A tag type as the reader reports it: the two hex digits in front of a tag ID.
    /// </summary>
    public class TransponderType
    {
        public TransponderType(byte type)
        {
            this.Type = type;
        }

        public byte Type { get; private set; }

        /// <summary>
        /// Types 0x13, 0x15 and 0x17 carry a decimal number (5, 10 or 15 digits, padded with spaces)
        /// instead of hex digits.
        /// </summary>
        public static bool IsDecimal(byte tagType)
        {
            return tagType == 0x13 || tagType == 0x15 || tagType == 0x17;
        }

        public override string ToString()
        {
            return this.Type.ToString("X2");
        }
    }
}
