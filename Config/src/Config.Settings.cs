using System;

public partial class Config
{
    /// <summary>
    /// String settings by key, kept in the store (ProgramSettings uses it). Each call reads the file
    /// anew, and a put is written at once by SetItem; no copy is left to the finalizer, which would
    /// write late, an older copy over a newer one.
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
            GC.SuppressFinalize(config);
        }
    }
}
