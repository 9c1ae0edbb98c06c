namespace HID
{
    /// <summary>
    /// The reader's ASCII protocol over USB HID. CmdSum holds one; this wizard talks to the reader
    /// over USB CDC only, so nothing is sent through it.
    /// </summary>
    class AsciiHid
    {
    }
}
