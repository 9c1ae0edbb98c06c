/*
 * Gives the program its user-visible texts through one shared object. Each named property passes a
 * fixed key to the inherited Get. The inherited class locates the resource through the name that
 * GetStringsResx returns. Callers read Instance and then a property; for example, ReaderDLLModel
 * shows MyStrings.Instance.NoteDone after a reader command reports status 0. Adding a text takes
 * three matching parts: a key constant, an entry of that exact name in the resource, and a
 * property that passes the constant to Get. Nothing in this class checks that a key exists in the
 * resource, so a misspelt constant is not caught here.
 */
namespace Lid57xHistoryExtractor.Resources
{
    using CysavexFormsLocalization;

    /// <summary>
    /// Each property below reads its text by key on every access, in the UI language.
    /// </summary>
    internal class MyStrings : BaseStrings
    {
        /// <summary>
        /// Holds the single object handed out by Instance. It is private and assigned only in the
        /// Instance getter, so after its first creation it stays the same object for the rest of
        /// the program. It is static, so every caller shares it.
        /// </summary>
        private static MyStrings instance;

        /// <summary>
        /// Private so callers go through Instance and no second copy is built.
        /// </summary>
        private MyStrings() { }

        /// <summary>
        /// Creates the object lazily. The first get builds it, and every later get returns that
        /// same object. ReaderDLLModel reads Instance anew for each message it shows, and
        /// GetStatusText reads it once into a local before building its table. After the first
        /// call, each access costs only the null check and the return.
        /// </summary>
        public static MyStrings Instance
        {
            get
            {
                // Creation depends only on this null check. Because the field is never cleared,
                // the constructor runs once, on the first read.
                if (instance == null) { instance = new MyStrings(); }
                // Every caller receives this one object, so texts are always fetched through the
                // same GetStringsResx name and the same inherited lookup.
                return instance;
            }
        }

        /// <summary>
        /// StringsResx is the resource base name handed to the base class; each key must match an
        /// entry name in that resource.
        /// </summary>
        private const string
            StringsResx = "Lid57xHistoryExtractor.Resources.Strings",
            Key_CommunicationError = "communication_error",
            Key_ConfirmationClearTable = "confirmation_clear_table",
            Key_ConfirmationEraseReader = "confirmation_erase_reader",
            Key_DataFieldCustomName = "data_field_custom_name",
            Key_DataFieldEnteredValue = "data_field_entered_value",
            Key_DataFieldIdentifier = "data_field_identifier",
            Key_DataFieldMenuItemLevel = "data_field_menu_item_level",
            Key_DataFieldReadDate = "data_field_read_date",
            Key_DataFieldReadTime = "data_field_read_time",
            Key_DataFieldRowNumber = "data_field_row_number",
            Key_DataFieldSelectedMenuItem = "data_field_selected_menu_item",
            Key_DataFieldSpecialFunction = "data_field_special_function",
            Key_DataFieldTagCode = "data_field_tag_code",
            Key_DataFieldTagType = "data_field_tag_type",
            Key_ErrorBattery = "error_battery",
            Key_ErrorButton = "error_button",
            Key_ErrorConnectFailed = "error_connect_failed",
            Key_ErrorDataFormatInvalid = "error_data_format_invalid",
            Key_ErrorGetPortStatus = "error_get_port_status",
            Key_ErrorNoDataReceived = "error_no_data_received",
            Key_ErrorNotAllReceived = "error_not_all_received",
            Key_ErrorNotAllSent = "error_not_all_sent",
            Key_ErrorOpenPortFailed = "error_open_port_failed",
            Key_ErrorParameter = "error_parameter",
            Key_ErrorPortMissing = "error_port_missing",
            Key_ErrorReaderVersion = "error_reader_version",
            Key_ErrorReadingPort = "error_reading_port",
            Key_ErrorSetPortStatus = "error_set_port_status",
            Key_ErrorSetTimeout = "error_set_timeout",
            Key_ErrorTrigger = "error_trigger",
            Key_ErrorWritePort = "error_write_port",
            Key_GenericError = "generic_error",
            Key_GenericWarning = "generic_warning",
            Key_NoteDone = "note_done",
            Key_NoteFileSaved = "note_file_saved";

        /// <summary>
        /// The base class asks for this name when it needs the resource, so it must be the full
        /// base name of the resource that holds every key above. Changing it switches all
        /// properties below to another resource at once. Property names do not always mirror their
        /// keys: GenericErrorTitle reads generic_error. The order of the error properties here does
        /// not matter. GetStatusText in ReaderDLLModel builds its own array in which the position
        /// decides which text a status shows: status 2 gives ErrorBattery, status 18 gives
        /// ErrorWritePort, and 0 or anything above 18 gives CommunicationError.
        /// </summary>
        protected override string GetStringsResx() { return StringsResx; }

        ///<summary>communication_error</summary>
        public string CommunicationError { get { return Get(Key_CommunicationError); } }
        ///<summary>confirmation_clear_table</summary>
        public string ConfirmationClearTable { get { return Get(Key_ConfirmationClearTable); } }
        ///<summary>confirmation_erase_reader</summary>
        public string ConfirmationEraseReader { get { return Get(Key_ConfirmationEraseReader); } }
        ///<summary>data_field_custom_name</summary>
        public string DataFieldCustomName { get { return Get(Key_DataFieldCustomName); } }
        ///<summary>data_field_entered_value</summary>
        public string DataFieldEnteredValue { get { return Get(Key_DataFieldEnteredValue); } }
        ///<summary>data_field_identifier</summary>
        public string DataFieldIdentifier { get { return Get(Key_DataFieldIdentifier); } }
        ///<summary>data_field_menu_item_level</summary>
        public string DataFieldMenuItemLevel { get { return Get(Key_DataFieldMenuItemLevel); } }
        ///<summary>data_field_read_date</summary>
        public string DataFieldReadDate { get { return Get(Key_DataFieldReadDate); } }
        ///<summary>data_field_read_time</summary>
        public string DataFieldReadTime { get { return Get(Key_DataFieldReadTime); } }
        ///<summary>data_field_row_number</summary>
        public string DataFieldRowNumber { get { return Get(Key_DataFieldRowNumber); } }
        ///<summary>data_field_selected_menu_item</summary>
        public string DataFieldSelectedMenuItem { get { return Get(Key_DataFieldSelectedMenuItem); } }
        ///<summary>data_field_special_function</summary>
        public string DataFieldSpecialFunction { get { return Get(Key_DataFieldSpecialFunction); } }
        ///<summary>data_field_tag_code</summary>
        public string DataFieldTagCode { get { return Get(Key_DataFieldTagCode); } }
        ///<summary>data_field_tag_type</summary>
        public string DataFieldTagType { get { return Get(Key_DataFieldTagType); } }
        ///<summary>error_battery</summary>
        public string ErrorBattery { get { return Get(Key_ErrorBattery); } }
        ///<summary>error_button</summary>
        public string ErrorButton { get { return Get(Key_ErrorButton); } }
        ///<summary>error_connect_failed</summary>
        public string ErrorConnectFailed { get { return Get(Key_ErrorConnectFailed); } }
        ///<summary>error_data_format_invalid</summary>
        public string ErrorDataFormatInvalid { get { return Get(Key_ErrorDataFormatInvalid); } }
        ///<summary>error_get_port_status</summary>
        public string ErrorGetPortStatus { get { return Get(Key_ErrorGetPortStatus); } }
        ///<summary>error_no_data_received</summary>
        public string ErrorNoDataReceived { get { return Get(Key_ErrorNoDataReceived); } }
        ///<summary>error_not_all_received</summary>
        public string ErrorNotAllReceived { get { return Get(Key_ErrorNotAllReceived); } }
        ///<summary>error_not_all_sent</summary>
        public string ErrorNotAllSent { get { return Get(Key_ErrorNotAllSent); } }
        ///<summary>error_open_port_failed</summary>
        public string ErrorOpenPortFailed { get { return Get(Key_ErrorOpenPortFailed); } }
        ///<summary>error_parameter</summary>
        public string ErrorParameter { get { return Get(Key_ErrorParameter); } }
        ///<summary>error_port_missing</summary>
        public string ErrorPortMissing { get { return Get(Key_ErrorPortMissing); } }
        ///<summary>error_reader_version</summary>
        public string ErrorReaderVersion { get { return Get(Key_ErrorReaderVersion); } }
        ///<summary>error_reading_port</summary>
        public string ErrorReadingPort { get { return Get(Key_ErrorReadingPort); } }
        ///<summary>error_set_port_status</summary>
        public string ErrorSetPortStatus { get { return Get(Key_ErrorSetPortStatus); } }
        ///<summary>error_set_timeout</summary>
        public string ErrorSetTimeout { get { return Get(Key_ErrorSetTimeout); } }
        ///<summary>error_trigger</summary>
        public string ErrorTrigger { get { return Get(Key_ErrorTrigger); } }
        ///<summary>error_write_port</summary>
        public string ErrorWritePort { get { return Get(Key_ErrorWritePort); } }
        ///<summary>generic_error</summary>
        public string GenericErrorTitle { get { return Get(Key_GenericError); } }
        ///<summary>generic_warning</summary>
        public string GenericWarning { get { return Get(Key_GenericWarning); } }
        ///<summary>note_done</summary>
        public string NoteDone { get { return Get(Key_NoteDone); } }
        ///<summary>note_file_saved</summary>
        public string NoteFileSaved { get { return Get(Key_NoteFileSaved); } }
    }
}
