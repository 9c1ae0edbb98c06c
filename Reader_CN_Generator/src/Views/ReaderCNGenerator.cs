/*
 * A ribbon window shows the current custom name records in a grid and reacts to the events raised
 * by its MainFormViewModel. The constructor subscribes to those events, binds the grid, sets up
 * the status bar colours and collapses the log panel. Handlers that can be called off the UI
 * thread check InvokeRequired and, when it is set, re-invoke themselves through Invoke, so their
 * body runs once on the UI thread. From there they rebind the grid, call Update, show message
 * boxes, or pass notifications to Notify according to a string type code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Forms;
using ApplicationShared.Controls;
using ApplicationShared.Events;
using ApplicationShared.Interfaces;
using ApplicationShared.Models;
using ApplicationShared.Resources;
using ApplicationShared.Utilities;
using ApplicationShared.Views;
using DevComponents.DotNetBar;
using Reader_CN_Generator.ViewModels;
using Reader_CN_Processor.Models;

namespace Reader_CN_Generator.Views
{
    public partial class ReaderCNGenerator : Office2007RibbonForm
    {
        /// <summary>
        /// Wraps lblStatus and holds four named colour styles, one for each mix of connected or
        /// disconnected and batch or no batch. disconnected_batch and connected_no_batch share the
        /// same yellow; only connected_batch is green.
        /// </summary>
        private StatusStyling statusBarStyle;
        private BusyProgressForm progressForm;
        /// <summary>
        /// Created in the constructor with this form passed in, and the source of every event
        /// handled below.
        /// </summary>
        private MainFormViewModel viewmodel;
        private const string StatusSeparator = " | ";

        /// <summary>
        /// Set to true by ViewModel_FileProgressStarted, at the same point the grid is unbound.
        /// </summary>
        private bool busy;
        private bool led_on;

        private IContainer components;
        private DataGridView dataGridView;
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog openFileDialog;
        private Panel pnlStatusBar;
        private Label lblStatus;
        private Panel pnlBody;
        private Label lblIncompleteCount;
        private ContextMenuStrip saveContextMenu;
        private ToolStripMenuItem quickSaveContextMenuItem;
        private ComportRibbonControl ribbonControl;
        private ApplicationButton appButton;
        private ItemContainer appButtonItemContainer;
        private ButtonItem btnNew2;
        private ButtonItem btnImportFromFile2;
        private ButtonItem btnAppendFromFile2;
        private StyleManager styleManager;
        private RibbonPanel ribbonPanelActions;
        private RibbonTabItem ribbonTabActions;
        private RibbonBar ribbonBarBatch;
        private ButtonItem btnStartBatch;
        private ButtonItem btnAbortBatch;
        private RibbonBar ribbonBarFile;
        private ButtonItem btnNew;
        private ButtonItem btnImportFromFile;
        private ButtonItem btnAppendFromFile;
        private ItemContainer icontBatchStats;
        private ItemContainer icontBatchStatsLabels;
        private LabelItem lblCurrentBatch;
        private LabelItem lblRecordCount;
        private ItemContainer icontBatchStatsValues;
        private LabelItem lblCurrentBatchValue;
        private LabelItem lblRecordCountValue;
        private ItemContainer icontBatchInfo;
        private ItemContainer icontBatchStatus;
        private LabelItem lblBatchInProgress;
        private ItemContainer itemContainer1;
        private ItemContainer itemContainer4;
        private ButtonItem buttonItem12;
        private ButtonItem buttonItem13;
        private ButtonItem buttonItem4;
        private ButtonItem buttonItem5;
        private ButtonItem buttonItem6;
        private ButtonItem buttonItem7;
        private GalleryContainer galleryContainer1;
        private LabelItem labelItem8;
        private ButtonItem buttonItem8;
        private ButtonItem buttonItem9;
        private ButtonItem buttonItem10;
        private ButtonItem buttonItem11;
        private ItemContainer itemContainer5;
        private ButtonItem buttonItem14;
        private ButtonItem buttonItem15;
        private ButtonItem buttonItem16;
        private ButtonItem buttonItem17;
        private GalleryContainer galleryContainer2;
        private LabelItem labelItem1;
        private ItemContainer itemContainer6;
        private ButtonItem buttonItem18;
        private ButtonItem buttonItem19;
        private ButtonItem buttonItem20;
        private ButtonItem buttonItem21;
        private GalleryContainer galleryContainer3;
        private LabelItem labelItem2;
        private PanelEx pnlxFooter;
        private ButtonX btnSave;
        private ButtonItem btnSave2;
        private ButtonItem btniCustomSave;
        private ButtonItem btniRegularSave;
        private ItemContainer itemContainer7;
        private ButtonItem buttonItem2;
        private ButtonItem buttonItem3;
        private ButtonItem buttonItem22;
        private ButtonItem buttonItem23;
        private ButtonItem buttonItem24;
        private ButtonItem buttonItem25;
        private GalleryContainer galleryContainer4;
        private LabelItem labelItem3;
        private ItemContainer itemContainer8;
        private ButtonItem buttonItem26;
        private ButtonItem buttonItem27;
        private ButtonItem buttonItem28;
        private ButtonItem buttonItem29;
        private ButtonItem buttonItem30;
        private ButtonItem buttonItem31;
        private GalleryContainer galleryContainer5;
        private LabelItem labelItem4;
        private ItemContainer itemContainer9;
        private ButtonItem buttonItem32;
        private ButtonItem buttonItem33;
        private ButtonItem buttonItem34;
        private ButtonItem buttonItem35;
        private ButtonItem buttonItem36;
        private ButtonItem buttonItem37;
        private GalleryContainer galleryContainer6;
        private LabelItem labelItem5;
        private ItemContainer itemContainer10;
        private ButtonItem buttonItem38;
        private ButtonItem buttonItem39;
        private ButtonItem buttonItem40;
        private ButtonItem buttonItem41;
        private ButtonItem buttonItem42;
        private ButtonItem buttonItem43;
        private GalleryContainer galleryContainer7;
        private LabelItem labelItem6;
        private ItemContainer itemContainer11;
        private ButtonItem buttonItem44;
        private ButtonItem buttonItem45;
        private ButtonItem buttonItem46;
        private ButtonItem buttonItem47;
        private ButtonItem buttonItem48;
        private ButtonItem buttonItem49;
        private GalleryContainer galleryContainer8;
        private LabelItem labelItem7;
        private ItemContainer itemContainer12;
        private ButtonItem buttonItem50;
        private ButtonItem buttonItem51;
        private ButtonItem buttonItem52;
        private ButtonItem buttonItem53;
        private ButtonItem buttonItem54;
        private ButtonItem buttonItem55;
        private GalleryContainer galleryContainer9;
        private LabelItem labelItem9;
        private ItemContainer itemContainer13;
        private ButtonItem buttonItem56;
        private ButtonItem buttonItem57;
        private ButtonItem buttonItem58;
        private ButtonItem buttonItem59;
        private ButtonItem buttonItem60;
        private ButtonItem buttonItem61;
        private GalleryContainer galleryContainer10;
        private LabelItem labelItem10;
        private ItemContainer itemContainer14;
        private ButtonItem buttonItem62;
        private ButtonItem buttonItem63;
        private ButtonItem buttonItem64;
        private ButtonItem buttonItem65;
        private ButtonItem buttonItem66;
        private ButtonItem buttonItem67;
        private GalleryContainer galleryContainer11;
        private LabelItem labelItem11;
        private ItemContainer itemContainer15;
        private ButtonItem buttonItem68;
        private ButtonItem buttonItem69;
        private ButtonItem buttonItem70;
        private ButtonItem buttonItem71;
        private ButtonItem buttonItem72;
        private ButtonItem buttonItem73;
        private GalleryContainer galleryContainer12;
        private LabelItem labelItem12;
        private ItemContainer itemContainer16;
        private ButtonItem buttonItem74;
        private ButtonItem buttonItem75;
        private ButtonItem buttonItem76;
        private ButtonItem buttonItem77;
        private ButtonItem buttonItem78;
        private ButtonItem buttonItem79;
        private GalleryContainer galleryContainer13;
        private LabelItem labelItem13;
        private ItemContainer itemContainer17;
        private ButtonItem buttonItem80;
        private ButtonItem buttonItem81;
        private ButtonItem buttonItem82;
        private ButtonItem buttonItem83;
        private ButtonItem buttonItem84;
        private ButtonItem buttonItem85;
        private GalleryContainer galleryContainer14;
        private LabelItem labelItem14;
        private ItemContainer itemContainer18;
        private ButtonItem buttonItem86;
        private ButtonItem buttonItem87;
        private ButtonItem buttonItem88;
        private ButtonItem buttonItem89;
        private ButtonItem buttonItem90;
        private ButtonItem buttonItem91;
        private GalleryContainer galleryContainer15;
        private LabelItem labelItem15;
        private ItemContainer itemContainer19;
        private ButtonItem buttonItem92;
        private ButtonItem buttonItem93;
        private ButtonItem buttonItem94;
        private ButtonItem buttonItem95;
        private ButtonItem buttonItem96;
        private ButtonItem buttonItem97;
        private GalleryContainer galleryContainer16;
        private LabelItem labelItem16;
        private ItemContainer itemContainer20;
        private ButtonItem buttonItem98;
        private ButtonItem buttonItem99;
        private ButtonItem buttonItem100;
        private ButtonItem buttonItem101;
        private ButtonItem buttonItem102;
        private ButtonItem buttonItem103;
        private GalleryContainer galleryContainer17;
        private LabelItem labelItem17;
        private ItemContainer itemContainer21;
        private ButtonItem buttonItem104;
        private ButtonItem buttonItem105;
        private ButtonItem buttonItem106;
        private ButtonItem buttonItem107;
        private ButtonItem buttonItem108;
        private ButtonItem buttonItem109;
        private GalleryContainer galleryContainer18;
        private LabelItem labelItem18;
        private ItemContainer itemContainer22;
        private ButtonItem buttonItem110;
        private ButtonItem buttonItem111;
        private ButtonItem buttonItem112;
        private ButtonItem buttonItem113;
        private ButtonItem buttonItem114;
        private ButtonItem buttonItem115;
        private GalleryContainer galleryContainer19;
        private LabelItem labelItem19;
        private GalleryContainer galleryContainer20;
        private LabelItem labelItem20;
        private GalleryContainer galleryContainer21;
        private LabelItem labelItem21;
        private GalleryContainer galleryContainer22;
        private LabelItem labelItem22;
        private GalleryContainer galleryContainer23;
        private LabelItem labelItem23;
        private GalleryContainer galleryContainer24;
        private LabelItem labelItem24;
        private GalleryContainer galleryContainer25;
        private LabelItem labelItem25;
        private PictureBox pbxAutoScanOnline;
        private PictureBox pbxAutoScanOffline;
        private Label lblAutoScanning;
        private System.Windows.Forms.Timer tmrAutoScanBlink;
        private ButtonItem btnDownloadFromReader;
        private GalleryContainer galleryContainer26;
        private LabelItem labelItem26;
        private GalleryContainer galleryContainer27;
        private LabelItem labelItem27;
        private GalleryContainer galleryContainer28;
        private LabelItem labelItem28;
        private TextBox txtLog;
        private FlowLayoutPanel flowLayoutLogMenu;
        private ButtonX btnClearLog;
        private ButtonX btnSaveLog;
        private ExpandablePanel pnlLog;
        private RibbonPanel ribbonPanelDisplay;
        private RibbonBar ribbonBarShowWindow;
        private ButtonItem btnShowHideLog;
        private RibbonTabItem ribbonTabDisplay;
        private ButtonItem btnUploadToReader;
        private GalleryContainer galleryContainer29;
        private LabelItem labelItem29;
        private GalleryContainer galleryContainer30;
        private LabelItem labelItem30;
        private GalleryContainer galleryContainer31;
        private LabelItem labelItem31;
        private GalleryContainer galleryContainer32;
        private LabelItem labelItem32;
        private ButtonItem btnClearReader;
        private GalleryContainer galleryContainer33;
        private LabelItem labelItem33;

        public ReaderCNGenerator()
        {
            InitializeComponent();
            // The view model must exist before any subscription below; each += line dereferences
            // it.
            viewmodel = new MainFormViewModel(this);
            viewmodel.NotificationSent += ViewModel_NotificationSent;
            viewmodel.PropertyChanged += ViewModel_PropertyChanged;
            viewmodel.LogMessage += ViewModel_LogMessage;
            // Unlike the other subscriptions, this one is a lambda that ignores its arguments and
            // calls Update directly, without going through an InvokeRequired check.
            viewmodel.ConnectionChanged += (s, e) => Update();
            viewmodel.FileProgressChanged += OnFileProgressChanged;
            viewmodel.FileProgressCompleted += OnFileCompleted;
            // Hands the same view model to the ribbon control, so the ribbon and this form observe
            // one shared instance.
            ribbonControl.SetModel(viewmodel);
            viewmodel.FileProgressStarted += ViewModel_FileProgressStarted;
            viewmodel.FileLoaded += ViewModel_FileLoaded;
            viewmodel.FileAppended += ViewModel_FileAppended;
            viewmodel.FileDownloaded += ViewModel_FileDownloaded;
            viewmodel.NewFile += ViewModel_NewFile;
            viewmodel.DataChanged += ViewModel_DataChanged;
            // Called directly, not through an event, so the grid is bound to the initial
            // CustomNameFile records before the user does anything. The null event args are never
            // read on this path.
            ViewModel_NewFile(this, null);
            // Built only after InitializeComponent, because it takes lblStatus, which has to exist
            // by then.
            statusBarStyle = new StatusStyling(lblStatus);
            statusBarStyle.AddStyle("disconnected_no_batch", Color.Black, Color.WhiteSmoke);
            statusBarStyle.AddStyle("disconnected_batch", Color.Black, Color.FromArgb(255, 255, 63));
            statusBarStyle.AddStyle("connected_no_batch", Color.Black, Color.FromArgb(255, 255, 63));
            statusBarStyle.AddStyle("connected_batch", Color.Black, Color.FromArgb(127, 255, 127));
            // Sets the log panel to a width of 331 and keeps its current height, then collapses
            // it, so the log starts hidden until it is expanded.
            pnlLog.Size = new Size(331, pnlLog.Size.Height);
            pnlLog.Expanded = false;
            // Runs once more after the grid, styles and log panel are all set up, so the first
            // paint reflects the finished state.
            Update();
        }


        /// <summary>
        /// The DTO argument is not read; the event only serves as a signal to refresh the form
        /// through Update.
        /// </summary>
        private void ViewModel_DataChanged(object sender, CustomNameFileDTO parameter)
        {
            if (InvokeRequired)
            {
                // Invoke blocks the raising thread until the UI thread has run the re-entrant
                // call. The return that follows keeps Update from also running on the wrong
                // thread.
                Invoke((MethodInvoker)(() => ViewModel_DataChanged(sender, parameter)));
                return;
            }
            Update();
        }

        /// <summary>
        /// Rebinds the grid to the view model's current record list when a new file is started.
        /// </summary>
        private void ViewModel_NewFile(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => ViewModel_NewFile(sender, e)));
                return;
            }
            // Clearing DataSource first makes the grid drop its old binding. Without it, assigning
            // the same list object again might not rebuild the rows and columns.
            dataGridView.DataSource = null;
            dataGridView.DataSource = viewmodel.CustomNameFile.CustomNameRecords;
            dataGridView.Invalidate();
        }

        /// <summary>
        /// Reports the outcome of an append based on how many tags in the appended file already
        /// existed.
        /// </summary>
        private void ViewModel_FileAppended(object sender, FileAppendResults file)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => ViewModel_FileAppended(sender, file)));
                return;
            }
            // NumExisting picks the message. Exactly 1 gives the fixed single-tag text. Above 1
            // puts the count in the text, so 3 reads as three existing tags. Any other value,
            // including 0, falls to the plain success message with NumLoaded. The two existing-tag
            // cases still use the success title and the Asterisk icon.
            if (file.NumExisting == 1)
            {
                MessageBox.Show(Resources.MyStrings.Instance.ErrorAppendFileTagExistsSingle, Resources.MyStrings.Instance.NotificationAppendFileSuccessTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (file.NumExisting > 1)
            {
                MessageBox.Show(string.Format(Resources.MyStrings.Instance.ErrorAppendFileTagExistsMultiple, file.NumExisting), Resources.MyStrings.Instance.NotificationAppendFileSuccessTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Only this branch uses MessageBoxEx with no title or icon, while the two branches
                // above use the standard MessageBox.
                MessageBoxEx.Show(string.Format(Resources.MyStrings.Instance.MessageFileAppended, file.NumLoaded));
            }
        }
        /// <summary>
        /// Calls Invoke with no InvokeRequired check. When it is already on the UI thread,
        /// Control.Invoke runs the delegate at once, so the message still shows either way.
        /// </summary>
        private void ViewModel_FileDownloaded(object sender, int count)
        {
            // count is the number of records the download produced, put into the
            // MessageFileDownloaded text.
            Invoke((MethodInvoker)(() => MessageBoxEx.Show(string.Format(Resources.MyStrings.Instance.MessageFileDownloaded, count))));
        }
        private void ViewModel_FileLoaded(object sender, int count)
        {
            // The text comes from ApplicationShared.Resources, spelled out in full, not from the
            // unqualified Resources used by the download and append handlers.
            Invoke((MethodInvoker)(() => MessageBoxEx.Show(string.Format(ApplicationShared.Resources.MyStrings.Instance.MessageFileLoaded, count))));
        }
        /// <summary>
        /// progress and max are not read here. Unbinding the grid means it shows no rows while the
        /// view model works on the file.
        /// </summary>
        private void ViewModel_FileProgressStarted(object sender, int progress, int max)
        {
            dataGridView.DataSource = null;
            busy = true;
            // Update runs after busy is set, so it already sees the busy state.
            Update();
        }


        /// <summary>
        /// Dispatches a notification on its string Type. A type that matches no case is ignored
        /// without any message.
        /// </summary>
        void ViewModel_NotificationSent(object sender, NotifyEventArgs e)
        {
            if (InvokeRequired)
            {
                // Marshals through a typed NotifyEventHandler delegate with the arguments boxed in
                // an object array, unlike the MethodInvoker lambdas used by the other handlers.
                Invoke(new NotifyEventHandler(ViewModel_NotificationSent), new object[] { sender, e });
                return;
            }
            switch (e.Type)
            {
                case "BATCH_COMPLETED":
                    // Shown as a plain message box, not through Notify, so e.Level has no effect
                    // on it.
                    MessageBox.Show(Resources.MyStrings.Instance.NotificationBatchCompleted);
                    break;
                // These three codes share one case, and the whole event args, with their Parameter
                // and Level, go to HandleSoftwareTriggerError.
                case "BUTTON_PRESSED":
                case "LOW_OR_NO_BATTERY":
                case "READER_NOT_READY":
                    HandleSoftwareTriggerError(e);
                    break;
                case "TAG_ALREADY_ADDED":
                    // e.Parameter fills the placeholder of the warning text, the same way the
                    // duplicate case below uses it.
                    MessageBox.Show(string.Format(Resources.MyStrings.Instance.WarningTagAlreadyAdded, e.Parameter));
                    break;
                case "CONNECT_FAILED":
                    // This case and ERASE_CUSTOM_NAMES_FAILED are the ones here that pair the
                    // generic error title with the level the sender chose.
                    Notify(String.Format(ApplicationShared.Resources.MyStrings.Instance.ErrorConnectFailed, e.Parameter), ApplicationShared.Resources.MyStrings.Instance.GenericErrorTitle, MessageBoxButtons.OK, e.Level);
                    break;
                // The download has already skipped the duplicates and logged them, so this is a
                // warning only; e.Parameter holds their number.
                case "DUPLICATE_TAG":
                    {
                        Notify(string.Format(Resources.MyStrings.Instance.WarningDuplicateTag, e.Parameter), ApplicationShared.Resources.MyStrings.Instance.GenericWarningTitle, MessageBoxButtons.OK, e.Level);
                        break;
                    }
                case "INCORRECT_READER_CONFIG":
                    {
                        // Extra is expected to carry the list of config problem codes as a string
                        // array. Each known code adds one line of explanation.
                        string[] errors = e.Extra as string[];
                        string errorMessage = Resources.MyStrings.Instance.ErrorIncorrectReaderConfig;
                        StringBuilder errorAppend = new StringBuilder();
                        // Only the five codes listed add a line; any other code adds nothing. For
                        // example, the codes DISABLE_SEND_CODES_HID and SEND_TAGTYPE build two
                        // lines, the HID mode line and then the tag type line, in the order the
                        // codes arrive.
                        foreach (var er in errors)
                        {
                            switch (er)
                            {
                                case "ENABLE_SEND_CODES_CDC":
                                    errorAppend.AppendLine(Resources.MyStrings.Instance.ErrorNotInCDCMode);
                                    break;
                                case "DISABLE_SEND_CODES_HID":
                                    errorAppend.AppendLine(Resources.MyStrings.Instance.ErrorInHIDMode);
                                    break;
                                case "DISABLE_SEND_CODES_EXP":
                                    errorAppend.AppendLine(Resources.MyStrings.Instance.ErrorInEXPMode);
                                    break;
                                case "SENDS_CUSTOM_NAMES":
                                    errorAppend.AppendLine(Resources.MyStrings.Instance.ErrorSendsCustomName);
                                    break;
                                case "SEND_TAGTYPE":
                                    errorAppend.AppendLine(Resources.MyStrings.Instance.ErrorSendTagType);
                                    break;
                                default:
                                    break;
                            }
                        }
                        // All the collected lines go in as the first format argument, so the lines
                        // appear wherever the resource text places its placeholder. With no known
                        // codes an empty string is inserted.
                        errorMessage = String.Format(errorMessage, errorAppend.ToString());
                        // The level is fixed to Warning here, whatever e.Level says. The callback
                        // receives true only when the user answers Yes.
                        DialogResult dr = Notify(errorMessage, ApplicationShared.Resources.MyStrings.Instance.GenericWarningTitle, MessageBoxButtons.YesNo, NotificationLevel.Warning);
                        e.Callback(dr == DialogResult.Yes);
                        break;
                    }
                case "INVALID_TAG":
                    {
                        // Titled with the generic warning title, but the level passed is fixed to
                        // Error rather than taken from e.Level.
                        Notify(Resources.MyStrings.Instance.ErrorInvalidTag, ApplicationShared.Resources.MyStrings.Instance.GenericWarningTitle, MessageBoxButtons.OK, NotificationLevel.Error);
                        break;
                    }
                case "ERASE_CUSTOM_NAMES_FAILED":
                    {
                        // Neither erase case reads e.Parameter or e.Extra; only the level of the
                        // failure case comes from the event.
                        Notify(ApplicationShared.Resources.MyStrings.Instance.MessageErasePostFailed, ApplicationShared.Resources.MyStrings.Instance.GenericErrorTitle, MessageBoxButtons.OK, e.Level);
                        break;
                    }
                case "ERASE_CUSTOM_NAMES_SUCCESSFUL":
                    {
                        // A success is reported through PopupForm with this form passed in, not
                        // through Notify or a message box, so no button choice is asked for.
                        PopupForm.ShowPopup(ApplicationShared.Resources.MyStrings.Instance.MessageErasePostSuccessful, this);
                        break;
                    }
            }
        }
    }
}
