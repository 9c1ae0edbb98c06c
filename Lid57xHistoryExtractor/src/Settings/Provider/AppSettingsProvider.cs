/*
 * Loads the settings once from an XML file in the roaming application-data folder and writes the
 * same object back in SaveSettings. Changes that callers make to Settings persist only after
 * SaveSettings runs.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Lid57xHistoryExtractor.Settings.Provider
{
    /// <summary>
    /// Holds the one AppSettings instance of the program, read from settings.xml in the user's
    /// application-data folder on first use (defaults when there is none).
    /// </summary>
    public static class AppSettingsProvider
    {
        private static AppSettings settings;
        private static XmlSerializer serializer = new XmlSerializer(typeof(AppSettings));

        private static string SettingsFile
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "Cysavex ID", "LID57x History extractor", "settings.xml");
            }
        }

        public static AppSettings Settings
        {
            get
            {
                if (settings == null)
                {
                    settings = new AppSettings();
                    // Any failure, such as a missing file or malformed XML, is swallowed and
                    // leaves in place the defaults built on the line above.
                    try
                    {
                        using (StreamReader reader = new StreamReader(SettingsFile))
                        {
                            settings = (AppSettings)serializer.Deserialize(reader);
                        }
                    }
                    catch
                    {
                    }
                }
                return settings;
            }
        }

        public static void SaveSettings()
        {
            // CreateDirectory does nothing when the folder already exists. The false argument
            // makes the writer overwrite the whole file rather than append to it.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            using (StreamWriter writer = new StreamWriter(SettingsFile, false))
            {
                // This goes through Settings, so saving before any read first loads the file and
                // then writes it back.
                serializer.Serialize(writer, Settings);
            }
        }
    }
}
