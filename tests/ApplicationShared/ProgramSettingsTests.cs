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
    /// </summary>
    public class ProgramSettingsTests
    {
        [Fact]
        public void DefaultSeparatorKeepsAllowedValueAndReplacesOthers()
        {
            Assert.True(Assembly.GetEntryAssembly() != null, "Config needs an entry assembly: run xunit with -appdomains denied");
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "Dorset ID", Assembly.GetEntryAssembly().GetName().Name);
            bool existed = File.Exists(Path.Combine(folder, "config.xml"));
            string before = new Config.Settings().GetSetting("DefaultSeparator", "");
            try
            {
                ProgramSettings.DefaultSeparator = ";";
                Assert.Equal(";", ProgramSettings.DefaultSeparator);
                Assert.Equal(";", new Config.Settings().GetSetting("DefaultSeparator", null));

                ProgramSettings.DefaultSeparator = "|";
                Assert.Equal(",", ProgramSettings.DefaultSeparator);
                Assert.Equal(",", new Config.Settings().GetSetting("DefaultSeparator", null));
            }
            finally
            {
                if (existed)
                {
                    new Config.Settings().PutSetting("DefaultSeparator", before);
                }
                else
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
