/*
 * Defines the common shape of a reader command set: subclasses return the command strings their
 * reader understands and read or rewrite its configuration through a Communicator. This base keeps
 * the firmware string and the cached configuration flags. DoGetConfig fills those flags from the
 * reader, and in the shown subclasses a Set method changes its flag only after an OK reply.
 */
using Generic_RFID.Interfaces;
using Generic_RFID.Models;
using System.Collections.Generic;

namespace Generic_RFID.Utilities
{
    public abstract class Commandset : ICommandset
    {
        /// <summary>
        /// Where the reader sends the codes of tags it reads. The property below starts as None
        /// until a configuration has been read or set.
        /// </summary>
        public enum SendCodesMode
        {
            AsHIDDevice,
            AsUSBComPort,
            AsExpansionModule,
            None
        }
        /// <summary>
        /// Only subclasses can change this, from a configuration reply or after a successful
        /// SetSendCodesMode.
        /// </summary>
        public SendCodesMode SendCodes { get; protected set; } = SendCodesMode.None;
        public abstract bool SupportsCustomNames { get; }

        public abstract bool SupportsSoftwareTrigger { get; }



        public Commandset(string firmware) {
            Firmware = firmware;
        }
        public string Firmware { get; private set; }

        /// <summary>
        /// Reads the list as pairs of hex digits, with a space counted as '0'. For example, ['1','
        /// ','A','F'] gives "10" and "AF", which are 0x10 and 0xAF. An odd count returns an empty
        /// list, and a pair that is not hex makes byte.Parse throw.
        /// </summary>
        public List<byte> CharArrayToByteArray(List<char> array)
        {
            List<byte> result = new List<byte>();
            if(array.Count %2 == 0)
            {
                for(int i = 0; i < array.Count; i+=2)
                {
                    char first = array[i];
                    char second = array[i + 1];
                    if (first == ' ')
                        first = '0';
                    if (second == ' ')
                        second = '0';
                    byte value = byte.Parse($"{first}{second}", System.Globalization.NumberStyles.HexNumber);
                    result.Add(value);
                }
            }
            return result;
        }

        public abstract string ClearCustomNames();

        public abstract string StartBatch();
        public abstract string UploadCustomName(byte tagType, string tagID, string customname);

        public abstract string StopBatch();

        public abstract string GetFirmware();
        public abstract string GetConfig { get; }

        public abstract string SetConfig(string config);

        public abstract string SoftwareTrigger { get; }
        public abstract string StartSoftwareTrigger(byte duration);

        public abstract string CommandOk { get; }
        public abstract string CommandNotOk { get; }

        public abstract string DownloadCustomNames { get; }

        /// <summary>
        /// In the shown subclasses these return true only when the reader's reply contains OK.
        /// Readers that cannot change the setting return false without sending anything.
        /// </summary>
        public abstract bool SetSendTagType(Communicator rfid, bool enable);
        public abstract bool SetSendsCustomName(Communicator rfid, bool enable);
        public abstract bool SetSendCodesMode(Communicator rfid, SendCodesMode mode);

        /// <summary>
        /// Sends the configuration request and refreshes the flags below, and SendCodes, from the
        /// reply.
        /// </summary>
        public abstract void DoGetConfig(Communicator communicator);

        public bool CustomNamesEnabled { get; set; }
        public bool HasChecksum { get; set; }
        public bool HasTagType { get; set; }
        public bool SendsCustomName { get; set; }
    }
}
