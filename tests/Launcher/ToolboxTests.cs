/*
 * Builds the launcher window against the file that READER_FILE names. Through private fields, it
 * checks the reader kind, major version and labels the window derives, how it follows a reader
 * change, and how it reads a language file. Field and Call are the reflection helpers that
 * LauncherJobsTests also imports.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Lid57x_toolbox;
using Xunit;

namespace Tests.Launcher
{
    /// <summary>
    /// The launcher's own rules, through its window: the reader kind it takes from the version text that
    /// HistoryExtractor reports (stand-in reading READER_FILE), and its language file.
    /// </summary>
    public class ToolboxTests : IDisposable
    {
        private readonly string readerFile = Path.GetTempFileName();
        /// <summary>
        /// A custom language file next to the launcher; Dispose deletes it so other tests see the
        /// default texts.
        /// </summary>
        private readonly string customLanguageFile = Path.Combine(Application.StartupPath, "language_custom.txt");

        public ToolboxTests()
        {
            Environment.SetEnvironmentVariable("READER_FILE", readerFile);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("READER_FILE", null);
            File.Delete(readerFile);
            File.Delete(customLanguageFile);
        }

        internal static object Field(object target, string name)
        {
            // Looks up non-public instance fields only. An unknown name gives a null FieldInfo and
            // therefore a NullReferenceException.
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        internal static object Call(object target, string name, params object[] args)
        {
            // Finds public or non-public instance methods. Invoke wraps any exception the method
            // throws in a TargetInvocationException.
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>
        /// The kind follows the name prefix and a "-B" suffix. Only 575 readers carry a major
        /// version, and V6 maps to the 5XX kind while keeping major 6.
        /// </summary>
        [Theory]
        [InlineData("", "eReaderNone", 0)]
        [InlineData("GR252V1.02.03", "eReaderGR252", 0)]
        [InlineData("LID574V2.01", "eReaderLID574", 0)]
        [InlineData("LID574V2.01-B", "eReaderLID574_BLE", 0)]
        [InlineData("LID674V1.00", "eReaderLID674", 0)]
        [InlineData("LID674V1.00-B", "eReaderLID674_BLE", 0)]
        [InlineData("L575V5.12", "eReaderLID57x5XX", 5)]
        [InlineData("K575V5.12", "eReaderKID57x5XX", 5)]
        [InlineData("L575V6.03", "eReaderLID57x5XX", 6)] // OpenLegacyToolsForV6 defaults to the V5 tools
        [InlineData("L575V7.01", "eReaderLID57x7XX", 7)]
        public void ReaderKindFollowsTheVersionText(string version, string kind, int major)
        {
            // An empty version writes an empty file, which the launcher reads as no reader
            // connected.
            File.WriteAllText(readerFile, version.Length > 0 ? "version=" + version + "\n" : "");
            using (var toolbox = new Toolbox())
            {
                Assert.Equal(kind, Field(toolbox, "erConnectedReader").ToString());
                Assert.Equal(major, Field(toolbox, "currentMajorVersion"));
                // Only a version beginning with K marks a KID reader.
                Assert.Equal(version.StartsWith("K"), Field(toolbox, "isKIDReader"));
                var firmware = (Label)Field(toolbox, "lblFirmwareVersion");
                Assert.Equal(version.Length > 0 ? "Reader version " + version : "No reader connected", firmware.Text);
            }
        }

        [Fact]
        public void ReaderChangeSwitchesTheShownVersion()
        {
            File.WriteAllText(readerFile, "");
            using (var toolbox = new Toolbox())
            {
                IntPtr handle = toolbox.Handle; // the expansion-module update is invoked on the window
                // The reader appears after construction; the label changes only when
                // ToggleToolsByReaderVersion runs.
                File.WriteAllText(readerFile, "version=LID574V2.01-B\nexpmodule=BLE V3.1\n");
                Call(toolbox, "ToggleToolsByReaderVersion");
                Assert.Equal("Reader version LID574V2.01-B", ((Label)Field(toolbox, "lblFirmwareVersion")).Text);
                // The expansion-module label is set by its own call, separately from the version
                // poll.
                Call(toolbox, "GetExpModuleFirmwareVersionTask");
                Assert.Equal("BLE V3.1", ((Label)Field(toolbox, "lblExpModuleFirmwareVersion")).Text);

                // A missing file also reads as no reader, and both labels are reset.
                File.Delete(readerFile);
                Call(toolbox, "ToggleToolsByReaderVersion");
                Assert.Equal("No reader connected", ((Label)Field(toolbox, "lblFirmwareVersion")).Text);
                Assert.Equal("", ((Label)Field(toolbox, "lblExpModuleFirmwareVersion")).Text);
            }
        }

        [Fact]
        public void CustomLanguageFileWinsAndAnOddOneIsRefused()
        {
            // Lines alternate between a tag and its text; this custom file takes precedence over
            // the default one.
            File.WriteAllLines(customLanguageFile, new[] { "<info>", "Custom idle text", "<buttonUpdate>", "Look for updates" });
            using (var toolbox = new Toolbox())
            {
                Assert.Equal("Custom idle text", ((Label)Field(toolbox, "lblInfo")).Text);
                // A tag missing from the loaded file gives the fixed text "Lang. missing".
                Assert.Equal("Lang. missing", Call(toolbox, "GetLanguageString", "<readerVersion>"));

                // Three lines leave the last tag without text, so ReadLanguageFile reports
                // failure.
                File.WriteAllLines(customLanguageFile, new[] { "<info>", "text", "<buttonUpdate>" });
                Assert.False((bool)Call(toolbox, "ReadLanguageFile"));
            }
        }
    }
}
