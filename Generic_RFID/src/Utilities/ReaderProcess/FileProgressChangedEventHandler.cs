namespace Generic_RFID.Utilities.ReaderProcess
{
    /// <summary>
    /// Progress of a job: items done so far, out of max (-1 while the total is unknown).
    /// </summary>
    public delegate void FileProgressChangedEventHandler(object sender, int progress, int max);
}
