/*
 * Main ribbon window of the history tool. It reads the stored settings, picks the ribbon language,
 * builds the view-model and subscribes to its events, then turns ribbon, menu and grid clicks into
 * view-model or grid calls. Results come back only through the subscribed handlers: progress
 * updates the download panel, a finished download binds a new record collection to the grid, data
 * changes redraw the grid, and a finished reader exchange enables the reader buttons again. The
 * appSettings object is shared state, read and written by the dialogs, the zero switch and the
 * language handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;
using Lid57xHistoryExtractor.Viewmodel;
using Lid57xHistoryExtractor.Data.Collection;
using Lid57xHistoryExtractor.Resources;
using Lid57xHistoryExtractor.Settings;
using Lid57xHistoryExtractor.Settings.Provider;
using Lid57xHistoryExtractor.Events;
using Lid57xHistoryExtractor.Controls;
using CysavexFormsLocalization.Controls;
using AboutBox;

namespace Lid57xHistoryExtractor.View
{
    /// <summary>
    /// Main window: it owns the view-model and reacts to its events, so any reader work finishes
    /// through the handlers below rather than through return values.
    /// </summary>
    public class MainForm : Office2007RibbonForm
    {
        /// <summary>
        /// Created once in the constructor with this form passed in. Every reader action, table
        /// action and file save goes through it.
        /// </summary>
        private MainFormViewmodel viewmodel;
        /// <summary>
        /// Taken from AppSettingsProvider.Settings in the constructor. It is passed by ref to the
        /// CSV settings dialog, so that dialog can assign a different object to this field.
        /// </summary>
        public AppSettings appSettings;

        public MainForm()
        {
            // Must run first, because every step below uses controls this call creates.
            InitializeComponent();

            // Configure application settings...
            appSettings = AppSettingsProvider.Settings;

            // Apply language
            if (!mainRibbonControl.OverrideFormLanguage(appSettings.Language))
            {
                // If the stored language is not one the ribbon accepts, fall back to en-GB and
                // save that, so the setting holds a usable language from now on.
                appSettings.Language = "en-GB";
                // The result of this second call is not checked. en-GB is one of the two languages
                // listed for the ribbon in InitializeComponent.
                mainRibbonControl.OverrideFormLanguage(appSettings.Language);
            }

            // Creating ViewModel
            viewmodel = new MainFormViewmodel(this);

            // Setting View bindings...
            viewmodel.Notify += Viewmodel_Notify;
            // These handlers are wired after the view-model is built, so the view-model must not
            // raise events from inside its constructor.
            viewmodel.HistoryDownloaded += Viewmodel_HistoryDownloaded;
            // This only redraws the grid over its current source. HistoryDownloaded is the event
            // that binds a new collection.
            viewmodel.DataSetChanged += Viewmodel_DataSetChanged;
            viewmodel.HistoryDownloadProgressChanged += Viewmodel_HistoryDownloadProgressChanged;
            // After a reader clear, this is the only place the busy label is hidden and the
            // buttons are enabled again.
            viewmodel.HistoryCommunicationDone += Viewmodel_HistoryCommunicationDone;

            // Setting binding of switch button to settings
            switchTreatZeroAsEmpty.DataBindings.Add( "Value", appSettings, "TreatZeroAsEmpty" );

        }

        /// <summary>
        /// Shows one modal box per notification, with ShortMessage as the caption. For example, a
        /// Warning with no exception shows DescriptiveMessage with the warning icon.
        /// </summary>
        private void Viewmodel_Notify(object sender, NotifyEventArgs e)
        {
            string message;
            // An attached exception takes priority, and its message replaces the descriptive text.
            if (e.HasException)
                message = e.SourceException.Message;
            else
                message = e.DescriptiveMessage;

            // Any level other than Info or Warning is shown with the error icon.
            MessageBoxIcon icon = e.Level == NotificationLevel.Info ? MessageBoxIcon.Information :
                e.Level == NotificationLevel.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Error;
            // The box is modal, so this handler returns only after the user presses OK.
            MessageBoxEx.Show(message, e.ShortMessage, MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// The first progress report switches the bar from marquee to a counted bar. For example,
        /// Progress 12 and Goal 40 shows "12 / 40".
        /// </summary>
        private void Viewmodel_HistoryDownloadProgressChanged( object sender, ProgressEventArgs e )
        {
            // Setting Standard again on later reports changes nothing; only the first report ends
            // the marquee.
            progressDownloading.ProgressType = eProgressItemType.Standard;
            // Maximum is set before Value, so a Progress larger than the old Maximum is taken.
            progressDownloading.Maximum = e.Goal;
            progressDownloading.Value = e.Progress;
            lblDownloadProgress.Text = e.Progress + " / " + e.Goal;
            lblDownloadProgress.Show();
            // Forces a repaint of the panel, so the new bar value and counter text appear
            // together.
            pnlDownloading.Invalidate();
        }

        /// <summary>
        /// Download complete: enable the button again, hide the progress panel, then bind the new
        /// records and rebuild the column menu to match them.
        /// </summary>
        private void Viewmodel_HistoryDownloaded(object sender, HistoryDataRecordCollection data)
        {
            btnDownloadHistory.Enabled = true;
            pnlDownloading.Hide();
            // The column menu is rebuilt after this, so its sub-buttons refer to the collection
            // the grid now shows.
            dataGridView.SetDataCollection( data );
            RefreshColumnsButton( data );
        }

        /// <summary>
        /// Runs when the current collection changes. The grid keeps its source, and the column menu
        /// is rebuilt from the data passed in.
        /// </summary>
        private void Viewmodel_DataSetChanged( object sender, HistoryDataRecordCollection data )
        {
            dataGridView.RefreshData();
            RefreshColumnsButton( data );
        }

        /// <summary>
        /// When the buttons are disabled the busy label is shown, and when they are enabled it is
        /// hidden, so the label always shows the opposite state.
        /// </summary>
        private void EnableReaderButtons(bool enabled)
        {
            lblBusy.Visible = !enabled;
            btnDownloadHistory.Enabled = enabled;
            btnClearHistory.Enabled = enabled;
        }

        /// <summary>
        /// The arguments are not read, so the buttons come back on whatever the reader exchange
        /// reported.
        /// </summary>
        private void Viewmodel_HistoryCommunicationDone( object sender, NotifyEventArgs e )
        {
            EnableReaderButtons( true );
        }

        /// <summary>
        /// The goal is not known until the first progress event, so the bar starts as a marquee and
        /// the counter stays hidden. Download stays disabled until HistoryDownloaded fires.
        /// </summary>
        private void DownloadHistoryClicked( object sender, EventArgs e )
        {
            btnDownloadHistory.Enabled = false;
            pnlDownloading.Show();
            // Resets the values left by an earlier download, so stale numbers do not show behind
            // the marquee.
            progressDownloading.Maximum = 100;
            progressDownloading.Value = 0;
            progressDownloading.ProgressType = eProgressItemType.Marquee;
            lblDownloadProgress.Hide();
            // Called last, so the panel is already in marquee state when the first progress event
            // arrives.
            viewmodel.StartDownloadHistory();
        }

        private void CsvSettingsButtonClicked( object sender, EventArgs e )
        {
            // The field itself is passed, so after the dialog appSettings may point to the object
            // the dialog assigned.
            using ( CSVSettingsForm csvSettingsForm = new CSVSettingsForm( ref appSettings ) )
            {
                csvSettingsForm.ShowDialog();
            }
            // The row-number column is hidden or shown only through the export setting, which is
            // why the column menu leaves it out.
            HistoryDataRecordCollection data = viewmodel.GetDataSet();
            // This runs even if the dialog was cancelled, so the grid always matches the current
            // appSettings.ExportRowNumbers value.
            data.SetFieldVisibility( data.GetIndexOfField( data.RowNumber ), appSettings.ExportRowNumbers );
            // Redraws the grid so the changed row-number visibility takes effect at once.
            dataGridView.RefreshData();
        }

        private void ClearTableClicked( object sender, EventArgs e )
        {
            // Only Yes clears the table. No, or closing the box, leaves the data as it is.
            if (System.Windows.Forms.MessageBox.Show(
                MyStrings.Instance.ConfirmationClearTable,
                MyStrings.Instance.GenericWarning,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning)
                == DialogResult.Yes)
            {
                viewmodel.ClearTableData();
            }
        }

        private void ClearReaderHistoryClicked(object sender, EventArgs e)
        {
            // Same confirmation pattern as the table clear, but this one erases data on the
            // reader.
            if (System.Windows.Forms.MessageBox.Show(
                MyStrings.Instance.ConfirmationEraseReader,
                MyStrings.Instance.GenericWarning,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning)
                == DialogResult.Yes)
            {
                // Both reader buttons stay disabled until HistoryCommunicationDone comes back.
                EnableReaderButtons( false );
                // The buttons are enabled again only when the view-model raises
                // HistoryCommunicationDone.
                viewmodel.ClearReaderHistory();
            }

     
        }

        private void DownloadSettingsClicked(object sender, EventArgs e)
        {
            using ( DownloadSettingsForm form = new DownloadSettingsForm() )
            {
                // The dialog is filled from the current settings, so it opens showing the values
                // now in use.
                form.CompleteMenuFlow = appSettings.DownloadCompleteMenuFlow;
                form.MenuResultDecimal = appSettings.DownloadMenuResultDecimal;
                form.TreatZeroAsEmpty = appSettings.TreatZeroAsEmpty;
                // Settings change only on OK. Cancel leaves appSettings unchanged.
                if ( form.ShowDialog() == DialogResult.OK )
                {
                    appSettings.DownloadCompleteMenuFlow = form.CompleteMenuFlow;
                    appSettings.DownloadMenuResultDecimal = form.MenuResultDecimal;
                    appSettings.TreatZeroAsEmpty = form.TreatZeroAsEmpty;
                    // Setting the switch keeps it in line with the setting. Its ValueChanged handler
                    // then writes the same value back and redraws the grid.
                    switchTreatZeroAsEmpty.Value = appSettings.TreatZeroAsEmpty;
                }
            }
        }

        private void DataGridViewClicked( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            // Only the right button opens the row menu. Left clicks are left to the grid's normal
            // selection.
            if ( e.Button == MouseButtons.Right )
            {
                // The menu opens at the cursor wherever the right-click lands, and Delete acts on
                // the selected rows, not the row under the mouse.
                RowMenuStrip.Show( Control.MousePosition );
            }
        }

        private void SetDateTimeButtonClicked(object sender, EventArgs e)
        {
            // No buttons are disabled around this call, unlike the reader clear.
            viewmodel.SetReaderDateTime();
        }

        private void EnableSaveModeButtonClicked(object sender, EventArgs e)
        {
            viewmodel.EnableReaderSaveMode();
        }

        private void DisableSaveModeButtonClicked(object sender, EventArgs e)
        {
            viewmodel.DisableReaderSaveMode();
        }

        private void DeleteRowButtonClicked( object sender, EventArgs e )
        {
            // If rows leave the grid, RowsRemoved fires and rechecks whether Save stays enabled.
            dataGridView.DeleteSelectedRows();
        }

        private void ExitButtonClicked(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing, so MainFormClosing still saves the settings.
            Application.Exit();
        }

        private void AboutButtonClicked(object sender, EventArgs e)
        {
            // A new window is made on each click and shown without blocking, so several can be
            // open at once.
            new CysavexID().Show();
        }

        private void SaveButtonClicked(object sender, EventArgs e)
        {
            // The dialog result is not used here, because saving happens in the FileOk handler.
            saveCSVFileDialog.ShowDialog();
        }

        /// <summary>
        /// FileOk fires only after the user has confirmed a name, so SaveFile is never called on
        /// cancel.
        /// </summary>
        private void SaveFileDialogFileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Save to file
            viewmodel.SaveFile(saveCSVFileDialog.FileName);
        }

        /// <summary>
        /// Settings are saved only here. Language, zero handling and download options changed
        /// during the session are written when the form closes.
        /// </summary>
        private void MainFormClosing( object sender, System.Windows.Forms.FormClosingEventArgs e )
        {
            // The whole settings object is written at once, including anything the dialogs
            // changed.
            AppSettingsProvider.SaveSettings();
        }

        /// <summary>
        /// Both row events lead to the same check, so Save follows the row count after every add or
        /// remove.
        /// </summary>
        private void RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            NumberOfRowsChanged();
        }

        private void RowsRemoved(object sender, System.Windows.Forms.DataGridViewRowsRemovedEventArgs e)
        {
            NumberOfRowsChanged();
        }

        /// <summary>
        /// Save stays disabled until the grid has at least one row. It starts disabled in the
        /// designer code as well.
        /// </summary>
        private void NumberOfRowsChanged()
        {
            // For example, deleting the last row leaves Count at 0 and disables Save. Adding one
            // row enables it again.
            btnSaveHistory.Enabled = dataGridView.Rows.Count > 0;
        }


        /// <summary>
        /// The list is emptied one item at a time from the front and then rebuilt. There is one
        /// sub-button per column except the row-number column, which follows the CSV export setting
        /// instead.
        /// </summary>
        private void RefreshColumnsButton(HistoryDataRecordCollection data)
        {
            // Remove all items from columns button
            while ( btnSelectColumns.SubItems.Count > 0 )
                btnSelectColumns.SubItems.RemoveAt( 0 );

            // Add them back again
            for ( int i = 0; i < data.ColumnCount; i++ )
            {
                // The row-number index is looked up on every pass. With ColumnCount 5 and the row
                // number at index 0, sub-buttons are made for columns 1 to 4.
                if ( i != data.GetIndexOfField( data.RowNumber ) )
                    btnSelectColumns.SubItems.Add( new SelectColumnSubitemButton( data, i, dataGridView ) );
            }
        }

        /// <summary>
        /// Switching language only redraws the grid. The column menu is not rebuilt here.
        /// </summary>
        private void mainRibbonControl_LanguageButtonClick( object sender, LanguageEventArgs e )
        {
            // The grid is redrawn before the new language is stored. If the grid reads
            // appSettings.Language while drawing, it still sees the old value here.
            dataGridView.RefreshData();
            appSettings.Language = e.Language;
        }

        /// <summary>
        /// This runs for both user toggles and code changes, and both write the value to
        /// appSettings.
        /// </summary>
        private void switchTreatZeroAsEmpty_ValueChanged( object sender, EventArgs e )
        {
            // The switch is also bound to TreatZeroAsEmpty in the constructor, so this assignment
            // and the binding write the same value.
            appSettings.TreatZeroAsEmpty = switchTreatZeroAsEmpty.Value;
            dataGridView.RefreshData();
        }

        /// <summary>
        /// The tooltips, both context menus, the binding source and the style manager were created
        /// with the components container, so they are disposed through it.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is disposed here. The view-model and the event handlers
            // attached to it are not released.
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout code. It creates every control, applies localized text and images from
        /// the form's resources, and wires all click, grid and closing handlers. Layout is
        /// suspended while the controls are built and resumed in reverse order at the end, so the
        /// controls are arranged only once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.components = new System.ComponentModel.Container();
            this.saveCSVFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolTips = new System.Windows.Forms.ToolTip( this.components );
            this.RowMenuStrip = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.DeleteRowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DataGridViewMenuStrip = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.ClearTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView = new Lid57xHistoryExtractor.Controls.HistoryDataGridView();
            this.mainRibbonControl = new TalneVo.Controls.CysavexIdRibbonControl();
            this.ribbonPanelHistory = new DevComponents.DotNetBar.RibbonPanel();
            this.lblBusy = new System.Windows.Forms.Label();
            this.ribbonBarTableData = new DevComponents.DotNetBar.RibbonBar();
            this.btnClearTable = new DevComponents.DotNetBar.ButtonItem();
            this.btnSelectColumns = new DevComponents.DotNetBar.ButtonItem();
            this.icontTreatZeroAsEmpty = new DevComponents.DotNetBar.ItemContainer();
            this.switchTreatZeroAsEmpty = new DevComponents.DotNetBar.SwitchButtonItem();
            this.lblTreatZeroAsEmpty = new DevComponents.DotNetBar.LabelItem();
            this.ribbonBarReaderHistory = new DevComponents.DotNetBar.RibbonBar();
            this.btnDownloadHistory = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveHistory = new DevComponents.DotNetBar.ButtonItem();
            this.btnClearHistory = new DevComponents.DotNetBar.ButtonItem();
            this.fileRibbonTab = new DevComponents.DotNetBar.ApplicationButton();
            this.fileMenuContainer = new DevComponents.DotNetBar.ItemContainer();
            this.btnFileSave = new DevComponents.DotNetBar.ButtonItem();
            this.btnFileExit = new DevComponents.DotNetBar.ButtonItem();
            this.ribbontabHistory = new DevComponents.DotNetBar.RibbonTabItem();
            this.btnSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnDownloadSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnCsvExportSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnReaderSettings = new DevComponents.DotNetBar.ButtonItem();
            this.btnEnableSaveMode = new DevComponents.DotNetBar.ButtonItem();
            this.btnDisableSaveMode = new DevComponents.DotNetBar.ButtonItem();
            this.btnSetDateTime = new DevComponents.DotNetBar.ButtonItem();
            this.btnAbout = new DevComponents.DotNetBar.ButtonItem();
            this.qatCustomizeItem1 = new DevComponents.DotNetBar.QatCustomizeItem();
            this.progressDownloading = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.pnlDownloading = new DevComponents.DotNetBar.PanelEx();
            this.lblDownloadProgress = new DevComponents.DotNetBar.LabelX();
            this.lblDownloading = new DevComponents.DotNetBar.LabelX();
            this.menuHistoryBindingSource = new System.Windows.Forms.BindingSource( this.components );
            this.menuHistorydataset = new Lid57xHistoryExtractor.View.MenuHistorydataset();
            this.styleManager = new DevComponents.DotNetBar.StyleManager( this.components );
            this.RowMenuStrip.SuspendLayout();
            this.DataGridViewMenuStrip.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridView ) ).BeginInit();
            this.mainRibbonControl.SuspendLayout();
            this.ribbonPanelHistory.SuspendLayout();
            this.pnlDownloading.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.menuHistoryBindingSource ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.menuHistorydataset ) ).BeginInit();
            this.SuspendLayout();
            // 
            // saveCSVFileDialog
            // 
            resources.ApplyResources( this.saveCSVFileDialog, "saveCSVFileDialog" );
            this.saveCSVFileDialog.FileOk += new System.ComponentModel.CancelEventHandler( this.SaveFileDialogFileOk );
            // 
            // toolTips
            // 
            this.toolTips.AutomaticDelay = 1000;
            this.toolTips.IsBalloon = true;
            this.toolTips.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // RowMenuStrip
            // 
            this.RowMenuStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.DeleteRowMenuItem} );
            this.RowMenuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.RowMenuStrip.Name = "ColumnMenuStrip";
            resources.ApplyResources( this.RowMenuStrip, "RowMenuStrip" );
            // 
            // DeleteRowMenuItem
            // 
            this.DeleteRowMenuItem.Name = "DeleteRowMenuItem";
            resources.ApplyResources( this.DeleteRowMenuItem, "DeleteRowMenuItem" );
            this.DeleteRowMenuItem.Click += new System.EventHandler( this.DeleteRowButtonClicked );
            // 
            // DataGridViewMenuStrip
            // 
            this.DataGridViewMenuStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.ClearTableMenuItem} );
            this.DataGridViewMenuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.DataGridViewMenuStrip.Name = "ColumnMenuStrip";
            resources.ApplyResources( this.DataGridViewMenuStrip, "DataGridViewMenuStrip" );
            // 
            // ClearTableMenuItem
            // 
            this.ClearTableMenuItem.Name = "ClearTableMenuItem";
            resources.ApplyResources( this.ClearTableMenuItem, "ClearTableMenuItem" );
            this.ClearTableMenuItem.Click += new System.EventHandler( this.ClearTableClicked );
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 220 ) ) ) ), ( (int)( ( (byte)( 220 ) ) ) ) );
            this.dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView.BackgroundColor = System.Drawing.Color.DimGray;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources( this.dataGridView, "dataGridView" );
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.ShowCellErrors = false;
            this.dataGridView.ShowCellToolTips = false;
            this.dataGridView.ShowEditingIcon = false;
            this.dataGridView.ShowRowErrors = false;
            this.dataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler( this.RowsAdded );
            this.dataGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler( this.RowsRemoved );
            this.dataGridView.MouseClick += new System.Windows.Forms.MouseEventHandler( this.DataGridViewClicked );
            // 
            // mainRibbonControl
            // 
            // 
            // 
            // 
            this.mainRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mainRibbonControl.CaptionVisible = true;
            this.mainRibbonControl.Controls.Add( this.ribbonPanelHistory );
            resources.ApplyResources( this.mainRibbonControl, "mainRibbonControl" );
            this.mainRibbonControl.Items.AddRange( new DevComponents.DotNetBar.BaseItem[] {
        this.fileRibbonTab,
        this.ribbontabHistory,
        this.btnSettings} );
            // 
            // 
            // 
            this.mainRibbonControl.KeyTipsFont = new System.Drawing.Font( "Tahoma", 7F );
            this.mainRibbonControl.Languages = new string[] {
        "en-GB",
        "nl-NL"};
            this.mainRibbonControl.Name = "mainRibbonControl";
            // 
            // 
            // 
            this.mainRibbonControl.QuickToolbarItems.Add( this.qatCustomizeItem1 );
            this.mainRibbonControl.ShowLogo = true;
            this.mainRibbonControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.mainRibbonControl.SystemText.MaximizeRibbonText = resources.GetString( "mainRibbonControl.SystemText.MaximizeRibbonText" );
            this.mainRibbonControl.SystemText.MinimizeRibbonText = resources.GetString( "mainRibbonControl.SystemText.MinimizeRibbonText" );
            this.mainRibbonControl.SystemText.QatAddItemText = resources.GetString( "mainRibbonControl.SystemText.QatAddItemText" );
            this.mainRibbonControl.SystemText.QatCustomizeMenuLabel = resources.GetString( "mainRibbonControl.SystemText.QatCustomizeMenuLabel" );
            this.mainRibbonControl.SystemText.QatCustomizeText = resources.GetString( "mainRibbonControl.SystemText.QatCustomizeText" );
            this.mainRibbonControl.SystemText.QatDialogAddButton = resources.GetString( "mainRibbonControl.SystemText.QatDialogAddButton" );
            this.mainRibbonControl.SystemText.QatDialogCancelButton = resources.GetString( "mainRibbonControl.SystemText.QatDialogCancelButton" );
            this.mainRibbonControl.SystemText.QatDialogCaption = resources.GetString( "mainRibbonControl.SystemText.QatDialogCaption" );
            this.mainRibbonControl.SystemText.QatDialogCategoriesLabel = resources.GetString( "mainRibbonControl.SystemText.QatDialogCategoriesLabel" );
            this.mainRibbonControl.SystemText.QatDialogOkButton = resources.GetString( "mainRibbonControl.SystemText.QatDialogOkButton" );
            this.mainRibbonControl.SystemText.QatDialogPlacementCheckbox = resources.GetString( "mainRibbonControl.SystemText.QatDialogPlacementCheckbox" );
            this.mainRibbonControl.SystemText.QatDialogRemoveButton = resources.GetString( "mainRibbonControl.SystemText.QatDialogRemoveButton" );
            this.mainRibbonControl.SystemText.QatPlaceAboveRibbonText = resources.GetString( "mainRibbonControl.SystemText.QatPlaceAboveRibbonText" );
            this.mainRibbonControl.SystemText.QatPlaceBelowRibbonText = resources.GetString( "mainRibbonControl.SystemText.QatPlaceBelowRibbonText" );
            this.mainRibbonControl.SystemText.QatRemoveItemText = resources.GetString( "mainRibbonControl.SystemText.QatRemoveItemText" );
            this.mainRibbonControl.TabGroupHeight = 14;
            this.mainRibbonControl.LanguageButtonClick += new CysavexFormsLocalization.Controls.LanguagesRibbonControl.LanguageEventHandler( this.mainRibbonControl_LanguageButtonClick );
            // 
            // ribbonPanelHistory
            // 
            this.ribbonPanelHistory.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // 
            // 
            this.ribbonPanelHistory.Controls.Add( this.lblBusy );
            this.ribbonPanelHistory.Controls.Add( this.ribbonBarTableData );
            this.ribbonPanelHistory.Controls.Add( this.ribbonBarReaderHistory );
            resources.ApplyResources( this.ribbonPanelHistory, "ribbonPanelHistory" );
            this.ribbonPanelHistory.Name = "ribbonPanelHistory";
            this.ribbonPanelHistory.StretchLastRibbonBar = true;
            // 
            // 
            // 
            this.ribbonPanelHistory.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonPanelHistory.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonPanelHistory.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // lblBusy
            // 
            resources.ApplyResources( this.lblBusy, "lblBusy" );
            this.lblBusy.BackColor = System.Drawing.Color.Transparent;
            this.lblBusy.Name = "lblBusy";
            // 
            // ribbonBarTableData
            // 
            // 
            // 
            // 
            this.ribbonBarTableData.AutoOverflowEnabled = true;
            this.ribbonBarTableData.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBarTableData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarTableData.ContainerControlProcessDialogKey = true;
            resources.ApplyResources( this.ribbonBarTableData, "ribbonBarTableData" );
            this.ribbonBarTableData.Items.AddRange( new DevComponents.DotNetBar.BaseItem[] {
        this.btnClearTable,
        this.btnSelectColumns,
        this.icontTreatZeroAsEmpty} );
            this.ribbonBarTableData.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.ribbonBarTableData.Name = "ribbonBarTableData";
            this.ribbonBarTableData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // 
            // 
            this.ribbonBarTableData.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBarTableData.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnClearTable
            // 
            this.btnClearTable.FixedSize = new System.Drawing.Size( 80, 96 );
            this.btnClearTable.Image = global::Lid57xHistoryExtractor.Properties.Resources.clear_table;
            this.btnClearTable.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnClearTable.Name = "btnClearTable";
            this.btnClearTable.SubItemsExpandWidth = 14;
            resources.ApplyResources( this.btnClearTable, "btnClearTable" );
            this.btnClearTable.Click += new System.EventHandler( this.ClearTableClicked );
            // 
            // btnSelectColumns
            // 
            this.btnSelectColumns.AutoCollapseOnClick = false;
            this.btnSelectColumns.AutoExpandOnClick = true;
            this.btnSelectColumns.FixedSize = new System.Drawing.Size( 80, 96 );
            this.btnSelectColumns.Image = global::Lid57xHistoryExtractor.Properties.Resources.edit_hide_list;
            this.btnSelectColumns.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnSelectColumns.Name = "btnSelectColumns";
            this.btnSelectColumns.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
            this.btnSelectColumns.SubItemsExpandWidth = 14;
            resources.ApplyResources( this.btnSelectColumns, "btnSelectColumns" );
            // 
            // icontTreatZeroAsEmpty
            // 
            // 
            // 
            // 
            this.icontTreatZeroAsEmpty.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.icontTreatZeroAsEmpty.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.icontTreatZeroAsEmpty.Name = "icontTreatZeroAsEmpty";
            this.icontTreatZeroAsEmpty.SubItems.AddRange( new DevComponents.DotNetBar.BaseItem[] {
        this.switchTreatZeroAsEmpty,
        this.lblTreatZeroAsEmpty} );
            // 
            // 
            // 
            this.icontTreatZeroAsEmpty.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // switchTreatZeroAsEmpty
            // 
            this.switchTreatZeroAsEmpty.AnimationEnabled = false;
            this.switchTreatZeroAsEmpty.Margin.Top = 20;
            this.switchTreatZeroAsEmpty.Name = "switchTreatZeroAsEmpty";
            this.switchTreatZeroAsEmpty.OffBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 128 ) ) ) ), ( (int)( ( (byte)( 128 ) ) ) ) );
            resources.ApplyResources( this.switchTreatZeroAsEmpty, "switchTreatZeroAsEmpty" );
            this.switchTreatZeroAsEmpty.OnBackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 128 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 128 ) ) ) ) );
            this.switchTreatZeroAsEmpty.ValueChanged += new System.EventHandler( this.switchTreatZeroAsEmpty_ValueChanged );
            // 
            // lblTreatZeroAsEmpty
            // 
            this.lblTreatZeroAsEmpty.Name = "lblTreatZeroAsEmpty";
            this.lblTreatZeroAsEmpty.PaddingLeft = 10;
            this.lblTreatZeroAsEmpty.PaddingTop = 20;
            resources.ApplyResources( this.lblTreatZeroAsEmpty, "lblTreatZeroAsEmpty" );
            this.lblTreatZeroAsEmpty.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblTreatZeroAsEmpty.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // ribbonBarReaderHistory
            // 
            // 
            // 
            // 
            this.ribbonBarReaderHistory.AutoOverflowEnabled = true;
            this.ribbonBarReaderHistory.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBarReaderHistory.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarReaderHistory.ContainerControlProcessDialogKey = true;
            resources.ApplyResources( this.ribbonBarReaderHistory, "ribbonBarReaderHistory" );
            this.ribbonBarReaderHistory.Items.AddRange( new DevComponents.DotNetBar.BaseItem[] {
        this.btnDownloadHistory,
        this.btnSaveHistory,
        this.btnClearHistory} );
            this.ribbonBarReaderHistory.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.ribbonBarReaderHistory.Name = "ribbonBarReaderHistory";
            this.ribbonBarReaderHistory.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // 
            // 
            this.ribbonBarReaderHistory.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBarReaderHistory.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnDownloadHistory
            // 
            this.btnDownloadHistory.FixedSize = new System.Drawing.Size( 80, 96 );
            this.btnDownloadHistory.Image = global::Lid57xHistoryExtractor.Properties.Resources.download;
            this.btnDownloadHistory.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnDownloadHistory.Name = "btnDownloadHistory";
            this.btnDownloadHistory.SubItemsExpandWidth = 14;
            resources.ApplyResources( this.btnDownloadHistory, "btnDownloadHistory" );
            this.btnDownloadHistory.Click += new System.EventHandler( this.DownloadHistoryClicked );
            // 
            // btnSaveHistory
            // 
            this.btnSaveHistory.Enabled = false;
            this.btnSaveHistory.FixedSize = new System.Drawing.Size( 80, 96 );
            this.btnSaveHistory.Image = global::Lid57xHistoryExtractor.Properties.Resources.save;
            this.btnSaveHistory.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnSaveHistory.Name = "btnSaveHistory";
            this.btnSaveHistory.SubItemsExpandWidth = 14;
            resources.ApplyResources( this.btnSaveHistory, "btnSaveHistory" );
            this.btnSaveHistory.Click += new System.EventHandler( this.SaveButtonClicked );
            // 
            // btnClearHistory
            // 
            this.btnClearHistory.FixedSize = new System.Drawing.Size( 80, 96 );
            this.btnClearHistory.Image = global::Lid57xHistoryExtractor.Properties.Resources.clear_handheld_reader;
            this.btnClearHistory.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnClearHistory.Name = "btnClearHistory";
            this.btnClearHistory.SubItemsExpandWidth = 14;
            resources.ApplyResources( this.btnClearHistory, "btnClearHistory" );
            this.btnClearHistory.Click += new System.EventHandler( this.ClearReaderHistoryClicked );
            // 
            // fileRibbonTab
            // 
            this.fileRibbonTab.AutoExpandOnClick = true;
            this.fileRibbonTab.CanCustomize = false;
            this.fileRibbonTab.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Underline;
            this.fileRibbonTab.Image = ( (System.Drawing.Image)( resources.GetObject( "fileRibbonTab.Image" ) ) );
            this.fileRibbonTab.ImageFixedSize = new System.Drawing.Size( 16, 16 );
            this.fileRibbonTab.ImagePaddingHorizontal = 0;
            this.fileRibbonTab.ImagePaddingVertical = 0;
            this.fileRibbonTab.Name = "fileRibbonTab";
            this.fileRibbonTab.ShowSubItems = false;
            this.fileRibbonTab.SubItems.AddRange( new DevComponents.DotNetBar.BaseItem[] {
        this.fileMenuContainer} );
            resources.ApplyResources( this.fileRibbonTab, "fileRibbonTab" );
            // 
            // fileMenuContainer
            // 
            // 
            // 
            // 
            this.fileMenuContainer.BackgroundStyle.Class = "RibbonFileMenuColumnOneContainer";
            this.fileMenuContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.fileMenuContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.fileMenuContainer.MinimumSize = new System.Drawing.Size( 120, 0 );
            this.fileMenuContainer.Name = "fileMenuContainer";
            this.fileMenuContainer.SubItems.AddRange( new DevComponents.DotNetBar.BaseItem[] {
        this.btnFileSave,
        this.btnFileExit} );
            // 
            // 
            // 
            this.fileMenuContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnFileSave
            // 
            this.btnFileSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnFileSave.Image = global::Lid57xHistoryExtractor.Properties.Resources.save;
            this.btnFileSave.ImageFixedSize = new System.Drawing.Size( 32, 32 );
            this.btnFileSave.Name = "btnFileSave";
            this.btnFileSave.SubItemsExpandWidth = 24;
            resources.ApplyResources( this.btnFileSave, "btnFileSave" );
            this.btnFileSave.Click += new System.EventHandler( this.SaveButtonClicked );
            // 
            // btnFileExit
            // 
            this.btnFileExit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnFileExit.Image = global::Lid57xHistoryExtractor.Properties.Resources.exit_round;
            this.btnFileExit.ImageFixedSize = new System.Drawing.Size( 32, 32 );
            this.btnFileExit.Name = "btnFileExit";
            this.btnFileExit.SubItemsExpandWidth = 24;
            resources.ApplyResources( this.btnFileExit, "btnFileExit" );
            this.btnFileExit.Click += new System.EventHandler( this.ExitButtonClicked );
            // 
            // ribbontabHistory
            // 
            this.ribbontabHistory.Checked = true;
            this.ribbontabHistory.Name = "ribbontabHistory";
            this.ribbontabHistory.Panel = this.ribbonPanelHistory;
            resources.ApplyResources( this.ribbontabHistory, "ribbontabHistory" );
            // 
            // btnSettings
            // 
            this.btnSettings.AutoExpandOnClick = true;
            this.btnSettings.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.SubItems.AddRange( new DevComponents.DotNetBar.BaseItem[] {
        this.btnDownloadSettings,
        this.btnCsvExportSettings,
        this.btnReaderSettings,
        this.btnAbout} );
            resources.ApplyResources( this.btnSettings, "btnSettings" );
            // 
            // btnDownloadSettings
            // 
            this.btnDownloadSettings.Image = global::Lid57xHistoryExtractor.Properties.Resources.download;
            this.btnDownloadSettings.ImageFixedSize = new System.Drawing.Size( 24, 24 );
            this.btnDownloadSettings.Name = "btnDownloadSettings";
            resources.ApplyResources( this.btnDownloadSettings, "btnDownloadSettings" );
            this.btnDownloadSettings.Click += new System.EventHandler( this.DownloadSettingsClicked );
            // 
            // btnCsvExportSettings
            // 
            this.btnCsvExportSettings.Image = global::Lid57xHistoryExtractor.Properties.Resources.gear;
            this.btnCsvExportSettings.ImageFixedSize = new System.Drawing.Size( 24, 24 );
            this.btnCsvExportSettings.Name = "btnCsvExportSettings";
            resources.ApplyResources( this.btnCsvExportSettings, "btnCsvExportSettings" );
            this.btnCsvExportSettings.Click += new System.EventHandler( this.CsvSettingsButtonClicked );
            // 
            // btnReaderSettings
            // 
            this.btnReaderSettings.Image = global::Lid57xHistoryExtractor.Properties.Resources.handheld_reader;
            this.btnReaderSettings.ImageFixedSize = new System.Drawing.Size( 24, 24 );
            this.btnReaderSettings.Name = "btnReaderSettings";
            this.btnReaderSettings.SubItems.AddRange( new DevComponents.DotNetBar.BaseItem[] {
        this.btnEnableSaveMode,
        this.btnDisableSaveMode,
        this.btnSetDateTime} );
            resources.ApplyResources( this.btnReaderSettings, "btnReaderSettings" );
            // 
            // btnEnableSaveMode
            // 
            this.btnEnableSaveMode.Name = "btnEnableSaveMode";
            resources.ApplyResources( this.btnEnableSaveMode, "btnEnableSaveMode" );
            this.btnEnableSaveMode.Click += new System.EventHandler( this.EnableSaveModeButtonClicked );
            // 
            // btnDisableSaveMode
            // 
            this.btnDisableSaveMode.Name = "btnDisableSaveMode";
            resources.ApplyResources( this.btnDisableSaveMode, "btnDisableSaveMode" );
            this.btnDisableSaveMode.Click += new System.EventHandler( this.DisableSaveModeButtonClicked );
            // 
            // btnSetDateTime
            // 
            this.btnSetDateTime.Name = "btnSetDateTime";
            resources.ApplyResources( this.btnSetDateTime, "btnSetDateTime" );
            this.btnSetDateTime.Click += new System.EventHandler( this.SetDateTimeButtonClicked );
            // 
            // btnAbout
            // 
            this.btnAbout.Image = global::Lid57xHistoryExtractor.Properties.Resources.about;
            this.btnAbout.ImageFixedSize = new System.Drawing.Size( 24, 24 );
            this.btnAbout.Name = "btnAbout";
            resources.ApplyResources( this.btnAbout, "btnAbout" );
            this.btnAbout.Click += new System.EventHandler( this.AboutButtonClicked );
            // 
            // qatCustomizeItem1
            // 
            this.qatCustomizeItem1.Name = "qatCustomizeItem1";
            // 
            // progressDownloading
            // 
            // 
            // 
            // 
            this.progressDownloading.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources( this.progressDownloading, "progressDownloading" );
            this.progressDownloading.MarqueeAnimationSpeed = 33;
            this.progressDownloading.Name = "progressDownloading";
            // 
            // pnlDownloading
            // 
            this.pnlDownloading.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlDownloading.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlDownloading.Controls.Add( this.lblDownloadProgress );
            this.pnlDownloading.Controls.Add( this.lblDownloading );
            this.pnlDownloading.Controls.Add( this.progressDownloading );
            resources.ApplyResources( this.pnlDownloading, "pnlDownloading" );
            this.pnlDownloading.Name = "pnlDownloading";
            this.pnlDownloading.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlDownloading.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlDownloading.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlDownloading.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.pnlDownloading.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.pnlDownloading.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlDownloading.Style.GradientAngle = 90;
            // 
            // lblDownloadProgress
            // 
            // 
            // 
            // 
            this.lblDownloadProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources( this.lblDownloadProgress, "lblDownloadProgress" );
            this.lblDownloadProgress.Name = "lblDownloadProgress";
            this.lblDownloadProgress.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblDownloading
            // 
            // 
            // 
            // 
            this.lblDownloading.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources( this.lblDownloading, "lblDownloading" );
            this.lblDownloading.Name = "lblDownloading";
            // 
            // menuHistoryBindingSource
            // 
            this.menuHistoryBindingSource.DataMember = "MenuHistory";
            this.menuHistoryBindingSource.DataSource = this.menuHistorydataset;
            // 
            // menuHistorydataset
            // 
            this.menuHistorydataset.DataSetName = "MenuHistorydataset";
            this.menuHistorydataset.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // styleManager
            // 
            this.styleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
            this.styleManager.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters( System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) ), System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 43 ) ) ) ), ( (int)( ( (byte)( 87 ) ) ) ), ( (int)( ( (byte)( 154 ) ) ) ) ) );
            // 
            // MainForm
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 216 ) ) ) ), ( (int)( ( (byte)( 228 ) ) ) ), ( (int)( ( (byte)( 248 ) ) ) ) );
            this.Controls.Add( this.pnlDownloading );
            this.Controls.Add( this.dataGridView );
            this.Controls.Add( this.mainRibbonControl );
            this.EnableGlass = false;
            this.Name = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.MainFormClosing );
            this.RowMenuStrip.ResumeLayout( false );
            this.DataGridViewMenuStrip.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridView ) ).EndInit();
            this.mainRibbonControl.ResumeLayout( false );
            this.mainRibbonControl.PerformLayout();
            this.ribbonPanelHistory.ResumeLayout( false );
            this.ribbonPanelHistory.PerformLayout();
            this.pnlDownloading.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.menuHistoryBindingSource ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.menuHistorydataset ) ).EndInit();
            this.ResumeLayout( false );
        }
        /// <summary>
        /// Project grid type, used here through SetDataCollection, RefreshData and
        /// DeleteSelectedRows. It is read-only with full-row selection, so users change rows only
        /// through the menu actions.
        /// </summary>
        private Lid57xHistoryExtractor.Controls.HistoryDataGridView dataGridView;
        private System.Windows.Forms.BindingSource menuHistoryBindingSource;
        private MenuHistorydataset menuHistorydataset;
        /// <summary>
        /// Holds the designer components created with it, and Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Ribbon that handles language switching: it raises LanguageButtonClick and applies a
        /// language through OverrideFormLanguage.
        /// </summary>
        private TalneVo.Controls.CysavexIdRibbonControl mainRibbonControl;
        private DevComponents.DotNetBar.ApplicationButton fileRibbonTab;
        private DevComponents.DotNetBar.QatCustomizeItem qatCustomizeItem1;
        private DevComponents.DotNetBar.StyleManager styleManager;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanelHistory;
        private DevComponents.DotNetBar.RibbonBar ribbonBarReaderHistory;
        private DevComponents.DotNetBar.RibbonTabItem ribbontabHistory;
        private System.Windows.Forms.SaveFileDialog saveCSVFileDialog;
        private DevComponents.DotNetBar.RibbonBar ribbonBarTableData;
        private DevComponents.DotNetBar.ButtonItem btnClearTable;
        private DevComponents.DotNetBar.ButtonItem btnDownloadHistory;
        /// <summary>
        /// Starts disabled in the designer and is kept in step with the row count by
        /// NumberOfRowsChanged.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnSaveHistory;
        private DevComponents.DotNetBar.ButtonItem btnClearHistory;
        private DevComponents.DotNetBar.ButtonItem btnSettings;
        private DevComponents.DotNetBar.ButtonItem btnCsvExportSettings;
        private DevComponents.DotNetBar.ButtonItem btnDownloadSettings;
        private DevComponents.DotNetBar.ButtonItem btnReaderSettings;
        private DevComponents.DotNetBar.ButtonItem btnEnableSaveMode;
        private DevComponents.DotNetBar.ButtonItem btnDisableSaveMode;
        private DevComponents.DotNetBar.ButtonItem btnSetDateTime;
        private DevComponents.DotNetBar.ItemContainer fileMenuContainer;
        private DevComponents.DotNetBar.ButtonItem btnFileSave;
        private DevComponents.DotNetBar.ButtonItem btnFileExit;
        private DevComponents.DotNetBar.ButtonItem btnAbout;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressDownloading;
        /// <summary>
        /// Holds the progress bar and labels. It is shown when a download starts and hidden when
        /// one finishes.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx pnlDownloading;
        private DevComponents.DotNetBar.LabelX lblDownloadProgress;
        private DevComponents.DotNetBar.LabelX lblDownloading;
        private System.Windows.Forms.ToolTip toolTips;
        /// <summary>
        /// Opened at the cursor by the grid's right-click handler. Its only item deletes the
        /// selected rows.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip RowMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem DeleteRowMenuItem;
        private System.Windows.Forms.ContextMenuStrip DataGridViewMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ClearTableMenuItem;
        /// <summary>
        /// Its sub-items are replaced on every download and data change, one per visible-capable
        /// column.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnSelectColumns;
        private DevComponents.DotNetBar.ItemContainer icontTreatZeroAsEmpty;
        /// <summary>
        /// Reflects TreatZeroAsEmpty both through the data binding and through the explicit
        /// assignment after the download settings dialog.
        /// </summary>
        private DevComponents.DotNetBar.SwitchButtonItem switchTreatZeroAsEmpty;
        private DevComponents.DotNetBar.LabelItem lblTreatZeroAsEmpty;
        /// <summary>
        /// Shown only while EnableReaderButtons has the reader buttons disabled.
        /// </summary>
        private System.Windows.Forms.Label lblBusy;
    }
}
