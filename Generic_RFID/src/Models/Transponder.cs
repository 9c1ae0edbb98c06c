using System.Linq;
using System.Text;

namespace Generic_RFID.Models
{
    /// <summary>
    /// One tag: its ID bytes as Communicator and CustomNameDownload decode them, its type and its
    /// custom name.
    /// </summary>
    public class Transponder
    {
        private readonly byte[] id;

        public Transponder(byte[] id, byte type, string customName)
        {
            this.id = id;
            this.Type = new TransponderType(type);
            this.CustomName = customName;
        }

        public TransponderType Type { get; private set; }

        public string CustomName { get; private set; }

        /// <summary>
        /// The ID as the reader shows it. Hex pairs become hex digits again ({0x0A, 0x1F} gives "0A1F").
        /// A decimal type whose odd-length ID was kept as text gives that text ("12345").
        /// </summary>
        public string FriendlyString
        {
            get
            {
                if (TransponderType.IsDecimal(this.Type.Type) && this.id.All(b => b == ' ' || (b >= '0' && b <= '9')))
                    return Encoding.ASCII.GetString(this.id).Trim();
                return string.Concat(this.id.Select(b => b.ToString("X2")));
            }
        }
    }
}
