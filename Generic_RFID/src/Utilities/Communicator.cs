/*
 * Talks to an RFID reader over a serial port: Connect opens the port, sends a "V" request and
 * picks a command set from the version reply. Requests share one dictionary keyed by their first
 * character. Write puts a null slot there, DataReceived fills it from the port's event thread with
 * the reply line of the same letter, and DoCommand polls the slot until it is filled or times out,
 * then removes it. Lines starting with any other character are parsed as tag frames by
 * IsValidFrame and raised through TagRead. Two pending requests that start with the same letter
 * share one slot.
 */
using Generic_RFID.Interfaces;
using Generic_RFID.Models;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.ComponentModel;

namespace Generic_RFID.Utilities
{
    public class Communicator : ICommunicator, IDisposable, INotifyPropertyChanged
    {
        public delegate void TagReadEventHandler(object sender, TagReadEventArgs e);
        public delegate void DataReceivedEventHandler(object sender, char[] data);

        /// <summary>
        /// Number of 10 ms polls per unit of the timeout multiplier, so a multiplier of 1 waits at
        /// least about 100 × 10 ms = 1 s.
        /// </summary>
        private const int REQUEST_TIMEOUT = 100;
        public event TagReadEventHandler TagRead;
        public event PropertyChangedEventHandler PropertyChanged;
        public event DataReceivedEventHandler ResponseReceived;

        private void OnPropertyChanged(string property)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        /// <summary>
        /// A null port means not connected, and Connect only acts while it is null.
        /// </summary>
        private SerialPort port;
        // Filled by DataReceived on the port's event thread while the caller's thread adds, waits and removes.
        private IDictionary<string, char[]> pendingRequests = new ConcurrentDictionary<string, char[]>();
        private Commandset connectedReader;
        private bool hasChecksum = false;
        private bool hasTagType = false;
        private bool isConnected = false;
        private bool isConnecting = false;

        public Commandset ConnectedReader { get { return this.connectedReader; } private set { this.connectedReader = value; this.OnPropertyChanged("ConnectedReader"); } }
        /// <summary>
        /// Both flags read through ConnectedReader, so they need a connected reader. It is null
        /// before Connect succeeds and after Disconnect.
        /// </summary>
        public bool HasChecksum { get { return this.ConnectedReader.HasChecksum; } }
        public bool HasTagType { get { return this.ConnectedReader.HasTagType; } }
        public string Portname { get; private set; }
        public bool IsConnected
        {
            get { return this.isConnected; }
            set { this.isConnected = value; this.OnPropertyChanged("IsConnected"); }
        }
        public bool IsConnecting
        {
            get { return this.isConnecting; }
            set { this.isConnecting = value; this.OnPropertyChanged("IsConnecting"); }
        }

        /// <summary>
        /// Returns null when a port is already held or no command set matches the version reply.
        /// Rethrows when the port cannot be opened.
        /// </summary>
        public Commandset Connect(string portname)
        {
            Commandset reader = null;
            if (this.port == null)
            {
                this.Portname = portname;
                this.IsConnecting = true;
                // The carriage return matches what Write appends, so ReadLine in DataReceived
                // splits replies on it.
                this.port = new SerialPort(portname)
                {
                    NewLine = "\r"
                };
                this.port.DataReceived += DataReceived;
                try
                {
                    this.port.Open();
                }
                catch
                {
                    // A busy or missing port: nothing is connecting, and a later Connect starts anew.
                    this.port = null;
                    this.IsConnecting = false;
                    throw;
                }

                this.Write("V");
                this.WaitForReplyOrTimeout("V", 1);
                // On timeout the slot is still null, and a string built from a null array is
                // empty, which leads to the cleanup below.
                String response = new String(this.pendingRequests["V"]);

                if (!String.IsNullOrEmpty(response))
                {
                    // Drops the last two characters before matching, e.g. a 10-character reply
                    // keeps its first 8.
                    response = response.Substring(0, response.Length - 2);
                    this.pendingRequests.Remove("V");
                    // The checks run one after another and a later match replaces an earlier one.
                    // A reply containing both "L573" and "GR252" ends up with
                    // CommandsetGr252Lid574.
                    if (response.Contains("L573") || response.Contains("L575") || response.Contains("K573") || response.Contains("K575"))
                        reader = new Commandset57x(response);

                    // "L650665N" replies are excluded, and a trailing "m" selects the multi
                    // variant.
                    if (response.Contains("L650665") && !response.Contains("L650665N"))
                    {
                        if (response.EndsWith("m"))
                            reader = new CommandSet6xx_multi_232(response);
                        else
                            reader = new Commandset6xx_232(response);
                    }

                    if (response.Contains("GR252"))
                        reader = new CommandsetGr252Lid574(response);

                    if (response.Contains("LID574"))
                        reader = new CommandsetGr252Lid574(response);

                    if (response.Contains("LID674"))
                        reader = new CommandsetGr252Lid574(response);

                    if (reader != null)
                    {
                        // Given this communicator before ConnectedReader and IsConnected are set,
                        // so the configuration is read while IsConnecting is still true.
                        reader.DoGetConfig(this);

                        this.ConnectedReader = reader;
                        this.IsConnecting = false;
                        this.IsConnected = true;
                    }
                }
                // No reply, or a reply of a reader that none of the command sets serves.
                if (reader == null)
                {
                    this.port.Close();
                    this.port.Dispose();
                    this.port = null;

                    this.IsConnecting = false;
                    this.IsConnected = false;
                }
            }
            return reader;
        }

        /// <summary>
        /// Waits until more than 3 bytes are buffered, then reads whole lines until the buffer is
        /// empty. ReadLine blocks until a carriage return arrives.
        /// </summary>
        public void DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (this.port.BytesToRead > 3)
            {
                while (this.port.BytesToRead > 0)
                {
                    string line = this.port.ReadLine();
                    List<char> response = new System.Collections.Generic.List<char>();
                    foreach (char item in line.ToCharArray())
                    {
                        response.Add(item);
                    }
                    char firstChar = response[0];
                    switch (firstChar)
                    {
                        case 'C': // get various confis from reader
                        case 'E': // Error response
                        case 'F': // set reader configuration
                        case 'Q': // queue mode status
                        case 'S': // status
                        case 'V': // version number
                        case 'c': // get reader2 configuration
                        case 'f': // set reader2 configuration
                        case 's': // status of reader2
                            // A reply is stored only while a request with that letter is pending,
                            // so unsolicited replies reach only ResponseReceived. Upper and lower
                            // case are separate keys.
                            if (this.pendingRequests.ContainsKey(response[0].ToString()))
                                this.pendingRequests[response[0].ToString()] = response.ToArray();
                            this.ResponseReceived?.Invoke(this, response.ToArray());
                            break;
                        default: // all other messages will be transponder data messages
                            byte[] tagid = new byte[0];
                            byte tagtype = 0;
                            if (this.IsValidFrame(response, out tagtype, out tagid))
                            {
                                this.TagRead?.Invoke(this, new TagReadEventArgs(tagid, tagtype));
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Resets or creates the slot before sending, so a reply left from an earlier request with
        /// the same letter is not taken as this answer. Any exception, including a null port after
        /// Disconnect, is caught: the slot is removed and false is returned.
        /// </summary>
        public bool Write(string data)
        {
            try
            {
                if (this.port.IsOpen)
                {
                    if (this.pendingRequests.ContainsKey(data[0].ToString()))
                        this.pendingRequests[data[0].ToString()] = null;
                    else
                        this.pendingRequests.Add(data[0].ToString(), null);
                    this.port.Write(data + "\r");
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                this.pendingRequests.Remove(data[0].ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns the reply line without its carriage return, or null if nothing arrived within
        /// REQUEST_TIMEOUT × iTimeoutMultiply polls. The slot is removed either way.
        /// </summary>
        public char[] DoCommand(string data, int iTimeoutMultiply)
        {
            if (this.Write(data))
            {
                this.WaitForReplyOrTimeout(data[0].ToString(), iTimeoutMultiply);
                char[] retVal = this.pendingRequests[data[0].ToString()];
                this.pendingRequests.Remove(data[0].ToString());
                return retVal;
            }
            throw new InvalidOperationException("Cannot write data to SerialPort handle '" + this.Portname + "'; the port handle is in an invalid state.");
        }

        /// <summary>
        /// Polls every 10 ms and stops early once the slot is non-null. The slot must exist,
        /// because the indexer throws on a missing key.
        /// </summary>
        private void WaitForReplyOrTimeout(string command, int iTimeoutMultiply)
        {
            for (int i = 0; i < REQUEST_TIMEOUT * iTimeoutMultiply; i++)
            {
                if (this.pendingRequests[command] == null)
                {
                    Thread.Sleep(10);
                }
                else
                {
                    break;
                }
            }
        }

        public void Disconnect()
        {
            // Does nothing unless the port is open. Clearing port lets a later Connect open it
            // again.
            if ((this.port != null) && (this.port.IsOpen))
            {
                this.port.Close();
                this.port.DataReceived -= DataReceived;
                this.port = null;

                this.IsConnected = false;
                this.ConnectedReader = null;
            }
        }

        public void Dispose()
        {
            this.Disconnect();
        }

        /// <summary>
        /// With tag types, the first two characters are the hex type, e.g. "0A" gives 10, and the
        /// rest is the payload. Without them, the type is set to 32. The last payload character is
        /// a hex checksum compared only by its low hex digit with GetChecksum of the rest. Types
        /// 19, 21 and 23 skip the check and count as valid.
        /// </summary>
        public bool IsValidFrame(List<char> theFrame, out byte tagType, out byte[] tagID)
        {
            bool valid = false;
            List<char> remainder = new List<char>();
            bool useDecimal = false;

            if (this.HasTagType)
            {
                char firstChar = theFrame[0];
                char secondChar = theFrame[1];
                tagType = byte.Parse(firstChar.ToString() + secondChar.ToString(), NumberStyles.HexNumber);
                // Decimal types parse each payload digit as decimal in GetChecksum, so a hex
                // letter there throws FormatException.
                useDecimal = TransponderType.IsDecimal(tagType);
                remainder = theFrame.GetRange(2, theFrame.Count - 2);
            }
            else
            {
                tagType = 32;
                remainder = theFrame;
            }

            if (this.HasChecksum && tagType != 19 && tagType != 21 && tagType != 23)
            {
                // Example: payload "12AB" with checksum '8'. The sum 1+2+10+11 = 24 = 0x18, whose
                // low digit '8' matches.
                byte checksum = byte.Parse(remainder[remainder.Count - 1].ToString(), NumberStyles.HexNumber);
                remainder = remainder.GetRange(0, remainder.Count - 1);
                byte chkcalc = this.GetChecksum(remainder, useDecimal);
                char chk1 = checksum.ToString("X2")[1];
                char chk2 = chkcalc.ToString("X2")[1];
                if (chk1 == chk2)
                {
                    valid = true;
                }
            }
            else
            {
                valid = true;
            }

            // Type 2 frames get characters 0, 4 and 8 set to '0' before conversion, which needs at
            // least 9 characters.
            if (tagType == 0x02)
            {
                remainder[0] = '0';
                remainder[4] = '0';
                remainder[8] = '0';
                tagID = this.CharArrayToByteArray(remainder).ToArray();
            }
            else
            {
                // The tag ID is built even when the checksum fails; callers must check the return
                // value.
                tagID = this.CharArrayToByteArray(remainder).ToArray();
            }


            return valid;
        }

        /// <summary>
        /// An even count is read as hex pairs with spaces taken as '0', e.g. "0A 1" gives 0x0A,
        /// 0x01. An odd count returns the ASCII bytes of the characters, e.g. "ABC" gives 65, 66,
        /// 67.
        /// </summary>
        public List<byte> CharArrayToByteArray(List<char> array)
        {
            List<byte> retVal = new List<byte>();
            if (array.Count % 2 == 0)
            {
                for (int i = 0; i < array.Count; i += 2)
                {
                    char firstChar = array[i];
                    char secondChar = array[i + 1];
                    if (firstChar == ' ')
                        firstChar = '0';

                    if (secondChar == ' ')
                        secondChar = '0';

                    byte theByte = byte.Parse(firstChar.ToString() + secondChar.ToString(), NumberStyles.HexNumber);
                    retVal.Add(theByte);
                }
            }
            else
            {
                retVal = new List<byte>(ASCIIEncoding.ASCII.GetBytes(array.ToArray()));
            }

            return retVal;
        }

        /// <summary>
        /// Adds each single digit as a byte value, with spaces counted as 0. Byte addition wraps
        /// past 255 in the default unchecked context, so only the low hex digit of the sum is
        /// compared.
        /// </summary>
        public byte GetChecksum(List<char> characters, bool isDecimal)
        {
            byte chk = 0;
            foreach (char item in characters)
            {
                char digit = item;
                if (digit == ' ')
                    digit = '0';
                NumberStyles numstyle = NumberStyles.HexNumber;
                if (isDecimal)
                    numstyle = NumberStyles.None;
                byte convertedChar = byte.Parse(digit.ToString(), numstyle);
                chk += convertedChar;
            }
            return chk;
        }
    }
}
