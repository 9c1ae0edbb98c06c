/*
 * Runs the launcher window that detects the attached reader, shows only the tool tiles that suit
 * it and are installed under the startup folder, and starts the chosen tool through
 * ToolboxController. A one-second timer calls ToggleToolsByReaderVersion, which reads the reader's
 * version string and dispatches on its prefix or major digit to one EnableTools_* method. Those
 * methods set erConnectedReader, texts and images, and then Check* helpers show a tile only if its
 * executable exists and bExpModuleVersionCheckDone is true. For eReaderGR252 and the two *_BLE
 * readers, the timer first runs a background query for the module version; the query sets that
 * flag on the UI thread, so the next tick reveals the tiles. Visible text comes from a key/value
 * language file read in the constructor, and settings are loaded from an XML file under the
 * roaming AppData folder on Load and saved on FormClosing. An update check can download a newer
 * installer with a BackgroundWorker and launch it after the form closes.
 */
using Lid57x_toolbox.Properties;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;


namespace Lid57x_toolbox
{
    public class Toolbox : System.Windows.Forms.Form
    {
        #region Variabelen
        /// <summary>
        /// Language key to display text, filled by ReadLanguageFile and read only through
        /// GetLanguageString. When a key appears twice in the file, the later value overwrites the
        /// earlier one because the indexer is used instead of Add.
        /// </summary>
        private readonly Dictionary<string, string> dicLanguage = new Dictionary<string, string>();

        /// <summary>
        /// Reader family chosen by the EnableTools_* methods. The click handlers switch on it to
        /// pick which Tool to open, and the reader-connection timer uses it to decide whether a
        /// module version query is still needed.
        /// </summary>
        private enum eReader : int
        {
            eReaderNone = 0,
            eReaderKID57x5XX = 1,
            eReaderLID57x5XX = 2,
            eReaderLID57x6XX = 3,
            eReaderLID57x7XX = 4,
            eReaderLID574 = 5,
            eReaderLID674 = 6,
            eReaderGR252 = 7,
            eReaderLID574_BLE = 8,
            eReaderLID674_BLE = 9
        };
        /// <summary>
        /// Gate for every Check* helper: while false, those helpers hide and disable their tile.
        /// EnableTools_V7Plus and EnableTools_V5Minus set it directly, the timer sets it for
        /// readers without a module, and GetExpModuleFirmwareVersionTask sets it for eReaderGR252
        /// and the *_BLE readers. A disconnect resets it.
        /// </summary>
        private bool bExpModuleVersionCheckDone = false;
        /// <summary>
        /// Stays eReaderNone until a version string is read, and is reset to it when
        /// GetReaderVersion returns null or empty.
        /// </summary>
        private eReader erConnectedReader = eReader.eReaderNone;
        /// <summary>
        /// Created only after the language file loads. It launches tools, and its
        /// ToolOpened/ToolClosed events hide and restore this form.
        /// </summary>
        private ToolboxController controller;
        /// <summary>
        /// Last major digit dispatched in the generic branch of ToggleToolsByReaderVersion. While
        /// it matches the digit just read, the EnableTools_* call is skipped, so a reader that
        /// stays attached is not redrawn every second. A value of 0 means nothing has been
        /// dispatched yet.
        /// </summary>
        private int currentMajorVersion = 0;
        /// <summary>
        /// Set when the version string contains an upper-case 'K' anywhere. EnableTools_V5Minus
        /// uses it to choose eReaderKID57x5XX and the menu creator tile.
        /// </summary>
        private bool isKIDReader = false;

        /// <summary>
        /// Each location starts with a backslash so it can be appended straight to
        /// Application.StartupPath. The constants for the LID574, LID674 and GR252 settings tools
        /// below hold the same path, so their Has* properties and Tool objects point at one file.
        /// </summary>
        private static string c_szSoft57xLocation = "\\Soft57x\\Soft57x.exe";
        private static readonly string c_szLID57xCNLocation = "\\LID57x Custom Names\\LID57x_CN.exe";
        private static readonly string c_szMenuCreatorLocation = "\\LID57x Menucreator\\LID57x Menucreator.exe";
        private static readonly string c_szHistoryExtractorLocation = "\\LID57x History extractor\\LID57x History extractor.exe";
        private static readonly string c_szWizSettLocation = "\\HandheldSettings\\LID57x Ascii Settings.exe";
        private static readonly string c_szBootloaderLocation = "\\LID57x Bootloader\\LID57x Ascii Bootloader.exe";
        private static readonly string c_szLID574WizSettings = "\\GR252 LID574 Settings\\GR252 LID574 Settings.exe";
        private static readonly string c_szLID674WizSettings = "\\GR252 LID574 Settings\\GR252 LID574 Settings.exe";
        private static readonly string c_szGR252WizSettings = "\\GR252 LID574 Settings\\GR252 LID574 Settings.exe";
        private static readonly string c_szGR252LID574BootloaderLocation = "\\GR252 LID574 Bootloader\\GR252 LID574 LID1265 Ascii Bootloader.exe";
        private static readonly string c_szBLEIn57xGr252BootloaderLocation = "\\BLE in LID57X bootloader\\LID57x Ascii Bootloader.exe";

        /// <summary>
        /// Each Has* property checks the disk on every read. A tool installed or removed while the
        /// window is open is therefore picked up the next time an EnableTools_* method runs.
        /// </summary>
        private bool HasSoft57x => File.Exists(Application.StartupPath + c_szSoft57xLocation);

        private bool HasSoft57xNet => File.Exists(Application.StartupPath + c_szLID57xCNLocation);

        private bool HasMenuCreator => File.Exists(Application.StartupPath + c_szMenuCreatorLocation);

        private bool HasHistoryExtractor => File.Exists(Application.StartupPath + c_szHistoryExtractorLocation);

        private bool HasCustomNames => File.Exists(Application.StartupPath + c_szLID57xCNLocation);

        private bool HasGR252WizSettings => File.Exists(Application.StartupPath + c_szGR252WizSettings);

        private bool HasWizSettings => File.Exists(Application.StartupPath + c_szWizSettLocation);

        private bool HasBootloader => File.Exists(Application.StartupPath + c_szBootloaderLocation);

        private bool HasGR252LID574LID674Bootloader => File.Exists(Application.StartupPath + c_szGR252LID574BootloaderLocation);

        private bool HasBleBootloader => File.Exists(Application.StartupPath + c_szBLEIn57xGr252BootloaderLocation);

        private bool HasLID574WizSettings => File.Exists(Application.StartupPath + c_szLID574WizSettings);

        private bool HasLID674WizSettings => File.Exists(Application.StartupPath + c_szLID674WizSettings);

        /// <summary>
        /// Each tile has a normal colour and a darker hover colour. The MouseEnter handlers paint
        /// both the picture box and its label with the hover colour so they look like one tile, and
        /// MouseLeave restores the normal one.
        /// </summary>
        private static readonly Color colSettingsTool = Color.FromArgb(68, 120, 186);
        private static readonly Color colBootloader = Color.FromArgb(43, 94, 137);
        private static readonly Color colBootloaderBLE = Color.FromArgb(36, 83, 117);
        private static readonly Color colHistoryExtractor = Color.FromArgb(62, 146, 247);
        private static readonly Color colCustomNames = Color.FromArgb(57, 125, 117);
        private static readonly Color colCheckForUpdates = Color.FromArgb(180, 180, 180);
        private static readonly Color colMenuCreator = Color.FromArgb(151, 117, 245);

        private static readonly Color colSettingsToolMouseHover = Color.FromArgb(38, 90, 156);
        private static readonly Color colBootloaderMouseHover = Color.FromArgb(13, 64, 107);
        private static readonly Color colBootloaderBLEMouseHover = Color.FromArgb(6, 53, 87);
        private static readonly Color colHistoryExtractorMouseHover = Color.FromArgb(32, 116, 217);
        private static readonly Color colCustomNamesMouseHover = Color.FromArgb(27, 95, 87);
        private static readonly Color colMenuCreatorMouseHover = Color.FromArgb(121, 87, 215);
        private static readonly Color colCheckForUpdatesMouseHover = Color.FromArgb(140, 140, 140);


        /// <summary>
        /// Display name plus full executable path, built once when the form is constructed and
        /// passed to controller.OpenTool by the click handlers. gr252Settings, lid574Settings and
        /// lid674Settings resolve to the same executable.
        /// </summary>
        readonly Tool soft57x = new Tool("Soft57x", Application.StartupPath + c_szSoft57xLocation);
        readonly Tool customNames = new Tool("Custom Names", Application.StartupPath + c_szLID57xCNLocation);
        readonly Tool menuCreator = new Tool("Menu Creator", Application.StartupPath + c_szMenuCreatorLocation);
        readonly Tool historyExtractor = new Tool("History Extractor", Application.StartupPath + c_szHistoryExtractorLocation);
        readonly Tool wizSettings = new Tool("Settings Wizard", Application.StartupPath + c_szWizSettLocation);
        readonly Tool bootloader = new Tool("Bootloader", Application.StartupPath + c_szBootloaderLocation);
        readonly Tool gr252Settings = new Tool("GR252 Settings", Application.StartupPath + c_szGR252WizSettings);
        readonly Tool lid574Settings = new Tool("LID574 Settings", Application.StartupPath + c_szLID574WizSettings);
        readonly Tool lid674Settings = new Tool("LID674 Settings", Application.StartupPath + c_szLID674WizSettings);
        readonly Tool gr252lid574Bootloader = new Tool("Bootloader", Application.StartupPath + c_szGR252LID574BootloaderLocation);
        readonly Tool BleIn57xGr252Bootloader = new Tool("BLE in device bootloader", Application.StartupPath + c_szBLEIn57xGr252BootloaderLocation);

        /// <summary>
        /// Ten pictures. Both tmrChangePicture_Tick and pbProducts_Click pick one with
        /// random.Next(0, 10), whose upper bound is exclusive, so indices 0 to 9 match this count.
        /// Adding or removing entries requires changing those bounds too. The finalizer disposes
        /// every entry.
        /// </summary>
        private List<Bitmap> readerFotos = new List<Bitmap>()
        {
            Resources.lid572_met_hoes_en_ext_antenne,
            Resources.lid572,
            Resources.lid573_2,
            Resources.lid573,
            Resources.lid575_hond,
            Resources.lid575_in_koffer,
            Resources.lid575,
            Resources.GR252_Top,
            Resources.GR252_Top,
            Resources.LID574_512
        };
        #endregion
        #region Voor as3 uitvoering

        //Variabelen
        private IContainer components;
        /// <summary>
        /// InitializeComponent enables this timer with a 5000 ms interval. ToolOpened stops it
        /// while the form is hidden, and ToolClosed restarts it.
        /// </summary>
        private System.Windows.Forms.Timer tmrChangePicture;
        private System.Windows.Forms.ImageList imglReaders;
        /// <summary>
        /// Runs the installer download off the UI thread. Progress reporting is enabled, and its
        /// three handlers are wired in InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerDownloadFile;
        private System.Windows.Forms.Label lblDownloadFile;
        private System.Windows.Forms.ProgressBar progressBarFileDownload;
        private System.Windows.Forms.SaveFileDialog saveDownloadFileDialog;
        private System.Windows.Forms.CheckBox chkAutoCheckUpdates;
        /// <summary>
        /// Used only to fetch the release notes text that is shown inside the update question
        /// dialog.
        /// </summary>
        private System.Windows.Forms.WebBrowser webbrowserReleasenotes;
        /// <summary>
        /// Interval of 1000 ms, not enabled in InitializeComponent. The constructor starts it only
        /// when the language file loaded, and it drives all reader detection through
        /// tmrCheckReaderConnection_Tick.
        /// </summary>
        private System.Windows.Forms.Timer tmrCheckReaderConnection;
        private System.Windows.Forms.PictureBox pbSettingsTool;
        private System.Windows.Forms.PictureBox pbBootloader;
        private System.Windows.Forms.PictureBox pbBootloaderBLE;
        private System.Windows.Forms.PictureBox pbHistoryExtractor;
        private System.Windows.Forms.PictureBox pbCustomNames;
        private System.Windows.Forms.PictureBox pbProducts;
        private System.Windows.Forms.PictureBox pbCheckForUpdates;
        private System.Windows.Forms.GroupBox gbInfo;
        private System.Windows.Forms.PictureBox pbEvrimex;
        private System.Windows.Forms.PictureBox pbCysavex;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblProgramName;
        private System.Windows.Forms.Label lblFirmwareVersion;
        private System.Windows.Forms.PictureBox pbNoReaderConnected;
        private System.Windows.Forms.PictureBox pbNoReaderConnectedBlock;
        private System.Windows.Forms.Label lblNoReaderConnected;
        private System.Windows.Forms.Label lblSettingsTool;
        private System.Windows.Forms.Label lblBootloader;
        private System.Windows.Forms.Label lblBootloaderBLE;
        private System.Windows.Forms.Label lblHistoryExtractor;
        private System.Windows.Forms.Label lblCustomNames;
        private System.Windows.Forms.Label lblExpModuleFirmwareVersion;
        private System.Windows.Forms.Label lblCheckForUpdates;
        private System.Windows.Forms.Label lblProgress;

        /// <summary>
        /// The order matters: controls must exist before any other step touches them. DisableTools
        /// runs before ReadLanguageFile, so its GetLanguageString calls still see an empty
        /// dictionary and return fallback text; the labels are overwritten with real strings once
        /// the file is loaded.
        /// </summary>
        public Toolbox()
        {
            InitializeComponent();

            DisableTools();
            lblProgress.Visible = false;
            lblDownloadFile.Visible = false;
            bExpModuleVersionCheckDone = false;

            pbCheckForUpdates.BackColor = colCheckForUpdates;
            lblCheckForUpdates.BackColor = colCheckForUpdates;



            // If the language file cannot be read, the timer is never started and controller stays
            // null, so no tool can be opened. The form then closes after the message box.
            if (ReadLanguageFile())
            {
                lblFirmwareVersion.Text = GetLanguageString("<noReaderConnected>");
                // This first synchronous detection lets a reader that is already attached show its
                // tiles before the first timer tick. It also sets erConnectedReader, which the
                // colour choice further down reads.
                ToggleToolsByReaderVersion();

                // A Windows Forms timer ticks only through the message loop, so starting it before
                // controller is assigned cannot lead to a tick inside this constructor.
                tmrCheckReaderConnection.Start();
                controller = new ToolboxController();
                controller.ToolOpened += ToolOpened;
                controller.ToolClosed += ToolClosed;


                lblInfo.Text = GetLanguageString("<info>");
                lblCheckForUpdates.Text = GetLanguageString("<buttonUpdate>");

                lblNoReaderConnected.Text = GetLanguageString("<noReaderConnectedPleaseConnect>");

                lblSettingsTool.BackColor = colSettingsTool;
                lblBootloader.BackColor = colBootloader;
                lblBootloaderBLE.BackColor = colBootloaderBLE;
                lblHistoryExtractor.BackColor = colHistoryExtractor;

                pbProducts.Image = Resources.PebblesGewei;

                pbSettingsTool.BackColor = colSettingsTool;
                pbBootloader.BackColor = colBootloader;
                pbBootloaderBLE.BackColor = colBootloaderBLE;
                pbHistoryExtractor.BackColor = colHistoryExtractor;

                // Reflects the detection just done. A KID reader detected at start-up gets the
                // menu-creator colours on the shared custom-names tile.
                if (erConnectedReader == eReader.eReaderKID57x5XX)
                {
                    pbCustomNames.BackColor = colMenuCreator;
                    lblCustomNames.BackColor = colMenuCreator;
                    lblInfo.Text = GetLanguageString("<info>");
                }
                else
                {
                    pbCustomNames.BackColor = colCustomNames;
                    lblCustomNames.BackColor = colCustomNames;
                }
            }
            else
            {

                // Fixed English text is used because no language strings are available here.
                System.Windows.Forms.MessageBox.Show("Language file is missing or corrupted" + "\n\n" + "Click OK to close the program");
                this.Close();
            }
        }

        /// <summary>
        /// Removes index 0 repeatedly until the list is empty, disposing each bitmap as it is taken
        /// out.
        /// </summary>
        ~Toolbox()
        {
            tmrChangePicture.Stop();

            while (readerFotos.Count > 0)
            {
                System.Drawing.Bitmap tempBitmap = readerFotos[0];
                readerFotos.Remove(tempBitmap);
                tempBitmap.Dispose();
            }
        }

        /// <summary>
        /// Tries language_custom.txt first and falls back to language.txt. The file alternates key
        /// and value lines, so an even line count is required. Example: the four lines
        /// "&lt;info&gt;", "Pick a tool|then click", "&lt;buttonUpdate&gt;", "Update" give two
        /// entries. An odd count or a missing file loads nothing and returns false.
        /// </summary>
        private bool ReadLanguageFile()
        {
            bool bLanguageReadOk = false;

            string szFilenameToUse = Application.StartupPath + "\\language_custom.txt";
            System.Int32 i32Index = 0;

            if (File.Exists(szFilenameToUse) == false)
            {
                szFilenameToUse = Application.StartupPath + "\\language.txt";
            }

            if (File.Exists(szFilenameToUse))
            {
                string[] szLanguageItems = System.IO.File.ReadAllLines(szFilenameToUse);

                if (szLanguageItems.Length % 2 == 0)
                {
                    i32Index = 0;
                    // Steps by two so that each key line is paired with the value line right after
                    // it.
                    for (i32Index = 0; i32Index < szLanguageItems.Length; i32Index += 2)
                    {
                        dicLanguage[szLanguageItems[i32Index]] = szLanguageItems[i32Index + 1];
                    }

                    bLanguageReadOk = true;
                }
            }


            // Writes every loaded entry to the console. This also runs after a failed load, when
            // the dictionary is empty.
            foreach (KeyValuePair<string, string> pair in dicLanguage)
            {
                Console.WriteLine("Key:{0} - Value:{1}\r\n", pair.Key, pair.Value);
            }




            return bLanguageReadOk;
        }

        /// <summary>
        /// Looks the key up and, when it is missing, returns "No language file is found" for any
        /// key containing "&lt;info&gt;" (so "&lt;infoSettings&gt;" too) and "Lang. missing"
        /// otherwise. Then each '|' becomes a line break, so "Connect|a reader" displays on two
        /// lines.
        /// </summary>
        private string GetLanguageString(string strKey)
        {
            string szLanguageString = "";

            if (dicLanguage.TryGetValue(strKey, out szLanguageString) == false)
            {
                if (strKey.Contains("<info>"))
                {
                    szLanguageString = "No language file is found";
                }
                else
                {
                    szLanguageString = "Lang. missing";
                }
            }

            szLanguageString = szLanguageString.Replace("|", System.Environment.NewLine);

            return szLanguageString;
        }

        /// <summary>
        /// Can be raised off the UI thread. In that case the call is re-posted through Invoke and
        /// this invocation returns, so the form and timers are touched only on the UI thread.
        /// Stopping both timers keeps detection and picture changes from running while the form is
        /// hidden.
        /// </summary>
        private void ToolOpened(Object sender, ToolEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<ToolEventArgs>(ToolOpened), new Object[] { sender, e });
                return;
            }
            Hide();
            Cursor.Current = Cursors.WaitCursor;
            tmrChangePicture.Stop();

            tmrCheckReaderConnection.Stop();
        }

        /// <summary>
        /// Mirror of ToolOpened: marshals to the UI thread, shows the form again and restarts both
        /// timers so reader detection resumes.
        /// </summary>
        private void ToolClosed(Object sender, ToolEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler<ToolEventArgs>(ToolClosed), new Object[] { sender, e });
                return;
            }
            Show();
            Cursor.Current = Cursors.Default;
            tmrChangePicture.Start();

            tmrCheckReaderConnection.Start();
        }

        /// <summary>
        /// Called from the constructor and from the reader-connection timer. A null or empty
        /// version string from VersionChecker means no reader, and the view and state are reset to
        /// their defaults.
        /// </summary>
        private void ToggleToolsByReaderVersion()
        {
            string szVersion = VersionChecker.GetReaderVersion();

            if (string.IsNullOrEmpty(szVersion))
            {
                // Runs before erConnectedReader is reset, so the custom-names colour check inside
                // DisableTools still sees the reader that was just disconnected.
                DisableTools();
                currentMajorVersion = 0;
                bExpModuleVersionCheckDone = false;
                erConnectedReader = eReader.eReaderNone;
            }
            else
            {
                // These three prefix branches have no currentMajorVersion check, so their
                // EnableTools_* method runs again on every call. That repeat is what reveals the
                // tiles once the module version check finishes.
                if (szVersion.StartsWith("GR252"))
                {
                    EnableTools_GR252(szVersion);
                }
                else if (szVersion.StartsWith("LID574"))
                {
                    EnableTools_LID574(szVersion);
                }
                else if (szVersion.StartsWith("LID674"))
                {
                    EnableTools_LID674(szVersion);
                }
                else
                {
                    // The major version is the single character right after the first 'V'.
                    // Example: "xxV6.1" gives IndexOf('V') = 2, versionIndex 3, character '6',
                    // major 6, which selects EnableTools_V6. Only one digit is read, so "V12"
                    // gives 1.
                    isKIDReader = szVersion.Contains("K");

                    int versionIndex = szVersion.IndexOf('V') + 1;
                    char major = szVersion[versionIndex];
                    int majorVersion = int.Parse(major.ToString());

                    // Digits 0 to 5 go to EnableTools_V5Minus, 6 goes to EnableTools_V6, and 7 and
                    // above go to EnableTools_V7Plus. Recording the digit afterwards stops the
                    // same reader from being redrawn on every tick.
                    if (currentMajorVersion != majorVersion)
                    {
                        if (majorVersion <= 5)
                        {
                            EnableTools_V5Minus(szVersion);
                        }
                        else if (majorVersion == 6)
                        {
                            EnableTools_V6(szVersion);
                        }
                        else
                        {
                            EnableTools_V7Plus(szVersion);
                        }

                        currentMajorVersion = majorVersion;
                    }

                }
            }
        }

        /// <summary>
        /// Restores the "no reader" view. It clears the module version label, hides and disables
        /// every tool tile and label, and shows the grey placeholder block, picture and message. It
        /// does not change erConnectedReader itself; the colour choice at the end depends on the
        /// value the caller left there.
        /// </summary>
        private void DisableTools()
        {
            lblExpModuleFirmwareVersion.Text = "";

            lblFirmwareVersion.Text = GetLanguageString("<noReaderConnected>");
            pbNoReaderConnected.Image = Resources.PebblesGewei;
            pbNoReaderConnectedBlock.BackColor = Color.FromArgb(150, 150, 150);
            lblNoReaderConnected.BackColor = Color.FromArgb(150, 150, 150);
            lblNoReaderConnected.Text = GetLanguageString("<noReaderConnectedPleaseConnect>");

            lblSettingsTool.Visible = false;
            lblBootloader.Visible = false;
            lblBootloaderBLE.Visible = false;
            lblHistoryExtractor.Visible = false;
            lblCustomNames.Visible = false;

            pbNoReaderConnected.Enabled = true;
            pbSettingsTool.Enabled = false;

            pbBootloader.Enabled = false;
            pbBootloaderBLE.Enabled = false;
            pbProducts.Enabled = false;
            pbHistoryExtractor.Enabled = false;
            pbCustomNames.Enabled = false;

            lblNoReaderConnected.Visible = true;
            pbNoReaderConnectedBlock.Visible = true;
            pbNoReaderConnected.Visible = true;
            pbSettingsTool.Visible = false;

            pbBootloader.Visible = false;
            pbBootloaderBLE.Visible = false;
            pbProducts.Visible = false;
            pbHistoryExtractor.Visible = false;
            pbCustomNames.Visible = false;
            if (erConnectedReader == eReader.eReaderKID57x5XX)
            {
                pbCustomNames.BackColor = colMenuCreator;
                lblCustomNames.BackColor = colMenuCreator;
                lblInfo.Text = GetLanguageString("<info>");
            }
            else
            {
                pbCustomNames.BackColor = colCustomNames;
                lblCustomNames.BackColor = colCustomNames;
            }

        }

        /// <summary>
        /// Shows the waiting text only while the module check is pending. Once the flag is true,
        /// the label keeps whatever text UpdateExpModuleFirmwareVersionInfo or an EnableTools_*
        /// method put there.
        /// </summary>
        private void CheckModuleDoneAndShowWaiting()
        {
            if (bExpModuleVersionCheckDone == false)
            {
                lblExpModuleFirmwareVersion.Text = GetLanguageString("<expModuleVersionWaiting>");
            }
        }
        /// <summary>
        /// The caller passes the installed flag because each reader family uses a different
        /// settings executable. The tile is visible and enabled only when that file exists and the
        /// module check is done; in every other case it is hidden and disabled.
        /// </summary>
        private void CheckGR252LID57xSettingsTool(bool bToolInstalled)
        {
            if ((bExpModuleVersionCheckDone == true) && (bToolInstalled))
            {
                lblSettingsTool.Visible = true;
                pbSettingsTool.Enabled = true;
                pbSettingsTool.Visible = true;
            }
            else
            {
                lblSettingsTool.Visible = false;
                pbSettingsTool.Enabled = false;
                pbSettingsTool.Visible = false;
            }
        }
        /// <summary>
        /// Same rule as the settings tile, with the bootloader executable chosen by the caller.
        /// </summary>
        private void CheckBootloaderGR252LID574LID674(bool bToolInstalled)
        {
            if ((bExpModuleVersionCheckDone == true) && (bToolInstalled))
            {
                lblBootloader.Visible = true;
                pbBootloader.Enabled = true;
                pbBootloader.Visible = true;
            }
            else
            {
                lblBootloader.Visible = false;
                pbBootloader.Enabled = false;
                pbBootloader.Visible = false;
            }
        }

        /// <summary>
        /// Unlike the two helpers above, this one always checks the single BLE bootloader
        /// executable, whichever reader is attached.
        /// </summary>
        private void CheckBleBootloader()
        {

            if ((bExpModuleVersionCheckDone == true) && (HasBleBootloader))
            {
                lblBootloaderBLE.Visible = true;
                pbBootloaderBLE.Enabled = true;
                pbBootloaderBLE.Visible = true;
            }
            else
            {
                lblBootloaderBLE.Visible = false;
                pbBootloaderBLE.Enabled = false;
                pbBootloaderBLE.Visible = false;
            }
        }


        /// <summary>
        /// History extractor tile: shown only when its executable exists and the module check flag
        /// is set.
        /// </summary>
        private void CheckHistoryExtractor()
        {
            if (HasHistoryExtractor && (bExpModuleVersionCheckDone == true))
            {
                lblHistoryExtractor.Visible = true;
                pbHistoryExtractor.Enabled = true;
                pbHistoryExtractor.Visible = true;
            }
            else
            {
                lblHistoryExtractor.Visible = false;
                pbHistoryExtractor.Enabled = false;
                pbHistoryExtractor.Visible = false;
            }
        }

        /// <summary>
        /// Custom names tile, same two conditions. EnableTools_V5Minus does not call it and drives
        /// this tile itself.
        /// </summary>
        private void CheckCustomNames()
        {
            if (HasCustomNames && (bExpModuleVersionCheckDone == true))
            {
                lblCustomNames.Visible = true;
                pbCustomNames.Enabled = true;
                pbCustomNames.Visible = true;
            }
            else
            {
                lblCustomNames.Visible = false;
                pbCustomNames.Enabled = false;
                pbCustomNames.Visible = false;
            }
        }

        /// <summary>
        /// Reads the DWORD value "OpenLegacyToolsForV6" from HKLM, defaulting to 1 when the value
        /// is absent. A value of 1 gives the legacy layout; any other value gives the V7 layout.
        /// Both callees overwrite erConnectedReader, so eReaderLID57x6XX remains only when the
        /// registry key cannot be opened, in which case no tiles are changed here.
        /// </summary>
        private void EnableTools_V6(string version)
        {
            erConnectedReader = eReader.eReaderLID57x6XX;

            RegistryKey reg = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Cysavex ID\\LID57x toolbox\\");

            if (reg != null)
            {
                int openLegacyV6Tools = (int)reg.GetValue("OpenLegacyToolsForV6", 1);

                reg.Close();

                if (openLegacyV6Tools == 1)
                {
                    EnableTools_V5Minus(version);
                }
                else
                {
                    EnableTools_V7Plus(version);
                }
            }
        }

        /// <summary>
        /// Runs on every detection call. On the first call the flag is false, so every Check*
        /// helper hides its tile and the waiting text appears. After
        /// GetExpModuleFirmwareVersionTask sets the flag, the next timer tick calls this again and
        /// the installed tiles become visible.
        /// </summary>
        private void EnableTools_GR252(string version)
        {
            erConnectedReader = eReader.eReaderGR252;
            pbNoReaderConnectedBlock.Visible = false;

            string szReaderVersion = GetLanguageString("<readerVersion>");

            lblFirmwareVersion.Text = szReaderVersion + " " + version;

            pbSettingsTool.Image = Resources.GR252_Settings_small;
            pbBootloader.Image = Resources.GR252_bootloader_small;
            pbBootloaderBLE.Image = Resources.GR252_Settings_small;

            pbHistoryExtractor.Image = Lid57x_toolbox.Properties.Resources.HistoryExtractor;

            pbCustomNames.Image = Resources.soft57xIcon;

            pbNoReaderConnected.Enabled = false;
            lblNoReaderConnected.Visible = false;
            pbNoReaderConnected.Visible = false;

            pbProducts.Enabled = true;
            pbProducts.Visible = true;

            lblSettingsTool.Text = "GR252 " + GetLanguageString("<buttonSettings>");
            lblBootloader.Text = "GR252 " + GetLanguageString("<buttonBootloader>");
            // The BLE tile label uses no reader prefix, unlike the settings and bootloader labels.
            lblBootloaderBLE.Text = GetLanguageString("<buttonBleBootloader>");
            lblHistoryExtractor.Text = GetLanguageString("<buttonHistoryExtractor>");
            lblCustomNames.Text = GetLanguageString("<buttonCustomNames>");

            CheckModuleDoneAndShowWaiting();
            CheckGR252LID57xSettingsTool(HasGR252WizSettings);
            CheckBootloaderGR252LID574LID674(HasGR252LID574LID674Bootloader);
            CheckBleBootloader();
            CheckHistoryExtractor();
            CheckCustomNames();
        }

        /// <summary>
        /// A "-B" anywhere in the version string marks the BLE variant. Only that variant waits for
        /// the module query in the timer; the other variant gets the flag set on the next tick by
        /// the timer's second branch.
        /// </summary>
        private void EnableTools_LID574(string version)
        {
            if (version.Contains("-B"))
            {
                erConnectedReader = eReader.eReaderLID574_BLE;
            }
            else
            {
                erConnectedReader = eReader.eReaderLID574;
            }

            pbNoReaderConnectedBlock.Visible = false;

            string szReaderVersion = GetLanguageString("<readerVersion>");

            lblFirmwareVersion.Text = szReaderVersion + " " + version;

            pbSettingsTool.Image = Resources.LID574_Settings_wizard;
            pbBootloader.Image = Resources.LID574_bootloader;
            pbBootloaderBLE.Image = Resources.LID574_bootloader;

            pbHistoryExtractor.Image = Lid57x_toolbox.Properties.Resources.HistoryExtractor;

            pbCustomNames.Image = Resources.soft57xIcon;

            pbNoReaderConnected.Enabled = false;
            lblNoReaderConnected.Visible = false;
            pbNoReaderConnected.Visible = false;

            pbProducts.Enabled = true;
            pbProducts.Visible = true;

            lblSettingsTool.Text = "LID574 " + GetLanguageString("<buttonSettings>");
            lblBootloader.Text = "LID574 " + GetLanguageString("<buttonBootloader>");
            lblBootloaderBLE.Text = GetLanguageString("<buttonBleBootloader>");
            lblHistoryExtractor.Text = GetLanguageString("<buttonHistoryExtractor>");
            lblCustomNames.Text = GetLanguageString("<buttonCustomNames>");

            CheckModuleDoneAndShowWaiting();
            CheckGR252LID57xSettingsTool(HasLID574WizSettings);
            CheckBootloaderGR252LID574LID674(HasGR252LID574LID674Bootloader);

            // The non-BLE variant clears the waiting text written by CheckModuleDoneAndShowWaiting
            // and leaves the BLE tile as it was.
            if (erConnectedReader == eReader.eReaderLID574_BLE)
            {
                CheckBleBootloader();
            }
            else
            {
                lblExpModuleFirmwareVersion.Text = "";
            }

            CheckHistoryExtractor();
            CheckCustomNames();
        }

        /// <summary>
        /// Same flow as EnableTools_LID574 with its own images, label prefix and settings
        /// executable. It also sets the auto-update checkbox text.
        /// </summary>
        private void EnableTools_LID674(string version)
        {
            if (version.Contains("-B"))
            {
                erConnectedReader = eReader.eReaderLID674_BLE;
            }
            else
            {
                erConnectedReader = eReader.eReaderLID674;
            }

            pbNoReaderConnectedBlock.Visible = false;

            string szReaderVersion = GetLanguageString("<readerVersion>");

            lblFirmwareVersion.Text = szReaderVersion + " " + version;

            chkAutoCheckUpdates.Text = GetLanguageString("<checkboxAutoUpdate>");

            pbSettingsTool.Image = Resources.LID674_Settings_wizard;
            pbBootloader.Image = Resources.LID674_bootloader;
            pbBootloaderBLE.Image = Resources.LID674_bootloader;

            pbHistoryExtractor.Image = Lid57x_toolbox.Properties.Resources.HistoryExtractor;

            pbCustomNames.Image = Resources.soft57xIcon;

            pbNoReaderConnected.Enabled = false;
            lblNoReaderConnected.Visible = false;
            pbNoReaderConnected.Visible = false;

            pbProducts.Enabled = true;
            pbProducts.Visible = true;

            lblSettingsTool.Text = "LID674 " + GetLanguageString("<buttonSettings>");
            lblBootloader.Text = "LID674 " + GetLanguageString("<buttonBootloader>");
            lblBootloaderBLE.Text = GetLanguageString("<buttonBleBootloader>");
            lblHistoryExtractor.Text = GetLanguageString("<buttonHistoryExtractor>");
            lblCustomNames.Text = GetLanguageString("<buttonCustomNames>");

            CheckModuleDoneAndShowWaiting();
            CheckGR252LID57xSettingsTool(HasLID674WizSettings);
            CheckBootloaderGR252LID574LID674(HasGR252LID574LID674Bootloader);

            if (erConnectedReader == eReader.eReaderLID674_BLE)
            {
                CheckBleBootloader();
            }
            else
            {
                lblExpModuleFirmwareVersion.Text = "";
            }

            CheckHistoryExtractor();
            CheckCustomNames();
        }

        /// <summary>
        /// This reader needs no module query, so the flag is set before the Check* calls and the
        /// tiles appear at once. The generic settings wizard and bootloader executables are checked
        /// here instead of the ones for readers with a module.
        /// </summary>
        private void EnableTools_V7Plus(string version)
        {
            erConnectedReader = eReader.eReaderLID57x7XX;
            pbNoReaderConnectedBlock.Visible = false;

            string szReaderVersion = GetLanguageString("<readerVersion>");

            lblFirmwareVersion.Text = szReaderVersion + " " + version;

            chkAutoCheckUpdates.Text = GetLanguageString("<checkboxAutoUpdate>");

            pbSettingsTool.Image = Resources.soft57xIcon;
            pbBootloader.Image = Resources.bootloader_small;

            pbHistoryExtractor.Image = Lid57x_toolbox.Properties.Resources.HistoryExtractor;

            pbCustomNames.Image = Resources.soft57xIcon;

            pbNoReaderConnected.Enabled = false;
            lblNoReaderConnected.Visible = false;
            pbNoReaderConnected.Visible = false;

            pbProducts.Enabled = true;
            pbProducts.Visible = true;

            lblSettingsTool.Text = "Lid57x_toolbox Wizard";
            lblBootloader.Text = "LID57x " + GetLanguageString("<buttonBootloader>");
            lblBootloaderBLE.Text = GetLanguageString("<buttonBleBootloader>");
            lblHistoryExtractor.Text = GetLanguageString("<buttonHistoryExtractor>");
            lblCustomNames.Text = GetLanguageString("<buttonCustomNames>");

            bExpModuleVersionCheckDone = true;
            CheckGR252LID57xSettingsTool(HasWizSettings);
            CheckBootloaderGR252LID574LID674(HasBootloader);
            CheckHistoryExtractor();
            CheckCustomNames();

            // The BLE tile is considered only for versions containing "-B". Otherwise it keeps the
            // state an earlier call left, which after DisableTools is hidden.
            if (version.Contains("-B"))
            {
                pbBootloaderBLE.Image = Resources.bootloader_small;
                CheckBleBootloader();
            }

        }

        /// <summary>
        /// Both branches set the flag at once and check the generic bootloader. The KID branch
        /// reuses the custom-names tile for the menu creator (image, colour, text) only when that
        /// executable exists; if it does not, the tile is left as it was. The other branch hides
        /// that tile.
        /// </summary>
        private void EnableTools_V5Minus(string version)
        {
            if (isKIDReader)
            {
                erConnectedReader = eReader.eReaderKID57x5XX;
                pbNoReaderConnectedBlock.Visible = false;

                string szReaderVersion = GetLanguageString("<readerVersion>");

                lblFirmwareVersion.Text = szReaderVersion + " " + version;

                chkAutoCheckUpdates.Text = GetLanguageString("<checkboxAutoUpdate>");

                pbSettingsTool.Image = Resources.soft57xIcon;
                pbBootloader.Image = Resources.bootloader_small;

                pbHistoryExtractor.Image = Lid57x_toolbox.Properties.Resources.HistoryExtractor;

                pbNoReaderConnected.Enabled = false;
                lblNoReaderConnected.Visible = false;
                pbNoReaderConnected.Visible = false;

                pbProducts.Enabled = true;
                pbProducts.Visible = true;

                lblSettingsTool.Text = "Soft57x";
                lblBootloader.Text = "LID57x " + GetLanguageString("<buttonBootloader>");
                lblHistoryExtractor.Text = GetLanguageString("<buttonHistoryExtractor>");

                bExpModuleVersionCheckDone = true;
                CheckGR252LID57xSettingsTool(HasSoft57x);
                CheckBootloaderGR252LID574LID674(HasBootloader);
                CheckHistoryExtractor();

                if (HasMenuCreator)
                {
                    pbCustomNames.Image = Resources.MenuCreatorIcon;

                    pbCustomNames.BackColor = colMenuCreator;
                    pbCustomNames.Enabled = true;
                    pbCustomNames.Visible = true;
                    lblCustomNames.BackColor = colMenuCreator;
                    lblCustomNames.Text = GetLanguageString("<buttonMenuCreator>");
                    lblCustomNames.Enabled = true;
                    lblCustomNames.Visible = true;
                }
            }
            else
            {
                erConnectedReader = eReader.eReaderLID57x5XX;
                pbNoReaderConnectedBlock.Visible = false;

                string szReaderVersion = GetLanguageString("<readerVersion>");

                lblFirmwareVersion.Text = szReaderVersion + " " + version;

                chkAutoCheckUpdates.Text = GetLanguageString("<checkboxAutoUpdate>");

                pbSettingsTool.Image = Resources.soft57xIcon;
                pbBootloader.Image = Resources.bootloader_small;

                pbHistoryExtractor.Image = Lid57x_toolbox.Properties.Resources.HistoryExtractor;

                pbNoReaderConnected.Enabled = false;
                lblNoReaderConnected.Visible = false;
                pbNoReaderConnected.Visible = false;

                pbProducts.Enabled = true;
                pbProducts.Visible = true;

                lblSettingsTool.Text = "Soft57x";
                lblBootloader.Text = "LID57x " + GetLanguageString("<buttonBootloader>");
                lblHistoryExtractor.Text = GetLanguageString("<buttonHistoryExtractor>");

                bExpModuleVersionCheckDone = true;
                CheckGR252LID57xSettingsTool(HasSoft57x);
                CheckBootloaderGR252LID574LID674(HasBootloader);
                CheckHistoryExtractor();


                pbCustomNames.Visible = false;
                pbCustomNames.Enabled = false;
            }


            // The BLE bootloader tile is hidden for every reader that reaches this method.
            pbBootloaderBLE.Visible = false;
            pbBootloaderBLE.Enabled = false;

        }

        /// <summary>
        /// Builds the settings folder under the roaming AppData path. CreateDirectory does nothing
        /// when the folder already exists. read_data must come after the path is set because it
        /// reads settings.xml from there.
        /// </summary>
        private void Toolbox_Load(object sender, EventArgs e)
        {
            g_szAppDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            g_szAppDataPath += "\\Cysavex ID\\LID57x toolbox\\";

            // MAke sure the directory exists
            System.IO.Directory.CreateDirectory(g_szAppDataPath);

            read_data();

            ///Cleanup
            foreach (string szFile in Directory.GetFiles(g_szAppDataPath))
            {
                // Deletes every .exe in the settings folder, matched case-insensitively. That
                // folder is where backgroundWorkerDownloadFile_DoWork saves installers, so a
                // leftover download is removed on the next start.
                if (szFile.ToUpper().EndsWith(".EXE") == true)
                {
                    File.Delete(szFile);
                }
            }

            string szVersion = "";
            RegistryKey reg = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Cysavex ID\\LID57x toolbox\\");
            if (reg != null)
            {
                // The installed version string is appended to the window title. A missing value
                // yields null, and concatenating null adds nothing.
                szVersion = (string)reg.GetValue("Version");
                reg.Close();
                this.Text = this.Text + szVersion;

            }
        }

        /// <summary>
        /// Counts running processes whose name matches the entry executable. This instance is one
        /// of them, so a count above 1 means another copy is running and this one closes.
        /// </summary>
        private void Toolbox_Shown(object sender, EventArgs e)
        {
            if (Process.GetProcessesByName(Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetEntryAssembly().Location)).Length > 1)
            {
                MessageBox.Show(GetLanguageString("<progAnotherInstanceAlreadyRunning>"));
                this.Close();
                return;
            }

            chkAutoCheckUpdates.Checked = g_cSettings.AutomaticallyUpdateCheck;

            // Show version
            SetIdleInformation(sender, e);

            // Show picture
            tmrChangePicture_Tick(this, null);

            // An automatic check runs only when the system reports an internet connection, the
            // checkbox is ticked, and more than seven whole days have passed since
            // LastUpdateCheck. TimeSpan.Days truncates, so 7 days 23 hours gives 7 and no check,
            // while 8 days triggers one.
            if (ConnectionExists())
            {

                chkAutoCheckUpdates.Visible = true;

                if (chkAutoCheckUpdates.Checked == true)
                {
                    if (DateTime.Now.Subtract(g_cSettings.LastUpdateCheck).Days > 7)
                    {
                        // Automatically check online.
                        pbCheckForUpdates_Click(null, null);
                    }
                }
            }
        }

        private void SetIdleInformation(object sender, EventArgs e)
        {
            lblInfo.Text = GetLanguageString("<info>");
        }
        private void chkAutoCheckUpdates_MouseEnter(object sender, EventArgs e)
        {
            lblInfo.Text = GetLanguageString("<infoUpdateCheckboxAuto>");
        }
        private void chkAutoCheckUpdates_MouseLeave(object sender, EventArgs e)
        {
            lblInfo.Text = GetLanguageString("<info>");
        }
        /// <summary>
        /// Picks a random picture every tick. The same picture can be chosen twice in a row.
        /// </summary>
        private void tmrChangePicture_Tick(object sender, EventArgs e)
        {
            int i = 0;
            i = random.Next(0, 10);

            pbProducts.Image = readerFotos[i];
        }
        private bool CheckNewer(string szCurrentVersion, string szOnlineVersion)
        {
            int[] iaCurrentVersion = new int[4];
            int[] iaOnlineVersion = new int[4];
            bool bOnlineVersionIsNewer = false;

            iaCurrentVersion[0] = System.Convert.ToInt32(szCurrentVersion.Split('.')[0]);

            iaCurrentVersion[1] = System.Convert.ToInt32(szCurrentVersion.Split('.')[1]);
            iaCurrentVersion[2] = System.Convert.ToInt32(szCurrentVersion.Split('.')[2]);
            iaCurrentVersion[3] = System.Convert.ToInt32(szCurrentVersion.Split('.')[3]);

            iaOnlineVersion[0] = System.Convert.ToInt32(szOnlineVersion.Split('.')[0]);
            iaOnlineVersion[1] = System.Convert.ToInt32(szOnlineVersion.Split('.')[1]);
            iaOnlineVersion[2] = System.Convert.ToInt32(szOnlineVersion.Split('.')[2]);
            iaOnlineVersion[3] = System.Convert.ToInt32(szOnlineVersion.Split('.')[3]);

            if (iaOnlineVersion[0] > iaCurrentVersion[0])
            {
                bOnlineVersionIsNewer = true;
            }
            else if (iaOnlineVersion[0] == iaCurrentVersion[0])
            {
                if (iaOnlineVersion[1] > iaCurrentVersion[1])
                {
                    bOnlineVersionIsNewer = true;
                }
                else if (iaOnlineVersion[1] == iaCurrentVersion[1])
                {
                    if (iaOnlineVersion[2] > iaCurrentVersion[2])
                    {
                        bOnlineVersionIsNewer = true;
                    }
                    else if (iaOnlineVersion[2] == iaCurrentVersion[2])
                    {
                        if (iaOnlineVersion[3] > iaCurrentVersion[3])
                        {
                            bOnlineVersionIsNewer = true;
                        }
                    }
                }
            }

            return bOnlineVersionIsNewer;
        }

        /// <summary>
        /// Does nothing except stamp LastUpdateCheck when the registry key is missing. Any
        /// exception inside the try, including a parse failure in CheckNewer, ends in the
        /// unable-to-check message.
        /// </summary>
        private void pbCheckForUpdates_Click(object sender, EventArgs e)
        {
            string installedVersionString = "";
            string onlineVersionString = "";

            RegistryKey reg = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Cysavex ID\\LID57x toolbox\\");
            if (reg != null)
            {
                installedVersionString = (string)reg.GetValue("Version");
                reg.Close();

                try
                {
                    string szCheckFileList = g_szURL + "list.php";
                    string[] szaListOfFilesOnline;



                    WebClient downloader = new WebClient();



                    // The list is split on '\n'. Each line containing ".exe" and the setup name
                    // (compared in upper case) without ".THUMB" overwrites the previous match, so
                    // the last matching line wins.
                    szaListOfFilesOnline = (downloader.DownloadString(szCheckFileList)).Split('\n');

                    foreach (string szCurrentLine in szaListOfFilesOnline)
                    {
                        if ((szCurrentLine.Contains(".exe") == true) || (szCurrentLine.Contains(".EXE") == true))
                        {
                            if ((szCurrentLine.ToUpper().Contains("LID57X_GR252_TOOLBOX_SETUP")) && (!szCurrentLine.ToUpper().Contains(".THUMB")))
                            {
                                g_szOnlineFileName = szCurrentLine;

                                g_szUrlToReadFileFrom = g_szURL + szCurrentLine;
                                g_szFilePathToWriteFileTo = g_szAppDataPath + szCurrentLine;

                                onlineVersionString = szCurrentLine.Remove(0, szCurrentLine.LastIndexOf('V') + 1);
                                onlineVersionString = onlineVersionString.Replace(".EXE", "");
                                onlineVersionString = onlineVersionString.Replace(".exe", "");
                            }
                        }
                    }


                    // No matching line leaves onlineVersionString empty, which falls through to
                    // the "unable to check online file version" message. Only a non-empty version
                    // that CheckNewer finds newer leads to the download question.
                    if (onlineVersionString != "" && CheckNewer(installedVersionString, onlineVersionString) == false)
                    {
                        MessageBox.Show(GetLanguageString("<updateNoNewerVersion>"), GetLanguageString("<updateInformation>"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        if (onlineVersionString != "")
                        {
                            webbrowserReleasenotes.Navigate(g_szURL + "releasenotes.txt");

                            // Keeps the message loop running until the release notes page has
                            // loaded, because its body text is placed in the question dialog
                            // below.
                            while (webbrowserReleasenotes.ReadyState != WebBrowserReadyState.Complete)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(100);
                            }

                            // The file name shown in the dialog drops " setup" and ".exe"; both
                            // replacements are case-sensitive.
                            if (MessageBox.Show(GetLanguageString("<updateNewVersionAvailable>") + " (" + g_szOnlineFileName.Replace(" setup", "").Replace(".exe", "") + ").\n" +
                                GetLanguageString("<updateWouldYouLikeToDownloadInstall>") + Environment.NewLine + Environment.NewLine + Environment.NewLine + webbrowserReleasenotes.Document.Body.OuterText, GetLanguageString("<updateNewVersionAvailableTitle>"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                            {
                                // The update button and its label are hidden and disabled while
                                // the worker runs, so a second download cannot be started.
                                // RunWorkerCompleted restores them.
                                pbCheckForUpdates.Enabled = false;
                                lblCheckForUpdates.Enabled = false;
                                pbCheckForUpdates.Visible = false;
                                lblCheckForUpdates.Visible = false;
                                lblDownloadFile.Visible = true;
                                lblProgress.Visible = true;
                                lblDownloadFile.Text = GetLanguageString("<updateDownloadProgress>") + "\n" + g_szOnlineFileName;
                                backgroundWorkerDownloadFile.RunWorkerAsync();
                            }
                        }
                        else
                        {
                            MessageBox.Show(GetLanguageString("<updateUnableToCheckOnlineFileVersion>"), GetLanguageString("<updateErrorCheck>"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                    }
                }
                catch
                {
                    MessageBox.Show(GetLanguageString("<updateUnableToCheck>"), GetLanguageString("<updateErrorCheck>"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }


            // Stamped whether or not the check succeeded. It is persisted on FormClosing, so the
            // automatic check then waits another seven days.
            g_cSettings.LastUpdateCheck = DateTime.Now;
        }



        private void pbCheckForUpdates_MouseEnter(object sender, EventArgs e)
        {
            pbCheckForUpdates.BackColor = colCheckForUpdatesMouseHover;
            lblCheckForUpdates.BackColor = colCheckForUpdatesMouseHover;
            lblInfo.Text = GetLanguageString("<infoUpdateButton>");
        }

        private void pbCheckForUpdates_MouseLeave(object sender, EventArgs e)
        {
            pbCheckForUpdates.BackColor = colCheckForUpdates;
            lblCheckForUpdates.BackColor = colCheckForUpdates;
            lblInfo.Text = GetLanguageString("<info>");
        }
        /// <summary>
        /// Runs on a worker thread. The first request is used only to read ContentLength and is
        /// closed at once; a second request streams the file into the settings folder, overwriting
        /// any file with that name. Exceptions reach RunWorkerCompleted as e.Error.
        /// </summary>
        private void backgroundWorkerDownloadFile_DoWork(object sender, DoWorkEventArgs e)
        {
            HttpWebResponse response = (HttpWebResponse)((HttpWebRequest)WebRequest.Create(new Uri(g_szUrlToReadFileFrom))).GetResponse();

            Int64 iSize = response.ContentLength;
            response.Close();

            Int64 iRunningByteTotal = 0;
            using (System.Net.WebClient client = new System.Net.WebClient())
            {
                using (System.IO.Stream streamRemote = client.OpenRead(new Uri(g_szUrlToReadFileFrom)))
                {
                    using (Stream streamLocal = new FileStream(g_szFilePathToWriteFileTo, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        int iByteSize = 0;
                        // The buffer is sized to the reported length. Each Read may return fewer
                        // bytes, and the loop ends when Read returns 0.
                        byte[] byteBuffer = new byte[iSize];
                        while ((iByteSize = streamRemote.Read(byteBuffer, 0, byteBuffer.Length)) > 0)
                        {

                            streamLocal.Write(byteBuffer, 0, iByteSize);
                            iRunningByteTotal += iByteSize;


                            // Percentage of the bytes written so far against the buffer length.
                            // Example: a 2,000,000-byte file after 500,000 bytes gives 0.25, which
                            // is reported as 25.
                            double dIndex = iRunningByteTotal;
                            double dTotal = byteBuffer.Length;
                            double dProgressPercentage = (dIndex / dTotal);
                            int iProgressPercentage = (int)(dProgressPercentage * 100);

                            backgroundWorkerDownloadFile.ReportProgress(iProgressPercentage);
                        }
                        streamLocal.Close();
                    }
                    streamRemote.Close();
                }
            }
        }

        /// <summary>
        /// Raised on the UI thread, so the progress bar and label can be updated directly.
        /// </summary>
        private void backgroundWorkerDownloadFile_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarFileDownload.Value = e.ProgressPercentage;
            lblProgress.Text = System.Convert.ToString(e.ProgressPercentage) + "% completed";
        }

        /// <summary>
        /// The install question is shown only after a successful download. Yes sets g_fStartUpdate
        /// and closes the form, and FormClosed then starts the installer. No offers a save dialog
        /// instead. An error shows the failure message. Both non-install paths bring back the
        /// update button.
        /// </summary>
        private void backgroundWorkerDownloadFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if ((e.Error == null) && System.Windows.Forms.MessageBox.Show(GetLanguageString("<updateFileDownloadCompleteInstall>"), GetLanguageString("<updateFileDownloadTitle>"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                g_fStartUpdate = true;
                Close();
            }
            else
            {
                if (e.Error != null)
                {
                    MessageBox.Show(GetLanguageString("<updateUnableToCheck>"), GetLanguageString("<updateErrorCheck>"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Open up a save as dialog and offer to move the file there
                    saveDownloadFileDialog.FileName = g_szOnlineFileName;
                    saveDownloadFileDialog.Title = GetLanguageString("<updateFileDownloadCompleteStoreLocation>");
                    saveDownloadFileDialog.ShowDialog();
                }

                pbCheckForUpdates.Enabled = true;
                lblCheckForUpdates.Enabled = true;
                pbCheckForUpdates.Visible = true;
                lblCheckForUpdates.Visible = true;
                lblDownloadFile.Visible = false;
                lblProgress.Visible = false;
            }
        }

        /// <summary>
        /// Runs after FormClosing has saved the settings. Because shell execution is off, FileName
        /// must be the path of an executable, which the downloaded installer is.
        /// </summary>
        private void Toolbox_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (g_fStartUpdate == true)
            {
                Process updateProcess = new Process();
                updateProcess.StartInfo.UseShellExecute = false;
                updateProcess.StartInfo.RedirectStandardOutput = false;
                updateProcess.StartInfo.RedirectStandardError = false;
                updateProcess.StartInfo.RedirectStandardInput = false;
                updateProcess.StartInfo.CreateNoWindow = false;
                updateProcess.StartInfo.FileName = g_szFilePathToWriteFileTo;
                updateProcess.Start();
            }
        }

        /// <summary>
        /// Moves the download out of the settings folder, so the .exe cleanup in Toolbox_Load no
        /// longer finds it there. If the dialog is cancelled, the file stays and is deleted at the
        /// next start.
        /// </summary>
        private void saveDownloadFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            File.Move(g_szFilePathToWriteFileTo, saveDownloadFileDialog.InitialDirectory + saveDownloadFileDialog.FileName);
        }



        /// <summary>
        /// Creates the controls, applies their layout resources and wires every event handler. The
        /// update picture box and its label share the same click and hover handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Toolbox));
            this.chkAutoCheckUpdates = new System.Windows.Forms.CheckBox();
            this.progressBarFileDownload = new System.Windows.Forms.ProgressBar();
            this.lblDownloadFile = new System.Windows.Forms.Label();
            this.webbrowserReleasenotes = new System.Windows.Forms.WebBrowser();
            this.tmrChangePicture = new System.Windows.Forms.Timer(this.components);
            this.imglReaders = new System.Windows.Forms.ImageList(this.components);
            this.backgroundWorkerDownloadFile = new System.ComponentModel.BackgroundWorker();
            this.saveDownloadFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tmrCheckReaderConnection = new System.Windows.Forms.Timer(this.components);
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.pbEvrimex = new System.Windows.Forms.PictureBox();
            this.pbCysavex = new System.Windows.Forms.PictureBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblProgramName = new System.Windows.Forms.Label();
            this.lblFirmwareVersion = new System.Windows.Forms.Label();
            this.pbCheckForUpdates = new System.Windows.Forms.PictureBox();
            this.pbProducts = new System.Windows.Forms.PictureBox();
            this.pbCustomNames = new System.Windows.Forms.PictureBox();
            this.pbHistoryExtractor = new System.Windows.Forms.PictureBox();
            this.pbBootloaderBLE = new System.Windows.Forms.PictureBox();
            this.pbBootloader = new System.Windows.Forms.PictureBox();
            this.pbSettingsTool = new System.Windows.Forms.PictureBox();
            this.pbNoReaderConnected = new System.Windows.Forms.PictureBox();
            this.pbNoReaderConnectedBlock = new System.Windows.Forms.PictureBox();
            this.lblNoReaderConnected = new System.Windows.Forms.Label();
            this.lblSettingsTool = new System.Windows.Forms.Label();
            this.lblBootloader = new System.Windows.Forms.Label();
            this.lblBootloaderBLE = new System.Windows.Forms.Label();
            this.lblHistoryExtractor = new System.Windows.Forms.Label();
            this.lblCustomNames = new System.Windows.Forms.Label();
            this.lblExpModuleFirmwareVersion = new System.Windows.Forms.Label();
            this.lblCheckForUpdates = new System.Windows.Forms.Label();
            this.lblProgress = new System.Windows.Forms.Label();
            this.gbInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbEvrimex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCysavex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckForUpdates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCustomNames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHistoryExtractor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBootloaderBLE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBootloader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSettingsTool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNoReaderConnected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNoReaderConnectedBlock)).BeginInit();
            this.SuspendLayout();
            // 
            // chkAutoCheckUpdates
            // 
            resources.ApplyResources(this.chkAutoCheckUpdates, "chkAutoCheckUpdates");
            this.chkAutoCheckUpdates.ForeColor = System.Drawing.Color.Black;
            this.chkAutoCheckUpdates.Name = "chkAutoCheckUpdates";
            this.chkAutoCheckUpdates.UseVisualStyleBackColor = true;
            this.chkAutoCheckUpdates.MouseEnter += new System.EventHandler(this.chkAutoCheckUpdates_MouseEnter);
            this.chkAutoCheckUpdates.MouseLeave += new System.EventHandler(this.chkAutoCheckUpdates_MouseLeave);
            // 
            // progressBarFileDownload
            // 
            resources.ApplyResources(this.progressBarFileDownload, "progressBarFileDownload");
            this.progressBarFileDownload.Name = "progressBarFileDownload";
            this.progressBarFileDownload.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // lblDownloadFile
            // 
            resources.ApplyResources(this.lblDownloadFile, "lblDownloadFile");
            this.lblDownloadFile.ForeColor = System.Drawing.Color.Black;
            this.lblDownloadFile.Name = "lblDownloadFile";
            // 
            // webbrowserReleasenotes
            // 
            this.webbrowserReleasenotes.AllowNavigation = false;
            this.webbrowserReleasenotes.IsWebBrowserContextMenuEnabled = false;
            resources.ApplyResources(this.webbrowserReleasenotes, "webbrowserReleasenotes");
            this.webbrowserReleasenotes.Name = "webbrowserReleasenotes";
            this.webbrowserReleasenotes.ScrollBarsEnabled = false;
            // 
            // tmrChangePicture
            // 
            this.tmrChangePicture.Enabled = true;
            this.tmrChangePicture.Interval = 5000;
            this.tmrChangePicture.Tick += new System.EventHandler(this.tmrChangePicture_Tick);
            // 
            // imglReaders
            // 
            this.imglReaders.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imglReaders, "imglReaders");
            this.imglReaders.TransparentColor = System.Drawing.Color.White;
            // 
            // backgroundWorkerDownloadFile
            // 
            this.backgroundWorkerDownloadFile.WorkerReportsProgress = true;
            this.backgroundWorkerDownloadFile.WorkerSupportsCancellation = true;
            this.backgroundWorkerDownloadFile.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerDownloadFile_DoWork);
            this.backgroundWorkerDownloadFile.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerDownloadFile_ProgressChanged);
            this.backgroundWorkerDownloadFile.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerDownloadFile_RunWorkerCompleted);
            // 
            // saveDownloadFileDialog
            // 
            this.saveDownloadFileDialog.DefaultExt = "*.exe";
            resources.ApplyResources(this.saveDownloadFileDialog, "saveDownloadFileDialog");
            this.saveDownloadFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveDownloadFileDialog_FileOk);
            // 
            // tmrCheckReaderConnection
            // 
            this.tmrCheckReaderConnection.Interval = 1000;
            this.tmrCheckReaderConnection.Tick += new System.EventHandler(this.tmrCheckReaderConnection_Tick);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.pbEvrimex);
            this.gbInfo.Controls.Add(this.pbCysavex);
            this.gbInfo.Controls.Add(this.lblInfo);
            resources.ApplyResources(this.gbInfo, "gbInfo");
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.TabStop = false;
            // 
            // pbEvrimex
            // 
            this.pbEvrimex.Image = global::Lid57x_toolbox.Properties.Resources.Evrimex_logo_red_clear;
            resources.ApplyResources(this.pbEvrimex, "pbEvrimex");
            this.pbEvrimex.Name = "pbEvrimex";
            this.pbEvrimex.TabStop = false;
            this.pbEvrimex.Click += new System.EventHandler(this.pbEvrimex_Click);
            this.pbEvrimex.MouseEnter += new System.EventHandler(this.pbEvrimex_MouseEnter);
            this.pbEvrimex.MouseLeave += new System.EventHandler(this.pbEvrimex_MouseLeave);
            // 
            // pbCysavex
            // 
            this.pbCysavex.Image = global::Lid57x_toolbox.Properties.Resources.Cysavex_ID_693x152_transparant;
            resources.ApplyResources(this.pbCysavex, "pbCysavex");
            this.pbCysavex.Name = "pbCysavex";
            this.pbCysavex.TabStop = false;
            this.pbCysavex.Click += new System.EventHandler(this.pbCysavex_Click);
            this.pbCysavex.MouseEnter += new System.EventHandler(this.pbCysavex_MouseEnter);
            this.pbCysavex.MouseLeave += new System.EventHandler(this.pbCysavex_MouseLeave);
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // lblProgramName
            // 
            resources.ApplyResources(this.lblProgramName, "lblProgramName");
            this.lblProgramName.Name = "lblProgramName";
            // 
            // lblFirmwareVersion
            // 
            resources.ApplyResources(this.lblFirmwareVersion, "lblFirmwareVersion");
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            // 
            // pbCheckForUpdates
            // 
            this.pbCheckForUpdates.Image = global::Lid57x_toolbox.Properties.Resources.check_updatesupdate;
            resources.ApplyResources(this.pbCheckForUpdates, "pbCheckForUpdates");
            this.pbCheckForUpdates.Name = "pbCheckForUpdates";
            this.pbCheckForUpdates.TabStop = false;
            this.pbCheckForUpdates.Click += new System.EventHandler(this.pbCheckForUpdates_Click);
            this.pbCheckForUpdates.MouseEnter += new System.EventHandler(this.pbCheckForUpdates_MouseEnter);
            this.pbCheckForUpdates.MouseLeave += new System.EventHandler(this.pbCheckForUpdates_MouseLeave);
            // 
            // pbProducts
            // 
            resources.ApplyResources(this.pbProducts, "pbProducts");
            this.pbProducts.Name = "pbProducts";
            this.pbProducts.TabStop = false;
            this.pbProducts.Click += new System.EventHandler(this.pbProducts_Click);
            // 
            // pbCustomNames
            // 
            resources.ApplyResources(this.pbCustomNames, "pbCustomNames");
            this.pbCustomNames.Name = "pbCustomNames";
            this.pbCustomNames.TabStop = false;
            this.pbCustomNames.Click += new System.EventHandler(this.pbCustomNames_Click);
            this.pbCustomNames.MouseEnter += new System.EventHandler(this.pbCustomNames_MouseEnter);
            this.pbCustomNames.MouseLeave += new System.EventHandler(this.pbCustomNames_MouseLeave);
            // 
            // pbHistoryExtractor
            // 
            resources.ApplyResources(this.pbHistoryExtractor, "pbHistoryExtractor");
            this.pbHistoryExtractor.Name = "pbHistoryExtractor";
            this.pbHistoryExtractor.TabStop = false;
            this.pbHistoryExtractor.Click += new System.EventHandler(this.pbHistoryExtractor_Click);
            this.pbHistoryExtractor.MouseEnter += new System.EventHandler(this.pbHistoryExtractor_MouseEnter);
            this.pbHistoryExtractor.MouseLeave += new System.EventHandler(this.pbHistoryExtractor_MouseLeave);
            // 
            // pbBootloaderBLE
            // 
            resources.ApplyResources(this.pbBootloaderBLE, "pbBootloaderBLE");
            this.pbBootloaderBLE.Name = "pbBootloaderBLE";
            this.pbBootloaderBLE.TabStop = false;
            this.pbBootloaderBLE.Click += new System.EventHandler(this.pbBootloaderBLE_Click);
            this.pbBootloaderBLE.MouseEnter += new System.EventHandler(this.pbBootloaderBLE_MouseEnter);
            this.pbBootloaderBLE.MouseLeave += new System.EventHandler(this.pbBootloaderBLE_MouseLeave);
            // 
            // pbBootloader
            // 
            resources.ApplyResources(this.pbBootloader, "pbBootloader");
            this.pbBootloader.Name = "pbBootloader";
            this.pbBootloader.TabStop = false;
            this.pbBootloader.Click += new System.EventHandler(this.pbBootloader_Click);
            this.pbBootloader.MouseEnter += new System.EventHandler(this.pbBootloader_MouseEnter);
            this.pbBootloader.MouseLeave += new System.EventHandler(this.pbBootloader_MouseLeave);
            // 
            // pbSettingsTool
            // 
            resources.ApplyResources(this.pbSettingsTool, "pbSettingsTool");
            this.pbSettingsTool.Name = "pbSettingsTool";
            this.pbSettingsTool.TabStop = false;
            this.pbSettingsTool.Click += new System.EventHandler(this.pbSettingsTool_Click);
            this.pbSettingsTool.MouseEnter += new System.EventHandler(this.pbSettingsTool_MouseEnter);
            this.pbSettingsTool.MouseLeave += new System.EventHandler(this.pbSettingsTool_MouseLeave);
            // 
            // pbNoReaderConnected
            // 
            resources.ApplyResources(this.pbNoReaderConnected, "pbNoReaderConnected");
            this.pbNoReaderConnected.Name = "pbNoReaderConnected";
            this.pbNoReaderConnected.TabStop = false;
            // 
            // pbNoReaderConnectedBlock
            // 
            this.pbNoReaderConnectedBlock.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.pbNoReaderConnectedBlock, "pbNoReaderConnectedBlock");
            this.pbNoReaderConnectedBlock.Name = "pbNoReaderConnectedBlock";
            this.pbNoReaderConnectedBlock.TabStop = false;
            // 
            // lblNoReaderConnected
            // 
            resources.ApplyResources(this.lblNoReaderConnected, "lblNoReaderConnected");
            this.lblNoReaderConnected.BackColor = System.Drawing.Color.Transparent;
            this.lblNoReaderConnected.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblNoReaderConnected.Name = "lblNoReaderConnected";
            // 
            // lblSettingsTool
            // 
            this.lblSettingsTool.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSettingsTool, "lblSettingsTool");
            this.lblSettingsTool.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblSettingsTool.Name = "lblSettingsTool";
            // 
            // lblBootloader
            // 
            this.lblBootloader.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblBootloader, "lblBootloader");
            this.lblBootloader.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblBootloader.Name = "lblBootloader";
            // 
            // lblBootloaderBLE
            // 
            this.lblBootloaderBLE.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblBootloaderBLE, "lblBootloaderBLE");
            this.lblBootloaderBLE.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblBootloaderBLE.Name = "lblBootloaderBLE";
            // 
            // lblHistoryExtractor
            // 
            this.lblHistoryExtractor.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblHistoryExtractor, "lblHistoryExtractor");
            this.lblHistoryExtractor.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblHistoryExtractor.Name = "lblHistoryExtractor";
            // 
            // lblCustomNames
            // 
            this.lblCustomNames.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblCustomNames, "lblCustomNames");
            this.lblCustomNames.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblCustomNames.Name = "lblCustomNames";
            // 
            // lblExpModuleFirmwareVersion
            // 
            resources.ApplyResources(this.lblExpModuleFirmwareVersion, "lblExpModuleFirmwareVersion");
            this.lblExpModuleFirmwareVersion.Name = "lblExpModuleFirmwareVersion";
            // 
            // lblCheckForUpdates
            // 
            this.lblCheckForUpdates.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblCheckForUpdates, "lblCheckForUpdates");
            this.lblCheckForUpdates.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblCheckForUpdates.Name = "lblCheckForUpdates";
            this.lblCheckForUpdates.Click += new System.EventHandler(this.pbCheckForUpdates_Click);
            this.lblCheckForUpdates.MouseEnter += new System.EventHandler(this.pbCheckForUpdates_MouseEnter);
            this.lblCheckForUpdates.MouseLeave += new System.EventHandler(this.pbCheckForUpdates_MouseLeave);
            // 
            // lblProgress
            // 
            resources.ApplyResources(this.lblProgress, "lblProgress");
            this.lblProgress.ForeColor = System.Drawing.Color.Black;
            this.lblProgress.Name = "lblProgress";
            // 
            // Toolbox
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.lblDownloadFile);
            this.Controls.Add(this.chkAutoCheckUpdates);
            this.Controls.Add(this.lblCheckForUpdates);
            this.Controls.Add(this.lblExpModuleFirmwareVersion);
            this.Controls.Add(this.lblCustomNames);
            this.Controls.Add(this.lblHistoryExtractor);
            this.Controls.Add(this.lblBootloaderBLE);
            this.Controls.Add(this.lblBootloader);
            this.Controls.Add(this.lblSettingsTool);
            this.Controls.Add(this.lblNoReaderConnected);
            this.Controls.Add(this.lblFirmwareVersion);
            this.Controls.Add(this.lblProgramName);
            this.Controls.Add(this.gbInfo);
            this.Controls.Add(this.pbCheckForUpdates);
            this.Controls.Add(this.pbProducts);
            this.Controls.Add(this.pbCustomNames);
            this.Controls.Add(this.pbHistoryExtractor);
            this.Controls.Add(this.pbBootloaderBLE);
            this.Controls.Add(this.pbBootloader);
            this.Controls.Add(this.pbSettingsTool);
            this.Controls.Add(this.pbNoReaderConnected);
            this.Controls.Add(this.pbNoReaderConnectedBlock);
            this.Name = "Toolbox";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Toolbox_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Toolbox_FormClosed);
            this.Load += new System.EventHandler(this.Toolbox_Load);
            this.Shown += new System.EventHandler(this.Toolbox_Shown);
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbEvrimex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCysavex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckForUpdates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCustomNames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHistoryExtractor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBootloaderBLE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBootloader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSettingsTool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNoReaderConnected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNoReaderConnectedBlock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Win32 call that reports whether the system sees an internet connection. The flags it
        /// writes to Description are not used.
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(ref int Description, int ReservedValue);
        private bool ConnectionExists()
        {
            int Desc = 0;
            return InternetGetConnectedState(ref Desc, 0);
        }


        //Interaction

        private string g_szAppDataPath;

        /// <summary>
        /// Set to the matching line from the online file list by the update check, and used for
        /// dialog text and the save dialog's default name.
        /// </summary>
        private string g_szOnlineFileName = "";
        /// <summary>
        /// Base address for the file list, the release notes and the installer download.
        /// </summary>
        private string g_szURL = "https://downloads.vendor.example/upload/File/lid57x/";
        /// <summary>
        /// Download source and local target, set together by the update check. They are read by the
        /// worker, by FormClosed to launch the installer, and by the save dialog when moving the
        /// file.
        /// </summary>
        private string g_szUrlToReadFileFrom = "";
        private string g_szFilePathToWriteFileTo = "";
        Int32 g_nImageCounter = 1;
        /// <summary>
        /// Replaced by read_data on Load and written by Save_data on FormClosing. It holds the
        /// auto-check choice and the time of the last update check.
        /// </summary>
        private AppSettings g_cSettings = new AppSettings();
        /// <summary>
        /// One serializer shared by Save_data and read_data, so both always use the AppSettings
        /// layout.
        /// </summary>
        XmlSerializer ser = new XmlSerializer(typeof(AppSettings));
        private string g_szFilename = "settings.xml";

        /// <summary>
        /// Set only when the user agrees to install a finished download; FormClosed reads it.
        /// </summary>
        private bool g_fStartUpdate = false;
        /// <summary>
        /// Seeded with the seconds elapsed in the current day and used only to pick product
        /// pictures.
        /// </summary>
        Random random = new Random((Int32)(DateTime.Now.TimeOfDay.TotalSeconds));

        /// <summary>
        /// Ensures only one module version query runs at a time. The one-second timer keeps ticking
        /// during the query, and no new task starts until the running one clears this flag.
        /// </summary>
        private bool bTaskGetExpModuleFirmwareStarted = false;

        /// <summary>
        /// The hover handlers all follow one pattern: darken the tile and its label, and show the
        /// matching help text in lblInfo. The MouseLeave handlers restore the colour and the idle
        /// "&lt;info&gt;" text.
        /// </summary>
        private void pbSettingsTool_MouseEnter(object sender, EventArgs e)
        {
            pbSettingsTool.BackColor = colSettingsToolMouseHover;
            lblSettingsTool.BackColor = colSettingsToolMouseHover;
            lblInfo.Text = GetLanguageString("<infoSettings>");
        }

        private void pbSettingsTool_MouseLeave(object sender, EventArgs e)
        {
            pbSettingsTool.BackColor = colSettingsTool;
            lblSettingsTool.BackColor = colSettingsTool;
            lblInfo.Text = GetLanguageString("<info>");
        }

        /// <summary>
        /// The reader family picks the settings tool. eReaderNone falls into the first group, but
        /// DisableTools leaves this tile disabled in that state. The 574, 674 and GR252 settings
        /// Tools all point at one executable.
        /// </summary>
        private void pbSettingsTool_Click(object sender, EventArgs e)
        {

            switch (erConnectedReader)
            {
                case eReader.eReaderNone:
                case eReader.eReaderKID57x5XX:
                case eReader.eReaderLID57x5XX:
                    controller.OpenTool(soft57x);
                    break;
                case eReader.eReaderLID57x6XX:
                case eReader.eReaderLID57x7XX:
                    controller.OpenTool(wizSettings);
                    break;
                case eReader.eReaderLID574:
                    controller.OpenTool(lid574Settings);
                    break;
                case eReader.eReaderLID674:
                    controller.OpenTool(lid674Settings);
                    break;
                case eReader.eReaderGR252:
                    controller.OpenTool(gr252Settings);
                    break;
                case eReader.eReaderLID574_BLE:
                    controller.OpenTool(lid574Settings);
                    break;
                case eReader.eReaderLID674_BLE:
                    controller.OpenTool(lid674Settings);
                    break;
                default:
                    break;
            }
        }

        private void pbBootloader_MouseEnter(object sender, EventArgs e)
        {
            pbBootloader.BackColor = colBootloaderMouseHover;
            lblBootloader.BackColor = colBootloaderMouseHover;
            lblInfo.Text = GetLanguageString("<infoBootloader>");
        }

        private void pbBootloader_MouseLeave(object sender, EventArgs e)
        {
            pbBootloader.BackColor = colBootloader;
            lblBootloader.BackColor = colBootloader;
            lblInfo.Text = GetLanguageString("<info>");
        }

        /// <summary>
        /// The readers of the first group share the generic bootloader. The readers of the second
        /// group, with and without BLE, share gr252lid574Bootloader.
        /// </summary>
        private void pbBootloader_Click(object sender, EventArgs e)
        {
            switch (erConnectedReader)
            {
                case eReader.eReaderNone:
                case eReader.eReaderKID57x5XX:
                case eReader.eReaderLID57x5XX:
                case eReader.eReaderLID57x6XX:
                case eReader.eReaderLID57x7XX:
                    controller.OpenTool(bootloader);
                    break;
                case eReader.eReaderGR252:
                case eReader.eReaderLID574:
                case eReader.eReaderLID674:
                case eReader.eReaderLID574_BLE:
                case eReader.eReaderLID674_BLE:
                    controller.OpenTool(gr252lid574Bootloader);
                    break;
            }

        }

        private void pbBootloaderBLE_MouseEnter(object sender, EventArgs e)
        {
            pbBootloaderBLE.BackColor = colBootloaderBLEMouseHover;
            lblBootloaderBLE.BackColor = colBootloaderBLEMouseHover;
            lblInfo.Text = GetLanguageString("<infoBleBootloader>");
        }

        private void pbBootloaderBLE_MouseLeave(object sender, EventArgs e)
        {
            pbBootloaderBLE.BackColor = colBootloaderBLE;
            lblBootloaderBLE.BackColor = colBootloaderBLE;
            lblInfo.Text = GetLanguageString("<info>");
        }

        /// <summary>
        /// The eReaderNone, eReaderKID57x5XX and eReaderLID57x5XX values are not listed, so a click
        /// does nothing for them. EnableTools_V5Minus hides this tile anyway.
        /// </summary>
        private void pbBootloaderBLE_Click(object sender, EventArgs e)
        {
            switch (erConnectedReader)
            {
                case eReader.eReaderGR252:
                case eReader.eReaderLID574:
                case eReader.eReaderLID57x6XX:
                case eReader.eReaderLID57x7XX:
                case eReader.eReaderLID674:
                case eReader.eReaderLID574_BLE:
                case eReader.eReaderLID674_BLE:
                    controller.OpenTool(BleIn57xGr252Bootloader);
                    break;
            }
        }

        private void pbHistoryExtractor_MouseEnter(object sender, EventArgs e)
        {
            pbHistoryExtractor.BackColor = colHistoryExtractorMouseHover;
            lblHistoryExtractor.BackColor = colHistoryExtractorMouseHover;
            lblInfo.Text = GetLanguageString("<infoHistoryExtractor>");
        }

        private void pbHistoryExtractor_MouseLeave(object sender, EventArgs e)
        {
            pbHistoryExtractor.BackColor = colHistoryExtractor;
            lblHistoryExtractor.BackColor = colHistoryExtractor;
            lblInfo.Text = GetLanguageString("<info>");
        }

        private void pbHistoryExtractor_Click(object sender, EventArgs e)
        {
            controller.OpenTool(historyExtractor);
        }

        /// <summary>
        /// The custom-names tile doubles as the menu creator for eReaderKID57x5XX. Hover colour,
        /// help text and click target all switch on erConnectedReader, matching what
        /// EnableTools_V5Minus drew.
        /// </summary>
        private void pbCustomNames_MouseEnter(object sender, EventArgs e)
        {
            if (erConnectedReader == eReader.eReaderKID57x5XX)
            {
                pbCustomNames.BackColor = colMenuCreatorMouseHover;
                lblCustomNames.BackColor = colMenuCreatorMouseHover;
                lblInfo.Text = GetLanguageString("<infoMenuCreator>");
            }
            else
            {
                pbCustomNames.BackColor = colCustomNamesMouseHover;
                lblCustomNames.BackColor = colCustomNamesMouseHover;
                lblInfo.Text = GetLanguageString("<infoCustomNames>");
            }
        }

        private void pbCustomNames_MouseLeave(object sender, EventArgs e)
        {
            if (erConnectedReader == eReader.eReaderKID57x5XX)
            {
                pbCustomNames.BackColor = colMenuCreator;
                lblCustomNames.BackColor = colMenuCreator;
                lblInfo.Text = GetLanguageString("<info>");
            }
            else
            {
                pbCustomNames.BackColor = colCustomNames;
                lblCustomNames.BackColor = colCustomNames;
                lblInfo.Text = GetLanguageString("<info>");
            }

        }

        private void pbCustomNames_Click(object sender, EventArgs e)
        {
            if (erConnectedReader == eReader.eReaderKID57x5XX)
            {
                controller.OpenTool(menuCreator);
            }
            else
            {
                controller.OpenTool(customNames);
            }

        }

        private void pbCysavex_MouseEnter(object sender, EventArgs e)
        {
            lblInfo.Text = GetLanguageString("<infoWebsiteCysavexId>");
        }

        private void pbCysavex_MouseLeave(object sender, EventArgs e)
        {
            lblInfo.Text = GetLanguageString("<info>");
        }

        /// <summary>
        /// Opens the site through the shell, so it appears in the user's default browser.
        /// </summary>
        private void pbCysavex_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example/identification/");
        }
        private void pbEvrimex_MouseEnter(object sender, EventArgs e)
        {
            lblInfo.Text = GetLanguageString("<infoWebsiteEvrimex>");
        }

        private void pbEvrimex_MouseLeave(object sender, EventArgs e)
        {
            lblInfo.Text = GetLanguageString("<info>");
        }

        private void pbEvrimex_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.brand.example/");
        }

        /// <summary>
        /// A click shows another random picture, using the same index range as the picture timer.
        /// </summary>
        private void pbProducts_Click(object sender, EventArgs e)
        {
            int i = 0;
            i = random.Next(0, 10);

            pbProducts.Image = readerFotos[i];
        }

        /// <summary>
        /// Creates the folder if needed and writes settings.xml as indented UTF-8 with an explicit
        /// XML declaration. Every exception is swallowed, so a failed save is silent and closing
        /// still continues.
        /// </summary>
        public void Save_data()
        {
            try
            {
                // Ensure destination exists
                System.IO.Directory.CreateDirectory(g_szAppDataPath);

                //Save the "settings.xml"
                XmlTextWriter settingsWriter = new XmlTextWriter((g_szAppDataPath + g_szFilename), System.Text.Encoding.UTF8);
                settingsWriter.Formatting = Formatting.Indented;

                settingsWriter.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");

                settingsWriter.LookupPrefix("urn:samples");
                ser.Serialize(settingsWriter, g_cSettings);
                settingsWriter.Close();

            }
            catch
            {

            }
        }

        /// <summary>
        /// Starts from a fresh AppSettings. A missing or unreadable settings.xml throws, the
        /// exception is swallowed, and those defaults stay in effect. Setting XmlResolver to null
        /// stops the reader from resolving external resources named in the file.
        /// </summary>
        public void read_data()
        {
            g_cSettings = new AppSettings();

            try
            {
                using (XmlReader r = new XmlTextReader(new System.IO.FileStream(g_szAppDataPath + g_szFilename, FileMode.Open)) { XmlResolver = null })
                {
                    g_cSettings = (AppSettings)(ser.Deserialize(r));
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The checkbox state is copied into the settings before they are saved. The reader timer
        /// is then detached and stopped, so no detection tick runs while the form is torn down.
        /// </summary>
        private void Toolbox_FormClosing(object sender, FormClosingEventArgs e)
        {
            g_cSettings.AutomaticallyUpdateCheck = chkAutoCheckUpdates.Checked;
            Save_data();

            tmrCheckReaderConnection.Tick -= new System.EventHandler(this.tmrCheckReaderConnection_Tick);
            tmrCheckReaderConnection.Stop();
        }

        /// <summary>
        /// First branch: a module is still pending, so a background query starts unless one is
        /// already running, and detection is skipped meanwhile. Second branch: any other attached
        /// reader gets the flag set and is re-detected. Otherwise (no reader, or a module reader
        /// whose check has finished) the code re-detects, which for eReaderGR252 shows the tiles
        /// and also notices a disconnect.
        /// </summary>
        private void tmrCheckReaderConnection_Tick(object sender, EventArgs e)
        {
            if ((bExpModuleVersionCheckDone == false) && ((erConnectedReader == eReader.eReaderLID574_BLE) || (erConnectedReader == eReader.eReaderLID674_BLE) || (erConnectedReader == eReader.eReaderGR252)))
            {
                if (bTaskGetExpModuleFirmwareStarted == false)
                {
                    bTaskGetExpModuleFirmwareStarted = true;
                    Task.Run(async () =>
                    {
                        // The flag is cleared only after the query returns. Ticks during the query
                        // therefore take the first branch and do nothing.
                        await GetExpModuleFirmwareVersionTask().ConfigureAwait(false);

                        bTaskGetExpModuleFirmwareStarted = false;
                    });
                }
            }
            else if ((erConnectedReader != eReader.eReaderNone) && (erConnectedReader != eReader.eReaderLID574_BLE) && (erConnectedReader != eReader.eReaderLID674_BLE) && (erConnectedReader != eReader.eReaderGR252))
            {
                bExpModuleVersionCheckDone = true;
                ToggleToolsByReaderVersion();

                // Start on a timer that is already running leaves it running.
                tmrCheckReaderConnection.Start();
            }
            else
            {
                ToggleToolsByReaderVersion();

                tmrCheckReaderConnection.Start();
            }
        }

        /// <summary>
        /// Despite returning a Task, all the work runs synchronously on the calling thread, here a
        /// thread-pool thread, and a completed task is returned at the end. The flag is set even
        /// when the module returns an empty string, so the tiles still appear on the next tick.
        /// </summary>
        public Task GetExpModuleFirmwareVersionTask()
        {
            string szExpModuleVersionInfo = "";

            Console.WriteLine("GetExpModuleFirmwareVersionTask() start ");
            szExpModuleVersionInfo = VersionChecker.GetExpModuleVersion();
            Console.WriteLine("GetExpModuleFirmwareVersionTask() after sleep ");

            if (szExpModuleVersionInfo.Length > 0)
            {
                UpdateExpModuleFirmwareVersionInfo(szExpModuleVersionInfo);
            }

            Action actMarkExpModuleCheckDone = delegate ()
            {
                bExpModuleVersionCheckDone = true;
            };
            // Invoke blocks until the UI thread has run the delegate, so the flag is set before
            // the caller clears bTaskGetExpModuleFirmwareStarted.
            Invoke(actMarkExpModuleCheckDone);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Called from the worker thread. Invoke runs the label update on the UI thread and waits
        /// for it to finish.
        /// </summary>
        private void UpdateExpModuleFirmwareVersionInfo(string message)
        {
            Action actShowExpModuleVersion = delegate ()
            {
                lblExpModuleFirmwareVersion.Text = message;
            };
            Invoke(actShowExpModuleVersion);
        }

    }
}
