namespace WindowsApplication1
{
    /// <summary>
    /// The codes that ClassCommu.PollingCmd returns, as Form_FELICA names them (the same values
    /// as OprationState).
    /// </summary>
    public enum ENUM_FUN_Return
    {
        RetCom_Success = 1,
        RetCom_Polling_Fail = 0,
        RetCom_No_Response = -1,
        RetCom_TxPck_Fail = -2,
        RetCom_RxPck_Fail = -3
    }
}
