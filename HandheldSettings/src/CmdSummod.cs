namespace CmdSummod
{
    // The reader's code sum command set; frmAsciiSettings imports this namespace, and its CmdSum
    // class lives in HandheldSettings (CmdSum.cs).
}
