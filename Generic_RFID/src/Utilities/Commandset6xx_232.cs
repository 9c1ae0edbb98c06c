/*
 * Command set for readers whose configuration is read one register at a time. The request "C3"
 * returns a byte in which bit 0x40 is read as HasChecksum and bit 0x20 as sending codes to the COM
 * port. Only the sending mode can be changed: the byte is read, bit 0x20 is flipped, and the byte
 * is written back with "c3". Batch, trigger, firmware and custom-name commands throw
 * NotSupportedException. The tag-type and custom-name setters return false without contacting the
 * reader.
 */
using System;
using Generic_RFID.Models;
using Generic_RFID.Utilities;

namespace Generic_RFID.Utilities
{
    class Commandset6xx_232 : Commandset
    {
        public Commandset6xx_232(string firmware) : base(firmware)
        {
        }

        public override bool SupportsSoftwareTrigger => false;

        public override bool SupportsCustomNames => false;

        public override string GetConfig => "C";

        /// <summary>
        /// CustomNameDownload.Start checks SupportsCustomNames, which is false here, before reading
        /// this property. With this set it therefore throws InvalidOperationException instead.
        /// </summary>
        public override string DownloadCustomNames => throw new NotSupportedException();

        public override string SoftwareTrigger => throw new NotSupportedException();

        public override string CommandOk => "OK";

        public override string CommandNotOk => "NO";

        public override string ClearCustomNames()
        {
            throw new NotSupportedException();
        }

        public override void DoGetConfig(Communicator communicator)
        {
            string request = GetConfig + "3";
            //get configuration
            string configuration = new string(communicator.DoCommand(request, 1));
            // The register byte is at characters 2–3, so the reply must be at least 4 characters
            // long.
            string byteInHex1 = configuration.Substring(2, 2);
            byte byte1 = byte.Parse(byteInHex1, System.Globalization.NumberStyles.HexNumber);
            HasChecksum = (byte1 & 64) == 64;
            HasTagType = false; //not available
            SendCodes = (((byte1 & 32) == 32) ? SendCodesMode.AsUSBComPort : SendCodesMode.None);
        }

        public override string GetFirmware()
        {
            throw new NotSupportedException();
        }

        public override string SetConfig(string config)
        {
            return "c" + config;
        }

        /// <summary>
        /// AsUSBComPort sets bit 0x20 (codes to the COM port) and None clears it.
        /// </summary>
        public override bool SetSendCodesMode(Communicator rfid, SendCodesMode mode)
        {
            switch (mode)
            {
                case SendCodesMode.AsUSBComPort:
                case SendCodesMode.None:
                    string request = GetConfig + "3";
                    string configuration = new string(rfid.DoCommand(request, 1));
                    string byteInHex1 = configuration.Substring(2, 2);
                    byte byte1 = byte.Parse(byteInHex1, System.Globalization.NumberStyles.HexNumber);
                    if (mode == SendCodesMode.None)
                        byte1 &= unchecked((byte)~32);
                    else
                        byte1 |= 32;
                    // For example, a register value of 0x60 is written as "c360".
                    string complete = SetConfig("3" + byte1.ToString("X"));
                    string retval = new string(rfid.DoCommand(complete, 1));
                    bool result = retval.Contains("OK");
                    if (result)
                        SendCodes = mode;
                    return result;
            }
            // AsHIDDevice and AsExpansionModule reach this line, so they throw instead of
            // returning false.
            throw new NotSupportedException("LID650/665 Stationary RFID Readers can only send codes as COM Port.");
        }

        public override bool SetSendsCustomName(Communicator rfid, bool enable)
        {
            return false; //this isn't possible with this reader.
        }

        public override bool SetSendTagType(Communicator rfid, bool enable)
        {
            return false; //not available in this reader
        }

        public override string StartBatch()
        {
            throw new NotSupportedException();
        }

        public override string StartSoftwareTrigger(byte duration)
        {
            throw new NotSupportedException();
        }

        public override string StopBatch()
        {
            throw new NotSupportedException();
        }

        public override string UploadCustomName(byte tagType, string tagID, string customname)
        {
            throw new NotSupportedException();
        }
    }
}
