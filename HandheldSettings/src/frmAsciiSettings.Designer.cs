namespace HandheldSettings
{
    public partial class frmAsciiSettings
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAsciiSettings));
            this.styleManager = new DevComponents.DotNetBar.StyleManager(this.components);
            this.bgwTestCommuncation = new System.ComponentModel.BackgroundWorker();
            this.openBootloaderFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.bgwUpdateSetting = new System.ComponentModel.BackgroundWorker();
            this.bgwTestCommExp = new System.ComponentModel.BackgroundWorker();
            this.wizSettingsGr252 = new DevComponents.DotNetBar.Wizard();
            this.wizPagWelcome = new DevComponents.DotNetBar.WizardPage();
            this.lblWelcomeTop = new System.Windows.Forms.Label();
            this.lblWelcomeMid = new System.Windows.Forms.Label();
            this.lblWelcomeContinue = new System.Windows.Forms.Label();
            this.wizPagCommunication = new DevComponents.DotNetBar.WizardPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.wizPagTestCommunication = new DevComponents.DotNetBar.WizardPage();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.pbTestingCommunication = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.wizPagSelecReadList = new DevComponents.DotNetBar.WizardPage();
            this.cbReadlistHdxRW = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbReadlistHdxRO = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbReadlistIsoFdxb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbReadlistEvrimexFlex3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbReadlistEvrimexFlex5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbReadlistEvrimexFlex7 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblReadlistWarning = new System.Windows.Forms.Label();
            this.cbReadlistAsk64b = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbReadlistPsk1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbReadListPsk2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbReadlistAvidEnc = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbReadlistFecava = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbReadlistEvrimexUnique = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lbReadlistReaderVersion = new System.Windows.Forms.Label();
            this.wizPagSelectGeneralSettings = new DevComponents.DotNetBar.WizardPage();
            this.cbSettGenShowOnlyCustomNameDisplay = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.numSettGenCNVibTime = new System.Windows.Forms.NumericUpDown();
            this.lblSettGenCNVibTime = new System.Windows.Forms.Label();
            this.numSettGenCNBuzzerTime = new System.Windows.Forms.NumericUpDown();
            this.lblSettGenCNBuzzerTime = new System.Windows.Forms.Label();
            this.numSettGenVibTime = new System.Windows.Forms.NumericUpDown();
            this.lblSettGenVibTime = new System.Windows.Forms.Label();
            this.numSettGenBuzzerTime = new System.Windows.Forms.NumericUpDown();
            this.lblSettGenBuzzerTime = new System.Windows.Forms.Label();
            this.numSettGenTriggerTime = new System.Windows.Forms.NumericUpDown();
            this.lblSettGenTriggerTime = new System.Windows.Forms.Label();
            this.cbSettGenUseCustomNames = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblSettGenShutDownTime = new System.Windows.Forms.Label();
            this.numSettGenShutDownTime = new System.Windows.Forms.NumericUpDown();
            this.cbSettGenReadOnlyNewId = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbSettGenShowLastCode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.wizPagSelecSave = new DevComponents.DotNetBar.WizardPage();
            this.lblSaveSettMemInd = new System.Windows.Forms.Label();
            this.lblSettSaveMemoryStateValue = new System.Windows.Forms.Label();
            this.lblSettSaveMemorySizeValue = new System.Windows.Forms.Label();
            this.lblSettSaveMemorySize = new System.Windows.Forms.Label();
            this.lblSettSaveMemoryState = new System.Windows.Forms.Label();
            this.cbSettSaveDateTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbSettSaveCodes = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.wizPagSelecCommSett = new DevComponents.DotNetBar.WizardPage();
            this.gbSettCommSendCode = new System.Windows.Forms.GroupBox();
            this.gbSettCommUsbFormat = new System.Windows.Forms.GroupBox();
            this.btSettCommUsbTab = new System.Windows.Forms.Button();
            this.btSettCommUsbLf = new System.Windows.Forms.Button();
            this.btSettCommUsbCr = new System.Windows.Forms.Button();
            this.btSettCommUsbCustomName = new System.Windows.Forms.Button();
            this.btSettCommUsbHexIsoInvert = new System.Windows.Forms.Button();
            this.btSettCommUsbHexIso = new System.Windows.Forms.Button();
            this.btSettCommUsbIdCode = new System.Windows.Forms.Button();
            this.btSettCommUsbMfCode = new System.Windows.Forms.Button();
            this.btSettCommUsbCountryCode = new System.Windows.Forms.Button();
            this.btSettCommUsbTagTypeText = new System.Windows.Forms.Button();
            this.tbSettCommHidUsbFormat = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btSettCommUsbTagTypeHex = new System.Windows.Forms.Button();
            this.cbSettCommSendIdUsb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbSettCommSendIdHid = new System.Windows.Forms.RadioButton();
            this.rbSettCommSendIdComUsb = new System.Windows.Forms.RadioButton();
            this.cbSettCommSendIdHidUsb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbSettCommSendIdComm = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.wizPagBle = new DevComponents.DotNetBar.WizardPage();
            this.gbSettCommSendCodeExp = new System.Windows.Forms.GroupBox();
            this.gbSettCommBleFormat = new System.Windows.Forms.GroupBox();
            this.btSettCommBleTab = new System.Windows.Forms.Button();
            this.btSettCommBleLf = new System.Windows.Forms.Button();
            this.btSettCommBleCr = new System.Windows.Forms.Button();
            this.btSettCommBleCustomName = new System.Windows.Forms.Button();
            this.btSettCommBleHexIsoInvert = new System.Windows.Forms.Button();
            this.btSettCommBleHexIso = new System.Windows.Forms.Button();
            this.btSettCommBleIdCode = new System.Windows.Forms.Button();
            this.btSettCommBleMfCode = new System.Windows.Forms.Button();
            this.btSettCommBleCountryCode = new System.Windows.Forms.Button();
            this.btSettCommBleTagTypeText = new System.Windows.Forms.Button();
            this.tbSettCommBleFormat = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btSettCommBleTagTypeHex = new System.Windows.Forms.Button();
            this.rbSettCommExpSentAfterFound = new System.Windows.Forms.RadioButton();
            this.rbSettCommExpConnectBootDisconSent = new System.Windows.Forms.RadioButton();
            this.rbSettCommExpAlwaysConnect = new System.Windows.Forms.RadioButton();
            this.rbSettCommExpKeepConnected = new System.Windows.Forms.RadioButton();
            this.cbSettCommExp = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbSettExpUseIt = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.wizPagFinish = new DevComponents.DotNetBar.WizardPage();
            this.lblFinish = new System.Windows.Forms.Label();
            this.llWebsiteCysavex = new System.Windows.Forms.LinkLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.bgwUpdateReadlist = new System.ComponentModel.BackgroundWorker();
            this.bgwUpdateTimeSett = new System.ComponentModel.BackgroundWorker();
            this.bgwUpdateFormat = new System.ComponentModel.BackgroundWorker();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.wizSettingsGr252.SuspendLayout();
            this.wizPagWelcome.SuspendLayout();
            this.wizPagCommunication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.wizPagTestCommunication.SuspendLayout();
            this.wizPagSelecReadList.SuspendLayout();
            this.wizPagSelectGeneralSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSettGenCNVibTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSettGenCNBuzzerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSettGenVibTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSettGenBuzzerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSettGenTriggerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSettGenShutDownTime)).BeginInit();
            this.wizPagSelecSave.SuspendLayout();
            this.wizPagSelecCommSett.SuspendLayout();
            this.gbSettCommSendCode.SuspendLayout();
            this.gbSettCommUsbFormat.SuspendLayout();
            this.wizPagBle.SuspendLayout();
            this.gbSettCommSendCodeExp.SuspendLayout();
            this.gbSettCommBleFormat.SuspendLayout();
            this.wizPagFinish.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // styleManager
            // 
            this.styleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.VisualStudio2010Blue;
            this.styleManager.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(43, 87, 154));
            // 
            // bgwTestCommuncation
            // 
            this.bgwTestCommuncation.WorkerReportsProgress = true;
            this.bgwTestCommuncation.WorkerSupportsCancellation = true;
            this.bgwTestCommuncation.DoWork += new System.ComponentModel.DoWorkEventHandler(bgwTestCommuncation_DoWork);
            this.bgwTestCommuncation.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bgwTestCommuncation_ProgressChanged);
            this.bgwTestCommuncation.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgwTestCommuncation_RunWorkerCompleted);
            // 
            // openBootloaderFileDialog
            // 
            this.openBootloaderFileDialog.FileName = "LID57x Firmware file";
            resources.ApplyResources(this.openBootloaderFileDialog, "openBootloaderFileDialog");
            this.openBootloaderFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openBootloaderFileDialog_FileOk);
            // 
            // bgwUpdateSetting
            // 
            this.bgwUpdateSetting.WorkerSupportsCancellation = true;
            this.bgwUpdateSetting.DoWork += new System.ComponentModel.DoWorkEventHandler(bgwUpdateSetting_DoWork);
            this.bgwUpdateSetting.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgwUpdateSetting_RunWorkerCompleted);
            // 
            // bgwTestCommExp
            // 
            this.bgwTestCommExp.WorkerReportsProgress = true;
            this.bgwTestCommExp.WorkerSupportsCancellation = true;
            // 
            // wizSettingsGr252
            // 
            this.wizSettingsGr252.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.wizSettingsGr252, "wizSettingsGr252");
            this.wizSettingsGr252.Cursor = System.Windows.Forms.Cursors.Default;
            this.wizSettingsGr252.FinishButtonTabIndex = 3;
            this.wizSettingsGr252.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
            this.wizSettingsGr252.FooterStyle.BackColorGradientAngle = 90;
            this.wizSettingsGr252.FooterStyle.BorderBottomWidth = 1;
            this.wizSettingsGr252.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizSettingsGr252.FooterStyle.BorderLeftWidth = 1;
            this.wizSettingsGr252.FooterStyle.BorderRightWidth = 1;
            this.wizSettingsGr252.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizSettingsGr252.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.wizSettingsGr252.FooterStyle.BorderTopWidth = 1;
            this.wizSettingsGr252.FooterStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizSettingsGr252.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizSettingsGr252.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizSettingsGr252.ForeColor = System.Drawing.SystemColors.ControlText;
            this.wizSettingsGr252.HeaderCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.wizSettingsGr252.HeaderDescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizSettingsGr252.HeaderDescriptionIndent = 16;
            this.wizSettingsGr252.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.wizSettingsGr252.HeaderStyle.BackColorGradientAngle = 90;
            this.wizSettingsGr252.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizSettingsGr252.HeaderStyle.BorderBottomWidth = 1;
            this.wizSettingsGr252.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizSettingsGr252.HeaderStyle.BorderLeftWidth = 1;
            this.wizSettingsGr252.HeaderStyle.BorderRightWidth = 1;
            this.wizSettingsGr252.HeaderStyle.BorderTopWidth = 1;
            this.wizSettingsGr252.HeaderStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizSettingsGr252.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizSettingsGr252.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizSettingsGr252.HelpButtonVisible = false;
            this.wizSettingsGr252.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.wizSettingsGr252.Name = "wizSettingsGr252";
            this.helpProvider1.SetShowHelp(this.wizSettingsGr252, ((bool)(resources.GetObject("wizSettingsGr252.ShowHelp"))));
            this.toolTip1.SetToolTip(this.wizSettingsGr252, resources.GetString("wizSettingsGr252.ToolTip"));
            this.wizSettingsGr252.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizPagWelcome,
            this.wizPagCommunication,
            this.wizPagTestCommunication,
            this.wizPagSelecReadList,
            this.wizPagSelectGeneralSettings,
            this.wizPagSelecSave,
            this.wizPagSelecCommSett,
            this.wizPagBle,
            this.wizPagFinish});
            this.wizSettingsGr252.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizSettingsGr252_FinishButtonClick);
            this.wizSettingsGr252.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizSettingsGr252_CancelButtonClick);
            this.wizSettingsGr252.WizardPageChanging += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.wizSettingsGr252_WizardPageChanging);
            // 
            // wizPagWelcome
            // 
            resources.ApplyResources(this.wizPagWelcome, "wizPagWelcome");
            this.wizPagWelcome.BackColor = System.Drawing.Color.Transparent;
            this.wizPagWelcome.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wizPagWelcome.Controls.Add(this.lblWelcomeTop);
            this.wizPagWelcome.Controls.Add(this.lblWelcomeMid);
            this.wizPagWelcome.Controls.Add(this.lblWelcomeContinue);
            this.wizPagWelcome.InteriorPage = false;
            this.wizPagWelcome.Name = "wizPagWelcome";
            this.helpProvider1.SetShowHelp(this.wizPagWelcome, ((bool)(resources.GetObject("wizPagWelcome.ShowHelp"))));
            this.wizPagWelcome.Style.BackColor = System.Drawing.Color.White;
            this.wizPagWelcome.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizPagWelcome.Style.BackgroundImage")));
            this.wizPagWelcome.Style.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopLeft;
            this.wizPagWelcome.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagWelcome.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagWelcome.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.toolTip1.SetToolTip(this.wizPagWelcome, resources.GetString("wizPagWelcome.ToolTip"));
            // 
            // lblWelcomeTop
            // 
            resources.ApplyResources(this.lblWelcomeTop, "lblWelcomeTop");
            this.lblWelcomeTop.BackColor = System.Drawing.Color.Transparent;
            this.lblWelcomeTop.Name = "lblWelcomeTop";
            this.helpProvider1.SetShowHelp(this.lblWelcomeTop, ((bool)(resources.GetObject("lblWelcomeTop.ShowHelp"))));
            this.toolTip1.SetToolTip(this.lblWelcomeTop, resources.GetString("lblWelcomeTop.ToolTip"));
            // 
            // lblWelcomeMid
            // 
            resources.ApplyResources(this.lblWelcomeMid, "lblWelcomeMid");
            this.lblWelcomeMid.BackColor = System.Drawing.Color.Transparent;
            this.lblWelcomeMid.Name = "lblWelcomeMid";
            this.helpProvider1.SetShowHelp(this.lblWelcomeMid, ((bool)(resources.GetObject("lblWelcomeMid.ShowHelp"))));
            this.lblWelcomeMid.Click += new System.EventHandler(this.lblWelcomeMid_Click);
            // 
            // lblWelcomeContinue
            // 
            resources.ApplyResources(this.lblWelcomeContinue, "lblWelcomeContinue");
            this.lblWelcomeContinue.BackColor = System.Drawing.Color.Transparent;
            this.lblWelcomeContinue.Name = "lblWelcomeContinue";
            this.helpProvider1.SetShowHelp(this.lblWelcomeContinue, ((bool)(resources.GetObject("lblWelcomeContinue.ShowHelp"))));
            this.toolTip1.SetToolTip(this.lblWelcomeContinue, resources.GetString("lblWelcomeContinue.ToolTip"));
            // 
            // wizPagCommunication
            // 
            resources.ApplyResources(this.wizPagCommunication, "wizPagCommunication");
            this.wizPagCommunication.AntiAlias = false;
            this.wizPagCommunication.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizPagCommunication.Controls.Add(this.pictureBox1);
            this.wizPagCommunication.Name = "wizPagCommunication";
            this.wizPagCommunication.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizPagCommunication.PageHeaderImage = ((System.Drawing.Image)(resources.GetObject("wizPagCommunication.PageHeaderImage")));
            this.helpProvider1.SetShowHelp(this.wizPagCommunication, ((bool)(resources.GetObject("wizPagCommunication.ShowHelp"))));
            this.wizPagCommunication.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagCommunication.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagCommunication.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.toolTip1.SetToolTip(this.wizPagCommunication, resources.GetString("wizPagCommunication.ToolTip"));
            this.wizPagCommunication.AfterPageDisplayed += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizPagCommunication_AfterPageDisplayed);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::HandheldSettings.Properties.Resources.usb_logo;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.helpProvider1.SetShowHelp(this.pictureBox1, ((bool)(resources.GetObject("pictureBox1.ShowHelp"))));
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            // 
            // wizPagTestCommunication
            // 
            resources.ApplyResources(this.wizPagTestCommunication, "wizPagTestCommunication");
            this.wizPagTestCommunication.AntiAlias = false;
            this.wizPagTestCommunication.Controls.Add(this.labelX3);
            this.wizPagTestCommunication.Controls.Add(this.pbTestingCommunication);
            this.wizPagTestCommunication.Name = "wizPagTestCommunication";
            this.wizPagTestCommunication.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizPagTestCommunication.PageHeaderImage = ((System.Drawing.Image)(resources.GetObject("wizPagTestCommunication.PageHeaderImage")));
            this.helpProvider1.SetShowHelp(this.wizPagTestCommunication, ((bool)(resources.GetObject("wizPagTestCommunication.ShowHelp"))));
            this.wizPagTestCommunication.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagTestCommunication.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagTestCommunication.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagTestCommunication.AfterPageDisplayed += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizPagTestCommunication_AfterPageDisplayed);
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            this.helpProvider1.SetShowHelp(this.labelX3, ((bool)(resources.GetObject("labelX3.ShowHelp"))));
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // pbTestingCommunication
            // 
            this.pbTestingCommunication.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.pbTestingCommunication, "pbTestingCommunication");
            this.pbTestingCommunication.Name = "pbTestingCommunication";
            this.helpProvider1.SetShowHelp(this.pbTestingCommunication, ((bool)(resources.GetObject("pbTestingCommunication.ShowHelp"))));
            // 
            // wizPagSelecReadList
            // 
            resources.ApplyResources(this.wizPagSelecReadList, "wizPagSelecReadList");
            this.wizPagSelecReadList.AntiAlias = false;
            this.wizPagSelecReadList.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizPagSelecReadList.Controls.Add(this.cbReadlistHdxRW);
            this.wizPagSelecReadList.Controls.Add(this.cbReadlistHdxRO);
            this.wizPagSelecReadList.Controls.Add(this.cbReadlistIsoFdxb);
            this.wizPagSelecReadList.Controls.Add(this.cbReadlistEvrimexFlex3);
            this.wizPagSelecReadList.Controls.Add(this.cbReadlistEvrimexFlex5);
            this.wizPagSelecReadList.Controls.Add(this.cbReadlistEvrimexFlex7);
            this.wizPagSelecReadList.Controls.Add(this.lblReadlistWarning);
            this.wizPagSelecReadList.Controls.Add(this.cbReadlistAsk64b);
            this.wizPagSelecReadList.Controls.Add(this.cbReadlistPsk1);
            this.wizPagSelecReadList.Controls.Add(this.cbReadListPsk2);
            this.wizPagSelecReadList.Controls.Add(this.cbReadlistAvidEnc);
            this.wizPagSelecReadList.Controls.Add(this.cbReadlistFecava);
            this.wizPagSelecReadList.Controls.Add(this.cbReadlistEvrimexUnique);
            this.wizPagSelecReadList.Controls.Add(this.lbReadlistReaderVersion);
            this.wizPagSelecReadList.Name = "wizPagSelecReadList";
            this.wizPagSelecReadList.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizPagSelecReadList.PageHeaderImage = ((System.Drawing.Image)(resources.GetObject("wizPagSelecReadList.PageHeaderImage")));
            this.helpProvider1.SetShowHelp(this.wizPagSelecReadList, ((bool)(resources.GetObject("wizPagSelecReadList.ShowHelp"))));
            this.wizPagSelecReadList.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagSelecReadList.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagSelecReadList.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // cbReadlistHdxRW
            // 
            this.cbReadlistHdxRW.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbReadlistHdxRW, "cbReadlistHdxRW");
            this.cbReadlistHdxRW.Name = "cbReadlistHdxRW";
            this.helpProvider1.SetShowHelp(this.cbReadlistHdxRW, ((bool)(resources.GetObject("cbReadlistHdxRW.ShowHelp"))));
            this.cbReadlistHdxRW.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbReadlistHdxRW.CheckedChanged += new System.EventHandler(this.cbReadlistHdxRW_CheckedChanged);
            // 
            // cbReadlistHdxRO
            // 
            this.cbReadlistHdxRO.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbReadlistHdxRO, "cbReadlistHdxRO");
            this.cbReadlistHdxRO.Name = "cbReadlistHdxRO";
            this.helpProvider1.SetShowHelp(this.cbReadlistHdxRO, ((bool)(resources.GetObject("cbReadlistHdxRO.ShowHelp"))));
            this.cbReadlistHdxRO.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbReadlistHdxRO.CheckedChanged += new System.EventHandler(this.cbReadlistHdxRO_CheckedChanged);
            // 
            // cbReadlistIsoFdxb
            // 
            this.cbReadlistIsoFdxb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbReadlistIsoFdxb, "cbReadlistIsoFdxb");
            this.cbReadlistIsoFdxb.Name = "cbReadlistIsoFdxb";
            this.helpProvider1.SetShowHelp(this.cbReadlistIsoFdxb, ((bool)(resources.GetObject("cbReadlistIsoFdxb.ShowHelp"))));
            this.cbReadlistIsoFdxb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbReadlistIsoFdxb.CheckedChanged += new System.EventHandler(this.cbReadlistIsoFdxb_CheckedChanged);
            // 
            // cbReadlistEvrimexFlex3
            // 
            this.cbReadlistEvrimexFlex3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbReadlistEvrimexFlex3, "cbReadlistEvrimexFlex3");
            this.cbReadlistEvrimexFlex3.Name = "cbReadlistEvrimexFlex3";
            this.helpProvider1.SetShowHelp(this.cbReadlistEvrimexFlex3, ((bool)(resources.GetObject("cbReadlistEvrimexFlex3.ShowHelp"))));
            this.cbReadlistEvrimexFlex3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbReadlistEvrimexFlex3.CheckedChanged += new System.EventHandler(this.cbReadlistEvrimexFlex3_CheckedChanged);
            // 
            // cbReadlistEvrimexFlex5
            // 
            this.cbReadlistEvrimexFlex5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbReadlistEvrimexFlex5, "cbReadlistEvrimexFlex5");
            this.cbReadlistEvrimexFlex5.Name = "cbReadlistEvrimexFlex5";
            this.helpProvider1.SetShowHelp(this.cbReadlistEvrimexFlex5, ((bool)(resources.GetObject("cbReadlistEvrimexFlex5.ShowHelp"))));
            this.cbReadlistEvrimexFlex5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbReadlistEvrimexFlex5.CheckedChanged += new System.EventHandler(this.cbReadlistEvrimexFlex5_CheckedChanged);
            // 
            // cbReadlistEvrimexFlex7
            // 
            this.cbReadlistEvrimexFlex7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbReadlistEvrimexFlex7, "cbReadlistEvrimexFlex7");
            this.cbReadlistEvrimexFlex7.Name = "cbReadlistEvrimexFlex7";
            this.helpProvider1.SetShowHelp(this.cbReadlistEvrimexFlex7, ((bool)(resources.GetObject("cbReadlistEvrimexFlex7.ShowHelp"))));
            this.cbReadlistEvrimexFlex7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbReadlistEvrimexFlex7.CheckedChanged += new System.EventHandler(this.cbReadlistEvrimexFlex7_CheckedChanged);
            // 
            // lblReadlistWarning
            // 
            resources.ApplyResources(this.lblReadlistWarning, "lblReadlistWarning");
            this.lblReadlistWarning.Name = "lblReadlistWarning";
            this.helpProvider1.SetShowHelp(this.lblReadlistWarning, ((bool)(resources.GetObject("lblReadlistWarning.ShowHelp"))));
            this.toolTip1.SetToolTip(this.lblReadlistWarning, resources.GetString("lblReadlistWarning.ToolTip"));
            // 
            // cbReadlistAsk64b
            // 
            this.cbReadlistAsk64b.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbReadlistAsk64b, "cbReadlistAsk64b");
            this.cbReadlistAsk64b.Name = "cbReadlistAsk64b";
            this.helpProvider1.SetShowHelp(this.cbReadlistAsk64b, ((bool)(resources.GetObject("cbReadlistAsk64b.ShowHelp"))));
            this.cbReadlistAsk64b.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbReadlistAsk64b.CheckedChanged += new System.EventHandler(this.cbReadlistAsk64b_CheckedChanged);
            // 
            // cbReadlistPsk1
            // 
            this.cbReadlistPsk1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbReadlistPsk1, "cbReadlistPsk1");
            this.cbReadlistPsk1.Name = "cbReadlistPsk1";
            this.helpProvider1.SetShowHelp(this.cbReadlistPsk1, ((bool)(resources.GetObject("cbReadlistPsk1.ShowHelp"))));
            this.cbReadlistPsk1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbReadlistPsk1.CheckedChanged += new System.EventHandler(this.cbReadlistPsk1_CheckedChanged);
            // 
            // cbReadListPsk2
            // 
            this.cbReadListPsk2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbReadListPsk2, "cbReadListPsk2");
            this.cbReadListPsk2.Name = "cbReadListPsk2";
            this.helpProvider1.SetShowHelp(this.cbReadListPsk2, ((bool)(resources.GetObject("cbReadListPsk2.ShowHelp"))));
            this.cbReadListPsk2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbReadListPsk2.CheckedChanged += new System.EventHandler(this.cbReadListPsk2_CheckedChanged);
            // 
            // cbReadlistAvidEnc
            // 
            this.cbReadlistAvidEnc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbReadlistAvidEnc, "cbReadlistAvidEnc");
            this.cbReadlistAvidEnc.Name = "cbReadlistAvidEnc";
            this.helpProvider1.SetShowHelp(this.cbReadlistAvidEnc, ((bool)(resources.GetObject("cbReadlistAvidEnc.ShowHelp"))));
            this.cbReadlistAvidEnc.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbReadlistAvidEnc.CheckedChanged += new System.EventHandler(this.cbReadlistAvidEnc_CheckedChanged);
            // 
            // cbReadlistFecava
            // 
            this.cbReadlistFecava.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbReadlistFecava, "cbReadlistFecava");
            this.cbReadlistFecava.Name = "cbReadlistFecava";
            this.helpProvider1.SetShowHelp(this.cbReadlistFecava, ((bool)(resources.GetObject("cbReadlistFecava.ShowHelp"))));
            this.cbReadlistFecava.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbReadlistFecava.CheckedChanged += new System.EventHandler(this.cbReadlistFecava_CheckedChanged);
            // 
            // cbReadlistEvrimexUnique
            // 
            this.cbReadlistEvrimexUnique.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbReadlistEvrimexUnique, "cbReadlistEvrimexUnique");
            this.cbReadlistEvrimexUnique.Name = "cbReadlistEvrimexUnique";
            this.helpProvider1.SetShowHelp(this.cbReadlistEvrimexUnique, ((bool)(resources.GetObject("cbReadlistEvrimexUnique.ShowHelp"))));
            this.cbReadlistEvrimexUnique.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbReadlistEvrimexUnique.CheckedChanged += new System.EventHandler(this.cbReadlistEvrimexUnique_CheckedChanged);
            // 
            // lbReadlistReaderVersion
            // 
            resources.ApplyResources(this.lbReadlistReaderVersion, "lbReadlistReaderVersion");
            this.lbReadlistReaderVersion.Name = "lbReadlistReaderVersion";
            this.helpProvider1.SetShowHelp(this.lbReadlistReaderVersion, ((bool)(resources.GetObject("lbReadlistReaderVersion.ShowHelp"))));
            this.toolTip1.SetToolTip(this.lbReadlistReaderVersion, resources.GetString("lbReadlistReaderVersion.ToolTip"));
            // 
            // wizPagSelectGeneralSettings
            // 
            resources.ApplyResources(this.wizPagSelectGeneralSettings, "wizPagSelectGeneralSettings");
            this.wizPagSelectGeneralSettings.AntiAlias = false;
            this.wizPagSelectGeneralSettings.Controls.Add(this.cbSettGenShowOnlyCustomNameDisplay);
            this.wizPagSelectGeneralSettings.Controls.Add(this.numSettGenCNVibTime);
            this.wizPagSelectGeneralSettings.Controls.Add(this.lblSettGenCNVibTime);
            this.wizPagSelectGeneralSettings.Controls.Add(this.numSettGenCNBuzzerTime);
            this.wizPagSelectGeneralSettings.Controls.Add(this.lblSettGenCNBuzzerTime);
            this.wizPagSelectGeneralSettings.Controls.Add(this.numSettGenVibTime);
            this.wizPagSelectGeneralSettings.Controls.Add(this.lblSettGenVibTime);
            this.wizPagSelectGeneralSettings.Controls.Add(this.numSettGenBuzzerTime);
            this.wizPagSelectGeneralSettings.Controls.Add(this.lblSettGenBuzzerTime);
            this.wizPagSelectGeneralSettings.Controls.Add(this.numSettGenTriggerTime);
            this.wizPagSelectGeneralSettings.Controls.Add(this.lblSettGenTriggerTime);
            this.wizPagSelectGeneralSettings.Controls.Add(this.cbSettGenUseCustomNames);
            this.wizPagSelectGeneralSettings.Controls.Add(this.lblSettGenShutDownTime);
            this.wizPagSelectGeneralSettings.Controls.Add(this.numSettGenShutDownTime);
            this.wizPagSelectGeneralSettings.Controls.Add(this.cbSettGenReadOnlyNewId);
            this.wizPagSelectGeneralSettings.Controls.Add(this.cbSettGenShowLastCode);
            this.wizPagSelectGeneralSettings.Name = "wizPagSelectGeneralSettings";
            this.wizPagSelectGeneralSettings.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizPagSelectGeneralSettings.PageHeaderImage = ((System.Drawing.Image)(resources.GetObject("wizPagSelectGeneralSettings.PageHeaderImage")));
            this.helpProvider1.SetShowHelp(this.wizPagSelectGeneralSettings, ((bool)(resources.GetObject("wizPagSelectGeneralSettings.ShowHelp"))));
            this.wizPagSelectGeneralSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagSelectGeneralSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagSelectGeneralSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagSelectGeneralSettings.BeforePageDisplayed += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.wizPagSelectGeneralSettings_BeforePageDisplayed);
            this.wizPagSelectGeneralSettings.Click += new System.EventHandler(this.wizPagSelectGeneralSettings_Click);
            // 
            // cbSettGenShowOnlyCustomNameDisplay
            // 
            this.cbSettGenShowOnlyCustomNameDisplay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbSettGenShowOnlyCustomNameDisplay, "cbSettGenShowOnlyCustomNameDisplay");
            this.cbSettGenShowOnlyCustomNameDisplay.Name = "cbSettGenShowOnlyCustomNameDisplay";
            this.helpProvider1.SetShowHelp(this.cbSettGenShowOnlyCustomNameDisplay, ((bool)(resources.GetObject("cbSettGenShowOnlyCustomNameDisplay.ShowHelp"))));
            this.cbSettGenShowOnlyCustomNameDisplay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.toolTip1.SetToolTip(this.cbSettGenShowOnlyCustomNameDisplay, resources.GetString("cbSettGenShowOnlyCustomNameDisplay.ToolTip"));
            this.cbSettGenShowOnlyCustomNameDisplay.CheckedChanged += new System.EventHandler(this.cbSettGenShowOnlyCustomNameDisplay_CheckedChanged);
            // 
            // numSettGenCNVibTime
            // 
            this.numSettGenCNVibTime.DecimalPlaces = 1;
            this.numSettGenCNVibTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numSettGenCNVibTime, "numSettGenCNVibTime");
            this.numSettGenCNVibTime.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numSettGenCNVibTime.Name = "numSettGenCNVibTime";
            this.helpProvider1.SetShowHelp(this.numSettGenCNVibTime, ((bool)(resources.GetObject("numSettGenCNVibTime.ShowHelp"))));
            this.toolTip1.SetToolTip(this.numSettGenCNVibTime, resources.GetString("numSettGenCNVibTime.ToolTip"));
            this.numSettGenCNVibTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numSettGenCNVibTime.Leave += new System.EventHandler(this.numSettGenCNVibTime_Leave);
            // 
            // lblSettGenCNVibTime
            // 
            resources.ApplyResources(this.lblSettGenCNVibTime, "lblSettGenCNVibTime");
            this.lblSettGenCNVibTime.Name = "lblSettGenCNVibTime";
            this.helpProvider1.SetShowHelp(this.lblSettGenCNVibTime, ((bool)(resources.GetObject("lblSettGenCNVibTime.ShowHelp"))));
            this.toolTip1.SetToolTip(this.lblSettGenCNVibTime, resources.GetString("lblSettGenCNVibTime.ToolTip"));
            // 
            // numSettGenCNBuzzerTime
            // 
            this.numSettGenCNBuzzerTime.DecimalPlaces = 1;
            this.numSettGenCNBuzzerTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numSettGenCNBuzzerTime, "numSettGenCNBuzzerTime");
            this.numSettGenCNBuzzerTime.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numSettGenCNBuzzerTime.Name = "numSettGenCNBuzzerTime";
            this.helpProvider1.SetShowHelp(this.numSettGenCNBuzzerTime, ((bool)(resources.GetObject("numSettGenCNBuzzerTime.ShowHelp"))));
            this.toolTip1.SetToolTip(this.numSettGenCNBuzzerTime, resources.GetString("numSettGenCNBuzzerTime.ToolTip"));
            this.numSettGenCNBuzzerTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numSettGenCNBuzzerTime.Leave += new System.EventHandler(this.numSettGenCNBuzzerTime_Leave);
            // 
            // lblSettGenCNBuzzerTime
            // 
            resources.ApplyResources(this.lblSettGenCNBuzzerTime, "lblSettGenCNBuzzerTime");
            this.lblSettGenCNBuzzerTime.Name = "lblSettGenCNBuzzerTime";
            this.helpProvider1.SetShowHelp(this.lblSettGenCNBuzzerTime, ((bool)(resources.GetObject("lblSettGenCNBuzzerTime.ShowHelp"))));
            this.toolTip1.SetToolTip(this.lblSettGenCNBuzzerTime, resources.GetString("lblSettGenCNBuzzerTime.ToolTip"));
            // 
            // numSettGenVibTime
            // 
            this.numSettGenVibTime.DecimalPlaces = 1;
            this.numSettGenVibTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numSettGenVibTime, "numSettGenVibTime");
            this.numSettGenVibTime.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numSettGenVibTime.Name = "numSettGenVibTime";
            this.helpProvider1.SetShowHelp(this.numSettGenVibTime, ((bool)(resources.GetObject("numSettGenVibTime.ShowHelp"))));
            this.toolTip1.SetToolTip(this.numSettGenVibTime, resources.GetString("numSettGenVibTime.ToolTip"));
            this.numSettGenVibTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numSettGenVibTime.Leave += new System.EventHandler(this.numSettGenVibTime_Leave);
            // 
            // lblSettGenVibTime
            // 
            resources.ApplyResources(this.lblSettGenVibTime, "lblSettGenVibTime");
            this.lblSettGenVibTime.Name = "lblSettGenVibTime";
            this.helpProvider1.SetShowHelp(this.lblSettGenVibTime, ((bool)(resources.GetObject("lblSettGenVibTime.ShowHelp"))));
            this.toolTip1.SetToolTip(this.lblSettGenVibTime, resources.GetString("lblSettGenVibTime.ToolTip"));
            // 
            // numSettGenBuzzerTime
            // 
            this.numSettGenBuzzerTime.DecimalPlaces = 1;
            this.numSettGenBuzzerTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numSettGenBuzzerTime, "numSettGenBuzzerTime");
            this.numSettGenBuzzerTime.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numSettGenBuzzerTime.Name = "numSettGenBuzzerTime";
            this.helpProvider1.SetShowHelp(this.numSettGenBuzzerTime, ((bool)(resources.GetObject("numSettGenBuzzerTime.ShowHelp"))));
            this.toolTip1.SetToolTip(this.numSettGenBuzzerTime, resources.GetString("numSettGenBuzzerTime.ToolTip"));
            this.numSettGenBuzzerTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numSettGenBuzzerTime.Leave += new System.EventHandler(this.numSettGenBuzzerTime_Leave);
            // 
            // lblSettGenBuzzerTime
            // 
            resources.ApplyResources(this.lblSettGenBuzzerTime, "lblSettGenBuzzerTime");
            this.lblSettGenBuzzerTime.Name = "lblSettGenBuzzerTime";
            this.helpProvider1.SetShowHelp(this.lblSettGenBuzzerTime, ((bool)(resources.GetObject("lblSettGenBuzzerTime.ShowHelp"))));
            this.toolTip1.SetToolTip(this.lblSettGenBuzzerTime, resources.GetString("lblSettGenBuzzerTime.ToolTip"));
            // 
            // numSettGenTriggerTime
            // 
            resources.ApplyResources(this.numSettGenTriggerTime, "numSettGenTriggerTime");
            this.numSettGenTriggerTime.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numSettGenTriggerTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSettGenTriggerTime.Name = "numSettGenTriggerTime";
            this.helpProvider1.SetShowHelp(this.numSettGenTriggerTime, ((bool)(resources.GetObject("numSettGenTriggerTime.ShowHelp"))));
            this.toolTip1.SetToolTip(this.numSettGenTriggerTime, resources.GetString("numSettGenTriggerTime.ToolTip"));
            this.numSettGenTriggerTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSettGenTriggerTime.Leave += new System.EventHandler(this.numSettGenTriggerTime_Leave);
            // 
            // lblSettGenTriggerTime
            // 
            resources.ApplyResources(this.lblSettGenTriggerTime, "lblSettGenTriggerTime");
            this.lblSettGenTriggerTime.Name = "lblSettGenTriggerTime";
            this.helpProvider1.SetShowHelp(this.lblSettGenTriggerTime, ((bool)(resources.GetObject("lblSettGenTriggerTime.ShowHelp"))));
            this.toolTip1.SetToolTip(this.lblSettGenTriggerTime, resources.GetString("lblSettGenTriggerTime.ToolTip"));
            // 
            // cbSettGenUseCustomNames
            // 
            this.cbSettGenUseCustomNames.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbSettGenUseCustomNames, "cbSettGenUseCustomNames");
            this.cbSettGenUseCustomNames.Name = "cbSettGenUseCustomNames";
            this.helpProvider1.SetShowHelp(this.cbSettGenUseCustomNames, ((bool)(resources.GetObject("cbSettGenUseCustomNames.ShowHelp"))));
            this.cbSettGenUseCustomNames.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.toolTip1.SetToolTip(this.cbSettGenUseCustomNames, resources.GetString("cbSettGenUseCustomNames.ToolTip"));
            this.cbSettGenUseCustomNames.CheckedChanged += new System.EventHandler(this.cbSettGenUseCustomNames_CheckedChanged);
            // 
            // lblSettGenShutDownTime
            // 
            resources.ApplyResources(this.lblSettGenShutDownTime, "lblSettGenShutDownTime");
            this.lblSettGenShutDownTime.Name = "lblSettGenShutDownTime";
            this.helpProvider1.SetShowHelp(this.lblSettGenShutDownTime, ((bool)(resources.GetObject("lblSettGenShutDownTime.ShowHelp"))));
            this.toolTip1.SetToolTip(this.lblSettGenShutDownTime, resources.GetString("lblSettGenShutDownTime.ToolTip"));
            // 
            // numSettGenShutDownTime
            // 
            resources.ApplyResources(this.numSettGenShutDownTime, "numSettGenShutDownTime");
            this.numSettGenShutDownTime.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numSettGenShutDownTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSettGenShutDownTime.Name = "numSettGenShutDownTime";
            this.helpProvider1.SetShowHelp(this.numSettGenShutDownTime, ((bool)(resources.GetObject("numSettGenShutDownTime.ShowHelp"))));
            this.toolTip1.SetToolTip(this.numSettGenShutDownTime, resources.GetString("numSettGenShutDownTime.ToolTip"));
            this.numSettGenShutDownTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSettGenShutDownTime.Leave += new System.EventHandler(this.numSettGenShutDownTime_Leave);
            // 
            // cbSettGenReadOnlyNewId
            // 
            this.cbSettGenReadOnlyNewId.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbSettGenReadOnlyNewId, "cbSettGenReadOnlyNewId");
            this.cbSettGenReadOnlyNewId.Name = "cbSettGenReadOnlyNewId";
            this.helpProvider1.SetShowHelp(this.cbSettGenReadOnlyNewId, ((bool)(resources.GetObject("cbSettGenReadOnlyNewId.ShowHelp"))));
            this.cbSettGenReadOnlyNewId.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.toolTip1.SetToolTip(this.cbSettGenReadOnlyNewId, resources.GetString("cbSettGenReadOnlyNewId.ToolTip"));
            this.cbSettGenReadOnlyNewId.CheckedChanged += new System.EventHandler(this.cbSettGenReadOnlyNewId_CheckedChanged);
            // 
            // cbSettGenShowLastCode
            // 
            this.cbSettGenShowLastCode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbSettGenShowLastCode, "cbSettGenShowLastCode");
            this.cbSettGenShowLastCode.Name = "cbSettGenShowLastCode";
            this.helpProvider1.SetShowHelp(this.cbSettGenShowLastCode, ((bool)(resources.GetObject("cbSettGenShowLastCode.ShowHelp"))));
            this.cbSettGenShowLastCode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.toolTip1.SetToolTip(this.cbSettGenShowLastCode, resources.GetString("cbSettGenShowLastCode.ToolTip"));
            this.cbSettGenShowLastCode.CheckedChanged += new System.EventHandler(this.cbSettGenShowLastCode_CheckedChanged);
            // 
            // wizPagSelecSave
            // 
            resources.ApplyResources(this.wizPagSelecSave, "wizPagSelecSave");
            this.wizPagSelecSave.AntiAlias = false;
            this.wizPagSelecSave.Controls.Add(this.lblSaveSettMemInd);
            this.wizPagSelecSave.Controls.Add(this.lblSettSaveMemoryStateValue);
            this.wizPagSelecSave.Controls.Add(this.lblSettSaveMemorySizeValue);
            this.wizPagSelecSave.Controls.Add(this.lblSettSaveMemorySize);
            this.wizPagSelecSave.Controls.Add(this.lblSettSaveMemoryState);
            this.wizPagSelecSave.Controls.Add(this.cbSettSaveDateTime);
            this.wizPagSelecSave.Controls.Add(this.cbSettSaveCodes);
            this.wizPagSelecSave.Name = "wizPagSelecSave";
            this.wizPagSelecSave.PageHeaderImage = ((System.Drawing.Image)(resources.GetObject("wizPagSelecSave.PageHeaderImage")));
            this.helpProvider1.SetShowHelp(this.wizPagSelecSave, ((bool)(resources.GetObject("wizPagSelecSave.ShowHelp"))));
            this.wizPagSelecSave.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagSelecSave.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagSelecSave.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // lblSaveSettMemInd
            // 
            resources.ApplyResources(this.lblSaveSettMemInd, "lblSaveSettMemInd");
            this.lblSaveSettMemInd.Name = "lblSaveSettMemInd";
            this.helpProvider1.SetShowHelp(this.lblSaveSettMemInd, ((bool)(resources.GetObject("lblSaveSettMemInd.ShowHelp"))));
            this.toolTip1.SetToolTip(this.lblSaveSettMemInd, resources.GetString("lblSaveSettMemInd.ToolTip"));
            // 
            // lblSettSaveMemoryStateValue
            // 
            resources.ApplyResources(this.lblSettSaveMemoryStateValue, "lblSettSaveMemoryStateValue");
            this.lblSettSaveMemoryStateValue.Name = "lblSettSaveMemoryStateValue";
            this.helpProvider1.SetShowHelp(this.lblSettSaveMemoryStateValue, ((bool)(resources.GetObject("lblSettSaveMemoryStateValue.ShowHelp"))));
            // 
            // lblSettSaveMemorySizeValue
            // 
            resources.ApplyResources(this.lblSettSaveMemorySizeValue, "lblSettSaveMemorySizeValue");
            this.lblSettSaveMemorySizeValue.Name = "lblSettSaveMemorySizeValue";
            this.helpProvider1.SetShowHelp(this.lblSettSaveMemorySizeValue, ((bool)(resources.GetObject("lblSettSaveMemorySizeValue.ShowHelp"))));
            this.toolTip1.SetToolTip(this.lblSettSaveMemorySizeValue, resources.GetString("lblSettSaveMemorySizeValue.ToolTip"));
            // 
            // lblSettSaveMemorySize
            // 
            resources.ApplyResources(this.lblSettSaveMemorySize, "lblSettSaveMemorySize");
            this.lblSettSaveMemorySize.Name = "lblSettSaveMemorySize";
            this.helpProvider1.SetShowHelp(this.lblSettSaveMemorySize, ((bool)(resources.GetObject("lblSettSaveMemorySize.ShowHelp"))));
            this.toolTip1.SetToolTip(this.lblSettSaveMemorySize, resources.GetString("lblSettSaveMemorySize.ToolTip"));
            // 
            // lblSettSaveMemoryState
            // 
            resources.ApplyResources(this.lblSettSaveMemoryState, "lblSettSaveMemoryState");
            this.lblSettSaveMemoryState.Name = "lblSettSaveMemoryState";
            this.helpProvider1.SetShowHelp(this.lblSettSaveMemoryState, ((bool)(resources.GetObject("lblSettSaveMemoryState.ShowHelp"))));
            // 
            // cbSettSaveDateTime
            // 
            this.cbSettSaveDateTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbSettSaveDateTime, "cbSettSaveDateTime");
            this.cbSettSaveDateTime.Name = "cbSettSaveDateTime";
            this.helpProvider1.SetShowHelp(this.cbSettSaveDateTime, ((bool)(resources.GetObject("cbSettSaveDateTime.ShowHelp"))));
            this.cbSettSaveDateTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.toolTip1.SetToolTip(this.cbSettSaveDateTime, resources.GetString("cbSettSaveDateTime.ToolTip"));
            this.cbSettSaveDateTime.CheckedChanged += new System.EventHandler(this.cbSettSaveDateTime_CheckedChanged);
            // 
            // cbSettSaveCodes
            // 
            this.cbSettSaveCodes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbSettSaveCodes, "cbSettSaveCodes");
            this.cbSettSaveCodes.Name = "cbSettSaveCodes";
            this.helpProvider1.SetShowHelp(this.cbSettSaveCodes, ((bool)(resources.GetObject("cbSettSaveCodes.ShowHelp"))));
            this.cbSettSaveCodes.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.toolTip1.SetToolTip(this.cbSettSaveCodes, resources.GetString("cbSettSaveCodes.ToolTip"));
            this.cbSettSaveCodes.CheckedChanged += new System.EventHandler(this.cbSettSaveCodes_CheckedChanged);
            // 
            // wizPagSelecCommSett
            // 
            resources.ApplyResources(this.wizPagSelecCommSett, "wizPagSelecCommSett");
            this.wizPagSelecCommSett.AntiAlias = false;
            this.wizPagSelecCommSett.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizPagSelecCommSett.Controls.Add(this.gbSettCommSendCode);
            this.wizPagSelecCommSett.Controls.Add(this.cbSettCommSendIdHidUsb);
            this.wizPagSelecCommSett.Controls.Add(this.cbSettCommSendIdComm);
            this.wizPagSelecCommSett.Name = "wizPagSelecCommSett";
            this.wizPagSelecCommSett.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
            this.wizPagSelecCommSett.PageHeaderImage = ((System.Drawing.Image)(resources.GetObject("wizPagSelecCommSett.PageHeaderImage")));
            this.helpProvider1.SetShowHelp(this.wizPagSelecCommSett, ((bool)(resources.GetObject("wizPagSelecCommSett.ShowHelp"))));
            this.wizPagSelecCommSett.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagSelecCommSett.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagSelecCommSett.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagSelecCommSett.AfterPageDisplayed += new DevComponents.DotNetBar.WizardPageChangeEventHandler(this.wizPagSelecCommSett_AfterPageDisplayed);
            // 
            // gbSettCommSendCode
            // 
            this.gbSettCommSendCode.Controls.Add(this.gbSettCommUsbFormat);
            this.gbSettCommSendCode.Controls.Add(this.cbSettCommSendIdUsb);
            this.gbSettCommSendCode.Controls.Add(this.rbSettCommSendIdHid);
            this.gbSettCommSendCode.Controls.Add(this.rbSettCommSendIdComUsb);
            resources.ApplyResources(this.gbSettCommSendCode, "gbSettCommSendCode");
            this.gbSettCommSendCode.Name = "gbSettCommSendCode";
            this.helpProvider1.SetShowHelp(this.gbSettCommSendCode, ((bool)(resources.GetObject("gbSettCommSendCode.ShowHelp"))));
            this.gbSettCommSendCode.TabStop = false;
            this.toolTip1.SetToolTip(this.gbSettCommSendCode, resources.GetString("gbSettCommSendCode.ToolTip"));
            // 
            // gbSettCommUsbFormat
            // 
            this.gbSettCommUsbFormat.Controls.Add(this.btSettCommUsbTab);
            this.gbSettCommUsbFormat.Controls.Add(this.btSettCommUsbLf);
            this.gbSettCommUsbFormat.Controls.Add(this.btSettCommUsbCr);
            this.gbSettCommUsbFormat.Controls.Add(this.btSettCommUsbCustomName);
            this.gbSettCommUsbFormat.Controls.Add(this.btSettCommUsbHexIsoInvert);
            this.gbSettCommUsbFormat.Controls.Add(this.btSettCommUsbHexIso);
            this.gbSettCommUsbFormat.Controls.Add(this.btSettCommUsbIdCode);
            this.gbSettCommUsbFormat.Controls.Add(this.btSettCommUsbMfCode);
            this.gbSettCommUsbFormat.Controls.Add(this.btSettCommUsbCountryCode);
            this.gbSettCommUsbFormat.Controls.Add(this.btSettCommUsbTagTypeText);
            this.gbSettCommUsbFormat.Controls.Add(this.tbSettCommHidUsbFormat);
            this.gbSettCommUsbFormat.Controls.Add(this.btSettCommUsbTagTypeHex);
            resources.ApplyResources(this.gbSettCommUsbFormat, "gbSettCommUsbFormat");
            this.gbSettCommUsbFormat.Name = "gbSettCommUsbFormat";
            this.helpProvider1.SetShowHelp(this.gbSettCommUsbFormat, ((bool)(resources.GetObject("gbSettCommUsbFormat.ShowHelp"))));
            this.gbSettCommUsbFormat.TabStop = false;
            // 
            // btSettCommUsbTab
            // 
            resources.ApplyResources(this.btSettCommUsbTab, "btSettCommUsbTab");
            this.btSettCommUsbTab.Name = "btSettCommUsbTab";
            this.helpProvider1.SetShowHelp(this.btSettCommUsbTab, ((bool)(resources.GetObject("btSettCommUsbTab.ShowHelp"))));
            this.btSettCommUsbTab.UseVisualStyleBackColor = true;
            this.btSettCommUsbTab.Click += new System.EventHandler(this.btSettCommUsbTab_Click);
            // 
            // btSettCommUsbLf
            // 
            resources.ApplyResources(this.btSettCommUsbLf, "btSettCommUsbLf");
            this.btSettCommUsbLf.Name = "btSettCommUsbLf";
            this.helpProvider1.SetShowHelp(this.btSettCommUsbLf, ((bool)(resources.GetObject("btSettCommUsbLf.ShowHelp"))));
            this.btSettCommUsbLf.UseVisualStyleBackColor = true;
            this.btSettCommUsbLf.Click += new System.EventHandler(this.btSettCommUsbLf_Click);
            // 
            // btSettCommUsbCr
            // 
            resources.ApplyResources(this.btSettCommUsbCr, "btSettCommUsbCr");
            this.btSettCommUsbCr.Name = "btSettCommUsbCr";
            this.helpProvider1.SetShowHelp(this.btSettCommUsbCr, ((bool)(resources.GetObject("btSettCommUsbCr.ShowHelp"))));
            this.btSettCommUsbCr.UseVisualStyleBackColor = true;
            this.btSettCommUsbCr.Click += new System.EventHandler(this.btSettCommUsbCr_Click);
            // 
            // btSettCommUsbCustomName
            // 
            resources.ApplyResources(this.btSettCommUsbCustomName, "btSettCommUsbCustomName");
            this.btSettCommUsbCustomName.Name = "btSettCommUsbCustomName";
            this.helpProvider1.SetShowHelp(this.btSettCommUsbCustomName, ((bool)(resources.GetObject("btSettCommUsbCustomName.ShowHelp"))));
            this.btSettCommUsbCustomName.UseVisualStyleBackColor = true;
            this.btSettCommUsbCustomName.Click += new System.EventHandler(this.btSettCommUsbCustomName_Click);
            // 
            // btSettCommUsbHexIsoInvert
            // 
            resources.ApplyResources(this.btSettCommUsbHexIsoInvert, "btSettCommUsbHexIsoInvert");
            this.btSettCommUsbHexIsoInvert.Name = "btSettCommUsbHexIsoInvert";
            this.helpProvider1.SetShowHelp(this.btSettCommUsbHexIsoInvert, ((bool)(resources.GetObject("btSettCommUsbHexIsoInvert.ShowHelp"))));
            this.btSettCommUsbHexIsoInvert.UseVisualStyleBackColor = true;
            this.btSettCommUsbHexIsoInvert.Click += new System.EventHandler(this.btSettCommUsbHexIsoInvert_Click);
            // 
            // btSettCommUsbHexIso
            // 
            resources.ApplyResources(this.btSettCommUsbHexIso, "btSettCommUsbHexIso");
            this.btSettCommUsbHexIso.Name = "btSettCommUsbHexIso";
            this.helpProvider1.SetShowHelp(this.btSettCommUsbHexIso, ((bool)(resources.GetObject("btSettCommUsbHexIso.ShowHelp"))));
            this.btSettCommUsbHexIso.UseVisualStyleBackColor = true;
            this.btSettCommUsbHexIso.Click += new System.EventHandler(this.btSettCommUsbHexIso_Click);
            // 
            // btSettCommUsbIdCode
            // 
            resources.ApplyResources(this.btSettCommUsbIdCode, "btSettCommUsbIdCode");
            this.btSettCommUsbIdCode.Name = "btSettCommUsbIdCode";
            this.helpProvider1.SetShowHelp(this.btSettCommUsbIdCode, ((bool)(resources.GetObject("btSettCommUsbIdCode.ShowHelp"))));
            this.btSettCommUsbIdCode.UseVisualStyleBackColor = true;
            this.btSettCommUsbIdCode.Click += new System.EventHandler(this.btSettCommUsbIdCode_Click);
            // 
            // btSettCommUsbMfCode
            // 
            resources.ApplyResources(this.btSettCommUsbMfCode, "btSettCommUsbMfCode");
            this.btSettCommUsbMfCode.Name = "btSettCommUsbMfCode";
            this.helpProvider1.SetShowHelp(this.btSettCommUsbMfCode, ((bool)(resources.GetObject("btSettCommUsbMfCode.ShowHelp"))));
            this.btSettCommUsbMfCode.UseVisualStyleBackColor = true;
            this.btSettCommUsbMfCode.Click += new System.EventHandler(this.btSettCommUsbMfCode_Click);
            // 
            // btSettCommUsbCountryCode
            // 
            resources.ApplyResources(this.btSettCommUsbCountryCode, "btSettCommUsbCountryCode");
            this.btSettCommUsbCountryCode.Name = "btSettCommUsbCountryCode";
            this.helpProvider1.SetShowHelp(this.btSettCommUsbCountryCode, ((bool)(resources.GetObject("btSettCommUsbCountryCode.ShowHelp"))));
            this.btSettCommUsbCountryCode.UseVisualStyleBackColor = true;
            this.btSettCommUsbCountryCode.Click += new System.EventHandler(this.btSettCommUsbCountryCode_Click);
            // 
            // btSettCommUsbTagTypeText
            // 
            resources.ApplyResources(this.btSettCommUsbTagTypeText, "btSettCommUsbTagTypeText");
            this.btSettCommUsbTagTypeText.Name = "btSettCommUsbTagTypeText";
            this.helpProvider1.SetShowHelp(this.btSettCommUsbTagTypeText, ((bool)(resources.GetObject("btSettCommUsbTagTypeText.ShowHelp"))));
            this.btSettCommUsbTagTypeText.UseVisualStyleBackColor = true;
            this.btSettCommUsbTagTypeText.Click += new System.EventHandler(this.btSettCommUsbTagTypeText_Click);
            // 
            // tbSettCommHidUsbFormat
            // 
            this.tbSettCommHidUsbFormat.Border.Class = "TextBoxBorder";
            this.tbSettCommHidUsbFormat.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.tbSettCommHidUsbFormat, "tbSettCommHidUsbFormat");
            this.tbSettCommHidUsbFormat.Name = "tbSettCommHidUsbFormat";
            this.tbSettCommHidUsbFormat.PreventEnterBeep = true;
            this.helpProvider1.SetShowHelp(this.tbSettCommHidUsbFormat, ((bool)(resources.GetObject("tbSettCommHidUsbFormat.ShowHelp"))));
            this.tbSettCommHidUsbFormat.Leave += new System.EventHandler(this.tbSettCommHidUsbFormat_Leave);
            // 
            // btSettCommUsbTagTypeHex
            // 
            resources.ApplyResources(this.btSettCommUsbTagTypeHex, "btSettCommUsbTagTypeHex");
            this.btSettCommUsbTagTypeHex.Name = "btSettCommUsbTagTypeHex";
            this.helpProvider1.SetShowHelp(this.btSettCommUsbTagTypeHex, ((bool)(resources.GetObject("btSettCommUsbTagTypeHex.ShowHelp"))));
            this.btSettCommUsbTagTypeHex.UseVisualStyleBackColor = true;
            this.btSettCommUsbTagTypeHex.Click += new System.EventHandler(this.btSettCommUsbTagTypeHex_Click);
            // 
            // cbSettCommSendIdUsb
            // 
            this.cbSettCommSendIdUsb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbSettCommSendIdUsb, "cbSettCommSendIdUsb");
            this.cbSettCommSendIdUsb.Name = "cbSettCommSendIdUsb";
            this.helpProvider1.SetShowHelp(this.cbSettCommSendIdUsb, ((bool)(resources.GetObject("cbSettCommSendIdUsb.ShowHelp"))));
            this.cbSettCommSendIdUsb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.toolTip1.SetToolTip(this.cbSettCommSendIdUsb, resources.GetString("cbSettCommSendIdUsb.ToolTip"));
            this.cbSettCommSendIdUsb.CheckedChanged += new System.EventHandler(this.rbSettCommSendIdComHid_Click);
            // 
            // rbSettCommSendIdHid
            // 
            resources.ApplyResources(this.rbSettCommSendIdHid, "rbSettCommSendIdHid");
            this.rbSettCommSendIdHid.Name = "rbSettCommSendIdHid";
            this.helpProvider1.SetShowHelp(this.rbSettCommSendIdHid, ((bool)(resources.GetObject("rbSettCommSendIdHid.ShowHelp"))));
            this.rbSettCommSendIdHid.TabStop = true;
            this.toolTip1.SetToolTip(this.rbSettCommSendIdHid, resources.GetString("rbSettCommSendIdHid.ToolTip"));
            this.rbSettCommSendIdHid.UseVisualStyleBackColor = true;
            this.rbSettCommSendIdHid.Click += new System.EventHandler(this.rbSettCommSendIdComHid_Click);
            // 
            // rbSettCommSendIdComUsb
            // 
            resources.ApplyResources(this.rbSettCommSendIdComUsb, "rbSettCommSendIdComUsb");
            this.rbSettCommSendIdComUsb.Name = "rbSettCommSendIdComUsb";
            this.helpProvider1.SetShowHelp(this.rbSettCommSendIdComUsb, ((bool)(resources.GetObject("rbSettCommSendIdComUsb.ShowHelp"))));
            this.rbSettCommSendIdComUsb.TabStop = true;
            this.toolTip1.SetToolTip(this.rbSettCommSendIdComUsb, resources.GetString("rbSettCommSendIdComUsb.ToolTip"));
            this.rbSettCommSendIdComUsb.UseVisualStyleBackColor = true;
            this.rbSettCommSendIdComUsb.Click += new System.EventHandler(this.rbSettCommSendIdComHid_Click);
            // 
            // cbSettCommSendIdHidUsb
            // 
            this.cbSettCommSendIdHidUsb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbSettCommSendIdHidUsb, "cbSettCommSendIdHidUsb");
            this.cbSettCommSendIdHidUsb.Name = "cbSettCommSendIdHidUsb";
            this.helpProvider1.SetShowHelp(this.cbSettCommSendIdHidUsb, ((bool)(resources.GetObject("cbSettCommSendIdHidUsb.ShowHelp"))));
            this.cbSettCommSendIdHidUsb.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbSettCommSendIdHidUsb.CheckedChanged += new System.EventHandler(this.cbSettCommSendIdHidUsb_CheckedChanged);
            // 
            // cbSettCommSendIdComm
            // 
            this.cbSettCommSendIdComm.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbSettCommSendIdComm, "cbSettCommSendIdComm");
            this.cbSettCommSendIdComm.Name = "cbSettCommSendIdComm";
            this.helpProvider1.SetShowHelp(this.cbSettCommSendIdComm, ((bool)(resources.GetObject("cbSettCommSendIdComm.ShowHelp"))));
            this.cbSettCommSendIdComm.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbSettCommSendIdComm.CheckedChanged += new System.EventHandler(this.cbSettCommSendIdComm_CheckedChanged);
            // 
            // wizPagBle
            // 
            resources.ApplyResources(this.wizPagBle, "wizPagBle");
            this.wizPagBle.AntiAlias = false;
            this.wizPagBle.Controls.Add(this.gbSettCommSendCodeExp);
            this.wizPagBle.Controls.Add(this.cbSettExpUseIt);
            this.wizPagBle.Name = "wizPagBle";
            this.wizPagBle.PageHeaderImage = ((System.Drawing.Image)(resources.GetObject("wizPagBle.PageHeaderImage")));
            this.helpProvider1.SetShowHelp(this.wizPagBle, ((bool)(resources.GetObject("wizPagBle.ShowHelp"))));
            this.wizPagBle.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagBle.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagBle.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // gbSettCommSendCodeExp
            // 
            this.gbSettCommSendCodeExp.Controls.Add(this.gbSettCommBleFormat);
            this.gbSettCommSendCodeExp.Controls.Add(this.rbSettCommExpSentAfterFound);
            this.gbSettCommSendCodeExp.Controls.Add(this.rbSettCommExpConnectBootDisconSent);
            this.gbSettCommSendCodeExp.Controls.Add(this.rbSettCommExpAlwaysConnect);
            this.gbSettCommSendCodeExp.Controls.Add(this.rbSettCommExpKeepConnected);
            this.gbSettCommSendCodeExp.Controls.Add(this.cbSettCommExp);
            resources.ApplyResources(this.gbSettCommSendCodeExp, "gbSettCommSendCodeExp");
            this.gbSettCommSendCodeExp.Name = "gbSettCommSendCodeExp";
            this.helpProvider1.SetShowHelp(this.gbSettCommSendCodeExp, ((bool)(resources.GetObject("gbSettCommSendCodeExp.ShowHelp"))));
            this.gbSettCommSendCodeExp.TabStop = false;
            this.toolTip1.SetToolTip(this.gbSettCommSendCodeExp, resources.GetString("gbSettCommSendCodeExp.ToolTip"));
            // 
            // gbSettCommBleFormat
            // 
            this.gbSettCommBleFormat.Controls.Add(this.btSettCommBleTab);
            this.gbSettCommBleFormat.Controls.Add(this.btSettCommBleLf);
            this.gbSettCommBleFormat.Controls.Add(this.btSettCommBleCr);
            this.gbSettCommBleFormat.Controls.Add(this.btSettCommBleCustomName);
            this.gbSettCommBleFormat.Controls.Add(this.btSettCommBleHexIsoInvert);
            this.gbSettCommBleFormat.Controls.Add(this.btSettCommBleHexIso);
            this.gbSettCommBleFormat.Controls.Add(this.btSettCommBleIdCode);
            this.gbSettCommBleFormat.Controls.Add(this.btSettCommBleMfCode);
            this.gbSettCommBleFormat.Controls.Add(this.btSettCommBleCountryCode);
            this.gbSettCommBleFormat.Controls.Add(this.btSettCommBleTagTypeText);
            this.gbSettCommBleFormat.Controls.Add(this.tbSettCommBleFormat);
            this.gbSettCommBleFormat.Controls.Add(this.btSettCommBleTagTypeHex);
            resources.ApplyResources(this.gbSettCommBleFormat, "gbSettCommBleFormat");
            this.gbSettCommBleFormat.Name = "gbSettCommBleFormat";
            this.helpProvider1.SetShowHelp(this.gbSettCommBleFormat, ((bool)(resources.GetObject("gbSettCommBleFormat.ShowHelp"))));
            this.gbSettCommBleFormat.TabStop = false;
            // 
            // btSettCommBleTab
            // 
            resources.ApplyResources(this.btSettCommBleTab, "btSettCommBleTab");
            this.btSettCommBleTab.Name = "btSettCommBleTab";
            this.helpProvider1.SetShowHelp(this.btSettCommBleTab, ((bool)(resources.GetObject("btSettCommBleTab.ShowHelp"))));
            this.btSettCommBleTab.UseVisualStyleBackColor = true;
            this.btSettCommBleTab.Click += new System.EventHandler(this.btSettCommBleTab_Click);
            // 
            // btSettCommBleLf
            // 
            resources.ApplyResources(this.btSettCommBleLf, "btSettCommBleLf");
            this.btSettCommBleLf.Name = "btSettCommBleLf";
            this.helpProvider1.SetShowHelp(this.btSettCommBleLf, ((bool)(resources.GetObject("btSettCommBleLf.ShowHelp"))));
            this.btSettCommBleLf.UseVisualStyleBackColor = true;
            this.btSettCommBleLf.Click += new System.EventHandler(this.btSettCommBleLf_Click);
            // 
            // btSettCommBleCr
            // 
            resources.ApplyResources(this.btSettCommBleCr, "btSettCommBleCr");
            this.btSettCommBleCr.Name = "btSettCommBleCr";
            this.helpProvider1.SetShowHelp(this.btSettCommBleCr, ((bool)(resources.GetObject("btSettCommBleCr.ShowHelp"))));
            this.btSettCommBleCr.UseVisualStyleBackColor = true;
            this.btSettCommBleCr.Click += new System.EventHandler(this.btSettCommBleCr_Click);
            // 
            // btSettCommBleCustomName
            // 
            resources.ApplyResources(this.btSettCommBleCustomName, "btSettCommBleCustomName");
            this.btSettCommBleCustomName.Name = "btSettCommBleCustomName";
            this.helpProvider1.SetShowHelp(this.btSettCommBleCustomName, ((bool)(resources.GetObject("btSettCommBleCustomName.ShowHelp"))));
            this.btSettCommBleCustomName.UseVisualStyleBackColor = true;
            this.btSettCommBleCustomName.Click += new System.EventHandler(this.btSettCommBleCustomName_Click);
            // 
            // btSettCommBleHexIsoInvert
            // 
            resources.ApplyResources(this.btSettCommBleHexIsoInvert, "btSettCommBleHexIsoInvert");
            this.btSettCommBleHexIsoInvert.Name = "btSettCommBleHexIsoInvert";
            this.helpProvider1.SetShowHelp(this.btSettCommBleHexIsoInvert, ((bool)(resources.GetObject("btSettCommBleHexIsoInvert.ShowHelp"))));
            this.btSettCommBleHexIsoInvert.UseVisualStyleBackColor = true;
            this.btSettCommBleHexIsoInvert.Click += new System.EventHandler(this.btSettCommBleHexIsoInvert_Click);
            // 
            // btSettCommBleHexIso
            // 
            resources.ApplyResources(this.btSettCommBleHexIso, "btSettCommBleHexIso");
            this.btSettCommBleHexIso.Name = "btSettCommBleHexIso";
            this.helpProvider1.SetShowHelp(this.btSettCommBleHexIso, ((bool)(resources.GetObject("btSettCommBleHexIso.ShowHelp"))));
            this.btSettCommBleHexIso.UseVisualStyleBackColor = true;
            this.btSettCommBleHexIso.Click += new System.EventHandler(this.btSettCommBleHexIso_Click);
            // 
            // btSettCommBleIdCode
            // 
            resources.ApplyResources(this.btSettCommBleIdCode, "btSettCommBleIdCode");
            this.btSettCommBleIdCode.Name = "btSettCommBleIdCode";
            this.helpProvider1.SetShowHelp(this.btSettCommBleIdCode, ((bool)(resources.GetObject("btSettCommBleIdCode.ShowHelp"))));
            this.btSettCommBleIdCode.UseVisualStyleBackColor = true;
            this.btSettCommBleIdCode.Click += new System.EventHandler(this.btSettCommBleIdCode_Click);
            // 
            // btSettCommBleMfCode
            // 
            resources.ApplyResources(this.btSettCommBleMfCode, "btSettCommBleMfCode");
            this.btSettCommBleMfCode.Name = "btSettCommBleMfCode";
            this.helpProvider1.SetShowHelp(this.btSettCommBleMfCode, ((bool)(resources.GetObject("btSettCommBleMfCode.ShowHelp"))));
            this.btSettCommBleMfCode.UseVisualStyleBackColor = true;
            this.btSettCommBleMfCode.Click += new System.EventHandler(this.btSettCommBleMfCode_Click);
            // 
            // btSettCommBleCountryCode
            // 
            resources.ApplyResources(this.btSettCommBleCountryCode, "btSettCommBleCountryCode");
            this.btSettCommBleCountryCode.Name = "btSettCommBleCountryCode";
            this.helpProvider1.SetShowHelp(this.btSettCommBleCountryCode, ((bool)(resources.GetObject("btSettCommBleCountryCode.ShowHelp"))));
            this.btSettCommBleCountryCode.UseVisualStyleBackColor = true;
            this.btSettCommBleCountryCode.Click += new System.EventHandler(this.btSettCommBleCountryCode_Click);
            // 
            // btSettCommBleTagTypeText
            // 
            resources.ApplyResources(this.btSettCommBleTagTypeText, "btSettCommBleTagTypeText");
            this.btSettCommBleTagTypeText.Name = "btSettCommBleTagTypeText";
            this.helpProvider1.SetShowHelp(this.btSettCommBleTagTypeText, ((bool)(resources.GetObject("btSettCommBleTagTypeText.ShowHelp"))));
            this.btSettCommBleTagTypeText.UseVisualStyleBackColor = true;
            this.btSettCommBleTagTypeText.Click += new System.EventHandler(this.btSettCommBleTagTypeText_Click);
            // 
            // tbSettCommBleFormat
            // 
            this.tbSettCommBleFormat.Border.Class = "TextBoxBorder";
            this.tbSettCommBleFormat.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.tbSettCommBleFormat, "tbSettCommBleFormat");
            this.tbSettCommBleFormat.Name = "tbSettCommBleFormat";
            this.tbSettCommBleFormat.PreventEnterBeep = true;
            this.helpProvider1.SetShowHelp(this.tbSettCommBleFormat, ((bool)(resources.GetObject("tbSettCommBleFormat.ShowHelp"))));
            this.tbSettCommBleFormat.Leave += new System.EventHandler(this.tbSettCommBleFormat_Leave);
            // 
            // btSettCommBleTagTypeHex
            // 
            resources.ApplyResources(this.btSettCommBleTagTypeHex, "btSettCommBleTagTypeHex");
            this.btSettCommBleTagTypeHex.Name = "btSettCommBleTagTypeHex";
            this.helpProvider1.SetShowHelp(this.btSettCommBleTagTypeHex, ((bool)(resources.GetObject("btSettCommBleTagTypeHex.ShowHelp"))));
            this.btSettCommBleTagTypeHex.UseVisualStyleBackColor = true;
            this.btSettCommBleTagTypeHex.Click += new System.EventHandler(this.btSettCommBleTagTypeHex_Click);
            // 
            // rbSettCommExpSentAfterFound
            // 
            resources.ApplyResources(this.rbSettCommExpSentAfterFound, "rbSettCommExpSentAfterFound");
            this.rbSettCommExpSentAfterFound.Name = "rbSettCommExpSentAfterFound";
            this.helpProvider1.SetShowHelp(this.rbSettCommExpSentAfterFound, ((bool)(resources.GetObject("rbSettCommExpSentAfterFound.ShowHelp"))));
            this.rbSettCommExpSentAfterFound.TabStop = true;
            this.toolTip1.SetToolTip(this.rbSettCommExpSentAfterFound, resources.GetString("rbSettCommExpSentAfterFound.ToolTip"));
            this.rbSettCommExpSentAfterFound.UseVisualStyleBackColor = true;
            this.rbSettCommExpSentAfterFound.Click += new System.EventHandler(this.rbSettCommExp_Click);
            // 
            // rbSettCommExpConnectBootDisconSent
            // 
            resources.ApplyResources(this.rbSettCommExpConnectBootDisconSent, "rbSettCommExpConnectBootDisconSent");
            this.rbSettCommExpConnectBootDisconSent.Name = "rbSettCommExpConnectBootDisconSent";
            this.helpProvider1.SetShowHelp(this.rbSettCommExpConnectBootDisconSent, ((bool)(resources.GetObject("rbSettCommExpConnectBootDisconSent.ShowHelp"))));
            this.rbSettCommExpConnectBootDisconSent.TabStop = true;
            this.toolTip1.SetToolTip(this.rbSettCommExpConnectBootDisconSent, resources.GetString("rbSettCommExpConnectBootDisconSent.ToolTip"));
            this.rbSettCommExpConnectBootDisconSent.UseVisualStyleBackColor = true;
            this.rbSettCommExpConnectBootDisconSent.Click += new System.EventHandler(this.rbSettCommExp_Click);
            // 
            // rbSettCommExpAlwaysConnect
            // 
            resources.ApplyResources(this.rbSettCommExpAlwaysConnect, "rbSettCommExpAlwaysConnect");
            this.rbSettCommExpAlwaysConnect.Name = "rbSettCommExpAlwaysConnect";
            this.helpProvider1.SetShowHelp(this.rbSettCommExpAlwaysConnect, ((bool)(resources.GetObject("rbSettCommExpAlwaysConnect.ShowHelp"))));
            this.rbSettCommExpAlwaysConnect.TabStop = true;
            this.toolTip1.SetToolTip(this.rbSettCommExpAlwaysConnect, resources.GetString("rbSettCommExpAlwaysConnect.ToolTip"));
            this.rbSettCommExpAlwaysConnect.UseVisualStyleBackColor = true;
            this.rbSettCommExpAlwaysConnect.Click += new System.EventHandler(this.rbSettCommExp_Click);
            // 
            // rbSettCommExpKeepConnected
            // 
            resources.ApplyResources(this.rbSettCommExpKeepConnected, "rbSettCommExpKeepConnected");
            this.rbSettCommExpKeepConnected.Name = "rbSettCommExpKeepConnected";
            this.helpProvider1.SetShowHelp(this.rbSettCommExpKeepConnected, ((bool)(resources.GetObject("rbSettCommExpKeepConnected.ShowHelp"))));
            this.rbSettCommExpKeepConnected.TabStop = true;
            this.toolTip1.SetToolTip(this.rbSettCommExpKeepConnected, resources.GetString("rbSettCommExpKeepConnected.ToolTip"));
            this.rbSettCommExpKeepConnected.UseVisualStyleBackColor = true;
            this.rbSettCommExpKeepConnected.Click += new System.EventHandler(this.rbSettCommExp_Click);
            // 
            // cbSettCommExp
            // 
            this.cbSettCommExp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbSettCommExp, "cbSettCommExp");
            this.cbSettCommExp.Name = "cbSettCommExp";
            this.helpProvider1.SetShowHelp(this.cbSettCommExp, ((bool)(resources.GetObject("cbSettCommExp.ShowHelp"))));
            this.cbSettCommExp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.toolTip1.SetToolTip(this.cbSettCommExp, resources.GetString("cbSettCommExp.ToolTip"));
            this.cbSettCommExp.CheckedChanged += new System.EventHandler(this.cbSettCommExp_CheckedChanged);
            // 
            // cbSettExpUseIt
            // 
            this.cbSettExpUseIt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.cbSettExpUseIt, "cbSettExpUseIt");
            this.cbSettExpUseIt.Name = "cbSettExpUseIt";
            this.helpProvider1.SetShowHelp(this.cbSettExpUseIt, ((bool)(resources.GetObject("cbSettExpUseIt.ShowHelp"))));
            this.cbSettExpUseIt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbSettExpUseIt.CheckedChanged += new System.EventHandler(this.cbSettExpUseIt_CheckedChanged);
            // 
            // wizPagFinish
            // 
            resources.ApplyResources(this.wizPagFinish, "wizPagFinish");
            this.wizPagFinish.AntiAlias = false;
            this.wizPagFinish.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizPagFinish.Controls.Add(this.lblFinish);
            this.wizPagFinish.Name = "wizPagFinish";
            this.wizPagFinish.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.False;
            this.wizPagFinish.PageHeaderImage = ((System.Drawing.Image)(resources.GetObject("wizPagFinish.PageHeaderImage")));
            this.helpProvider1.SetShowHelp(this.wizPagFinish, ((bool)(resources.GetObject("wizPagFinish.ShowHelp"))));
            this.wizPagFinish.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagFinish.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizPagFinish.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.toolTip1.SetToolTip(this.wizPagFinish, resources.GetString("wizPagFinish.ToolTip"));
            // 
            // lblFinish
            // 
            resources.ApplyResources(this.lblFinish, "lblFinish");
            this.lblFinish.Name = "lblFinish";
            this.helpProvider1.SetShowHelp(this.lblFinish, ((bool)(resources.GetObject("lblFinish.ShowHelp"))));
            this.toolTip1.SetToolTip(this.lblFinish, resources.GetString("lblFinish.ToolTip"));
            // 
            // llWebsiteCysavex
            // 
            resources.ApplyResources(this.llWebsiteCysavex, "llWebsiteCysavex");
            this.llWebsiteCysavex.Name = "llWebsiteCysavex";
            this.helpProvider1.SetShowHelp(this.llWebsiteCysavex, ((bool)(resources.GetObject("llWebsiteCysavex.ShowHelp"))));
            this.llWebsiteCysavex.TabStop = true;
            this.toolTip1.SetToolTip(this.llWebsiteCysavex, resources.GetString("llWebsiteCysavex.ToolTip"));
            this.llWebsiteCysavex.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llWebsiteCysavex_LinkClicked);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::HandheldSettings.Properties.Resources.Evrimex_logo_red_clear_142_35;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.InitialImage = global::HandheldSettings.Properties.Resources.Evrimex_logo_red_clear_142_35;
            this.pictureBox2.Name = "pictureBox2";
            this.helpProvider1.SetShowHelp(this.pictureBox2, ((bool)(resources.GetObject("pictureBox2.ShowHelp"))));
            this.pictureBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox2, resources.GetString("pictureBox2.ToolTip"));
            this.pictureBox2.Click += new System.EventHandler(this.pbEvrimex_Click);
            // 
            // bgwUpdateReadlist
            // 
            this.bgwUpdateReadlist.WorkerSupportsCancellation = true;
            this.bgwUpdateReadlist.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwUpdateReadlist_DoWork);
            this.bgwUpdateReadlist.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwUpdateReadlist_RunWorkerCompleted);
            // 
            // bgwUpdateTimeSett
            // 
            this.bgwUpdateTimeSett.WorkerSupportsCancellation = true;
            this.bgwUpdateTimeSett.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwUpdateTimeSett_DoWork);
            this.bgwUpdateTimeSett.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwUpdateTimeSett_RunWorkerCompleted);
            // 
            // bgwUpdateFormat
            // 
            this.bgwUpdateFormat.WorkerSupportsCancellation = true;
            this.bgwUpdateFormat.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwUpdateFormat_DoWork);
            this.bgwUpdateFormat.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwUpdateFormat_RunWorkerCompleted);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmAsciiSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.llWebsiteCysavex);
            this.Controls.Add(this.wizSettingsGr252);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "frmAsciiSettings";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAsciiSettings_FormClosing);
            this.Load += new System.EventHandler(this.frmAsciiSettings_Load);
            this.wizSettingsGr252.ResumeLayout(false);
            this.wizPagWelcome.ResumeLayout(false);
            this.wizPagCommunication.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.wizPagTestCommunication.ResumeLayout(false);
            this.wizPagSelecReadList.ResumeLayout(false);
            this.wizPagSelecReadList.PerformLayout();
            this.wizPagSelectGeneralSettings.ResumeLayout(false);
            this.wizPagSelectGeneralSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSettGenCNVibTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSettGenCNBuzzerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSettGenVibTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSettGenBuzzerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSettGenTriggerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSettGenShutDownTime)).EndInit();
            this.wizPagSelecSave.ResumeLayout(false);
            this.wizPagSelecSave.PerformLayout();
            this.wizPagSelecCommSett.ResumeLayout(false);
            this.gbSettCommSendCode.ResumeLayout(false);
            this.gbSettCommSendCode.PerformLayout();
            this.gbSettCommUsbFormat.ResumeLayout(false);
            this.wizPagBle.ResumeLayout(false);
            this.gbSettCommSendCodeExp.ResumeLayout(false);
            this.gbSettCommSendCodeExp.PerformLayout();
            this.gbSettCommBleFormat.ResumeLayout(false);
            this.wizPagFinish.ResumeLayout(false);
            this.wizPagFinish.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
