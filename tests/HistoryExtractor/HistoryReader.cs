using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Lid57xHistoryExtractor.Model;
using Lid57xHistoryExtractor.Settings;
using Lid57xHistoryExtractor.Settings.Provider;

namespace Tests.HistoryExtractor
{
    /// <summary>
    /// A simulated reader with three history records for one test (READER_FILE), and the history
    /// extractor's settings back at their defaults.
    /// </summary>
    public class HistoryReader : IDisposable
    {
        // Identifier 1 is read at 08:15 and 08:30, identifier 2 between them at 08:00.
        public const string Records =
            "history=2026-12-01;08:15:02;1;EM4102;0415A3B2C1;1;03;0;Feeding;\n" +
            "history=2026-12-01;08:00:00;2;FDX-B;982000123456789;1;01;7;Weighing;\n" +
            "history=2026-12-01;08:30:00;1;EM4102;0415A3B2C1;2;0A;42;Feeding amount;\n";

        public readonly string Path = System.IO.Path.GetTempFileName();

        private readonly string previousReader = Environment.GetEnvironmentVariable("READER_FILE");

        public HistoryReader(string content = "version=L575V7.01\n# a comment\nsavemode=on\n" + Records)
        {
            File.WriteAllText(Path, content);
            Environment.SetEnvironmentVariable("READER_FILE", Path);
            AppSettings defaults = new AppSettings();
            foreach (var property in typeof(AppSettings).GetProperties())
            {
                property.SetValue(AppSettingsProvider.Settings, property.GetValue(defaults));
            }
        }

        public string Text
        {
            get { return File.ReadAllText(Path); }
        }

        /// <summary>
        /// Downloads the records into the model's data set and waits for the end.
        /// </summary>
        public static void Download(HistoryExtractorModel model)
        {
            bool done = false;
            PropertyChangedEventHandler handler = (s, e) => done = true;
            model.PropertyChanged += handler;
            model.GetHistory();
            WaitUntil(() => done);
            model.PropertyChanged -= handler;
        }

        /// <summary>
        /// Keeps the window thread's messages going until the condition holds (10 s at most).
        /// </summary>
        public static void WaitUntil(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Xunit.Assert.True(condition(), "timed out");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("READER_FILE", previousReader);
            File.Delete(Path);
        }
    }
}
