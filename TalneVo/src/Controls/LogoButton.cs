/*
 * Shows a logo as a ribbon button, with the image above its text, and opens a web page when
 * clicked. The page is looked up in the webUrls table by the two-letter language code of the
 * current thread's culture at click time.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.Drawing;

using DevComponents.DotNetBar;

using CysavexFormsLocalization;

namespace TalneVo.Controls
{
	public class LogoButton : ButtonItem, ITranslatable
	{
		const string DUTCH = "nl";
		const string DEFAULT = "default";
		const string ENGLISH = "en";

		const string ROOT_URL = "www.idvendor.example";

		const string SUFFIX = "/identification";
		const string DUTCH_URL = ROOT_URL + "/nl" + SUFFIX;
		const string ENGLISH_URL = ROOT_URL + SUFFIX;

		/// <summary>
		/// The "default" entry is the fallback that OpenWebsite uses for any language code missing
		/// from this table.
		/// </summary>
		readonly Dictionary<string,string> webUrls = new Dictionary<string,string>
		{
			{DUTCH,DUTCH_URL},
			{ENGLISH,ENGLISH_URL},
			{DEFAULT,ENGLISH_URL}
		};

		public LogoButton()
		{
			this.Image = Properties.Resources.cysavex_id_693x152_transparant;
			ImageFixedSize = new Size (139, 31);
			// The button is 90 pixels tall, which leaves room under the 31-pixel image for the
			// text.
			this.FixedSize = new Size (139, 90);
			ImagePosition = eImagePosition.Top;
			this.ButtonStyle = eButtonStyle.ImageAndText;

			this.Click += (s, e) => {
				
				// For a culture such as nl-NL this gives "nl".
				var language = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
				
				OpenWebsite(language);
			};
		}

		void OpenWebsite(string language)
		{
			// Languages without their own entry, for example "de", get the English page.
			var webUrl = webUrls.ContainsKey (language) ? webUrls [language] : webUrls [DEFAULT];
			Process.Start(webUrl);
		}

		public void OnTranslate ()
		{
		}
	}
}
