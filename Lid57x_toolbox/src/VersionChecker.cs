using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Lid57x_toolbox
{
    class VersionChecker
    {
        // GetReaderVersion geeft de versie terug van de firmware in de reader.
        // Het doorwindt de C# code met de code in de c++ code om zo uiteindelijk een string
        // versienr terug te geven van de firmware
        [DllImport("HistoryExtractor.dll",
                                   EntryPoint = "GetReaderVersion")]
        protected static extern int GetReaderVersion(byte[] readerVersion,
                                                                ref int readerVersionLength);

        [DllImport("HistoryExtractor.dll",
                                  EntryPoint = "GetExpModuleVersion")]
        protected static extern int GetExpModuleVersion(byte[] readerEMVersion,
                                                                ref int readerEMVersionLength);

        /// <summary>
        /// Returns the firmware version as ASCII text cut at the first NUL byte; the reported
        /// length is not read.
        /// </summary>
        public static String GetReaderVersion()
        {
            byte[] firmwareVersion = new byte[255];
            int firmwareVersionLen = 0;

            try
            {
                // Any exception, such as a missing DLL, is swallowed; the buffer then stays zeroed
                // and the cut yields no characters.
                GetReaderVersion(firmwareVersion, ref firmwareVersionLen);
            }
            catch (Exception)
            {
            }

            String firmware = System.Text.Encoding.ASCII.GetString(firmwareVersion);
            // If all 255 bytes are non-NUL, IndexOf gives -1 and Substring throws.
            return firmware.Substring(0, firmware.IndexOf('\0'));
        }

        public static String GetExpModuleVersion()
        {
            byte[] firmwareVersion = new byte[255];
            int firmwareVersionLen = 0;

            try
            {
                GetExpModuleVersion(firmwareVersion, ref firmwareVersionLen);
            }
            catch (Exception)
            {
            }

            String firmware = System.Text.Encoding.ASCII.GetString(firmwareVersion);
            return firmware.Substring(0, firmware.IndexOf('\0'));
        }
    }
}
