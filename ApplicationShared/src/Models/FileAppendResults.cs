namespace ApplicationShared.Models
{
    /// <summary>
    /// The outcome of loading files into a list: records loaded, and records skipped because
    /// their ID was already there.
    /// </summary>
    public class FileAppendResults
    {
        public int NumLoaded { get; set; }

        public int NumExisting { get; set; }
    }
}
