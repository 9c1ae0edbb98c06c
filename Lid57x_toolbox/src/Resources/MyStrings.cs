/*
 * Exposes localized tool description texts as named properties through one shared instance, with
 * each property passing a fixed resource key to the inherited Get method. The resource set is
 * named by the GetStringsResx override.
 */
namespace Lid57x_Toolbox.Resources
{
    using CysavexFormsLocalization;

    /// <summary>
    /// Inherits Get from BaseStrings, and all of this class's own lookups go through it using the
    /// keys declared below.
    /// </summary>
    internal class MyStrings : BaseStrings
    {
        /// <summary>
        /// Holds the single instance, which is created lazily on the first read of Instance.
        /// </summary>
        private static MyStrings instance;

        /// <summary>
        /// The private constructor means Instance is the only way to obtain an object.
        /// </summary>
        private MyStrings() { }

        public static MyStrings Instance
        {
            get
            {
                // The first call creates the object, and every later call returns the same one.
                if (instance == null) { instance = new MyStrings(); }
                return instance;
            }
        }

        /// <summary>
        /// StringsResx is the dotted base name of the resource set, and each key string must match
        /// an entry name in it exactly.
        /// </summary>
        private const string
            StringsResx = "Lid57x_toolbox.Resources.Strings",
            Key_DescAutoupdate = "desc_autoupdate",
            Key_DescCheckUpdates = "desc_checkupdates",
            Key_DescHistoryExtractor = "desc_historyextractor",
            Key_DescIdle = "desc_idle",
            Key_DescIdleKid = "desc_idle_kid",
            Key_DescMenuCreator = "desc_menucreator",
            Key_DescSoft57x = "desc_soft57x",
            Key_DescSoft57xNet = "desc_soft57x_net",
            Key_DescWizSettings = "desc_wizsettings",
            Key_DescBootloader = "desc_bootloader",
            Key_DescGR252Settings = "desc_gr252_settings";

        /// <summary>
        /// Supplies the resource base name required by the abstract contract of BaseStrings.
        /// </summary>
        protected override string GetStringsResx() { return StringsResx; }

		///<summary>desc_autoupdate</summary>
        public string DescAutoUpdates { get { return Get(Key_DescAutoupdate); } }
		///<summary>desc_checkupdates</summary>
        public string DescCheckUpdates { get { return Get(Key_DescCheckUpdates); } }
		///<summary>desc_historyextractor</summary>
        public string DescHistoryExtractor { get { return Get(Key_DescHistoryExtractor); } }
		///<summary>desc_idle</summary>
        public string DescIdle { get { return Get(Key_DescIdle); } }
		///<summary>desc_idle_kid</summary>
        public string DescIdleKid { get { return Get(Key_DescIdleKid); } }
		///<summary>desc_menucreator</summary>
        public string DescMenuCreator { get { return Get(Key_DescMenuCreator); } }
		///<summary>desc_soft57x</summary>
        public string DescSoft57x { get { return Get(Key_DescSoft57x); } }
		///<summary>desc_soft57x_net</summary>
        public string DescSoft57xNet { get { return Get(Key_DescSoft57xNet); } }
		///<summary>desc_wizsettings</summary>
        public string DescWizSettings { get { return Get(Key_DescWizSettings); } }
		///<summary>desc_bootloader</summary>
        public string DescBootloader { get { return Get(Key_DescBootloader); } }
		///<summary>desc_gr252_settings</summary>
        public string DescGR252Settings { get { return Get(Key_DescGR252Settings); } }
    }
}
