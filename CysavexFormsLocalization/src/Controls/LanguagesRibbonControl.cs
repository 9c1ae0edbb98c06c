using System.Collections;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace CysavexFormsLocalization.Controls
{
    /// <summary>
    /// A ribbon with one button per language it offers. A click switches the language of the program:
    /// the culture of the thread (and of the threads it starts), the translation of the ITranslatable
    /// items and controls, then LanguageButtonClick for the texts the form builds itself.
    /// </summary>
    public class LanguagesRibbonControl : RibbonControl
    {
        public delegate void LanguageEventHandler(object sender, LanguageEventArgs e);

        public event LanguageEventHandler LanguageButtonClick;

        private string[] languages = new string[0];

        /// <summary>
        /// The culture names of the languages offered, such as "en-GB" and "nl-NL".
        /// </summary>
        public string[] Languages
        {
            get
            {
                return languages;
            }
            set
            {
                languages = value ?? new string[0];
                foreach (string language in languages)
                {
                    var button = new ButtonItem
                    {
                        Text = new CultureInfo(language).TwoLetterISOLanguageName.ToUpperInvariant(),
                        ItemAlignment = eItemAlignment.Far
                    };
                    button.Click += (s, e) => LanguageButton_Click(language);
                    Items.Add(button);
                }
            }
        }

        /// <summary>
        /// Switches to the language without a click, for a language stored by the program.
        /// Returns false for a language this ribbon does not offer.
        /// </summary>
        public bool OverrideFormLanguage(string culture)
        {
            if (culture == null || !languages.Contains(culture))
            {
                return false;
            }
            SetLanguage(culture);
            return true;
        }

        private void LanguageButton_Click(string language)
        {
            SetLanguage(language);
            if (LanguageButtonClick != null)
            {
                LanguageButtonClick(this, new LanguageEventArgs(language));
            }
        }

        private void SetLanguage(string language)
        {
            CultureInfo culture = new CultureInfo(language);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;

            Translate(Items);
            Translate(this);
        }

        private static void Translate(Control control)
        {
            foreach (Control child in control.Controls)
            {
                (child as ITranslatable)?.OnTranslate();
                if (child is RibbonBar)
                {
                    Translate(((RibbonBar)child).Items);
                }
                Translate(child);
            }
        }

        private static void Translate(IEnumerable items)
        {
            foreach (BaseItem item in items)
            {
                (item as ITranslatable)?.OnTranslate();
                Translate(item.SubItems);
            }
        }
    }
}
