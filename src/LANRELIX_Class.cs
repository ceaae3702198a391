namespace WindowsApplication1
{
    /// <summary>
    /// The codes that ClassCommu.PollingCmd returns, by the names Form_ISO15693_SetPasswordMode
    /// uses (see OprationState).
    /// </summary>
    public static class LANRELIX_Class
    {
        public enum PCD_RES
        {
            COMPLETE = 1,
            MI_ERR = 0,
            ERR_NO_RESPONSE = -1,
            ERR_INVALID_TX_DATALEN = -2,
            ERR_INVALID_RX_DATALEN = -3
        }
    }
}
