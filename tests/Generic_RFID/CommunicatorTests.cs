/*
 * Connects a Communicator to simulated readers, described by example files or inline key=value
 * lines. The tests check which command set Connect picks from the reported firmware, the settings
 * it reads from the reader's config, how tags typed on the simulated reader arrive as TagRead
 * events, and how the config and format entries in the reader file change when settings are
 * written. Each test builds its own reader session and communicator, and the nested usings dispose
 * the communicator first.
 */
using System.Linq;
using System.Threading;
using Generic_RFID.Models;
using Generic_RFID.Utilities;
using Xunit;

namespace Tests.GenericRfid
{
    /// <summary>
    /// Generic_RFID's Communicator and command sets against the simulated reader.
    /// </summary>
    public class CommunicatorTests
    {
        private static string[] With(string example, params string[] lines)
        {
            // Keys keep their "=" so that a key such as "config" does not also match a longer key
            // that begins with it.
            string[] keys = lines.Select(line => line.Split('=')[0] + "=").ToArray();
            // The example's lines for each given key are dropped and the given lines are appended.
            // For example, With("lid574.txt", "format.cdc=%I%n") yields that file with its
            // format.cdc line replaced.
            return SimulatedReader.Example(example).Where(line => !keys.Any(line.StartsWith)).Concat(lines).ToArray();
        }

        [Fact]
        public void ConnectPicksThe57xCommandsetAndReadsItsConfig()
        {
            using (var reader = SimulatedReader.Start(SimulatedReader.Example("l575.txt")))
            using (var rfid = new Communicator())
            {
                // Connect returns the command set chosen from the reader's reply, or null when no
                // known reader answers, as later tests show.
                Commandset set = rfid.Connect(reader.PortName);

                Assert.Equal("Commandset57x", set.GetType().Name);
                Assert.Equal("VL575V7.01", set.Firmware);
                Assert.True(rfid.IsConnected);
                Assert.Equal(Commandset.SendCodesMode.AsUSBComPort, set.SendCodes);
                Assert.True(set.CustomNamesEnabled);
                Assert.False(set.SendsCustomName);
                Assert.True(set.HasChecksum);
                Assert.True(set.HasTagType);
            }
        }

        [Theory]
        [InlineData("gr252.txt", true, Commandset.SendCodesMode.AsUSBComPort)]
        [InlineData("lid574.txt", false, Commandset.SendCodesMode.AsHIDDevice)]
        public void ConnectPicksTheGr252Lid574Commandset(string example, bool customNames, Commandset.SendCodesMode sendCodes)
        {
            using (var reader = SimulatedReader.Start(SimulatedReader.Example(example)))
            using (var rfid = new Communicator())
            {
                Commandset set = rfid.Connect(reader.PortName);

                Assert.Equal("CommandsetGr252Lid574", set.GetType().Name);
                Assert.Equal(customNames, set.CustomNamesEnabled);
                Assert.Equal(sendCodes, set.SendCodes);
                Assert.True(set.HasTagType);
                Assert.False(set.HasChecksum);
            }
        }

        [Fact]
        public void ConnectPicksThe6xxMultiCommandsetAndATagArrives()
        {
            // Inline lines are used here instead of an example file: a 6xx firmware ending in m
            // and a one-byte config.
            using (var reader = SimulatedReader.Start("version=L650665V2.00m", "config=60"))
            using (var rfid = new Communicator())
            {
                TagReadEventArgs read = null;
                var arrived = new ManualResetEvent(false);
                // TagRead is raised away from the test thread, so the event plus the WaitOne below
                // hand the result back.
                rfid.TagRead += (sender, e) => { read = e; arrived.Set(); };
                Commandset set = rfid.Connect(reader.PortName);

                Assert.Equal("CommandSet6xx_multi_232", set.GetType().Name);
                Assert.Equal(Commandset.SendCodesMode.AsUSBComPort, set.SendCodes);
                Assert.True(set.HasChecksum);
                Assert.True(set.HasTagType);
                // A scan is typed as the hex tag type, a space, then the ID; here the type is 04
                // and the ID is 0A0B0C0D0E.
                reader.Scan("04 0A0B0C0D0E");
                Assert.True(arrived.WaitOne(3000));
                Assert.Equal("0A0B0C0D0E", read.TagInfo.FriendlyString);
            }
        }

        [Fact]
        public void NoReaderOnThePortGivesNull()
        {
            // The line exists but nothing answers on it, so Connect gets no version reply.
            using (var reader = SimulatedReader.StartWithoutReader())
            using (var rfid = new Communicator())
            {
                Assert.Null(rfid.Connect(reader.PortName));
                Assert.False(rfid.IsConnected);
            }
        }

        [Fact]
        public void AReaderOfAnUnknownModelGivesNullAndReleasesThePort()
        {
            // This reader answers with a version that matches no command set, so Connect gives
            // null and must leave neither the connecting nor the connected state set.
            using (var reader = SimulatedReader.Start("version=LID999V1.00"))
            using (var rfid = new Communicator())
            {
                Assert.Null(rfid.Connect(reader.PortName));
                Assert.False(rfid.IsConnecting);
                Assert.False(rfid.IsConnected);
            }
        }

        [Fact]
        public void APortThatCannotOpenLeavesTheCommunicatorReadyForTheNextConnect()
        {
            using (var reader = SimulatedReader.Start(SimulatedReader.Example("l575.txt")))
            using (var rfid = new Communicator())
            {
                // A port name with no file behind it fails to open and the IOException reaches the
                // caller. IsConnecting is false afterwards, so the second Connect on the real port
                // succeeds.
                Assert.Throws<System.IO.IOException>(() => rfid.Connect(reader.PortName + "-missing"));
                Assert.False(rfid.IsConnecting);

                Assert.NotNull(rfid.Connect(reader.PortName));
                Assert.True(rfid.IsConnected);
            }
        }

        [Theory]
        // 57x with tag type and checksum; a decimal type (no checksum, odd length kept as text)
        [InlineData("l575.txt", "C000000000000000000000000000", "01 0102030405", "0102030405", 0x01)]
        [InlineData("l575.txt", "C000000000000000000000000000", "17 982000123456789", "982000123456789", 0x17)]
        // 57x without checksum (byte 6 0x04) and without tag type (byte 8 0x20): type 0x20
        [InlineData("l575.txt", "C000000000040020000000000000", "01 0102030405", "0102030405", 0x20)]
        // GR252: tag type, no checksum, in the CDC format
        [InlineData("gr252.txt", "80800000800000000000", "08 0123456789ABCDEF", "0123456789ABCDEF", 0x08)]
        public void ATypedTagArrivesAsTagRead(string example, string config, string typed, string friendly, byte type)
        {
            // The example's config line is replaced by the one under test.
            using (var reader = SimulatedReader.Start(With(example, "config=" + config)))
            using (var rfid = new Communicator())
            {
                TagReadEventArgs read = null;
                var arrived = new ManualResetEvent(false);
                rfid.TagRead += (sender, e) => { read = e; arrived.Set(); };
                rfid.Connect(reader.PortName);

                reader.Scan(typed);

                Assert.True(arrived.WaitOne(3000));
                Assert.Equal(friendly, read.TagInfo.FriendlyString);
                Assert.Equal(type, read.TagInfo.Type.Type);
            }
        }

        [Fact]
        public void NoTagReadWhenTheReaderSendsCodesElsewhere()
        {
            using (var reader = SimulatedReader.Start(SimulatedReader.Example("lid574.txt")))
            using (var rfid = new Communicator())
            {
                var arrived = new ManualResetEvent(false);
                rfid.TagRead += (sender, e) => arrived.Set();
                rfid.Connect(reader.PortName);

                // The lid574 example sends codes as a HID device, per the theory above, so nothing
                // should reach the COM port.
                reader.Scan("01 0102030405");

                // A false result means the wait ran the full second.
                Assert.False(arrived.WaitOne(1000));
            }
        }

        [Fact]
        public void SetSendCodesModeAndSendsCustomNameChangeThe57xConfig()
        {
            using (var reader = SimulatedReader.Start(SimulatedReader.Example("l575.txt")))
            using (var rfid = new Communicator())
            {
                Commandset set = rfid.Connect(reader.PortName);

                // Each setter writes the reader's config and returns true on success; the asserts
                // read the reader file back.
                Assert.True(set.SetSendCodesMode(rfid, Commandset.SendCodesMode.AsHIDDevice));
                // ToUpper makes the check indifferent to the case of the hex in the file, and only
                // the first 26 characters are compared.
                Assert.Equal("40000000000000400000000000", reader.Get("config").Substring(0, 26).ToUpper());
                Assert.True(set.SetSendsCustomName(rfid, true));
                // Turning custom names on changes the leading hex pair from 40 to 50, adding 0x10.
                Assert.Equal("50", reader.Get("config").Substring(0, 2));
                Assert.True(set.SetSendTagType(rfid, false));
                Assert.Equal("60", reader.Get("config").Substring(14, 2));

                // The properties are read again from the reader, so the asserts below reflect the
                // config as stored there.
                set.DoGetConfig(rfid);
                Assert.Equal(Commandset.SendCodesMode.AsHIDDevice, set.SendCodes);
                Assert.True(set.SendsCustomName);
                Assert.False(set.HasTagType);
            }
        }

        [Fact]
        public void SetSendCodesModeNoneTurnsThe6xxComOutputOff()
        {
            using (var reader = SimulatedReader.Start("version=L650665V2.00", "config=60"))
            using (var rfid = new Communicator())
            {
                Commandset set = rfid.Connect(reader.PortName);

                // None clears 0x20 from the one-byte config 60, giving 40, and AsUSBComPort sets
                // it again.
                Assert.True(set.SetSendCodesMode(rfid, Commandset.SendCodesMode.None));
                Assert.Equal("40", reader.Get("config"));
                Assert.True(set.SetSendCodesMode(rfid, Commandset.SendCodesMode.AsUSBComPort));
                Assert.Equal("60", reader.Get("config"));
            }
        }

        [Fact]
        public void SetSendCodesModeChangesTheLid574ConfigAndCdcFormat()
        {
            // The CDC format starts as "%I%n" so that the change to it can be seen.
            using (var reader = SimulatedReader.Start(With("lid574.txt", "format.cdc=%I%n")))
            using (var rfid = new Communicator())
            {
                Commandset set = rfid.Connect(reader.PortName);

                Assert.True(set.SetSendCodesMode(rfid, Commandset.SendCodesMode.AsUSBComPort));

                // Switching this reader to the COM port also rewrites its CDC format entry.
                Assert.Equal("00000000800000000000", reader.Get("config"));
                Assert.Equal("%t%M%I%r", reader.Get("format.cdc"));
                Assert.Equal(Commandset.SendCodesMode.AsUSBComPort, set.SendCodes);
                // The setter returns false for this reader, whose custom names the Gr252/Lid574
                // theory shows as disabled.
                Assert.False(set.SetSendsCustomName(rfid, true));
            }
        }
    }
}
