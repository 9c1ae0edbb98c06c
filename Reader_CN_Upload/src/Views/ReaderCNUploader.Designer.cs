namespace Reader_CN_Upload.Views
{
    using System.Windows.Forms;
    using ApplicationShared.Controls;
    using DevComponents.DotNetBar;

    /// <summary>
    /// Provides a screen to send the custom names to the reader
    /// </summary>
    public partial class ReaderCNUploader
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DataGridView tableData;
        private ProgressBar progressBar;
        private OpenFileDialog openFileDialog;
        private Panel pnlStatusBar;
        private Label lblStatus;
        private ComportRibbonControl ribbonControl;
        private RibbonPanel ribbonPanelActions;
        private RibbonBar ribbonBarFile;
        private ButtonItem btnOpenFile;
        private RibbonTabItem ribbonTabActions;
        private StyleManager styleManager;
        private ButtonX btnUpload;
        private PanelEx pnlxFooter;
        private ApplicationButton appButton;
        private ItemContainer itemContainer;
        private ButtonItem btnOpenFile2;
        private ButtonItem btnUpload2;
        private ButtonItem btnClearReader;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReaderCNUploader));
            this.tableData = new System.Windows.Forms.DataGridView();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.pnlStatusBar = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.styleManager = new DevComponents.DotNetBar.StyleManager(this.components);
            this.pnlxFooter = new DevComponents.DotNetBar.PanelEx();
            this.btnUpload = new DevComponents.DotNetBar.ButtonX();
            this.ribbonControl = new ApplicationShared.Controls.ComportRibbonControl();
            this.ribbonPanelActions = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBarFile = new DevComponents.DotNetBar.RibbonBar();
            this.btnOpenFile = new DevComponents.DotNetBar.ButtonItem();
            this.btnClearReader = new DevComponents.DotNetBar.ButtonItem();
            this.appButton = new DevComponents.DotNetBar.ApplicationButton();
            this.itemContainer = new DevComponents.DotNetBar.ItemContainer();
            this.btnOpenFile2 = new DevComponents.DotNetBar.ButtonItem();
            this.btnUpload2 = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonTabActions = new DevComponents.DotNetBar.RibbonTabItem();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
            this.pnlStatusBar.SuspendLayout();
            this.pnlxFooter.SuspendLayout();
            this.ribbonControl.SuspendLayout();
            this.ribbonPanelActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableData
            // 
            this.tableData.AllowUserToAddRows = false;
            this.tableData.AllowUserToDeleteRows = false;
            this.tableData.AllowUserToResizeColumns = false;
            this.tableData.AllowUserToResizeRows = false;
            this.tableData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.tableData.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.tableData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.tableData, "tableData");
            this.tableData.Name = "tableData";
            this.tableData.ReadOnly = true;
            this.tableData.RowHeadersVisible = false;
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.MarqueeAnimationSpeed = 10;
            this.progressBar.Name = "progressBar";
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.Value = 100;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "customnames.csv";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.Multiselect = true;
            // 
            // pnlStatusBar
            // 
            this.pnlStatusBar.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlStatusBar.Controls.Add(this.lblStatus);
            resources.ApplyResources(this.pnlStatusBar, "pnlStatusBar");
            this.pnlStatusBar.Name = "pnlStatusBar";
            this.pnlStatusBar.Paint += new System.Windows.Forms.PaintEventHandler(this.StatusBar_Paint);
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // styleManager
            // 
            this.styleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2016;
            this.styleManager.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.Gainsboro, System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154))))));
            // 
            // pnlxFooter
            // 
            this.pnlxFooter.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlxFooter.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.pnlxFooter.Controls.Add(this.btnUpload);
            resources.ApplyResources(this.pnlxFooter, "pnlxFooter");
            this.pnlxFooter.Name = "pnlxFooter";
            this.pnlxFooter.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlxFooter.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlxFooter.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlxFooter.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlxFooter.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlxFooter.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlxFooter.Style.GradientAngle = 90;
            // 
            // btnUpload
            // 
            this.btnUpload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUpload.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnUpload, "btnUpload");
            this.btnUpload.Image = global::Reader_CN_Upload.Properties.Resources.LID5xx_upload;
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.btnUpload.Click += new System.EventHandler(this.Upload_Click);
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
            resources.ApplyResources(this.ribbonControl, "ribbonControl");
            this.ribbonControl.EnableQatPlacement = false;
            this.ribbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.appButton,
            this.ribbonTabActions});
            this.ribbonControl.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.ribbonControl.Languages = new string[] {
        "en-GB",
        "nl-NL"};
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.ShowLogo = true;
            this.ribbonControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            // 
            // 
            // 
            this.ribbonControl.SystemText.MaximizeRibbonText = resources.GetString("ribbonControl.SystemText.MaximizeRibbonText");
            this.ribbonControl.SystemText.MinimizeRibbonText = resources.GetString("ribbonControl.SystemText.MinimizeRibbonText");
            this.ribbonControl.SystemText.QatAddItemText = resources.GetString("ribbonControl.SystemText.QatAddItemText");
            this.ribbonControl.SystemText.QatCustomizeMenuLabel = resources.GetString("ribbonControl.SystemText.QatCustomizeMenuLabel");
            this.ribbonControl.SystemText.QatCustomizeText = resources.GetString("ribbonControl.SystemText.QatCustomizeText");
            this.ribbonControl.SystemText.QatDialogAddButton = resources.GetString("ribbonControl.SystemText.QatDialogAddButton");
            this.ribbonControl.SystemText.QatDialogCancelButton = resources.GetString("ribbonControl.SystemText.QatDialogCancelButton");
            this.ribbonControl.SystemText.QatDialogCaption = resources.GetString("ribbonControl.SystemText.QatDialogCaption");
            this.ribbonControl.SystemText.QatDialogCategoriesLabel = resources.GetString("ribbonControl.SystemText.QatDialogCategoriesLabel");
            this.ribbonControl.SystemText.QatDialogOkButton = resources.GetString("ribbonControl.SystemText.QatDialogOkButton");
            this.ribbonControl.SystemText.QatDialogPlacementCheckbox = resources.GetString("ribbonControl.SystemText.QatDialogPlacementCheckbox");
            this.ribbonControl.SystemText.QatDialogRemoveButton = resources.GetString("ribbonControl.SystemText.QatDialogRemoveButton");
            this.ribbonControl.SystemText.QatPlaceAboveRibbonText = resources.GetString("ribbonControl.SystemText.QatPlaceAboveRibbonText");
            this.ribbonControl.SystemText.QatPlaceBelowRibbonText = resources.GetString("ribbonControl.SystemText.QatPlaceBelowRibbonText");
            this.ribbonControl.SystemText.QatRemoveItemText = resources.GetString("ribbonControl.SystemText.QatRemoveItemText");
            this.ribbonControl.TabGroupHeight = 14;
            this.ribbonControl.LanguageButtonClick += new CysavexFormsLocalization.Controls.LanguagesRibbonControl.LanguageEventHandler(this.RibbonControl_LanguageButtonClick);
            // 
            // ribbonPanelActions
            // 
            this.ribbonPanelActions.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.ribbonPanelActions.Controls.Add(this.ribbonBarFile);
            resources.ApplyResources(this.ribbonPanelActions, "ribbonPanelActions");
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
            // 
            // 
            // 
            this.ribbonBarFile.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarFile.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.ribbonBarFile, "ribbonBarFile");
            this.ribbonBarFile.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOpenFile,
            this.btnClearReader});
            this.ribbonBarFile.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.ribbonBarFile.Name = "ribbonBarFile";
            this.ribbonBarFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            // 
            // 
            // 
            this.ribbonBarFile.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBarFile.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.FixedSize = new System.Drawing.Size(100, 90);
            this.btnOpenFile.Image = global::Reader_CN_Upload.Properties.Resources.document_open_4;
            this.btnOpenFile.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.btnOpenFile, "btnOpenFile");
            this.btnOpenFile.Click += new System.EventHandler(this.OpenFile_Click);
            // 
            // btnClearReader
            // 
            this.btnClearReader.Enabled = false;
            this.btnClearReader.FixedSize = new System.Drawing.Size(100, 90);
            this.btnClearReader.Image = global::Reader_CN_Upload.Properties.Resources.clear_handheld_reader;
            this.btnClearReader.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnClearReader.Name = "btnClearReader";
            this.btnClearReader.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.btnClearReader, "btnClearReader");
            this.btnClearReader.Click += new System.EventHandler(this.btnClearReader_Click);
            // 
            // appButton
            // 
            this.appButton.AutoExpandOnClick = true;
            this.appButton.CanCustomize = false;
            this.appButton.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Underline;
            this.appButton.Image = ((System.Drawing.Image)(resources.GetObject("appButton.Image")));
            this.appButton.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.appButton.ImagePaddingHorizontal = 0;
            this.appButton.ImagePaddingVertical = 0;
            this.appButton.Name = "appButton";
            this.appButton.ShowSubItems = false;
            this.appButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer});
            resources.ApplyResources(this.appButton, "appButton");
            // 
            // 
            // 
            this.itemContainer.BackgroundStyle.Class = "RibbonFileMenuContainer";
            this.itemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer.Name = "itemContainer";
            this.itemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOpenFile2,
            this.btnUpload2});
            // 
            // 
            // 
            this.itemContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnOpenFile2
            // 
            this.btnOpenFile2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOpenFile2.Image = global::Reader_CN_Upload.Properties.Resources.document_open_4;
            this.btnOpenFile2.Name = "btnOpenFile2";
            resources.ApplyResources(this.btnOpenFile2, "btnOpenFile2");
            this.btnOpenFile2.Click += new System.EventHandler(this.OpenFile_Click);
            // 
            // btnUpload2
            // 
            this.btnUpload2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnUpload2.Image = global::Reader_CN_Upload.Properties.Resources.LID5xx_upload;
            this.btnUpload2.Name = "btnUpload2";
            resources.ApplyResources(this.btnUpload2, "btnUpload2");
            this.btnUpload2.Click += new System.EventHandler(this.Upload_Click);
            // 
            // ribbonTabActions
            // 
            this.ribbonTabActions.Checked = true;
            this.ribbonTabActions.Name = "ribbonTabActions";
            this.ribbonTabActions.Panel = this.ribbonPanelActions;
            resources.ApplyResources(this.ribbonTabActions, "ribbonTabActions");
            // 
            // ReaderCNUploader
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableData);
            this.Controls.Add(this.pnlStatusBar);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.pnlxFooter);
            this.Controls.Add(this.ribbonControl);
            this.EnableGlass = false;
            this.Name = "ReaderCNUploader";
            this.Tag = "Reader CN Uploader {0}";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReaderCNUploader_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
            this.pnlStatusBar.ResumeLayout(false);
            this.pnlxFooter.ResumeLayout(false);
            this.ribbonControl.ResumeLayout(false);
            this.ribbonControl.PerformLayout();
            this.ribbonPanelActions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
