namespace WindowsApplication1
{
    /// <summary>
    /// The results a command form returns, by name: PollingCmd's codes, and FAIL for a reply that
    /// is not OK.
    /// </summary>
    public static class ClassLANRELIX_RD200
    {
        public const int TXRX_OK = 1;
        public const int NO_RESPONSE = 0;
        public const int TRANSFER_NORESP = -1;
        public const int TXFRAME_ERR = -2;
        public const int RXFRAME_ERR = -3;
        public const int FAIL = 0;
    }

    /// <summary>
    /// Where the fields of a reply stand in the data that PollingCmd returns.
    /// </summary>
    public static class ClassLANRELIXBus
    {
        /// <summary>
        /// The status byte comes first.
        /// </summary>
        public const int FIELD_RESP_STX = 0;
    }
}
