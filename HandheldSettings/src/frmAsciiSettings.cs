/*
 * Declares the controls, components and state of a wizard-style settings form built on a DotNetBar
 * Office2007Form. The form holds a wizard with its pages, check boxes, numeric fields, radio
 * buttons and format text boxes with button rows, several BackgroundWorker instances and a Windows
 * Forms timer. It also holds fields for error and connection state, received data and a culture.
 * Dispose releases the component container only on an explicit dispose, then always passes control
 * to the base form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using HID;
using CmdSummod;
using System.Threading;
using System.Management;
using System.Globalization;

namespace HandheldSettings
{
    public partial class frmAsciiSettings : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Container for non-control components; it may be null, which Dispose checks before
        /// disposing it, and disposing it disposes every component it holds.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.StyleManager styleManager;
        /// <summary>
        /// A BackgroundWorker runs its DoWork handler on a thread-pool thread. When started from
        /// the UI thread, it raises ProgressChanged and RunWorkerCompleted back on that thread, so
        /// controls should be updated from those events rather than from DoWork.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwTestCommuncation;
        private System.Windows.Forms.OpenFileDialog openBootloaderFileDialog;
        private System.ComponentModel.BackgroundWorker bgwUpdateSetting;
        private System.ComponentModel.BackgroundWorker bgwTestCommExp;
        private DevComponents.DotNetBar.WizardPage wizPagFinish;
        private DevComponents.DotNetBar.WizardPage wizPagSelecCommSett;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSettCommSendIdHidUsb;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSettCommSendIdComm;
        private DevComponents.DotNetBar.WizardPage wizPagSelecSave;
        private System.Windows.Forms.Label lblSettSaveMemoryStateValue;
        private System.Windows.Forms.Label lblSettSaveMemorySizeValue;
        private System.Windows.Forms.Label lblSettSaveMemorySize;
        private System.Windows.Forms.Label lblSettSaveMemoryState;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSettSaveDateTime;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSettSaveCodes;
        private DevComponents.DotNetBar.WizardPage wizPagSelectGeneralSettings;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSettGenReadOnlyNewId;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSettGenShowLastCode;
        private DevComponents.DotNetBar.WizardPage wizPagSelecReadList;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbReadlistAsk64b;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbReadlistPsk1;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbReadListPsk2;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbReadlistHdxRW;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbReadlistHdxRO;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbReadlistAvidEnc;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbReadlistFecava;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbReadlistIsoFdxb;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbReadlistEvrimexFlex3;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbReadlistEvrimexUnique;
        private System.Windows.Forms.Label lbReadlistReaderVersion;
        private DevComponents.DotNetBar.WizardPage wizPagTestCommunication;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.ProgressBarX pbTestingCommunication;
        private DevComponents.DotNetBar.WizardPage wizPagCommunication;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// The wizard that hosts the pages; each page is kept as its own field so it can be reached
        /// directly.
        /// </summary>
        private DevComponents.DotNetBar.Wizard wizSettingsGr252;
        private System.Windows.Forms.Label lblFinish;
        private System.Windows.Forms.Label lblSaveSettMemInd;
        private System.Windows.Forms.Label lblReadlistWarning;
        /// <summary>
        /// As a const, the value is fixed at compile time and copied into each use, so it cannot be
        /// changed at run time.
        /// </summary>
        private const int iComTimeoutMS = 1000;
        private System.Windows.Forms.Label lblSettGenShutDownTime;
        /// <summary>
        /// A NumericUpDown holds a decimal Value bounded by Minimum and Maximum; assigning a value
        /// outside that range throws ArgumentOutOfRangeException, so values read back from
        /// elsewhere must be within range before they are set.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numSettGenShutDownTime;
        private System.Windows.Forms.LinkLabel llWebsiteCysavex;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSettGenUseCustomNames;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox gbSettCommSendCode;
        private System.Windows.Forms.RadioButton rbSettCommSendIdComUsb;
        private System.Windows.Forms.RadioButton rbSettCommSendIdHid;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSettCommSendIdUsb;
        private DevComponents.DotNetBar.WizardPage wizPagWelcome;
        private System.Windows.Forms.Label lblWelcomeTop;
        private System.Windows.Forms.Label lblWelcomeMid;
        private System.Windows.Forms.Label lblWelcomeContinue;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbReadlistEvrimexFlex5;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbReadlistEvrimexFlex7;
        private System.ComponentModel.BackgroundWorker bgwUpdateReadlist;
        private System.Windows.Forms.NumericUpDown numSettGenBuzzerTime;
        private System.Windows.Forms.Label lblSettGenBuzzerTime;
        private System.Windows.Forms.NumericUpDown numSettGenTriggerTime;
        private System.Windows.Forms.Label lblSettGenTriggerTime;
        private System.Windows.Forms.NumericUpDown numSettGenVibTime;
        private System.Windows.Forms.Label lblSettGenVibTime;
        private System.ComponentModel.BackgroundWorker bgwUpdateTimeSett;
        private DevComponents.DotNetBar.WizardPage wizPagBle;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSettExpUseIt;
        private System.Windows.Forms.GroupBox gbSettCommSendCodeExp;
        private System.Windows.Forms.RadioButton rbSettCommExpSentAfterFound;
        private System.Windows.Forms.RadioButton rbSettCommExpConnectBootDisconSent;
        private System.Windows.Forms.RadioButton rbSettCommExpAlwaysConnect;
        private System.Windows.Forms.RadioButton rbSettCommExpKeepConnected;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSettCommExp;
        private System.Windows.Forms.GroupBox gbSettCommUsbFormat;
        /// <summary>
        /// Format text box for the USB output, placed alongside the button row declared below it.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX tbSettCommHidUsbFormat;
        private System.Windows.Forms.Button btSettCommUsbTagTypeText;
        private System.Windows.Forms.Button btSettCommUsbCustomName;
        private System.Windows.Forms.Button btSettCommUsbHexIsoInvert;
        private System.Windows.Forms.Button btSettCommUsbHexIso;
        private System.Windows.Forms.Button btSettCommUsbIdCode;
        private System.Windows.Forms.Button btSettCommUsbMfCode;
        private System.Windows.Forms.Button btSettCommUsbCountryCode;
        private System.Windows.Forms.Button btSettCommUsbTagTypeHex;
        private System.Windows.Forms.Button btSettCommUsbCr;
        private System.Windows.Forms.Button btSettCommUsbTab;
        private System.Windows.Forms.Button btSettCommUsbLf;
        private System.ComponentModel.BackgroundWorker bgwUpdateFormat;
        private System.Windows.Forms.GroupBox gbSettCommBleFormat;
        private System.Windows.Forms.Button btSettCommBleTab;
        private System.Windows.Forms.Button btSettCommBleLf;
        private System.Windows.Forms.Button btSettCommBleCr;
        private System.Windows.Forms.Button btSettCommBleCustomName;
        private System.Windows.Forms.Button btSettCommBleHexIsoInvert;
        private System.Windows.Forms.Button btSettCommBleHexIso;
        private System.Windows.Forms.Button btSettCommBleIdCode;
        private System.Windows.Forms.Button btSettCommBleMfCode;
        private System.Windows.Forms.Button btSettCommBleCountryCode;
        private System.Windows.Forms.Button btSettCommBleTagTypeText;
        /// <summary>
        /// Format text box for the BLE group, placed alongside its own button row.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX tbSettCommBleFormat;
        private System.Windows.Forms.Button btSettCommBleTagTypeHex;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.NumericUpDown numSettGenCNBuzzerTime;
        private System.Windows.Forms.Label lblSettGenCNBuzzerTime;
        private System.Windows.Forms.Label lblSettGenCNVibTime;
        private System.Windows.Forms.NumericUpDown numSettGenCNVibTime;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSettGenShowOnlyCustomNameDisplay;

        /// <summary>
        /// Starts null because it has no initialiser, so it must be assigned before any member is
        /// read from it.
        /// </summary>
        private System.Globalization.CultureInfo currentCulture;

        /// <summary>
        /// Starts false, so the form begins with no error recorded.
        /// </summary>
        private Boolean m_Error = false;
        private CmdSum m_CS;
        /// <summary>
        /// Starts null, so any call through it must wait until an instance has been assigned.
        /// </summary>
        private UsbCdcCommunication m_usbCdc;

        /// <summary>
        /// Starts false, so no device is treated as connected when the form opens.
        /// </summary>
        private Boolean m_deviceConnected = false;
        /// <summary>
        /// Starts null rather than empty, so any reader must handle null until a value has been
        /// stored.
        /// </summary>
        private string m_receivedData;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler can touch controls
        /// directly, but a slow handler freezes the form for as long as it runs.
        /// </summary>
        private System.Windows.Forms.Timer checkDeviceConnected;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // True only when called through Dispose() rather than from a finalizer. Other managed
            // objects such as the container are disposed only on this path, because during
            // finalization they may already have been collected.
            if( disposing )
            {
                // Guards against a null container, which would otherwise throw
                // NullReferenceException here.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs on both paths so the base form and its ancestors release their own resources,
            // including the window handle.
            base.Dispose( disposing );
        }

    }
}
