/*
 * Builds command codes and payloads for ASIC operations and passes request/response exchanges to
 * an injected polling function. The CONVTX methods only fill in the caller's command, payload
 * buffer and byte count, and send nothing. Callers then pass those values to PollingCmd.
 * SetPollingCmdFunction must run first, because invoking the unset delegate throws
 * NullReferenceException.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class ClassASIC_Fn 
    {
        internal RichTextBox TextBoxLog;

        public delegate int PollingCmdFunction(UInt16 TxCmd, Byte[] TxDataPck, int countTxData, ref UInt16 RxCmd, ref Byte[] RxDataPck, ref int countRxData);
        PollingCmdFunction TempPollingCmd;
        public void SetPollingCmdFunction(PollingCmdFunction myPollingCmd)
        {
            // Wraps the supplied delegate in a new one, replacing any earlier function.
            TempPollingCmd = new PollingCmdFunction(myPollingCmd);
        }
        public int PollingCmd(UInt16 TxCmd, Byte[] TxDataPck, int countTxData, ref UInt16 RxCmd, ref Byte[] RxDataPck, ref int countRxData)
        {
            // The ref arguments let the polling function return the reply command, payload and
            // length to the caller.
            return TempPollingCmd(TxCmd, TxDataPck, countTxData, ref RxCmd, ref RxDataPck, ref countRxData);
        }

        public void TYPEASIC_Reset_CONVTX(ref UInt16 ReturnTxCmd,  ref Byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // The payload buffer is left unchanged; a count of zero means no data bytes accompany
            // the command.
            ReturnTxCmd = 0x20;
            ReturnCountTxData = 0;
        }

        public void TYPEASIC_ON_Field_CONVTX(ref UInt16 ReturnTxCmd, ref Byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x30;
            ReturnCountTxData = 0;
        }

        public void TYPEASIC_OFF_Field_CONVTX(ref UInt16 ReturnTxCmd, ref Byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x31;
            ReturnCountTxData = 0;
        }

        public enum RFPower
        {
            Level1 = 0,
            Level2 = 1,
            Level3 = 2,
            Level4 = 3,
        }

        /// <summary>
        /// The caller must supply a buffer with at least one element, since index 0 is written; a
        /// null buffer or an empty array throws.
        /// </summary>
        public void TYPEASIC_RF_Power_Level_CONVTX(RFPower RFPower_In, ref UInt16 ReturnTxCmd, ref Byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
          
            ReturnTxCmd = 0x24;

            switch (RFPower_In)
            {
                case RFPower.Level1:
                    ReturnTxDataPck[0] = 0x00;
                    break;

                case RFPower.Level2:
                    ReturnTxDataPck[0] = 0x01;
                    break;

                case RFPower.Level3:
                    ReturnTxDataPck[0] = 0x02;
                    break;

                case RFPower.Level4:
                // Values outside the enum, such as (RFPower)7, fall through to this branch and
                // send 0x03, the same byte as Level4.
                default:
                    ReturnTxDataPck[0] = 0x03;
                    break;
            }
            ReturnCountTxData = 1;
        }

    }
}
