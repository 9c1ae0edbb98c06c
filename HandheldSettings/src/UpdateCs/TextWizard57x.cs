/*
 * Supplies the wizard's texts as read-only properties, each looked up at the moment it is read.
 * Changing the language through SelectLanguageStrInput therefore applies from the next property
 * read, without rebuilding anything. All lookups go through Get, which passes the current culture
 * to the single ResourceManager; no text is cached here.
 */
using System.Globalization;
using System.Resources;

namespace UpdateCs
{
    /// <summary>
    /// The wizard's message texts in the language chosen by SelectLanguageStrInput (a two-letter
    /// code such as "en"), read from TextWizard57x.resx; a language without texts of its own falls
    /// back to English.
    /// </summary>
    class TextWizard57x
    {
        /// <summary>
        /// A ResourceManager built from a type looks up resources named after that type's full
        /// name, in that type's assembly.
        /// </summary>
        private ResourceManager resourceManager = new ResourceManager(typeof(TextWizard57x));
        /// <summary>
        /// Until SelectLanguageStrInput is set, lookups use the invariant culture, so the neutral
        /// resources are read and the getter returns "iv".
        /// </summary>
        private CultureInfo culture = CultureInfo.InvariantCulture;

        public string SelectLanguageStrInput
        {
            get { return this.culture.TwoLetterISOLanguageName; }
            // CultureInfo throws CultureNotFoundException for a name it does not recognise, and an
            // empty string gives the invariant culture. A specific name such as "de-CH" is
            // accepted, and the getter then returns "de".
            set { this.culture = new CultureInfo(value); }
        }

        private string Get(string key)
        {
            // GetString walks from the culture through its parents to the neutral resources, and
            // returns null when no level has the key.
            return this.resourceManager.GetString(key, this.culture);
        }

        /// <summary>
        /// Each key string is exactly the name of its property, spelling and case included, so the
        /// resource names must match them.
        /// </summary>
        public string Error { get { return this.Get("Error"); } }
        public string Question { get { return this.Get("Question"); } }
        public string QuitWizardQuistion { get { return this.Get("QuitWizardQuistion"); } }
        public string Lid57xDisconnected { get { return this.Get("Lid57xDisconnected"); } }
        public string UsbPleaseReconnect { get { return this.Get("UsbPleaseReconnect"); } }
        public string Lid57xConnectJustOneDevice { get { return this.Get("Lid57xConnectJustOneDevice"); } }
        public string Lid57xFirmwareVersion { get { return this.Get("Lid57xFirmwareVersion"); } }
        public string Lid57xFirmwareVersionUnsupported { get { return this.Get("Lid57xFirmwareVersionUnsupported"); } }
        public string UsbDriverCheck { get { return this.Get("UsbDriverCheck"); } }
        public string TimeoutReceiveVersionString { get { return this.Get("TimeoutReceiveVersionString"); } }
        public string TimeoutReceiveBootloaderVersionString { get { return this.Get("TimeoutReceiveBootloaderVersionString"); } }
        public string TimeoutReceiveCodeSumString { get { return this.Get("TimeoutReceiveCodeSumString"); } }
        public string TimeoutReceiveSerialNumber { get { return this.Get("TimeoutReceiveSerialNumber"); } }
        public string TimeoutReceiveFormatLcd { get { return this.Get("TimeoutReceiveFormatLcd"); } }
        public string TimeoutReceiveFormatUsbCdc { get { return this.Get("TimeoutReceiveFormatUsbCdc"); } }
        public string TimeoutReceiveFormatUsbHid { get { return this.Get("TimeoutReceiveFormatUsbHid"); } }
        public string TimeoutReceiveFormatBle { get { return this.Get("TimeoutReceiveFormatBle"); } }
        public string TimeoutReceiveConfigString { get { return this.Get("TimeoutReceiveConfigString"); } }
        public string TimeoutReceiveDateTimeString { get { return this.Get("TimeoutReceiveDateTimeString"); } }
        public string TimeoutReceiveCodeList { get { return this.Get("TimeoutReceiveCodeList"); } }
        public string TimeoutReceiveReadList { get { return this.Get("TimeoutReceiveReadList"); } }
        public string TimeoutReceiveTimeSett { get { return this.Get("TimeoutReceiveTimeSett"); } }
        public string TimeoutReceiveMemState { get { return this.Get("TimeoutReceiveMemState"); } }
        public string lblSettSaveMemIndNoDateTime { get { return this.Get("lblSettSaveMemIndNoDateTime"); } }
        public string lblSettSaveMemIndDateTime { get { return this.Get("lblSettSaveMemIndDateTime"); } }
    }
}
