using System;

namespace Lid57x_toolbox
{
    /// <summary>
    /// The toolbox's own settings, kept in settings.xml in the application-data folder.
    /// </summary>
    public class AppSettings
    {
        public bool AutomaticallyUpdateCheck { get; set; }

        public DateTime LastUpdateCheck { get; set; }
    }
}
