/*
 * Static accessors for separator choices and the last seen changelog version, stored through
 * Config.Settings key/value pairs. Every get or set creates a new Config.Settings and reads or
 * writes at once, so nothing is cached here.
 */
using System.Security.Cryptography;
using System.Windows;

namespace ApplicationShared.Settings
{
    public class ProgramSettings
    {
        /// <summary>
        /// Whitelist that DefaultSeparator checks stored values against; AllowedSeparators hands
        /// out this same array, not a copy.
        /// </summary>
        static string[] allowedSeparators = { ",", ";" };

        private const string LAST_SEEN_CHANGELOG_VERSION = "LastSeenChangelogVersion";
        private const string OVERRIDE_SEPARATOR = "OverrideSeparator";
        private const string DEFAULT_SEPARATOR = "DefaultSeparator";

        public static string DefaultSeparator
        {
            get
            {
                string result = new Config.Settings().GetSetting(DEFAULT_SEPARATOR, "");
                bool found = false;

                // The loop is skipped when nothing is stored and stops at the first exact,
                // case-sensitive match.
                for (int i = 0; !found && i < allowedSeparators.Length && !string.IsNullOrEmpty(result); i++)
                {
                    if (allowedSeparators[i] == result)
                    {
                        found = true;
                    }
                }

                // An empty or unlisted value, for example "|", is replaced by "," and written
                // back, so later reads find a valid value.
                if (string.IsNullOrEmpty(result) || !found)
                {
                    DefaultSeparator = result = ","; //Default
                }

                return result;
            }

            set
            {
                new Config.Settings().PutSetting(DEFAULT_SEPARATOR, value);
            }
        }

        public static string OverrideSeparator
        {
            get
            {
                // "\0" is returned when no override is stored and stands for no override.
                return new Config.Settings().GetSetting(OVERRIDE_SEPARATOR, "\0"); //\0 is no override
            }

            set
            {
                new Config.Settings().PutSetting(OVERRIDE_SEPARATOR, value);
            }
        }

        public static string[] AllowedSeparators
        {
            get
            {
                return allowedSeparators;
            }
        }

        public static string LastSeenChangelogVersion
        {
            get
            {
                return new Config.Settings().GetSetting(LAST_SEEN_CHANGELOG_VERSION, "");
            }
            set
            {
                new Config.Settings().PutSetting(LAST_SEEN_CHANGELOG_VERSION, value);
            }
        }
    }
}
