namespace WindowsApplication1
{
    /// <summary>
    /// The codes that ClassCommu.PollingCmd returns, by name.
    /// </summary>
    public static class OprationState
    {
        public const int OprationComplete = 1;
        public const int OprationTimeOut = 0;
        public const int NoRxResponse = -1;
        public const int TxDataPckIsIncorrect = -2;
        public const int RxDataPckIsIncorrect = -3;
    }
}
