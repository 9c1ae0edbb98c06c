/*
 * Builds the text commands for one reader family, and reads and rewrites its configuration. The
 * reader returns the configuration as a line of hex byte pairs after one leading character, so
 * byte n sits at characters 2n−1 and 2n. Each Set method reads the whole configuration and changes
 * bits in one or two bytes. It then writes all 28 hex characters back with the 'c' command and
 * updates the cached flag only if the reply contains OK. DoGetConfig decodes the same bits into
 * the base flags.
 */
using System;
using System.Linq;

namespace Generic_RFID.Utilities
{
    class Commandset57x : Generic_RFID.Utilities.Commandset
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

        public Commandset57x(string firmware) : base(firmware)
        {

        }

        public override void DoGetConfig(Communicator communicator)
        {
            string request = GetConfig;
            //get configuration
            string configuration = new string(communicator.DoCommand(request,1));
            // byte1 is at characters 1–2, byte6 at 11–12 and byte8 at 15–16. A reply shorter than
            // 17 characters makes Substring throw.
            string byteInHex1 = configuration.Substring(1, 2);
            string byteInHex6 = configuration.Substring(11, 2);
            string byteInHex8 = configuration.Substring(15, 2);
            byte byte1 = byte.Parse(byteInHex1, System.Globalization.NumberStyles.HexNumber);
            byte byte6 = byte.Parse(byteInHex6, System.Globalization.NumberStyles.HexNumber);
            byte byte8 = byte.Parse(byteInHex8, System.Globalization.NumberStyles.HexNumber);
            //parse enable custom names, send customer names
            CustomNamesEnabled = (byte1 & 64) == 64;
            SendsCustomName = ((byte1 & 16) == 16);
            // 251 masks out only bit 0x04, so HasChecksum is true when that bit of byte6 is clear.
            // For example, 0x05 gives false and 0x01 gives true. HasTagType works the same way,
            // using bit 0x20 of byte8.
            HasChecksum = ((byte6 & 251) == byte6);
            HasTagType = ((byte8 & 223) == byte8);
            bool sendCodesAsComPort = ((byte1 & 128) == 128);
            bool sendCodesAsKeyboard = ((byte8 & 64) == 64);
            bool sendCodesAsExpansionModule = ((byte8 & 2) == 2);
            // More than one output bit may be set at once, and the first match wins: COM port,
            // then keyboard, then expansion module. For example, byte1 0x80 together with byte8
            // 0x40 gives AsUSBComPort.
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
            return "s1";
        }

        /// <summary>
        /// Builds 's', the tag type and the name length as two hex digits each, then the ID and the
        /// name. For example, type 0x13 with ID "AB" and name "Cow" gives "s1303AB   Cow".
        /// </summary>
        public override string UploadCustomName(byte tagType, string tagID, string customname)
        {
            switch (tagType)
            {
                case 0x13: //LRD2502
                case 0x15: //LRD3501
                case 0x17://LID570
                    // Pads the ID on the right to a fixed width for its tag type. PadRight does
                    // not shorten an ID that is already longer.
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

                    return $"s{tagType:X2}{customname.Length:X2}{tagID}{customname}";

                default:
                    // Other tag types keep their ID length, but spaces in the ID are sent as '0'.
                    return $"s{tagType:X2}{customname.Length:X2}{tagID.Replace(" ", "0")}{customname}";
            }
        }

        public override string StopBatch()
        {
            return "s0";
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
            // The duration is written as two lowercase hex digits, so 10 gives "Q0a".
            return SoftwareTrigger + duration.ToString("x2");
        }


        public override bool SetSendTagType(Communicator rfid, bool enable)
        {
            string request = GetConfig;
            //get config
            string configuration = new string(rfid.DoCommand(request, 1)); //fill buffer and wait for enter
            string byteInHex8 = configuration.Substring(15, 2);
            byte byte8 = byte.Parse(byteInHex8, System.Globalization.NumberStyles.HexNumber);
            // Enabling clears bit 0x20, which matches DoGetConfig reading HasTagType as true when
            // that bit is clear.
            if (enable)
                byte8 &= 223;
            else
                byte8 |= 32;
            // Rebuilds the configuration without the leading reply character. It takes characters
            // 1–14 (bytes 1–7), the new byte8, then characters 17–28 (bytes 9–14), 28 characters
            // in all.
            string complete = configuration.Substring(1, 14) + byte8.ToString("x2") + configuration.Substring(17, 12);
            string newConfig = SetConfig(complete);
            string retval = new string(rfid.DoCommand(newConfig, 1)); //fill buffer and wait for enter
            // Any reply that contains OK anywhere counts as success.
            bool result = retval.Contains("OK");
            if (result)
                HasTagType = enable;
            return result;
        }

        public override bool SetSendCodesMode(Communicator rfid, SendCodesMode mode)
        {
            string request = GetConfig;
            string configuration = new string(rfid.DoCommand(request, 1)); //fill buffer and wait for enter
            string byteInHex8 = configuration.Substring(15, 2);
            string byteInHex1 = configuration.Substring(1, 2);
            byte byte8 = byte.Parse(byteInHex8, System.Globalization.NumberStyles.HexNumber);
            byte byte1 = byte.Parse(byteInHex1, System.Globalization.NumberStyles.HexNumber);
            // Each mode sets its own bit and clears the other two: 0x80 of byte1 for the COM port,
            // 0x40 of byte8 for keyboard, 0x02 of byte8 for the expansion module. Afterwards
            // DoGetConfig maps the configuration back to the same mode.
            switch (mode)
            {
                case SendCodesMode.None:
                    byte1 &= 127; // << clear 0x80
                    byte8 &= 191; //clear bit 64
                    byte8 &= 253; //clear 2
                    break;
                case SendCodesMode.AsExpansionModule:
                    byte1 &= 127; // << clear 0x80
                    byte8 &= 191; //clear bit 64
                    byte8 |= 2; //add 2
                    break;
                case SendCodesMode.AsHIDDevice:
                    byte1 &= 127; // << clear 0x80
                    byte8 |= 64; // << Add 0x40
                    byte8 &= 253; //clear 2
                    break;
                case SendCodesMode.AsUSBComPort:
                    byte1 |= 128; // << Add 0x80
                    byte8 &= 191; //clear bit 64
                    byte8 &= 253; //clear 2
                    break;
            }
            // byte1 replaces characters 1–2. After it come characters 3–14, the new byte8, then
            // characters 17–28.
            string complete = byte1.ToString("X2") + configuration.Substring(3, 12) + byte8.ToString("x2") + configuration.Substring(17, 12);
            string newConfig = SetConfig(complete);
            string retval = new string(rfid.DoCommand(newConfig, 1)); //fill buffer and wait for enter
            bool result = retval.Contains("OK");
            if (result)
                SendCodes = mode;
            return result;
        }

        public override bool SetSendsCustomName(Communicator rfid, bool enable)
        {
            string request = GetConfig;
            //get config
            string configuration = new string(rfid.DoCommand(request, 1)); //fill buffer and wait for enter
            string byteInHex1 = configuration.Substring(1, 2);
            byte byte1 = byte.Parse(byteInHex1, System.Globalization.NumberStyles.HexNumber);
            // Uses bit 0x10 of byte1, the same bit DoGetConfig reads as SendsCustomName. 239 keeps
            // every bit except 0x10.
            if (enable)
                byte1 |= 16; // << add 0x10
            else
                byte1 &= 239;
            // The new byte1 followed by the remaining 26 characters gives the full 28.
            string complete = byte1.ToString("X2") + configuration.Substring(3, 26);
            string newConfig = SetConfig(complete);
            string retval = new string(rfid.DoCommand(newConfig, 1)); //fill buffer and wait for enter
            bool result = retval.Contains("OK");
            if (result)
                SendsCustomName = enable;
            return result;
        }
    }
}
