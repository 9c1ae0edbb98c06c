/*
 * Exercises CmdSum, which builds the settings wizard's reader commands and parses its replies. The
 * parse methods check the echoed command letter and the trailing OK before storing values. A
 * pending change raises a NewSett flag that reading the matching command property clears, so the
 * command is built once. A set reply with OK then becomes the current value.
 */
using HandheldSettings;
using Xunit;
using RESULT = Return.RESULT;

namespace Tests.HandheldSettings
{
    /// <summary>
    /// The reader protocol codec of the settings wizard: how it checks and stores the reader's
    /// replies, the bit fields of config, read list and time settings, and the format strings.
    /// </summary>
    public class CmdSumTests
    {
        [Theory]
        [InlineData("VLID574V1.06.00 MFDXB/ISO/ASK/TR PC_USB_GT_EXT_HR_BLE_\rOK\r", RESULT.COM_NO_ERROR, 106, 574)]
        [InlineData("VGR252V1.02.03\rOK\r", RESULT.COM_NO_ERROR, 102, 252)]
        [InlineData("VLID574V2.01\rOK\r", RESULT.CMD_VERSION_NOT_SUPPORTED, 201, -1)]
        [InlineData("VL575V7.01\rOK\r", RESULT.CMD_VERSION_NOT_SUPPORTED, 0, -1)]
        [InlineData("xVGR252V1.02.03\rOK\r", RESULT.ERROR, 0, -1)]
        [InlineData("VGR252V1.02.03\r", RESULT.PARAMETER_INVALID, 0, -1)]
        public void VersionReplyDecidesWhichReadersAreServed(string reply, RESULT expected, int firmware, int readerType)
        {
            CmdSum cs = new CmdSum();
            // From "VLID574V1.06.00" come type 574 and firmware 106. A wrong first letter gives
            // ERROR, a reply without OK gives PARAMETER_INVALID, and neither stores anything.
            Assert.Equal(expected, cs.CmdGetVersionResult(reply));
            Assert.Equal(firmware, cs.IFirmwareVersion);
            // FirmwareVersionKnown is set only when the reply is accepted, yet a firmware number
            // may still be parsed for an unsupported version, as 201 shows.
            Assert.Equal(expected == RESULT.COM_NO_ERROR, cs.FirmwareVersionKnown);
            Assert.Equal(readerType, cs.ReaderType);
        }

        [Fact]
        public void FormatTokensConvertBothWays()
        {
            CmdSum cs = new CmdSum();
            // Tokens map one to one, for example <TAB> to a tab, <SCN> to %N, <LF> to %n and <TTH>
            // to %t.
            Assert.Equal("%I\t%T%C%M%H%h%N%r%n%t", cs.FormatStringToReaderUsbCdc("<ID><TAB><TTT><TCC><MFC><IDH><IDHI><SCN><CR><LF><TTH>"));
            Assert.Equal("%I%n", cs.FormatStringToReaderUsbHid("<ID><ENTER>"));

            // %n reads as <LF> on USB CDC, as <ENTER> on USB HID and BLE; the reply's trailing \r is not kept.
            Assert.Equal(RESULT.COM_NO_ERROR, cs.CmdGetFormatStrUsbCdcResult("FC%I\t%N%n\rOK\r"));
            Assert.Equal(RESULT.COM_NO_ERROR, cs.CmdGetFormatStrUsbHidResult("FH%t%I%n\rOK\r"));
            Assert.Equal(RESULT.COM_NO_ERROR, cs.CmdGetFormatStrBleResult("FB%H%r\rOK\r"));
            Assert.Equal("<ID><TAB><SCN><LF>", cs.FormatStringToHumenUsbCdc());
            Assert.Equal("<TTH><ID><ENTER>", cs.FormatStringToHumenUsbHid());
            Assert.Equal("<IDH><CR>", cs.FormatStringToHumenBle());

            // A set command sends the pending string once; the echo without OK is not yet accepted.
            cs.CmdSetFormatStrBle = "%I%r";
            Assert.True(cs.FormatStrBleNewSett);
            Assert.Equal("fB%I%r\r", cs.CmdSetFormatStrBle);
            Assert.False(cs.FormatStrBleNewSett);
            // Without OK the reply is reported as CHECKSUM and the BLE format is not replaced.
            Assert.Equal(RESULT.CHECKSUM, cs.CmdSetFormatStrBleResult("fB%I%r\r"));
            Assert.Equal(RESULT.COM_NO_ERROR, cs.CmdSetFormatStrBleResult("fB%I%r\rOK\r"));
            Assert.Equal("<ID><CR>", cs.FormatStringToHumenBle());
        }

        [Fact]
        public void ConfigBitsAreReadAndSentAsHex()
        {
            CmdSum cs = new CmdSum();
            // The leading letter must be the command echo, and an x in its place gives ERROR.
            Assert.Equal(RESULT.ERROR, cs.CmdGetSettingsCResult("xC00000000000000000000\rOK\r"));
            Assert.Equal(RESULT.COM_NO_ERROR, cs.CmdGetSettingsCResult("CC0800080A90000000000\rOK\r"));
            Assert.True(cs.BoolConfigSaveIdCodes);
            Assert.True(cs.BoolConfigUseDateTime);
            Assert.True(cs.BoolConfigUseCustomNames);
            Assert.False(cs.BoolConfigShowOnlyCustomNameDisplay);
            Assert.False(cs.BoolConfigReadOnlyNewId);
            Assert.True(cs.BoolConfigShowLast);
            Assert.True(cs.BoolConfigSendCodeCDC);
            Assert.False(cs.BoolConfigSendCodeHidUsb);
            Assert.True(cs.BoolConfigSendCodeExp);
            Assert.True(cs.BoolConfigExpUseIt);
            Assert.True(cs.BoolConfigExpDisconAfterRead);

            cs.BoolConfigReadOnlyNewId = true;
            cs.BoolConfigSendCodeExp = false;
            Assert.True(cs.ConfigcNewSett);
            // Against the read data 0800080A9…, setting ReadOnlyNewId turns the fourth character
            // from 0 into 8. Clearing SendCodeExp turns the eighth from A into 8. The get reply's
            // leading C becomes c for a set.
            Assert.Equal("cC0808080890000000000\r", cs.CmdSetSettingsC);
            Assert.False(cs.ConfigcNewSett);

            // The reply's non-X characters become the current config.
            Assert.Equal(RESULT.COM_NO_ERROR, cs.CmdSetSettingsCResult("cC0808080890000000000\rOK\r"));
            Assert.True(cs.BoolConfigReadOnlyNewId);
            Assert.False(cs.BoolConfigSendCodeExp);
        }

        [Fact]
        public void ReadListBitsFollowTheCodeList()
        {
            CmdSum cs = new CmdSum();
            Assert.False(cs.BoolReadListPsk1);
            // The code list reply sets the code list flags, such as HdxRw, but the read list bits
            // stay false until a CR reply arrives.
            Assert.Equal(RESULT.COM_NO_ERROR, cs.CmdGetCodeListResult("UFFF0\rOK\r"));
            // no CR reply yet: nothing is enabled
            Assert.False(cs.BoolReadListPsk1);
            Assert.Equal(RESULT.COM_NO_ERROR, cs.CmdGetReadListResult("CR8200\rOK\r"));
            Assert.True(cs.BoolCodeListHdxRw);
            Assert.True(cs.BoolReadListPsk1);
            Assert.True(cs.BoolReadListIsoFdxB);
            Assert.False(cs.BoolReadListFecava);

            // two changes in one nibble (Fecava and Flex 7) add up
            cs.BoolReadListFecava = true;
            cs.BoolReadListEvrimexFlex7 = true;
            cs.BoolReadListHdxRo = true;
            Assert.True(cs.ConfigReadListNewSett);
            // Starting from 8200, Fecava and Flex 7 turn the second digit from 2 into 7 by adding
            // 4 and 1, and HdxRo turns the third from 0 into 2.
            Assert.Equal("cR8720\r", cs.CmdSetReadlist);
            Assert.False(cs.ConfigReadListNewSett);
            Assert.Equal(RESULT.COM_NO_ERROR, cs.CmdSetReadlistResult("cR8720\rOK\r"));
            Assert.True(cs.BoolReadListFecava);
            Assert.True(cs.BoolReadListEvrimexFlex7);
            Assert.True(cs.BoolReadListHdxRo);
        }

        [Fact]
        public void TimeSettingsAreBytesInHex()
        {
            CmdSum cs = new CmdSum();
            // A supported LID574 version is read before the time reply.
            cs.CmdGetVersionResult("VLID574V1.06.00\rOK\r");
            Assert.Equal(RESULT.COM_NO_ERROR, cs.CmdGetTimeSettResult("CT0A0F1E28050A\rOK\r"));
            // Each hex byte is one value, in the order of the asserts: 0A=10, 0F=15, 1E=30, 28=40,
            // 05=5, 0A=10.
            Assert.Equal(10, cs.ConfigShutdTAfterRead);
            Assert.Equal(15, cs.ConfigTriggerTime);
            Assert.Equal(30, cs.ConfigBuzzerTime);
            Assert.Equal(40, cs.ConfigVibrateTime);
            Assert.Equal(5, cs.ConfigCNBuzzerTime);
            Assert.Equal(10, cs.ConfigCNVibrateTime);

            cs.ConfigBuzzerTime = 200;
            // 200 is C8 in hex and replaces 1E in the third byte, and the rest is sent unchanged.
            Assert.Equal("cT0A0FC828050A\r", cs.CmdSetTimeSett);
            Assert.Equal(RESULT.COM_NO_ERROR, cs.CmdSetTimeSettResult("cT0A0FC828050A\rOK\r"));
            Assert.Equal(200, cs.ConfigBuzzerTime);
        }

        [Fact]
        public void MemoryStateGivesSizeAndUsedShare()
        {
            CmdSum cs = new CmdSum();
            Assert.Equal(RESULT.COM_NO_ERROR, cs.CmdGetMemoryStatusResult("A00001000000000400\rOK\r"));
            Assert.Equal(65536, cs.MemoryStateSize);
            Assert.Equal(1024, cs.MemoryStateUsed);
            // The used share is 1024 / 65536 = 0.015625, a fraction rather than a value times 100.
            Assert.Equal(0.015625m, cs.MemoryUsedPercentage);
        }
    }
}
