/*
 * Builds commands for readers whose configuration reply carries ten hex bytes after one leading
 * character. Output interface bits are in byte5, and the custom-names enable bit is in byte2.
 * DoGetConfig reads only those two bytes for flags and sets the other flags to fixed values.
 * SetSendCodesMode is the only setter that talks to the reader: it reads the configuration, sends
 * a fixed extended-keyboard string, then writes back the ten bytes with byte5 changed. Uploaded
 * names have no length field.
 */
using System;
using System.Linq;

namespace Generic_RFID.Utilities
{
    class CommandsetGr252Lid574 : Generic_RFID.Utilities.Commandset
    {

        public override bool SupportsSoftwareTrigger => true;

        public override bool SupportsCustomNames => true;

        public override string GetConfig => "C";

        public override string DownloadCustomNames => "S";

        public override string SoftwareTrigger => "Q";

        public override string CommandOk => "OK";

        public override string CommandNotOk => "NO";

        public override string GetFirmware()
        {
            return "V";
        }

        public CommandsetGr252Lid574(string firmware) : base(firmware)
        {

        }

        public override void DoGetConfig(Communicator communicator)
        {
            string request = GetConfig;
            //get configuration
            string configuration = new string(communicator.DoCommand(request, 1));
            // Byte n sits at characters 2n−1 and 2n, so the reply needs at least 21 characters or
            // Substring throws.
            string byteInHex1 = configuration.Substring(1, 2); //AntennaCfg
            string byteInHex2 = configuration.Substring(3, 2); //IntTrigCfg
            string byteInHex3 = configuration.Substring(5, 2); //IntSendCfg
            string byteInHex4 = configuration.Substring(7, 2); //SensitivityKind
            string byteInHex5 = configuration.Substring(9, 2); //InterfaceCfg
            string byteInHex6 = configuration.Substring(11, 2); //SerialTermCfg
            string byteInHex7 = configuration.Substring(13, 2); //BuzzerCfg
            string byteInHex8 = configuration.Substring(15, 2); //BeepCfg
            string byteInHex9 = configuration.Substring(17, 2); //TagPresCfg
            string byteInHex10 = configuration.Substring(19, 2); //ExtKeybdCfg
            byte byte1 = byte.Parse(byteInHex1, System.Globalization.NumberStyles.HexNumber);
            byte byte2 = byte.Parse(byteInHex2, System.Globalization.NumberStyles.HexNumber);
            byte byte3 = byte.Parse(byteInHex3, System.Globalization.NumberStyles.HexNumber);
            byte byte4 = byte.Parse(byteInHex4, System.Globalization.NumberStyles.HexNumber);
            byte byte5 = byte.Parse(byteInHex5, System.Globalization.NumberStyles.HexNumber);
            byte byte6 = byte.Parse(byteInHex6, System.Globalization.NumberStyles.HexNumber);
            byte byte7 = byte.Parse(byteInHex7, System.Globalization.NumberStyles.HexNumber);
            byte byte8 = byte.Parse(byteInHex8, System.Globalization.NumberStyles.HexNumber);
            byte byte9 = byte.Parse(byteInHex9, System.Globalization.NumberStyles.HexNumber);
            byte byte10 = byte.Parse(byteInHex10, System.Globalization.NumberStyles.HexNumber);
            //parse enable custom names, send customer names
            CustomNamesEnabled = (byte2 & 0x80) == 0x80;
            SendsCustomName = false;
            HasChecksum = false;
            HasTagType = true;
            // Bits of byte5: 0x80 is COM port, 0x40 is keyboard, 0x20 is expansion module. As in
            // the other command sets, the first bit set in that order decides the mode.
            bool sendCodesAsComPort = ((byte5 & 0x80) == 0x80);
            bool sendCodesAsKeyboard = ((byte5 & 0x40) == 0x40);
            bool sendCodesAsExpansionModule = ((byte5 & 0x20) == 0x20);
            if (sendCodesAsComPort)
                SendCodes = SendCodesMode.AsUSBComPort;
            else if (sendCodesAsKeyboard)
                SendCodes = SendCodesMode.AsHIDDevice;
            else if (sendCodesAsExpansionModule)
                SendCodes = SendCodesMode.AsExpansionModule;
            else
                SendCodes = SendCodesMode.None;
        }

        public override string StartBatch()
        {
            // The batch commands here are a single space to start and a single "s" to stop.
            return " ";
        }

        /// <summary>
        /// Builds 's', the tag type as two hex digits, the ID, then the name, with no length field.
        /// The ID width set by the tag type therefore separates ID from name, and
        /// CustomNameDownload relies on the same rule when it parses these readers' lines. For
        /// example, type 0x13 with ID "AB" and name "Cow" gives "s13AB   Cow".
        /// </summary>
        public override string UploadCustomName(byte tagType, string tagID, string customname)
        {
            switch (tagType)
            {
                case 0x13: //LRD2502
                case 0x15: //LRD3501
                case 0x17://LID570
                    switch (tagType)
                    {
                        case 0x13:
                            tagID = tagID.PadRight(5, ' ');
                            break;
                        case 0x15:
                            tagID = tagID.PadRight(10, ' ');
                            break;
                        case 0x17:
                            tagID = tagID.PadRight(15, ' ');
                            break;
                    }

                    return $"s{tagType:X2}{tagID}{customname}";

                default:
                    // Other tag types send their ID at its own length, with spaces replaced by
                    // '0'.
                    return $"s{tagType:X2}{tagID.Replace(" ", "0")}{customname}";
            }
        }

        public override string StopBatch()
        {
            return "s";
        }

        public override string ClearCustomNames()
        {
            return "E";
        }

        public override string SetConfig(string config)
        {
            return $"c{config}";
        }

        public override string StartSoftwareTrigger(byte duration)
        {
            // For example, duration 10 gives "Q0a".
            return SoftwareTrigger + duration.ToString("x2");
        }

        public override bool SetSendTagType(Communicator rfid, bool enable)
        {
            // Returns false without contacting the reader, so HasTagType stays true.
            return false; //not available in this reader
        }

        public override bool SetSendCodesMode(Communicator rfid, SendCodesMode mode)
        {
            string request = GetConfig;
            //get config
            string configuration = new string(rfid.DoCommand(request, 1)); //fill buffer and wait for enter
            string byteInHex5 = configuration.Substring(9, 2);
            byte byte5 = byte.Parse(byteInHex5, System.Globalization.NumberStyles.HexNumber);
            //extended keyboard config - not available from this software
            string extkbdconfig = "fC%t%M%I%r";
            // Each mode sets its own bit in byte5 and clears the other two, so only one output bit
            // stays set.
            switch (mode)
            {
                case SendCodesMode.None:
                    byte5 &= 127; // << clear 0x80
                    byte5 &= 191; //clear bit 64
                    byte5 &= 223; //clear 0x20
                    break;
                case SendCodesMode.AsExpansionModule:
                    byte5 &= 127; // << clear 0x80
                    byte5 &= 191; //clear bit 64
                    byte5 |= 32; //add 0x20
                    break;
                case SendCodesMode.AsHIDDevice:
                    byte5 &= 127; // << clear 0x80
                    byte5 |= 64; // << Add 0x40
                    byte5 &= 223; //clear 0x20
                    break;
                case SendCodesMode.AsUSBComPort:
                    byte5 |= 128; // << Add 0x80
                    byte5 &= 191; //clear bit 64
                    byte5 &= 223; //clear 0x20
                    break;
            }
            // Sent after the configuration read and before the write. Its reply is not checked.
            rfid.DoCommand(extkbdconfig, 1); //fill buffer and wait for enter
            // Takes characters 1–8 (bytes 1–4), the new byte5, then characters 11–20 (bytes 6–10),
            // 20 characters in all.
            string complete = configuration.Substring(1, 8) + byte5.ToString("X2") + configuration.Substring(11, 10);
            string newConfig = SetConfig(complete);
            string retval = new string(rfid.DoCommand(newConfig, 1)); //fill buffer and wait for enter
            // The cached mode changes only when the reply to the write contains OK.
            bool result = retval.Contains("OK");
            if (result)
                SendCodes = mode;
            return result;
        }

        public override bool SetSendsCustomName(Communicator rfid, bool enable)
        {
            return false; //not available from this reader
        }
    }
}
