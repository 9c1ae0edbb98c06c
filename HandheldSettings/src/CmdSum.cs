/*
 * Builds the ASCII commands for a handheld tag reader and parses its replies, keeping a cached
 * copy of each setting the reader reports. Each setting goes through the same cycle: a CmdGet
 * property gives the text to send, and the matching Result method checks the reply for "OK\r". It
 * then strips the echo and terminator, stores the payload, and a Known flag marks the cache as
 * valid. The Bool and int setting properties read bits from those caches but write bits into
 * separate pending strings, which the CmdSet getters wrap into commands while clearing their
 * NewSett flags. Format strings are translated between the reader's percent codes and bracketed
 * tags for people, and no method here sends or receives anything itself.
 */
using System;
using System.Text;
using System.Linq;
using HID;

namespace HandheldSettings
{
    class CmdSum
    {
        #region "Constant and HR-ID numbers commands"

        // Constant commands
        // Format Strings reader section
        private const string GT_TAG_TYPE_HEX_READER = "%t";
        /// <summary>
        /// Percent codes as the reader stores them in a format string; each has a bracketed
        /// counterpart below, and the two translators swap them with plain substring replacement.
        /// </summary>
        private const string GT_TAG_TYPE_TEXT_READER = "%T";
        private const string GT_COUNTRY_CODE_READER = "%C";
        private const string GT_MANUFAC_CODE_READER = "%M";
        private const string GT_ID_CODE_READER = "%I";
        private const string GT_HEX_ISO_READER = "%H";
        private const string GT_HEX_INV_ISO_READER = "%h";
        /// <summary>
        /// String.Replace compares ordinally and case-sensitively, so %N and %n, %T and %t, %H and
        /// %h are separate codes and never replace each other.
        /// </summary>
        private const string GT_CUSTOM_NAME_READER = "%N";
        private const string GT_NEW_LINE_READER = "%n";
        private const string GT_LINE_SIZE_READER = "%L";
        private const string GT_OUTLINE_READER = "%O";
        private const string GT_CR_READER = "%r";
        /// <summary>
        /// Same text as GT_NEW_LINE_READER. When writing, both &lt;ENTER&gt; and &lt;LF&gt; become
        /// %n, while reading maps %n back to &lt;LF&gt; for USB CDC and to &lt;ENTER&gt; for USB
        /// HID and BLE, so the tag shown depends on the channel, not on what was typed.
        /// </summary>
        private const string GT_LF_READER = "%n";
        /// <summary>
        /// A literal tab character, not a percent code, so a tab already in a reader format string
        /// is displayed as &lt;TAB&gt; and &lt;TAB&gt; is written back as a real tab.
        /// </summary>
        private const string GT_TAB_READER = "\t";

        // Format Strings HR section
        public const string GT_TAG_TYPE_HEX_HUMEN = "<TTH>";
        /// <summary>
        /// Bracketed tags shown to people in place of the percent codes; they are matched
        /// literally, so a tag typed with other spelling or case stays unconverted in both
        /// directions.
        /// </summary>
        public const string GT_TAG_TYPE_TEXT_HUMEN = "<TTT>";
        public const string GT_COUNTRY_CODE_HUMEN = "<TCC>";
        public const string GT_MANUFAC_CODE_HUMEN = "<MFC>";
        public const string GT_ID_CODE_HUMEN = "<ID>";
        public const string GT_HEX_ISO_HUMEN = "<IDH>";
        /// <summary>
        /// No tag text contains another one; for example "&lt;ID&gt;" and "&lt;IDH&gt;" cannot
        /// match inside "&lt;IDHI&gt;" because each ends with '&gt;', so the order of the Replace
        /// calls does not change the result.
        /// </summary>
        public const string GT_HEX_INV_ISO_HUMEN = "<IDHI>";
        public const string GT_CUSTOM_NAME_HUMEN = "<SCN>";
        public const string GT_NEW_LINE_HUMEN = "<ENTER>";
        /// <summary>
        /// Replaced as whole literal text including the letters XX, so only this exact placeholder
        /// turns into %L or %O; a tag edited to carry real digits stays as typed.
        /// </summary>
        public const string GT_LINE_SIZE_HUMEN = "<LS:XX>";
        public const string GT_OUTLINE_HUMEN = "<LO:XX>";
        /// <summary>
        /// Unlike the tags above these three are private; %r and the tab map to them in both
        /// directions for every channel.
        /// </summary>
        private const string GT_CR_HUMEN = "<CR>";
        private const string GT_LF_HUMEN = "<LF>";
        private const string GT_TAB_HUMEN = "<TAB>";

        /// <summary>
        /// Each Known flag is set once the matching reply has been parsed or a value was assigned
        /// through a setter, and no code in this class sets one back to false; the bit getters
        /// return -1 while their flag is still false.
        /// </summary>
        private bool bFirmwareVersionKnown = false; // status flag prevent reading value several times
        private bool bBootloaderVersionKnown = false; // status flag prevent reading value several times
        private bool bCodeSumVersionKnown = false; // status flag prevent reading value several times
        private bool bFormatStrLcdKnown = false; // status flag prevent reading value several times
        private bool bFormatStrUsbCdcKnown = false; // status flag prevent reading value several times
        private bool bFormatStrUsbHidKnown = false; // status flag prevent reading value several times
        private bool bFormatStrBleKnown = false; // status flag prevent reading value several times
        /// <summary>
        /// bConfigUKnown guards the code list used by GetReadlistPossible, bConfigCKnown guards
        /// GetSettingC and bConfigReadlistKnown guards GetReadlist.
        /// </summary>
        private bool bConfigUKnown = false;
        private bool bConfigCKnown = false;
        private bool bConfigReadlistKnown = false;
        private bool bConfigTimeSettKnown = false;
        private bool bMemStateKnown = false;

        /// <summary>
        /// NewSett flags mark a pending value that changed since the last send: SetReadlist,
        /// SetSettingC, SetTimeSettings and the format-string setters raise them, and the CmdSet
        /// getters lower them while building the command text.
        /// </summary>
        private bool bConfigcNewSett = false;
        private bool bConfigReadListNewSett = false;
        private bool bConfigTimeSettNewSett = false;
        private bool bFormatStrLcdNewSett = false;
        private bool bFormatStrUsbCdcNewSett = false;
        private bool bFormatStrUsbHidNewSett = false;
        private bool bFormatStrBleNewSett = false;
        private bool bExpansionNewSett = false;

        private AsciiHid m_AsciiHid = new AsciiHid();

        /// <summary>
        /// Version text after the echoed 'V', with every "OK\r" removed; it is only written after
        /// Lid57xCheckVersionSupported accepts it, so ReaderType and ReaderReadlist see either a
        /// supported model or nothing.
        /// </summary>
        private string strFirmwareVersion = "";
        /// <summary>
        /// Three-digit firmware number such as 106, set from the version reply;
        /// CmdSetTimeSettResult uses it to choose a readback of 12 or 8 characters.
        /// </summary>
        private int iFirmwareVersion = 0;
        private string strBootloaderVersion = "";
        private string strCodeSumVersion = "";
        private string strReaderSerialNum = "";
        private string strFormatStrLcd = "";
        private string strFormatStrUsbCdc = "";
        private string strFormatStrUsbHid = "";
        private string strFormatStrBle = "";
        /// <summary>
        /// Caches of what the reader last reported or confirmed, stored without the command echo
        /// and without "OK\r"; the bit and timer getters index straight into these strings.
        /// </summary>
        private string strConfigU = "";
        private string strConfigC = "";
        private string strConfigReadlist = "";
        private string strConfigTimeSett = "";
        /// <summary>
        /// Pending strings hold one hex character per nibble position: 4 for the readlist, 20 for
        /// config C and 8 for time settings (10 after a version of 106 or higher). The 'X' runs are
        /// placeholders that the Get Result parsers overwrite with the reader's own values.
        /// </summary>
        private string strConfigReadlistNewSett = "XXXX";
        private string strConfigcNewSett = "XXXXXXXXXXXXXXXXXXXX";
        private string strConfigTimeSettNewSett = "XXXXXXXX";
        /// <summary>
        /// Pending format strings stay empty until their setter runs, so reading a CmdSetFormatStr
        /// getter before that yields just the two letters and '\r', for example "fL\r".
        /// </summary>
        private string strFormatStrLcdNewSett = "";
        private string strFormatStrUsbCdcNewSett = "";
        private string strFormatStrUsbHidNewSett = "";
        private string strFormatStrBleNewSett = "";
        /// <summary>
        /// Memory reply without its first character and "OK\r"; MemoryStateSize and MemoryStateUsed
        /// read two eight-digit hex fields from fixed offsets in it.
        /// </summary>
        private string strMemState = "";
        /// <summary>
        /// Matched as substrings of the version text, so an entry is accepted wherever it appears;
        /// "L574V" and "LID574V" need separate entries because neither contains the other.
        /// </summary>
        private string[] m_supportedHardwareVersions = {"GR252V", "L574V", "LID574V", "L674V", "LID674V"}; // add new supported reader versions in the array members
        /// <summary>
        /// The first character after the first 'V' must lie in this range, compared as chars:
        /// "1.06" gives '1' and passes, "2.00" gives '2' and is rejected.
        /// </summary>
        private char m_minimumMajorVersion = '0';
        private char m_maximumMajorVersion = '1';
        /// <summary>
        /// Matched by substring against the whole raw code sum reply in
        /// Lid57xCheckCodeSumSupported.
        /// </summary>
        private string[] m_supportedCodeSumVersions = { "VCS1.0.0" }; // add new supported reader codesum versions in the array members

        public bool FirmwareVersionKnown
        {
            get { return bFirmwareVersionKnown; }
        }

        public bool BootloaderVersionKnown
        {
            get { return bBootloaderVersionKnown; }
        }

        public bool CodeSumVersionKnown
        {
            get { return bCodeSumVersionKnown; }
        }

        public bool FormatStrLcdKnown
        {
            get { return bFormatStrLcdKnown; }
        }

        public bool FormatStrUsbCdcKnown
        {
            get { return bFormatStrUsbCdcKnown; }
        }

        public bool FormatStrUsbHidKnown
        {
            get { return bFormatStrUsbHidKnown; }
        }

        public bool FormatStrBleKnown
        {
            get { return bFormatStrBleKnown; }
        }

        public bool ConfigUKnown
        {
            get { return bConfigUKnown; }
        }

        public bool ConfigCknown
        {
            get { return bConfigCKnown; }
        }

        public bool ConfigReadlistKnown
        {
            get { return bConfigReadlistKnown; }
        }

        public bool ConfigTimeSettKnown
        {
            get { return bConfigTimeSettKnown; }
        }

        public bool MemStateKnown
        {
            get { return bMemStateKnown; }
        }

        public bool ConfigcNewSett
        {
            get { return bConfigcNewSett; }
        }

        public bool ConfigReadListNewSett
        {
            get { return bConfigReadListNewSett; }
        }

        public bool ConfigTimeSettNewSett
        {
            get { return bConfigTimeSettNewSett; }
        }

        public bool FormatStrLcdNewSett
        {
            get { return bFormatStrLcdNewSett; }
        }

        public bool FormatStrUsbCdcNewSett
        {
            get { return bFormatStrUsbCdcNewSett; }
        }

        public bool FormatStrUsbHidNewSett
        {
            get { return bFormatStrUsbHidNewSett; }
        }

        public bool FormatStrBleNewSett
        {
            get { return bFormatStrBleNewSett; }
        }

        public bool ExpansionNewSett
        {
            get { return bExpansionNewSett; }
        }

        /// <summary>
        /// Only replies naming LID574, LID674 or GR252 change this value; for other models it keeps
        /// what it had, 0 at the start.
        /// </summary>
        public int IFirmwareVersion
        {
            get { return iFirmwareVersion; }
        }

        public string StrFirmwareVersion
        {
            get { return strFirmwareVersion; }
        }

        public string StrBootloaderVersion
        {
            get { return strBootloaderVersion; }
        }

        public string StrCodeSumVersion
        {
            get { return strCodeSumVersion; }
        }

        /// <summary>
        /// Returns -1 until a supported version reply has been stored. Otherwise it takes the digits
        /// of the model part before the first 'V', so "L574V1.02...", "LID574V1.06..." give 574
        /// and "GR252V1.01..." gives 252.
        /// </summary>
        public int ReaderType
        {
            get
            {
                int iReaderType = -1;

                // Where(char.IsDigit) keeps every digit of the model part whatever its position,
                // so "LID674" gives 674. A model part without digits makes int.Parse throw
                // FormatException, and one with more digits than an int holds throws
                // OverflowException.
                if (bFirmwareVersionKnown)
                {
                    // splitt the reader response row by seperator
                    // "OK\rGR252V1.01.094 MFDXB/ISO/ASK/TR PC_USB_GT_EXT_HR_BLE_\r"
                    //       |<------I------>|<-------------------II--------------->"

                    // split to I along seperator "V" -> "GR252"
                    // take away the model letters and keep the reader type number
                    iReaderType = int.Parse(new string(strFirmwareVersion.Split(new char[] { 'V' })[0].Where(char.IsDigit).ToArray()));
                    return iReaderType;
                }
                return iReaderType;
            }
        }

        public READER_READLIST_TYPE ReaderReadlist
        {
            get
            {
                READER_READLIST_TYPE readerType = READER_READLIST_TYPE.UNKNOWN;
                // iPossSign is the index of the readlist letter in the stored version text: 13 for
                // GR252 and 14 for LID574 or LID674; any other model keeps 0, so the switch then
                // sees the first character of the version text.
                int iPossSign = 0;

                if (bFirmwareVersionKnown)
                {
                    if (strFirmwareVersion.Contains("GR252"))
                        iPossSign = 13;
                    if (strFirmwareVersion.Contains("LID574"))
                        iPossSign = 14;
                    if (strFirmwareVersion.Contains("LID674"))
                        iPossSign = 14;
                    // The index is used without a length check, so a version text no longer than
                    // the chosen index throws IndexOutOfRangeException here.
                    switch (strFirmwareVersion[iPossSign])
                    {
                        case 't' : readerType = READER_READLIST_TYPE.EVRIMEX; break;
                        case 'i' : readerType = READER_READLIST_TYPE.ISO; break;
                        case 'a' : readerType = READER_READLIST_TYPE.ASK; break;
                        case 'm' : readerType = READER_READLIST_TYPE.MULTI; break;
                        // Any other character, upper-case letters included, leaves UNKNOWN; this
                        // switch never returns CUSTOM.
                        default: break;
                    }
                }
                return readerType;
            }
        }

        /// <summary>
        /// Two stages: the version must contain one of m_supportedHardwareVersions, then the
        /// character after its first 'V' must fall within
        /// m_minimumMajorVersion..m_maximumMajorVersion. Example: "LID574V1.06.012" contains
        /// "LID574V", splitting at 'V' gives "1.06.012", and '1' lies between '0' and '1', so the
        /// result is true.
        /// </summary>
        private bool Lid57xCheckVersionSupported(string version)
        {
            bool supported = false;
            foreach (string variant in m_supportedHardwareVersions)
            {
                // Check if the hardware is supported 
                if (version.Contains(variant))
                    supported = true;
            }
            if (supported)
            {
                // The single | in the test below evaluates both comparisons; each side repeats the
                // same split and reads the same character.
                try
                {
                    // Check the majorversion of the firmware is supported by the PC software
                    if ((version.Split(new char[] { 'V' })[1][0] < m_minimumMajorVersion) | (version.Split(new char[] { 'V' })[1][0] > m_maximumMajorVersion))
                    {
                        supported = false;
                    }
                }
                catch
                {
                    // Reached when nothing follows the first 'V', because index [1][0] of the
                    // split then throws; such a version counts as unsupported instead of failing
                    // the caller.
                    supported = false;
                }
            }

            return supported;
        }

        /// <summary>
        /// Substring test only: any reply containing one of m_supportedCodeSumVersions passes,
        /// whatever text surrounds it.
        /// </summary>
        private bool Lid57xCheckCodeSumSupported(string version)
        {
            bool supported = false;
            foreach (string variant in m_supportedCodeSumVersions)
            {
                // Check if the hardware is supported 
                if (version.Contains(variant))
                    supported = true;
            }
            return supported;
        }
        #endregion

        #region"Read firmware version section"
        // Check communication with LID 57x command
        // Return "OK//r"
        public string CmdTestConnection
        {
            // A bare carriage return with no command letter, so the reply can only be checked for
            // "OK\r".
            get { return "\r"; }
        }

        public Return.RESULT CmdTestConnectionResult(string strResult)
        {
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;

            // Any reply containing "OK\r" anywhere counts as a working connection; nothing is
            // stored.
            if (strResult.Contains("OK" + '\r'))
            {
                eReturn = Return.RESULT.COM_NO_ERROR;
            }
            return eReturn;
        }
        #endregion

        #region"Read firmware and HW version section"
        // Lid57x firmware commands
        public char CmdVersion
        {
            // The same 'V' is the command letter and the echo that CmdGetVersionResult expects as
            // the first reply character.
            get { return 'V'; }
        }

        public string CmdGetVersion
        {
            get { return CmdVersion + "\r"; }
        }

        // Return "OK//r"
        public Return.RESULT CmdGetVersionResult(string strVersion)
        {
            // Requires a non-empty reply with "OK\r" that starts with the echoed 'V'; the firmware
            // text is everything after that first character with each "OK\r" removed, so a
            // carriage return before OK stays in it. Returns ERROR when the first character
            // differs, PARAMETER_INVALID without "OK\r", and CMD_VERSION_NOT_SUPPORTED for a model
            // or major version outside the lists.
            Return.RESULT eReturn;
            if ((strVersion.Length > 0) & strVersion.Contains("OK" + '\r'))
            {
                // check if string length is not zero        
                // check if first character is correct
                if (strVersion[0] == CmdVersion)
                {
                    // get firmware version
                    string strFirmware = strVersion.Substring(1).Replace("OK" + '\r', "");

                    // The three model checks run one after another and are not exclusive, so a
                    // later match would overwrite the number from an earlier one. Each block
                    // removes the model prefix and all dots, then parses the first three
                    // characters.
                    if (strFirmware.Contains("LID574"))
                    {
                        // Example: "LID574V1.06.012 ..." becomes "106012 ..." and its first three
                        // characters give 106; for GR252, "GR252V1.01.094" gives 101. Fewer than
                        // three characters left makes Substring throw, and a letter among them
                        // makes Int32.Parse throw.
                        string subStr = strFirmware.Replace("LID574V", "").Replace(".", "");
                        subStr = subStr.Substring(0, 3);
                        iFirmwareVersion = Int32.Parse(subStr);
                    }

                    if (strFirmware.Contains("LID674"))
                    {
                        string subStr = strFirmware.Replace("LID674V", "").Replace(".", "");
                        subStr = subStr.Substring(0, 3);
                        iFirmwareVersion = Int32.Parse(subStr);
                    }

                    if (strFirmware.Contains("GR252"))
                    {
                        string subStr = strFirmware.Replace("GR252V", "").Replace(".", "");
                        subStr = subStr.Substring(0, 3);
                        iFirmwareVersion = Int32.Parse(subStr);
                    }

                    // This runs before the support check and replaces the whole pending
                    // time-settings string with 10 'X' characters, discarding any pending timer
                    // edits; below 106 the template is left as it was.
                    if (iFirmwareVersion >= 106)
                    {
                        strConfigTimeSettNewSett = "XXXXXXXXXX";
                    }

                    // The number parsed above is kept even when this check fails; only an accepted
                    // version updates strFirmwareVersion and FirmwareVersionKnown.
                    if (Lid57xCheckVersionSupported(strFirmware))
                    {
                        bFirmwareVersionKnown = true; // set actual values as known                        
                        strFirmwareVersion = strFirmware; // save actual values
                        eReturn = Return.RESULT.COM_NO_ERROR;
                    }
                    else
                    {
                        eReturn = Return.RESULT.CMD_VERSION_NOT_SUPPORTED;
                    }
                }
                else
                {
                    eReturn = Return.RESULT.ERROR;
                }
            }
            else
            {
                eReturn = Return.RESULT.PARAMETER_INVALID;
            }
            return eReturn;
        }
        #endregion

        #region"Read boot loader version section"
        // Lid57x boot loader version
        public string CmdGetBootVersion
        {
            // Two letters, "VB", so the boot loader reply is recognised by that pair and not by a
            // single echo character.
            get { return "VB\r"; } // "VB\r"
        }

        // Return "OK//r"
        public Return.RESULT CmdGetBootResult(string strBootVersion)
        {
            // Any non-empty reply containing both "OK\r" and "VB" anywhere is accepted, and the
            // whole raw reply, echo and terminator included, becomes StrBootloaderVersion; no
            // version range is checked here.
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;

            // check if string length is not zero and has minimum length        
            if ((strBootVersion.Length > 0) & strBootVersion.Contains("OK" + '\r'))
            {
                // check if first character are correct
                if (strBootVersion.Contains("VB"))
                {
                    bBootloaderVersionKnown = true; // set actual values as known
                    strBootloaderVersion = strBootVersion; // save actual values
                    eReturn = Return.RESULT.COM_NO_ERROR;
                }
                else
                {
                    eReturn = Return.RESULT.ERROR;
                }
            }
            return eReturn;
        }
        #endregion

        #region"Read code sum version section"
        // Lid57x code sum version
        public string CmdGetCSVersion
        {
            // Two letters, "VC"; the reply is matched by this pair and then against
            // m_supportedCodeSumVersions.
            get { return "VC\r"; }
        }

        // Return "OK//r"
        public Return.RESULT CmdGetCSVersionResult(string strComSumVersion)
        {
            // Same shape as the boot loader parser plus a support check: the raw reply is stored
            // only when it contains a listed code sum version, otherwise CMD_VERSION_NOT_SUPPORTED
            // is returned and nothing changes.
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;

            // check if string length is not zero and has minimum length        
            if ((strComSumVersion.Length > 0) & strComSumVersion.Contains("OK" + '\r'))
            {
                // check if first character are correct
                if (strComSumVersion.Contains("VC"))
                {
                    if (Lid57xCheckCodeSumSupported(strComSumVersion))
                    {
                        bCodeSumVersionKnown = true; // set actual values as known
                        strCodeSumVersion = strComSumVersion; // save actual values
                        eReturn = Return.RESULT.COM_NO_ERROR;
                    }
                    else
                    {
                        eReturn = Return.RESULT.CMD_VERSION_NOT_SUPPORTED;
                    }
                }
                else
                {
                    eReturn = Return.RESULT.ERROR;
                }
            }
            return eReturn;
        }
        #endregion


        #region "Reset reader section"
        // Lid57x reset reader instant
        // Return "X//rOK//r......V) MFDXB/ISO/ASK/TR PC_USB_GT_EXT_HR//r"
        public char CmdResetReader
        {
            // Upper-case 'X' resets; lower-case 'x' in CmdRestartReader is the separate restart
            // command, and each Result method looks for its own letter.
            get { return 'X'; }
        }

        public string CmdDoResetReader
        {
            get { return CmdResetReader + "\r"; }
        }

        public Return.RESULT CmdDoResetReaderResult(string strResult)
        {

            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;

            // Success needs the echo letter directly followed by "OK\r" somewhere in the reply;
            // whatever the reader prints after that is not examined.
            if (strResult.Contains(CmdResetReader + "OK" + '\r'))
            {
                eReturn = Return.RESULT.COM_NO_ERROR;
            }
            return eReturn;
        }
        #endregion

        #region "Restart reader section"
        // Lid57x restart reader
        // Return "X//rOK//r......V) MFDXB/ISO/ASK/TR PC_USB_GT_EXT_HR//r"
        public char CmdRestartReader
        {
            // Contains is case-sensitive, so a reply echoing upper-case 'X' does not satisfy the
            // restart check below.
            get { return 'x'; }
        }

        public string CmdDoRestartReader
        {
            get { return CmdRestartReader + "\r"; }
        }

        public Return.RESULT CmdDoRestartReaderResult(string strResult)
        {

            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;

            if (strResult.Contains(CmdRestartReader + "OK" + '\r'))
            {
                eReturn = Return.RESULT.COM_NO_ERROR;
            }
            return eReturn;
        }
        #endregion

        #region"Read serial number section"
        // Lid57x reader serial number
        public char CmdSerialNumber
        {
            // 'G' is both the command and the letter CmdGetSerialNumberResult looks for in the
            // reply.
            get { return 'G'; }
        }

        public string CmdGetSerialNumber
        {
            get { return CmdSerialNumber + "\r"; }
        }

        // Return "OK//r"
        public Return.RESULT CmdGetSerialNumberResult(string strResult)
        {
            // The 'G' test matches anywhere in the reply, not only at the start. The serial number
            // is the reply minus its first character and every "OK\r", so "G12345\rOK\r" is stored
            // as "12345\r" with the line ending kept.
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;

            // check if string length is not zero        
            if ((strResult.Length > 0) & strResult.Contains("OK" + '\r'))
            {
                // check if first character is correct
                if (strResult.Contains(CmdSerialNumber))
                {
                    strReaderSerialNum = strResult.Substring(1).Replace("OK" + '\r', "");
                    eReturn = Return.RESULT.COM_NO_ERROR;
                }
                else
                {
                    eReturn = Return.RESULT.ERROR;
                }
            }
            return eReturn;
        }
        #endregion

        #region "Read date time from reader section"
        // Lid57x handheld commands
        // Set Full Date and Time
        public char CmdDateTimeFullRead
        {
            // Upper-case 'D' reads the reader's date and time; lower-case 'd' below writes it.
            get { return 'D'; }
        }

        public char CmdDataTimeFullWrite
        {
            // CmdSetDateTimeFull puts this letter first and CmdSetDateTimeFullResult looks for it
            // in the echo.
            get { return 'd'; }
        }

        // Return "DYYMMDDhhmmss//rOK//r"
        public string CmdGetDateTimeFull
        {
            get
            {
                return CmdDateTimeFullRead + "\r";
            }
        }

        /// <summary>
        /// Checks only that a 'D' and "OK\r" appear in the reply; the date and time it carries are
        /// neither parsed nor stored.
        /// </summary>
        public Return.RESULT CmdGetDateTimeFullResult(string strResult)
        {
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;

            if (strResult.Contains(CmdDateTimeFullRead) & strResult.Contains("OK" + '\r'))
            {
                eReturn = Return.RESULT.COM_NO_ERROR;
            }
            return eReturn;
        }
        #endregion

        #region"Set date time from PC section"
        // Lid57x handheld commands
        // "d(Second-00-59)(Minute-00-59)(Hour-6hmode-00-23 or 12hmode_01-12)(Day-01-31)(Month-01-12)(Year-00-99)0d
        // Example Ss = 00, Mm = 34, Hh = 10, DD = 09, MM = 04, YY = 11//r = dss34100904110d//r
        public string CmdSetDateTimeFull
        {
            get
            {
                // Uses DateTime.Now, the PC's local clock at the moment the getter runs, so each
                // read gives a fresh value. Fields follow as seconds, minutes, hours (00 to 23
                // from DateTime.Hour), day, month and year, each two zero-padded digits; the year
                // keeps the third and fourth digits of its four-digit form. Example: 10:34:05
                // starts the text with "d053410".
                DateTime aTime = DateTime.Now;
                StringBuilder strBuild = new StringBuilder();
                strBuild.Append(CmdDataTimeFullWrite);
                // Seconds                
                strBuild.Append(aTime.Second.ToString("d2"));
                // Minuts                
                strBuild.Append(aTime.Minute.ToString("d2"));
                // Hours
                strBuild.Append(aTime.Hour.ToString("d2"));
                // Days
                strBuild.Append(aTime.Day.ToString("d2"));
                // Months
                strBuild.Append(aTime.Month.ToString("d2"));
                // Years
                strBuild.Append(aTime.Year.ToString().Substring(2, 2));
                // End char
                strBuild.Append("\r");
                return strBuild.ToString();
            }
        }

        /// <summary>
        /// Checks only that a 'd' and "OK\r" occur anywhere in the reply; the echoed digits are not
        /// compared with what was sent.
        /// </summary>
        public Return.RESULT CmdSetDateTimeFullResult(string strResult)
        {
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;
            // "dss34100904110d//rOK//r"

            if (strResult.Contains(CmdDataTimeFullWrite) & strResult.Contains("OK" + '\r'))
            {
                eReturn = Return.RESULT.COM_NO_ERROR;
            }
            return eReturn;
        }
        #endregion

        #region"Format Strings section"
        #region "Read Format Strings section"
        // ASCII commands GR251
        // Read Format String LCD
        public string CmdGetFormatStrLcd
        {
            // "FL" asks for the LCD format string; the other channels use FC, FH and FB, and
            // writing uses the lower-case f forms.
            get { return "FL\r"; } // "FL\r"
        }

        //  Return "fLFormat String\rOK\r"
        public Return.RESULT CmdGetFormatStrLcdResult(string strResult)
        {
            // Needs "FL" anywhere plus "OK\r"; the stored text drops the first two characters as
            // the echo and removes every "OK\r". Unlike the USB and BLE parsers it keeps a
            // trailing '\r', and it does not set FormatStrLcdKnown, which only the setter and
            // CmdSetFormatStrLcdResult do.
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;

            // check if string length is not zero
            if ((strResult.Length > 0) & strResult.Contains("OK" + '\r'))
            {
                // check if first character is correct
                if (strResult.Contains("FL"))
                {
                    strFormatStrLcd = strResult.Substring(2).Replace("OK" + '\r', "");
                    eReturn = Return.RESULT.COM_NO_ERROR;
                }
                else
                {
                    eReturn = Return.RESULT.ERROR;
                }
            }
            return eReturn;
        }

        // Read Format String USB CDC
        public string CmdGetFormatStrUsbCdc
        {
            get { return "FC\r"; }// "FC\r"
        }

        //  Return "fCFormat String\rOK\r"
        public Return.RESULT CmdGetFormatStrUsbCdcResult(string strResult)
        {
            // Example: "FC%I%n\rOK\r" loses "FC", then "OK\r", then the trailing '\r', leaving
            // "%I%n". FormatStrUsbCdcKnown is not set by this parser.
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;

            // check if string length is not zero        
            if ((strResult.Length > 0) & strResult.Contains("OK" + '\r'))
            {
                 // check if first character is correct
                if (strResult.Contains("FC"))
                {
                    strFormatStrUsbCdc = strResult.Substring(2).Replace("OK" + '\r', "").TrimEnd('\r');
                    eReturn = Return.RESULT.COM_NO_ERROR;
                }
                else
                {
                    eReturn = Return.RESULT.ERROR;
                }
            }
            return eReturn;
        }

        // Read Format String USB HID
        public string CmdGetFormatStrUsbHid
        {
            get { return "FH\r"; }// "FH\r"
        }

        // Return "fHFormat String\rOK\r"
        public Return.RESULT CmdGetFormatStrUsbHidResult(string strResult)
        {
            // Same steps as the USB CDC parser with the "FH" echo; the stored text is what
            // FormatStringToHumenUsbHid converts.
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;

            // check if string length is not zero        
            if ((strResult.Length > 0) & strResult.Contains("OK" + '\r'))
            {
                // check if first character is correct
                if (strResult.Contains("FH"))
                {
                    strFormatStrUsbHid = strResult.Substring(2).Replace("OK" + '\r', "").TrimEnd('\r');
                    eReturn = Return.RESULT.COM_NO_ERROR;
                }
                else
                {
                    eReturn = Return.RESULT.ERROR;
                }
            }
            return eReturn;
        }

        // Read Format String BLE
        public string CmdGetFormatStrBle
        {
            get { return "FB\r"; }// "FB\r"
        }

        //  Return "fBFormat String\rOK\r"
        public Return.RESULT CmdGetFormatStrBleResult(string strResult)
        {
            // Same steps with the "FB" echo for the BLE format string.
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;

            // check if string length is not zero        
            if ((strResult.Length > 0) & strResult.Contains("OK" + '\r'))
            {
                 // check if first character is correct
                if (strResult.Contains("FB"))
                {
                    strFormatStrBle = strResult.Substring(2).Replace("OK" + '\r', "").TrimEnd('\r');
                    eReturn = Return.RESULT.COM_NO_ERROR;
                }
                else
                {
                    eReturn = Return.RESULT.ERROR;
                }
            }
            return eReturn;
        }
        #endregion

        #region "Set Format Strings section"
        //Set Format String LCD
        public string CmdSetFormatStrLcd
        {
            // Builds "fL" + pending text + '\r' and clears bFormatStrLcdNewSett in the same read,
            // so a second read still returns the text but no longer reports a pending change.
            get
            {
                string strCmd = "fL" + strFormatStrLcdNewSett + '\r';
                bFormatStrLcdNewSett = false;
                return strCmd;
            }
            // Assigning updates the cache and the pending copy together and marks the value known
            // and pending before the reader has confirmed it. The value is stored without
            // conversion, and FormatStringToHumenLcd later reads the cache as reader codes.
            set
            {
                bFormatStrLcdNewSett = true; // save change for backup experation.bin usage
                bFormatStrLcdKnown = true; // set actual values as known
                strFormatStrLcd = value; // save actual values
                strFormatStrLcdNewSett = value;               
            }
        }

        /// <summary>
        /// Needs "fL" and a '\r'; without "OK\r" it returns CHECKSUM and the cache keeps the
        /// setter's value. On success the echo is cut as two characters, every "OK\r" removed and
        /// the rest stored, trailing '\r' included.
        /// </summary>
        public Return.RESULT CmdSetFormatStrLcdResult(string strResult)
        {
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;
            // "FLXXXXXXX...%N%n+SOK\r"

            if (strResult.Contains("fL") & strResult.Contains('\r'))
            {
                if (strResult.Contains("OK" + '\r'))
                {
                    string strReadBack = strResult.Substring(2);
                    strReadBack = strReadBack.Replace("OK" + '\r', "");
                    strFormatStrLcd = strReadBack; // save actual values
                    bFormatStrLcdKnown = true; // set actual values as known
                    eReturn = Return.RESULT.COM_NO_ERROR;
                }
                else
                {
                    eReturn = Return.RESULT.CHECKSUM;
                }
            }
            return eReturn;
        }


        //Set Format String USB CDC
        public string CmdSetFormatStrUsbCdc
        {
            // Same pattern as the LCD command with "fC"; each read of the getter clears
            // bFormatStrUsbCdcNewSett.
            get
            {
                string strCmd = "fC" + strFormatStrUsbCdcNewSett + '\r';
                bFormatStrUsbCdcNewSett = false;
                return strCmd;
            }
            // Updates cache and pending copy together, like the LCD setter.
            set
            {
                bFormatStrUsbCdcNewSett = true; // save change for experation.bin usage
                bFormatStrUsbCdcKnown = true; // set actual values as known
                strFormatStrUsbCdc = value; // save actual values
                strFormatStrUsbCdcNewSett = value;                
            }
        }

        /// <summary>
        /// Like the LCD result but with TrimEnd, so trailing carriage returns before "OK\r" are
        /// dropped from the stored text.
        /// </summary>
        public Return.RESULT CmdSetFormatStrUsbCdcResult(string strResult)
        {
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;
            // "FCXXXXXXX...%N%n+SOK\r"

            if (strResult.Contains("fC") & strResult.Contains('\r'))
            {
                if (strResult.Contains("OK" + '\r'))
                {
                    string strReadBack = strResult.Substring(2);
                    strReadBack = strReadBack.Replace("OK" + '\r', "").TrimEnd('\r');
                    strFormatStrUsbCdc = strReadBack; // save actual values
                    bFormatStrUsbCdcKnown = true; // set actual values as known
                    eReturn = Return.RESULT.COM_NO_ERROR;
                }
                else
                {
                    eReturn = Return.RESULT.CHECKSUM;
                }
            }
            return eReturn;
        }


        //Set Format String USB HID
        public string CmdSetFormatStrUsbHid
        {
            // "fH" command for USB HID, built from the pending text; reading it clears the
            // matching NewSett flag.
            get
            {
                string strCmd = "fH" + strFormatStrUsbHidNewSett + '\r';
                bFormatStrUsbHidNewSett = false;
                return strCmd;
            }
            set
            {
                bFormatStrUsbHidNewSett = true; // save change for experation.bin usage
                bFormatStrUsbHidKnown = true; // set actual values as known
                strFormatStrUsbHid = value; // save actual values
                strFormatStrUsbHidNewSett = value;                
            }
        }

        /// <summary>
        /// Same checks as the USB CDC result with "fH": CHECKSUM without "OK\r", otherwise the
        /// trimmed echo becomes the cache.
        /// </summary>
        public Return.RESULT CmdSetFormatStrUsbHidResult(string strResult)
        {
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;
            // "FHXXXXXXX...%N%n+SOK\r"

            if (strResult.Contains("fH") & strResult.Contains('\r'))
            {
                if (strResult.Contains("OK" + '\r'))
                {
                    string strReadBack = strResult.Substring(2);
                    strReadBack = strReadBack.Replace("OK" + '\r', "").TrimEnd('\r');
                    strFormatStrUsbHid = strReadBack; // save actual values
                    bFormatStrUsbHidKnown = true; // set actual values as known
                    eReturn = Return.RESULT.COM_NO_ERROR;
                }
                else
                {
                    eReturn = Return.RESULT.CHECKSUM;
                }
            }
            return eReturn;
        }

        //Set Format String BLE
        public string CmdSetFormatStrBle
        {
            // "fB" command for BLE, same pattern as the other three channels.
            get
            {
                string strCmd = "fB" + strFormatStrBleNewSett + '\r';
                bFormatStrBleNewSett = false;
                return strCmd;
            }
            set
            {
                bFormatStrBleNewSett = true; // save change for experation.bin usage
                bFormatStrBleKnown = true; // set actual values as known
                strFormatStrBle = value; // save actual values
                strFormatStrBleNewSett = value;                
            }
        }

        /// <summary>
        /// Same checks as the other channel results, with "fB" as the echo.
        /// </summary>
        public Return.RESULT CmdSetFormatStrBleResult(string strResult)
        {
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;
            // "FBXXXXXXX...%N%n+SOK\r"

            if (strResult.Contains("fB") & strResult.Contains('\r'))
            {
                if (strResult.Contains("OK" + '\r'))
                {
                    string strReadBack = strResult.Substring(2);
                    strReadBack = strReadBack.Replace("OK" + '\r', "").TrimEnd('\r');
                    strFormatStrBle = strReadBack; // save actual values
                    bFormatStrBleKnown = true; // set actual values as known
                    eReturn = Return.RESULT.COM_NO_ERROR;
                }
                else
                {
                    eReturn = Return.RESULT.CHECKSUM;
                }
            }
            return eReturn;
        }
        #endregion
        #endregion
        #region "ReadListSum section"
        #region "Read ReadListSum section"
        // ASCII commands GR251
        // Get Code list
        public string CmdGetCodelist
        {
            // "U" asks for the code list behind GetReadlistPossible and the BoolCodeList
            // properties.
            get { return "U\r"; } // "U\r"
        }

        /// <summary>
        /// Accepts a non-empty reply with "OK\r" and a 'U' anywhere; the stored list is the reply
        /// minus its first character and every "OK\r". Only the first four characters are later
        /// read as nibbles, so a trailing '\r' left in it does not matter.
        /// </summary>
        public Return.RESULT CmdGetCodeListResult(string strResult)
        {
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;

            // check if string length is not zero        
            if ((strResult.Length > 0) & strResult.Contains("OK" + '\r'))
            {
                // check if first character is correct
                if (strResult.Contains("U"))
                {
                    bConfigUKnown = true; // set actual values as known
                    strConfigU = strResult.Substring(1).Replace("OK" + '\r', ""); // save actual values
                    eReturn = Return.RESULT.COM_NO_ERROR;
                }
                else
                {
                    eReturn = Return.RESULT.ERROR;
                }
            }
            return eReturn;
        }

        // Get Current Selected Readlist
        public string CmdGetReadlist
        {
            // "CR" reads the currently selected readlist; "cR" in CmdSetReadlist writes it.
            get { return "CR\r"; } // "CR\r"
        }

        /// <summary>
        /// Example: "CR1e40\rOK\r" gives "1e40" after cutting "CR", removing "OK\r" and trimming
        /// '\r'. The same text replaces the pending readlist, so later bit edits start from the
        /// reader's state and earlier unsent edits are dropped.
        /// </summary>
        public Return.RESULT CmdGetReadListResult(string strResult)
        {
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;

            // check if string length is not zero        
            // "CRXXXX+SOK\r"
            if ((strResult.Length > 0) & strResult.Contains("OK" + '\r'))
            {
                // check if first character is correct
                if (strResult.Contains("CR"))
                {
                    bConfigReadlistKnown = true; // set actual values as known
                    strConfigReadlist = strResult.Substring(2).Replace("OK" + '\r', "").TrimEnd('\r');

                    // write val in members for "Experatio.bin backup file"
                    strConfigReadlistNewSett = strConfigReadlist;
                    eReturn = Return.RESULT.COM_NO_ERROR;
                }
                else
                {
                    eReturn = Return.RESULT.ERROR;
                }
            }
            return eReturn;
        }

        // Set Current Selected Readlist Tags and save config to EEPROM
        public string CmdSetReadlist
        {
            // Builds "cR" + pending readlist + '\r', for example "cR1e40\r", and clears
            // bConfigReadListNewSett whether or not anything was changed.
            get
            {
                string strCmd = "";
                StringBuilder strBuild = new StringBuilder();
                strBuild.Clear();
                strBuild.Append("cR");
                strBuild.Append(strConfigReadlistNewSett);
                strBuild.Append('\r');
                strCmd = strBuild.ToString();
                bConfigReadListNewSett = false;
                return strCmd;
            }
            // Writes the cache only, not the pending readlist, so it changes what GetReadlist
            // reports but not what the getter sends, and it raises no NewSett flag.
            set
            {
                bConfigReadlistKnown = true;
                strConfigReadlist = value;
            }
        }


        /// <summary>
        /// Requires "cR" and a '\r', and returns CHECKSUM when "OK\r" is absent. On success exactly
        /// the four characters after the first two become both cache and pending copy, e.g.
        /// "cR1e40\rOK\r" gives "1e40"; a reply shorter than six characters makes Substring throw.
        /// </summary>
        public Return.RESULT CmdSetReadlistResult(string strResult)
        {
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;
            // "cRXXXX+SOK\r"

            if (strResult.Contains("cR") & strResult.Contains('\r'))
            {
                if (strResult.Contains("OK" + '\r'))
                {
                    // verify return values and save it into type members
                    string strReadBack = strResult.Substring(2, 4);
                    strConfigReadlist = strReadBack;
                    strConfigReadlistNewSett = strConfigReadlist; // save change for experation.bin usage
                    bConfigReadlistKnown = true; // set actual values as known
                    eReturn = Return.RESULT.COM_NO_ERROR;
                }
                else
                {
                    eReturn = Return.RESULT.CHECKSUM;
                }
            }
            return eReturn;
        }
        #endregion
        #region "Set ReadListSum section"

        // ASCII commands GR251
        // Get Current Scan Time Settings
        // Example: "CT01000307\r" -> Time_On 01; Time_Trigger 00; Time_Buzzer 03; Time_Vibrate 07 
        public string CmdGetTimeSett
        {
            // "CT" reads the timer settings, two hex characters per timer; "cT" writes them.
            get { return "CT\r"; } // "CT\r"
        }

        /// <summary>
        /// Example: "CT01000307\rOK\r" gives "01000307". The same text becomes the pending copy,
        /// replacing unsent edits. This parser does not set ConfigTimeSettKnown; only the setter
        /// and CmdSetTimeSettResult do.
        /// </summary>
        public Return.RESULT CmdGetTimeSettResult(string strResult)
        {
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;

            // check if string length is not zero        
            if ((strResult.Length > 0) & strResult.Contains("OK" + '\r'))
            {
                // check if first character is correct
                if (strResult.Contains("CT"))
                {
                    strConfigTimeSett = strResult.Substring(2).Replace("OK" + '\r', "").TrimEnd('\r');

                    // write val in members for "Experatio.bin backup file"
                    strConfigTimeSettNewSett = strConfigTimeSett;
                    eReturn = Return.RESULT.COM_NO_ERROR;
                }
                else
                {
                    eReturn = Return.RESULT.ERROR;
                }
            }
            return eReturn;
        }

        // Set Current Scan Time Settings
        // Time Settings Strings has three Timer values: 1,2 and 3
        // First Timer value is used to indicated how long the reader is on
        // Second Timer value is used to indicate how long the trigger should be waited before scan again
        // Third Timer value is used to indicate how long the buzzer should beep
        // Example: "cT01000307\r" -> Time_On 01; Time_Trigger 00; Time_Buzzer 03; Time_Vibrate 07 
        public string CmdSetTimeSett
        {
            // Sends "cT" + pending text + '\r', e.g. "cT01000307\r", and clears
            // bConfigTimeSettNewSett; before any read or edit the command carries the 'X'
            // template.
            get
            {
                string strCmd = "";
                StringBuilder strBuild = new StringBuilder();
                strBuild.Clear();
                strBuild.Append("cT");
                strBuild.Append(strConfigTimeSettNewSett);
                strBuild.Append('\r');
                strCmd = strBuild.ToString();

                bConfigTimeSettNewSett = false;

                return strCmd;
            }
            // Cache only, like the readlist setter; the timer getters read this value and
            // SetTimeSettings copies it into the pending string.
            set
            {
                bConfigTimeSettKnown = true;
                strConfigTimeSett = value;
            }
        }

        /// <summary>
        /// Needs "cT" and a '\r', and returns CHECKSUM without "OK\r". The readback is a
        /// fixed-length slice after the two echo letters, so the reply must be at least 14
        /// characters long from firmware 106 on, or 10 before, or Substring throws.
        /// </summary>
        public Return.RESULT CmdSetTimeSettResult(string strResult)
        {
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;
            // "cT01000307+SOK\r"

            if (strResult.Contains("cT") & strResult.Contains('\r'))
            {
                if (strResult.Contains("OK" + '\r'))
                {
                    // verify return values and save it into type members
                    string strReadBack;
                    // Example with firmware below 106: "cT01000307\rOK\r" yields "01000307"; from
                    // 106 on twelve characters are taken.
                    if (iFirmwareVersion >= 106) strReadBack = strResult.Substring(2, 12);
                    else strReadBack = strResult.Substring(2, 8);
                    strConfigTimeSett = strReadBack;
                    strConfigTimeSettNewSett = strConfigTimeSett; // save change for experation.bin usage
                    eReturn = Return.RESULT.COM_NO_ERROR;
                    bConfigTimeSettKnown = true;
                }
                else
                {
                    eReturn = Return.RESULT.CHECKSUM;
                }
            }
            return eReturn;
        }
        #endregion
        #endregion
        #region "Get Memory State section"
        // ASCII commands GR251
        // Get Memory State
        public string CmdGetMemoryStatus
        {
            // "A" asks for the memory state that MemoryStateSize and MemoryStateUsed decode.
            get { return "A\r"; } // "A\r"
        }

        /// <summary>
        /// Accepts a non-empty reply containing "OK\r" and an 'A' anywhere, and stores it minus the
        /// first character and every "OK\r"; the memory properties then need at least 17 characters
        /// in what remains.
        /// </summary>
        public Return.RESULT CmdGetMemoryStatusResult(string strResult)
        {
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;

            // check if string length is not zero        
            if ((strResult.Length > 0) & strResult.Contains("OK" + '\r'))
            {
                // check if first character is correct
                if (strResult.Contains("A"))
                {
                    bMemStateKnown = true; // set actual values as known
                    strMemState = strResult.Substring(1).Replace("OK" + '\r', ""); // save actual values
                    eReturn = Return.RESULT.COM_NO_ERROR;
                }
                else
                {
                    eReturn = Return.RESULT.ERROR;
                }
            }
            return eReturn;
        }
        #endregion

        #region "Trigger and receive read tags with new format string structure section"
        // Start scan only with Trigger command and correct format string length structure
        public char CmdTriggerTagScan
        {
            // Single letter heading the trigger command built below.
            get { return 'Q'; } // "Q" 
        }

        /// <summary>
        /// Builds 'Q' + length in two decimal digits + '\r', e.g. 24 gives "Q24\r" and 5 gives
        /// "Q05\r". Lengths of 100 or more produce three digits, and a length of 0 returns an empty
        /// string so there is nothing to send.
        /// </summary>
        public string CmdDoTriggerTagScan(byte bLength)
        {
            string strCmd = "";
            if (bLength != 0)
            {
                StringBuilder strBuild = new StringBuilder();
                strBuild.Clear();
                strBuild.Append(CmdTriggerTagScan);
                strBuild.Append(bLength.ToString("d2"));
                strBuild.Append('\r');
                strCmd = strBuild.ToString();
            }
            return strCmd;
        }

        public Return.RESULT CmdDoTriggerTagScanResult(string strResult)
        {
            return Return.RESULT.CMD_VERSION_NOT_SUPPORTED;
        }
        #endregion

        #region "Settings Configuration section"
        #region "Read Settings Configuration section"
        // ASCII commands GR251
        // Get Code list
        public char CmdSettingsCRead
        {
            // 'C' reads config C and is the first character CmdGetSettingsCResult requires; 'c'
            // below writes it.
            get { return 'C'; }
        }

        public char CmdSettingsCWrite
        {
            get { return 'c'; }
        }

        public string CmdGetSettingsC
        {
            get { return CmdSettingsCRead + "\r"; } // "C\r"
        }

        /// <summary>
        /// Unlike most parsers here, this one demands the echo 'C' as the very first character. The
        /// stored value is the rest minus every "OK\r" and trailing '\r', 20 hex characters as
        /// CONFIG_BYTE_ORDER expects, and it also replaces the pending copy so later bit edits
        /// start from the reader's state.
        /// </summary>
        public Return.RESULT CmdGetSettingsCResult(string strResult)
        {
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;

            // check if string length is not zero        
            if ((strResult.Length > 0) & strResult.Contains("OK" + '\r'))
            {
                // check if first character is correct
                if (strResult[0] == CmdSettingsCRead)
                {
                    bConfigCKnown = true; // set configC values as known
                    strConfigC = strResult.Substring(1).Replace("OK" + '\r', "").TrimEnd('\r'); // save configC values
                    // write val in members for "Experatio.bin backup file"
                    strConfigcNewSett = strConfigC;
                    eReturn = Return.RESULT.COM_NO_ERROR;
                }
                else
                {
                    eReturn = Return.RESULT.ERROR;
                }
            }
            return eReturn;
        }
        #endregion
        #region "Set Settings Configuration section"
        // Set Current Selected Readlist Tags and save config to EEPROM
        public string CmdSetSettingsC
        {
            // Reading this clears the pending flag bConfigcNewSett, so read it once per send.
            get
            {
                string strCmd = "";
                StringBuilder strBuild = new StringBuilder();
                strBuild.Clear();
                strBuild.Append(CmdSettingsCWrite);
                strBuild.Append(strConfigcNewSett);
                strBuild.Append('\r');
                strCmd = strBuild.ToString();
                bConfigcNewSett = false;
                return strCmd;
            }
            // Cache only, so GetSettingC sees the value while CmdSetSettingsC still sends the
            // pending string.
            set
            {
                bConfigCKnown = true;
                strConfigC = value;                
            }
        }

        /// <summary>
        /// Requires a 'c' and a '\r' anywhere, and returns CHECKSUM without "OK\r". The 20
        /// characters after the first one are read back, so the reply must be at least 21
        /// characters long, and strConfigC must already hold 20 characters, normally from a config
        /// C read, or ReplaceAtIndex throws.
        /// </summary>
        public Return.RESULT CmdSetSettingsCResult(string strResult)
        {
            Return.RESULT eReturn = Return.RESULT.PARAMETER_INVALID;
            // "cCXXXXXXXXXXXXXXXXXXXX+SOK\r"

            if (strResult.Contains(CmdSettingsCWrite) & strResult.Contains('\r'))
            {
                if (strResult.Contains("OK" + '\r'))
                {
                    // verify return values and save it into type members
                    string strReadBack = strResult.Substring(1, 20);
                    // only write sent bits to class member
                    int i = 0;
                    // Merges position by position: an 'X' or 'x' means that nibble was not sent
                    // and the cached character stays. Example: readback "8XXXXXXXXXXXXXXXXXXX"
                    // changes only position 0 to '8'. The pending copy is not touched here.
                    for (i = 0; i < 20; i++)
                    {
                        // only write sent bit to member
                        if ((strReadBack[i] != 'X') && (strReadBack[i] != 'x'))
                        {
                            strConfigC = ReplaceAtIndex(strConfigC, i, strReadBack[i]);
                        }
                    }
                    bConfigCKnown = true; // set configC values as known
                    eReturn = Return.RESULT.COM_NO_ERROR;
                }
                else
                {
                    eReturn = Return.RESULT.CHECKSUM;
                }
            }
            return eReturn;
        }
        #endregion
        #endregion

        #region "Type members for reader config byte - BYTE_ORDER and BIT POSITION - section"
        /// <summary>
        /// Character positions in the time-settings string: each timer is one byte as two hex
        /// characters, high one first. Positions 8 to 11 exist only in the 12-character form read
        /// back from firmware 106 on.
        /// </summary>
        private enum TIME_SET_BYTE_ORDER
        {
            TIME_SET_ON_H = 0,
            TIME_SET_ON_L = 1,
            TIME_SET_TRIGGER_H = 2,
            TIME_SET_TRIGGER_L = 3,
            TIME_SET_BUZZER_H = 4,
            TIME_SET_BUZZER_L = 5,
            TIME_SET_VIBRATE_H = 6,
            TIME_SET_VIBRATE_L = 7,
            TIME_SET_CN_BUZZER_H = 8,
            TIME_SET_CN_BUZZER_L = 9,
            TIME_SET_CN_VIBRATE_H = 10,
            TIME_SET_CN_VIBRATE_L = 11
        }

        /// <summary>
        /// Positions of the four hex characters of the readlist and of the code list; the enums
        /// below give per character which bit (0 = least significant) stands for which tag type.
        /// Example: "1e40" sets EVRIMEX_FLEX_3 in character 0, ISO_FDXB, EVRIMEX_FLEX_7 and
        /// EVRIMEX_FLEX_5 in character 1 ('e' = 1110), and ASK in character 2 ('4' = 0100).
        /// </summary>
        private enum READLIST_BYTE_ORDER
        {
            READLIST_H_H = 0,
            READLIST_H_L = 1,
            READLIST_L_H = 2,
            READLIST_L_L = 3
        }

        /// <summary>
        /// Bits of character 0. Example: '8' (1000) has only bit 3 set, PSK1; '3' (0011) sets
        /// EVRIMEX_UNIQUE and EVRIMEX_FLEX_3.
        /// </summary>
        private enum READLIST_H_H
        {
            EVRIMEX_FLEX_3 = 0,
            EVRIMEX_UNIQUE = 1,
            PSK2 = 2,
            PSK1 = 3
        }

        /// <summary>
        /// Bits of character 1; FECAVA is the lowest bit and EVRIMEX_FLEX_5 the highest.
        /// </summary>
        private enum READLIST_H_L
        {
            FECAVA = 0,
            ISO_FDXB = 1,
            EVRIMEX_FLEX_7 = 2,
            EVRIMEX_FLEX_5 = 3
        }

        /// <summary>
        /// Bits of character 2; HDX_RW is the lowest bit and AVID the highest.
        /// </summary>
        private enum READLIST_L_H
        {
            HDX_RW = 0,
            HDX_RO = 1,
            ASK = 2,
            AVID = 3
        }

        /// <summary>
        /// Character 3 has only reserved bits, and no property in this class reads or writes it.
        /// </summary>
        private enum READLIST_L_L
        {
            RESERVED_0 = 0,
            RESERVED_1 = 1,
            RESERVED_2 = 2,
            RESERVED_3 = 3
        }

        /// <summary>
        /// Positions of the 20 hex characters of config C: ten bytes, each as a high and a low
        /// character. Only CONFIG_0_H to CONFIG_3_H and both halves of byte 4 have named bits;
        /// SetSettingC leaves every other character as it is.
        /// </summary>
        private enum CONFIG_BYTE_ORDER
        {
            CONFIG_0_H = 0,
            CONFIG_0_L = 1,
            CONFIG_1_H = 2,
            CONFIG_1_L = 3,
            CONFIG_2_H = 4,
            CONFIG_2_L = 5,
            CONFIG_3_H = 6,
            CONFIG_3_L = 7,
            CONFIG_4_H = 8,
            CONFIG_4_L = 9,
            CONFIG_5_H = 10,
            CONFIG_5_L = 11,
            CONFIG_6_H = 12,
            CONFIG_6_L = 13,
            CONFIG_7_H = 14,
            CONFIG_7_L = 15,
            CONFIG_8_H = 16,
            CONFIG_8_L = 17,
            CONFIG_9_H = 18,
            CONFIG_9_L = 19
        }

        /// <summary>
        /// Bits of character 0 of config C. Example: '8' means STORE_SCANS only, 'c' (1100) adds
        /// STORE_SCANS_DATE_TIME.
        /// </summary>
        private enum CONFIG_0_H
        {
            RESERVED_4 = 0,
            RESERVED_5 = 1,
            STORE_SCANS_DATE_TIME = 2,
            STORE_SCANS = 3
        }

        private enum CONFIG_0_L
        {
            /// <summary>
            /// Values are implicit, 0 to 3 in the order written.
            /// </summary>
            RESERVED_0, RESERVED_1, RESERVED_2, RESERVED_3
        }

        /// <summary>
        /// Bits of character 2: USE_CUSTOM_NAMES is bit 3, SHOW_ONLY_CUSTOM_NAME_DISPLAY bit 2.
        /// </summary>
        private enum CONFIG_1_H
        {
            RESERVED_4 = 0,
            RESERVED_5 = 1,
            SHOW_ONLY_CUSTOM_NAME_DISPLAY = 2,
            USE_CUSTOM_NAMES = 3
        }

        private enum CONFIG_1_L
        {
            RESERVED_0, RESERVED_1, RESERVED_2, RESERVED_3
        }

        /// <summary>
        /// Bits of character 4; only READ_ONLY_NEW_ID, bit 3, is used by a property.
        /// </summary>
        private enum CONFIG_2_H
        {
            RESERVED_4 = 0,
            RESERVED_5 = 1,
            RESERVED_6 = 2,
            READ_ONLY_NEW_ID = 3
        }

        private enum CONFIG_2_L
        {
            RESERVED_0, RESERVED_1, RESERVED_2, RESERVED_3
        }

        /// <summary>
        /// Bits of character 6; only SHOW_LAST_CODE, bit 3, is used by a property.
        /// </summary>
        private enum CONFIG_3_H
        {
            RESERVED_4 = 0,
            RESERVED_5 = 1,
            RESERVED_6 = 2,
            SHOW_LAST_CODE = 3
        }

        private enum CONFIG_3_L
        {
            RESERVED_0, RESERVED_1, RESERVED_2, RESERVED_3
        }

        /// <summary>
        /// Bits of character 8: bit 3 USB CDC, bit 2 USB HID, bit 1 BLE output; each ConfigSendCode
        /// property touches only its own bit, so several outputs can be on together.
        /// </summary>
        private enum CONFIG_4_H
        {
            RESERVED_4 = 0,
            SEND_CODE_BLE = 1,
            SEND_CODE_USB_HID = 2,
            SEND_CODE_USB_CDC = 3
        }

        /// <summary>
        /// Bits of character 9; the four BLE options are separate bits, not one mode number.
        /// Example: '3' (0011) reads as BLE_DISCONNECT_AFTER and BLE_ALWAYS_CONNECT both on.
        /// </summary>
        private enum CONFIG_4_L
        {
            BLE_DISCONNECT_AFTER = 0,
            BLE_ALWAYS_CONNECT = 1,
            BLE_KEEP_CONNECTED = 2,
            BLE_USE_IT = 3
        }
        #endregion

        #region "Read settings from reader type structures section"
        /// <summary>
        /// The BoolCodeList properties read the code list from the "U" reply through
        /// GetReadlistPossible and have no setters; an unknown list (-1) and a cleared bit (0) both
        /// yield false.
        /// </summary>
        public bool BoolCodeListPsk1
        {
            get
            {
                bool bConfVal = false;                
                int iReturn = GetReadlistPossible(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.PSK1); //H_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
        }

        public bool BoolCodeListPsk2
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlistPossible(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.PSK2); //H_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
        }

        public bool BoolCodeListEvrimexUnique
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlistPossible(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.EVRIMEX_UNIQUE);//H_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
        }

        public bool BoolCodeListEvrimexFlex3
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlistPossible(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.EVRIMEX_FLEX_3); //H_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
        }

        public bool BoolCodeListEvrimexFlex5
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlistPossible(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.EVRIMEX_FLEX_5); //H_L
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
        }

        public bool BoolCodeListEvrimexFlex7
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlistPossible(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.EVRIMEX_FLEX_7); //H_L
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
        }

        public bool BoolCodeListIsoFdxB
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlistPossible(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.ISO_FDXB); //H_L
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
        }

        public bool BoolCodeListFecava
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlistPossible(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.FECAVA); //H_L
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
        }

        public bool BoolCodeListAvidEnc
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlistPossible(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.AVID); //L_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
        }

        public bool BoolCodeListAsk64b
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlistPossible(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.ASK); //L_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
        }
        #endregion
        #region "Set settings from reader type structures section"
        // ***********************************************************************************************
        // ***********************************************************************************************
        // ***********************************************************************************************
        // Read/write "members" for reader command "CR" == read current selected readlist
        public bool BoolReadListPsk1
        {
            // The Bool and int properties for one tag type share a bit but not a string: the
            // getter reads the cached readlist, the setter edits the pending one. A value set here
            // is therefore not visible through the getter until CmdSetReadlistResult or
            // CmdGetReadListResult refreshes the cache.
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.PSK1); //H_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.PSK1, 1); //H_H
                }
                else
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.PSK1, 0); //H_H
                }
            }
        }

        /// <summary>
        /// Int form of the same bit. It returns -1 before a readlist is known and changes nothing
        /// for values other than 0 or 1.
        /// </summary>
        public int ReadListPsk1
        {
            // Unlike the Bool form, a caller can tell an unknown readlist from a cleared bit here.
            get
            {
                return GetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.PSK1); //H_H
            }
            set
            {
                SetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.PSK1, value);//H_H
            }
        }

        public bool BoolReadListPsk2
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.PSK2); //H_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.PSK2, 1);//H_H
                }
                else
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.PSK2, 0);//H_H
                }
            }
        }

        public int ReadListPsk2
        {
            get
            {
                return GetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.PSK2); //H_H
            }
            set
            {
                SetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.PSK2, value);//H_H
            }
        }

        public bool BoolReadListEvrimexUnique
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.EVRIMEX_UNIQUE);//H_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.EVRIMEX_UNIQUE, 1);//H_H
                }
                else
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.EVRIMEX_UNIQUE, 0);//H_H
                }
            }
        }

        public int ReadListEvrimexUnique
        {
            get
            {
                return GetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.EVRIMEX_UNIQUE);//H_H
            }
            set
            {
                SetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.EVRIMEX_UNIQUE, value);//H_H
            }
        }

        public bool BoolReadListEvrimexFlex3
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.EVRIMEX_FLEX_3); //H_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.EVRIMEX_FLEX_3, 1); //H_H
                }
                else
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.EVRIMEX_FLEX_3, 0); //H_H
                }
            }
        }

        public int ReadListEvrimexFlex3
        {
            get
            {
                return GetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.EVRIMEX_FLEX_3); //H_H
            }
            set
            {
                SetReadlist(READLIST_BYTE_ORDER.READLIST_H_H, (int)READLIST_H_H.EVRIMEX_FLEX_3, value); //H_H
            }
        }

        public bool BoolReadListEvrimexFlex5
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.EVRIMEX_FLEX_5); //H_L
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.EVRIMEX_FLEX_5, 1); //H_L
                }
                else
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.EVRIMEX_FLEX_5, 0); //H_L
                }
            }
        }

        public int ReadListEvrimexFlex5
        {
            get
            {
                return GetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.EVRIMEX_FLEX_5); //H_L
            }
            set
            {
                SetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.EVRIMEX_FLEX_5, value); //H_L
            }
        }

        public bool BoolReadListEvrimexFlex7
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.EVRIMEX_FLEX_7); //H_L
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.EVRIMEX_FLEX_7, 1); //H_L
                }
                else
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.EVRIMEX_FLEX_7, 0); //H_L
                }
            }
        }

        public int ReadListEvrimexFlex7
        {
            get
            {
                return GetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.EVRIMEX_FLEX_7); //H_L
            }
            set
            {
                SetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.EVRIMEX_FLEX_7, value); //H_L
            }
        }

        public bool BoolReadListIsoFdxB
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.ISO_FDXB); //H_L
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.ISO_FDXB, 1); //H_L
                }
                else
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.ISO_FDXB, 0); //H_L
                }
            }
        }

        public int ReadListIsoFdxB
        {
            get
            {
                return GetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.ISO_FDXB); //H_L
            }
            set
            {
                SetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.ISO_FDXB, value); //H_L
            }
        }

        public bool BoolReadListFecava
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.FECAVA); //H_L
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.FECAVA, 1); //H_L
                }
                else
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.FECAVA, 0); //H_L
                }
            }
        }

        public int ReadListFecava
        {
            get
            {
                return GetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.FECAVA); //H_L
            }
            set
            {
                SetReadlist(READLIST_BYTE_ORDER.READLIST_H_L, (int)READLIST_H_L.FECAVA, value); //H_L
            }
        }

        public bool BoolReadListAvid
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.AVID);//L_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.AVID, 1);//L_H
                }
                else
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.AVID, 0);//L_H
                }
            }
        }

        public int ReadListAvid
        {
            get
            {
                return GetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.AVID);//L_H
            }
            set
            {
                SetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.AVID, value);//L_H
            }
        }

        public bool BoolReadListAsk64b
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.ASK); //L_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.ASK, 1); //L_H
                }
                else
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.ASK, 0); //L_H
                }
            }
        }

        public int ReadListAsk64b
        {
            get
            {
                return GetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.ASK);//L_H
            }
            set
            {
                SetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.ASK, value);//L_H
            }
        }

        /// <summary>
        /// Code-list counterparts for the two HDX bits, read-only like the other BoolCodeList
        /// properties.
        /// </summary>
        public bool BoolCodeListHdxRo
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlistPossible(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.HDX_RO); //L_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
        }

        public bool BoolCodeListHdxRw
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlistPossible(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.HDX_RW); //L_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
        }

        /// <summary>
        /// Edits only the pending readlist, like BoolReadListPsk1; HDX_RO is bit 1 of character 2.
        /// </summary>
        public bool BoolReadListHdxRo
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.HDX_RO); //L_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.HDX_RO, 1); //L_H
                }
                else
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.HDX_RO, 0); //L_H
                }
            }
        }

        public int ReadListHdxRo
        {
            get
            {
                return GetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.HDX_RO);//L_H
            }
            set
            {
                SetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.HDX_RO, value); //L_H
            }
        }

        public bool BoolReadListHdxRw
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.HDX_RW);//L_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.HDX_RW, 1);//L_H
                }
                else
                {
                    SetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.HDX_RW, 0);//L_H
                }
            }
        }

        public int ReadListHdxRw
        {
            get
            {
                return GetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.HDX_RW);//L_H
            }
            set
            {
                SetReadlist(READLIST_BYTE_ORDER.READLIST_L_H, (int)READLIST_L_H.HDX_RW, value);//L_H
            }
        }

        /// <summary>
        /// Config C properties follow the readlist pattern: getters read the cached strConfigC
        /// through GetSettingC, setters change one bit of the pending strConfigcNewSett through
        /// SetSettingC. CmdSetSettingsCResult copies the echoed non-'X' characters into the cache,
        /// and only then does a change show here.
        /// </summary>
        public bool BoolConfigSaveIdCodes
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetSettingC(CONFIG_BYTE_ORDER.CONFIG_0_H, (int)CONFIG_0_H.STORE_SCANS); //CONFIG_0_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_0_H, (int)CONFIG_0_H.STORE_SCANS, 1); //CONFIG_0_H
                }
                else
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_0_H, (int)CONFIG_0_H.STORE_SCANS, 0); //CONFIG_0_H
                }
            }
        }

        /// <summary>
        /// The int form returns -1 while config C is unknown and ignores values other than 0 and 1.
        /// </summary>
        public int ConfigSaveIdCodes
        {
            get
            {
                return GetSettingC(CONFIG_BYTE_ORDER.CONFIG_0_H, (int)CONFIG_0_H.STORE_SCANS); //CONFIG_0_H
            }
            set
            {
                SetSettingC(CONFIG_BYTE_ORDER.CONFIG_0_H, (int)CONFIG_0_H.STORE_SCANS, value); //CONFIG_0_H
            }
        }

        public bool BoolConfigUseDateTime
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetSettingC(CONFIG_BYTE_ORDER.CONFIG_0_H, (int)CONFIG_0_H.STORE_SCANS_DATE_TIME); //CONFIG_0_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_0_H, (int)CONFIG_0_H.STORE_SCANS_DATE_TIME, 1); //CONFIG_0_H
                }
                else
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_0_H, (int)CONFIG_0_H.STORE_SCANS_DATE_TIME, 0); //CONFIG_0_H
                }
            }
        }

        public int ConfigUseDateTime
        {
            get
            {
                return GetSettingC(CONFIG_BYTE_ORDER.CONFIG_0_H, (int)CONFIG_0_H.STORE_SCANS_DATE_TIME); //CONFIG_0_H
            }
            set
            {
                SetSettingC(CONFIG_BYTE_ORDER.CONFIG_0_H, (int)CONFIG_0_H.STORE_SCANS_DATE_TIME, value); //CONFIG_0_H
            }
        }

        public bool BoolConfigUseCustomNames
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetSettingC(CONFIG_BYTE_ORDER.CONFIG_1_H, (int)CONFIG_1_H.USE_CUSTOM_NAMES); //CONFIG_1_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_1_H, (int)CONFIG_1_H.USE_CUSTOM_NAMES, 1); //CONFIG_1_H
                }
                else
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_1_H, (int)CONFIG_1_H.USE_CUSTOM_NAMES, 0); //CONFIG_1_H
                }
            }
        }

        public int ConfigUseCustomNames
        {
            get
            {
                return GetSettingC(CONFIG_BYTE_ORDER.CONFIG_1_H, (int)CONFIG_1_H.USE_CUSTOM_NAMES); //CONFIG_1_H
            }
            set
            {
                SetSettingC(CONFIG_BYTE_ORDER.CONFIG_1_H, (int)CONFIG_1_H.USE_CUSTOM_NAMES, value); //CONFIG_1_H
            }
        }

        public bool BoolConfigShowOnlyCustomNameDisplay
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetSettingC(CONFIG_BYTE_ORDER.CONFIG_1_H, (int)CONFIG_1_H.SHOW_ONLY_CUSTOM_NAME_DISPLAY); //CONFIG_1_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_1_H, (int)CONFIG_1_H.SHOW_ONLY_CUSTOM_NAME_DISPLAY, 1); //CONFIG_1_H
                }
                else
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_1_H, (int)CONFIG_1_H.SHOW_ONLY_CUSTOM_NAME_DISPLAY, 0); //CONFIG_1_H
                }
            }
        }

        public int ConfigShowOnlyCustomNameDisplay
        {
            get
            {
                return GetSettingC(CONFIG_BYTE_ORDER.CONFIG_1_H, (int)CONFIG_1_H.SHOW_ONLY_CUSTOM_NAME_DISPLAY); //CONFIG_1_H
            }
            set
            {
                SetSettingC(CONFIG_BYTE_ORDER.CONFIG_1_H, (int)CONFIG_1_H.SHOW_ONLY_CUSTOM_NAME_DISPLAY, value); //CONFIG_1_H
            }
        }

        public bool BoolConfigReadOnlyNewId
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetSettingC(CONFIG_BYTE_ORDER.CONFIG_2_H, (int)CONFIG_2_H.READ_ONLY_NEW_ID); //CONFIG_2_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_2_H, (int)CONFIG_2_H.READ_ONLY_NEW_ID, 1); //CONFIG_2_H
                }
                else
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_2_H, (int)CONFIG_2_H.READ_ONLY_NEW_ID, 0); //CONFIG_2_H
                }
            }
        }

        public int ConfigReadOnlyNewId
        {
            get
            {
                return GetSettingC(CONFIG_BYTE_ORDER.CONFIG_2_H, (int)CONFIG_2_H.READ_ONLY_NEW_ID); //CONFIG_2_H
            }
            set
            {
                SetSettingC(CONFIG_BYTE_ORDER.CONFIG_2_H, (int)CONFIG_2_H.READ_ONLY_NEW_ID, value); //CONFIG_2_H
            }
        }

        public bool BoolConfigShowLast
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetSettingC(CONFIG_BYTE_ORDER.CONFIG_3_H, (int)CONFIG_3_H.SHOW_LAST_CODE); //CONFIG_3_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_3_H, (int)CONFIG_3_H.SHOW_LAST_CODE, 1); //CONFIG_3_H
                }
                else
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_3_H, (int)CONFIG_3_H.SHOW_LAST_CODE, 0); //CONFIG_3_H
                }
            }
        }

        public int ConfigShowLast
        {
            get
            {
                return GetSettingC(CONFIG_BYTE_ORDER.CONFIG_3_H, (int)CONFIG_3_H.SHOW_LAST_CODE); //CONFIG_3_H
            }
            set
            {
                SetSettingC(CONFIG_BYTE_ORDER.CONFIG_3_H, (int)CONFIG_3_H.SHOW_LAST_CODE, value); //CONFIG_3_H
            }
        }

        /// <summary>
        /// One of the three output bits in character 8; the getter reads the cache, the setter
        /// edits the pending copy.
        /// </summary>
        public bool BoolConfigSendCodeCDC
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_H, (int)CONFIG_4_H.SEND_CODE_USB_CDC); //CONFIG_4_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_H, (int)CONFIG_4_H.SEND_CODE_USB_CDC, 1); //CONFIG_4_H
                }
                else
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_H, (int)CONFIG_4_H.SEND_CODE_USB_CDC, 0); //CONFIG_4_H
                }
            }
        }

        public int ConfigSendCodeCDC
        {
            get
            {
                return GetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_H, (int)CONFIG_4_H.SEND_CODE_USB_CDC); //CONFIG_4_H
            }
            set
            {
                SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_H, (int)CONFIG_4_H.SEND_CODE_USB_CDC, value); //CONFIG_4_H
            }
        }

        public bool BoolConfigSendCodeHidUsb
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_H, (int)CONFIG_4_H.SEND_CODE_USB_HID); //CONFIG_4_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_H, (int)CONFIG_4_H.SEND_CODE_USB_HID, 1); //CONFIG_4_H
                }
                else
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_H, (int)CONFIG_4_H.SEND_CODE_USB_HID, 0); //CONFIG_4_H
                }
            }
        }

        public int ConfigSendCodeHidUsb
        {
            get
            {
                return GetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_H, (int)CONFIG_4_H.SEND_CODE_USB_HID); //CONFIG_4_H
            }
            set
            {
                SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_H, (int)CONFIG_4_H.SEND_CODE_USB_HID, value); //CONFIG_4_H
            }
        }

        /// <summary>
        /// The Exp names map to the BLE bits: bit 1 of character 8 here, and bits of character 9 in
        /// the properties that follow.
        /// </summary>
        public bool BoolConfigSendCodeExp
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_H, (int)CONFIG_4_H.SEND_CODE_BLE); //CONFIG_4_H
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_H, (int)CONFIG_4_H.SEND_CODE_BLE, 1); //CONFIG_4_H
                }
                else
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_H, (int)CONFIG_4_H.SEND_CODE_BLE, 0); //CONFIG_4_H
                }
            }
        }

        public int ConfigSendCodeExp
        {
            get
            {
                return GetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_H, (int)CONFIG_4_H.SEND_CODE_BLE); //CONFIG_4_H
            }
            set
            {
                SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_H, (int)CONFIG_4_H.SEND_CODE_BLE, value); //CONFIG_4_H
            }
        }

        /// <summary>
        /// Bit 3 of character 9, the highest of the four BLE options.
        /// </summary>
        public bool BoolConfigExpUseIt
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_USE_IT); //CONFIG_4_L
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_USE_IT, 1); //CONFIG_4_L
                }
                else
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_USE_IT, 0); //CONFIG_4_L
                }
            }
        }

        public int ConfigExpUseIt
        {
            get
            {
                return GetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_USE_IT); //CONFIG_4_L
            }
            set
            {
                SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_USE_IT, value); //CONFIG_4_L
            }
        }

        public bool BoolConfigExpKeepConnected
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_KEEP_CONNECTED); //CONFIG_4_L
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_KEEP_CONNECTED, 1); //CONFIG_4_L
                }
                else
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_KEEP_CONNECTED, 0); //CONFIG_4_L
                }
            }
        }

        public int ConfigExpKeepConnected
        {
            get
            {
                return GetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_KEEP_CONNECTED); //CONFIG_4_L
            }
            set
            {
                SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_KEEP_CONNECTED, value); //CONFIG_4_L
            }
        }

        public bool BoolConfigExpAlwaysConnected
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_ALWAYS_CONNECT); //CONFIG_4_L
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_ALWAYS_CONNECT, 1); //CONFIG_4_L
                }
                else
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_ALWAYS_CONNECT, 0); //CONFIG_4_L
                }
            }
        }

        public int ConfigExpAlwaysConnected
        {
            get
            {
                return GetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_ALWAYS_CONNECT); //CONFIG_4_L
            }
            set
            {
                SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_ALWAYS_CONNECT, value); //CONFIG_4_L
            }
        }

        public bool BoolConfigExpDisconAfterRead
        {
            get
            {
                bool bConfVal = false;
                int iReturn = GetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_DISCONNECT_AFTER); //CONFIG_4_L
                if (iReturn == 1)
                {
                    bConfVal = true;
                }
                return bConfVal;
            }
            set
            {
                if (value == true)
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_DISCONNECT_AFTER, 1); //CONFIG_4_L
                }
                else
                {
                    SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_DISCONNECT_AFTER, 0); //CONFIG_4_L
                }
            }
        }

        public int ConfigExpDisconAfterRead
        {
            get
            {
                return GetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_DISCONNECT_AFTER); //CONFIG_4_L
            }
            set
            {
                SetSettingC(CONFIG_BYTE_ORDER.CONFIG_4_L, (int)CONFIG_4_L.BLE_DISCONNECT_AFTER, value); //CONFIG_4_L
            }
        }

        /// <summary>
        /// Combines two hex characters of the cached time settings into one byte, high character
        /// first: in "01000307" the pair at positions 0 and 1 gives 0x01 = 1 and the buzzer pair
        /// "03" gives 3. The cache must hold these positions, so reading before any CT reply or
        /// setter throws IndexOutOfRangeException.
        /// </summary>
        public int ConfigShutdTAfterRead
        {
            get
            {
                int irc = 1;
                irc = AsciiToNibble(strConfigTimeSett[(int)TIME_SET_BYTE_ORDER.TIME_SET_ON_L]); // low nibble of high byte

                // high nibble of high byte is in front -> combine to one byte
                irc += AsciiToNibble(strConfigTimeSett[(int)TIME_SET_BYTE_ORDER.TIME_SET_ON_H]) << 4;
                return irc;
            }
            set
            {
                // (byte)value keeps only the low 8 bits in the default unchecked context, so 300
                // is written as 44 ("2C"). The pair goes into the pending string, not the cache,
                // so the getter keeps showing the old value until the reader confirms.
                SetTimeSettings(TIME_SET_BYTE_ORDER.TIME_SET_ON_H, (byte)value);
            }
        }

        /// <summary>
        /// Positions 2 and 3; in "01000307" they give 0.
        /// </summary>
        public int ConfigTriggerTime
        {
            get
            {
                int irc = 1;
                irc = AsciiToNibble(strConfigTimeSett[(int)TIME_SET_BYTE_ORDER.TIME_SET_TRIGGER_L]); // low nibble of high byte

                // high nibble of high byte is in front -> combine to one byte
                irc += AsciiToNibble(strConfigTimeSett[(int)TIME_SET_BYTE_ORDER.TIME_SET_TRIGGER_H]) << 4;
                return irc;
            }
            set
            {
                SetTimeSettings(TIME_SET_BYTE_ORDER.TIME_SET_TRIGGER_H, (byte)value);
            }
        }

        /// <summary>
        /// Positions 4 and 5; hex digits above 9 count too, so "1A" reads as 26.
        /// </summary>
        public int ConfigBuzzerTime
        {
            get
            {
                int irc = 1;
                irc = AsciiToNibble(strConfigTimeSett[(int)TIME_SET_BYTE_ORDER.TIME_SET_BUZZER_L]); // low nibble of high byte

                // high nibble of high byte is in front -> combine to one byte
                irc += AsciiToNibble(strConfigTimeSett[(int)TIME_SET_BYTE_ORDER.TIME_SET_BUZZER_H]) << 4;
                return irc;
            }
            set
            {
                SetTimeSettings(TIME_SET_BYTE_ORDER.TIME_SET_BUZZER_H, (byte)value);
            }
        }

        /// <summary>
        /// Positions 6 and 7, the last pair in the 8-character form; "07" reads as 7.
        /// </summary>
        public int ConfigVibrateTime
        {
            get
            {
                int irc = 1;
                irc = AsciiToNibble(strConfigTimeSett[(int)TIME_SET_BYTE_ORDER.TIME_SET_VIBRATE_L]); // low nibble of high byte

                // high nibble of high byte is in front -> combine to one byte
                irc += AsciiToNibble(strConfigTimeSett[(int)TIME_SET_BYTE_ORDER.TIME_SET_VIBRATE_H]) << 4;
                return irc;
            }
            set
            {
                SetTimeSettings(TIME_SET_BYTE_ORDER.TIME_SET_VIBRATE_H, (byte)value);
            }
        }

        /// <summary>
        /// Positions 8 and 9 exist only in the 12-character form, so with an 8-character cache this
        /// getter and ConfigCNVibrateTime throw IndexOutOfRangeException.
        /// </summary>
        public int ConfigCNBuzzerTime
        {
            get
            {
                int irc = 1;
                irc = AsciiToNibble(strConfigTimeSett[(int)TIME_SET_BYTE_ORDER.TIME_SET_CN_BUZZER_L]); // low nibble of high byte

                // high nibble of high byte is in front -> combine to one byte
                irc += AsciiToNibble(strConfigTimeSett[(int)TIME_SET_BYTE_ORDER.TIME_SET_CN_BUZZER_H]) << 4;
                return irc;
            }
            set
            {
                SetTimeSettings(TIME_SET_BYTE_ORDER.TIME_SET_CN_BUZZER_H, (byte)value);
            }
        }
        
        /// <summary>
        /// Positions 10 and 11, the last pair of the 12-character form.
        /// </summary>
        public int ConfigCNVibrateTime
        {
            get
            {
                int irc = AsciiToNibble(strConfigTimeSett[(int)TIME_SET_BYTE_ORDER.TIME_SET_CN_VIBRATE_L]); // low nibble of high byte

                // high nibble of high byte is in front -> combine to one byte
                irc += AsciiToNibble(strConfigTimeSett[(int)TIME_SET_BYTE_ORDER.TIME_SET_CN_VIBRATE_H]) << 4;
                return irc;
            }
            set
            {
                SetTimeSettings(TIME_SET_BYTE_ORDER.TIME_SET_CN_VIBRATE_H, (byte)value);
            }
        }

        /// <summary>
        /// Reads eight hex digits at offsets 1 to 8 of the stored memory text, after its leading
        /// character. Example: when characters 1 to 16 read "0001000000000400", this gives
        /// "00010000" = 65536 and MemoryStateUsed gives "00000400" = 1024. Convert.ToInt32 with
        /// base 16 reads eight digits as two's complement, so values from 80000000 up come out
        /// negative.
        /// </summary>
        public int MemoryStateSize
        {
            get
            {
                return Convert.ToInt32(strMemState.Substring(1, 8),16);
            }
        }

        /// <summary>
        /// Offsets 9 to 16; stored text shorter than 17 characters makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int MemoryStateUsed
        {
            get
            {
                return Convert.ToInt32(strMemState.Substring(9,8),16);
            }
        }

        /// <summary>
        /// Example: 65536 - 1024 = 64512. Both operands re-parse the stored text on every read.
        /// </summary>
        public int MemoryFree
        {
            get
            {
                return MemoryStateSize - MemoryStateUsed;
            }
        }

        public decimal MemoryUsedPercentage
        {
            get
            {
                // Returns the used share as a fraction from 0 to 1, not a percentage:
                // 1024 / 65536 = 0.015625. A size of zero throws DivideByZeroException.
                return (decimal)MemoryStateUsed / MemoryStateSize;
            }
        }

        // read current selected readlist possible commamd GR251 == get readlist possible reply
        private int GetReadlistPossible(READLIST_BYTE_ORDER iNibble, int iBitPosition)
        {
            // Returns -1 until the code list reply has been parsed, otherwise the bit as 0 or 1.
            // Example: code-list character 'a' (1010) at position 1 gives ISO_FDXB (bit 1) = 1 and
            // FECAVA (bit 0) = 0.
            int iRet = -1;
            byte bValue = 0;
            if (bConfigUKnown)
            {
                bValue = AsciiToNibble(strConfigU[(int)iNibble]);
                iRet = getBit(bValue, (byte)iBitPosition);
            }
            return iRet;
        }
        /// <summary>
        /// Enabled tag types, read from the CR reply. Returns -1 until a readlist has been read
        /// or set. Otherwise it returns the bit as 0 or 1.
        /// </summary>
        private int GetReadlist(READLIST_BYTE_ORDER iNibble, int iBitPosition)
        {
            int iRet = -1;
            byte bValue = 0;
            if (bConfigReadlistKnown)
            {
                // A character outside 0-9, a-f and A-F is not rejected: AsciiToNibble returns its
                // raw code, and the bit is taken from that code instead.
                bValue = AsciiToNibble(strConfigReadlist[(int)iNibble]);
                iRet = getBit(bValue, (byte)iBitPosition);
            }
            return iRet;
        }

        /// <summary>
        /// Changes one bit of one readlist nibble and writes the result into the pending readlist
        /// only. As in SetSettingC the nibble is read from the pending readlist, so several bit
        /// changes in one nibble add up before the next send. Example: pending character '5'
        /// (0101) with bit 1 set gives 0111, written as '7'. Any value other than 0 or 1 changes
        /// nothing and returns -1.
        /// </summary>
        private int SetReadlist(READLIST_BYTE_ORDER iNibble, int iBitPostion, Int32 iValue)
        {
            int iRet = -1;
            byte bValue = 0;
            // Works on the pending readlist, which holds the 'X' template until a CR reply or a cR
            // echo replaces it; the setter of CmdSetReadlist does not change it.
            bValue = AsciiToNibble(strConfigReadlistNewSett[(int)iNibble]);

            if (iValue == 0)
            {
                bValue = clrBit(bValue, (byte)iBitPostion);
                // "x1" prints the nibble as one lower-case hex digit, e.g. 10 becomes 'a', so a
                // character edited here goes out in lower case even if the reader sent upper case.
                string strHex = bValue.ToString("x1");
                strConfigReadlistNewSett = ReplaceAtIndex(strConfigReadlistNewSett, (int)iNibble, strHex[0]);
                bConfigReadListNewSett = true;
                iRet = 0;
            }
            else if (iValue == 1)
            {
                bValue = setBit(bValue, (byte)iBitPostion);
                string strHex = bValue.ToString("x1");
                strConfigReadlistNewSett = ReplaceAtIndex(strConfigReadlistNewSett, (int)iNibble, strHex[0]);
                bConfigReadListNewSett = true;
                iRet = 1;
            }
            return iRet;
        }

        /// <summary>
        /// Same pattern as GetReadlist on the cached config C. Example: character '4' (0100) at
        /// CONFIG_4_H gives 1 for SEND_CODE_USB_HID (bit 2) and 0 for SEND_CODE_USB_CDC (bit 3).
        /// </summary>
        private int GetSettingC(CONFIG_BYTE_ORDER iNibble, int iBitPostion)
        {
            int iRet = -1;
            byte bValue = 0;
            if (bConfigCKnown)
            {
                bValue = AsciiToNibble(strConfigC[(int)iNibble]);
                iRet = getBit(bValue, (byte)iBitPostion);
            }
            return iRet;
        }

        /// <summary>
        /// Edits one bit of the pending config C and raises bConfigcNewSett. The nibble is read
        /// from the pending copy, so several edits in one character add up: pending '8' with
        /// STORE_SCANS_DATE_TIME set becomes 'c'. Values other than 0 and 1 change nothing and
        /// return -1; all other characters, 'X' placeholders included, are sent as they stand.
        /// </summary>
        private int SetSettingC(CONFIG_BYTE_ORDER iNibble, int iBitPostion, Int32 iValue)
        {
            int iRet = -1;
            byte bValue = 0;
            bValue = AsciiToNibble(strConfigcNewSett[(int)iNibble]);

            if (iValue == 0)
            {
                bValue = clrBit(bValue, (byte)iBitPostion);
                string strHex = bValue.ToString("x1");

                strConfigcNewSett = ReplaceAtIndex(strConfigcNewSett, (int)iNibble, strHex[0]);
                iRet = 0;
                bConfigcNewSett = true;
            }
            else if (iValue == 1)
            {
                bValue = setBit(bValue, (byte)iBitPostion);
                string strHex = bValue.ToString("x1");
                strConfigcNewSett = ReplaceAtIndex(strConfigcNewSett, (int)iNibble, strHex[0]);
                iRet = 1;
                bConfigcNewSett = true;
            }
            return iRet;
        }

        /// <summary>
        /// Writes one byte as two upper-case hex characters at iNibbleStart and the next position
        /// of the pending time settings, e.g. 26 gives "1A". It first copies the cache over the
        /// pending string, so only the timer set by the latest call differs from the cache; earlier
        /// unsent timer edits are replaced.
        /// </summary>
        private int SetTimeSettings(TIME_SET_BYTE_ORDER iNibbleStart, byte byteNewValue)
        {
            int iRet = -1;

            // control input value -> max:[0xFF] = 255[DEC]
            if (byteNewValue <= 255)
            {
                // Starting from the cache also gives the pending string the cache's length, 8 or
                // 12 characters, instead of the 'X' template's length.
                strConfigTimeSettNewSett = strConfigTimeSett;

                // convert C# byte value to ascii 2 signes (0xXX)
                string strHex = byteNewValue.ToString("X2");

                // write back to member
                strConfigTimeSettNewSett = ReplaceAtIndex(strConfigTimeSettNewSett, (int)iNibbleStart, strHex[0]);
                strConfigTimeSettNewSett = ReplaceAtIndex(strConfigTimeSettNewSett, (int)iNibbleStart + 1, strHex[1]);
                bConfigTimeSettNewSett = true;
            }
            return iRet;
        }

        /// <summary>
        /// Example: data 6 (0110) at position 2 gives (6 &gt;&gt; 2) &amp; 1 = 1, at position 0
        /// gives 0.
        /// </summary>
        private byte getBit(byte bData, byte bPosition)
        {
            // move byte to lsb and output with dal 1
            return (byte)((bData >> bPosition) & 1);
        }

        /// <summary>
        /// Example: 8 (1000) with position 0 gives 9 (1001). Bits at positions 8 and up fall
        /// outside the byte and are lost by the cast.
        /// </summary>
        private byte setBit(byte bData, byte bPosition)
        {
            int iData = bData;

            // put bit on position
            int iMask = 1 << bPosition;

            // set Bit with or operator
            iData |= iMask;
            return (byte)iData;
        }

        /// <summary>
        /// Example: 12 (1100) with position 3 gives 4 (0100); clearing a bit that is already 0
        /// changes nothing.
        /// </summary>
        private byte clrBit(byte bData, byte bPosition)
        {
            int iData = bData;
            int iMask = 1 << bPosition;
            iData &= ~iMask;
            return (byte)iData;
        }

        // Used in readlist and config settings to change a single bit
        private string ReplaceAtIndex(string text, int index, char c)
        {
            // Strings are immutable, so the edit goes through a StringBuilder copy; an index
            // outside the text makes the StringBuilder indexer throw.
            StringBuilder sb = new StringBuilder(text);
            sb[index] = c;
            return sb.ToString();
        }

        // Used in readlist and config settings to change a single bit
        private byte AsciiToNibble(char cAscii)
        {
            // Maps '0'-'9' to 0-9, 'a'-'f' to 10-15 by subtracting 0x57 (e.g. 'c' 0x63 gives 12)
            // and 'A'-'F' to 10-15 by subtracting 0x37. Any other character comes back as its raw
            // code, 'X' as 88, so callers get bits of that code instead of an error. The (byte)
            // cast keeps only the low 8 bits of characters above 255.
            byte bValue = (byte)cAscii;

            if ((bValue >= 0x30) && (bValue <= 0x39)) // 0..9
            {
                bValue -= 0x30;
                return bValue;
            }
            if ((bValue >= 0x61) && (bValue <= 0x66)) // a..f
            {
                bValue -= 0x57;
                return bValue;
            }
            if ((bValue >= 0x41) && (bValue <= 0x46)) // A..F
            {
                bValue -= 0x37;
                return bValue;
            }
            return bValue;
        }
        #endregion
        #region "Change format strings if comunicating and save it to the form view (HR transaleted to reader command)"
        /// <summary>
        /// Converts the cached LCD format string to bracketed tags; the cache is updated by the LCD
        /// setter and both LCD parsers.
        /// </summary>
        public string FormatStringToHumenLcd()
        {
            return FormatStringToHumen(FORMAT_STRING_TYPE.LCD, strFormatStrLcd);
        }

        /// <summary>
        /// Returns the converted text only; it changes no cached or pending value.
        /// </summary>
        public string FormatStringToReaderLcd(string strIn)
        {
            return FormatStringToReader(FORMAT_STRING_TYPE.LCD, strIn);
        }

        /// <summary>
        /// The USB CDC pair; here %n is shown as &lt;LF&gt;.
        /// </summary>
        public string FormatStringToHumenUsbCdc()
        {
            return FormatStringToHumen(FORMAT_STRING_TYPE.USB_CDC, strFormatStrUsbCdc);
        }

        public string FormatStringToReaderUsbCdc(string strIn)
        {
            return FormatStringToReader(FORMAT_STRING_TYPE.USB_CDC, strIn);
        }

        /// <summary>
        /// The USB HID pair; here %n is shown as &lt;ENTER&gt;.
        /// </summary>
        public string FormatStringToHumenUsbHid()
        {
            return FormatStringToHumen(FORMAT_STRING_TYPE.USB_HID, strFormatStrUsbHid);
        }

        public string FormatStringToReaderUsbHid(string strIn)
        {
            return FormatStringToReader(FORMAT_STRING_TYPE.USB_HID, strIn);
        }

        /// <summary>
        /// The BLE pair, converted like USB HID.
        /// </summary>
        public string FormatStringToHumenBle()
        {
            return FormatStringToHumen(FORMAT_STRING_TYPE.BLE, strFormatStrBle);
        }

        public string FormatStringToReaderBle(string strIn)
        {
            return FormatStringToReader(FORMAT_STRING_TYPE.BLE, strIn);
        }

        /// <summary>
        /// Two stages. First, if the text still carries its two-letter echo and "OK\r", both are
        /// stripped; text already cleaned by the parsers passes unchanged. Then reader codes become
        /// tags: the shared ones for all channels, %L and %O only for LCD, %n as &lt;LF&gt; for USB
        /// CDC and &lt;ENTER&gt; for USB HID and BLE, with %n left alone for LCD. Example: "%I%n"
        /// for USB HID becomes "&lt;ID&gt;&lt;ENTER&gt;".
        /// </summary>
        private string FormatStringToHumen(FORMAT_STRING_TYPE fstCommand, string strIn)
        {
            string strOut = "";
            switch (fstCommand)
            {
                case FORMAT_STRING_TYPE.LCD:
                    // The echo test looks anywhere in the text, but the cut always removes the
                    // first two characters.
                    if (strIn.Contains("FL") && strIn.Contains("OK" + '\r'))
                    {
                        strOut = strIn.Substring(2);
                        strOut = strOut.Replace("OK" + '\r', "");
                    }
                    else strOut = strIn;
                    break;
                case FORMAT_STRING_TYPE.USB_CDC:
                    if (strIn.Contains("FC") && strIn.Contains("OK" + '\r'))
                    {
                        strOut = strIn.Substring(2);
                        strOut = strOut.Replace("OK" + '\r', "");
                    }
                    else strOut = strIn;
                    break;
                case FORMAT_STRING_TYPE.USB_HID:
                    if (strIn.Contains("FH") && strIn.Contains("OK" + '\r'))
                    {
                        strOut = strIn.Substring(2);
                        strOut = strOut.Replace("OK" + '\r', "");
                    }
                    else strOut = strIn;
                    break;
                case FORMAT_STRING_TYPE.BLE:
                    if (strIn.Contains("FB") && strIn.Contains("OK" + '\r'))
                    {
                        strOut = strIn.Substring(2);
                        strOut = strOut.Replace("OK" + '\r', "");
                    }
                    else strOut = strIn;
                    break;
            }

            // Every inserted tag is free of '%' and tab characters, so no later Replace in this
            // list can match text produced by an earlier one.
            strOut = strOut.Replace(GT_TAG_TYPE_HEX_READER, GT_TAG_TYPE_HEX_HUMEN);
            strOut = strOut.Replace(GT_TAG_TYPE_TEXT_READER, GT_TAG_TYPE_TEXT_HUMEN);
            strOut = strOut.Replace(GT_COUNTRY_CODE_READER, GT_COUNTRY_CODE_HUMEN);
            strOut = strOut.Replace(GT_MANUFAC_CODE_READER, GT_MANUFAC_CODE_HUMEN);
            strOut = strOut.Replace(GT_ID_CODE_READER, GT_ID_CODE_HUMEN);
            strOut = strOut.Replace(GT_HEX_ISO_READER, GT_HEX_ISO_HUMEN);
            strOut = strOut.Replace(GT_HEX_INV_ISO_READER, GT_HEX_INV_ISO_HUMEN);
            strOut = strOut.Replace(GT_CUSTOM_NAME_READER, GT_CUSTOM_NAME_HUMEN);

            // <LS:XX> and <LO:XX> appear only for LCD; on other channels %L and %O stay as raw
            // codes.
            if (fstCommand == FORMAT_STRING_TYPE.LCD)
            {
                strOut = strOut.Replace(GT_LINE_SIZE_READER, GT_LINE_SIZE_HUMEN);
                strOut = strOut.Replace(GT_OUTLINE_READER, GT_OUTLINE_HUMEN);
            }
            if (fstCommand == FORMAT_STRING_TYPE.USB_CDC)
            {
                strOut = strOut.Replace(GT_NEW_LINE_READER, GT_LF_HUMEN);
            }
            if ((fstCommand == FORMAT_STRING_TYPE.USB_HID) || (fstCommand == FORMAT_STRING_TYPE.BLE))
            {
                strOut = strOut.Replace(GT_NEW_LINE_READER, GT_NEW_LINE_HUMEN);
            }
            // %r and the tab are shared by all channels and are converted last.
            strOut = strOut.Replace(GT_CR_READER, GT_CR_HUMEN);
            strOut = strOut.Replace(GT_TAB_READER, GT_TAB_HUMEN);
            return strOut;
        }

        // from GUI to reader command and format conversion
        private string FormatStringToReader(FORMAT_STRING_TYPE fstCommand, string strIn)
        {
            // Reverse of FormatStringToHumen without any echo handling. Example: "<ID><LF>"
            // becomes "%I%n" on every channel, and "<LS:XX>" becomes "%L" only for LCD. Inserted
            // codes contain no '<', so no later replacement can match them.
            string strOut = strIn;

            strOut = strOut.Replace(GT_TAG_TYPE_HEX_HUMEN, GT_TAG_TYPE_HEX_READER);
            strOut = strOut.Replace(GT_TAG_TYPE_TEXT_HUMEN, GT_TAG_TYPE_TEXT_READER);
            strOut = strOut.Replace(GT_COUNTRY_CODE_HUMEN, GT_COUNTRY_CODE_READER);
            strOut = strOut.Replace(GT_MANUFAC_CODE_HUMEN, GT_MANUFAC_CODE_READER);
            strOut = strOut.Replace(GT_ID_CODE_HUMEN, GT_ID_CODE_READER);
            strOut = strOut.Replace(GT_HEX_ISO_HUMEN, GT_HEX_ISO_READER);
            strOut = strOut.Replace(GT_HEX_INV_ISO_HUMEN, GT_HEX_INV_ISO_READER);
            strOut = strOut.Replace(GT_CUSTOM_NAME_HUMEN, GT_CUSTOM_NAME_READER);

            if (fstCommand == FORMAT_STRING_TYPE.LCD)
            {
                strOut = strOut.Replace(GT_LINE_SIZE_HUMEN, GT_LINE_SIZE_READER);
                strOut = strOut.Replace(GT_OUTLINE_HUMEN, GT_OUTLINE_READER);
            }
            // Applied for every channel, so <ENTER> becomes %n even for USB CDC and LCD, where
            // reading back shows %n as <LF> or leaves it raw.
            strOut = strOut.Replace(GT_NEW_LINE_HUMEN, GT_NEW_LINE_READER);

            strOut = strOut.Replace(GT_CR_HUMEN, GT_CR_READER);
            strOut = strOut.Replace(GT_LF_HUMEN, GT_LF_READER);
            strOut = strOut.Replace(GT_TAB_HUMEN, GT_TAB_READER);
            return strOut;
        }

        /// <summary>
        /// Selects the echo letters and the channel-specific codes the two translators handle; LCD
        /// is the only type with line-size and outline codes.
        /// </summary>
        private enum FORMAT_STRING_TYPE
        {
            LCD, USB_CDC, USB_HID, BLE
        }
        #endregion
        #region "Reader read tag list enum cast to string section"
        /// <summary>
        /// ReaderReadlist maps the letters t, i, a and m to EVRIMEX, ISO, ASK and MULTI.
        /// </summary>
        public enum READER_READLIST_TYPE
        {
            /// <summary>
            /// UNKNOWN is 0, the enum's default value, so an unassigned field of this type also
            /// reads as UNKNOWN.
            /// </summary>
            UNKNOWN = 0,
            EVRIMEX = 1,
            ISO = 2,
            ASK = 3,
            MULTI = 4,
            CUSTOM = 5
        }
        #endregion

    }
}
