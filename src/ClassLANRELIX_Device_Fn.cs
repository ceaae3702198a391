/*
 * Builds and decodes command packets for a device link. The _CONVTX methods set a command code and
 * payload length, writing any payload bytes into the caller's array. The _CONVRX methods check a
 * reply's leading status byte and exact length, unpack its fields into ref outputs, and return 1
 * on success or 0 on error. Sending goes through a delegate stored by SetPollingCmdFunction and
 * invoked by PollingCmd, so the setter must run first. Two helpers parse typed hex and decimal
 * strings into a byte and a ushort.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace WindowsApplication1
{
    public class ClassLANRELIX_Device_Fn
    {
        internal RichTextBox TextBoxLog;
        // Polling command function declaration /////////
        public delegate int PollingCmdFunction(UInt16 TxCmd, byte[] TxDataPck, int countTxData, ref UInt16 RxCmd, ref byte[] RxDataPck, ref int countRxData);
        // RF driver configuration mode declaration /////////
        public enum RFDriverConfMode { DRIVER_CONFIG_X_CC, DRIVER_CONFIG_X_CCXENV, DRIVER_CONFIG_X_S50OUT, DRIVER_CONFIG_X_E50OUT };
        // Temp polling command function
        PollingCmdFunction TempPollingCmd;

        public void SetPollingCmdFunction(PollingCmdFunction myPollingCmd)
        {
            // Receive polling command function from main class
            TempPollingCmd = new PollingCmdFunction(myPollingCmd);
        }

        public int PollingCmd(UInt16 TxCmd, byte[] TxDataPck, int countTxData, ref UInt16 RxCmd, ref byte[] RxDataPck, ref int countRxData)
        {
            // Every argument, including the ref outputs, passes straight through to the stored
            // delegate. If SetPollingCmdFunction was never called, TempPollingCmd is null and this
            // call throws NullReferenceException.
            return TempPollingCmd(TxCmd, TxDataPck, countTxData, ref RxCmd, ref RxDataPck, ref countRxData);
        }

        //==========================================================================================
        public void SetDevID_CONVTX(byte DevID, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0001;
            // The payload is written into the caller's existing array, which must hold at least
            // one byte.
            ReturnTxDataPck[0] = DevID;
            ReturnCountTxData = 1;

        }

        public void GetDevID_CONVTX(ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // A zero-length payload means only the command code is sent, and the array is left
            // untouched.
            ReturnTxCmd = 0x0000;
            ReturnCountTxData = 0;

        }

        public int GetDevID_CONVRX(byte[] RxDataPck, int CountRxData, ref byte ReturnDevID)
        {
            // Byte 0 must be the status value 0x01, and the ID is the one byte after it, so the
            // count must be exactly 2. This read sits outside the try, so a null or empty array
            // throws to the caller instead of returning 0.
            if (RxDataPck[0] != 0x01)
            {
                return 0; // Return ERR
            }
            else
            {
                if (CountRxData != 2) return 0; // Return ERR
            }


            try
            {
                // This catch covers an array shorter than the count it claims.
                ReturnDevID = RxDataPck[1];
            }
            catch (Exception)
            {
                return 0; // Return ERR
            }

            return 1;
        }

        //==========================================================================================
        public int ReadRFDriverConf_CONVRX(byte[] RxDataPck, int CountRxData, ref RFDriverConfMode ReturnRFDriverConf)
        {
            if (RxDataPck[0] != 0x01)
            {
                return 0; // Return ERR
            }
            else
            {
                if (CountRxData != 2) 
                {
                    return 0; // Return ERR
                }
            }
 
            try
            {
                // The byte maps in declaration order: 0 gives DRIVER_CONFIG_X_CC, 1 gives
                // DRIVER_CONFIG_X_CCXENV, and so on. C# enum casts do not throw on other values.
                ReturnRFDriverConf = (RFDriverConfMode)RxDataPck[1];
            }
            catch (Exception)
            {
                return 0; // Return ERR
            }

            return 1;
        }

        public void SetReaderIC_TimeOut_CONVTX(ushort TimeoutMillisec, ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x00E4;
            // The timeout goes out big-endian, high byte first. For example, 1000 ms (0x03E8) is
            // sent as 0x03 then 0xE8. The caller's array must hold at
            // least 2 bytes.
            ReturnTxDataPck[0] = (byte)(TimeoutMillisec >> 8);
            ReturnTxDataPck[1] = (byte)(TimeoutMillisec & 0xFF);
            ReturnCountTxData = 2;

        }

        public void GetReaderIC_TimeOut_CONVTX(ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x00E3;
            ReturnCountTxData = 0;

        }

        public int GetReaderIC_TimeOut_CONVRX(byte[] RxDataPck, int CountRxData, ref ushort ReturnTimeoutMillisec)
        {
            if (RxDataPck[0] != 0x01)
            {
                return 0; // Return ERR
            }
            else
            {
                // The count is the status byte plus the two timeout bytes.
                if (CountRxData != 3) 
                {
                    return 0; // Return ERR
                }
            }


            try
            {
                // This rebuilds the high-byte-first value; for example, bytes 0x00 and 0x64 give
                // (0x00 << 8) | 0x64 = 100 ms.
                ReturnTimeoutMillisec = RxDataPck[1];
                ReturnTimeoutMillisec = (ushort)(ReturnTimeoutMillisec << 8);
                ReturnTimeoutMillisec = (ushort)(ReturnTimeoutMillisec | RxDataPck[2]);
            }
            catch (Exception)
            {
                return 0; // Return ERR
            }

            return 1;
        }

        //==========================================================================================
        public void GetFirmwareVersion_CONVTX(ref UInt16 ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0004;
            ReturnCountTxData = 0;

        }

        public int GetFirmwareVersion_CONVRX(byte[] RxDataPck, int CountRxData, ref byte[] ReturnVersion2Bytes)
        {
            int i = 0;
            if (RxDataPck[0] != 0x01)
                return 0; // Return ERR
            else
                if (CountRxData != 3) return 0; // Return ERR

            try
            {
                // The two version bytes follow the status byte. The caller's array must hold at
                // least 2 bytes; otherwise the catch returns 0, possibly after the first byte has
                // been copied.
                for (i = 0; i < 2; i++)
                {
                    ReturnVersion2Bytes[i] = RxDataPck[1 + i];
                }
            }
            catch (Exception)
            {
                return 0; // Return ERR
            }

            return 1;
        }

        /// <summary>
        /// Returns -1 for text longer than 2 characters, 0 for non-hex text, and 1 on success. An
        /// empty string also returns 1 and sets returnByte to 0.
        /// </summary>
        public int ConvertHexStr2Byte(String HexString, ref byte  returnByte)
        {
            if (HexString.Length > 2)
            {
                return -1;
            };
            // The anchors force the whole string to be hex digits: "7F" becomes 127, while "1G"
            // fails and returns 0.
            if (Regex.IsMatch(HexString, "\\A\\b[0-9a-fA-F]+\\b\\Z") == false)
            {
                if (HexString.Length == 0)
                {
                    // Assign default value to 0;
                    returnByte = 0;
                    return 1;
                }
                return 0;
            }
            else
            {
                returnByte = Convert.ToByte(HexString, 16);
            }
            return 1;
        }

        /// <summary>
        /// The text is parsed as decimal. Any value outside 0..65535,
        /// non-numeric text, or null-free bad input returns 0.
        /// </summary>
        public int ConvertDecStr2Ushort(String DecString, ref ushort returnUshort)
        {
            try
            {
                // If the conversion throws, returnUshort keeps its previous value. For example,
                // "65536" and "-1" both overflow and return 0.
                returnUshort = Convert.ToUInt16(DecString, 10);
            }
            catch (Exception)
            {                
                return 0; // Return ERR
            }

            return 1;
        }


    }
}
