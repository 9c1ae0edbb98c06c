using System;
using System.Globalization;
using Reader_CN_Processor.Models;
using Generic_RFID.Models;

namespace Reader_CN_Processor.FileHandling
{
    /// <summary>
    /// The text format of a custom-name file: one record a line, "ID", "type" (two hex digits) and
    /// "name" joined by the file's separator ("," or ";"). The name is the last field, so it may
    /// hold spaces and separators; an empty name is allowed (the record is then incomplete).
    /// </summary>
    internal static class CustomNameFileFormat
    {
        /// <summary>
        /// The separator of a file is the first "," or ";" of its first record line (IDs and type
        /// codes hold neither).
        /// </summary>
        public static char DetectSeparator(string line, char fallback)
        {
            int index = line.IndexOfAny(new char[] { ',', ';' });
            return index < 0 ? fallback : line[index];
        }

        public static CustomNameRecordDTO ParseLine(string line, char separator)
        {
            string[] fields = line.Split(new char[] { separator }, 3);
            if (fields.Length < 2)
            {
                throw new FormatException(string.Format("Not a custom-name record: \"{0}\"", line));
            }

            return new CustomNameRecordDTO
            {
                TransponderID = fields[0],
                TransponderType = new TransponderType(byte.Parse(fields[1].Trim(), NumberStyles.HexNumber)),
                CustomName = fields.Length > 2 ? fields[2] : ""
            };
        }

        public static string FormatLine(CustomNameRecordDTO record, char separator)
        {
            return record.TransponderID + separator + record.TransponderType.Type.ToString("X2") + separator + record.CustomName;
        }
    }
}
