/*
 * Builds command codes and payload buffers for ISO/IEC 14443 Type B operations, converts between
 * packed protocol bytes and enums or flags, and parses the replies. A typical exchange calls a
 * *_CONVTX method to fill the command code, payload and count. The caller then passes those to
 * PollingCmd, which forwards them to the transport delegate stored by SetPollingCmdFunction, so
 * that call must come first. The reply goes to the matching *_CONVRX_OK method, which returns 1 on
 * success and 0 otherwise. All output arrays belong to the caller and must already be large
 * enough, because the methods write into them without resizing.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class ClassLANRELIX_ISO14443B
    {
        internal System.Windows.Forms.RichTextBox TextBoxLog;
        internal System.Windows.Forms.ComboBox ComboBox_RF_Power;
        /// <summary>
        /// Backing store for SavePUPI; the constructor sets it to an empty string, and no other
        /// method in this class changes it.
        /// </summary>
        private String SaveStrPUPI;

        /// <summary>
        /// Anyone can read this, but the setter is internal, so only code in the same assembly can
        /// store a PUPI here.
        /// </summary>
        public String SavePUPI
        {
            get { return SaveStrPUPI; }
            internal set { SaveStrPUPI = value; }
        }


        /// <summary>
        /// Transport callback used by PollingCmd; it stays null until SetPollingCmdFunction is
        /// called.
        /// </summary>
        private PollingCmdFunction TempPollingCmd;

        public ClassLANRELIX_ISO14443B()
        {
            SaveStrPUPI = "";

        }





        /// <summary>
        /// Command 0xB00 with an empty payload; the buffer is left untouched because a count of 0
        /// means none of it is sent.
        /// </summary>
        public void TYPECONFIG_Setup_CONVTX(ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref Int32 ReturnCountTxData)
        {
            ReturnTxCmd = 0xB00;
            ReturnCountTxData = 0;

        }





        /// <summary>
        /// Sends one byte, normally the packed value built by ASTFUNC_CONV_SpeedTXRX, so the buffer
        /// needs at least one element.
        /// </summary>
        public void TYPECONFIG_SetSpeed_CONVTX(
            Byte SpeedTXRX,
            ref UInt16 ReturnTxCmd,
            ref byte[] ReturnTxDataPck,
            ref Int32 ReturnCountTxData)
        {

            ReturnTxCmd = 0xB01;
            ReturnTxDataPck[0] = SpeedTXRX;

            ReturnCountTxData = 1;

        }



        /// <summary>
        /// Requests the current speed with no payload; the reply is decoded by
        /// TYPECONFIG_GetSpeed_CONVRX_OK.
        /// </summary>
        public void TYPECONFIG_GetSpeed_CONVTX(
        ref UInt16 ReturnTxCmd,
        ref byte[] ReturnTxDataPck,
        ref Int32 ReturnCountTxData)
        {

            ReturnTxCmd = 0xB02;

            ReturnCountTxData = 0;

        }



        /// <summary>
        /// The ordinal, 0 to 4, is sent as the slot byte, so it is the power of two of the slot
        /// count: Use8Slot is 3 because 2^3 = 8.
        /// </summary>
        public enum NumOfSlot
        {
            Use1Slot,
            Use2Slot,
            Use4Slot,
            Use8Slot,
            Use16Slot

        }




        /// <summary>
        /// Payload is AFI then slot code; for example, AFI 0x00 with Use4Slot gives {0x00, 0x02}
        /// and a count of 2.
        /// </summary>
        public void TYPESTD_B_Request_CONVTX(
            Byte AFIvalue, NumOfSlot NumSlots,
            ref UInt16 ReturnTxCmd,
            ref byte[] ReturnTxDataPck,
            ref Int32 ReturnCountTxData)
        {

            ReturnTxCmd = 0xB10;
            ReturnTxDataPck[0] = AFIvalue;
            ReturnTxDataPck[1] = (Byte)NumSlots;

            ReturnCountTxData = 2;

        }



        /// <summary>
        /// Same two-byte layout as the request builder; only the command code 0xB11 differs.
        /// </summary>
        public void TYPESTD_B_WakeUp_CONVTX(
            Byte AFIvalue, NumOfSlot NumSlots,
            ref UInt16 ReturnTxCmd,
            ref byte[] ReturnTxDataPck,
            ref Int32 ReturnCountTxData)
        {
            ReturnTxCmd = 0xB11;
            ReturnTxDataPck[0] = AFIvalue;
            ReturnTxDataPck[1] = (Byte)NumSlots;

            ReturnCountTxData = 2;

        }





        /// <summary>
        /// Payload layout: PUPI in bytes 0-3, Param1 to Param4 in bytes 4-7, then HighLayerSize
        /// bytes of higher-layer data from byte 8. The buffer must therefore hold 8 + HighLayerSize
        /// bytes; a 3-byte higher layer gives a count of 11.
        /// </summary>
        public void TYPESTD_B_ATTRIB_CONVTX(
            Byte[] PUPI4Bytes,
            Byte Param1,
            Byte Param2,
            Byte Param3,
            Byte Param4,
            Byte[] HighLayer,
            Byte HighLayerSize,
            ref UInt16 ReturnTxCmd,
            ref byte[] ReturnTxDataPck,
            ref Int32 ReturnCountTxData)
        {


            Byte i;

            ReturnTxCmd = 0xB12;

            for (i = 0; i < 4; i++) ReturnTxDataPck[i] = PUPI4Bytes[i];
            // After the loop i is 4, so the parameters land at indexes 4 to 7.
            ReturnTxDataPck[i] = Param1;
            ReturnTxDataPck[i + 1] = Param2;
            ReturnTxDataPck[i + 2] = Param3;
            ReturnTxDataPck[i + 3] = Param4;

            // Offset 8 marks where the higher-layer data starts.
            Byte count = (Byte)(i + 4);
            for (i = 0; i < HighLayerSize; i++) ReturnTxDataPck[count + i] = HighLayer[i];

            // After the loop i equals HighLayerSize, so the count is 8 plus the higher-layer
            // length.
            ReturnCountTxData = (count + i);

        }

        /// <summary>
        /// Payload is just the 4 PUPI bytes, giving a count of 4.
        /// </summary>
        public void TYPESTD_B_Halt_CONVTX(
            Byte[] PUPI4Bytes,
            ref UInt16 ReturnTxCmd,
            ref byte[] ReturnTxDataPck,
            ref Int32 ReturnCountTxData)
        {

            Byte i;

            ReturnTxCmd = 0xB13;
            for (i = 0; i < 4; i++) ReturnTxDataPck[i] = PUPI4Bytes[i];

            ReturnCountTxData = i;
        }

        /// <summary>
        /// The result is the same as TYPESPC_TransparentWithCRC_CONVTX called with
        /// UsePreviousTimeout and the single byte 0xC2.
        /// </summary>
        public void TYPESTD_B_Deselect_CONVTX(
      ref UInt16 ReturnTxCmd,
      ref byte[] ReturnTxDataPck,
      ref Int32 ReturnCountTxData)
        {

            // This command code matches the transparent-with-CRC exchange; byte 0 is the timeout
            // byte and 0xC2 is the one-byte frame that follows it.
            ReturnTxCmd = 0xBC0;
            ReturnTxDataPck[0] = (Byte)TimeOutMode.UsePreviousTimeout;
            ReturnTxDataPck[1] = 0xC2;

            ReturnCountTxData = 2;
        }

        /// <summary>
        /// Ordinals 0 to 3 match the bit-rate codes listed in ASTFUNC_CONV_Param2.
        /// </summary>
        public enum SpeedTx
        {
            Spd_106Kb,
            Spd_212Kb,
            Spd_424Kb,
            Spd_848Kb
        }

        public enum SpeedRx
        {
            Spd_106Kb,
            Spd_212Kb,
            Spd_424Kb,
            Spd_848Kb
        }

        /// <summary>
        /// Ordinals 0 to 9 fit the 4-bit frame-size field used by Param2 and by the protocol-info
        /// decoder.
        /// </summary>
        public enum MaxFrameSize
        {
            Size16bytes,
            Size24bytes,
            Size32bytes,
            Size40bytes,
            Size48bytes,
            Size64bytes,
            Size96bytes,
            Size128bytes,
            Size256bytes,
            Over256bytes
        }

        /// <summary>
        /// Puts the TX code in the high nibble and the RX code in the low nibble. For example, 424
        /// kbit/s TX (2) and 212 kbit/s RX (1) give 0x21. This is not the 2-bit layout that Param2
        /// uses.
        /// </summary>
        public void ASTFUNC_CONV_SpeedTXRX(
            SpeedTx SpdTX,
            SpeedRx SpdRX,
            ref Byte ReturnSpeedTXRX)
        {
            ReturnSpeedTXRX = 0x00;
            ReturnSpeedTXRX = (Byte)(ReturnSpeedTXRX | ((Byte)SpdTX << 4));
            ReturnSpeedTXRX = (Byte)(ReturnSpeedTXRX | (Byte)SpdRX);
        }

        /// <summary>
        /// Inverse of ASTFUNC_CONV_SpeedTXRX: 0x21 gives Spd_424Kb and Spd_212Kb. A nibble above 3
        /// produces an enum value with no named member, since C# enum casts do not range-check.
        /// </summary>
        public void ASTFUNC_REVERT_SpeedTXRX(
            Byte SpeedTXRX,
            ref SpeedTx ReturnSpdTX,
            ref SpeedRx ReturnSpdRX)
        {
            ReturnSpdTX = (SpeedTx)(SpeedTXRX >> 4);
            ReturnSpdRX = (SpeedRx)(SpeedTXRX & 0x0F);
        }

        /// <summary>
        /// Ordinals 0 to 2 fill the 2-bit TR0 field of Param1.
        /// </summary>
        public enum TR0
        {
            defaultTime,

            Time48fs,
            Time16fs
        }

        /// <summary>
        /// Ordinals 0 to 2 fill the 2-bit TR1 field of Param1.
        /// </summary>
        public enum TR1
        {
            defaultTime,
            Time64fs,
            Time16fs


        }

        /// <summary>
        /// The shift sequence leaves TR0 in bits 7-6, TR1 in bits 5-4, the EOF-disable flag in bit
        /// 3, the SOF-disable flag in bit 2, and bits 1-0 at zero.
        /// </summary>
        public void ASTFUNC_CONV_Param1(
            TR0 Tr0,
            TR1 Tr1,
            Boolean DisableEOF,
            Boolean DisableSOF,
            ref Byte ReturnParam1)
        {

            ReturnParam1 = 0x00;

            // Configure TR0 : Minimum duration of subcarrier modulation start time. 
            ReturnParam1 = (Byte)(ReturnParam1 | (Byte)Tr0);
            ReturnParam1 = (Byte)(ReturnParam1 << 2);

            // Configure TR1 : Minimum SOF Low time before EOF start. 
            ReturnParam1 = (Byte)(ReturnParam1 | (Byte)Tr1);
            ReturnParam1 = (Byte)(ReturnParam1 << 1);

            // Enable/Disable EOF. 
            if (DisableEOF) ReturnParam1 = (Byte)(ReturnParam1 | 0x01);
            ReturnParam1 = (Byte)(ReturnParam1 << 1);

            // Enable/Disable SOF. 
            if (DisableSOF) ReturnParam1 = (Byte)(ReturnParam1 | 0x01);
            // Trace with Time48fs, Time64fs, EOF disabled and SOF enabled: 1, 4, 5, 10, 11, 22,
            // then 88, so the result is 0x58.
            ReturnParam1 = (Byte)(ReturnParam1 << 2);

        }



        /// <summary>
        /// Fills a byte that starts from zero; enum values outside their documented ranges would
        /// spill into neighbouring fields, because nothing masks them.
        /// </summary>
        public void ASTFUNC_CONV_Param2(
            SpeedTx SpdTX,
            SpeedRx SpdRX,
            MaxFrameSize MaxFrmSize,
            ref Byte ReturnParam2)
        {


            ReturnParam2 = 0x00;

            // Configure transmission bit rate.
            //  Values:
            //	0x0 -> 106 kbits/s
            //	0x1 -> 212 kbits/s
            //	0x2 -> 424 kbits/s
            //	0x3 -> 848 kbits/s


            ReturnParam2 = (Byte)(ReturnParam2 | (Byte)SpdTX);
            // The shift by 2 and then 4 leaves TX rate in bits 7-6, RX rate in bits 5-4 and frame
            // size in bits 3-0. Example: 424/212 with 64 bytes gives (2<<6)|(1<<4)|5 = 0x95.
            ReturnParam2 = (Byte)(ReturnParam2 << 2);

            // Configure reception bit rate.
            //  Values:
            //	0x0 -> 106 kbits/s
            //	0x1 -> 212 kbits/s
            //	0x2 -> 424 kbits/s
            //	0x3 -> 848 kbits/s
            ReturnParam2 = (Byte)(ReturnParam2 | (Byte)SpdRX);
            // The shift by 4 frees the whole low nibble for frame-size codes up to 9.
            ReturnParam2 = (Byte)(ReturnParam2 << 4);

            // Configure maximum frame size value. 
            //      Values:
            //      0x0 -> 16 bytes
            //      0x1 -> 24 bytes
            //      0x2 -> 32 bytes
            //      0x3 -> 40 bytes
            //      0x4 -> 48 bytes
            //      0x5 -> 64 bytes
            //      0x6 -> 96 bytes
            //      0x7 -> 128 bytes
            //      0x8 -> 256 bytes
            //      0x9 -> over 256 bytes

            ReturnParam2 = (Byte)(ReturnParam2 | (Byte)MaxFrmSize);

        }

        /// <summary>
        /// Only bit 0 is ever set; every other bit of the result is zero.
        /// </summary>
        public void ASTFUNC_CONV_Param3(
            Boolean CompliantLv4,
            ref Byte ReturnParam3)
        {
            // Enable/Disable compliant with ISO/IEC 14443, part 4.  
            if (CompliantLv4) ReturnParam3 = 0x01;
            else ReturnParam3 = 0x00;

        }


        /// <summary>
        /// Ordinals 0 to 14 cover node addresses 0x00 to 0x0E; a low nibble of 0x0F decoded by
        /// ASTFUNC_CONV_MBLI_CID has no named member.
        /// </summary>
        public enum CID
        {
            ID0,
            ID1,
            ID2,
            ID3,
            ID4,
            ID5,
            ID6,
            ID7,
            ID8,
            ID9,
            ID10,
            ID11,
            ID12,
            ID13,
            ID14,
        }

        public void ASTFUNC_CONV_Param4(
            CID myCID,
            ref Byte ReturnParam4)
        {
            // Configure node address of the reader. 
            // Values:
            //      0x00 – 0x0E
            ReturnParam4 = (Byte)myCID;
        }



        /// <summary>
        /// Splits the 4 application-data bytes from a REQB/WUPB reply: byte 0 is the AFI, bytes 1-2
        /// go into the caller's 2-element array, and byte 3 is the application count.
        /// </summary>
        public void ASTFUNC_CONV_AppData(
            Byte[] AppData4Bytes,
            ref Byte ReturnAFI,
            ref Byte[] ReturnCRC_B_2Bytes,
            ref Byte ReturnNumOfApp
            )
        {
            ReturnAFI = AppData4Bytes[0];
            ReturnCRC_B_2Bytes[0] = AppData4Bytes[1];
            ReturnCRC_B_2Bytes[1] = AppData4Bytes[2];
            ReturnNumOfApp = AppData4Bytes[3];

        }

        /// <summary>
        /// Ordinals 0 to 14 are the 4-bit code taken from the high nibble of protocol-info byte 2;
        /// each named wait is about twice the previous one.
        /// </summary>
        public enum FWT
        {
            Wait_302us,
            Wait_604us,
            Wait_1208us,
            Wait_2416us,
            Wait_4832us,
            Wait_9664us,
            Wait_19328us,
            Wait_38656us,
            Wait_77312us,
            Wait_154ms,
            Wait_309ms,
            Wait_618ms,
            Wait_1236ms,
            Wait_2474ms,
            Wait_4949ms,
        }

        /// <summary>
        /// Decoded from a 2-bit field, so values 2 and 3 give enum values with no named member.
        /// </summary>
        public enum ADC
        {
            Application_is_proprietary,
            Application_is_coded
        }

        /// <summary>
        /// Byte 0 is copied as the bit-rate capability, for ASTFUNC_CONV_BitRateCap. Byte 1 holds
        /// the frame size in its high nibble, and its low nibble must equal exactly 1 for the
        /// level-4 flag. Byte 2 holds FWT in bits 7-4, ADC in bits 3-2 and FO in bits 1-0.
        /// </summary>
        public void ASTFUNC_CONV_ProtocalInfo(
            Byte[] ProtocalInfo3Bytes,
            ref Byte ReturnBitRateCap,
            ref  MaxFrameSize ReturnMaxFrameSize,
            ref Boolean ReturnProtocalTypeLevel4,
            ref  FWT ReturnFWT,
            ref  ADC ReturnADC,
            ref Byte ReturnFO
            )
        {

            ReturnBitRateCap = ProtocalInfo3Bytes[0];
            ReturnMaxFrameSize = (MaxFrameSize)((ProtocalInfo3Bytes[1] >> 4) & 0x0F);
            if ((ProtocalInfo3Bytes[1] & 0x0F) == 0x01) ReturnProtocalTypeLevel4 = true;
            else ReturnProtocalTypeLevel4 = false;
            ReturnFWT = (FWT)((ProtocalInfo3Bytes[2] >> 4) & 0x0F);
            ReturnADC = (ADC)((ProtocalInfo3Bytes[2] >> 2) & 0x03);
            // Example: {0x00, 0x81, 0x71} gives Size256bytes, level 4 true, Wait_38656us,
            // Application_is_proprietary and FO 1, which ASTFUNC_CONV_FO reads as CID support.
            ReturnFO = (Byte)(ProtocalInfo3Bytes[2] & 0x03);
        }

        /// <summary>
        /// Reports 106 kbit/s as supported for every input. Bit 7 means TX and RX must share one
        /// rate, bits 6-4 give tag TX at 848/424/212, and bits 2-0 give tag RX at the same rates.
        /// Bit 3 is ignored; for example, 0x22 sets only TX 424 and RX 424.
        /// </summary>
        public void ASTFUNC_CONV_BitRateCap(
            Byte BitRateCap,
            ref Boolean ReturnTagTxRxSupport106kbit,
            ref Boolean ReturnTagTxRxMustSameBitRate,
            ref Boolean ReturnTagTxSupport848kbit,
            ref Boolean ReturnTagTxSupport424kbit,
            ref Boolean ReturnTagTxSupport212kbit,
            ref Boolean ReturnTagRxSupport848kbit,
            ref Boolean ReturnTagRxSupport424kbit,
            ref Boolean ReturnTagRxSupport212kbit)
        {

            ReturnTagTxRxSupport106kbit = true;
            if ((BitRateCap & 0x80) != 0) ReturnTagTxRxMustSameBitRate = true;
            else ReturnTagTxRxMustSameBitRate = false;
            if ((BitRateCap & 0x40) != 0) ReturnTagTxSupport848kbit = true;
            else ReturnTagTxSupport848kbit = false;
            if ((BitRateCap & 0x20) != 0) ReturnTagTxSupport424kbit = true;
            else ReturnTagTxSupport424kbit = false;
            if ((BitRateCap & 0x10) != 0) ReturnTagTxSupport212kbit = true;
            else ReturnTagTxSupport212kbit = false;

            if ((BitRateCap & 0x04) != 0) ReturnTagRxSupport848kbit = true;
            else ReturnTagRxSupport848kbit = false;
            if ((BitRateCap & 0x02) != 0) ReturnTagRxSupport424kbit = true;
            else ReturnTagRxSupport424kbit = false;
            if ((BitRateCap & 0x01) != 0) ReturnTagRxSupport212kbit = true;
            else ReturnTagRxSupport212kbit = false;
        }

        /// <summary>
        /// Takes the FO value from ASTFUNC_CONV_ProtocalInfo; only the low two bits are tested.
        /// </summary>
        public void ASTFUNC_CONV_FO(
            Byte FO,
            ref Boolean ReturnNADSupport,
            ref Boolean ReturnCIDSupport
            )
        {
            // MSB        LSB
            //  -             -
            // |    b2  |    b1  |
            //  -             -
            // b2=TAG uses NAD
            // b1= TAG uses CID

            if ((FO & 0x02) != 0) ReturnNADSupport = true;
            else ReturnNADSupport = false;

            if ((FO & 0x01) != 0) ReturnCIDSupport = true;
            else ReturnCIDSupport = false;

        }


        /// <summary>
        /// Ordinals 0 to 12 come from the high nibble of the ATTRIB reply byte; nibbles 13 to 15
        /// have no named member.
        /// </summary>
        public enum MBL
        {
            No_Information,
            MaxFrameSize_X_1,
            MaxFrameSize_X_2,
            MaxFrameSize_X_4,
            MaxFrameSize_X_8,
            MaxFrameSize_X_16,
            MaxFrameSize_X_32,
            MaxFrameSize_X_64,
            MaxFrameSize_X_128,
            MaxFrameSize_X_256,
            MaxFrameSize_X_512,
            MaxFrameSize_X_1024,
            MaxFrameSize_X_2048,

        }

        /// <summary>
        /// Splits the first ATTRIB reply byte: 0x10 gives MaxFrameSize_X_1 and ID0.
        /// </summary>
        public void ASTFUNC_CONV_MBLI_CID(
            Byte MBLI_CID,
            ref MBL ReturnMBL,
            ref CID ReturnCID
            )
        {

            ReturnMBL = (MBL)(MBLI_CID >> 4);
            ReturnCID = (CID)(MBLI_CID & 0x0F);

        }

        /// <summary>
        /// The ordinal is sent as the first payload byte of transparent exchanges; 0 keeps the
        /// timeout already set.
        /// </summary>
        public enum TimeOutMode
        {
            UsePreviousTimeout,
            Use1ms,
            Use2ms,
            Use4ms,
            Use8ms,
            Use16ms,
            Use32ms,
            Use64ms,
            Use128ms,
            Use256ms,
            Use512ms,
            Use1s

        }


        /// <summary>
        /// Payload is the timeout byte followed by TxRfLen frame bytes, so the buffer needs TxRfLen
        /// + 1 elements. For example, a 3-byte frame with Use4ms becomes {0x03, f0, f1, f2} with a
        /// count of 4.
        /// </summary>
        public void TYPESPC_TransparentWithCRC_CONVTX(
            TimeOutMode TimeOut,
            Byte[] TxRfPck, Byte TxRfLen,
            ref UInt16 ReturnTxCmd,
            ref byte[] ReturnTxDataPck,
            ref Int32 ReturnCountTxData)
        {


            Byte i;

            ReturnTxCmd = 0xBC0;
            ReturnTxDataPck[0] = (Byte)TimeOut;

            for (i = 0; i < TxRfLen; i++) ReturnTxDataPck[i + 1] = TxRfPck[i];
            ReturnCountTxData = (i + 1);

        }


        /// <summary>
        /// Same layout as the with-CRC builder, sent under command 0xBC1 instead of 0xBC0.
        /// </summary>
        public void TYPESPC_TransparentWithoutCRC_CONVTX(
            TimeOutMode TimeOut,
            Byte[] TxRfPck, Byte TxRfLen,
            ref UInt16 ReturnTxCmd,
            ref byte[] ReturnTxDataPck,
            ref Int32 ReturnCountTxData)
        {


            Byte i;

            ReturnTxCmd = 0xBC1;
            ReturnTxDataPck[0] = (Byte)TimeOut;

            for (i = 0; i < TxRfLen; i++) ReturnTxDataPck[i + 1] = TxRfPck[i];
            ReturnCountTxData = (i + 1);

        }






        /// <summary>
        /// Must be called before PollingCmd; otherwise the stored delegate is null and invoking it
        /// throws a NullReferenceException.
        /// </summary>
        public void SetPollingCmdFunction(
   PollingCmdFunction myPollingCmd)
        {
            TempPollingCmd = new PollingCmdFunction(myPollingCmd);

        }

        /// <summary>
        /// Returns whatever the transport delegate returns; reply code, data and length come back
        /// through the ref parameters.
        /// </summary>
        public int PollingCmd(
        UInt16 TxCmd,
        byte[] TxDataPck,
        int countTxData,
        ref UInt16 RxCmd,
        ref byte[] RxDataPck,
        ref int countRxData
        )
        {

            return TempPollingCmd(TxCmd, TxDataPck, countTxData, ref RxCmd, ref RxDataPck, ref countRxData);

        }



        /// <summary>
        /// Transport contract. The meaning of the int result is decided by the delegate's
        /// implementer, not by this class.
        /// </summary>
        public delegate int PollingCmdFunction(
        UInt16 TxCmd,
        byte[] TxDataPck,
        int countTxData,
        ref UInt16 RxCmd,
        ref byte[] RxDataPck,
        ref int countRxData
        );







        /// <summary>
        /// Returns -1 for an odd length, 0 for non-hex characters, and 1 on success. An empty
        /// string fails the regex because of the + quantifier, so that branch sets the count to 0
        /// and returns 1. For example, "0A1F" yields {0x0A, 0x1F} with a count of 2.
        /// </summary>
        public int ConvertHexStr2ByteArray(
            String HexString, ref Byte[] returnByte, ref Int32 countArray)
        {

            Int32 i, len;

            if (HexString.Length % 2 == 1) return -1;
            if (!System.Text.RegularExpressions.Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z"))
            {
                if (HexString.Length == 0)
                {
                    countArray = 0;
                    return 1;
                }
                return 0;
            }

            len = HexString.Length;

            for (i = 0; i < len; i = i + 2)
            {
                // Each two-character pair is parsed in base 16 into index i/2, so the buffer needs
                // len/2 elements.
                returnByte[i / 2] = Convert.ToByte(HexString.Substring(i, 2), 16);
            }


            countArray = (len / 2);
            return 1;
        }

        /// <summary>
        /// Returns -1 for more than two characters, 0 for non-hex text, and 1 on success. An empty
        /// string gives 0x00, and a single digit such as "F" gives 0x0F.
        /// </summary>
        public int ConvertHexStr2Byte(
            String HexString, ref Byte returnByte)
        {


            if (HexString.Length > 2) return -1;
            if (!System.Text.RegularExpressions.Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z"))
            {
                if (HexString.Length == 0)
                {
                    returnByte = 0;
                    return 1;
                }
                return 0;
            }

            returnByte = Convert.ToByte(HexString, 16);
            return 1;
        }




















        /// <summary>
        /// A valid reply is exactly 2 bytes: status 0x01, then the packed speed byte, which
        /// ASTFUNC_REVERT_SpeedTXRX can unpack.
        /// </summary>
        public int TYPECONFIG_GetSpeed_CONVRX_OK(
        byte[] RxDataPck,
        int CountRxData,
        ref Byte ReturnSpeedTXRX)
        {

            if (RxDataPck[0] != 0x01) return 0;


            if (CountRxData != 2) return 0;
            try
            {

                ReturnSpeedTXRX = RxDataPck[1];



            }
            catch (Exception e)
            {
                return 0;
            }



            return 1;
        }




        /// <summary>
        /// A valid reply is 12 bytes: status 0x01, PUPI 4, application data 4, protocol info 3.
        /// Arrays that are too short throw inside the try and produce 0. A count mismatch is
        /// checked only after copying, so the outputs may hold data even when the method returns 0.
        /// </summary>
        public int TYPESTD_B_Request_CONVRX_OK(
            byte[] RxDataPck,
            int CountRxData,
            ref Byte[] ReturnPUPI4Bytes,
            ref Byte[] ReturnAppData4Bytes,
            ref Byte[] ReturnProtoInfo3Bytes)
        {


            int current;
            int i = 0;

            if (RxDataPck[0] != 0x01) return 0;

            try
            {
                current = 1;

                for (i = 0; i < 4; i++) ReturnPUPI4Bytes[i] = RxDataPck[current + i];
                // Each loop leaves i at the field length, so current moves from 1 to 5, then 9,
                // then 12.
                current = (current + i);
                for (i = 0; i < 4; i++) ReturnAppData4Bytes[i] = RxDataPck[current + i];
                current = (current + i);
                for (i = 0; i < 3; i++) ReturnProtoInfo3Bytes[i] = RxDataPck[current + i];
                current = (current + i);
                if (CountRxData != current) return 0;

            }
            catch (Exception e)
            {
                return 0;
            }

            return 1;
        }





        /// <summary>
        /// Same layout and checks as TYPESTD_B_Request_CONVRX_OK.
        /// </summary>
        public int TYPESTD_B_WakeUp_CONVRX_OK(
            byte[] RxDataPck,
            int CountRxData,
            ref Byte[] ReturnPUPI4Bytes,
            ref Byte[] ReturnAppData4Bytes,
            ref Byte[] ReturnProtoInfo3Bytes)
        {


            int current;
            int i = 0;

            if (RxDataPck[0] != 0x01) return 0;

            try
            {
                current = 1;
                for (i = 0; i < 4; i++) ReturnPUPI4Bytes[i] = RxDataPck[current + i];
                current = (current + i);
                for (i = 0; i < 4; i++) ReturnAppData4Bytes[i] = RxDataPck[current + i];
                current = (current + i);
                for (i = 0; i < 3; i++) ReturnProtoInfo3Bytes[i] = RxDataPck[current + i];
                current = (current + i);
                if (CountRxData != current) return 0;
            }
            catch (Exception e)
            {
                return 0;
            }

            return 1;
        }



        /// <summary>
        /// Reply layout is status 0x01, the MBLI_CID byte, then CountRxData - 2 higher-layer bytes.
        /// A 5-byte reply copies 3 bytes from indexes 2 to 4 and reports a length of 3.
        /// </summary>
        public int TYPESTD_B_ATTRIB_CONVRX_OK(
             byte[] RxDataPck,
             int CountRxData,
             ref Byte ReturnMBLI_CID,
             ref Byte[] ReturnHighLayer,
             ref Byte ReturnHighLayerLen)
        {


            int current, i;
            int returnLength = 0;

            if (RxDataPck[0] != 0x01) return 0;
            returnLength = CountRxData - 2;


            try
            {
                current = 1;
                // The post-increment leaves current at 2, so higher-layer data is read after the
                // MBLI_CID byte.
                ReturnMBLI_CID = RxDataPck[current++];

                for (i = 0; i < (returnLength); i++)
                {
                    ReturnHighLayer[i] = RxDataPck[current + i];
                }
                ReturnHighLayerLen = (Byte)(returnLength);


            }
            catch (Exception e)
            {
                return 0;
            }



            return 1;
        }



    }
}
