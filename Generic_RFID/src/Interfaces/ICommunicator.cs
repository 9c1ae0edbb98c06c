namespace Generic_RFID.Interfaces
{
    /// <summary>
    /// The link to one reader (implemented by Communicator).
    /// </summary>
    public interface ICommunicator
    {
    }
}
