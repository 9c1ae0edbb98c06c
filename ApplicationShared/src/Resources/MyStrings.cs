/*
 * Gives typed properties for shared interface texts, each one a key lookup through
 * BaseStrings.Get. A single instance is created on first use and reused, so BaseStrings builds its
 * ResourceManager only once. Nothing is cached per language: each property read resolves its text
 * against the current thread's UI culture at that moment.
 */
namespace ApplicationShared.Resources
{
    using CysavexFormsLocalization;

    /// <summary>
    /// The texts that Reader_CN_Upload and Reader_CN_Generator share, read by key from
    /// ApplicationShared.Resources.Strings in the current language.
    /// </summary>
    public class MyStrings : BaseStrings
    {
        /// <summary>
        /// Set on the first read of Instance and reused by every later read.
        /// </summary>
        private static MyStrings instance;

        /// <summary>
        /// Private, so Instance is the only way to get an object.
        /// </summary>
        private MyStrings() { }

        public static MyStrings Instance
        {
            get
            {
                if (instance == null) { instance = new MyStrings(); }
                return instance;
            }
        }

        /// <summary>
        /// Each key must match an entry name in the Strings resource; ResourceManager.GetString
        /// returns null for a key without an entry.
        /// </summary>
        private const string
            StringsResx = "ApplicationShared.Resources.Strings",
            Key_ConfirmationEraseExisting = "confirmation_erase_existing",
            Key_ConfirmationEraseExistingTitle = "confirmation_erase_existing_title",
            Key_ConfirmationEnableCustomNames = "confirmation_enable_custom_names",
            Key_ConfirmationEnableCustomNamesTitle = "confirmation_enable_custom_names_title",
            Key_ErrorConnectFailed = "error_connect_failed",
            Key_ErrorConnectFailedTitle = "error_connect_failed_title",
            Key_ErrorCustomNamesNotSupported = "error_custom_names_not_supported",
            Key_ErrorImportFailedSingle = "error_import_failed_single",
            Key_ErrorImportFailedMultiple = "error_import_failed_multiple",
            Key_ErrorUploadFailed = "error_upload_failed",
            Key_GenericErrorTitle = "generic_error_title",
            Key_GenericWarningTitle = "generic_warning_title",
            Key_MessageErasePostFailed = "message_erase_post_failed",
            Key_MessageErasePostSuccessful = "message_erase_post_successful",
            Key_MessageFileLoaded = "message_fileloaded",
            Key_MessageFileLoadedWithSkipped = "message_fileloaded_withskipped",
            Key_MessageLoadingFile = "message_loadingfile",
            Key_MessageUploadFinished = "message_upload_finished",
            Key_MessageUploading = "message_uploading",
            Key_NotificationUploaded = "notification_uploaded",
            Key_NotificationUploadedErased = "notification_uploaded_erased",
            Key_NotificationUploadFailed = "notification_upload_failed",
            Key_RibbonConnect = "ribbon_connect",
            Key_RibbonConnection = "ribbon_connection",
            Key_RibbonDisconnect = "ribbon_disconnect",
            Key_RibbonRefresh = "ribbon_refresh",
            Key_StatusConnected = "status_connected",
            Key_StatusDisconnected = "status_disconnected";

        /// <summary>
        /// Used with the assembly of GetType(), which is MyStrings' own assembly.
        /// </summary>
        protected override string GetStringsResx() { return StringsResx; }

        /// <summary>
        /// Each property calls Get on every read, so a language switched since the last read is
        /// picked up. Example: after switching to "nl-NL", this returns the Dutch entry if the
        /// resource has one, or else the neutral fallback.
        /// </summary>
        public string ConfirmationEraseExisting { get { return Get(Key_ConfirmationEraseExisting); } }
        public string ConfirmationEraseExistingTitle { get { return Get(Key_ConfirmationEraseExistingTitle); } }
        public string ConfirmationEnableCustomNames { get { return Get(Key_ConfirmationEnableCustomNames); } }
        public string ConfirmationEnableCustomNamesTitle { get { return Get(Key_ConfirmationEnableCustomNamesTitle); } }
        ///<summary>{0} = port</summary>
        public string ErrorConnectFailed { get { return Get(Key_ErrorConnectFailed); } }
        /// <summary>
        /// Texts with placeholders, such as the one above, are returned as stored; filling them is
        /// left to the caller.
        /// </summary>
        public string ErrorConnectFailedTitle { get { return Get(Key_ErrorConnectFailedTitle); } }
        ///<summary>{0} = firmware</summary>
        public string ErrorCustomNamesNotSupported { get { return Get(Key_ErrorCustomNamesNotSupported); } }
        ///<summary>{0} = error text</summary>
        public string ErrorImportFailedSingle { get { return Get(Key_ErrorImportFailedSingle); } }
        ///<summary>{0} = error text</summary>
        public string ErrorImportFailedMultiple { get { return Get(Key_ErrorImportFailedMultiple); } }
        /// <summary>
        /// Like every property here, it can return null if the resource lacks this key.
        /// </summary>
        public string ErrorUploadFailed { get { return Get(Key_ErrorUploadFailed); } }
        public string GenericErrorTitle { get { return Get(Key_GenericErrorTitle); } }
        public string GenericWarningTitle { get { return Get(Key_GenericWarningTitle); } }
        /// <summary>
        /// The failed and successful erase messages are kept under separate keys.
        /// </summary>
        public string MessageErasePostFailed { get { return Get(Key_MessageErasePostFailed); } }
        public string MessageErasePostSuccessful { get { return Get(Key_MessageErasePostSuccessful); } }
        ///<summary>{0} = records loaded</summary>
        public string MessageFileLoaded { get { return Get(Key_MessageFileLoaded); } }
        ///<summary>{0} = records loaded, {1} = records skipped</summary>
        public string MessageFileLoadedWithSkipped { get { return Get(Key_MessageFileLoadedWithSkipped); } }
        /// <summary>
        /// Read whenever the caller shows the loading step, in the language current at that time.
        /// </summary>
        public string MessageLoadingFile { get { return Get(Key_MessageLoadingFile); } }
        public string MessageUploadFinished { get { return Get(Key_MessageUploadFinished); } }
        public string MessageUploading { get { return Get(Key_MessageUploading); } }
        /// <summary>
        /// The three upload notifications differ only in their key; all share the same lookup path.
        /// </summary>
        public string NotificationUploaded { get { return Get(Key_NotificationUploaded); } }
        public string NotificationUploadedErased { get { return Get(Key_NotificationUploadedErased); } }
        public string NotificationUploadFailed { get { return Get(Key_NotificationUploadFailed); } }
        /// <summary>
        /// The four ribbon texts are read by ComportRibbonControl each time it updates.
        /// </summary>
        public string RibbonConnect { get { return Get(Key_RibbonConnect); } }
        public string RibbonConnection { get { return Get(Key_RibbonConnection); } }
        public string RibbonDisconnect { get { return Get(Key_RibbonDisconnect); } }
        public string RibbonRefresh { get { return Get(Key_RibbonRefresh); } }
        ///<summary>{0} = firmware, {1} = port</summary>
        public string StatusConnected { get { return Get(Key_StatusConnected); } }
        /// <summary>
        /// Takes no placeholders, unlike StatusConnected above.
        /// </summary>
        public string StatusDisconnected { get { return Get(Key_StatusDisconnected); } }
    }
}
