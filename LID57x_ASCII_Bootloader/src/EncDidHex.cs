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
    private List<string> HexFilePieceList;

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
    /// checksum 0x23 gives offset 2 and 3 rotations, so each byte is rotated right 3 times and then
    /// reduced by 2. Returns false on an empty or odd-length string, or when the checksum does not match.
    /// </summary>
    private bool DecodeString(string OriginalString, ref string DecodedString)
    {
        byte OriginalChecksum;
        byte offset;
        byte rotations;
        byte ReadByte;
        byte calculatedChecksum = 0;
        bool ret = true;

        if ((OriginalString.Length > 0) && (OriginalString.Length % 2 == 0))
        {
            DecodedString = "";
            OriginalChecksum = (byte)Convert.ToInt16(OriginalString.Substring(OriginalString.Length - 2, 2), 16);

            offset = (byte)(OriginalChecksum / 16);
            rotations = (byte)(OriginalChecksum % 16);

            calculatedChecksum = 0;

            for (int i = 0; i < (OriginalString.Length - 2) / 2; i++)
            {
                ReadByte = (byte)Convert.ToInt16(OriginalString.Substring(i * 2, 2), 16);

                for (int ix = 0; ix < rotations; ix++)
                {
                    // One rotate right within 8 bits. There can be 0 to 15 rotations, and 8 bring
                    // the byte back to its starting value.
                    ReadByte = (byte)(((ReadByte >> 1) | (ReadByte << 7)) & 0xFF);
                }
                ReadByte = (byte)(ReadByte - offset);
                ReadByte &= 0xFF;
                calculatedChecksum = (byte)((calculatedChecksum + ReadByte) & 0xFF);
                DecodedString = DecodedString + ReadByte.ToString("X2");
            }

            // Two's complement of the sum, so the decoded bytes plus the checksum add up to 0
            // modulo 256. Example: a sum of 0x3A gives 0xC6.
            calculatedChecksum = (byte)(((calculatedChecksum ^ 0xFF) + 1) & 0xFF);

            if (calculatedChecksum != OriginalChecksum)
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
        HexFilePieceList = new List<string>();        
        m_HexFileVersion = "";

        if (m_fileReader != null)
        {
            // Removing CR lets both CRLF and LF files split the same way. A trailing newline
            // leaves an empty last entry. A later CheckFile reads the same text again.
            string text = m_fileReader.ReadToEnd();
            m_fileReader = new StringReader(text);
            HexFileStringList = text.Replace("\r", "").Split('\n').ToList();
            // Drops that empty entry only, so a last line without a newline is kept.
            if (HexFileStringList[HexFileStringList.Count - 1] == "")
            {
                HexFileStringList.RemoveAt(HexFileStringList.Count - 1);
            }
            m_HexFileVersion = HeaderDec(HexFileStringList[0]);
            int i = 1, lineCount = HexFileStringList.Count();
            int lineLength = 0, pieceStart = 0;

            // Starts at index 1 because index 0 is the header.
            do
            {
                lineLength = HexFileStringList[i].Length;
                pieceStart = 0;
                int pieceWidth = 60;

                // Each line must be at least 60 characters long. Example: a 150-character line
                // gives 60, 60 and 30. A 120-character line gives 60 and 60.
                do
                {
                    HexFilePieceList.Add(HexFileStringList[i].Substring(pieceStart, pieceWidth));
                    pieceStart += pieceWidth;
                } while (pieceStart < (lineLength - pieceWidth));

                // A line of exactly 60 characters leaves no rest.
                if (pieceStart < lineLength)
                {
                    HexFilePieceList.Add(HexFileStringList[i].Substring(pieceStart));
                }
            } while (i++ < (lineCount - 1));

            HexFileStringList.Clear();
            HexFileStringList = HexFilePieceList.ToList();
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
       
        byte[] header = null;
        int i = 0;


        header = StringToByteArray(strInput);

        // The last byte is chained to the first byte before the first byte is decoded.
        header[header.Length - 1] = (byte)(header[header.Length - 1] ^ header[0]);
        header[header.Length - 1] = (byte)(header[header.Length - 1] ^ yKey);
        i = header.Length - 2;
        do
        {

            header[i] = (byte)(header[i] ^ yKey);
            header[i] = (byte)(header[i] ^ header[i + 1]);
        } while (i-- != 0);

        header[0] = (byte)(header[0] ^ xorKey);

        return ConvertHex(ByteArrayToString(header));
    }

    public static byte[] StringToByteArray(string hex)
    {
        return Enumerable.Range(0, hex.Length)
             .Where(x => x % 2 == 0)
             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
             .ToArray();
    }

    public static string ByteArrayToString(byte[] bytes)
    {
        StringBuilder hex = new StringBuilder(bytes.Length * 2);
        foreach (byte b in bytes)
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
