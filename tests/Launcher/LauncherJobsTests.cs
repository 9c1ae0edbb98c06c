/*
 * Drives the launcher window through reflection on its private members, covering the tool tiles,
 * starting a tool, the update check and the saved settings. Each test points READER_FILE at a
 * fresh temporary file, whose version and expmodule lines decide which reader the launcher sees,
 * and copies ReaderDevice.exe under the launcher's folder as the installed tools. The update tests
 * start UpdateServer.exe under mono on a free local port and send the launcher's web requests to
 * it through the default proxy. MessageBoxes.Answer closes the boxes that appear and returns their
 * texts. Dispose clears the variable, the copied tool folders and the proxy, so one test does not
 * carry over into the next.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Lid57x_toolbox;
using Xunit;
using static Tests.Launcher.ToolboxTests;

namespace Tests.Launcher
{
    /// <summary>
    /// The launcher's jobs past detection, through its window: tiles of the installed tools, starting a
    /// tool, the update check against the update server's stand-in, and its settings.
    /// </summary>
    public class LauncherJobsTests : IDisposable
    {
        /// <summary>
        /// Folder names of the custom-names, history-extractor and settings tools, in the order
        /// Install is called for them.
        /// </summary>
        private static readonly string[] ToolFolders = { "LID57x Custom Names", "LID57x History extractor", "GR252 LID574 Settings" };
        private readonly string readerFile = Path.GetTempFileName();
        /// <summary>
        /// The launcher's saved settings folder under roaming application data. The constructor
        /// deletes it, so each test starts from the defaults; the settings test relies on this when
        /// its first run shows no update message.
        /// </summary>
        private readonly string settingsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Cysavex ID", "LID57x toolbox");
        /// <summary>
        /// Tool folders created by Install, each deleted recursively in Dispose.
        /// </summary>
        private readonly List<string> installed = new List<string>();

        public LauncherJobsTests()
        {
            // Set before any Toolbox is built, because the window already detects the reader while
            // it is being constructed.
            Environment.SetEnvironmentVariable("READER_FILE", readerFile);
            if (Directory.Exists(settingsFolder))
            {
                Directory.Delete(settingsFolder, true);
            }
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("READER_FILE", null);
            File.Delete(readerFile);
            installed.ForEach(folder => Directory.Delete(folder, true));
            // Clears the proxy that Serve or the settings test installs, so later web requests in
            // the process are not sent to a local port that is closed.
            WebRequest.DefaultWebProxy = null;
        }

        /// <summary>Puts a program at the place of a tool in the launcher's folder, as the installer would.</summary>
        private void Install(string folder, string exe, string program)
        {
            // Each tool gets its own folder under Application.StartupPath. The path is recorded
            // before the copy, so Dispose removes it even if the copy throws.
            string path = Path.Combine(Application.StartupPath, folder);
            Directory.CreateDirectory(path);
            installed.Add(path);
            // Overwrites any copy left by an earlier run.
            File.Copy(program, Path.Combine(path, exe), true);
        }

        private void InstallTools()
        {
            // The same ReaderDevice.exe is copied under each tool's expected file name.
            string program = Path.Combine(Application.StartupPath, "ReaderDevice.exe");
            Install(ToolFolders[0], "LID57x_CN.exe", program);
            Install(ToolFolders[1], "LID57x History extractor.exe", program);
            Install(ToolFolders[2], "GR252 LID574 Settings.exe", program);
        }

        /// <summary>The reader poll after the expansion-module check, as the launcher's timer runs them.</summary>
        private static void DetectReader(Toolbox toolbox)
        {
            IntPtr handle = toolbox.Handle; // the expansion-module update is invoked on the window
            // Both private methods run directly and synchronously, so the tiles can be read as
            // soon as they return, without waiting for the launcher's timer.
            Call(toolbox, "GetExpModuleFirmwareVersionTask");
            Call(toolbox, "ToggleToolsByReaderVersion");
        }

        private static bool TileShown(Toolbox toolbox, string tile)
        {
            // A tile counts as shown when its PictureBox is enabled; its visibility is not
            // checked.
            return ((PictureBox)Field(toolbox, tile)).Enabled;
        }

        /// <summary>Each reader's settings and bootloader tiles follow the tools that they start.</summary>
        [Theory]
        [InlineData("GR252V1.02.03", "GR252 LID574 Settings/GR252 LID574 Settings.exe", "GR252 LID574 Bootloader/GR252 LID574 LID1265 Ascii Bootloader.exe")]
        [InlineData("LID574V2.01-B", "GR252 LID574 Settings/GR252 LID574 Settings.exe", "GR252 LID574 Bootloader/GR252 LID574 LID1265 Ascii Bootloader.exe")]
        [InlineData("L575V7.01", "HandheldSettings/LID57x Ascii Settings.exe", "LID57x Bootloader/LID57x Ascii Bootloader.exe")]
        public void TilesOfTheInstalledToolsShow(string version, string settingsTool, string bootloader)
        {
            // InstallTools is not used here, because the settings and bootloader tools differ by
            // reader kind. Each row's path is split into folder and file name and installed as it
            // stands.
            string program = Path.Combine(Application.StartupPath, "ReaderDevice.exe");
            Install(ToolFolders[0], "LID57x_CN.exe", program);
            Install(ToolFolders[1], "LID57x History extractor.exe", program);
            Install(Path.GetDirectoryName(settingsTool), Path.GetFileName(settingsTool), program);
            Install(Path.GetDirectoryName(bootloader), Path.GetFileName(bootloader), program);
            File.WriteAllText(readerFile, "version=" + version + "\nexpmodule=BLE V1.00\n");
            using (var toolbox = new Toolbox())
            {
                DetectReader(toolbox);

                Assert.True(TileShown(toolbox, "pbSettingsTool"));
                Assert.True(TileShown(toolbox, "pbHistoryExtractor"));
                Assert.True(TileShown(toolbox, "pbCustomNames"));
                Assert.True(TileShown(toolbox, "pbBootloader"));
                // In all three rows the reader reports a BLE expansion module, yet the BLE
                // bootloader tile stays disabled.
                Assert.False(TileShown(toolbox, "pbBootloaderBLE"));
            }
        }

        [Fact]
        public void ToolsThatAreNotInstalledStayHidden()
        {
            // A reader is reported, but this test installs no tools, so the tiles of the missing
            // tools stay disabled.
            File.WriteAllText(readerFile, "version=GR252V1.02.03\nexpmodule=BLE V1.00\n");
            using (var toolbox = new Toolbox())
            {
                DetectReader(toolbox);
                Assert.False(TileShown(toolbox, "pbCustomNames"));
                Assert.False(TileShown(toolbox, "pbSettingsTool"));
            }
        }

        [Fact]
        public void ATileStartsItsToolAndTheLauncherReturnsWhenItExits()
        {
            InstallTools();
            File.WriteAllText(readerFile, "version=L575V7.01\n");
            using (var toolbox = new Toolbox())
            {
                var shown = new List<bool>();
                toolbox.Show();
                // Subscribed after Show, so the list records only the changes that the click
                // causes.
                toolbox.VisibleChanged += (s, e) => shown.Add(toolbox.Visible);

                // Passes the window itself as the sender, like a real click on the custom-names
                // tile, which starts the LID57x_CN.exe copied by InstallTools.
                Call(toolbox, "pbCustomNames_Click", toolbox, EventArgs.Empty);
                Stopwatch wait = Stopwatch.StartNew();
                // Keeps the message loop running until two visibility changes arrive or 20 seconds
                // pass.
                while (shown.Count < 2 && wait.ElapsedMilliseconds < 20000)
                {
                    Application.DoEvents();
                }

                // The launcher must be hidden while the tool runs and shown again once it ends. A
                // timeout leaves fewer than two entries and fails here.
                Assert.Equal(new[] { false, true }, shown);
            }
        }

        [Fact]
        public void UpdateCheckComparesAllFourParts()
        {
            using (var toolbox = new Toolbox())
            {
                // CheckNewer(current, online) is true only when the second version is higher,
                // comparing the parts as numbers.
                Assert.True((bool)Call(toolbox, "CheckNewer", "1.0.0.0", "1.0.0.1"));
                Assert.True((bool)Call(toolbox, "CheckNewer", "1.2.0.0", "1.10.0.0"));
                // Equal versions, and an older online version, both give false, so no update is
                // offered.
                Assert.False((bool)Call(toolbox, "CheckNewer", "1.0.0.0", "1.0.0.0"));
                Assert.False((bool)Call(toolbox, "CheckNewer", "2.0.0.0", "1.9.9.9"));
            }
        }

        /// <summary>
        /// The update server's stand-in serving a folder with this setup file, as the vendor's server (with its
        /// certificate) or as a server that cannot prove it is the vendor's; the launcher reaches it as its proxy.
        /// </summary>
        private static Process Serve(string folder, string setupFile, bool asTheVendor)
        {
            // The served folder gets release notes and a setup file containing "setup"; the
            // download test checks the saved file for that text.
            File.WriteAllText(Path.Combine(folder, "releasenotes.txt"), "Notes");
            File.WriteAllText(Path.Combine(folder, setupFile), "setup");
            // Binding to port 0 lets the system choose a free port. The listener is stopped at
            // once so the server process can bind the same number.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The quoted certificate path is added only in the vendor case. Without it, the
            // launcher's update check ends with the cannot-check message.
            string certificate = asTheVendor ? " \"" + Path.Combine(Application.StartupPath, "UpdateServer.pfx") + "\"" : "";
            Process server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Application.StartupPath, "UpdateServer.exe") + "\" " + port + " \"" + folder + "\"" + certificate) { UseShellExecute = false });
            // Waits until the port accepts connections, so the launcher's first request does not
            // come before the server is listening.
            WaitForPort(port);
            // Every WebRequest that uses the default proxy now reaches the local server, without
            // the launcher's URLs being changed.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            return server;
        }

        /// <summary>
        /// Three rows: a setup of the same version, which is up to date; an extra ".thumb" part in
        /// the name, whose version cannot be read; and a server without the certificate, which
        /// fails the check.
        /// </summary>
        [Theory]
        [InlineData("LID57x_GR252_toolbox_setup V1.0.0.0.exe", true, "You have the latest version of the toolbox.")]
        [InlineData("LID57x_GR252_toolbox_setup V1.0.0.0.thumb.exe", true, "Unable to read the version of the online setup file.")]
        [InlineData("LID57x_GR252_toolbox_setup V1.0.0.0.exe", false, "Unable to check for updates. Please check your internet connection.")]
        public void UpdateCheckAnswersFromTheServersList(string setupFile, bool asTheVendor, string answer)
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Process server = Serve(folder, setupFile, asTheVendor);
            try
            {
                using (var toolbox = new Toolbox())
                {
                    toolbox.Show();
                    // A null sender and null arguments, as the handler accepts them; exactly one
                    // message text is expected.
                    List<string> messages = MessageBoxes.Answer(() => Call(toolbox, "pbCheckForUpdates_Click", null, null));
                    Assert.Equal(new[] { answer }, messages);
                }
            }
            finally
            {
                // The server is killed before the folder it serves is deleted.
                server.Kill();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>The download of a newer setup, as the launcher starts it when the user accepts the new version.</summary>
        [Theory]
        [InlineData("LID57x_GR252_toolbox_setup V1.2.0.0.exe", "The download is complete. Would you like to install the new version now?")]
        [InlineData("LID57x_GR252_toolbox_setup V9.0.0.0.exe", "Unable to check for updates. Please check your internet connection.")]
        public void DownloadOfTheNewSetup(string setupFile, string answer)
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string download = Path.Combine(folder, "download.exe");
            // The server always holds V1.2.0.0. The V9 row asks for a file that is not there,
            // which ends with the failed-check message.
            Process server = Serve(folder, "LID57x_GR252_toolbox_setup V1.2.0.0.exe", true);
            try
            {
                using (var toolbox = new Toolbox())
                {
                    toolbox.Show();
                    // The download runs on this BackgroundWorker. The test sets its URL and
                    // target-path fields directly instead of going through the accept prompt.
                    var worker = (System.ComponentModel.BackgroundWorker)Field(toolbox, "backgroundWorkerDownloadFile");
                    // The host named in this URL is not reached directly; the proxy set by Serve
                    // sends the request to the local server.
                    typeof(Toolbox).GetField("g_szUrlToReadFileFrom", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(toolbox, "https://downloads.vendor.example/upload/File/lid57x/" + setupFile);
                    typeof(Toolbox).GetField("g_szFilePathToWriteFileTo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(toolbox, download);
                    List<string> messages = MessageBoxes.Answer(() =>
                    {
                        // Started inside Answer, so the completion box and any file dialog get
                        // closed while the loop pumps messages for up to 20 seconds.
                        worker.RunWorkerAsync();
                        Stopwatch wait = Stopwatch.StartNew();
                        while (worker.IsBusy && wait.ElapsedMilliseconds < 20000)
                        {
                            Application.DoEvents();
                        }
                    });

                    Assert.Equal(new[] { answer }, messages);
                    // The check-for-updates tile must be visible again after either outcome.
                    Assert.True(((PictureBox)Field(toolbox, "pbCheckForUpdates")).Visible);
                    // Only a successful download writes the file, and its content must be the
                    // "setup" text that Serve created.
                    if (answer.StartsWith("The download"))
                    {
                        Assert.Equal("setup", File.ReadAllText(download));
                    }
                }
            }
            finally
            {
                server.Kill();
                Directory.Delete(folder, true);
            }
        }

        private static void WaitForPort(int port)
        {
            // Tries to connect every 100 ms for up to 10 seconds; a refused attempt throws
            // SocketException. If time runs out, the method returns anyway and the test fails
            // later on its request.
            Stopwatch wait = Stopwatch.StartNew();
            while (wait.ElapsedMilliseconds < 10000)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return;
                }
                catch (SocketException)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
        }

        [Fact]
        public void SettingsLastAcrossRunsAndTheWeeklyCheckRunsAtStart()
        {
            // An empty reader file means no reader is connected, so only the update check can show
            // a message box.
            File.WriteAllText(readerFile, "");
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", 9); // no server: the check answers "unable"
            using (var first = new Toolbox())
            {
                first.Show();
                // With fresh settings the automatic check is off, so showing the window brings up
                // no box.
                Assert.Empty(MessageBoxes.Answer(Application.DoEvents));
                ((CheckBox)Field(first, "chkAutoCheckUpdates")).Checked = true;
                // The box is ticked before Close, and the next window built must find it ticked.
                first.Close();
            }

            List<string> atStart;
            using (var second = new Toolbox())
            {
                // Showing the second window runs the check at start. With nothing behind the
                // proxy, its single message is the failed-check text.
                atStart = MessageBoxes.Answer(second.Show);
                Assert.True(((CheckBox)Field(second, "chkAutoCheckUpdates")).Checked);
                second.Close();
            }
            Assert.Equal(new[] { "Unable to check for updates. Please check your internet connection." }, atStart);

            using (var third = new Toolbox())
            {
                // The third start shows nothing, because the second run's failed check was stored
                // as the last check less than five minutes ago.
                Assert.Empty(MessageBoxes.Answer(third.Show));
                var settings = (AppSettings)Field(third, "g_cSettings");
                Assert.True(settings.AutomaticallyUpdateCheck);
                Assert.InRange(DateTime.Now - settings.LastUpdateCheck, TimeSpan.Zero, TimeSpan.FromMinutes(5));
                third.Close();
            }
        }
    }

    /// <summary>Answers the message boxes that an action shows, and gives their texts.</summary>
    internal static class MessageBoxes
    {
        internal static List<string> Answer(Action action)
        {
            var texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread whenever messages are pumped, including
            // inside a modal box's own loop. That is how it can close a box the action is still
            // waiting on.
            var timer = new Timer { Interval = 100 };
            // The matching forms are copied to a list first, because closing a form changes
            // Application.OpenForms.
            timer.Tick += (s, e) =>
            {
                // Message boxes, and the file dialog that the download offers (closed without a choice)
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" || f.GetType().Name == "DialogForm").ToList())
                {
                    // Only message boxes give text, read from their private msgbox_text field;
                    // dialog forms are closed without being recorded.
                    if (box.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    }
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
                // After the action returns, five rounds of 50 ms pumping let boxes that appear
                // late still be answered.
                for (int i = 0; i < 5; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
            }
            finally
            {
                // Disposed in finally, so the timer stops closing forms once Answer returns, even
                // if the action throws.
                timer.Dispose();
            }
            return texts;
        }
    }
}
