/*
 * Round-trips custom-name CSV files through CustomNameFileDTO: loading with either separator,
 * saving back, appending, creating new files and rejecting malformed lines. xUnit builds a new
 * instance per test, so each test gets its own temporary directory, which Dispose removes
 * recursively.
 */
using System;
using System.IO;
using Generic_RFID.Models;
using Reader_CN_Processor.Models;
using Xunit;

namespace Tests.Reader_CN_Processor
{
    public class CustomNameFileTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "cn-tests-" + Guid.NewGuid().ToString("N"));

        public CustomNameFileTests()
        {
            Directory.CreateDirectory(this.dir);
        }

        public void Dispose()
        {
            Directory.Delete(this.dir, true);
        }

        private string Write(string name, params string[] lines)
        {
            string path = Path.Combine(this.dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        private static CustomNameFileDTO Load(string path)
        {
            CustomNameFileDTO result = null;
            // Load returns null unless FromFile invokes the callback before returning, so these
            // tests rely on it doing so synchronously.
            CustomNameFileDTO.FromFile(path, null, f => result = f);
            return result;
        }

        [Theory]
        [InlineData(',')]
        [InlineData(';')]
        public void SavedFileReadsBackTheSame(char separator)
        {
            string[] lines =
            {
                "0123456789" + separator + "01" + separator + "Front door",
                "ABCD1" + separator + "13" + separator + "Box 7" + separator + " left",
                "4455667788" + separator + "04" + separator,
            };
            CustomNameFileDTO file = Load(this.Write("in.csv", lines));

            Assert.Equal(3, file.CustomNameRecords.Count);
            Assert.Equal("Front door", file.CustomNameRecords[0].CustomName);
            // Only the first two separators split fields, so the rest of the line, separator
            // included, stays in the name.
            Assert.Equal("Box 7" + separator + " left", file.CustomNameRecords[1].CustomName);
            // The type field is read as hex: "13" becomes 0x13.
            Assert.Equal(0x13, (byte)file.CustomNameRecords[1].TransponderType.Type);
            // Only the third record, with its empty name, counts as incomplete.
            Assert.Equal(1, file.NumberOfRecordsIncomplete);
            Assert.True(file.Contains("ABCD1"));

            file.SaveToFile(this.dir, "out.csv");
            // Saving reproduces the input lines exactly, so the separator read from the file is
            // kept.
            Assert.Equal(lines, File.ReadAllLines(Path.Combine(this.dir, "out.csv")));
            CustomNameFileDTO again = Load(Path.Combine(this.dir, "out.csv"));
            again.SetCustomName("4455667788", "Gate");
            Assert.Equal(0, again.NumberOfRecordsIncomplete);
        }

        [Fact]
        public void AppendSkipsIdsAlreadyPresent()
        {
            CustomNameFileDTO file = Load(this.Write("a.csv", "0000000001,01,One", "0000000002,01,Two"));
            int skipped = -1;
            int lastProgress = 0;
            // a.csv uses commas and b.csv uses semicolons, yet both parse, so the separator is
            // taken from each file.
            file.AppendFromFile(this.Write("b.csv", "0000000002;01;Other two", "0000000003;01;Three"), p => lastProgress = p, n => skipped = n);

            Assert.Equal(1, skipped);
            Assert.Equal(2, lastProgress);
            Assert.Equal(3, file.CustomNameRecords.Count);
            // The duplicate id keeps its existing name "Two", and only id 3 is added, at the end;
            // the last progress value equals the two lines read.
            Assert.Equal("Two", file.CustomNameRecords[1].CustomName);
            Assert.Equal("Three", file.CustomNameRecords[2].CustomName);
        }

        [Fact]
        public void NewFileIsWrittenWithItsSeparator()
        {
            CustomNameFileDTO file = CustomNameFileDTO.CreateNew(';');
            Assert.False(file.HasAny);
            file.AddRecord("Stable", "0000000009", new TransponderType(0x04));
            file.SaveToFile(this.dir, "new.csv");

            // AddRecord takes the name first, but the line is written as id, then type as two hex
            // digits, then name.
            Assert.Equal(new[] { "0000000009;04;Stable" }, File.ReadAllLines(Path.Combine(this.dir, "new.csv")));
        }

        [Fact]
        public void BadLineIsReportedToTheCaller()
        {
            Assert.Throws<FormatException>(() => Load(this.Write("bad.csv", "no separator here")));

            CustomNameFileDTO file = Load(this.Write("good.csv", "0000000001,01,One"));
            Assert.Throws<FormatException>(() => file.AppendFromFile(this.Write("part.csv", "AB00000008,01,Partial", "this line is bad"), null, null));
            // The good first line of part.csv is not kept once a later line fails.
            Assert.False(file.Contains("AB00000008"));
            Assert.Equal(1, file.CustomNameRecords.Count);
        }
    }
}
