// Part of the simulated reader (stubs/ReaderDevice): the reader description file, lines "key=value",
// '#' comment lines, keys that repeat are lists. Writing it back keeps every other line in its place.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ReaderDevice
{
    internal class ReaderFile
    {
        private readonly string path;
        private readonly List<string> lines;

        private ReaderFile(string path)
        {
            this.path = path;
            this.lines = File.ReadAllLines(path).ToList();
        }

        /// <summary>
        /// The reader described by the file named in READER_FILE; null when there is none (no reader connected).
        /// </summary>
        public static ReaderFile Load()
        {
            string path = System.Environment.GetEnvironmentVariable("READER_FILE");
            return string.IsNullOrEmpty(path) || !File.Exists(path) ? null : new ReaderFile(path);
        }

        public string Get(string key, string fallback = "")
        {
            return this.GetAll(key).DefaultIfEmpty(fallback).First();
        }

        public IEnumerable<string> GetAll(string key)
        {
            return this.lines.Where(line => line.StartsWith(key + "=")).Select(line => line.Substring(key.Length + 1));
        }

        public void Set(string key, string value)
        {
            int index = this.lines.FindIndex(line => line.StartsWith(key + "="));
            if (index < 0)
                this.lines.Add(key + "=" + value);
            else
                this.lines[index] = key + "=" + value;
            this.Save();
        }

        /// <summary>
        /// Replaces the list under key; the new list stands where the old one began.
        /// </summary>
        public void SetAll(string key, IEnumerable<string> values)
        {
            int index = this.lines.FindIndex(line => line.StartsWith(key + "="));
            this.lines.RemoveAll(line => line.StartsWith(key + "="));
            this.lines.InsertRange(index < 0 ? this.lines.Count : index, values.Select(value => key + "=" + value));
            this.Save();
        }

        private void Save()
        {
            File.WriteAllLines(this.path, this.lines);
        }
    }
}
