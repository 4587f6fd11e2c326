namespace VersionComparing
{
    /// <summary>
    /// Return codes compared with the result of Upload.Send_Ordre_Synchro, an OpenConnection code.
    /// </summary>
    public enum ReturnValue
    {
        /// <summary>
        /// The device dropped the connection (OpenConnection code 5): the device does not answer.
        /// </summary>
        TimeOut = 5
    }
}
