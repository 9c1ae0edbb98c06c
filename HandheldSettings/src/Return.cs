namespace Return
{
    /// <summary>
    /// Result of a reader command: what CmdSum's ...Result methods return after checking a reply,
    /// and what the wizard's workers compare against.
    /// </summary>
    public enum RESULT
    {
        /// <summary>The reply is complete and was accepted.</summary>
        COM_NO_ERROR,
        /// <summary>No complete reply yet: empty, or "OK\r" not (yet) received.</summary>
        PARAMETER_INVALID,
        /// <summary>A complete reply that does not start with or contain the expected echo.</summary>
        ERROR,
        /// <summary>The reader's firmware or code sum version is not supported by this program.</summary>
        CMD_VERSION_NOT_SUPPORTED,
        /// <summary>The echo of a set command has arrived, but not yet its "OK\r".</summary>
        CHECKSUM,
        /// <summary>The reader does not support the setting it was sent.</summary>
        RESULT_WARN_UNSUPPORTED_SETTING,
        /// <summary>The reader rejected the command altogether.</summary>
        RESULT_ERROR_ILLEGAL_COMMAND
    }
}
