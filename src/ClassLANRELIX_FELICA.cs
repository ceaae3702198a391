/*
 * Builds command frames for a reader device as a 16-bit command code, a data packet and a byte
 * count, and decodes the reply packets that come back. The exchange itself goes through a delegate
 * that the caller installs. Each *_CONVTX method writes into ref buffers that the caller
 * allocates. The caller passes the three values to PollingCmd and hands the reply to the matching
 * *_CONVRX_OK method, which returns 1 on success and 0 on a bad status or layout. Hex helpers turn
 * user-entered strings into bytes and ushorts, returning 1, 0 or -1.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;    // Font and Color

namespace WindowsApplication1
{
    /// <summary>
    /// Summary description for ClassLANRELIX_FELICA.
    /// </summary>
    public class ClassLANRELIX_FELICA
    {
        internal RichTextBox TextBoxLog;
        internal ComboBox ComboBox_RF_Power;

        public delegate int PollingCmdFunction(ushort TxCmd, byte[] TxDataPck, int countTxData, ref ushort RxCmd,
            ref byte[] RxDataPck, ref int countRxData);

        /// <summary>
        /// Set by SetPollingCmdFunction, which must run first. Otherwise PollingCmd invokes a null
        /// delegate and throws NullReferenceException.
        /// </summary>
        private PollingCmdFunction TempPollingCmd;
        public void SetPollingCmdFunction(PollingCmdFunction myPollingCmd)
        {
            TempPollingCmd = new PollingCmdFunction(myPollingCmd);
        }

        public int PollingCmd(ushort TxCmd, Byte[] TxDataPck, int countTxData, ref ushort RxCmd,
            ref byte[] RxDataPck, ref int countRxData)
        {
            return TempPollingCmd(TxCmd, TxDataPck, countTxData, ref RxCmd, ref RxDataPck, ref countRxData);
        }
        #region Global private funcion for data convertion

        /// <summary>
        /// Returns -1 for an odd length and 0 for non-hex characters. It returns 1 on success, and
        /// also for an empty string with countArray set to 0, because the regex needs at least one
        /// digit. returnByte must already hold at least Length/2 elements. For example, "1A2B"
        /// fills {0x1A, 0x2B} and sets countArray to 2.
        /// </summary>
        public int ConvertHexStr2ByteArray(string HexString, ref Byte[] returnByte, ref int countArray)
        {
            // for example : HexString = "1234567890"
            if (HexString.Length % 2 == 1)
            {
                return -1;
            }
            if (Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z") == false)
            {
                if (HexString.Length == 0)
                {
                    countArray = 0;
                    return 1;
                }
                else
                    return 0;
            }
            int len = HexString.Length;
            for (int i = 0; i < len; i += 2)
            {
                // Each two-character pair is parsed as base 16, and i/2 maps the pair to its
                // output index.
                returnByte[i / 2] = Convert.ToByte(HexString.Substring(i, 2), 16);
            }
            countArray = len / 2;
            return 1;
        }

        /// <summary>
        /// Accepts up to 2 hex digits, so "F" gives 0x0F. An empty string gives 0 with result 1, a
        /// longer string gives -1, and bad characters give 0.
        /// </summary>
        public int ConvertHexStr2Byte(string HexString, ref Byte returnByte)
        {
            if (HexString.Length > 2)
            {
                return -1;
            }
            if (Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z") == false)
            {
                if (HexString.Length == 0)
                {
                    returnByte = 0;
                    return 1;
                }
                else
                    return 0;
            }
            else
            {
                returnByte = Convert.ToByte(HexString, 16);
                return 1;
            }
        }

        /// <summary>
        /// Same rules as the byte version but allows up to 4 digits. For example, "12FC" gives
        /// 0x12FC.
        /// </summary>
        public int ConvertHexStr2Ushort(string HexString, ref ushort returnUshort)
        {
            if (HexString.Length > 4)
            {
                return -1;
            }
            if (Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z") == false)
            {
                if (HexString.Length == 0)
                {
                    returnUshort = 0;
                    return 1;
                }
                else
                    return 0;
            }
            else
            {
                returnUshort = Convert.ToUInt16(HexString, 16);
                return 1;
            }
        }
        #endregion

        /// <summary>
        /// Command 0x0C00 sends no data bytes, so ReturnTxDataPck is left untouched.
        /// </summary>
        public void TYPECONFIG_Setup_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck,
            ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0C00;
            ReturnCountTxData = 0;
        }

        public enum SpeedTx
        {
            Spd_212Kb = 0x00,
            Spd_424Kb = 0x01
        }

        public enum SpeedRx
        {
            Spd_212Kb = 0x00,
            Spd_424Kb = 0x01
        }
        /// <summary>
        /// One byte encodes both directions, and only matching speeds are kept. Casting SpdRX to
        /// SpeedTx works because both enums share values. For example, 424/424 gives 0x01, while
        /// 424/212 falls back to 0x00.
        /// </summary>
        public void ASTFUNC_CONV_SpeedTXRX(SpeedTx SpdTX, SpeedRx SpdRX, ref byte ReturnSpeedTXRX)
        {
            ReturnSpeedTXRX = 0x00;
            if (SpdTX == (SpeedTx)SpdRX)
            {
                ReturnSpeedTXRX = (byte)SpdTX;
            }
            else
            {
                ReturnSpeedTXRX = 0x00;
            }
        }

        /// <summary>
        /// The same byte is cast to both enums. Values other than 0x00 or 0x01 yield enum values
        /// with no name, and no error is raised.
        /// </summary>
        public void ASTFUNC_REVERT_SpeedTXRX(byte SpeedTXRX, ref SpeedTx ReturnSpdTX, ref SpeedRx ReturnSpdRX)
        {
            ReturnSpdTX = (SpeedTx)SpeedTXRX;
            ReturnSpdRX = (SpeedRx)SpeedTXRX;
        }

        /// <summary>
        /// ReturnTxDataPck must have at least one element.
        /// </summary>
        public void TYPECONFIG_SetSpeed_CONVTX(byte SpeedTXRX, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck,
            ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0C01;
            ReturnTxDataPck[0] = SpeedTXRX;
            ReturnCountTxData = 1;
        }

        public void TYPECONFIG_GetSpeed_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck,
            ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0C02;
            ReturnCountTxData = 0;
        }

        /// <summary>
        /// A valid reply is exactly 2 bytes: status 0x01 followed by the speed byte. Any other
        /// status or length returns 0 and leaves ReturnSpeedTXRX unchanged.
        /// </summary>
        public int TYPECONFIG_GetSpeed_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnSpeedTXRX)
        {
            // Decode RXData[]
            if (RxDataPck[0] != 0x001)
            {
                return 0;
            }
            else if (CountRxData != 2)
            {
                return 0;
            }
            else
            {
                try
                {
                    ReturnSpeedTXRX = RxDataPck[1];
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            return 1;
        }

        /// <summary>
        /// From 0x01 upward, each step doubles the timeout, from 1 ms to 1 s. 0x00 keeps the
        /// timeout already set.
        /// </summary>
        public enum TimeOutMode
        {
            UsePreviousTimeout = 0x00,
            Use1ms = 0x01,
            Use2ms = 0x02,
            Use4ms = 0x03,
            Use8ms = 0x04,
            Use16ms = 0x05,
            Use32ms = 0x06,
            Use64ms = 0x07,
            Use128ms = 0x08,
            Use256ms = 0x09,
            Use512ms = 0x0A,
            Use1s = 0x0B
        }
        /// <summary>
        /// The packet is the timeout byte followed by TxRfLen bytes of TxRfPck, so the count is
        /// TxRfLen + 1. For example, 3 RF bytes give a count of 4, and the buffer must hold that
        /// many.
        /// </summary>
        public void TYPESPC_TransparentWithCRC_CONVTX(TimeOutMode TimeOut, byte[] TxRfPck, byte TxRfLen,
            ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte i = 0x00;

            ReturnTxCmd = 0x0CC0;
            ReturnTxDataPck[0] = (byte)TimeOut;
            for (i = 0x00; i < TxRfLen; i++)
            {
                ReturnTxDataPck[i + 1] = TxRfPck[i];
            }
            ReturnCountTxData = i + 1;
        }
        /// <summary>
        /// Same layout as the CRC variant, differing only in command code 0x0CC1.
        /// </summary>
        public void TYPESPC_TransparentWithoutCRC_CONVTX(TimeOutMode TimeOut, byte[] TxRfPck, byte TxRfLen,
            ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte i = 0x00;

            ReturnTxCmd = 0x0CC1;
            ReturnTxDataPck[0] = (byte)TimeOut;
            for (i = 0x00; i < TxRfLen; i++)
            {
                ReturnTxDataPck[i + 1] = TxRfPck[i];
            }
            ReturnCountTxData = i + 1;
        }

        /// <summary>
        /// Value n requests 2^n slots, so TS_16 = 0x04.
        /// </summary>
        public enum NumTimeSlot
        {
            TS_1 = 0x00,
            TS_2 = 0x01,
            TS_4 = 0x02,
            TS_8 = 0x03,
            TS_16 = 0x04
        }

        /// <summary>
        /// System_Code is written high byte first. For example, 0x12FC becomes 0x12, 0xFC, followed
        /// by Reserved and the slot code, for 4 bytes in total.
        /// </summary>
        public void TYPESTD_Polling_CONVTX(ushort System_Code, byte Reserved, NumTimeSlot Time_Slot,
            ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0C10;
            ReturnTxDataPck[0] = (byte)(System_Code >> 8);
            ReturnTxDataPck[1] = (byte)System_Code;
            ReturnTxDataPck[2] = Reserved;
            ReturnTxDataPck[3] = (byte)Time_Slot;
            ReturnCountTxData = 4;
        }

        /// <summary>
        /// After status byte 0x01, the reply holds records of the form slot index, sub-response,
        /// length, then data. Each record fills ReturnMySubPck[m], whose entries must already be
        /// constructed objects. Any index past an array end is caught and returns 0, but records
        /// decoded before that point stay written. For example, 01 00 01 10 followed by 16 bytes
        /// (count 20) fills slot 0 with a UID and sets ReturnSlotActive to 0x0001.
        /// </summary>
        public int TYPESTD_Polling_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref short ReturnSlotActive,
            ref SubPck_Polling[] ReturnMySubPck)
        {
            byte m = 0x00;
            byte len_UID = 0x00;
            int pointer;

            int j = 0x00;

            int RecvLen = 0;

            if (RxDataPck[0] != 0x001)
            {
                return 0;
            }
            // Cleared only after the status check, so a rejected reply leaves the caller's value
            // as it was.
            ReturnSlotActive = 0x00;
            RecvLen = 1;
            pointer = 1;
            try
            {
                // RecvLen counts consumed bytes alongside pointer, and the loop stops once it
                // reaches CountRxData.
                while (RecvLen < CountRxData)
                {
                    m = RxDataPck[pointer++];
                    RecvLen++;

                    ReturnMySubPck[m].SubResp = RxDataPck[pointer++];
                    RecvLen++;

                    // Each reporting slot sets bit m.
                    ReturnSlotActive |= (short)(1 << m);

                    if (ReturnMySubPck[m].SubResp == 0x01)
                    {
                        len_UID = RxDataPck[pointer++];

                        RecvLen++;

                        if (len_UID == 0x10)
                        {
                            ReturnMySubPck[m].FlgSysCode = false;
                            for (j = 0x00; j < len_UID; j++)
                            {
                                // Copies from pointer + j, then advances pointer by j once after
                                // the loop.
                                ReturnMySubPck[m].UID16Bytes[j] = RxDataPck[pointer + j];
                            }
                            RecvLen += len_UID;
                            pointer += j;
                        }
                        else if (len_UID == 18)
                        {
                            ReturnMySubPck[m].FlgSysCode = true;
                            for (j = 0x00; j < len_UID - 2; j++)
                            {
                                ReturnMySubPck[m].UID16Bytes[j] = RxDataPck[pointer + j];
                            }
                            RecvLen = RecvLen + len_UID - 2;
                            pointer = pointer + j;
                            // The two system-code bytes follow the 16 UID bytes.
                            ReturnMySubPck[m].SysCode2Bytes[0] = RxDataPck[pointer++];
                            ReturnMySubPck[m].SysCode2Bytes[1] = RxDataPck[pointer++];
                            RecvLen += 2;
                        }
                        else
                        {
                            // For a length that is neither 16 nor 18, SubResp is set to 0xFF. The
                            // next byte is then read as a separate error-data length.
                            ReturnMySubPck[m].SubResp = 0xFF;
                            len_UID = RxDataPck[pointer++];
                            ReturnMySubPck[m].ErrDatalen = len_UID;
                            RecvLen++;

                            for (j = 0x00; j < len_UID; j++)
                            {
                                ReturnMySubPck[m].ErrData[j] = RxDataPck[pointer + j];
                            }
                            RecvLen += len_UID;
                            pointer += j;
                        }
                    }
                    else
                    {
                        // A non-0x01 sub-response carries a length byte followed by that many
                        // error bytes.
                        len_UID = RxDataPck[pointer++];
                        ReturnMySubPck[m].ErrDatalen = len_UID;
                        RecvLen++;

                        for (j = 0x00; j < len_UID; j++)
                        {
                            ReturnMySubPck[m].ErrData[j] = RxDataPck[pointer + j];
                        }
                        RecvLen += len_UID;
                        pointer += j;
                    }
                }
            }
            catch (Exception)
            {
                //error range out of array
                return 0;
            }
            return 1;
        }
    } // ClassLANRELIX_FELICA

    /// <summary>
    /// Holds the decoded result for one polling slot. It holds a 16-byte UID, a 2-byte system code
    /// and a 32-byte error buffer. An ErrDatalen above 32 makes the decoder's copy throw, which
    /// returns 0.
    /// </summary>
    public class SubPck_Polling
    {
        internal byte SubResp;
        internal byte[] UID16Bytes;
        internal bool FlgSysCode;
        internal byte[] SysCode2Bytes;
        internal byte[] ErrData;
        public byte ErrDatalen;

        public SubPck_Polling()
        {
            SubResp = 0x00;
            UID16Bytes = new byte[16];
            FlgSysCode = false;
            SysCode2Bytes = new byte[2];
            ErrData = new byte[32];
            ErrDatalen = 0x00;
        }

    } // end of class SubPck_Polling
} // end of WindowsApplication1
