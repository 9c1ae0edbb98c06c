using System;

namespace CysavexFormsLocalization.Controls
{
    public class LanguageEventArgs : EventArgs
    {
        /// <summary>
        /// The culture name of the chosen language, such as "nl-NL".
        /// </summary>
        public string Language { get; private set; }

        public LanguageEventArgs(string language)
        {
            Language = language;
        }
    }
}
