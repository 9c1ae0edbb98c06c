namespace Reader_CN_Generator.Views
{
    using System.Windows.Forms;
    using ApplicationShared.Controls;
    using DevComponents.DotNetBar;

    /// <summary>
    /// The fields, components and Dispose of this form are declared in ReaderCNGenerator.cs and
    /// ReaderCNGenerator.Handlers.cs; this part only builds the controls the code uses.
    /// </summary>
    public partial class ReaderCNGenerator
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReaderCNGenerator));
            System.Windows.Forms.DataGridViewTextBoxColumn colTransponderID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colTransponderType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn colCustomName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.pnlStatusBar = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlxFooter = new DevComponents.DotNetBar.PanelEx();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.lblIncompleteCount = new System.Windows.Forms.Label();
            this.pbxAutoScanOffline = new System.Windows.Forms.PictureBox();
            this.pbxAutoScanOnline = new System.Windows.Forms.PictureBox();
            this.lblAutoScanning = new System.Windows.Forms.Label();
            this.saveContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.quickSaveContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrAutoScanBlink = new System.Windows.Forms.Timer(this.components);
            this.pnlLog = new DevComponents.DotNetBar.ExpandablePanel();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.flowLayoutLogMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.btnClearLog = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveLog = new DevComponents.DotNetBar.ButtonX();
            this.ribbonControl = new ApplicationShared.Controls.ComportRibbonControl();
            this.ribbonPanelActions = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBarBatch = new DevComponents.DotNetBar.RibbonBar();
            this.btnStartBatch = new DevComponents.DotNetBar.ButtonItem();
            this.btnAbortBatch = new DevComponents.DotNetBar.ButtonItem();
            this.icontBatchInfo = new DevComponents.DotNetBar.ItemContainer();
            this.icontBatchStatus = new DevComponents.DotNetBar.ItemContainer();
            this.lblBatchInProgress = new DevComponents.DotNetBar.LabelItem();
            this.icontBatchStats = new DevComponents.DotNetBar.ItemContainer();
            this.icontBatchStatsLabels = new DevComponents.DotNetBar.ItemContainer();
            this.lblCurrentBatch = new DevComponents.DotNetBar.LabelItem();
            this.lblRecordCount = new DevComponents.DotNetBar.LabelItem();
            this.icontBatchStatsValues = new DevComponents.DotNetBar.ItemContainer();
            this.lblCurrentBatchValue = new DevComponents.DotNetBar.LabelItem();
            this.lblRecordCountValue = new DevComponents.DotNetBar.LabelItem();
            this.ribbonBarFile = new DevComponents.DotNetBar.RibbonBar();
            this.btnNew = new DevComponents.DotNetBar.ButtonItem();
            this.btnImportFromFile = new DevComponents.DotNetBar.ButtonItem();
            this.btnAppendFromFile = new DevComponents.DotNetBar.ButtonItem();
            this.btnDownloadFromReader = new DevComponents.DotNetBar.ButtonItem();
            this.btnUploadToReader = new DevComponents.DotNetBar.ButtonItem();
            this.btnClearReader = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPanelDisplay = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBarShowWindow = new DevComponents.DotNetBar.RibbonBar();
            this.btnShowHideLog = new DevComponents.DotNetBar.ButtonItem();
            this.appButton = new DevComponents.DotNetBar.ApplicationButton();
            this.appButtonItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this.btnNew2 = new DevComponents.DotNetBar.ButtonItem();
            this.btnImportFromFile2 = new DevComponents.DotNetBar.ButtonItem();
            this.btnAppendFromFile2 = new DevComponents.DotNetBar.ButtonItem();
            this.btnSave2 = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonTabActions = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabDisplay = new DevComponents.DotNetBar.RibbonTabItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.pnlBody.SuspendLayout();
            this.pnlStatusBar.SuspendLayout();
            this.pnlxFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAutoScanOffline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAutoScanOnline)).BeginInit();
            this.saveContextMenu.SuspendLayout();
            this.pnlLog.SuspendLayout();
            this.flowLayoutLogMenu.SuspendLayout();
            this.ribbonControl.SuspendLayout();
            this.ribbonPanelActions.SuspendLayout();
            this.ribbonPanelDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // colTransponderID
            // 
            colTransponderID.DataPropertyName = "TransponderID";
            resources.ApplyResources(colTransponderID, "colTransponderID");
            colTransponderID.ReadOnly = true;
            // 
            // colTransponderType
            // 
            colTransponderType.DataPropertyName = "TransponderType";
            resources.ApplyResources(colTransponderType, "colTransponderType");
            colTransponderType.ReadOnly = true;
            // 
            // colCustomName
            // 
            colCustomName.DataPropertyName = "CustomName";
            resources.ApplyResources(colCustomName, "colCustomName");
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            colTransponderID,
            colTransponderType,
            colCustomName});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellDoubleClick);
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "customnames.csv";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.dataGridView);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Name = "pnlBody";
            // 
            // pnlStatusBar
            // 
            this.pnlStatusBar.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlStatusBar.Controls.Add(this.lblStatus);
            this.pnlStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatusBar.Name = "pnlStatusBar";
            this.pnlStatusBar.Size = new System.Drawing.Size(1000, 24);
            this.pnlStatusBar.Paint += new System.Windows.Forms.PaintEventHandler(this.StatusBar_Paint);
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlxFooter
            // 
            this.pnlxFooter.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlxFooter.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.pnlxFooter.Controls.Add(this.lblAutoScanning);
            this.pnlxFooter.Controls.Add(this.pbxAutoScanOnline);
            this.pnlxFooter.Controls.Add(this.pbxAutoScanOffline);
            this.pnlxFooter.Controls.Add(this.lblIncompleteCount);
            this.pnlxFooter.Controls.Add(this.btnSave);
            this.pnlxFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlxFooter.Name = "pnlxFooter";
            this.pnlxFooter.Size = new System.Drawing.Size(1000, 50);
            this.pnlxFooter.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlxFooter.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlxFooter.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlxFooter.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlxFooter.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlxFooter.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlxFooter.Style.GradientAngle = 90;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Image = global::Reader_CN_Generator.Properties.Resources.document_save_5;
            this.btnSave.Location = new System.Drawing.Point(850, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 34);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Click += new System.EventHandler(this.Save_Click);
            this.btnSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Save_MouseDown);
            this.btnSave.MouseEnter += new System.EventHandler(this.Save_MouseEnter);
            this.btnSave.MouseLeave += new System.EventHandler(this.Save_MouseLeave);
            // 
            // lblIncompleteCount
            // 
            this.lblIncompleteCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIncompleteCount.ForeColor = System.Drawing.Color.Gray;
            this.lblIncompleteCount.Location = new System.Drawing.Point(560, 16);
            this.lblIncompleteCount.Name = "lblIncompleteCount";
            this.lblIncompleteCount.Size = new System.Drawing.Size(280, 18);
            this.lblIncompleteCount.Tag = "{0} records without a custom name";
            this.lblIncompleteCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbxAutoScanOffline
            // 
            this.pbxAutoScanOffline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbxAutoScanOffline.Location = new System.Drawing.Point(12, 17);
            this.pbxAutoScanOffline.Name = "pbxAutoScanOffline";
            this.pbxAutoScanOffline.Size = new System.Drawing.Size(16, 16);
            this.pbxAutoScanOffline.TabStop = false;
            // 
            // pbxAutoScanOnline
            // 
            this.pbxAutoScanOnline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbxAutoScanOnline.Location = new System.Drawing.Point(32, 17);
            this.pbxAutoScanOnline.Name = "pbxAutoScanOnline";
            this.pbxAutoScanOnline.Size = new System.Drawing.Size(16, 16);
            this.pbxAutoScanOnline.TabStop = false;
            // 
            // lblAutoScanning
            // 
            this.lblAutoScanning.Location = new System.Drawing.Point(54, 16);
            this.lblAutoScanning.Name = "lblAutoScanning";
            this.lblAutoScanning.Size = new System.Drawing.Size(300, 18);
            this.lblAutoScanning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // saveContextMenu
            // 
            this.saveContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quickSaveContextMenuItem});
            this.saveContextMenu.Name = "saveContextMenu";
            // 
            // quickSaveContextMenuItem
            // 
            this.quickSaveContextMenuItem.Image = global::Reader_CN_Generator.Properties.Resources.save;
            this.quickSaveContextMenuItem.Name = "quickSaveContextMenuItem";
            resources.ApplyResources(this.quickSaveContextMenuItem, "quickSaveContextMenuItem");
            this.quickSaveContextMenuItem.Click += new System.EventHandler(this.QuickSaveContextMenuItem_Click);
            // 
            // tmrAutoScanBlink
            // 
            this.tmrAutoScanBlink.Interval = 500;
            this.tmrAutoScanBlink.Tick += new System.EventHandler(this.tmrAutoScanBlink_Tick);
            // 
            // pnlLog
            // 
            this.pnlLog.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlLog.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlLog.Controls.Add(this.txtLog);
            this.pnlLog.Controls.Add(this.flowLayoutLogMenu);
            this.pnlLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLog.HideControlsWhenCollapsed = true;
            this.pnlLog.Name = "pnlLog";
            this.pnlLog.Size = new System.Drawing.Size(1000, 180);
            this.pnlLog.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlLog.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlLog.TitleHeight = 22;
            resources.ApplyResources(this.pnlLog, "pnlLog");
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // flowLayoutLogMenu
            // 
            this.flowLayoutLogMenu.Controls.Add(this.btnClearLog);
            this.flowLayoutLogMenu.Controls.Add(this.btnSaveLog);
            this.flowLayoutLogMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutLogMenu.Name = "flowLayoutLogMenu";
            this.flowLayoutLogMenu.Size = new System.Drawing.Size(1000, 32);
            // 
            // btnClearLog
            // 
            this.btnClearLog.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(100, 24);
            this.btnClearLog.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            resources.ApplyResources(this.btnClearLog, "btnClearLog");
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // btnSaveLog
            // 
            this.btnSaveLog.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSaveLog.Name = "btnSaveLog";
            this.btnSaveLog.Size = new System.Drawing.Size(100, 24);
            this.btnSaveLog.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            resources.ApplyResources(this.btnSaveLog, "btnSaveLog");
            this.btnSaveLog.Click += new System.EventHandler(this.btnSaveLog_Click);
            // 
            // ribbonControl
            // 
            // 
            // 
            // 
            this.ribbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonControl.CanCustomize = false;
            this.ribbonControl.CaptionVisible = true;
            this.ribbonControl.ConnectButtonTabIndex = 1;
            this.ribbonControl.Controls.Add(this.ribbonPanelActions);
            this.ribbonControl.Controls.Add(this.ribbonPanelDisplay);
            this.ribbonControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl.EnableQatPlacement = false;
            this.ribbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.appButton,
            this.ribbonTabActions,
            this.ribbonTabDisplay});
            this.ribbonControl.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.ribbonControl.Languages = new string[] {
        "en-GB",
        "nl-NL"};
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.ShowLogo = true;
            this.ribbonControl.Size = new System.Drawing.Size(1000, 150);
            this.ribbonControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.ribbonControl.TabGroupHeight = 14;
            this.ribbonControl.LanguageButtonClick += new CysavexFormsLocalization.Controls.LanguagesRibbonControl.LanguageEventHandler(this.RibbonControl_LanguageButtonClick);
            // 
            // ribbonPanelActions
            // 
            this.ribbonPanelActions.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.ribbonPanelActions.Controls.Add(this.ribbonBarBatch);
            this.ribbonPanelActions.Controls.Add(this.ribbonBarFile);
            this.ribbonPanelActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanelActions.Name = "ribbonPanelActions";
            this.ribbonPanelActions.StretchLastRibbonBar = true;
            // 
            // 
            // 
            this.ribbonPanelActions.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelActions.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelActions.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ribbonBarFile
            // 
            this.ribbonBarFile.AutoOverflowEnabled = false;
            this.ribbonBarFile.ContainerControlProcessDialogKey = true;
            this.ribbonBarFile.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNew,
            this.btnImportFromFile,
            this.btnAppendFromFile,
            this.btnDownloadFromReader,
            this.btnUploadToReader,
            this.btnClearReader});
            this.ribbonBarFile.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.ribbonBarFile.Location = new System.Drawing.Point(3, 0);
            this.ribbonBarFile.Name = "ribbonBarFile";
            this.ribbonBarFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            resources.ApplyResources(this.ribbonBarFile, "ribbonBarFile");
            // 
            // btnNew
            // 
            this.btnNew.FixedSize = new System.Drawing.Size(90, 90);
            this.btnNew.Image = global::Reader_CN_Generator.Properties.Resources.document_new_8;
            this.btnNew.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnNew.Name = "btnNew";
            this.btnNew.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Click += new System.EventHandler(this.New_Click);
            // 
            // btnImportFromFile
            // 
            this.btnImportFromFile.FixedSize = new System.Drawing.Size(90, 90);
            this.btnImportFromFile.Image = global::Reader_CN_Generator.Properties.Resources.document_import_3;
            this.btnImportFromFile.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnImportFromFile.Name = "btnImportFromFile";
            this.btnImportFromFile.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.btnImportFromFile, "btnImportFromFile");
            this.btnImportFromFile.Click += new System.EventHandler(this.ImportFromFile_Click);
            // 
            // btnAppendFromFile
            // 
            this.btnAppendFromFile.FixedSize = new System.Drawing.Size(90, 90);
            this.btnAppendFromFile.Image = global::Reader_CN_Generator.Properties.Resources.edit_append_1;
            this.btnAppendFromFile.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnAppendFromFile.Name = "btnAppendFromFile";
            this.btnAppendFromFile.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.btnAppendFromFile, "btnAppendFromFile");
            this.btnAppendFromFile.Click += new System.EventHandler(this.AppendFromFile_Click);
            // 
            // btnDownloadFromReader
            // 
            this.btnDownloadFromReader.Enabled = false;
            this.btnDownloadFromReader.FixedSize = new System.Drawing.Size(90, 90);
            this.btnDownloadFromReader.Image = global::Reader_CN_Generator.Properties.Resources.LID5xx_download;
            this.btnDownloadFromReader.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnDownloadFromReader.Name = "btnDownloadFromReader";
            this.btnDownloadFromReader.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.btnDownloadFromReader, "btnDownloadFromReader");
            this.btnDownloadFromReader.Click += new System.EventHandler(this.btnDownloadFromReader_Click);
            // 
            // btnUploadToReader
            // 
            this.btnUploadToReader.Enabled = false;
            this.btnUploadToReader.FixedSize = new System.Drawing.Size(90, 90);
            this.btnUploadToReader.Image = global::Reader_CN_Generator.Properties.Resources.LID5xx_upload;
            this.btnUploadToReader.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnUploadToReader.Name = "btnUploadToReader";
            this.btnUploadToReader.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.btnUploadToReader, "btnUploadToReader");
            this.btnUploadToReader.Click += new System.EventHandler(this.btnUploadToReader_Click);
            // 
            // btnClearReader
            // 
            this.btnClearReader.Enabled = false;
            this.btnClearReader.FixedSize = new System.Drawing.Size(90, 90);
            this.btnClearReader.Image = global::Reader_CN_Generator.Properties.Resources.clear_handheld_reader;
            this.btnClearReader.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnClearReader.Name = "btnClearReader";
            this.btnClearReader.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.btnClearReader, "btnClearReader");
            this.btnClearReader.Click += new System.EventHandler(this.btnClearReader_Click);
            // 
            // ribbonBarBatch
            // 
            this.ribbonBarBatch.AutoOverflowEnabled = false;
            this.ribbonBarBatch.ContainerControlProcessDialogKey = true;
            this.ribbonBarBatch.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnStartBatch,
            this.btnAbortBatch,
            this.icontBatchInfo});
            this.ribbonBarBatch.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.ribbonBarBatch.Location = new System.Drawing.Point(600, 0);
            this.ribbonBarBatch.Name = "ribbonBarBatch";
            this.ribbonBarBatch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            resources.ApplyResources(this.ribbonBarBatch, "ribbonBarBatch");
            // 
            // btnStartBatch
            // 
            this.btnStartBatch.FixedSize = new System.Drawing.Size(90, 90);
            this.btnStartBatch.Image = global::Reader_CN_Generator.Properties.Resources.start_batch;
            this.btnStartBatch.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnStartBatch.Name = "btnStartBatch";
            this.btnStartBatch.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.btnStartBatch, "btnStartBatch");
            this.btnStartBatch.Click += new System.EventHandler(this.StartBatch_Click);
            // 
            // btnAbortBatch
            // 
            this.btnAbortBatch.Enabled = false;
            this.btnAbortBatch.FixedSize = new System.Drawing.Size(90, 90);
            this.btnAbortBatch.Image = global::Reader_CN_Generator.Properties.Resources.stop_batch;
            this.btnAbortBatch.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnAbortBatch.Name = "btnAbortBatch";
            this.btnAbortBatch.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.btnAbortBatch, "btnAbortBatch");
            this.btnAbortBatch.Click += new System.EventHandler(this.AbortBatch_Click);
            // 
            // icontBatchInfo
            // 
            this.icontBatchInfo.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.icontBatchInfo.Name = "icontBatchInfo";
            this.icontBatchInfo.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.icontBatchStatus,
            this.icontBatchStats});
            // 
            // icontBatchStatus
            // 
            this.icontBatchStatus.Name = "icontBatchStatus";
            this.icontBatchStatus.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblBatchInProgress});
            // 
            // lblBatchInProgress
            // 
            this.lblBatchInProgress.Name = "lblBatchInProgress";
            this.lblBatchInProgress.Visible = false;
            resources.ApplyResources(this.lblBatchInProgress, "lblBatchInProgress");
            // 
            // icontBatchStats
            // 
            this.icontBatchStats.Name = "icontBatchStats";
            this.icontBatchStats.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.icontBatchStatsLabels,
            this.icontBatchStatsValues});
            // 
            // icontBatchStatsLabels
            // 
            this.icontBatchStatsLabels.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.icontBatchStatsLabels.Name = "icontBatchStatsLabels";
            this.icontBatchStatsLabels.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblCurrentBatch,
            this.lblRecordCount});
            // 
            // lblCurrentBatch
            // 
            this.lblCurrentBatch.Name = "lblCurrentBatch";
            this.lblCurrentBatch.Visible = false;
            resources.ApplyResources(this.lblCurrentBatch, "lblCurrentBatch");
            // 
            // lblRecordCount
            // 
            this.lblRecordCount.Name = "lblRecordCount";
            resources.ApplyResources(this.lblRecordCount, "lblRecordCount");
            // 
            // icontBatchStatsValues
            // 
            this.icontBatchStatsValues.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.icontBatchStatsValues.Name = "icontBatchStatsValues";
            this.icontBatchStatsValues.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblCurrentBatchValue,
            this.lblRecordCountValue});
            // 
            // lblCurrentBatchValue
            // 
            this.lblCurrentBatchValue.Name = "lblCurrentBatchValue";
            this.lblCurrentBatchValue.Visible = false;
            // 
            // lblRecordCountValue
            // 
            this.lblRecordCountValue.Name = "lblRecordCountValue";
            // 
            // ribbonPanelDisplay
            // 
            this.ribbonPanelDisplay.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.ribbonPanelDisplay.Controls.Add(this.ribbonBarShowWindow);
            this.ribbonPanelDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanelDisplay.Name = "ribbonPanelDisplay";
            this.ribbonPanelDisplay.StretchLastRibbonBar = true;
            this.ribbonPanelDisplay.Visible = false;
            // 
            // 
            // 
            this.ribbonPanelDisplay.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelDisplay.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanelDisplay.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ribbonBarShowWindow
            // 
            this.ribbonBarShowWindow.AutoOverflowEnabled = false;
            this.ribbonBarShowWindow.ContainerControlProcessDialogKey = true;
            this.ribbonBarShowWindow.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnShowHideLog});
            this.ribbonBarShowWindow.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.ribbonBarShowWindow.Name = "ribbonBarShowWindow";
            this.ribbonBarShowWindow.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            resources.ApplyResources(this.ribbonBarShowWindow, "ribbonBarShowWindow");
            // 
            // btnShowHideLog
            // 
            this.btnShowHideLog.FixedSize = new System.Drawing.Size(90, 90);
            this.btnShowHideLog.Image = global::Reader_CN_Generator.Properties.Resources.index_transparent;
            this.btnShowHideLog.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnShowHideLog.Name = "btnShowHideLog";
            this.btnShowHideLog.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.btnShowHideLog, "btnShowHideLog");
            this.btnShowHideLog.Click += new System.EventHandler(this.btnShowHideLog_Click);
            // 
            // appButton
            // 
            this.appButton.AutoExpandOnClick = true;
            this.appButton.CanCustomize = false;
            this.appButton.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Underline;
            this.appButton.Image = global::Reader_CN_Generator.Properties.Resources.Soft57x_NET.ToBitmap();
            this.appButton.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.appButton.ImagePaddingHorizontal = 0;
            this.appButton.ImagePaddingVertical = 0;
            this.appButton.Name = "appButton";
            this.appButton.ShowSubItems = false;
            this.appButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.appButtonItemContainer});
            resources.ApplyResources(this.appButton, "appButton");
            // 
            // appButtonItemContainer
            // 
            this.appButtonItemContainer.BackgroundStyle.Class = "RibbonFileMenuContainer";
            this.appButtonItemContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.appButtonItemContainer.Name = "appButtonItemContainer";
            this.appButtonItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNew2,
            this.btnImportFromFile2,
            this.btnAppendFromFile2,
            this.btnSave2});
            // 
            // btnNew2
            // 
            this.btnNew2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNew2.Image = global::Reader_CN_Generator.Properties.Resources.document_new_8;
            this.btnNew2.Name = "btnNew2";
            resources.ApplyResources(this.btnNew2, "btnNew");
            this.btnNew2.Click += new System.EventHandler(this.New_Click);
            // 
            // btnImportFromFile2
            // 
            this.btnImportFromFile2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnImportFromFile2.Image = global::Reader_CN_Generator.Properties.Resources.import;
            this.btnImportFromFile2.Name = "btnImportFromFile2";
            resources.ApplyResources(this.btnImportFromFile2, "btnImportFromFile");
            this.btnImportFromFile2.Click += new System.EventHandler(this.ImportFromFile_Click);
            // 
            // btnAppendFromFile2
            // 
            this.btnAppendFromFile2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAppendFromFile2.Image = global::Reader_CN_Generator.Properties.Resources.edit_append_1;
            this.btnAppendFromFile2.Name = "btnAppendFromFile2";
            resources.ApplyResources(this.btnAppendFromFile2, "btnAppendFromFile");
            this.btnAppendFromFile2.Click += new System.EventHandler(this.AppendFromFile_Click);
            // 
            // btnSave2
            // 
            this.btnSave2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSave2.Image = global::Reader_CN_Generator.Properties.Resources.save;
            this.btnSave2.Name = "btnSave2";
            resources.ApplyResources(this.btnSave2, "btnSave");
            this.btnSave2.Click += new System.EventHandler(this.Save_Click);
            // 
            // ribbonTabActions
            // 
            this.ribbonTabActions.Checked = true;
            this.ribbonTabActions.Name = "ribbonTabActions";
            this.ribbonTabActions.Panel = this.ribbonPanelActions;
            resources.ApplyResources(this.ribbonTabActions, "ribbonTabActions");
            // 
            // ribbonTabDisplay
            // 
            this.ribbonTabDisplay.Name = "ribbonTabDisplay";
            this.ribbonTabDisplay.Panel = this.ribbonPanelDisplay;
            resources.ApplyResources(this.ribbonTabDisplay, "ribbonTabDisplay");
            // 
            // ReaderCNGenerator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlLog);
            this.Controls.Add(this.pnlxFooter);
            this.Controls.Add(this.pnlStatusBar);
            this.Controls.Add(this.ribbonControl);
            this.EnableGlass = false;
            this.Icon = global::Reader_CN_Generator.Properties.Resources.Soft57x_NET;
            this.Name = "ReaderCNGenerator";
            resources.ApplyResources(this, "$this");
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReaderCNGenerator_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.pnlBody.ResumeLayout(false);
            this.pnlStatusBar.ResumeLayout(false);
            this.pnlxFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxAutoScanOffline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAutoScanOnline)).EndInit();
            this.saveContextMenu.ResumeLayout(false);
            this.pnlLog.ResumeLayout(false);
            this.pnlLog.PerformLayout();
            this.flowLayoutLogMenu.ResumeLayout(false);
            this.ribbonControl.ResumeLayout(false);
            this.ribbonControl.PerformLayout();
            this.ribbonPanelActions.ResumeLayout(false);
            this.ribbonPanelDisplay.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
