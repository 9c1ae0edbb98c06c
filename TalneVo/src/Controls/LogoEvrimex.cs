/*
 * A DotNetBar button that shows the red Evrimex logo and, when clicked, opens a website picked by
 * the current thread's two-letter language code. The address comes from a small language-keyed
 * dictionary, and any unlisted language uses the "default" entry.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using DevComponents.DotNetBar;
using CysavexFormsLocalization;
using TalneVo.Properties;

namespace TalneVo.Controls
{
    public class LogoEvrimex : ButtonItem, ITranslatable
    {
        private const string DUTCH = "nl";
        private const string DEFAULT = "default";
        private const string ENGLISH = "en";

        private const string ROOT_URL = "www.evrimex.example";

        private const string DUTCH_URL = "www.evrimex.example";
        private const string ENGLISH_URL = "www.evrimex.example";

        private readonly Dictionary<string, string> webUrls = new Dictionary<string, string>
        {
            { DUTCH, DUTCH_URL},
            { ENGLISH, ENGLISH_URL },
            { DEFAULT, ROOT_URL }
        };

        public LogoEvrimex()
        {
            this.Image = Resources.Evrimex_logo_red_clear;
            this.ImageFixedSize = new Size(139, 33);
            // The button is 90 high but the image is held at 33, so with the image on top there is
            // room for text below it.
            this.FixedSize = new Size(139, 90);
            this.ImagePosition = eImagePosition.Top;
            this.ButtonStyle = eButtonStyle.ImageAndText;
            // The culture is read at each click, not at construction, so a later change of thread
            // culture picks a different address.
            this.Click += (s, e) => OpenWebsite(Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName);
        }

        private void OpenWebsite(string language)
        {
            // For example, "nl" finds the Dutch entry, while "fr" has no key and falls back to
            // ROOT_URL.
            var url = this.webUrls.ContainsKey(language) ? webUrls[language] : webUrls[DEFAULT];

            Process.Start(url);
        }

        public void OnTranslate()
        {
            // Dit is enkel omdat het verplicht is, als op het laatste moment de teksten aangepast moeten worden
        }
    }
}
