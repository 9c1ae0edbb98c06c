using Generic_RFID.Models;

namespace Reader_CN_Processor.Models
{
    /// <summary>
    /// One record of a custom-name file: the tag's ID (as Transponder.FriendlyString gives it), its
    /// type and the name the reader shows for it. The name is edited in the grid.
    /// </summary>
    public class CustomNameRecordDTO
    {
        public string TransponderID { get; set; }

        public TransponderType TransponderType { get; set; }

        public string CustomName { get; set; }
    }
}
