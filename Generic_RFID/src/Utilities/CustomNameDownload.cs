/*
 * Downloads the reader's list of custom names as Transponder objects. Start only sends the
 * download command. Each reply line then arrives in ResponseReceivedHandler, which splits it into
 * tag type, ID and name, appends it to a shared list and reports progress with the running count.
 * The end reply passes the list to ProcessFinished. The connected firmware string decides whether
 * the ID width comes from the tag type or from a name-length field in the line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Generic_RFID.Interfaces;
using Generic_RFID.Models;
using Generic_RFID.Utilities.ReaderProcess;

namespace Generic_RFID.Utilities
{
    public class CustomNameDownload : BaseReaderProcess<object, List<Transponder>>
    {
        /// <summary>
        /// Collects the entries from every line the handler parses, and is the object handed to
        /// ProcessFinished.
        /// </summary>
        private List<Transponder> result = new List<Transponder>();
        public CustomNameDownload(Communicator rfid) : base(rfid)
        {
        }

        /// <summary>
        /// Handles one downloaded line at a time under a lock, because replies arrive on the
        /// communicator's callback. Replies that do not start with the download command are
        /// ignored. The list is completed by the reply "S" + CommandOk.
        /// </summary>
        public override void ResponseReceivedHandler(object sender, char[] data)
        {
            lock (this)
            {
                string dataString = new string(data);
                if (dataString.StartsWith(rfid.ConnectedReader.DownloadCustomNames))
                {
                    // This check comes before any parsing, so the end reply is never added as an
                    // entry.
                    if (dataString == rfid.ConnectedReader.DownloadCustomNames + rfid.ConnectedReader.CommandOk)
                    {
                        ProcessFinished(result);
                       return;
                    }
                    else
                    {
                        // The sender must be a Communicator, or this cast throws
                        // InvalidCastException.
                        var communicator = (Communicator)sender;
                        // GR252/LID574/LID674 lines have no length field, so the ID width comes from the
                        // tag type. Other readers send the name length after the tag type.
                        if (communicator.ConnectedReader.Firmware.Contains("GR252") || communicator.ConnectedReader.Firmware.Contains("LID574") || communicator.ConnectedReader.Firmware.Contains("LID674"))
                        {
                            // The tag type is the two hex digits after the leading command
                            // character.
                            byte tagType = byte.Parse(dataString.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                            byte idlen = 0;

                            // Maps the tag type to the ID width in characters. For example, 0x13
                            // gives 5 and 0x17 gives 15.
                            switch (tagType)
                            {
                                case 0x01://LRD2002
                                case 0x04://LRD3001
                                case 0x15: //LRD3501
                                case 0x20:
                                case 0x40:
                                case 0x80:
                                    idlen = 10;
                                    break;
                                case 0x17: //LID570
                                    idlen = 15;
                                    break;
                                case 0x13:
                                    idlen = 5;
                                    break;
                                case 0x08:
                                case 0x09:
                                case 0x0b:
                                case 0x0c:
                                case 0x0d:
                                case 0x0e:
                                case 0x0f:
                                case 0x28:
                                case 0x29:
                                case 0x2b:
                                case 0x2c:
                                case 0x2d:
                                case 0x2e:
                                case 0x2f:
                                case 0x38:
                                case 0x39:
                                case 0x3b:
                                case 0x3c:
                                case 0x3d:
                                case 0x3e:
                                case 0x3f:
                                    idlen = 16;
                                    break;
                                case 0x02:
                                    idlen = 12;
                                    break;
                                default:
                                    break;
                            }

                            // Tag types not listed leave idlen at 0, so their lines are dropped
                            // without reporting progress.
                            if (idlen != 0)
                            {
                                // For example, "S13AB***Cow" gives the name "Cow" and the ID
                                // "AB***", which becomes "AB000" below. A line shorter than 3 +
                                // idlen makes Substring throw.
                                string customName = dataString.Substring(3 + idlen);
                                string idString = dataString.Substring(3, idlen);
                                // The reader pads IDs with '*', which is read as zero here. The ID
                                // becomes bytes as in a tag frame: hex pairs, or text for an odd width.
                                List<byte> tagID = communicator.CharArrayToByteArray(idString.Replace('*', '0').ToList());
                                Transponder transponder = new Transponder(tagID.ToArray(), tagType, customName);
                                result.Add(transponder);
                                OnProgress(result.Count, -1);
                            }

                        }
                        else
                        {
                            // For example, "S15030102030405Cow" is 18 characters with name length
                            // 3. That gives the name "Cow" and the ID "0102030405" from characters
                            // 5–14. A name length greater than the line length minus 5 makes
                            // Substring throw.
                            byte tagType = byte.Parse(dataString.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                            byte nameLength = byte.Parse(dataString.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                            // The name is taken from the end and the ID is whatever lies between
                            // characters 5 and the name.
                            string customName = dataString.Substring(dataString.Length - nameLength);
                            string idString = dataString.Substring(5, dataString.Length - nameLength - 5);
                            List<byte> tagID = rfid.CharArrayToByteArray(idString.ToList());
                            Transponder transponder = new Transponder(tagID.ToArray(), tagType, customName);
                            result.Add(transponder);
                            OnProgress(result.Count, -1);
                        }


                    }
                }
            }
        }

        /// <summary>
        /// Throws InvalidOperationException when the communicator is closed or the reader has no
        /// custom names. Otherwise it sends the download command and returns, and the results
        /// arrive through ResponseReceivedHandler.
        /// </summary>
        public override void Start(object input = null)
        {
            if (!rfid.IsConnected)
                throw new System.InvalidOperationException("Communicator must be open.");
            if (!rfid.ConnectedReader.SupportsCustomNames)
                throw new System.InvalidOperationException("Connected reader must support custom names.");
            rfid.DoCommand(rfid.ConnectedReader.DownloadCustomNames, 1);
        }

        /// <summary>
        /// This process handles only text replies. Tag reads are not expected and throw.
        /// </summary>
        public override void TagReadHandler(object sender, TagReadEventArgs e)
        {
            throw new System.NotSupportedException();
        }
    }
}
