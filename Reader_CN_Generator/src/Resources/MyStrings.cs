using CysavexFormsLocalization;
using System.Linq;

namespace Reader_CN_Generator.Resources
{
    /// <summary>
    /// Every text shown to the user comes from this class. Each key constant below has to match an
    /// entry name in the Strings resources, and every translated copy of those resources must use
    /// the same names. Renaming a constant or property is harmless. Changing a quoted key value
    /// means renaming that entry in every resource file as well.
    /// </summary>
    class MyStrings : BaseStrings
    {
        // This class follows the Singleton design pattern, which ensures only one
        // instance of this class is handed out through Instance, so the application
        // uses the same localized strings everywhere.

        private static MyStrings instance;

        /// <summary>
        /// This is the only way other code can get an instance. All callers therefore share one
        /// object and one resource lookup.
        /// </summary>
        public static MyStrings Instance
        {
            get
            {
                // The object is created on the first read of Instance, not when the type loads.
                // Every later read returns the same object.
                if (instance == null)
                {
                    instance = new MyStrings();
                }
                return instance;
            }
        }

        // These are unique identifiers (keys) that point to specific strings.
        // Each key corresponds to a text entry in the Strings resources.
        //
        // Naming Convention:
        // Key_<Category><DescriptiveName>, for example Key_StatusNotConnected
        //
        // Categories:
        // - Status: Messages shown in GUI status bar (e.g., "Connected", "Not Connected")
        // - Confirmation: Yes/No dialog boxes asking user for permission
        // - Error: Error messages shown when something goes wrong
        // - Notification: Success or informational messages
        // - Warning: Warning messages about potential issues
        // - Autoscan: Messages about autoscan feature
        // - Message: General display messages

        private const string StringsResx = "Reader_CN_Generator.Strings";

        // --- GUI Status Bar Messages ---
        // These keys are used to retrieve status bar text
        // that tells users what's happening with their reader connection and operation
        private const string Key_StatusNotConnected = "status_not_connected";
        /// <summary>
        /// Lookups use the quoted value, not the constant's name. Two constants must never share a
        /// value, or their properties would show the same text.
        /// </summary>
        private const string Key_StatusTagTypeDefault = "status_tag_type_default";
        private const string Key_StatusTagTypeByReader = "status_tag_type_by_reader";
        private const string Key_StatusConnectedTo = "status_connected_to";
        private const string Key_StatusBatchInProgress = "status_batch_in_progress";
        private const string Key_StatusUnsafeMode = "status_unsafe_mode";
        private const string Key_StatusSafeMode = "status_safe_mode";
        private const string Key_StatusFirmwareVersion = "status_firmware_version";

        // --- Confirmation Dialog Keys ---
        // Used for Yes/No questions to see if user wants to abort, continue or overwrite
        private const string Key_ConfirmationAbortBatch = "confirmation_abort_batch"; // Are you sure you want to stop the batch?
        private const string Key_ConfirmationAbortBatchTitle = "confirmation_abort_batch_title"; // Abort batch? (Title of the box above)
        private const string Key_ConfirmationImportFile = "confirmation_import_file"; // Importing a file will override any unsaved changes
        private const string Key_ConfirmationImportFileTitle = "confirmation_import_file_title"; // Importing might delete information
        private const string Key_ConfirmationNewFile = "confirmation_new_file"; // Opening a new file will override ...
        private const string Key_ConfirmationNewFileTitle = "confirmation_new_file_title"; // Opening a new file might delete info..
        /// <summary>
        /// From here on, error, notification and warning keys sit under the confirmation heading.
        /// Each key's prefix, not the heading it appears under, tells its category.
        /// </summary>
        private const string Key_ErrorAppendFileFailed = "error_append_file_failed"; // Failed to append unsaved changes
        private const string Key_ErrorAppendFileTagExistsSingle = "error_append_file_tag_exists_single"; // When appending 1 tag tell the user why changes could not be added.
        private const string Key_ErrorAppendFileTagExistsMultiple = "error_append_file_tag_exists_multiple"; // When appending multiple tags tell the user why changes could not be added.
        private const string Key_ErrorImportFileFailed = "error_import_file_failed"; // Failed to import a file.
        /// <summary>
        /// These three keys have no property-side fallback text. If a resource entry is missing,
        /// nothing in this class supplies a replacement.
        /// </summary>
        private const string Key_ErrorSoftwareTriggerButtonPressed = "error_softwaretrigger_button_pressed";
        private const string Key_ErrorSoftwareTriggerReaderNotReady = "error_softwaretrigger_reader_not_ready";
        private const string Key_ErrorSoftwareTriggerLowOrNoBattery = "error_softwaretrigger_low_or_no_battery";
        private const string Key_NotificationAppendFileSuccessTitle = "notification_append_file_success_title"; // Title of message box telling the user that the file has successfully been updated.
        private const string Key_WarningFixedLengthChanged = "warning_fixed_length_changed"; // Two tags have different length...
        private const string Key_WarningValidRangeChanged = "warning_valid_range_changed"; // Changes to start and end will not have any effect on tags that have already been added
        private const string Key_WarningInvalidPrefix = "warning_invalid_pattern_prefix"; // Message shown when entered prefix is invalid
        private const string Key_NotificationFileSaved = "notification_file_saved"; // Tell user that the file has successfully been saved.
        private const string Key_ConfirmationIncompleteFile = "confirmation_incomplete_file"; // Selected file does not contain...
        private const string Key_ConfirmationIncompleteFileTitle = "confirmation_incomplete_file_title"; // Title of error notification
        private const string Key_NotificationBatchCompleted = "notification_batch_completed"; // Tag no. x has successfully been written...
        private const string Key_WarningTagAlreadyAdded = "warning_tag_already_added"; // This tag has already been added at index x or y...
        private const string Key_AutoscanEnabled = "autoscan_enabled"; // Trigger autoscan tag at next power up
        private const string Key_AutoscanDisabled = "autoscan_disabled";
        private const string Key_ConfirmationDownloadCustomNames = "confirmation_download_custom_names"; // asks the user for confirmation to download custom tag names of the reader
        private const string Key_NotificationSendTagTypeEnabled = "notification_send_tagtype_enabled";
        private const string Key_WarningDuplicateTag = "warning_duplicate_tag"; // tag has already been added at index x with custom name.
        private const string Key_LogDuplicateTag = "log_duplicate_tag"; // This tag has already been added at list index x and x
        private const string Key_LogSavedTo = "log_saved_to"; // Log successfully saved to
        private const string Key_MessageDownloading = "message_downloading"; // Downloading...
        private const string Key_MessageAppendingFile = "message_appendingfile"; // Appending file
        private const string Key_MessageFileDownloaded = "message_filedownloaded"; // File successfully downloaded
        private const string Key_MessageFileAppended = "message_fileappended"; // File successfully appended
        private const string Key_MessageAutoScanEnabled = "message_autoscanenabled"; // Autoscan tag mode active. Please press read trigger when reader is ready to scan
        /// <summary>
        /// The reader requirement is written in the resource text itself. A change in the required
        /// reader or firmware has to be made in the resource files, not here.
        /// </summary>
        private const string Key_ErrorIncorrectReaderConfig = "error_incorrectreaderconfig"; // "Incorrect reader configuration. Reader must be CN1000 with firmware version 2.2.15 or higher."
        private const string Key_ErrorSendTagType = "error_sendtagtype"; // Failed to enable include tagtype information. 
        private const string Key_ErrorSendsCustomName = "error_sendcustomnames"; // Failed to disable send custom names err
        private const string Key_ErrorInHIDMode = "error_inhidmode"; // ' Editing of UID filter is not possible when reader is in HID mode
        private const string Key_ErrorInEXPMode = "error_inexpmode"; // 'Editing of UID filter is not possible when reader is in EXP mode
        private const string Key_ErrorNotInCDCMode = "error_notincdcmode"; // Settings can only be changed when reader is connected through USB
        private const string Key_ErrorInvalidTag = "error_invalid_tag"; // Tag is not PPPP||_XXXX_ALL_ALPHANUMERIC format, "Length of the prefix plus the length of fixed text has to be 8 characters"
        /// <summary>
        /// A title key is paired with the message key next to it. Both are read together when a
        /// confirmation box is built, so add or remove them as a pair.
        /// </summary>
        private const string Key_ConfirmationDisableSendCode = "confirmation_disable_send_code";
        private const string Key_ConfirmationDisableSendCodeTitle = "confirmation_disable_send_code_title";

        // These properties provide easy access to localized strings in the code-behind.
        // Each property calls Get(Key_...) which retrieves the localized string
        // for that key from the resource file.
        //
        // Usage Example:
        // lblStatus.Text = MyStrings.Instance.StatusNotConnected;

        // --- Status Bar Messages ---
        public string StatusNotConnected => Get(Key_StatusNotConnected);
        /// <summary>
        /// Each property calls Get on every read and keeps no copy of its own. Any caching or
        /// culture handling is left to BaseStrings.
        /// </summary>
        public string StatusTagTypeDefault => Get(Key_StatusTagTypeDefault);
        public string StatusTagTypeByReader => Get(Key_StatusTagTypeByReader);
        public string StatusConnectedTo => Get(Key_StatusConnectedTo);
        public string StatusBatchInProgress => Get(Key_StatusBatchInProgress);
        public string StatusUnsafeMode => Get(Key_StatusUnsafeMode);
        public string StatusSafeMode => Get(Key_StatusSafeMode);
        public string StatusFirmwareVersion => Get(Key_StatusFirmwareVersion);

        // --- Confirmation Dialogs ---
        // These ask users to confirm actions that cannot be undone
        public string ConfirmationAbortBatch => Get(Key_ConfirmationAbortBatch);
        public string ConfirmationAbortBatchTitle => Get(Key_ConfirmationAbortBatchTitle);
        public string ConfirmationImportFile => Get(Key_ConfirmationImportFile);
        public string ConfirmationImportFileTitle => Get(Key_ConfirmationImportFileTitle);
        public string ConfirmationNewFile => Get(Key_ConfirmationNewFile);
        public string ConfirmationNewFileTitle => Get(Key_ConfirmationNewFileTitle);
        public string ErrorAppendFileFailed => Get(Key_ErrorAppendFileFailed);
        public string ErrorAppendFileTagExistsSingle => Get(Key_ErrorAppendFileTagExistsSingle);
        public string ErrorAppendFileTagExistsMultiple => Get(Key_ErrorAppendFileTagExistsMultiple);
        public string ErrorImportFileFailed => Get(Key_ErrorImportFileFailed);
        public string ErrorSoftwareTriggerButtonPressed => Get(Key_ErrorSoftwareTriggerButtonPressed);
        public string ErrorSoftwareTriggerReaderNotReady => Get(Key_ErrorSoftwareTriggerReaderNotReady);
        public string ErrorSoftwareTriggerLowOrNoBattery => Get(Key_ErrorSoftwareTriggerLowOrNoBattery);


        // --- Notifications ---
        // Informational messages telling users that operations succeeded
        public string NotificationAppendFileSuccessTitle => Get(Key_NotificationAppendFileSuccessTitle);

        // --- Warnings ---
        // Messages warning users about potential issues or required actions
        public string WarningFixedLengthChanged => Get(Key_WarningFixedLengthChanged);
        public string WarningValidRangeChanged => Get(Key_WarningValidRangeChanged);
        public string WarningInvalidPrefix => Get(Key_WarningInvalidPrefix);
        /// <summary>
        /// This notification property is listed under Warnings, but its key uses the notification
        /// prefix. Only the key value decides which text is shown.
        /// </summary>
        public string NotificationFileSaved => Get(Key_NotificationFileSaved);
        public string NotificationBatchCompleted => Get(Key_NotificationBatchCompleted);
        public string WarningTagAlreadyAdded => Get(Key_WarningTagAlreadyAdded);
        public string ConfirmationIncompleteFile => Get(Key_ConfirmationIncompleteFile);
        public string ConfirmationIncompleteFileTitle => Get(Key_ConfirmationIncompleteFileTitle);

        // --- Autoscan Feature ---
        // Messages related to the autoscan tag feature
        public string AutoscanEnabled => Get(Key_AutoscanEnabled);
        public string AutoscanDisabled => Get(Key_AutoscanDisabled);

        // --- CN1000 Reader ---
        // Messages related to Customer Number feature
        public string ConfirmationDownloadCustomNames => Get(Key_ConfirmationDownloadCustomNames);
        /// <summary>
        /// Adding a message takes three steps: a key constant, a property here, and an entry with
        /// that exact name in each Strings resource file.
        /// </summary>
        public string NotificationSendTagTypeEnabled => Get(Key_NotificationSendTagTypeEnabled);
        public string WarningDuplicateTag => Get(Key_WarningDuplicateTag);
        public string LogDuplicateTag => Get(Key_LogDuplicateTag);
        public string LogSavedTo => Get(Key_LogSavedTo);
        public string MessageDownloading => Get(Key_MessageDownloading);
        public string MessageAppendingFile => Get(Key_MessageAppendingFile);
        public string MessageFileDownloaded => Get(Key_MessageFileDownloaded);
        public string MessageFileAppended => Get(Key_MessageFileAppended);
        public string MessageAutoScanEnabled => Get(Key_MessageAutoScanEnabled);
        public string ErrorIncorrectReaderConfig => Get(Key_ErrorIncorrectReaderConfig);
        public string ErrorSendTagType => Get(Key_ErrorSendTagType);
        /// <summary>
        /// The property and constant say "SendsCustomName", but the key value is
        /// "error_sendcustomnames". The resource entry has to follow the quoted value.
        /// </summary>
        public string ErrorSendsCustomName => Get(Key_ErrorSendsCustomName);
        public string ErrorInHIDMode => Get(Key_ErrorInHIDMode);
        public string ErrorInEXPMode => Get(Key_ErrorInEXPMode);
        public string ErrorNotInCDCMode => Get(Key_ErrorNotInCDCMode);
        public string ErrorInvalidTag => Get(Key_ErrorInvalidTag);
        public string ConfirmationDisableSendCode => Get(Key_ConfirmationDisableSendCode);
        public string ConfirmationDisableSendCodeTitle => Get(Key_ConfirmationDisableSendCodeTitle);

        /// <summary>
        /// This supplies the base name that this class's lookups are made against. It has to match
        /// the namespace and file name of the Strings resource. Renaming either one means changing
        /// StringsResx too, or every property here stops finding its text.
        /// </summary>
        protected override string GetStringsResx()
        {
            return StringsResx;
        }


    }
}
