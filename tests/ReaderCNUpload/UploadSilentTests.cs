using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Reader_CN_Processor.Models;
using Reader_CN_Upload.Views;
using Tests.GenericRfid;
using Xunit;

namespace Tests.ReaderCNUpload
{
    /// <summary>
    /// Reader_CN_Upload's silent upload (the one Reader_CN_Generator uses) against the simulated reader.
    /// </summary>
    public class UploadSilentTests : IDisposable
    {
        private readonly string csv = Path.Combine(Path.GetTempPath(), "cn-upload-" + Guid.NewGuid().ToString("N") + ".csv");

        public UploadSilentTests()
        {
            File.WriteAllLines(this.csv, new[] { "0000000001,01,Front door", "0000000002,01,Back door" });
        }

        public void Dispose()
        {
            File.Delete(this.csv);
        }

        /// <summary>
        /// Uploads the file to the port, answering every question of the uploader with the given
        /// answer (it asks on the calling thread), and waits for done: its result, and the last progress.
        /// onProgress also hears each progress, on the upload's thread.
        /// </summary>
        private Tuple<bool?, int> Upload(string port, DialogResult answer, Action<int> onProgress = null)
        {
            CustomNameFileDTO file = null;
            CustomNameFileDTO.FromFile(this.csv, null, f => file = f);
            bool? result = null;
            int progress = 0;
            using (Timer answering = new Timer { Interval = 100 })
            {
                answering.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        box.DialogResult = answer;
                    }
                };
                answering.Start();
                ReaderCNUploader.UploadSilent(port, file, p => { progress = p; onProgress?.Invoke(p); }, done => result = done);
                Stopwatch waited = Stopwatch.StartNew();
                while (result == null && waited.Elapsed.TotalSeconds < 30)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }

            return Tuple.Create(result, progress);
        }

        /// <summary>
        /// The LID674 (lid574.txt under another version) has custom names off: the upload switches them on.
        /// </summary>
        [Theory]
        [InlineData("l575.txt", null, DialogResult.Yes, new[] { "01,0000000001,Front door", "01,0000000002,Back door" })]
        [InlineData("gr252.txt", null, DialogResult.No, new[] { "01,0102030405,Bella", "01,0000000001,Front door", "01,0000000002,Back door" })]
        [InlineData("lid574.txt", "LID674V1.00", DialogResult.Yes, new[] { "01,0000000001,Front door", "01,0000000002,Back door" })]
        public void StoresTheNamesInTheReader(string reader, string version, DialogResult answer, string[] stored)
        {
            string[] lines = SimulatedReader.Example(reader).Select(l => version != null && l.StartsWith("version=") ? "version=" + version : l).ToArray();
            using (var session = SimulatedReader.Start(lines))
            {
                Tuple<bool?, int> outcome = this.Upload(session.PortName, answer);

                Assert.Equal(true, outcome.Item1);
                Assert.Equal(2, outcome.Item2);
                Assert.Equal(stored, session.GetAll("name"));
            }
        }

        /// <summary>
        /// A config reply too short for the config write, and a reader unplugged after the first
        /// name (the next write finds the port gone): failure is reported, the program goes on.
        /// </summary>
        [Theory]
        [InlineData("config=C000000000000000", false)]
        [InlineData("config=C000000000000000000000000000", true)]
        public void ReportsFailureWhenTheReaderAnswersShortOrIsUnplugged(string config, bool unplug)
        {
            var session = SimulatedReader.Start("version=L575V7.01", config);
            bool unplugged = false;
            try
            {
                Action<int> onProgress = p =>
                {
                    if (unplug && !unplugged)
                    {
                        unplugged = true;
                        session.Dispose();
                    }
                };
                Assert.Equal(false, this.Upload(session.PortName, DialogResult.Yes, onProgress).Item1);
            }
            finally
            {
                if (!unplugged)
                    session.Dispose();
            }
        }

        [Fact]
        public void ReportsFailureWhenNoReaderAnswers()
        {
            using (var session = SimulatedReader.StartWithoutReader())
            {
                Assert.Equal(false, this.Upload(session.PortName, DialogResult.Yes).Item1);
            }
        }
    }
}
