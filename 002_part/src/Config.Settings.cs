using System;

public partial class Config
{
    /// <summary>
    /// String settings by key, kept in the store (ProgramSettings uses it). Each call reads the file
    /// anew, and a put writes it at once: the finalizer alone would write late, and an older copy
    /// could be written over a newer one.
    /// </summary>
    public class Settings
    {
        public string GetSetting(string key, string defaultValue)
        {
            Config config = new Config();
            // Read only: its finalizer must not write this copy back later.
            GC.SuppressFinalize(config);
            return config.GetValueById(key) as string ?? defaultValue;
        }

        public void PutSetting(string key, string value)
        {
            Config config = new Config();
            config.SetItem(key, value);
            config.WriteItemsToDisk();
            GC.SuppressFinalize(config);
        }
    }
}
