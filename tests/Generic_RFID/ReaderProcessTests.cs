/*
 * Runs the CustomNameDownload and SoftwareTrigger jobs against simulated readers. Each helper
 * connects a fresh Communicator and starts the job. It waits on a ManualResetEvent set from the
 * job's Finished or Error event, then disposes the job while the reader is still running. Finally
 * it hands the captured results to the asserts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Generic_RFID.Models;
using Generic_RFID.Utilities;
using Generic_RFID.Utilities.ReaderProcess;
using Xunit;

namespace Tests.GenericRfid
{
    /// <summary>
    /// Generic_RFID's reader jobs (CustomNameDownload, SoftwareTrigger) against the simulated reader.
    /// </summary>
    public class ReaderProcessTests
    {
        private static List<Transponder> Download(string[] readerLines, List<int> progress)
        {
            using (var reader = SimulatedReader.Start(readerLines))
            using (var rfid = new Communicator())
            {
                rfid.Connect(reader.PortName);
                List<Transponder> names = null;
                var finished = new ManualResetEvent(false);
                var download = new CustomNameDownload(rfid);
                download.Finished += (sender, e) => { names = e; finished.Set(); };
                // Each ProgressUpdate records its done count, so three stored names yield 1, 2, 3.
                download.ProgressUpdate += (sender, done, max) => progress.Add(done);

                download.Start();

                Assert.True(finished.WaitOne(3000));
                // The job is disposed before the using blocks close the communicator and the
                // reader.
                download.Dispose();
                return names;
            }
        }

        [Theory]
        [InlineData("L575V7.01")]
        [InlineData("GR252V1.02.03")]
        [InlineData("LID674V1.06.00")]
        public void CustomNameDownloadReturnsTheStoredNames(string version)
        {
            var progress = new List<int>();
            List<Transponder> names = Download(new[]
            {
                "version=" + version,
                "name=01,0102030405,Bella",
                "name=08,0123456789ABCDEF,BOOK 2",
                "name=13,1234 ,Gate",
            }, progress);

            // The third name's ID "1234 " comes back as "1234", without its trailing space, and
            // the type column reads as hex, so 13 gives 0x13.
            Assert.Equal(new[] { "0102030405", "0123456789ABCDEF", "1234" }, names.Select(name => name.FriendlyString));
            Assert.Equal(new[] { "Bella", "BOOK 2", "Gate" }, names.Select(name => name.CustomName));
            Assert.Equal(new byte[] { 0x01, 0x08, 0x13 }, names.Select(name => name.Type.Type));
            Assert.Equal(new[] { 1, 2, 3 }, progress);
        }

        private static void Trigger(string[] readerLines, string typed, System.Action<SoftwareTriggerResult, SoftwareTrigger.ErrorEventArgs> check)
        {
            using (var reader = SimulatedReader.Start(readerLines))
            using (var rfid = new Communicator())
            {
                rfid.Connect(reader.PortName);
                SoftwareTriggerResult result = null;
                SoftwareTrigger.ErrorEventArgs error = null;
                var ended = new ManualResetEvent(false);
                var trigger = new SoftwareTrigger(rfid);
                trigger.Finished += (sender, e) => { result = e; ended.Set(); };
                trigger.Error += (sender, e) => { error = e; ended.Set(); };

                trigger.Start();
                // The pause lets the trigger start on the reader before the scan is typed.
                Thread.Sleep(300);
                // With null nothing is typed, as in the low battery case; an empty text presses
                // the button without a tag.
                if (typed != null)
                    reader.Scan(typed);

                // Either Finished or Error ends the wait, and check then sees which of the two was
                // filled.
                Assert.True(ended.WaitOne(30000));
                trigger.Dispose();
                check(result, error);
            }
        }

        [Fact]
        public void SoftwareTriggerFinishesWithTheTagRead()
        {
            Trigger(SimulatedReader.Example("l575.txt"), "04 0A0B0C0D0E", (result, error) =>
            {
                Assert.Null(error);
                Assert.True(result.TagRead);
                Assert.Equal("0A0B0C0D0E", result.TagInfo.FriendlyString);
            });
        }

        [Fact]
        public void SoftwareTriggerReportsTheButtonAndALowBattery()
        {
            // An empty scan is a button press without a tag and ends in the Button error.
            // Appending battery=low to the reader file ends the trigger with LowBattery without
            // any scan.
            Trigger(SimulatedReader.Example("gr252.txt"), "", (result, error) => Assert.Equal(ErrorReasons.Button, error.Reason));
            Trigger(SimulatedReader.Example("gr252.txt").Concat(new[] { "battery=low" }).ToArray(), null,
                (result, error) => Assert.Equal(ErrorReasons.LowBattery, error.Reason));
        }
    }
}
