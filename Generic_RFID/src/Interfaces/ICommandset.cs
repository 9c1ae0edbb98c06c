namespace Generic_RFID.Interfaces
{
    /// <summary>
    /// The command set of one reader family (implemented by Commandset).
    /// </summary>
    public interface ICommandset
    {
    }
}
