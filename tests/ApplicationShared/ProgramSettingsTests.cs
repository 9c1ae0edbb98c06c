using System;
using System.IO;
using System.Reflection;
using ApplicationShared.Settings;
using Xunit;

namespace Tests.ApplicationShared
{
    /// <summary>
    /// DefaultSeparator is kept in Config's file (CommonApplicationData\Dorset ID\&lt;entry assembly&gt;,
    /// /usr/share on Mono); each read goes to the file, as a later run of the program would. Config
    /// needs an entry assembly: the runner must run without app domains (-appdomains denied).
    /// The file as it was before a test is put back after it.
    /// </summary>
    public class ProgramSettingsTests : IDisposable
    {
        private readonly string folder;
        private readonly string file;
        private readonly byte[] before;

        public ProgramSettingsTests()
        {
            Assert.True(Assembly.GetEntryAssembly() != null, "Config needs an entry assembly: run xunit with -appdomains denied");
            folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "Dorset ID", Assembly.GetEntryAssembly().GetName().Name);
            file = Path.Combine(folder, "config.xml");
            before = File.Exists(file) ? File.ReadAllBytes(file) : null;
        }

        public void Dispose()
        {
            if (before != null)
            {
                File.WriteAllBytes(file, before);
            }
            else if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void DefaultSeparatorKeepsAllowedValueAndReplacesOthers()
        {
            ProgramSettings.DefaultSeparator = ";";
            Assert.Equal(";", ProgramSettings.DefaultSeparator);
            Assert.Equal(";", new Config.Settings().GetSetting("DefaultSeparator", null));

            ProgramSettings.DefaultSeparator = "|";
            Assert.Equal(",", ProgramSettings.DefaultSeparator);
            Assert.Equal(",", new Config.Settings().GetSetting("DefaultSeparator", null));
        }

        [Fact]
        public void AnUnreadableFileGivesTheDefaultAndIsWrittenAnew()
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(file, "<?xml version=\"1.0\"?><Configuration><CompleteConfiguration>");

            Assert.Equal(",", ProgramSettings.DefaultSeparator);
            ProgramSettings.DefaultSeparator = ";";
            Assert.Equal(";", ProgramSettings.DefaultSeparator);
        }

        [Fact]
        public void AnItemIsSavedWhenItIsSet()
        {
            var config = new Config();
            config.SetItem("LastSeenChangelogVersion", "1.2.0");
            GC.SuppressFinalize(config);

            Assert.Equal("1.2.0", ProgramSettings.LastSeenChangelogVersion);
        }
    }
}
