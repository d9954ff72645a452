namespace ServerConfig
{
    /// <summary>
    /// Values of "File Transport Mode" in the configuration file: 1 goes through the auxiliary
    /// server.
    /// </summary>
    public enum FileTransportModes
    {
        Indirect = 1
    }

    /// <summary>
    /// Return codes of the satellite form's helpers: 1 = ok, -1 = error.
    /// </summary>
    public enum enumReturnVal
    {
        Fail = -1,
        Succ = 1
    }

    /// <summary>
    /// Succ marks a step as done; 0 (no member) means not done.
    /// </summary>
    public enum enumMessage
    {
        Succ = 1
    }
}
