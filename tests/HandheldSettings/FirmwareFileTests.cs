extern alias Bootloader;

using System.IO;
using Xunit;

namespace Tests.HandheldSettings
{
    /// <summary>
    /// The bootloader's firmware files (LID57x_ASCII_Bootloader's Ehx and EncDidHex). An Ehx line "0102FD00" holds the bytes
    /// 01 02 FD and the checksum 00, under which the bytes stand as they are.
    /// </summary>
    public class FirmwareFileTests
    {
        private static string Write(string text)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void EhxReportsAShortOrBrokenFirstLineAsAnError()
        {
            var broken = new Bootloader::Ehx(Write("123\n"));
            Assert.False(broken.CheckFile());
            Assert.Equal("Error in hexfile", broken.GetHexFileVersion());

            // one byte and its checksum: shorter than a record prefix, and right
            Assert.True(new Bootloader::Ehx(Write("FF01\n")).CheckFile());
        }

        [Fact]
        public void EhxChecksAndHandsOutALastLineWithoutNewline()
        {
            Assert.False(new Bootloader::Ehx(Write("0102FD00\n0102FD01")).CheckFile());

            var file = new Bootloader::Ehx(Write("0102FD00\n0201FD00"));
            Assert.True(file.CheckFile());
            Assert.Equal("0102FD00", file.GetNextLine());
            Assert.Equal("0201FD00", file.GetNextLine());
        }

        [Fact]
        public void EncDidHexCutsEveryLineIncludingALastOneWithoutNewline()
        {
            string first = new string('1', 90), last = new string('2', 70);
            var file = new Bootloader::EncDidHex(Write("4142\n" + first + "\n" + last));

            Assert.True(file.CheckFile());
            Assert.Equal(4, file.GetTotalNumberOfLines());
            file.GetNextLine();
            file.GetNextLine();
            Assert.Equal(last.Substring(0, 60), file.GetNextLine());
            Assert.Equal(last.Substring(60), file.GetNextLine());
        }
    }
}
