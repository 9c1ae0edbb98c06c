using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using Generic_RFID.Models;
using Reader_CN_Processor.FileHandling;

namespace Reader_CN_Processor.Models
{
    /// <summary>
    /// A custom-name file in memory: its records (bindable to a grid) and the separator it is
    /// written with.
    /// </summary>
    public class CustomNameFileDTO
    {
        private char separator;

        private CustomNameFileDTO(char separator)
        {
            this.separator = separator;
            this.CustomNameRecords = new BindingList<CustomNameRecordDTO>();
        }

        public BindingList<CustomNameRecordDTO> CustomNameRecords { get; private set; }

        public bool HasAny
        {
            get { return this.CustomNameRecords.Count > 0; }
        }

        /// <summary>
        /// Records without a name; a file is uploaded only when there are none.
        /// </summary>
        public int NumberOfRecordsIncomplete
        {
            get { return this.CustomNameRecords.Count(r => string.IsNullOrEmpty(r.CustomName)); }
        }

        public static CustomNameFileDTO CreateNew(char separator)
        {
            return new CustomNameFileDTO(separator);
        }

        /// <summary>
        /// Reads a file on the caller's thread: progress gets the number of records read so far,
        /// completed the file. Errors (missing file, bad line) are thrown to the caller.
        /// </summary>
        public static void FromFile(string path, Action<int> progress, Action<CustomNameFileDTO> completed)
        {
            string[] lines = ReadRecordLines(path);
            CustomNameFileDTO file = new CustomNameFileDTO(lines.Length > 0 ? CustomNameFileFormat.DetectSeparator(lines[0], ',') : ',');
            file.Read(lines, progress);
            completed?.Invoke(file);
        }

        /// <summary>
        /// Adds the records of another file, skipping the IDs already present; completed gets the
        /// number skipped.
        /// </summary>
        public void AppendFromFile(string path, Action<int> progress, Action<int> completedNumExisting)
        {
            int numExisting = this.Read(ReadRecordLines(path), progress);
            completedNumExisting?.Invoke(numExisting);
        }

        public void SaveToFile(string location, string filename)
        {
            File.WriteAllLines(Path.Combine(location, filename),
                this.CustomNameRecords.Select(r => CustomNameFileFormat.FormatLine(r, this.separator)), new UTF8Encoding(false));
        }

        public bool Contains(string transponderId)
        {
            return this.CustomNameRecords.Any(r => r.TransponderID == transponderId);
        }

        public void AddRecord(string customName, string transponderId, TransponderType type)
        {
            this.CustomNameRecords.Add(new CustomNameRecordDTO { CustomName = customName, TransponderID = transponderId, TransponderType = type });
        }

        public void SetCustomName(string transponderId, string customName)
        {
            foreach (CustomNameRecordDTO record in this.CustomNameRecords.Where(r => r.TransponderID == transponderId))
            {
                record.CustomName = customName;
            }
        }

        private static string[] ReadRecordLines(string path)
        {
            return File.ReadAllLines(path, Encoding.UTF8).Where(l => l.Trim().Length > 0).ToArray();
        }

        /// <summary>
        /// Adds the lines' records whose ID is not yet present, none when a line is bad; returns how many were skipped.
        /// </summary>
        private int Read(string[] lines, Action<int> progress)
        {
            int numExisting = 0;
            char fileSeparator = lines.Length > 0 ? CustomNameFileFormat.DetectSeparator(lines[0], this.separator) : this.separator;
            CustomNameRecordDTO[] records = lines.Select(l => CustomNameFileFormat.ParseLine(l, fileSeparator)).ToArray();
            for (int i = 0; i < records.Length; i++)
            {
                if (this.Contains(records[i].TransponderID))
                {
                    numExisting++;
                }
                else
                {
                    this.CustomNameRecords.Add(records[i]);
                }

                progress?.Invoke(i + 1);
            }

            return numExisting;
        }
    }
}
