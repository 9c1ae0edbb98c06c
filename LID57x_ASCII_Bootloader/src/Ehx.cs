/*
 * Ehx reads a file of encoded hex lines, checks every line's checksum, picks out a version string,
 * and then hands the raw lines out one at a time. The constructor loads the whole text into a
 * StringReader. CheckFile must run before GetNextLine, because CheckFile builds the line list that
 * GetNextLine indexes. CheckFile also sets the text that GetHexFileVersion returns. GetNextLine
 * advances m_currentLine, which GetCurrentLineNumber reports; GetTotalNumberOfLines returns the
 * count taken when the file was opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

class Ehx
{
    TextReader m_fileReader;
    int m_totalNumberOfLines;
    int m_currentLine;
    string m_versionLine = "";
    string m_HexFileVersion;
    private List<string> HexFileStringList;

    public Ehx(string pathAndFileName)
    {
        FileOpen(pathAndFileName);
    }

    public void FileOpen(string pathAndFileName)
    {
        // This reads the file a second time just to count it, so the count includes every physical
        // line. The text is read whole here, so the file is closed at once.
        m_totalNumberOfLines = File.ReadLines(pathAndFileName).Count();
        m_fileReader = new StringReader(File.ReadAllText(pathAndFileName));
    }

    public string GetNextLine()
    {
        // Returns the raw, still encoded line and then moves the position forward. Before
        // CheckFile the list is null, and past the last line the index throws.
        return HexFileStringList[m_currentLine++];
    }

    /// <summary>
    /// The last two hex characters are the checksum byte. Its high nibble is subtracted from each
    /// byte, and its low nibble is how many times each byte is first rotated right. Example: "F110"
    /// has checksum 0x10, so offset 1 and no rotation; 0xF1 becomes 0xF0, and the output is "F010"
    /// with true. Characters that are not hex make Convert.ToInt16 throw instead of returning
    /// false.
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
                    // Rotates right by one bit within 8 bits.
                    ReadByte = (byte)(((ReadByte >> 1) | (ReadByte << 7)) & 0xFF);
                }
                // Wraps below zero: 0x01 minus 2 gives 0xFF.
                ReadByte = (byte)(ReadByte - offset);
                ReadByte &= 0xFF;
                calculatedChecksum = (byte)((calculatedChecksum + ReadByte) & 0xFF);
                DecodedString = DecodedString + ReadByte.ToString("X2");
            }

            // Negates the byte sum in two's complement, so a valid line's decoded bytes plus its
            // checksum add to zero mod 256. In the example, 0xF0 gives 0x0F + 1 = 0x10.
            calculatedChecksum = (byte)(((calculatedChecksum ^ 0xFF) + 1) & 0xFF);

            if (calculatedChecksum != OriginalChecksum)
            {
                ret = false;
            }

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
        string DecodedLine = "";
        bool retval = true;
        HexFileStringList = new List<string>();
        m_HexFileVersion = "";

        if (m_fileReader != null)
        {
            string text = m_fileReader.ReadToEnd();
            // A later CheckFile reads the same text again.
            m_fileReader = new StringReader(text);
            // Removing CR lets CRLF and LF files split the same way.
            HexFileStringList = text.Replace("\r", "").Split('\n').ToList();
            // Only the empty entry after a final newline is dropped; a last line without one is kept.
            if (HexFileStringList[HexFileStringList.Count - 1] == "")
            {
                HexFileStringList.RemoveAt(HexFileStringList.Count - 1);
            }

            // Stops at the first line that fails to decode, but a bad version character does not
            // stop the loop.
            for (int i = 0; (i < HexFileStringList.Count) && (retval != false); i++)
            {
                string inputLine;
                inputLine = HexFileStringList[i];

                if (DecodeString(inputLine, ref DecodedLine) == false)
                {
                    retval = false;
                    m_HexFileVersion = "Error in hexfile";
                }
                else if (DecodedLine.StartsWith("101F9000"))
                {
                    try
                    {
                        // Skips the 8-character prefix. Each group of 4 hex characters gives one
                        // character from its first byte, so "4100" gives 'A'. A NUL character is
                        // kept as well.
                        string versionHex = DecodedLine.Substring(8);
                        for (int a = 0; a < versionHex.Length / 4; a++)
                        {
                            char versionChar = (char)Convert.ToInt16(versionHex.Substring(a * 4, 2), 16);
                            if (((versionChar >= '0') && (versionChar <= '9')) || ((versionChar >= 'A') && (versionChar <= 'Z')) || ((versionChar >= 'a') && (versionChar <= 'z')) || (versionChar == 0))
                            {
                                m_HexFileVersion = m_HexFileVersion + versionChar;
                            }
                            else
                            {
                                retval = false;
                            }
                        }

                        string NextDecodedLine = "";
                        // The version continues on the next line. If the marked line is the last
                        // one, the index throws, and the catch reports an error. Characters
                        // outside the allowed set are skipped here without failing.
                        if (DecodeString(HexFileStringList[i + 1], ref NextDecodedLine) == false)
                        {
                            retval = false;
                            m_HexFileVersion = "Error in hexfile";
                        }
                        else
                        {
                            versionHex = NextDecodedLine.Substring(8);

                            for (int a = 0; a < versionHex.Length / 4; a++)
                            {
                                char versionChar = (char)Convert.ToInt16(versionHex.Substring(a * 4, 2), 16);
                                if (((versionChar >= '0') && (versionChar <= '9')) || ((versionChar >= 'A') && (versionChar <= 'Z')) || ((versionChar >= 'a') && (versionChar <= 'z')) || (versionChar == 0))
                                {
                                    m_HexFileVersion = m_HexFileVersion + versionChar;
                                }
                            }
                        }
                    }
                    catch
                    {
                        m_HexFileVersion = "Error in hexfile";
                        retval = false;
                    }
                }
            }
        }
        else
        {
            retval = false;
            m_HexFileVersion = "Hexfile not found";
        }

        return retval;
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
    /// Closes the reader over the text; the file itself was closed in FileOpen.
    /// </summary>
    ~Ehx()
    {
        if (m_fileReader != null)
        {
            m_fileReader.Close();
        }
    }
};
