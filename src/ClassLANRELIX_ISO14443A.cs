using System;
using System.Text;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Builds command packets for the reader module and parses its replies. Every *_CONVTX method
    /// fills only the ref outputs: a command indicator, a data area, and a byte count. The caller
    /// owns ReturnTxDataPck and must size it for the largest packet it builds, because no method
    /// allocates or grows it and an undersized array throws IndexOutOfRangeException. The
    /// *_CONVRX_OK methods return 1 on success and 0 on failure.
    /// </summary>
    public class ClassLANRELIX_ISO14443A
    {
        #region 變數區
        /// <summary>
        /// The status byte of a reply that the reader accepted.
        /// </summary>
        public const byte CMD_ACK = 0x01;

        internal RichTextBox TextBoxLog;                //使用單一視窗來Log Debug資訊

        internal ComboBox ComboBox_RF_Power;            //使用UI的下拉是選擇器來設定射頻(RF)強度

        /// <summary>
        /// 底層Polling Cmd function delegate 型態
        /// </summary>
        public delegate int PollingCmdFunction(UInt16 TxCmd, byte[] TxDataPck, int countTxData, ref UInt16 RxCmd, ref byte[] RxDataPck, ref int countRxData);

        private PollingCmdFunction TempPollingCmd;      //底層Polling Cmd function delegate變數,由主程式呼叫SetPollingCmdFunction來設定
        private string SaveStrUID;                      //儲存目前讀到的UID序號byte值,轉string 型態

        /// <summary>
        /// The value starts as an empty string from the constructor, so readers get "" rather than
        /// null before any UID is stored.
        /// </summary>
        public string SaveUID { get => SaveStrUID; internal set => SaveStrUID = value; }//外部要讀取目前最新一筆讀到的UID序號用的property

        #endregion

        #region creator
        public ClassLANRELIX_ISO14443A()
        {
            //初始化
            this.SaveStrUID = "";

        }
        #endregion

        #region 配置SAM Module 以下Function 的參數

        /// <summary>
        /// 配置SAM Module按照預設狀態,使用106K/bit speed
        /// </summary>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPECONFIG_Setup_CONVTX(ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0A00;
            ReturnCountTxData = 0;
        }

        /// <summary>
        /// 配置SAM Module 使用不同的RF TX&RX Speed
        /// </summary>
        /// <param name="SpeedTXRX">速度換算值
        /// high nibble is the TX Speed
        /// high nibble 0: TX Speed 106Kbps
        /// high nibble 1: TX Speed 212Kbps
        /// high nibble 2: TX Speed 424Kbps
        /// high nibble 3: TX Speed 848Kbps
        /// low nibble is the RX Speed
        /// low nibble 0: RX Speed 106Kbps
        /// low nibble 1: RX Speed 212Kbps
        /// low nibble 2: RX Speed 424Kbps
        /// low nibble 3: RX Speed 848Kbps</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPECONFIG_SetSpeed_CONVTX(byte SpeedTXRX, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0A01;
            ReturnTxDataPck[0] = SpeedTXRX;
            ReturnCountTxData = 1;
        }
        /// <summary>
        /// 配置SAM Module 讀取目前RF TX&RX Speed
        /// </summary>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPECONFIG_GetSpeed_CONVTX(ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // No payload. The reply is read back with TYPECONFIG_GetSpeed_CONVRX_OK, which expects
            // exactly a status byte plus one speed byte.
            ReturnTxCmd = 0x0A02;
            ReturnCountTxData = 0;
        }
        #endregion
        #region 配置卡片通訊 以下Function 的參數
        /// <summary>
        /// 送給Contactless IC Card 「Type A 卡Request指令」,取得其回應ATQA的資料
        /// ※給卡的Type A kind Request Command 通常是 ISO14443A Card Modulation 的 Request A 指令
        ///   0x26,要去除Anti-Collision 防碰撞指令段的編碼 0x93,0x20相關指令組
        /// </summary>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPESTD_A_Request_CONVTX(ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // Request and WakeUp send no payload and differ only in the command indicator. Both
            // replies are parsed the same way: a status byte plus the 2 ATQA bytes.
            ReturnTxCmd = 0x0A10;
            ReturnCountTxData = 0;
        }
        /// <summary>
        /// 送給Contactless IC Card  「Type A 卡Request WakeUp指令」,取得其回應ATQA的資料
        /// ※給卡的Type A kind Request Command 通常是 ISO14443A Card Modulation 的 Request A 指令
        ///   0x52,要去除Anti-Collision 防碰撞指令段的編碼 0x93,0x20相關指令組
        /// </summary>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPESTD_A_WakeUp_CONVTX(ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0A11;
            ReturnCountTxData = 0;
        }
        /// <summary>
        /// 送給Contactless IC Card 「防碰撞 Anti-Collision」指令要求,取得其回應Cascade Level 四byte資料
        /// </summary>
        /// <param name="CasLv">Cascade 法,可使用預設的Cascade Level 1 (直接定義成1即可)</param>
        /// <param name="CollMarkValue">起始Bit 0 or 1</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPESTD_A_Anticoll_CONVTX(CascadeLevel CasLv, CollisionMarkValue CollMarkValue, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // The payload is two bytes, cascade level then collision mark, so the count is always
            // 2.
            ReturnTxCmd = 0x0A12;
            ReturnTxDataPck[0] = (byte)CasLv;
            ReturnTxDataPck[1] = (byte)CollMarkValue;
            ReturnCountTxData = 2;
        }
        /// <summary>
        /// 送給Contactless IC Card 「Select 選卡」指令要求,取得其回應Select ACK 0xXX資料
        /// </summary>        
        /// <param name="CasLv">Cascade 法,可使用預設的Cascade Level 1 (直接定義成1即可)</param>
        /// <param name="UIDEachLevel4Byte">由Anti-Collision(防碰撞指令所得到的UID 4bytes)</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPESTD_A_Select_CONVTX(CascadeLevel CasLv, byte[] UIDEachLevel4Byte, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // The payload is the cascade level followed by exactly 4 UID bytes, so the count is
            // always 5. UIDEachLevel4Byte must hold at least 4 bytes or the copy throws.
            byte i = 0;
            ReturnTxCmd = 0x0A13;
            ReturnTxDataPck[0] = (byte)CasLv;
            //4 bytes UID
            for (i = 0; i < 4; i++)
            {
                ReturnTxDataPck[1 + i] = UIDEachLevel4Byte[i];
            }
            ReturnCountTxData = 1 + i;
        }
        /// <summary>
        /// 送給Contactless IC Card 「Halt 指令」,可讓目前卡片進入睡眠狀態,
        /// Tag doesnt send back any response
        /// </summary>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPESTD_A_Halt_CONVTX(ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // Halt has no payload, and the card sends no answer to it.
            ReturnTxCmd = 0x0A14;
            ReturnCountTxData = 0;
        }
        /// <summary>
        /// 送給Contactless IC Card 「RATS 卡片確認卡片是否動作在T=CL 指令」
        /// 以便查詢是否此卡片支援 T=CL 傳輸動作方式,之後就可進行相關指令存取
        /// </summary>
        /// <param name="Param">HIGH nibble FSDI,LOW nibble CID</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPESTD_A_RATS_CONVTX(byte Param, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // Param packs FSD in the high nibble and CID in the low nibble. ASTFUNC_CONV_PARAM
            // builds it; for example, Size256Bytes (8) with ID0 gives 0x80.
            ReturnTxCmd = 0x0A15;
            ReturnTxDataPck[0] = Param;
            ReturnCountTxData = 1;
        }
        /// <summary>
        /// 送給Contactless IC Card 「PPS 卡片確認卡片與Reader端在指定的Speed進行傳輸動作指令」
        /// 通常回傳PPSS 應該與PPS_Command_0 Parameter PPSS_Command_0 相同才代表是正確的。
        /// </summary>
        /// <param name="PPSS">HIGH nibble =1101,LOW nibble CID</param>
        /// <param name="PPS0">0001 PPS1此結構不傳</param>
        /// <param name="PPS1">HIGH nibble DSI,LOW nibble DRI</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPESTD_A_PPS_CONVTX(byte PPSS, byte PPS0, byte PPS1, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // The three bytes are sent in PPSS, PPS0, PPS1 order. The helpers ASTFUNC_CONV_PPSS,
            // ASTFUNC_CONV_PPS0 and ASTFUNC_CONV_PPS1 produce each one.
            ReturnTxCmd = 0x0A16;
            ReturnTxDataPck[0] = PPSS;
            ReturnTxDataPck[1] = PPS0;
            ReturnTxDataPck[2] = PPS1;
            ReturnCountTxData = 3;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「Deselect指令」,目前沒有任何意義的動作,
        /// 建議不使用是因為設定的RF Speed參數,會影響原本SAM Module的控制
        /// </summary>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPESTD_A_Deselect_CONVTX(ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // This uses the same command indicator as TYPESPC_TransparentWithCRC_CONVTX. It is
            // equivalent to sending the single frame byte 0xC2 transparently with the 1 ms
            // timeout, so the count is 2.
            ReturnTxCmd = 0x0AC0;
            ReturnTxDataPck[0] = (byte)TimeOutMode.Use1ms;
            ReturnTxDataPck[1] = 0xC2;
            ReturnCountTxData = 2;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「MIFARE 載入KEY 6 bytes」指令要求
        /// </summary>
        /// <param name="KEY6Bytes">6個bytes =0xFF,0xFF,0xFF,0xFF,0xFF,0xFF,KEY值確認目前存取的KEY內容,請勿</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFARE_A_Loadkey_CONVTX(byte[] KEY6Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // The payload is exactly the 6 key bytes, so the count is 6. KEY6Bytes must hold at
            // least 6 bytes.
            byte i = 0;
            ReturnTxCmd = 0x0A30;
            //KEY 6 bytes 0xFF,0xFF,0xFF,0xFF,0xFF,0xFF
            for (i = 0; i < 6; i++)
            {
                ReturnTxDataPck[i] = KEY6Bytes[i];
            }
            ReturnCountTxData = i;
        }


        /// <summary>
        /// 【Type A】送給Contactless IC Card 「MIFARE認證」指令要求,取得其回應0x00資料
        /// </summary>
        /// <param name="SelKey">KeyA=0,KeyB=1</param>
        /// <param name="BlockNum">區塊號碼範圍 0-63內容</param>
        /// <param name="UID4Bytes">使用4 bytes的UID,不含防碰撞段</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFARE_A_Authentication_CONVTX(SelectKey SelKey, byte BlockNum, byte[] UID4Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // The layout is key selector, block number, then 4 UID bytes, for a count of 6. The
            // key selector uses the SelectKey values KeyA=0 and KeyB=1.
            byte i = 0;
            ReturnTxCmd = 0x0A32;
            ReturnTxDataPck[0] = (byte)SelKey;
            ReturnTxDataPck[1] = BlockNum;
            //4 bytes UID
            for (i = 0; i < 4; i++)
            {
                ReturnTxDataPck[2 + i] = UID4Bytes[i];
            }
            ReturnCountTxData = 2 + i;
        }


        /// <summary>
        /// 【Type A】送給Contactless IC Card 「MIFARE讀區塊」指令要求,取得區塊Block內容
        /// </summary>
        /// <param name="BlockNum">區塊號碼範圍 0-63內容</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFARE_A_ReadBlock_CONVTX(byte BlockNum, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // The payload is one byte. The block number is not range-checked here, so any byte
            // value is sent as given.
            ReturnTxCmd = 0x0A33;
            ReturnTxDataPck[0] = BlockNum;
            ReturnCountTxData = 1;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「MIFARE寫區塊」指令要求,寫入指定的區塊Block內容
        /// ※不建議更改Sector Trailer Block 內容,會造成區塊無法存取
        /// </summary>
        /// <param name="BlockNum">區塊號碼範圍 0-63內容</param>
        /// <param name="BlockData16Bytes">區塊內容數值</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFARE_A_WriteBlock_CONVTX(byte BlockNum, byte[] BlockData16Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // The layout is the block number followed by exactly 16 data bytes, for a count of 17.
            // Shorter BlockData16Bytes throws.
            byte i = 0;
            ReturnTxCmd = 0x0A34;
            ReturnTxDataPck[0] = BlockNum;
            //16 bytes Block Data
            for (i = 0; i < 16; i++)
            {
                ReturnTxDataPck[1 + i] = BlockData16Bytes[i];
            }
            ReturnCountTxData = 1 + i;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「MIFARE增值 Pre-Transfer」指令要求,讀取相關Block內容進行計算處理
        /// ※此操作需要在Reader端進行Commit Transfer 最後交易確認,Transfer Buffer才會把計算後的數值寫入取區塊中
        /// ※不建議更改Sector Trailer Block 內容,會造成區塊無法存取
        /// </summary>
        /// <param name="BlockNum">區塊號碼範圍 0-63內容</param>
        /// <param name="IncrementValue4Bytes">四個bytes 計算後的數值,以LSB方式為排序要求</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFARE_A_Increment_CONVTX(byte BlockNum, byte[] IncrementValue4Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // The layout is the block number plus a 4-byte operand taken in the given byte order,
            // for a count of 5. ConvertInt32Str2ByteArray can produce the operand on a
            // little-endian machine; for example, 100 gives 64 00 00 00.
            byte i = 0;
            ReturnTxCmd = 0x0A35;
            ReturnTxDataPck[0] = BlockNum;
            //4 bytes Value
            for (i = 0; i < 4; i++)
            {
                ReturnTxDataPck[1 + i] = IncrementValue4Bytes[i];
            }
            ReturnCountTxData = 1 + i;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「MIFARE減值 Pre-Transfer」指令要求,讀取相關Block內容進行計算處理
        /// ※此操作需要在Reader端進行Commit Transfer 最後交易確認,Transfer Buffer才會把計算後的數值寫入取區塊中
        /// ※不建議更改Sector Trailer Block 內容,會造成區塊無法存取
        /// </summary>
        /// <param name="BlockNum">區塊號碼範圍 0-63內容</param>
        /// <param name="DecrementValue4Bytes">四個bytes 計算後的數值,以LSB方式為排序要求</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFARE_A_Decrement_CONVTX(byte BlockNum, byte[] DecrementValue4Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // Same layout as Increment (block number plus 4 operand bytes, count 5); only the
            // command indicator differs.
            byte i = 0;
            ReturnTxCmd = 0x0A36;
            ReturnTxDataPck[0] = BlockNum;
            //4 bytes Value
            for (i = 0; i < 4; i++)
            {
                ReturnTxDataPck[1 + i] = DecrementValue4Bytes[i];
            }
            ReturnCountTxData = 1 + i;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「MIFARE減值 Pre-Restore」指令要求,讀取相關Block內容進行取回計算處理
        /// ※此操作需要在Reader端進行Commit Transfer 最後交易確認,Transfer Buffer才會把計算後的數值寫入取區塊中
        /// ※不建議更改Sector Trailer Block 內容,會造成區塊無法存取
        /// </summary>
        /// <param name="BlockNum">區塊號碼範圍 0-63內容</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFARE_A_Restore_CONVTX(byte BlockNum, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // Restore, like Transfer, sends only the block number, so the count is 1.
            ReturnTxCmd = 0x0A37;
            ReturnTxDataPck[0] = BlockNum;
            ReturnCountTxData = 1;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「MIFARE傳輸Transfer」指令要求,寫入相關Block 內容
        /// ※不建議更改Sector Trailer Block 內容,會造成區塊無法存取
        /// ※PrepareTransparentAutomatic
        /// </summary>
        /// <param name="BlockNum">區塊號碼範圍 0-63內容</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFARE_A_Transfer_CONVTX(byte BlockNum, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0A38;
            ReturnTxDataPck[0] = BlockNum;
            ReturnCountTxData = 1;
        }
        #endregion
        #region MIFARE PLUS 25個指令功能
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「寫Block值且備份原始資料」指令要求
        /// ※ 將存在Perso layer SL1(0)和layer SL3(2)的記憶體內,頁面0-39來設置塊位號。 欲使PERSO成功使用的指令,必需購得商業上的授權
        /// </summary>
        /// <param name="BNr">2 bytes (Cmd 後)</param>
        /// <param name="BlockData16Bytes">區塊內容數值</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFAREPLUS_A_WritePerso_CONVTX(string BNr, byte[] BlockData16Bytes, byte commlayer, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // BNr must be at least 4 hex characters; the first two become byte 1 and the next two
            // byte 2. For example, "9000" gives 0x90, 0x00. Shorter or non-hex strings throw from
            // Substring or Convert.ToByte. The total count is 3 + 16 = 19.
            byte i = 0;
            ReturnTxCmd = 0x0A40;
            ReturnTxDataPck[0] = commlayer;
            ReturnTxDataPck[1] = Convert.ToByte(BNr.Substring(0, 2), 16);
            ReturnTxDataPck[2] = Convert.ToByte(BNr.Substring(2, 2), 16);
            for (i = 0; i < 16; i++)
            {
                ReturnTxDataPck[3 + i] = BlockData16Bytes[i];
            }
            ReturnCountTxData = 3 + i;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「實行WritePerso設定」指令要求
        /// ※指示IC卡，把區塊或生效內容設置在現有的層中, commitperso主要還是寫驗證的key.
        /// </summary>
        /// <param name="commlayer">Security Layer </param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFAREPLUS_A_CommitPerso_CONVTX(byte commlayer, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0A41;
            ReturnTxDataPck[0] = commlayer;
            ReturnCountTxData = 1;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「第一個驗證」指令要求,
        /// ※驗證某一個"key",提供MAC(message authentication code)和密碼生成設備給這key, 
        ///   密碼設備是指一種依照重要程序工作的方式,及加密的方式,如AES,DES,DES,......
        /// </summary>
        /// <param name="KeyBNr">2 bytes (Cmd 後)</param>
        /// <param name="AesKey">AES KEY 16 bytes</param>
        /// <param name="Capslen">不超過6 Byte</param>
        /// <param name="PCDcaps">6個bytes =0xFF,0xFF,0xFF,0xFF,0xFF,0xFF,</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFAREPLUS_A_FristAuthentication_CONVTX(string KeyBNr, byte[] AesKey, int Capslen, byte[] PCDcaps, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // Layout: 2 key-number bytes parsed from the first 4 hex characters of KeyBNr, then 16
            // AES key bytes at offset 2, a length byte at 18, and Capslen capability bytes from
            // offset 19. For example, Capslen 6 gives a count of 25. Capslen is cast to byte, so
            // it must stay within 0 to 255 and within PCDcaps.
            ReturnTxCmd = 0x0A42;
            ReturnTxDataPck[0] = Convert.ToByte(KeyBNr.Substring(0, 2), 16);
            ReturnTxDataPck[1] = Convert.ToByte(KeyBNr.Substring(2, 2), 16);
            Array.Copy(AesKey, 0, ReturnTxDataPck, 2, 16);
            ReturnTxDataPck[18] = (byte)Capslen;
            // When Capslen is zero or negative no capability bytes are copied, but the length byte
            // is still written.
            if (Capslen > 0)
                Array.Copy(PCDcaps, 0, ReturnTxDataPck, 19, Capslen);
            ReturnCountTxData = 19 + Capslen;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「後續的驗證」指令要求,驗證一個"key block(備用的key)",提供MAC(message authentication code)和密碼生成設備給這key, 密碼設備是指一種依照重要程序工作的方式,及加密的方式,如AES,DES,DES,
        /// </summary>
        /// <param name="KeyBNr">2 bytes (Cmd 後)</param>
        /// <param name="AesKey">AES KEY 16 bytes</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFAREPLUS_A_FollowAuthentication_CONVTX(string KeyBNr, byte[] AesKey, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // Same prefix as the first authentication (2 key-number bytes and 16 key bytes), with
            // no capability part, so the count is fixed at 18.
            ReturnTxCmd = 0x0A43;
            ReturnTxDataPck[0] = Convert.ToByte(KeyBNr.Substring(0, 2), 16);
            ReturnTxDataPck[1] = Convert.ToByte(KeyBNr.Substring(2, 2), 16);
            Array.Copy(AesKey, 0, ReturnTxDataPck, 2, 16);
            ReturnCountTxData = 18;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「讀區塊啟用」指令要求
        /// </summary>
        /// <param name="BlockNum">區塊號碼範圍 0-63內容</param>
        /// <param name="Options">byte數 0 or 1</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFAREPLUS_A_ReadBlock_CONVTX(byte BlockNum, byte Options, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // The first and third payload bytes are fixed at 0x00 and 0x01; only the block number
            // and Options come from the caller. The count is always 4.
            ReturnTxCmd = 0x0A44;
            ReturnTxDataPck[0] = 0x00;
            ReturnTxDataPck[1] = BlockNum; // Blocknumber low byte
            ReturnTxDataPck[2] = 0x01;// Blocknumber high byte
            ReturnTxDataPck[3] = Options; //  0x40;Option   為64個bytes範圍
            ReturnCountTxData = 4;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「寫區塊啟用」指令要求
        /// </summary>
        /// <param name="BlockNum">區塊號碼範圍 0-63內容</param>
        /// <param name="Options">byte數 0 or 1</param>
        /// <param name="BlockData16Bytes">區塊內容數值</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFAREPLUS_A_WriteBlock_CONVTX(byte BlockNum, byte Options, byte[] BlockData16Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte i = 0;
            ReturnTxCmd = 0x0A45;
            // Unlike ReadBlock, there is no fixed 0x01 byte here. The layout is 0x00, block
            // number, Options, then 16 data bytes, for a count of 19.
            ReturnTxDataPck[0] = 0x00;
            ReturnTxDataPck[1] = BlockNum; // Blocknumber low byte
            ReturnTxDataPck[2] = Options; // 0x40;Option   為64個bytes範圍
            for (i = 0; i < 16; i++)
            {
                ReturnTxDataPck[3 + i] = BlockData16Bytes[i];
            }
            ReturnCountTxData = 3 + i;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「驗證的檢查」指令要求
        /// </summary>
        /// <param name="Iteration">2bytes</param>
        /// <param name="UseKmac">1Byte,0 or 1</param>
        /// <param name="PCKey">AES KEY值 PCD key value</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFAREPLUS_A_ProximityCheck_CONVTX(string Iteration, byte UseKmac, byte[] PCKey, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0A4A;
            // Only the first character of Iteration is parsed, as one hex digit, so "3F" sends
            // 0x03. An empty string throws.
            ReturnTxDataPck[0] = Convert.ToByte(Iteration.Substring(0, 1), 16);// Number of steps/challenges = between 1 and 5
            ReturnTxDataPck[1] = UseKmac;// 0x01:UseKmac;0x00:use PCD Key
            Array.Copy(PCKey, 0, ReturnTxDataPck, 2, 16);
            ReturnCountTxData = 18;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「虛擬卡片識別」指令要求
        /// </summary>
        /// <param name="IID">16 bytes</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFAREPLUS_A_VirtualCardSupport_CONVTX(byte[] IID, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0A4B;
            // The payload is exactly 16 IID bytes. An IID array shorter than 16 makes Array.Copy
            // throw.
            Array.Copy(IID, 0, ReturnTxDataPck, 0, 16);
            ReturnCountTxData = 16;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「最後虛擬卡片識別」指令要求
        /// </summary>
        /// <param name="IID">16 bytes</param>
        /// <param name="EncKey">16 bytes of encryption key</param>
        /// <param name="MacKey">16 bytes of MAC key</param>
        /// <param name="Capslen">不超過6 Byte</param>
        /// <param name="PCDcaps">16 個Bytes支援傳輸速度和MIFARE PLUS操作模式的可用加密方法</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFAREPLUS_A_VirtualCardSupportLast_CONVTX(byte[] IID, byte[] EncKey, byte[] MacKey, int Capslen, byte[] PCDcaps, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // The packet order is EncKey, MacKey, IID, not the parameter order. The blocks sit at
            // offsets 0, 16 and 32, the length byte at 48, and the capabilities from 49. For
            // example, Capslen 2 gives a count of 51.
            ReturnTxCmd = 0x0A4C;
            Array.Copy(EncKey, 0, ReturnTxDataPck, 0, 16);
            Array.Copy(MacKey, 0, ReturnTxDataPck, 16, 16);
            Array.Copy(IID, 0, ReturnTxDataPck, 32, 16);
            ReturnTxDataPck[48] = (byte)Capslen;
            if (Capslen > 0)
                Array.Copy(PCDcaps, 0, ReturnTxDataPck, 49, Capslen);           
            ReturnCountTxData = 49 + Capslen;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「選擇UID指令要求」, 從目前可用的卡片能力中進行選擇
        /// </summary>
        /// <param name="SVCKey">SVC key of polled PICC，SVC金鑰16個bytes</param>
        /// <param name="PICCaps">使用前一個虛擬卡片識別指令回傳之PICC，2個bytes</param>
        /// <param name="UIDlen">宣告最多能力接受不超過的byte 大小</param>
        /// <param name="UID">功能卡片UID序號,2個bytes,使用Ascii 碼內容</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFAREPLUS_A_SelectVirtualCard_CONVTX(byte[] SVCKey, byte[] PICCaps, int UIDlen, byte[] UID, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)//選擇卡片
        {
            // Layout: 16 SVC key bytes, 2 PICC capability bytes at 16, the UID length at 18, and
            // the UID from 19. For example, UIDlen 7 gives a count of 26.
            ReturnTxCmd = 0x0A4D;
            Array.Copy(SVCKey, 0, ReturnTxDataPck, 0, 16);
            Array.Copy(PICCaps, 0, ReturnTxDataPck, 16, 2);
            ReturnTxDataPck[18] = (byte)UIDlen;
            if (UIDlen > 0)
                Array.Copy(UID, 0, ReturnTxDataPck, 19, UIDlen);
            ReturnCountTxData = 19 + UIDlen;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「取消目前使用虛擬卡片識別UID指令要求」, 標示功能A的PICC不再是進一步操作的一部份，其他PICC的功能為未知
        /// </summary>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFAREPLUS_A_DeselectVirtualCard_CONVTX(ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // No payload; the count is 0.
            ReturnTxCmd = 0x0A4E;
            ReturnCountTxData = 0;
        }
        #endregion
        #region 配置卡片通訊Combo 以下Function 的參數
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「Request_A/Wakeup + AntiCol + Select」指令組傳送包
        /// </summary>
        /// <param name="RequestMode">RequestCmd=Request A指令;WakeupCmd=WakeUP A指令</param>
        /// <param name="CollMarkValue">CollMarkValue= Select bit 0 or bit 1</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPESTDCombo_A_Req_Anti_Select_CONVTX(ReqMode RequestMode, CollisionMarkValue CollMarkValue, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // The payload is two bytes, ReqMode then collision mark. The reply is parsed by
            // TYPEMIFARECombo_A_Req_Anti_Select_CONVRX_OK, which accepts 4-, 7- or 10-byte UIDs.
            ReturnTxCmd = 0x0AB0;
            ReturnTxDataPck[0] = (byte)RequestMode;//選Request_A指令           
            ReturnTxDataPck[1] = (byte)CollMarkValue;//選Select bit 0             
            ReturnCountTxData = 2;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「Request_A/Wakeup + AntiCol + LoadKey + Authent」指令組傳送包
        /// </summary>
        /// <param name="RequestMode">RequestCmd=Request A指令;WakeupCmd=WakeUP A指令</param>
        /// <param name="CollMarkValue">CollMarkValue= Select bit 0 or bit 1</param>
        /// <param name="SelKey">KeyA=0,KeyB=1</param>
        /// <param name="KEY6Bytes">6個bytes =0xFF,0xFF,0xFF,0xFF,0xFF,0xFF,KEY值確認目前存取的KEY內容,請勿</param>
        /// <param name="BlockNum">區塊號碼範圍 0-63內容</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_CONVTX(ReqMode RequestMode, CollisionMarkValue CollMarkValue, SelectKey SelKey, byte[] KEY6Bytes, byte BlockNum, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte i = 0;
            // Layout: request mode, collision mark, key selector, 6 key bytes, block number. That
            // is 3 + 6 + 1 = 10 bytes. The block number goes at index 9 because i equals 6 after
            // the loop.
            ReturnTxCmd = 0x0AA0;
            ReturnTxDataPck[0] = (byte)RequestMode;//選Request_A指令
            ReturnTxDataPck[1] = (byte)CollMarkValue;//選Select bit 0
            ReturnTxDataPck[2] = (byte)SelKey;//Load Key A
            //KEY 6 bytes 0xFF,0xFF,0xFF,0xFF,0xFF,0xFF
            for (i = 0; i < 6; i++)
            {
                ReturnTxDataPck[3 + i] = KEY6Bytes[i];
            }
            ReturnTxDataPck[3 + i] = BlockNum;
            ReturnCountTxData = 3 + i + 1;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「Request_A/Wakeup + AntiCol + LoadKey + Authent + Read」指令組傳送包
        /// </summary>
        /// <param name="RequestMode">RequestCmd=Request A指令;WakeupCmd=WakeUP A指令</param>
        /// <param name="CollMarkValue">CollMarkValue= Select bit 0 or bit 1</param>
        /// <param name="SelKey">KeyA=0,KeyB=1</param>
        /// <param name="KEY6Bytes">6個bytes =0xFF,0xFF,0xFF,0xFF,0xFF,0xFF,KEY值確認目前存取的KEY內容,請勿</param>
        /// <param name="BlockNum">區塊號碼範圍 0-63內容</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_Read_CONVTX(ReqMode RequestMode, CollisionMarkValue CollMarkValue, SelectKey SelKey, byte[] KEY6Bytes, byte BlockNum, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte i = 0;
            // The packet is byte-for-byte the same as the authenticate combo (10 bytes); only the
            // command indicator asks the module to also read the block.
            ReturnTxCmd = 0x0AA1;
            ReturnTxDataPck[0] = (byte)RequestMode;//選Request_A指令 
            ReturnTxDataPck[1] = (byte)CollMarkValue;//選Select bit 0
            ReturnTxDataPck[2] = (byte)SelKey;//Load Key A
            //KEY 6 bytes 0xFF,0xFF,0xFF,0xFF,0xFF,0xFF
            for (i = 0; i < 6; i++)
            {
                ReturnTxDataPck[3 + i] = KEY6Bytes[i];
            }
            ReturnTxDataPck[3 + i] = BlockNum;
            ReturnCountTxData = 3 + i + 1;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「Request_A/Wakeup + AntiCol + LoadKey + Authent+ write」指令組傳送包
        /// </summary>
        /// <param name="RequestMode">RequestCmd=Request A指令;WakeupCmd=WakeUP A指令</param>
        /// <param name="CollMarkValue">CollMarkValue= Select bit 0 or bit 1</param>
        /// <param name="SelKey">KeyA=0,KeyB=1</param>
        /// <param name="KEY6Bytes">6個bytes =0xFF,0xFF,0xFF,0xFF,0xFF,0xFF,KEY值確認目前存取的KEY內容,請勿</param>
        /// <param name="BlockNum">區塊號碼範圍 0-63內容</param>
        /// <param name="BlockData16Bytes">區塊內容數值</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_Write_CONVTX(ReqMode RequestMode, CollisionMarkValue CollMarkValue, SelectKey SelKey, byte[] KEY6Bytes, byte BlockNum, byte[] BlockData16Bytes, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // The first 10 bytes match the authenticate combo. j is 10 after the block number, so
            // the 16 data bytes occupy 10 to 25 and the count is 26.
            byte i;
            byte j = 0;
            ReturnTxCmd = 0x0AA2;
            ReturnTxDataPck[0] = (byte)RequestMode;//選Request_A指令
            ReturnTxDataPck[1] = (byte)CollMarkValue;//選Select bit 0
            ReturnTxDataPck[2] = (byte)SelKey;//Load Key A
            //KEY 6 bytes 0xFF,0xFF,0xFF,0xFF,0xFF,0xFF
            for (i = 0; i < 6; i++)
            {
                ReturnTxDataPck[3 + i] = KEY6Bytes[i];
            }
            ReturnTxDataPck[3 + i] = BlockNum;
            // j is a byte. The value 10 fits, but the data offset would wrap if the header ever
            // grew past 255.
            j = (byte)(3 + i + 1);
            //16 bytes Block Data
            for (i = 0; i < 16; i++)
            {
                ReturnTxDataPck[j + i] = BlockData16Bytes[i];
            }
            ReturnCountTxData = j + i;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「MIFARE增值」指令,讀取相關Block內容進行計算處理,資料傳輸給SAM module,此command沒有上一個command獨立使用
        /// </summary>
        /// <param name="BlockNum">區塊號碼範圍 0-63內容</param>
        /// <param name="IncrementValue4Bytes">四個bytes 計算後的數值,以LSB方式為排序要求</param>
        /// <param name="TransferBLK">被存取的區塊內容,以LSB方式為排序要求</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFARECombo_A_Increment_Transfer_CONVTX(byte BlockNum, byte[] IncrementValue4Bytes, byte TransferBLK, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // Layout: source block, 4 operand bytes, then the block the result is transferred to,
            // for a count of 6. The source and target blocks may differ.
            byte i = 0;
            ReturnTxCmd = 0x0AA3;
            ReturnTxDataPck[0] = BlockNum;
            for (i = 0; i < 4; i++)
            {
                ReturnTxDataPck[1 + i] = IncrementValue4Bytes[i];
            }
            ReturnTxDataPck[1 + i] = TransferBLK;
            ReturnCountTxData = 1 + i + 1;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「MIFARE減值」指令,讀取相關Block內容進行計算處理,資料傳輸給SAM module,此command沒有上一個command獨立使用
        /// </summary>
        /// <param name="BlockNum">區塊號碼範圍 0-63內容</param>
        /// <param name="DecrementValue4Bytes">四個bytes 計算後的數值,以LSB方式為排序要求</param>
        /// <param name="TransferBLK">被存取的區塊內容,以LSB方式為排序要求</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFARECombo_A_Decrement_Transfer_CONVTX(byte BlockNum, byte[] DecrementValue4Bytes, byte TransferBLK, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte i = 0;
            // Same 6-byte layout as the increment combo; only the command indicator differs.
            ReturnTxCmd = 0x0AA4;
            ReturnTxDataPck[0] = BlockNum;
            for (i = 0; i < 4; i++)
            {
                ReturnTxDataPck[1 + i] = DecrementValue4Bytes[i];
            }
            ReturnTxDataPck[1 + i] = TransferBLK;
            ReturnCountTxData = 1 + i + 1;
        }
        /// <summary>
        /// 【Type A】送給Contactless IC Card 「MIFARE 設定」指令,讀取相關Block內容進行計算處理,資料傳輸給SAM module,此command沒有上一個command獨立使用
        /// </summary>
        /// <param name="BlockNum">區塊號碼範圍 0-63內容</param>
        /// <param name="TransferBLK">被存取的區塊內容,以LSB方式為排序要求</param>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        public void TYPEMIFARECombo_A_Restore_Transfer_CONVTX(byte BlockNum, byte TransferBLK, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // Layout is source block then transfer block, so the count is 2.
            ReturnTxCmd = 0x0AA5;
            ReturnTxDataPck[0] = BlockNum;
            ReturnTxDataPck[1] = TransferBLK;
            ReturnCountTxData = 1 + 1;
        }
        #endregion
        #region 其他常用副程式:代換UI參數成為TX資料包
        /// <summary>
        /// 輔助Function:轉換SpeedTXRX byte
        /// </summary>
        /// <param name="SpdTX">RF Speed TX</param>
        /// <param name="SpdRX">RF Speed RX</param>
        /// <param name="ReturnSpeedTXRX">參考此API後方輸出變數質</param>
        public void ASTFUNC_CONV_SpeedTXRX(SpeedTx SpdTX, SpeedRx SpdRX, ref byte ReturnSpeedTXRX)
        {
            //一般使用的 SpeedTXRX取得ComboBox的內容
            ReturnSpeedTXRX = 0;
            // SpdTX goes to the high nibble and SpdRX to the low one. Enum values above 15 would
            // spill into the other nibble or be lost in the byte cast.
            ReturnSpeedTXRX |= (byte)((int)SpdTX << 4);
            ReturnSpeedTXRX |= (byte)SpdRX;
        }
        /// <summary>
        /// 輔助Function:轉換SpeedTXRX byte
        /// </summary>
        /// <param name="SpeedTXRX">傳入 byte 參考 ASTFUNC_CONV_SpeedTXRX </param>
        /// <param name="ReturnSpdTX">參考此API後方輸出變數質</param>
        /// <param name="ReturnSpdRX">參考此API後方輸出變數質</param>
        public void ASTFUNC_REVERT_SpeedTXRX(byte SpeedTXRX, ref SpeedTx ReturnSpdTX, ref SpeedRx ReturnSpdRX)
        {
            // This is the inverse of ASTFUNC_CONV_SpeedTXRX. For example, 0x21 gives SpeedTx 2
            // (424K) and SpeedRx 1 (212K). A nibble above 3 yields an unnamed enum value rather
            // than an error.
            ReturnSpdTX = (SpeedTx)(SpeedTXRX >> 4);
            ReturnSpdRX = (SpeedRx)(SpeedTXRX & 0x0F);
        }
        /// <summary>
        /// 輔助Function:轉換RATS Param byte
        /// </summary>
        /// <param name="FSDvalue">傳入      </param>
        /// <param name="CIDvalue"></param>
        /// <param name="ReturnPARAM">參考此API後方輸出變數質</param>
        public void ASTFUNC_CONV_PARAM(FSD FSDvalue, CID CIDvalue, ref byte ReturnPARAM)
        {
            //一般使用的 FSD, CID byte值取得ComboBox的內容
            ReturnPARAM = 0;
            // FSD goes to the high nibble and CID to the low one. For example, Size64Bytes (5)
            // with ID2 gives 0x52.
            ReturnPARAM |= (byte)((int)FSDvalue << 4);
            ReturnPARAM |= (byte)CIDvalue;
        }
        /// <summary>
        /// 輔助Function:代換Param==>FSD,CID
        /// </summary>
        /// <param name="PARAM">傳入參考 ASTFUNC_CONV_PARAM</param>
        /// <param name="ReturnFSDvalue">參考此API後方輸出變數質</param>
        /// <param name="ReturnCIDvalue">參考此API後方輸出變數質</param>
        public void ASTFUNC_REVERT_PARAM(byte PARAM, ref FSD ReturnFSDvalue, ref CID ReturnCIDvalue)
        {
            // FSD values above 9 and CID value 15 come back as unnamed enum values; no check is
            // made.
            ReturnFSDvalue = (FSD)(PARAM >> 4);//FSD
            ReturnCIDvalue = (CID)(PARAM & 0x0F);//CID
        }
        /// <summary>
        /// 輔助Function:輸入CID產生 PPSS TYPE_STD_A PPS CMD 0
        /// </summary>
        /// <param name="CIDvalue"></param>
        /// <param name="ReturnPPSS"></param>
        public void ASTFUNC_CONV_PPSS(CID CIDvalue, ref byte ReturnPPSS)
        {
            //一般使用的 PPSS byte值取得ComboBox的內容
            ReturnPPSS = 0xD0;
            // The high nibble is fixed at 0xD and the CID goes into the low nibble. For example,
            // ID3 gives 0xD3.
            ReturnPPSS |= (byte)CIDvalue;
        }
        /// <summary>
        /// 輔助Function:轉換PPSS==>CID
        /// </summary>
        /// <param name="PPSS">傳入參考 ASTFUNC_CONV_PPSS</param>
        /// <param name="ReturnCIDvalue">參考此API後方輸出變數質</param>
        public void ASTFUNC_REVERT_PPSS(byte PPSS, ref CID ReturnCIDvalue)
        {
            // Only the low nibble is read, so the fixed high nibble is ignored. For example, 0xD3
            // gives ID3.
            ReturnCIDvalue = (CID)(PPSS & 0x0F);
        }
        /// <summary>
        /// 輔助Function:轉換PPS0=> 決定是否要送PPS1 byte到卡片端
        /// </summary>
        /// <param name="TransmitPPS1">false-> 不送RPP1值; true-> 送PPS1值</param>
        /// <param name="ReturnPPS0">參考此API後方輸出變數質</param>
        public void ASTFUNC_CONV_PPS0(bool TransmitPPS1, ref byte ReturnPPS0)
        {
            // The low bit 0x01 is always set. Bit 0x10 is added only when PPS1 is to be sent, so
            // the result is 0x01 or 0x11.
            ReturnPPS0 = 0x01;
            if (TransmitPPS1)
                ReturnPPS0 |= 0x10;
        }
        /// <summary>
        /// 輔助Function:轉換PPS0==>決定是否要送PPS1 byte到卡片端
        /// </summary>
        /// <param name="PPS0">傳入位元控制是否要送參數傳送機制 bit 1 (TA(2)) bit 2 (TB(2)) and bit 3 (TC(2))</param>
        /// <param name="ReturnTransmitPPS1">參考此API後方輸出變數質</param>
        public void ASTFUNC_REVERT_PPS0(byte PPS0, ref bool ReturnTransmitPPS1)
        {
            // Only bit 0x10 decides the result; all other bits of PPS0 are ignored.
            if ((PPS0 & 0x10) != 0x00)
                ReturnTransmitPPS1 = true;
            else
                ReturnTransmitPPS1 = false;
        }
        /// <summary>
        /// 輔助Function:代換PPS1 byte produce
        /// </summary>
        /// <param name="DSIvalue">DSIvalue</param>
        /// <param name="DRIvalue">DRIvalue 對於萬用進來都是選擇DIV1,DIV2,DIV4,DIV8</param>
        public void ASTFUNC_CONV_PPS1(DSI DSIvalue, DRI DRIvalue, ref byte ReturnPPS1)
        {
            ReturnPPS1 = 0;
            // DSI occupies bits 3 to 2 and DRI bits 1 to 0. For example, DSI DIV4 (2) with DRI
            // DIV2 (1) gives 0x09. Values above 3 would overlap the neighbouring field.
            ReturnPPS1 |= (byte)((int)DSIvalue << 2);
            ReturnPPS1 |= (byte)DRIvalue;
        }
        /// <summary>
        /// 輔助Function:轉換PPS1==>DSIvalue DRIvalue 對於萬用進來都是選擇DIV1,DIV2,DIV4,DIV8 
        /// </summary>
        /// <param name="PPS1">傳入byte參考ASTFUNC_CONV_PPS1</param>
        /// <param name="ReturnDSIvalue">參考此API後方輸出變數質</param>
        /// <param name="ReturnDRIvalue">參考此API後方輸出變數質</param>
        public void ASTFUNC_REVERT_PPS1(byte PPS1, ref DSI ReturnDSIvalue, ref DRI ReturnDRIvalue)
        {
            // Each field is masked to 2 bits, so the upper nibble of PPS1 never affects the
            // result.
            ReturnDSIvalue = (DSI)((PPS1 >> 2) & 0x03);
            ReturnDRIvalue = (DRI)(PPS1 & 0x03);
        }
        /// <summary>
        /// 輔助Function:代換ATQA 為UIDSize  and ReturnBitFrameAnti
        /// </summary>
        /// <param name="ATQA2Bytes">這裡傳入Array值</param>
        /// <param name="ReturnUIDSize">參考此API後方輸出變數質</param>
        /// <param name="ReturnBitFrameAnti">參考此API後方輸出變數質</param>
        public void ASTFUNC_CONV_ATQA(byte[] ATQA2Bytes, ref UIDSize ReturnUIDSize, ref byte ReturnBitFrameAnti)
        {

            // Only the first ATQA byte is read. Its low 5 bits give the bit-frame anticollision
            // value and its top 2 bits give the UID size. For example, 0x44 gives a bit-frame
            // value of 0x04 and DoubleLvl. A top value of 3 has no UIDSize name.
            ReturnBitFrameAnti = (byte)(ATQA2Bytes[0] & 0x1F);
            ReturnUIDSize = (UIDSize)(ATQA2Bytes[0] >> 6);

        }
        /// <summary>
        /// 輔助Function:代換SAK
        /// </summary>
        /// <param name="SAK">這裡傳入值</param>
        /// <param name="ReturnUIDComplete">參考此API後方輸出變數質</param>
        /// <param name="ReturnCompliant4">參考此API後方輸出變數質</param>
        public void ASTFUNC_CONV_SAK(byte SAK, ref bool ReturnUIDComplete, ref bool ReturnCompliant4)
        {
            // Bit 0x04 set means the UID is not complete yet and another cascade level is needed;
            // bit 0x20 signals compliance. For example, SAK 0x20 gives complete and compliant, and
            // 0x04 gives incomplete and not compliant.
            if ((SAK & 0x04) != 0)
                ReturnUIDComplete = false;
            else
                ReturnUIDComplete = true;

            if ((SAK & 0x20) != 0)
                ReturnCompliant4 = true;
            else
                ReturnCompliant4 = false;
        }
        /// <summary>
        /// 輔助Function:代換PPSS==> CID
        /// </summary>
        /// <param name="PPSS">這裡傳入值</param>
        /// <param name="ReturnCID">參考此API後方輸出變數質</param>
        public void ASTFUNC_CONV_PPSS(byte PPSS, ref CID ReturnCID)
        {
            // This overload takes a byte and differs from the CID-to-PPSS builder only by
            // parameter types; both read the low nibble.
            ReturnCID = (CID)(PPSS & 0x0F);
        }
        /// <summary>
        /// 輔助Function:代換MIFARE 權限控制 AccCond4Bytes值
        /// </summary>
        /// <param name="AccCondForSectorTrailerMode">內嵌mode 0-7值,在扇區內KEYA KEYB 存取權限有效範圍</param>
        /// <param name="AccCondForDataBlock0Mode">內嵌mode 0-7值,在扇區內區塊0存取權限有效範圍</param>
        /// <param name="AccCondForDataBlock1Mode">內嵌mode 0-7值,在扇區內區塊1存取權限有效範圍</param>
        /// <param name="AccCondForDataBlock2Mode">內嵌mode 0-7值,在扇區內區塊2存取權限有效範圍</param>
        /// <param name="UserByte">user 可自行定義使用的值,保留多出1bytes空間</param>
        /// <param name="ReturnAccCond4Bytes">參考此API後方輸出變數質</param>
        public void ASTFUNC_CONV_AccessCondition(byte AccCondForSectorTrailerMode, byte AccCondForDataBlock0Mode, byte AccCondForDataBlock1Mode, byte AccCondForDataBlock2Mode, byte UserByte, ref byte[] ReturnAccCond4Bytes)
        {
            //reverse value 1-7
            byte RespAccCondForSectorTrailerMode = (byte)(~AccCondForSectorTrailerMode);
            // Each mode is a 3-bit value 0 to 7. The inverted copies fill the parts of the
            // encoding that must be the complement of the plain bits, so a reader can check the
            // two against each other.
            byte RespAccCondForDataBlock0Mode = (byte)(~AccCondForDataBlock0Mode);
            byte RespAccCondForDataBlock1Mode = (byte)(~AccCondForDataBlock1Mode);
            byte RespAccCondForDataBlock2Mode = (byte)(~AccCondForDataBlock2Mode);

            //byte 0 轉換
            ReturnAccCond4Bytes[0] = 0x00;//RespAccCondForSectorTrailerMode key
            // Each byte is built by pushing bits in from the right in trailer, block2, block1,
            // block0 order, so trailer ends up in the highest bit of each nibble. Worked case:
            // trailer mode 1 and all data blocks mode 0 give bytes FF 07 80. Changing the order of
            // these steps changes which block each bit controls.
            if ((RespAccCondForSectorTrailerMode & 0x02) != 0)
                ReturnAccCond4Bytes[0] |= 0x01;
            ReturnAccCond4Bytes[0] <<= 1;
            if ((RespAccCondForDataBlock2Mode & 0x02) != 0)//RespAccCondForDataBlock2Mode key
                ReturnAccCond4Bytes[0] |= 0x01;
            ReturnAccCond4Bytes[0] <<= 1;
            if ((RespAccCondForDataBlock1Mode & 0x02) != 0)//RespAccCondForDataBlock1Mode key
                ReturnAccCond4Bytes[0] |= 0x01;
            ReturnAccCond4Bytes[0] <<= 1;
            if ((RespAccCondForDataBlock0Mode & 0x02) != 0)//RespAccCondForDataBlock0Mode key
                ReturnAccCond4Bytes[0] |= 0x01;
            ReturnAccCond4Bytes[0] <<= 1;

            // The low nibble of byte 0 holds inverted bit 0x04. Because there is no shift after
            // the last step, block 0 lands in bit 0.
            if ((RespAccCondForSectorTrailerMode & 0x04) != 0)//RespAccCondForSectorTrailerMode key  //reserved bit2 bit2 bit2
                ReturnAccCond4Bytes[0] |= 0x01;
            ReturnAccCond4Bytes[0] <<= 1;
            if ((RespAccCondForDataBlock2Mode & 0x04) != 0)//RespAccCondForDataBlock2Mode key  //reserved bit2 bit2 bit2
                ReturnAccCond4Bytes[0] |= 0x01;
            ReturnAccCond4Bytes[0] <<= 1;
            if ((RespAccCondForDataBlock1Mode & 0x04) != 0)//RespAccCondForDataBlock1Mode key  //reserved bit2 bit2 bit2
                ReturnAccCond4Bytes[0] |= 0x01;
            ReturnAccCond4Bytes[0] <<= 1;
            if ((RespAccCondForDataBlock0Mode & 0x04) != 0)//RespAccCondForDataBlock0Mode key  //reserved bit2 bit2 bit2
                ReturnAccCond4Bytes[0] |= 0x01;

            //byte 1 轉換
            ReturnAccCond4Bytes[1] = 0x00;
            // The high nibble of byte 1 holds the plain bit 0x04 and the low nibble the inverted
            // bit 0x01.
            if ((AccCondForSectorTrailerMode & 0x04) != 0)//AccCondForSectorTrailerMode key
                ReturnAccCond4Bytes[1] |= 0x01;
            ReturnAccCond4Bytes[1] <<= 1;
            if ((AccCondForDataBlock2Mode & 0x04) != 0)//AccCondForDataBlock2Mode key
                ReturnAccCond4Bytes[1] |= 0x01;
            ReturnAccCond4Bytes[1] <<= 1;
            if ((AccCondForDataBlock1Mode & 0x04) != 0)//AccCondForDataBlock1Mode key
                ReturnAccCond4Bytes[1] |= 0x01;
            ReturnAccCond4Bytes[1] <<= 1;
            if ((AccCondForDataBlock0Mode & 0x04) != 0)//AccCondForDataBlock0Mode key
                ReturnAccCond4Bytes[1] |= 0x01;
            ReturnAccCond4Bytes[1] <<= 1;

            if ((RespAccCondForSectorTrailerMode & 0x01) != 0)//RespAccCondForSectorTrailerMode key
                ReturnAccCond4Bytes[1] |= 0x01;
            ReturnAccCond4Bytes[1] <<= 1;
            if ((RespAccCondForDataBlock2Mode & 0x01) != 0)//RespAccCondForDataBlock2Mode key
                ReturnAccCond4Bytes[1] |= 0x01;
            ReturnAccCond4Bytes[1] <<= 1;
            if ((RespAccCondForDataBlock1Mode & 0x01) != 0)//RespAccCondForDataBlock1Mode key
                ReturnAccCond4Bytes[1] |= 0x01;
            ReturnAccCond4Bytes[1] <<= 1;
            if ((RespAccCondForDataBlock0Mode & 0x01) != 0)//RespAccCondForDataBlock0Mode key
                ReturnAccCond4Bytes[1] |= 0x01;

            //byte 2 轉換
            ReturnAccCond4Bytes[2] = 0x00;
            // The high nibble of byte 2 holds the plain bit 0x01 and the low nibble the plain bit
            // 0x02.
            if ((AccCondForSectorTrailerMode & 0x01) != 0)//AccCondForSectorTrailerMode key
                ReturnAccCond4Bytes[2] |= 0x01;
            ReturnAccCond4Bytes[2] <<= 1;
            if ((AccCondForDataBlock2Mode & 0x01) != 0)//AccCondForDataBlock2Mode key
                ReturnAccCond4Bytes[2] |= 0x01;
            ReturnAccCond4Bytes[2] <<= 1;
            if ((AccCondForDataBlock1Mode & 0x01) != 0)//AccCondForDataBlock1Mode key
                ReturnAccCond4Bytes[2] |= 0x01;
            ReturnAccCond4Bytes[2] <<= 1;
            if ((AccCondForDataBlock0Mode & 0x01) != 0)//AccCondForDataBlock0Mode key
                ReturnAccCond4Bytes[2] |= 0x01;
            ReturnAccCond4Bytes[2] <<= 1;

            if ((AccCondForSectorTrailerMode & 0x02) != 0)//AccCondForSectorTrailerMode key
                ReturnAccCond4Bytes[2] |= 0x01;
            ReturnAccCond4Bytes[2] <<= 1;
            if ((AccCondForDataBlock2Mode & 0x02) != 0)//AccCondForDataBlock2Mode key
                ReturnAccCond4Bytes[2] |= 0x01;
            ReturnAccCond4Bytes[2] <<= 1;
            if ((AccCondForDataBlock1Mode & 0x02) != 0)//AccCondForDataBlock1Mode key
                ReturnAccCond4Bytes[2] |= 0x01;
            ReturnAccCond4Bytes[2] <<= 1;
            if ((AccCondForDataBlock0Mode & 0x02) != 0)//AccCondForDataBlock0Mode key
                ReturnAccCond4Bytes[2] |= 0x01;

            //byte 3給User來判斷,一般都Default FFh
            ReturnAccCond4Bytes[3] = UserByte;
        }
        /// <summary>
        /// 輔助Function:轉換 Access Condition 對於區塊管理編碼 16 bytes內容: 
        /// </summary>
        /// <param name="AccCond4Bytes">傳入Byte</param>
        /// <param name="ReturnCorrectAccessCondition">參考此API後方輸出變數質</param>
        /// <param name="ReturnAccCondForSectorTrailerMode">參考此API後方輸出變數質</param>
        /// <param name="ReturnAccCondForDataBlock0Mode">參考此API後方輸出變數質</param>
        /// <param name="ReturnAccCondForDataBlock1Mode">參考此API後方輸出變數質</param>
        /// <param name="ReturnAccCondForDataBlock2Mode">參考此API後方輸出變數質</param>
        /// <param name="ReturnUserByte">參考此API後方輸出變數質</param>
        public void ASTFUNC_REVERT_AccessCondition(byte[] AccCond4Bytes, ref bool ReturnCorrectAccessCondition, ref byte ReturnAccCondForSectorTrailerMode, ref byte ReturnAccCondForDataBlock0Mode, ref byte ReturnAccCondForDataBlock1Mode, ref byte ReturnAccCondForDataBlock2Mode, ref byte ReturnUserByte)
        {
            // Inverse of ASTFUNC_CONV_AccessCondition. Bits are read lowest first from copies, so
            // AccCond4Bytes itself is never modified. ReturnCorrectAccessCondition is false when a
            // decoded mode is not the complement of its inverted copy. For example, FF 07 80
            // decodes to trailer 1 and data blocks 0, with the result true.
            int i = 0;
            byte[] TxAccCond4Bytes = new byte[4];

            byte RespAccCondForSectorTrailerMode = 0;
            byte RespAccCondForDataBlock0Mode = 0;
            byte RespAccCondForDataBlock1Mode = 0;
            byte RespAccCondForDataBlock2Mode = 0;

            // The user byte is returned as-is even when the condition check later fails.
            ReturnUserByte = AccCond4Bytes[3];//回傳值

            ReturnAccCondForSectorTrailerMode = 0x00;
            ReturnAccCondForDataBlock0Mode = 0x00;
            ReturnAccCondForDataBlock1Mode = 0x00;
            ReturnAccCondForDataBlock2Mode = 0x00;

            // Shifting works on a copy so the caller's bytes stay as they were.
            for (i = 0; i < 4; i++)
            {
                TxAccCond4Bytes[i] = AccCond4Bytes[i];
            }
            //byte 0
            if ((TxAccCond4Bytes[0] & 0x1) != 0)
                RespAccCondForDataBlock0Mode |= 0x01;//RespAccCondForDataBlock0Mode
            RespAccCondForDataBlock0Mode <<= 1;
            TxAccCond4Bytes[0] >>= 1;
            if ((TxAccCond4Bytes[0] & 0x1) != 0)
                RespAccCondForDataBlock1Mode |= 0x01;//RespAccCondForDataBlock1Mode
            RespAccCondForDataBlock1Mode <<= 1;
            TxAccCond4Bytes[0] >>= 1;
            if ((TxAccCond4Bytes[0] & 0x1) != 0)
                RespAccCondForDataBlock2Mode |= 0x01;//RespAccCondForDataBlock2Mode
            RespAccCondForDataBlock2Mode <<= 1;
            TxAccCond4Bytes[0] >>= 1;
            if ((TxAccCond4Bytes[0] & 0x1) != 0)
                RespAccCondForSectorTrailerMode |= 0x01;//RespAccCondForSectorTrailerMode             
            RespAccCondForSectorTrailerMode <<= 1;
            TxAccCond4Bytes[0] >>= 1;

            if ((TxAccCond4Bytes[0] & 0x1) != 0)
                RespAccCondForDataBlock0Mode |= 0x01;//RespAccCondForDataBlock0Mode
            RespAccCondForDataBlock0Mode <<= 1;
            TxAccCond4Bytes[0] >>= 1;
            if ((TxAccCond4Bytes[0] & 0x1) != 0)
                RespAccCondForDataBlock1Mode |= 0x01;//RespAccCondForDataBlock1Mode
            RespAccCondForDataBlock1Mode <<= 1;
            TxAccCond4Bytes[0] >>= 1;
            if ((TxAccCond4Bytes[0] & 0x1) != 0)
                RespAccCondForDataBlock2Mode |= 0x01;//RespAccCondForDataBlock2Mode
            RespAccCondForDataBlock2Mode <<= 1;
            TxAccCond4Bytes[0] >>= 1;
            if ((TxAccCond4Bytes[0] & 0x1) != 0)
                RespAccCondForSectorTrailerMode |= 0x01;//RespAccCondForSectorTrailerMode
            // After byte 0, each inverted value has two bits and is shifted left once to receive
            // its last bit from byte 1. That is why no shift follows the byte 1 reads.
            RespAccCondForSectorTrailerMode <<= 1;
            //byte 1
            if ((TxAccCond4Bytes[1] & 0x1) != 0)
                RespAccCondForDataBlock0Mode |= 0x01;//RespAccCondForDataBlock0Mode
            TxAccCond4Bytes[1] >>= 1;
            if ((TxAccCond4Bytes[1] & 0x1) != 0)
                RespAccCondForDataBlock1Mode |= 0x01;//RespAccCondForDataBlock1Mode
            TxAccCond4Bytes[1] >>= 1;
            if ((TxAccCond4Bytes[1] & 0x1) != 0)
                RespAccCondForDataBlock2Mode |= 0x01;//RespAccCondForDataBlock2Mode
            TxAccCond4Bytes[1] >>= 1;
            if ((TxAccCond4Bytes[1] & 0x1) != 0)
                RespAccCondForSectorTrailerMode |= 0x01;//RespAccCondForSectorTrailerMode
            TxAccCond4Bytes[1] >>= 1;

            // The high nibble of byte 1 starts the plain modes. These reads give bit 2 of each
            // mode, and the shifts make room for the two bits still to come from byte 2.
            if ((TxAccCond4Bytes[1] & 0x1) != 0)
                ReturnAccCondForDataBlock0Mode |= 0x01;//ReturnAccCondForDataBlock0Mode
            ReturnAccCondForDataBlock0Mode <<= 1;
            TxAccCond4Bytes[1] >>= 1;
            if ((TxAccCond4Bytes[1] & 0x1) != 0)
                ReturnAccCondForDataBlock1Mode |= 0x01;//ReturnAccCondForDataBlock1Mode
            ReturnAccCondForDataBlock1Mode <<= 1;
            TxAccCond4Bytes[1] >>= 1;
            if ((TxAccCond4Bytes[1] & 0x1) != 0)
                ReturnAccCondForDataBlock2Mode |= 0x01;//ReturnAccCondForDataBlock2Mode
            ReturnAccCondForDataBlock2Mode <<= 1;
            TxAccCond4Bytes[1] >>= 1;
            if ((TxAccCond4Bytes[1] & 0x1) != 0)
                ReturnAccCondForSectorTrailerMode |= 0x01;//ReturnAccCondForSectorTrailerMode
            ReturnAccCondForSectorTrailerMode <<= 1;
            //byte 2
            if ((TxAccCond4Bytes[2] & 0x1) != 0)
                ReturnAccCondForDataBlock0Mode |= 0x01;//ReturnAccCondForDataBlock0Mode
            ReturnAccCondForDataBlock0Mode <<= 1;
            TxAccCond4Bytes[2] >>= 1;
            if ((TxAccCond4Bytes[2] & 0x1) != 0)
                ReturnAccCondForDataBlock1Mode |= 0x01;//ReturnAccCondForDataBlock1Mode
            ReturnAccCondForDataBlock1Mode <<= 1;
            TxAccCond4Bytes[2] >>= 1;
            if ((TxAccCond4Bytes[2] & 0x1) != 0)
                ReturnAccCondForDataBlock2Mode |= 0x01;//ReturnAccCondForDataBlock2Mode
            ReturnAccCondForDataBlock2Mode <<= 1;
            TxAccCond4Bytes[2] >>= 1;
            if ((TxAccCond4Bytes[2] & 0x1) != 0)
                ReturnAccCondForSectorTrailerMode |= 0x01;//ReturnAccCondForSectorTrailerMode
            ReturnAccCondForSectorTrailerMode <<= 1;
            TxAccCond4Bytes[2] >>= 1;

            // The last plain bit (bit 0) of each mode comes from the high nibble of byte 2, so
            // there is no shift afterwards.
            if ((TxAccCond4Bytes[2] & 0x1) != 0)
                ReturnAccCondForDataBlock0Mode |= 0x01;//ReturnAccCondForDataBlock0Mode
            TxAccCond4Bytes[2] >>= 1;
            if ((TxAccCond4Bytes[2] & 0x1) != 0)
                ReturnAccCondForDataBlock1Mode |= 0x01;//ReturnAccCondForDataBlock1Mode
            TxAccCond4Bytes[2] >>= 1;
            if ((TxAccCond4Bytes[2] & 0x1) != 0)
                ReturnAccCondForDataBlock2Mode |= 0x01;//ReturnAccCondForDataBlock2Mode
            TxAccCond4Bytes[2] >>= 1;
            if ((TxAccCond4Bytes[2] & 0x1) != 0)
                ReturnAccCondForSectorTrailerMode |= 0x01;//ReturnAccCondForSectorTrailerMode

            /*校驗證是否正確*/

            if (ReturnAccCondForSectorTrailerMode != (byte)(~RespAccCondForSectorTrailerMode & 0x07))
            {
                ReturnCorrectAccessCondition = false;
                return;
            }
            if (ReturnAccCondForDataBlock0Mode != (byte)(~RespAccCondForDataBlock0Mode & 0x07))
            {
                ReturnCorrectAccessCondition = false;
                return;
            }
            if (ReturnAccCondForDataBlock1Mode != (byte)(~RespAccCondForDataBlock1Mode & 0x07))
            {
                ReturnCorrectAccessCondition = false;
                return;
            }
            if (ReturnAccCondForDataBlock1Mode != (byte)(~RespAccCondForDataBlock1Mode & 0x07))
            {
                ReturnCorrectAccessCondition = false;
                return;
            }
            if (ReturnAccCondForDataBlock2Mode != (byte)(~RespAccCondForDataBlock2Mode & 0x07))
            {
                ReturnCorrectAccessCondition = false;
                return;
            }
            ReturnCorrectAccessCondition = true;
        }
        /// <summary>
        /// 輔助Function:組合內嵌MEMORY SECTOR TRAILER內容 data,KEY FFFFFFFFFFFFFF FF0780 69 FFFFFFFFFFFF
        /// </summary>
        /// <param name="KEYA6Bytes">傳入KEYA 成為byte</param>
        /// <param name="AccCond4Bytes">參考ASTFUNC_CONV_AccessCondition function,建議使用data,KEY FFFFFFFFFFFFFF FF0780 69 FFFFFFFFFFFF</param>
        /// <param name="KEYB6Bytes">傳入KEYB 成為byte</param>
        /// <param name="ReturnBlockData16Bytes">參考此API後方輸出變數質</param>
        public void ASTFUNC_CONV_SectorTrailer(byte[] KEYA6Bytes, byte[] AccCond4Bytes, byte[] KEYB6Bytes, ref byte[] ReturnBlockData16Bytes)
        {
            // Sector trailer layout: key A in bytes 0 to 5, access bytes in 6 to 9, key B in 10 to
            // 15. All three input arrays must have at least 6, 4 and 6 bytes.
            int i = 0;
            for (i = 0; i < 6; i++)
            {
                ReturnBlockData16Bytes[i] = KEYA6Bytes[i];
            }
            int j = i;
            for (i = 0; i < 4; i++)
            {
                ReturnBlockData16Bytes[j + i] = AccCond4Bytes[i];
            }
            j = j + i;
            for (i = 0; i < 6; i++)
            {
                ReturnBlockData16Bytes[j + i] = KEYB6Bytes[i];
            }
        }
        /// <summary>
        /// 輔助Function:轉換Access Condition 對於區塊管理編碼 16 bytes內容
        /// </summary>
        /// <param name="BlockData16Bytes">傳入block byte </param>
        /// <param name="ReturnKEYA6Bytes">參考此API後方輸出變數質</param>
        /// <param name="ReturnAccCond4Bytes">參考此API後方輸出變數質</param>
        /// <param name="ReturnKEYB6Bytes">參考此API後方輸出變數質</param>
        public void ASTFUNC_REVERT_SectorTrailer(byte[] BlockData16Bytes, ref byte[] ReturnKEYA6Bytes, ref byte[] ReturnAccCond4Bytes, ref byte[] ReturnKEYB6Bytes)
        {
            // Inverse of ASTFUNC_CONV_SectorTrailer with the same offsets 0, 6 and 10. The caller
            // provides the three output arrays.
            int i = 0;
            for (i = 0; i < 6; i++)
            {
                ReturnKEYA6Bytes[i] = BlockData16Bytes[i];
            }
            int j = i;
            for (i = 0; i < 4; i++)
            {
                ReturnAccCond4Bytes[i] = BlockData16Bytes[j + i];
            }
            j = j + i;
            for (i = 0; i < 6; i++)
            {
                ReturnKEYB6Bytes[i] = BlockData16Bytes[j + i];
            }
        }
        /// <summary>
        /// 輔助Function:轉換資料成為Memory Block Value Data 4bytes 資料+Address組合資料
        /// </summary>
        /// <param name="Address">0x00</param>
        /// <param name="DataValue4LsbBytes">傳入4byte LSB 數值為十六的數值成為bytes array 因為最後寫入block 都要放入此類格式，以LSB方式為排序要求</param>
        /// <param name="ReturnBlockData16Bytes">參考此API後方輸出變數質</param>
        public void ASTFUNC_CONV_ValueBlock(byte Address, byte[] DataValue4LsbBytes, ref byte[] ReturnBlockData16Bytes)
        {
            // Value block layout: the value in 0 to 3, its complement in 4 to 7, the value again
            // in 8 to 11, then address, ~address, address, ~address in 12 to 15. For example,
            // value 100 (64 00 00 00) at address 5 gives 64 00 00 00 9B FF FF FF 64 00 00 00 05 FA
            // 05 FA.
            int i = 0;
            byte TempAddress = 0;
            TempAddress = Address;
            for (i = 0; i < 4; i++)
            {
                ReturnBlockData16Bytes[i] = DataValue4LsbBytes[i];                //Block 0~3
                ReturnBlockData16Bytes[4 + i] = (byte)~DataValue4LsbBytes[i];     //Block 4~7            
                ReturnBlockData16Bytes[8 + i] = DataValue4LsbBytes[i];            //Block 8~11
                ReturnBlockData16Bytes[(12 + i)] = TempAddress;                   //Block 12~15            
                // Inverting the address each pass is what alternates the address and its
                // complement across bytes 12 to 15.
                TempAddress = (byte)~TempAddress;
            }
        }
        /// <summary>
        /// 輔助Function:轉換Value Block Data 12bytes 資料+Address組合資料
        /// </summary>
        /// <param name="BlockData16Bytes">傳入Array值</param>
        /// <param name="ReturnCorrectValueBlock">參考此API後方輸出變數質</param>
        /// <param name="ReturnAddress">參考此API後方輸出變數質</param>
        /// <param name="ReturnDataValue4LsbBytes">參考此API後方輸出變數質</param>
        public void ASTFUNC_REVERT_ValueBlock(byte[] BlockData16Bytes, ref bool ReturnCorrectValueBlock, ref byte ReturnAddress, ref byte[] ReturnDataValue4LsbBytes)
        {
            // Checks the redundancy produced by ASTFUNC_CONV_ValueBlock. The address comes from
            // byte 14 and must equal byte 12 and the complements of bytes 13 and 15.
            int i = 0;
            ReturnAddress = BlockData16Bytes[14];
            if (ReturnAddress != BlockData16Bytes[12])
            {
                ReturnCorrectValueBlock = false;
                return;
            }
            if (ReturnAddress != (byte)~BlockData16Bytes[15])
            {
                ReturnCorrectValueBlock = false;
                return;
            }
            if (ReturnAddress != (byte)~BlockData16Bytes[13])
            {
                ReturnCorrectValueBlock = false;
                return;
            }
            // ReturnDataValue4LsbBytes is written byte by byte before each check, so after a
            // failure it may already hold some of the value bytes.
            for (i = 0; i < 4; i++)
            {
                ReturnDataValue4LsbBytes[i] = BlockData16Bytes[i];
                if (ReturnDataValue4LsbBytes[i] != (byte)~BlockData16Bytes[4 + i])
                {
                    ReturnCorrectValueBlock = false;
                    return;
                }
                if (ReturnDataValue4LsbBytes[i] != BlockData16Bytes[8 + i])
                {
                    ReturnCorrectValueBlock = false;
                    return;
                }
            }
            ReturnCorrectValueBlock = true;
        }
        /// <summary>
        /// 輔助Function:解析ATS內TA byte
        /// </summary>
        /// <param name="TA"></param>
        /// <param name="ReturnTagTxRxSupport106kbit">參考此API後方輸出變數質</param>
        /// <param name="ReturnTagTxSupport848kbit">參考此API後方輸出變數質</param>
        /// <param name="ReturnTagTxSupport424kbit">參考此API後方輸出變數質</param>
        /// <param name="ReturnTagTxSupport212kbit">參考此API後方輸出變數質</param>
        /// <param name="ReturnTagRxSupport848kbit">參考此API後方輸出變數質</param>
        /// <param name="ReturnTagRxSupport424kbit">參考此API後方輸出變數質</param>
        /// <param name="ReturnTagRxSupport212kbit">參考此API後方輸出變數質</param>
        public void ASTFUNC_CONV_TA(byte TA, ref bool ReturnTagTxRxSupport106kbit, ref bool ReturnTagTxSupport848kbit, ref bool ReturnTagTxSupport424kbit, ref bool ReturnTagTxSupport212kbit,
                             ref bool ReturnTagRxSupport848kbit, ref bool ReturnTagRxSupport424kbit, ref bool ReturnTagRxSupport212kbit)
        {
            //Default
            ReturnTagTxRxSupport106kbit = true;

            if ((TA & 0x40) != 0)
                ReturnTagTxSupport848kbit = true;
            else
                ReturnTagTxSupport848kbit = false;
            if ((TA & 0x20) != 0)
                ReturnTagTxSupport424kbit = true;
            else
                ReturnTagTxSupport424kbit = false;
            if ((TA & 0x10) != 0)
                ReturnTagTxSupport212kbit = true;
            else
                ReturnTagTxSupport212kbit = false;
            if ((TA & 0x04) != 0)
                ReturnTagRxSupport848kbit = true;
            else
                ReturnTagRxSupport848kbit = false;
            if ((TA & 0x02) != 0)
                ReturnTagRxSupport424kbit = true;
            else
                ReturnTagRxSupport424kbit = false;
            if ((TA & 0x01) != 0)
                ReturnTagRxSupport212kbit = true;
            else
                ReturnTagRxSupport212kbit = false;
        }
        /// <summary>
        /// 輔助Function:解析ATS內TB byte
        /// </summary>
        /// <param name="TB"></param>
        /// <param name="ReturnFWT">參考此API後方輸出變數質</param>
        /// <param name="ReturnSFGT">參考此API後方輸出變數質</param>
        public void ASTFUNC_CONV_TB(byte TB, ref FWT ReturnFWT, ref SFGT ReturnSFGT)
        {
            // The low nibble goes to SFGT and the high nibble to FWT. For example, 0x80 gives FWT
            // Wait_77312us and SFGT Wait_302us. A nibble of 15 has no enum name.
            ReturnSFGT = (SFGT)(TB & 0x0F);
            ReturnFWT = (FWT)((TB >> 4) & 0x0F);
        }
        /// <summary>
        /// 輔助Function:解析ATS內TC byte
        /// </summary>
        /// <param name="TC"></param>
        /// <param name="ReturnNADSupport">參考此API後方輸出變數質</param>
        /// <param name="ReturnCIDSupport">參考此API後方輸出變數質</param>
        public void ASTFUNC_CONV_TC(byte TC, ref bool ReturnNADSupport, ref bool ReturnCIDSupport)
        {
            // Bit 0 reports NAD support and bit 1 reports CID support; the other TC bits are
            // ignored.
            if ((TC & 0x01) != 0)
                ReturnNADSupport = true;
            else
                ReturnNADSupport = false;
            if ((TC & 0x02) != 0)
                ReturnCIDSupport = true;
            else
                ReturnCIDSupport = false;
        }
        #endregion
        #region 通用型 TransparentMode送出的資料包
        /// <summary>
        /// 【Type A】送出 TransparentMode 自動ＲＦ TX 送出 CRC 資料,內部必須為已知狀態的資料
        /// ※不建議使用,容易因為轉換Mode模式,造成當機,並且存取速度較慢
        /// </summary>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>正確回應成功的OK=0x01
        public void TYPESPC_TransparentWithCRC_CONVTX(TimeOutMode TimeOut, byte[] TxRfPck, byte TxRfLen, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // Byte 0 is the timeout code and the frame follows. The count is TxRfLen + 1, so up to
            // 256 bytes, and the data buffer must hold that many. TxRfPck must have at least
            // TxRfLen bytes.
            byte i = 0;
            ReturnTxCmd = 0x0AC0;
            ReturnTxDataPck[0] = (byte)TimeOut;//1ms NFC Type 4 Frame Response Time
            for (i = 0; i < TxRfLen; i++)
            {
                ReturnTxDataPck[1 + i] = TxRfPck[i];
            }
            ReturnCountTxData = i + 1;
        }
        /// <summary>
        /// 【Type A】送出TransparentMode 自動ＲＦ TX送出不帶CRC 資料
        /// </summary>
        /// <param name="ReturnTxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="ReturnTxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="ReturnCountTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        /// 正確回應成功的OK=0x01
        public void TYPESPC_TransparentWithoutCRC_CONVTX(TimeOutMode TimeOut, byte[] TxRfPck, byte TxRfLen, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // Same layout as the CRC variant; only the command indicator differs.
            byte i = 0;
            ReturnTxCmd = 0x0AC1;
            ReturnTxDataPck[0] = (byte)TimeOut;//1ms NFC Type 4 Frame Response Time
            for (i = 0; i < TxRfLen; i++)
            {
                ReturnTxDataPck[1 + i] = TxRfPck[i];
            }
            ReturnCountTxData = i + 1;

        }
        #endregion
        #region 輔助型函數 設定呼叫dll的Array Function 位置
        /// <summary>
        /// 設定要傳遞給 之Delegate Function
        /// </summary>
        /// <param name="myPollingCmd"></param>
        public void SetPollingCmdFunction(PollingCmdFunction myPollingCmd)
        {
            // The delegate must be set before PollingCmd is called. Until then TempPollingCmd is
            // null and the call throws NullReferenceException.
            TempPollingCmd = new PollingCmdFunction(myPollingCmd);
        }
        /// <summary>
        /// 以Function_Delegate的方式呼叫外部介接程式,用來扇行SAM Module的動作及讀取其內容
        /// </summary>
        /// <param name="TxCmd">要傳遞給 SAM Module  command indicator</param>
        /// <param name="TxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="countTxData">要傳遞給 SAM Module 資料 byte 數量</param>
        /// <param name="RxCmd">要傳遞給 SAM Module  command indicator OK 成功 0x01</param>
        /// <param name="RxDataPck">要傳遞給 SAM Module  資料區</param>
        /// <param name="countRxData">要傳遞給 SAM Module 資料 byte 數量</param>
        /// <returns>==0 API 運作失敗,==1 API 運作</returns>
        public int PollingCmd(UInt16 TxCmd, byte[] TxDataPck, int countTxData, ref UInt16 RxCmd, ref byte[] RxDataPck, ref int countRxData)
        {
            // This forwards unchanged; the meaning of the return value and of RxCmd is decided by
            // the supplied function.
            return TempPollingCmd(TxCmd, TxDataPck, countTxData, ref RxCmd, ref RxDataPck, ref countRxData);//CL Poll
        }
        #endregion

        #region Convert data API轉換輔助程式:ASCII形態 TO Hex形態使用
        /// <summary>
        /// 輔助副程式:代換HexString值成為byte array 值
        /// </summary>
        /// <param name="HexString">傳入字串限定0-9a-f值使用,長度必須是2的倍數</param>
        /// <param name="returnByte">傳入字串最後進行研判後回傳的byte array</param>
        /// <param name="countArray">參考此API後方輸出變數質</param>
        /// <returns>==1 OK,==0非16進位字元,==-1長度非2的倍數</returns>
        public int ConvertHexStr2ByteArray(string HexString, ref byte[] returnByte, ref int countArray)
        {
            // Returns -1 for odd length, 1 on success (including an empty string with countArray
            // 0), and 0 for non-hex text. For example, "0A1F" gives 0x0A, 0x1F with countArray 2.
            // returnByte must hold at least Length / 2 bytes.
            int i, j;
            string hexPair;
            if ((HexString.Length % 2) == 1)//要判斷是否為2的倍數
                return -1;
            // The anchored pattern rejects any space or non-hex character anywhere. An empty
            // string fails the pattern and is handled in the else branch.
            if (System.Text.RegularExpressions.Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z"))
            {
                j = HexString.Length;
                for (i = 0; i < j; i = i + 2)
                {
                    hexPair = HexString.Substring(i, 2);
                    if (hexPair != "")
                        returnByte[(i / 2)] = Convert.ToByte(hexPair, 16);
                }
                countArray = j / 2;
                return 1;//轉換成功
            }
            else
            {
                if (HexString.Length == 0)
                {
                    countArray = 0;
                    return 1;
                }
                else
                    return 0;//轉換失敗
            }
        }
        /// <summary>
        /// 輔助副程式:代換HexString值成為byte 值
        /// </summary>
        /// <param name="HexString">傳入字串限定0-9a-f值使用且不允許>,不限定需要是2X數量大小</param>
        /// <param name="returnByte">傳入字串最後進行研判後回傳的byte</param>
        /// <returns>==1 OK,==0錯誤</returns>
        public int ConvertHexStr2Byte(string HexString, ref byte returnByte)
        {
            // Strings longer than 2 return -1. One or two hex characters return 1, with "F"
            // becoming 0x0F. An empty string returns 1 with returnByte 0.
            if (HexString.Length > 2)//要判斷字串是否小於3 (表一個byte 長度)
                return -1;
            if (System.Text.RegularExpressions.Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z"))
            {
                returnByte = Convert.ToByte(HexString, 16);
                return 1;//轉換成功
            }
            else
            {
                if (HexString.Length == 0)
                {
                    returnByte = 0;
                    return 1;
                }
                else
                    return 0;//轉換失敗
            }
        }
        /// <summary>
        /// 輔助副程式:代入10進位數字,轉換成為字串管理
        /// </summary>
        /// <param name="Int32Str">傳入10進位數字</param>
        /// <param name="ReturnDataLSB4Bytes">參加此API下方輸出值,反過來很容易產生var==0的現象,因此在使用端function有 再進行方向.reverse();</param>
        /// <returns>==1 OK,==0錯誤</returns>
        public int ConvertInt32Str2ByteArray(string Int32Str, ref byte[] ReturnDataLSB4Bytes)
        {
            // Parsing failure or a value outside Int32 is caught and returns 0, leaving the
            // caller's array untouched.
            int DataValueforConvert = 0;
            try
            {
                DataValueforConvert = Convert.ToInt32(Int32Str, 10);
                // This replaces the caller's array with a new 4-byte array in machine byte order.
                // On little-endian Windows, 100 gives 64 00 00 00, the least significant byte
                // first.
                ReturnDataLSB4Bytes = BitConverter.GetBytes(DataValueforConvert);
                return 1;
            }
            catch (System.Exception TempErr)
            {
                return 0;
            }
        }


        #endregion

        #region 各種回傳後的resp解析函數:七個大類
        #region 各種回傳後的resp解析函數:TYPE_CONFIG :

        /// <summary>
        /// 各種回傳後的resp解析函數: [TYPE_STD_A] PELTALOR HF SAM_Module值成功判定函數:資料包為byte []形態 表示上一個傳遞到底層Module的ＲＦ Speed速度為何。
        /// </summary>
        /// <param name="RxDataPck">傳入大byte array</param>
        /// <param name="CountRxData">傳入10進位數字長度</param>
        /// <param name="ReturnSpeedTXRX">回傳?以underMCU進行代轉換</param>
        /// <returns>1:TRUE,0:FALSE</returns>
        public int TYPECONFIG_GetSpeed_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnSpeedTXRX)
        {
            //判斷傳回值是否正確
            if (RxDataPck[0] != CMD_ACK)//判斷是否傳輸正確
                return 0;

            // Status byte 0x01 must come first; then exactly one speed byte must follow, for a
            // total of 2. RxDataPck must have at least one element for the status check.
            if (CountRxData != 1 + 1)//判斷是否正確回應 +1 是補CommandByte
                return 0;
            try
            {
                ReturnSpeedTXRX = RxDataPck[1];
            }
            catch (System.Exception TempErr)
            {
                return 0;
            }

            return 1;//回應成功
        }
        #endregion
        #region 各種回傳後的resp解析函數: Type A 開頭 :
        /// <summary>
        /// 各種回傳後的resp解析函數: [TYPE_STD_A] PELTALOR HF SAM_Module值成功判定函數:資料包為byte []形態 表示上一個Request 有無得到正確的卡片回應。
        /// </summary>
        /// <param name="RxDataPck">傳入大byte array</param>
        /// <param name="CountRxData">傳入10進位數字長度</param>
        /// <param name="ReturnATQA2Bytes">傳入byte array</param>
        /// <returns>1:TRUE,0:FALSE</returns>
        public int TYPESTD_A_Request_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte[] ReturnATQA2Bytes)
        {
            int i = 0;

            //判斷傳回值是否正確
            if (RxDataPck[0] != CMD_ACK)//判斷是否傳輸正確
                return 0;

            // Expects the status byte plus 2 ATQA bytes, 3 in total. ReturnATQA2Bytes must hold 2
            // bytes; if it is too short, the caught exception returns 0.
            if (CountRxData != 3)//判斷是否正確回應
                return 0;
            try
            {
                for (i = 0; i < 2; i++)
                {
                    ReturnATQA2Bytes[i] = RxDataPck[1 + i];
                }
            }
            catch (System.Exception TempErr)
            {
                return 0;
            }

            return 1;//回應成功
        }
        /// <summary>
        /// 各種回傳後的resp解析函數: [TYPE_STD_A] PELTALOR HF SAM_Module值成功判定函數:資料包為byte []形態 表示上一個Request 有無得到正確的卡片回應。
        /// </summary>
        /// <param name="RxDataPck">傳入大byte array</param>
        /// <param name="CountRxData">傳入10進位數字長度</param>
        /// <param name="ReturnATQA2Bytes">傳入byte array</param>
        /// <returns>1:TRUE,0:FALSE</returns>
        public int TYPESTD_A_WakeUp_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte[] ReturnATQA2Bytes)
        {
            int i = 0;

            //判斷傳回值是否正確
            if (RxDataPck[0] != CMD_ACK)//判斷是否傳輸正確
                return 0;

            // Same check as the Request reply: the status byte plus 2 ATQA bytes.
            if (CountRxData != 3)//判斷是否正確回應
                return 0;
            try
            {
                for (i = 0; i < 2; i++)
                {
                    ReturnATQA2Bytes[i] = RxDataPck[1 + i];
                }
            }
            catch (System.Exception TempErr)
            {
                return 0;
            }

            return 1;//回應成功
        }
        /// <summary>
        /// 各種回傳後的resp解析函數: [TYPE_STD_A] PELTALOR HF SAM_Module值成功判定函數:資料包為byte []形態 表示上一個Anti-collision 有無得到正確的卡片回應。
        /// </summary>
        /// <param name="RxDataPck">傳入大byte array</param>
        /// <param name="CountRxData">傳入10進位數字長度</param>
        /// <param name="ReturnUID4Bytes">傳入byte array</param>
        /// <returns>1:TRUE,0:FALSE</returns>
        public int TYPESTD_A_Anticoll_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte[] ReturnUID4Bytes)
        {
            int i = 0;

            //判斷傳回值是否正確
            if (RxDataPck[0] != CMD_ACK)//判斷是否傳輸正確
                return 0;

            // Expects the status byte plus the 4 UID bytes of one cascade level, 5 in total.
            if (CountRxData != 5)//判斷是否正確回應
                return 0;
            try
            {
                for (i = 0; i < 4; i++)
                {
                    ReturnUID4Bytes[i] = RxDataPck[1 + i];//UIDEachLevel 4-Bytes UID
                }
            }
            catch (System.Exception TempErr)
            {
                return 0;
            }

            return 1;//回應成功
        }
        /// <summary>
        /// 各種回傳後的resp解析函數: [TYPE_STD_A] PELTALOR HF SAM_Module值成功判定函數:資料包為byte []形態 表示上一個Select 有無得到正確的卡片回應。
        /// </summary>
        /// <param name="RxDataPck">傳入大byte array</param>
        /// <param name="CountRxData">傳入10進位數字長度</param>
        /// <param name="ReturnSAK">傳入byte串列值</param>
        /// <returns>1:TRUE,0:FALSE</returns>
        public int TYPESTD_A_Select_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnSAK)
        {
            //判斷傳回值是否正確
            if (RxDataPck[0] != CMD_ACK)//判斷是否傳輸正確
                return 0;

            // Expects the status byte plus one SAK byte. ASTFUNC_CONV_SAK interprets the SAK.
            if (CountRxData != 2)//判斷是否正確回應
                return 0;

            try
            {
                ReturnSAK = RxDataPck[1];
            }
            catch (System.Exception TempErr)
            {
                return 0;
            }

            return 1;//回應成功
        }
        /// <summary>
        /// 各種回傳後的resp解析函數: [TYPE_STD_A] PELTALOR HF SAM_Module值成功判定函數:資料包為byte []形態 表示上一個RATS 有無得到正確的卡片回應。
        /// </summary>
        /// <param name="RxDataPck">傳入大byte array</param>
        /// <param name="CountRxData">傳入10進位數字長度</param>
        /// <param name="ReturnMyPck">傳入Pck_A_ATS型態</param>
        /// <returns>1:TRUE,0:FALSE</returns>
        public int TYPESTD_A_RATS_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref Pck_A_ATS ReturnMyPck)
        {
            int i;
            int j = 0;
            //判斷傳回值是否正確
            if (RxDataPck[0] != CMD_ACK)//判斷是否傳輸正確
                return 0;

            // No fixed length is required. The historical byte count is what remains after status,
            // TL, T0 and each interface byte that T0 flags. For example, CountRxData 8 with T0
            // 0x78 (TA, TB, TC present) gives 8 - 1 - 1 - 1 - 3 = 2.
            int LenData = CountRxData - 1;//計算瀏覽的封包ers 封包長度(08 09 78 80 41 FFFFFFFFFFFF)
            i = 1;
            try
            {
                ReturnMyPck.TL = RxDataPck[i++];//ATS長度 不同Tag 這裡會不同
                LenData -= 1;
                ReturnMyPck.T0 = RxDataPck[i++];//ATS T0 內容
                LenData -= 1;
                // T0 bits 0x10, 0x20 and 0x40 flag TA, TB and TC in that order. Each flagged byte
                // is taken in sequence, so unflagged ones take no position.
                if ((ReturnMyPck.T0 & 0x10) != 0x00)
                {
                    LenData -= 1;
                    ReturnMyPck.TA = RxDataPck[i++];//ATS TA 內容
                    ReturnMyPck.EnableTA = true;
                }
                else
                    ReturnMyPck.EnableTA = false;
                if ((ReturnMyPck.T0 & 0x20) != 0x00)
                {
                    LenData -= 1;
                    ReturnMyPck.TB = RxDataPck[i++];//ATS TB 內容
                    ReturnMyPck.EnableTB = true;
                }
                else
                    ReturnMyPck.EnableTB = false;
                if ((ReturnMyPck.T0 & 0x40) != 0x00)
                {
                    LenData -= 1;
                    ReturnMyPck.TC = RxDataPck[i++];//ATS TC 內容
                    ReturnMyPck.EnableTC = true;
                }
                else
                    ReturnMyPck.EnableTC = false;
                // j keeps where the historical bytes start, because i is reused as the copy index.
                j = i;
                ReturnMyPck.HistoryByteLen = (byte)(LenData);//ATS Historical bytes 內容
                for (i = 0; i < LenData; i++)
                {
                    // If the reply is shorter than T0 claims, the reads go past the data. An index
                    // exception is caught and returns 0, possibly after part of ReturnMyPck has
                    // been filled.
                    ReturnMyPck.HistoryByte[i] = RxDataPck[j + i];
                }
            }
            catch (System.Exception TempErr)
            {
                return 0;
            }



            return 1;//回應成功
        }
        /// <summary>
        /// 各種回傳後的resp解析函數: [TYPE_STD_A] PELTALOR HF SAM_Module值成功判定函數:資料包為byte []形態 表示上一個PPS 有無得到正確的卡片回應。
        /// </summary>
        /// <param name="RxDataPck">傳入大byte array</param>
        /// <param name="CountRxData">傳入10進位數字長度</param>
        /// <param name="ReturnPPSS">傳入byte串列值</param>
        /// <returns>1:TRUE,0:FALSE</returns>
        public int TYPESTD_A_PPS_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnPPSS)
        {
            //判斷傳回值是否正確
            if (RxDataPck[0] != CMD_ACK)//判斷是否傳輸正確
                return 0;

            // Expects the status byte plus the echoed PPSS, 2 in total. Comparing it with the sent
            // PPSS is left to the caller.
            if (CountRxData != 2)//判斷是否正確回應
                return 0;

            try
            {                
                ReturnPPSS = RxDataPck[1];
            }
            catch (System.Exception TempErr)
            {
                return 0;
            }

            return 1;//回應成功
        }
        #endregion
        #region 各種回傳後的resp解析函數: TYPE_MIFARE_A 開頭 :
        /// <summary>
        /// 各種回傳後的resp解析函數: [TYPE_MIFARE_A] PELTALOR HF SAM_Module值成功判定函數:資料包為byte []形態 表示上一個讀取Block 有無得到正確的卡片回應。
        /// </summary>
        /// <param name="RxDataPck">傳入大byte array</param>
        /// <param name="CountRxData">傳入10進位數字長度</param>
        /// <param name="ReturnBlock16Bytes">傳入byte array</param>
        /// <returns>1:TRUE,0:FALSE</returns>
        public int TYPEMIFARE_A_ReadBlock_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte[] ReturnBlock16Bytes)
        {
            int i = 0;

            //判斷傳回值是否正確
            if (RxDataPck[0] != CMD_ACK)//判斷是否傳輸正確
                return 0;

            // Expects the status byte plus 16 block bytes, 17 in total.
            if (CountRxData != 16 + 1)//判斷是否正確回應 (Block Data 16 + 例外返回值 PCSC = 0x01) 共17個bytes 長度
                return 0;
            try
            {
                for (i = 0; i < 16; i++)
                {
                    ReturnBlock16Bytes[i] = RxDataPck[1 + i];//從Block data起始個位置回到 16 Bytes陣列內容
                }
            }
            catch (System.Exception TempErr)
            {
                return 0;
            }

            return 1;//回應成功
        }
        #endregion
        #region 各種回傳後的resp解析函數:TYPE_AUTO_T 開頭所使用到的function
        /// <summary>
        /// 各種回傳後的resp解析函數: [TYPE_AUTO_T] PELTALOR HF SAM_Module值成功判定函數:資料包為byte []形態 表示上一個 Request, Wakeup, Anticol, Select 有無得到正確的結果
        /// </summary>
        /// <param name="RxDataPck">傳入大byte array</param>
        /// <param name="CountRxData">傳入10進位數字長度</param>
        /// <param name="return_Cascade_Level">回傳UID使用Cascade Level</param>
        /// <param name="return_SAK">回傳SAK標記值event checkTYPESTD_A_Select_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnSAK)</param>
        /// <param name="ReturnUIDBytes">回傳UID</param>
        /// <returns>1:TRUE,0:FALSE</returns>
        public int TYPEMIFARECombo_A_Req_Anti_Select_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte return_Cascade_Level, ref byte return_SAK, ref byte[] ReturnUIDBytes)
        {
            int i = 0;
            //判斷傳回值是否正確
            if (RxDataPck[0] != CMD_ACK)//判斷是否傳輸正確
                return 0;

            // Accepted lengths are 7, 10 and 13: status, cascade level and SAK, then a 4-, 7- or
            // 10-byte UID. Any other length returns 0. ReturnUIDBytes must hold CountRxData - 3
            // bytes.
            switch (CountRxData)//數值內容代表符合的UID Size所對應的封包大小!
            {
                //OK值(0x01) + Cascade_Level + SAK + UID
                case (1 + 2 + 4)://4Byte UID
                case (1 + 2 + 7)://7Byte UID
                case (1 + 2 + 10)://10Byte UID
                    try
                    {
                        return_Cascade_Level = RxDataPck[1];
                        return_SAK = RxDataPck[2];
                        for (i = 3; i < CountRxData; i++)//countRxData-3 確保能夠取得UID的bytes 長度
                        {
                            ReturnUIDBytes[i - 3] = RxDataPck[i];
                        }
                    }
                    catch (System.Exception TempErr)
                    {
                        return 0;
                    }
                    break;
                default:
                    return 0;
            }

            return 1;//回應成功
        }
        /// <summary>
        /// 各種回傳後的resp解析函數: [TYPE_AUTO_T] PELTALOR HF SAM_Module值成功判定函數:資料包為byte []形態 表示上一個 Request, Wakeup, Anticol, Select 有無得到正確的結果
        /// </summary>
        /// <param name="RxDataPck">傳入大byte array</param>
        /// <param name="CountRxData">傳入10進位數字長度</param>
        /// <param name="ReturnUID4Bytes">回傳要求的UID(每個Type卡片通訊終端會以不同的UIMD長度運行)</param>
        /// <returns>1:TRUE,0:FALSE</returns>
        public int TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte[] ReturnUID4Bytes)
        {
            int i = 0;

            //判斷傳回值是否正確
            if (RxDataPck[0] != CMD_ACK)//判斷是否傳輸正確
                return 0;

            // Expects the status byte plus a 4-byte UID only, so cards answering with a longer UID
            // fail this check.
            if (CountRxData != 4 + 1)//判斷是否正確回應(+1為封包副程式OK值0x01)取UID位置
                return 0;
            try
            {
                for (i = 0; i < 4; i++)
                {
                    ReturnUID4Bytes[i] = RxDataPck[1 + i];
                }
            }
            catch (System.Exception TempErr)
            {
                return 0;
            }

            return 1;//回應成功
        }
        /// <summary>
        /// 各種回傳後的resp解析函數: [TYPE_AUTO_T] PELTALOR HF SAM_Module值成功判定函數:資料包為byte []形態 表示上一個 Request, Wakeup, Anticol, Select 有無得到正確的結果
        /// 直接讀取block16個bytes 
        /// </summary>
        /// <param name="RxDataPck">傳入大byte array</param>
        /// <param name="CountRxData">傳入10進位數字長度</param>
        /// <param name="ReturnUID4Bytes">回傳要求的UID(每個Type卡片通訊終端會以不同的UIMD長度運行)</param>
        /// <param name="ReturnBlock16Bytes">回傳要求的block值內容</param>
        /// <returns>1:TRUE,0:FALSE</returns>
        public int TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_Read_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte[] ReturnUID4Bytes, ref byte[] ReturnBlock16Bytes)
        {
            int i = 0;

            //判斷傳回值是否正確
            if (RxDataPck[0] != CMD_ACK)//判斷是否傳輸正確
                return 0;

            // Expects the status byte, 4 UID bytes at 1 to 4, then the 16 block bytes at 5 to 20,
            // 21 in total.
            if (CountRxData != 4 + 16 + 1)//判斷是否正確回應(+1為封包副程式OK值0x01)16 Block data + 4 UID
                return 0;
            try
            {
                for (i = 0; i < 4; i++)
                {
                    ReturnUID4Bytes[i] = RxDataPck[1 + i];
                }
                for (i = 0; i < 16; i++)
                {
                    ReturnBlock16Bytes[i] = RxDataPck[5 + i];
                }
            }
            catch (System.Exception TempErr)
            {
                return 0;
            }

            return 1;//回應成功
        }
        /// <summary>
        /// 各種回傳後的resp解析函數: [TYPE_AUTO_T] PELTALOR HF SAM_Module值成功判定函數:資料包為byte []形態 表示上一個 Request, Wakeup, Anticol, Select 有無得到正確的結果
        /// 直接回應 兩個bytes
        /// </summary>
        /// <param name="RxDataPck">傳入大byte array</param>
        /// <param name="CountRxData">傳入10進位數字長度</param>
        /// <param name="ReturnUID4Bytes">回傳要求的UID(每個Type卡片通訊終端會以不同的UIMD長度運行)</param>
        /// <returns>1:TRUE,0:FALSE</returns>
        public int TYPEMIFARECombo_A_Req_Anti_LoadKey_Authent_Write_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte[] ReturnUID4Bytes)
        {
            int i = 0;

            //判斷傳回值是否正確
            if (RxDataPck[0] != CMD_ACK)//判斷是否傳輸正確
                return 0;

            // The write combo reply carries only the status byte and the 4-byte UID.
            if (CountRxData != 4 + 1)//判斷是否正確回應(+1為封包副程式OK值0x01) 4 UID
                return 0;

            try
            {
                for (i = 0; i < 4; i++)
                {
                    ReturnUID4Bytes[i] = RxDataPck[1 + i];
                }
            }
            catch (System.Exception TempErr)
            {
                return 0;
            }

            return 1;//回應成功
        }
        #endregion
        #region 各種回傳後的resp解析函數:MIFARE 權限控制 Access Control 管理
        /// <summary>
        /// 輔助Function:輸出認證Message值 (InOut)
        /// </summary>
        /// <param name="mySectorTrailerMode">輸入參數</param>
        /// <returns>回傳：此Sector Trailer Block區內的起始Key可使用的權限狀態 mySectorTrailerMode</returns>
        public string Announce_AccCondForSectorTrailerMode(Byte mySectorTrailerMode, bool OriginalDetail)
        {
            string ReturnStr = "";
            string ReturnStr_Simple = "";
            // Mode 1 shares its branch with default, so any value above 7 is described as mode 1.
            // OriginalDetail chooses between the two texts built in each case.
            switch (mySectorTrailerMode)
            {
                case 0:
                    ReturnStr = "Using Access Condition Mode 0" + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Use key A " + "\r\n";
                    ReturnStr = ReturnStr + "Using KEYSEC A " + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Use key A " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Can not access or Force zero" + "\r\n";
                    ReturnStr = ReturnStr + "Using KEYSEC B " + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Use key A " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Can not access or Force zero " + "\r\n";
                    //-------------------------------------------------------
                    ReturnStr_Simple = "Using Access Condition Mode 0" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Use Main Key A" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Lock Access Condition" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Lock both KEYSEC A & B " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Readable KEYSEC B " + "\r\n";

                    break;
                case (1):
                default:
                    ReturnStr = "Using Access Condition Mode 1" + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Use key A " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Use key A " + "\r\n";
                    ReturnStr = ReturnStr + "Using KEYSEC A " + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Use key A " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Can not access or Force zero " + "\r\n";
                    ReturnStr = ReturnStr + "Using KEYSEC B " + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Use key A " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Use key A " + "\r\n";
                    //-------------------------------------------------------
                    ReturnStr_Simple = "Using Access Condition Mode 1" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Use Main Key A" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Lock Access Condition" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Lock both KEYSEC A & B " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Readable KEYSEC B " + "\r\n";
                    break;
                case (2):
                    ReturnStr = "Using Access Condition Mode 2" + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Use key A " + "\r\n";
                    ReturnStr = ReturnStr + "Using KEYSEC A " + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Can not access or Force zero " + "\r\n";
                    ReturnStr = ReturnStr + "Using KEYSEC B " + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Use key A " + "\r\n";
                    //-------------------------------------------------------
                    ReturnStr_Simple = "Using Access Condition Mode 2" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Use Main Key A" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Lock Access Condition" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Lock both KEYSEC A & B " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Readable KEYSEC B " + "\r\n";
                    break;
                case (3):
                    ReturnStr = "Using Access Condition Mode 3" + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Use key B " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Use key B , A " + "\r\n";
                    ReturnStr = ReturnStr + "Using KEYSEC A " + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Use key B " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Can not access or Force zero " + "\r\n";
                    ReturnStr = ReturnStr + "Using KEYSEC B " + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Use key B " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Can not access or Force zero " + "\r\n";
                    //-------------------------------------------------------
                    ReturnStr_Simple = "Using Access Condition Mode 3" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Use Main Key B and Auxiliary Key A" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Lock Access Condition" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Lock both KEYSEC A & B " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Readable KEYSEC B " + "\r\n";
                    break;
                case (4):
                    ReturnStr = "Using Access Condition Mode 4" + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Use key B , A " + "\r\n";
                    ReturnStr = ReturnStr + "Using KEYSEC A " + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Use key B " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Can not access or Force zero " + "\r\n";
                    ReturnStr = ReturnStr + "Using KEYSEC B " + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Use key B " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Can not access or Force zero " + "\r\n";
                    //-------------------------------------------------------
                    ReturnStr_Simple = "Using Access Condition Mode 4" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Use Main Key B and Auxiliary Key A" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Lock Access Condition" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Lock both KEYSEC A & B " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Readable KEYSEC B " + "\r\n";
                    break;
                case (5):
                    ReturnStr = "Using Access Condition Mode 5" + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Use key B " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Use key B , A " + "\r\n";
                    ReturnStr = ReturnStr + "Using KEYSEC A " + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Can not access or Force zero " + "\r\n";
                    ReturnStr = ReturnStr + "Using KEYSEC B " + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Can not access or Force zero " + "\r\n";
                    //-------------------------------------------------------
                    ReturnStr_Simple = "Using Access Condition Mode 5" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Use Main Key B and Auxiliary Key A" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Lock Access Condition" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Lock both KEYSEC A & B " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Readable KEYSEC B " + "\r\n";
                    break;
                case (6):
                    ReturnStr = "Using Access Condition Mode 6" + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Use key B , A " + "\r\n";
                    ReturnStr = ReturnStr + "Using KEYSEC A " + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Can not access or Force zero " + "\r\n";
                    ReturnStr = ReturnStr + "Using KEYSEC B " + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Can not access or Force zero " + "\r\n";
                    //-------------------------------------------------------
                    ReturnStr_Simple = "Using Access Condition Mode 6" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Use Main Key B and Auxiliary Key A" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Lock Access Condition" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Lock both KEYSEC A & B " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Readable KEYSEC B " + "\r\n";
                    break;
                case (7):
                    ReturnStr = "Using Access Condition Mode 7" + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Use key B , A " + "\r\n";
                    ReturnStr = ReturnStr + "Using KEYSEC A " + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Can not access or Force zero " + "\r\n";
                    ReturnStr = ReturnStr + "Using KEYSEC B " + "\r\n";
                    ReturnStr = ReturnStr + "  Write : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Read  : Can not access or Force zero " + "\r\n";
                    //-------------------------------------------------------
                    ReturnStr_Simple = "Using Access Condition Mode 7" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Use Main Key B and Auxiliary Key A" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Lock Access Condition" + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Lock both KEYSEC A & B " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Readable KEYSEC B " + "\r\n";
                    break;
            }
            if (OriginalDetail)
                return ReturnStr;
            else
                return ReturnStr_Simple;
        }
        /// <summary>
        /// 輔助Function:輸出認證Message值 (InOut)
        /// </summary>
        /// <param name="BlockNum">區塊編號值 0-63</param>
        /// <param name="myDataBlockMode">當時DataBlock的狀態Mode 0-7是判定權限條件</param>
        /// <param name="OriginalDetail">選用認證設定 會出現比較理解的方式,或者硬式敘述</param>
        /// <returns>回傳string 內部說明字串</returns>
        public string Announce_AccCondForDataBlockMode(byte BlockNum, Byte myDataBlockMode, bool OriginalDetail)
        {
            string ReturnStr = "";
            string ReturnStr_Simple = "";
            // Mode 0 shares its branch with default, so values above 7 are described as mode 0.
            // The block number is printed in uppercase hex, so block 10 appears as "A".
            switch (myDataBlockMode)
            {
                case (0):
                default:
                    ReturnStr = "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + " Mode 0";
                    ReturnStr = ReturnStr + "\r\n";
                    ReturnStr = ReturnStr + "  Write    : Use key B , A " + "\r\n";
                    ReturnStr = ReturnStr + "  Read     : Use key B , A " + "\r\n";
                    ReturnStr = ReturnStr + "  Increase : Use key B , A " + "\r\n";
                    ReturnStr = ReturnStr + "  Decrease,Transfer,Restore : Use key B , A " + "\r\n";
                    //-------------------------------------------------------
                    ReturnStr_Simple = "Mode 0";
                    ReturnStr_Simple = ReturnStr_Simple + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key A " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Writable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Readable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Increasable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Decrease,Transfer,Restore able " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key B " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Writable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Readable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Increasable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Decrease,Transfer,Restore able " + "\r\n";
                    break;
                case (1):
                    ReturnStr = "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + " Mode 1";
                    ReturnStr = ReturnStr + "\r\n";
                    ReturnStr = ReturnStr + "  Write    : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Read     : Use key B , A " + "\r\n";
                    ReturnStr = ReturnStr + "  Increase : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Decrease,Transfer,Restore : Use key B , A " + "\r\n";
                    //-------------------------------------------------------
                    ReturnStr_Simple = "Mode 1";
                    ReturnStr_Simple = ReturnStr_Simple + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key A " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Writable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Readable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Increasable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Decrease,Transfer,Restore able " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key B " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Writable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Readable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Increasable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Decrease,Transfer,Restore able " + "\r\n";
                    break;
                case (2):
                    ReturnStr = "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + " Mode 2";
                    ReturnStr = ReturnStr + "\r\n";
                    ReturnStr = ReturnStr + "  Write    : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Read     : Use key B , A " + "\r\n";
                    ReturnStr = ReturnStr + "  Increase : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Decrease,Transfer,Restore : Can not access " + "\r\n";
                    //-------------------------------------------------------
                    ReturnStr_Simple = "Mode 2";
                    ReturnStr_Simple = ReturnStr_Simple + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key A " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Writable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Readable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Increasable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Decrease,Transfer,Restore able " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key B " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Writable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Readable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Increasable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Decrease,Transfer,Restore able " + "\r\n";
                    break;
                case (3):
                    ReturnStr = "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + " Mode 3";
                    ReturnStr = ReturnStr + "\r\n";
                    ReturnStr = ReturnStr + "  Write    : Use key B " + "\r\n";
                    ReturnStr = ReturnStr + "  Read     : Use key B " + "\r\n";
                    ReturnStr = ReturnStr + "  Increase : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Decrease,Transfer,Restore : Can not access " + "\r\n";
                    //-------------------------------------------------------
                    ReturnStr_Simple = "Mode 3";
                    ReturnStr_Simple = ReturnStr_Simple + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key A " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Writable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Readable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Increasable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Decrease,Transfer,Restore able " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key B " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Writable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Readable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Increasable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Decrease,Transfer,Restore able " + "\r\n";
                    break;
                case (4):
                    ReturnStr = "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + " Mode 4";
                    ReturnStr = ReturnStr + "\r\n";
                    ReturnStr = ReturnStr + "  Write    : Use key B " + "\r\n";
                    ReturnStr = ReturnStr + "  Read     : Use key B , A " + "\r\n";
                    ReturnStr = ReturnStr + "  Increase : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Decrease,Transfer,Restore : Can not access " + "\r\n";
                    //-------------------------------------------------------
                    ReturnStr_Simple = "Mode 4";
                    ReturnStr_Simple = ReturnStr_Simple + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key A " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Writable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Readable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Increasable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Decrease,Transfer,Restore able " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key B " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Writable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Readable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Increasable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Decrease,Transfer,Restore able " + "\r\n";
                    break;
                case (5):
                    ReturnStr = "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + " Mode 5";
                    ReturnStr = ReturnStr + "\r\n";
                    ReturnStr = ReturnStr + "  Write    : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Read     : Use key B " + "\r\n";
                    ReturnStr = ReturnStr + "  Increase : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Decrease,Transfer,Restore : Can not access " + "\r\n";
                    //-------------------------------------------------------
                    ReturnStr_Simple = "Mode 5";
                    ReturnStr_Simple = ReturnStr_Simple + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key A " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Writable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Readable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Increasable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Decrease,Transfer,Restore able " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key B " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Writable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Readable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Increasable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Decrease,Transfer,Restore able " + "\r\n";
                    break;
                case (6):
                    ReturnStr = "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + " Mode 6";
                    ReturnStr = ReturnStr + "\r\n";
                    ReturnStr = ReturnStr + "  Write    : Use key B " + "\r\n";
                    ReturnStr = ReturnStr + "  Read     : Use key B , A " + "\r\n";
                    ReturnStr = ReturnStr + "  Increase : Use key B " + "\r\n";
                    ReturnStr = ReturnStr + "  Decrease,Transfer,Restore : Use key B , A " + "\r\n";
                    //-------------------------------------------------------
                    ReturnStr_Simple = "Mode 6";
                    ReturnStr_Simple = ReturnStr_Simple + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key A " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Writable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Readable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Increasable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Decrease,Transfer,Restore able " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key B " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Writable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Readable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Increasable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Decrease,Transfer,Restore able " + "\r\n";
                    break;
                case (7):
                    ReturnStr = "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + " Mode 7";
                    ReturnStr = ReturnStr + "\r\n";
                    ReturnStr = ReturnStr + "  Write    : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Read     : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Increase : Can not access " + "\r\n";
                    ReturnStr = ReturnStr + "  Decrease,Transfer,Restore : Can not access " + "\r\n";
                    //-------------------------------------------------------
                    ReturnStr_Simple = "Mode 7";
                    ReturnStr_Simple = ReturnStr_Simple + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key A " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Writable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Readable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Increasable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Decrease,Transfer,Restore able " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "Using DataBlock " + Convert.ToString(BlockNum, 16).ToUpper().PadLeft(1, '0') + ", When Authen Key B " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Writable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Readable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Increasable " + "\r\n";
                    ReturnStr_Simple = ReturnStr_Simple + "  Not Decrease,Transfer,Restore able " + "\r\n";
                    break;
            }
            if (OriginalDetail)
                return ReturnStr;
            else
                return ReturnStr_Simple;

        }
        #endregion
        #endregion

        #region 厲級 枚舉Enum表格類
        /// <summary>
        /// Logical Device值 
        /// </summary>
        public enum CID
        {
            /// <summary>
            /// Values 0 to 14 fit the low nibble that the RATS and PPSS helpers use for CID.
            /// </summary>
            ID0 = (0x00),
            ID1 = (0x01),
            ID2 = (0x02),
            ID3 = (0x03),
            ID4 = (0x04),
            ID5 = (0x05),
            ID6 = (0x06),
            ID7 = (0x07),
            ID8 = (0x08),
            ID9 = (0x09),
            ID10 = (0x0A),
            ID11 = (0x0B),
            ID12 = (0x0C),
            ID13 = (0x0D),
            ID14 = (0x0E),
        }
        /// <summary>
        /// Cascade等級表格
        /// </summary>
        public enum CascadeLevel
        {
            /// <summary>
            /// The numeric value is sent as-is as the cascade byte. DefaultCascadeL1 sends 0 and
            /// CascadeL1 sends 1.
            /// </summary>
            DefaultCascadeL1 = (0x00),
            CascadeL1 = (0x01),
            CascadeL2 = (0x02),
            CascadeL3 = (0x03),
        }
        /// <summary>
        /// 防碰撞 Collision Mark 值
        /// </summary>
        public enum CollisionMarkValue
        {
            MaskZero = (0x00),
            MaskOne = (0x01),
        }
        /// <summary>
        /// DRI 傳輸速率除數
        /// </summary>
        public enum DRI
        {
            /// <summary>
            /// These 2-bit values go into the low 2 bits of PPS1.
            /// </summary>
            DIV1 = (0x00),
            DIV2 = (0x01),
            DIV4 = (0x02),
            DIV8 = (0x03),
        }
        /// <summary>
        /// DSI 傳輸速率除數
        /// </summary>
        public enum DSI
        {
            /// <summary>
            /// These 2-bit values go into bits 3 to 2 of PPS1.
            /// </summary>
            DIV1 = (0x00),
            DIV2 = (0x01),
            DIV4 = (0x02),
            DIV8 = (0x03),
        }
        /// <summary>
        /// FSD Reader端可接收的Frame大小
        /// </summary>
        public enum FSD
        {
            /// <summary>
            /// These values go into the high nibble of the RATS parameter byte.
            /// </summary>
            Size16Bytes = (0x00),
            Size24Bytes = (0x01),
            Size32Bytes = (0x02),
            Size40Bytes = (0x03),
            Size48Bytes = (0x04),
            Size64Bytes = (0x05),
            Size96Bytes = (0x06),
            Size128Bytes = (0x07),
            Size256Bytes = (0x08),
            Over256Bytes = (0x09),
        }
        /// <summary>
        /// Frame Waiting Time 表格
        /// </summary>
        public enum FWT
        {
            /// <summary>
            /// Decoded from the high nibble of TB; each step doubles the wait.
            /// </summary>
            Wait_302us = (0x00),
            Wait_604us = (0x01),
            Wait_1208us = (0x02),
            Wait_2416us = (0x03),
            Wait_4832us = (0x04),
            Wait_9664us = (0x05),
            Wait_19328us = (0x06),
            Wait_38656us = (0x07),
            Wait_77312us = (0x08),
            Wait_154ms = (0x09),
            Wait_309ms = (0x0A),
            Wait_618ms = (0x0B),
            Wait_1236ms = (0x0C),
            Wait_2474ms = (0x0D),
            Wait_4949ms = (0x0E),
        }
        /// <summary>
        /// Request Mode
        /// </summary>
        public enum ReqMode
        {
            /// <summary>
            /// The value is sent as the first byte of the combo packets.
            /// </summary>
            RequestCmd = (0x00),
            WakeupCmd = (0x01),
        }
        /// <summary>
        /// Start-up Frame Guard Time 表格
        /// </summary>
        public enum SFGT
        {
            /// <summary>
            /// Decoded from the low nibble of TB, with the same doubling steps as FWT.
            /// </summary>
            Wait_302us = (0x00),
            Wait_604us = (0x01),
            Wait_1208us = (0x02),
            Wait_2416us = (0x03),
            Wait_4832us = (0x04),
            Wait_9664us = (0x05),
            Wait_19328us = (0x06),
            Wait_38656us = (0x07),
            Wait_77312us = (0x08),
            Wait_154ms = (0x09),
            Wait_309ms = (0x0A),
            Wait_618ms = (0x0B),
            Wait_1236ms = (0x0C),
            Wait_2474ms = (0x0D),
            Wait_4949ms = (0x0E),
        }
        /// <summary>
        /// 選擇Mifare一個扇區中的KEY格式類
        /// </summary>
        public enum SelectKey
        {
            /// <summary>
            /// The value is sent as the key selector byte in the authentication packets.
            /// </summary>
            KeyA = (0x00),
            KeyB = (0x01),
        }
        /// <summary>
        /// SpeedRX params
        /// </summary>
        public enum SpeedRx
        {
            /// <summary>
            /// These values go into the low nibble of the speed byte through
            /// ASTFUNC_CONV_SpeedTXRX.
            /// </summary>
            Spd_106Kb = (0x00),
            Spd_212Kb = (0x01),
            Spd_424Kb = (0x02),
            Spd_848Kb = (0x03),
        }
        /// <summary>
        /// SpeedTX params
        /// </summary>
        public enum SpeedTx
        {
            /// <summary>
            /// These values go into the high nibble of the speed byte through
            /// ASTFUNC_CONV_SpeedTXRX.
            /// </summary>
            Spd_106Kb = (0x00),
            Spd_212Kb = (0x01),
            Spd_424Kb = (0x02),
            Spd_848Kb = (0x03),
        }
        /// <summary>
        /// 封包傳輸控制Timeout週期
        /// </summary>
        public enum TimeOutMode
        {
            /// <summary>
            /// The value is sent as the first data byte of the transparent packets.
            /// </summary>
            UsePreviousTimeout = (0x00),
            Use1ms = (0x01),
            Use2ms = (0x02),
            Use4ms = (0x03),
            Use8ms = (0x04),
            Use16ms = (0x05),
            Use32ms = (0x06),
            Use64ms = (0x07),
            Use128ms = (0x08),
            Use256ms = (0x09),
            Use512ms = (0x0A),
            Use1s = (0x0B),
        }
        /// <summary>
        /// Size判斷UID長度,要做防碰撞判斷需要此長度為何.
        /// </summary>
        public enum UIDSize
        {
            /// <summary>
            /// The values match the top two bits of the first ATQA byte, which ASTFUNC_CONV_ATQA
            /// reads; the value 3 has no name.
            /// </summary>
            SingleLvl = (0x00),
            DoubleLvl = (0x01),
            TripleLvl = (0x02),
        }
        #endregion

    }
}
