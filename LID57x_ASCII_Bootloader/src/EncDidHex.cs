using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;

/// <summary>
/// Reads an encoded firmware file. The first line is an encoded header that holds the version
/// string. Every later line is cut into pieces of at most 60 characters, and those pieces become
/// the lines handed out by GetNextLine.
/// </summary>
class EncDidHex
{
    TextReader m_fileReader;
    int m_totalNumberOfLines;
    int m_currentLine;
    string m_versionLine = "";
    string m_HexFileVersion;
    private List<string> HexFileStringList;
    private List<string> HexFileSecondList;

    public EncDidHex(string pathAndFileName)
    {
        FileOpen(pathAndFileName);
    }

    public void FileOpen(string pathAndFileName)
    {
        // The text is read whole here, so the file is closed at once.
        m_fileReader = new StringReader(File.ReadAllText(pathAndFileName));
    }

    /// <summary>
    /// Returns the piece at the cursor and advances the cursor. Only valid after CheckFile has
    /// filled the list, and it throws once the cursor passes the end.
    /// </summary>
    public string GetNextLine()
    {
        return HexFileStringList[m_currentLine++];
    }

    /// <summary>
    /// Walks the cursor backwards until it reaches a piece containing "w00" or reaches index 0. The
    /// next GetNextLine then returns that piece. The cursor must be above zero when this is called.
    /// </summary>
    public void SetToLastLine()
    {
        bool SignatureFound = false;

        do
        {
            m_currentLine--;
            if (HexFileStringList[m_currentLine].Contains("w00"))
                SignatureFound = true;
        } while (m_currentLine != 0 && SignatureFound == false);
    }

    /// <summary>
    /// The last two hex characters are the checksum byte. Its high nibble is subtracted from each
    /// data byte, and its low nibble is how many times each byte is first rotated right. Example:
    /// checksum 0x23 gives Div 2 and Pot 3, so each byte is rotated right 3 times and then reduced
    /// by 2. Returns false on an empty or odd-length string, or when the checksum does not match.
    /// </summary>
    private bool DecodeString(string OriginalString, ref string DecodedString)
    {
        byte OriginalChecksum;
        byte Div;
        byte Pot;
        byte ReadByte;
        byte ChecksumOriginals = 0;
        bool ret = true;

        if ((OriginalString.Length > 0) && (OriginalString.Length % 2 == 0))
        {
            DecodedString = "";
            OriginalChecksum = (byte)Convert.ToInt16(OriginalString.Substring(OriginalString.Length - 2, 2), 16);

            Div = (byte)(OriginalChecksum / 16);
            Pot = (byte)(OriginalChecksum % 16);

            ChecksumOriginals = 0;

            for (int i = 0; i < (OriginalString.Length - 2) / 2; i++)
            {
                ReadByte = (byte)Convert.ToInt16(OriginalString.Substring(i * 2, 2), 16);

                for (int ix = 0; ix < Pot; ix++)
                {
                    // One rotate right within 8 bits. Pot can be 0 to 15, and 8 rotations bring
                    // the byte back to its starting value.
                    ReadByte = (byte)(((ReadByte >> 1) | (ReadByte << 7)) & 0xFF);
                }
                ReadByte = (byte)(ReadByte - Div);
                ReadByte &= 0xFF;
                ChecksumOriginals = (byte)((ChecksumOriginals + ReadByte) & 0xFF);
                DecodedString = DecodedString + ReadByte.ToString("X2");
            }

            // Two's complement of the sum, so the decoded bytes plus the checksum add up to 0
            // modulo 256. Example: a sum of 0x3A gives 0xC6.
            ChecksumOriginals = (byte)(((ChecksumOriginals ^ 0xFF) + 1) & 0xFF);

            if (ChecksumOriginals != OriginalChecksum)
            {
                ret = false;
            }

            // The checksum is appended unchanged, so the decoded string keeps the length of the
            // input.
            DecodedString = DecodedString + OriginalChecksum.ToString("X2");
        }
        else
        {
            ret = false;
        }

        return ret;
    }

    public string GetHexFileVersion()
    {
        return m_HexFileVersion;
    }

    public bool CheckFile()
    {
        bool retval = true;
        HexFileStringList = new List<string>();
        HexFileSecondList = new List<string>();        
        m_HexFileVersion = "";

        if (m_fileReader != null)
        {
            // Removing CR lets both CRLF and LF files split the same way. A trailing newline
            // leaves an empty last entry.
            HexFileStringList = m_fileReader.ReadToEnd().Replace("\r", "").Split('\n').ToList();
            // Drops that empty entry only, so a last line without a newline is kept.
            if (HexFileStringList[HexFileStringList.Count - 1] == "")
            {
                HexFileStringList.RemoveAt(HexFileStringList.Count - 1);
            }
            m_HexFileVersion = HeaderDec(HexFileStringList[0]);
            int i = 1, lenght = HexFileStringList.Count();
            int baselen = 0, diff = 0;

            // Starts at index 1 because index 0 is the header.
            do
            {
                baselen = HexFileStringList[i].Length;
                diff = 0;
                int G_WIDTH_TABLE = 60;

                // Each line must be at least 60 characters long. Example: a 150-character line
                // gives 60, 60 and 30. A 120-character line gives 60 and 60.
                do
                {
                    HexFileSecondList.Add(HexFileStringList[i].Substring(diff, G_WIDTH_TABLE).ToString());
                    diff += G_WIDTH_TABLE;
                } while (diff < (baselen - G_WIDTH_TABLE));

                // A line of exactly 60 characters leaves no rest.
                if (diff < baselen)
                {
                    HexFileSecondList.Add(HexFileStringList[i].Substring(diff).ToString());
                }
            } while (i++ < (lenght - 1));

            HexFileStringList.Clear();
            HexFileStringList = HexFileSecondList.ToList();
            // The total counts 60-character pieces, not file lines.
            m_totalNumberOfLines = HexFileStringList.Count;
        }
        else
        {
            retval = false;
            m_HexFileVersion = "Enc DID hex not found";
        }

        return retval;
    }

    /// <summary>
    /// Undoes a chained XOR from the end towards the start. Each byte is XORed with yKey and with
    /// the already decoded byte after it, so the order must stay backwards. Input must be hex with
    /// no spaces and at least two bytes.
    /// </summary>
    private string HeaderDec(String strInput)
    {
        // Note : no spaces allowed
        byte xorKey = 0x27;
        byte yKey = 0x78;
       
        byte[] f = null;
        int i = 0;


        f = StringToByteArray(strInput);

        // The last byte is chained to the first byte before the first byte is decoded.
        f[f.Length - 1] = (byte)(f[f.Length - 1] ^ f[0]);
        f[f.Length - 1] = (byte)(f[f.Length - 1] ^ yKey);
        i = f.Length - 2;
        do
        {

            f[i] = (byte)(f[i] ^ yKey);
            f[i] = (byte)(f[i] ^ f[i + 1]);
        } while (i-- != 0);

        f[0] = (byte)(f[0] ^ xorKey);

        return ConvertHex(ByteArrayToString(f));
    }

    public static byte[] StringToByteArray(string hex)
    {
        return Enumerable.Range(0, hex.Length)
             .Where(x => x % 2 == 0)
             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
             .ToArray();
    }

    public static string ByteArrayToString(byte[] ba)
    {
        StringBuilder hex = new StringBuilder(ba.Length * 2);
        foreach (byte b in ba)
            hex.AppendFormat("{0:X2}", b);
        return hex.ToString();
    }

    /// <summary>
    /// Turns each hex pair into one character. Returns an empty string if any pair is not valid
    /// hex.
    /// </summary>
    public static string ConvertHex(String hexString)
    {
        try
        {
            string ascii = string.Empty;

            for (int i = 0; i < hexString.Length; i += 2)
            {
                Char c = Convert.ToChar(Convert.ToUInt32(hexString.Substring(i, 2), 16));
                ascii += c;

            }
            return ascii;
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }

        return string.Empty;
    }

    public int GetCurrentLineNumber()
    {
        return m_currentLine;
    }

    public int GetTotalNumberOfLines()
    {
        return m_totalNumberOfLines;
    }

    /// <summary>
    /// The file itself is closed once read (FileOpen); this closes the reader over its text.
    /// </summary>
    ~EncDidHex()
    {
        if (m_fileReader != null)
        {
            m_fileReader.Close();
        }
    }
};
