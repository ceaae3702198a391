/*
 * Builds command packets for an ISO 15693 reader link, sends them through a caller-supplied
 * delegate, and parses the replies. Each _CONVTX method sets a 16-bit command code and fills a
 * caller-owned data buffer: a mode byte, then an 8-byte UID when the command needs one, then the
 * command's arguments. It reports the number of bytes written, and these three outputs match the
 * first three parameters of PollingCmd. PollingCmd works only after SetPollingCmdFunction has
 * stored a delegate. The ASTFUNC helpers pack and unpack the bit-field bytes that the builders
 * take. Each _CONVRX_OK method checks the reply's status byte and length, copies fields into ref
 * outputs, and returns 1 for a good reply or 0 otherwise.
 */
namespace WindowsApplication1
{
    using System;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public class ClassLANRELIX_ISO15693
    {
        internal RichTextBox TextBoxLog;
        internal ComboBox ComboBox_RF_Power;
        /// <summary>
        /// Holds the delegate that SetPollingCmdFunction stores. It stays null until then, and
        /// PollingCmd calls it with no null check.
        /// </summary>
        private PollingCmdFunction TempPollingCmd;
        private string SaveStrUID;

        /// <summary>
        /// Gives read access to SaveStrUID. Only code in the same assembly can set it.
        /// </summary>
        public string SaveUID
        {
            get
            {
                return this.SaveStrUID;
            }
            internal set
            {
                this.SaveStrUID = value;
            }
        }

        public ClassLANRELIX_ISO15693()
        {
            this.SaveStrUID = "";
        }

        /// <summary>
        /// Sets only the command code and reports zero data bytes. The data buffer is left
        /// untouched, so it may hold old contents.
        /// </summary>
        public void TYPECONFIG_Setup_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d00;
            ReturnCountTxData = 0;
        }

        /// <summary>
        /// Sends one byte, normally made by ASTFUNC_CONV_SpeedTXRX. The caller's buffer must hold
        /// at least one byte.
        /// </summary>
        public void TYPECONFIG_SetSpeed_CONVTX(byte SpeedTXRX, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d01;
            ReturnTxDataPck[0] = SpeedTXRX;
            ReturnCountTxData = 1;
        }

        /// <summary>
        /// Sends no data. TYPECONFIG_GetSpeed_CONVRX_OK reads the speed byte from the reply.
        /// </summary>
        public void TYPECONFIG_GetSpeed_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d02;
            ReturnCountTxData = 0;
        }

        /// <summary>
        /// Packet layout: mode byte, an optional AFI byte, a mask length in bits, then the mask
        /// bytes taken from the start of MaskUIDvalue. The buffer must hold at least 3 + 32 bytes
        /// in the worst case.
        /// </summary>
        public void TYPESTD_Inventory1Slot_CONVTX(byte InventoryMode, byte AFIvalue, byte MaskLen, byte[] MaskUIDvalue, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte index = 0;
            ReturnTxCmd = 0x0d10;
            ReturnTxDataPck[0] = InventoryMode;
            index = 1;
            // The AFI byte goes in only when the low nibble of the mode is exactly 1.
            // ASTFUNC_CONV_InventoryMode produces that value when EnableAFI is set.
            if ((InventoryMode & 15) == 1)
            {
                ReturnTxDataPck[index] = AFIvalue;
                index = (byte) (index + 1);
            }
            ReturnTxDataPck[index] = MaskLen;
            byte maskStart = (byte) (index + 1);
            index = 0;
            byte remainingBits = MaskLen;
            // Copies one mask byte for each started group of 8 bits, which is MaskLen divided by 8
            // and rounded up. MaskLen 12 copies 2 bytes, MaskLen 16 also copies 2, and MaskLen 0
            // copies none. MaskUIDvalue must be at least that long.
            while (remainingBits > 0)
            {
                if (remainingBits > 8)
                {
                    remainingBits = (byte) (remainingBits - 8);
                }
                else
                {
                    remainingBits = 0;
                }
                ReturnTxDataPck[maskStart + index] = MaskUIDvalue[index];
                index = (byte) (index + 1);
            }
            // With AFI and MaskLen 12, the mask starts at offset 3 and two mask bytes follow, so
            // the count is 5. Without AFI and with MaskLen 0, the count is 2.
            ReturnCountTxData = maskStart + index;
        }

        /// <summary>
        /// Builds the same layout as TYPESTD_Inventory1Slot_CONVTX under a different command code.
        /// TYPESTD_Inventory16Slot_CONVRX_OK parses the reply, which can hold several slot records.
        /// </summary>
        public void TYPESTD_Inventory16Slot_CONVTX(byte InventoryMode, byte AFIvalue, byte MaskLen, byte[] MaskUIDvalue, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte index = 0;
            ReturnTxCmd = 0x0d11;
            ReturnTxDataPck[0] = InventoryMode;
            index = 1;
            if ((InventoryMode & 15) == 1)
            {
                ReturnTxDataPck[index] = AFIvalue;
                index = (byte) (index + 1);
            }
            ReturnTxDataPck[index] = MaskLen;
            byte maskStart = (byte) (index + 1);
            index = 0;
            byte remainingBits = MaskLen;
            while (remainingBits > 0)
            {
                if (remainingBits > 8)
                {
                    remainingBits = (byte) (remainingBits - 8);
                }
                else
                {
                    remainingBits = 0;
                }
                ReturnTxDataPck[maskStart + index] = MaskUIDvalue[index];
                index = (byte) (index + 1);
            }
            ReturnCountTxData = maskStart + index;
        }

        /// <summary>
        /// Always copies the 8 UID bytes, whatever the mode byte says, so the count is always 9.
        /// </summary>
        public void TYPESTD_StayQuiet_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d12;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte index = 0;
            while (index < 8)
            {
                ReturnTxDataPck[1 + index] = UID8Bytes[index];
                index = (byte) (index + 1);
            }
            ReturnCountTxData = 1 + index;
        }

        /// <summary>
        /// Builds the mode byte, the UID only in addressed mode, then the block address.
        /// </summary>
        public void TYPESTD_ReadSingleBlock_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte BlockAddr, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d13;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte index = 0;
            // A low nibble of exactly 1 equals OperationMode.AddrMode, as packed by
            // ASTFUNC_CONV_NoneInventoryMode. Non-addressed mode (0) and SelectMode (2) both leave
            // the UID out, and the following fields shift down by 8 bytes.
            if ((NoneInventoryMode & 15) == 1)
            {
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[1 + index] = UID8Bytes[index];
                    index = (byte) (index + 1);
                }
            }
            ReturnTxDataPck[1 + index] = BlockAddr;
            // Addressed mode gives 1 + 8 + 1 = 10 bytes. The other modes give 2.
            ReturnCountTxData = (1 + index) + 1;
        }

        /// <summary>
        /// Sends the mode byte, the UID only in addressed mode, the block address, then
        /// DataLen_byte bytes copied from the start of DataBlock.
        /// </summary>
        public void TYPESTD_WriteSingleBlock_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte BlockAddr, byte[] DataBlock, byte DataLen_byte, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d14;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte index = 0;
            if ((NoneInventoryMode & 15) == 1)
            {
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[1 + index] = UID8Bytes[index];
                    index = (byte) (index + 1);
                }
            }
            ReturnTxDataPck[1 + index] = BlockAddr;
            // The data starts right after the block address: offset 10 when addressed, offset 2
            // otherwise.
            byte dataStart = (byte) ((1 + index) + 1);
            index = 0;
            while (index < DataLen_byte)
            {
                ReturnTxDataPck[dataStart + index] = DataBlock[index];
                index = (byte) (index + 1);
            }
            // An addressed write of a 4-byte block gives 10 + 4 = 14 bytes. The same write without
            // addressing gives 6.
            ReturnCountTxData = dataStart + index;
        }

        /// <summary>
        /// Same layout as ReadSingleBlock (mode, optional UID, block address) under its own command
        /// code.
        /// </summary>
        public void TYPESTD_LockBlock_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte BlockAddr, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d15;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte index = 0;
            if ((NoneInventoryMode & 15) == 1)
            {
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[1 + index] = UID8Bytes[index];
                    index = (byte) (index + 1);
                }
            }
            ReturnTxDataPck[1 + index] = BlockAddr;
            ReturnCountTxData = (1 + index) + 1;
        }

        /// <summary>
        /// Sends the mode byte, the UID only in addressed mode, the first block address and
        /// NumOfBlock. The count is 11 when addressed and 3 otherwise.
        /// </summary>
        public void TYPESTD_ReadMultipleBlocks_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte BlockAddr, byte NumOfBlock, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d16;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte index = 0;
            if ((NoneInventoryMode & 15) == 1)
            {
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[1 + index] = UID8Bytes[index];
                    index = (byte) (index + 1);
                }
            }
            ReturnTxDataPck[1 + index] = BlockAddr;
            ReturnTxDataPck[(1 + index) + 1] = NumOfBlock;
            ReturnCountTxData = ((1 + index) + 1) + 1;
        }

        /// <summary>
        /// Sends the mode, the optional UID, the first block, NumOfBlock and BlockSize, then the
        /// block data. Uses an int index because the data can run past 255 bytes.
        /// </summary>
        public void TYPESTD_WriteMultipleBlocks_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte BlockAddr, byte NumOfBlock, byte BlockSize, byte[] DataMultiBlock, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d17;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int index = 0;
            if ((NoneInventoryMode & 15) == 1)
            {
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[1 + index] = UID8Bytes[index];
                    index++;
                }
            }
            ReturnTxDataPck[1 + index] = BlockAddr;
            ReturnTxDataPck[(1 + index) + 1] = NumOfBlock;
            ReturnTxDataPck[((1 + index) + 1) + 1] = BlockSize;
            int dataStart = (((1 + index) + 1) + 1) + 1;
            // The data length counts NumOfBlock + 1 blocks. NumOfBlock 1 with BlockSize 4 copies 8
            // bytes, and NumOfBlock 0 still copies one block. DataMultiBlock must hold that many
            // bytes.
            int dataLen = (NumOfBlock + 1) * BlockSize;
            index = 0;
            while (index < dataLen)
            {
                ReturnTxDataPck[dataStart + index] = DataMultiBlock[index];
                index++;
            }
            // In the 8-byte example above, addressed mode gives 12 + 8 = 20 bytes and
            // non-addressed mode gives 4 + 8 = 12.
            ReturnCountTxData = dataStart + index;
        }

        /// <summary>
        /// Like StayQuiet, always includes the UID whatever the mode, so the count is always 9.
        /// </summary>
        public void TYPESTD_Select_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d18;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte index = 0;
            while (index < 8)
            {
                ReturnTxDataPck[1 + index] = UID8Bytes[index];
                index = (byte) (index + 1);
            }
            ReturnCountTxData = 1 + index;
        }

        /// <summary>
        /// Adds the UID only in addressed mode and has no other arguments. The count is 9 or 1.
        /// </summary>
        public void TYPESTD_ResetToReady_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d19;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte index = 0;
            if ((NoneInventoryMode & 15) == 1)
            {
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[1 + index] = UID8Bytes[index];
                    index = (byte) (index + 1);
                }
            }
            ReturnCountTxData = 1 + index;
        }

        /// <summary>
        /// Sends the mode byte, the UID only in addressed mode, then the AFI value. The count is 10
        /// or 2.
        /// </summary>
        public void TYPESTD_WriteAFI_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte AFIvalue, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d1a;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte index = 0;
            if ((NoneInventoryMode & 15) == 1)
            {
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[1 + index] = UID8Bytes[index];
                    index = (byte) (index + 1);
                }
            }
            ReturnTxDataPck[1 + index] = AFIvalue;
            ReturnCountTxData = (1 + index) + 1;
        }

        /// <summary>
        /// Sends the mode byte plus the UID only in addressed mode. The count is 9 or 1.
        /// </summary>
        public void TYPESTD_LockAFI_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d1b;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte index = 0;
            if ((NoneInventoryMode & 15) == 1)
            {
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[1 + index] = UID8Bytes[index];
                    index = (byte) (index + 1);
                }
            }
            ReturnCountTxData = 1 + index;
        }

        /// <summary>
        /// Same shape as WriteAFI, but the last byte is the DSFID value.
        /// </summary>
        public void TYPESTD_WriteDSFID_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte DSFIDvalue, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d1c;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte index = 0;
            if ((NoneInventoryMode & 15) == 1)
            {
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[1 + index] = UID8Bytes[index];
                    index = (byte) (index + 1);
                }
            }
            ReturnTxDataPck[1 + index] = DSFIDvalue;
            ReturnCountTxData = (1 + index) + 1;
        }

        /// <summary>
        /// Same shape as LockAFI under its own command code.
        /// </summary>
        public void TYPESTD_LockDSFID_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d1d;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte index = 0;
            if ((NoneInventoryMode & 15) == 1)
            {
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[1 + index] = UID8Bytes[index];
                    index = (byte) (index + 1);
                }
            }
            ReturnCountTxData = 1 + index;
        }

        /// <summary>
        /// Sends only the mode byte and the optional UID. TYPESTD_GetSystemInfomation_CONVRX_OK
        /// parses the reply.
        /// </summary>
        public void TYPESTD_GetSystemInfomation_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d1e;
            ReturnTxDataPck[0] = NoneInventoryMode;
            byte index = 0;
            if ((NoneInventoryMode & 15) == 1)
            {
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[1 + index] = UID8Bytes[index];
                    index = (byte) (index + 1);
                }
            }
            ReturnCountTxData = 1 + index;
        }

        /// <summary>
        /// Same request shape as ReadMultipleBlocks.
        /// TYPESTD_GetMultipleBlockSecurityStatus_CONVRX_OK reads one security byte per block from
        /// the reply.
        /// </summary>
        public void TYPESTD_GetMultipleBlockSecurityStatus_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte BlockAddr, byte NumOfBlock, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d1f;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int index = 0;
            if ((NoneInventoryMode & 15) == 1)
            {
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[1 + index] = UID8Bytes[index];
                    index++;
                }
            }
            ReturnTxDataPck[1 + index] = BlockAddr;
            ReturnTxDataPck[(1 + index) + 1] = NumOfBlock;
            ReturnCountTxData = ((1 + index) + 1) + 1;
        }

        /// <summary>
        /// Adds the UID only in addressed mode and has no argument bytes. The count is 9 or 1.
        /// </summary>
        public void TYPESICCus_SetEAS_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d20;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int index = 0;
            if ((NoneInventoryMode & 15) == 1)
            {
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[1 + index] = UID8Bytes[index];
                    index++;
                }
            }
            ReturnCountTxData = 1 + index;
        }

        /// <summary>
        /// Same shape as SetEAS under its own command code.
        /// </summary>
        public void TYPESICCus_ResetEAS_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d21;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int index = 0;
            if ((NoneInventoryMode & 15) == 1)
            {
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[1 + index] = UID8Bytes[index];
                    index++;
                }
            }
            ReturnCountTxData = 1 + index;
        }

        /// <summary>
        /// Same shape as SetEAS under its own command code.
        /// </summary>
        public void TYPESICCus_LockEAS_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d22;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int index = 0;
            if ((NoneInventoryMode & 15) == 1)
            {
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[1 + index] = UID8Bytes[index];
                    index++;
                }
            }
            ReturnCountTxData = 1 + index;
        }

        /// <summary>
        /// Same request shape as SetEAS. TYPESICCus_EAS_Alarm_CONVRX_OK checks for a 32-byte value
        /// in the reply.
        /// </summary>
        public void TYPESICCus_EAS_Alarm_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d23;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int index = 0;
            if ((NoneInventoryMode & 15) == 1)
            {
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[1 + index] = UID8Bytes[index];
                    index++;
                }
            }
            ReturnCountTxData = 1 + index;
        }

        /// <summary>
        /// Always includes the UID, then exactly 4 bytes from KILLCODE4Bytes. The count is 1 + 8 +
        /// 4 = 13.
        /// </summary>
        public void TYPESICCus_Kill_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte[] KILLCODE4Bytes, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d24;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int index = 0;
            while (index < 8)
            {
                ReturnTxDataPck[1 + index] = UID8Bytes[index];
                index++;
            }
            int codeStart = 1 + index;
            index = 0;
            while (index < 4)
            {
                ReturnTxDataPck[codeStart + index] = KILLCODE4Bytes[index];
                index++;
            }
            ReturnCountTxData = codeStart + index;
        }

        /// <summary>
        /// Always includes the UID, then the password-mode byte, then a random number and a
        /// password of the same width.
        /// </summary>
        public void TYPESICCus_SetPassword_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte PWDMode, byte[] RandomNum, byte[] Password, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d25;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int index = 0;
            while (index < 8)
            {
                ReturnTxDataPck[1 + index] = UID8Bytes[index];
                index++;
            }
            ReturnTxDataPck[1 + index] = PWDMode;
            int offset = (1 + index) + 1;
            // The width is chosen by bits 2-3 of PWDMode, the PasswordAllocation field packed by
            // ASTFUNC_CONV_PasswordMode. Only UsePWD64Bit (3) sets both bits and gives 8-byte
            // values. Every other allocation gives 4-byte values, and both arrays must be at least
            // that long.
            if ((PWDMode & 12) == 12)
            {
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[offset + index] = RandomNum[index];
                    index++;
                }
                offset += index;
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[offset + index] = Password[index];
                    index++;
                }
            }
            else
            {
                index = 0;
                while (index < 4)
                {
                    ReturnTxDataPck[offset + index] = RandomNum[index];
                    index++;
                }
                offset += index;
                index = 0;
                while (index < 4)
                {
                    ReturnTxDataPck[offset + index] = Password[index];
                    index++;
                }
            }
            // With 8-byte values, the count is 10 + 8 + 8 = 26. With 4-byte values, it is 10 + 4 +
            // 4 = 18.
            ReturnCountTxData = offset + index;
        }

        /// <summary>
        /// Always includes the UID, then the PasswordAddr byte, then exactly 4 password bytes. The
        /// count is 14.
        /// </summary>
        public void TYPESICCus_WritePassword_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, PasswordAddr PwdAddr, byte[] Password, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d26;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int index = 0;
            while (index < 8)
            {
                ReturnTxDataPck[1 + index] = UID8Bytes[index];
                index++;
            }
            // PasswordAddr values start at 1, so the byte is 1, 2 or 3 for the defined members.
            ReturnTxDataPck[1 + index] = (byte) PwdAddr;
            int offset = (1 + index) + 1;
            index = 0;
            while (index < 4)
            {
                ReturnTxDataPck[offset + index] = Password[index];
                index++;
            }
            ReturnCountTxData = offset + index;
        }

        /// <summary>
        /// Always includes the UID and the PasswordAddr byte, and nothing else. The count is 10.
        /// </summary>
        public void TYPESICCus_LockPassword_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, PasswordAddr PwdAddr, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d27;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int index = 0;
            while (index < 8)
            {
                ReturnTxDataPck[1 + index] = UID8Bytes[index];
                index++;
            }
            ReturnTxDataPck[1 + index] = (byte) PwdAddr;
            ReturnCountTxData = (1 + index) + 1;
        }

        /// <summary>
        /// Always includes the UID, then one PWDMode byte from ASTFUNC_CONV_PasswordMode. The count
        /// is 10.
        /// </summary>
        public void TYPESICCus_SetPasswordMode_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte PWDMode, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d28;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int index = 0;
            while (index < 8)
            {
                ReturnTxDataPck[1 + index] = UID8Bytes[index];
                index++;
            }
            ReturnTxDataPck[1 + index] = PWDMode;
            ReturnCountTxData = (1 + index) + 1;
        }

        /// <summary>
        /// Always includes the UID and no argument bytes. The count is 9.
        /// </summary>
        public void TYPESICCus_LockPasswordMode_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d29;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int index = 0;
            while (index < 8)
            {
                ReturnTxDataPck[1 + index] = UID8Bytes[index];
                index++;
            }
            ReturnCountTxData = 1 + index;
        }

        /// <summary>
        /// Always includes the UID. TYPESICCus_GetPasswordMode_CONVRX_OK reads the mode byte from
        /// the reply, and ASTFUNC_REVERT_PasswordMode splits it into fields.
        /// </summary>
        public void TYPESICCus_GetPasswordMode_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d2a;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int index = 0;
            while (index < 8)
            {
                ReturnTxDataPck[1 + index] = UID8Bytes[index];
                index++;
            }
            ReturnCountTxData = 1 + index;
        }

        /// <summary>
        /// Always includes the UID, then one OTP mode byte from ASTFUNC_CONV_OTPMode. The count is
        /// 10.
        /// </summary>
        public void TYPESICCus_SetOTP_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte OTPMode, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d2c;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int index = 0;
            while (index < 8)
            {
                ReturnTxDataPck[1 + index] = UID8Bytes[index];
                index++;
            }
            ReturnTxDataPck[1 + index] = OTPMode;
            ReturnCountTxData = (1 + index) + 1;
        }

        /// <summary>
        /// Always includes the UID. TYPESICCus_GetOTP_CONVRX_OK reads the reply.
        /// </summary>
        public void TYPESICCus_GetOTP_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d2d;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int index = 0;
            while (index < 8)
            {
                ReturnTxDataPck[1 + index] = UID8Bytes[index];
                index++;
            }
            ReturnCountTxData = 1 + index;
        }

        /// <summary>
        /// Always includes the UID, then exactly 6 bytes from OTPUID6Bytes. The count is 15.
        /// </summary>
        public void TYPESICCus_WriteOTP_UID_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, byte[] OTPUID6Bytes, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d2e;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int index = 0;
            while (index < 8)
            {
                ReturnTxDataPck[1 + index] = UID8Bytes[index];
                index++;
            }
            int offset = 1 + index;
            index = 0;
            while (index < 6)
            {
                ReturnTxDataPck[offset + index] = OTPUID6Bytes[index];
                index++;
            }
            ReturnCountTxData = offset + index;
        }

        /// <summary>
        /// Unlike the other OTP commands, adds the UID only when the mode's low nibble is 1. The
        /// count is 9 or 1.
        /// </summary>
        public void TYPESICCus_ReadOTP_UID_CONVTX(byte NoneInventoryMode, byte[] UID8Bytes, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0d2f;
            ReturnTxDataPck[0] = NoneInventoryMode;
            int index = 0;
            if ((NoneInventoryMode & 15) == 1)
            {
                index = 0;
                while (index < 8)
                {
                    ReturnTxDataPck[1 + index] = UID8Bytes[index];
                    index++;
                }
            }
            ReturnCountTxData = 1 + index;
        }

        /// <summary>
        /// Puts the TX speed in the high nibble and the RX speed in the low nibble. Spd_1Out4 (1)
        /// with Spd_2SubLowRate (3) gives 0x13.
        /// </summary>
        public void ASTFUNC_CONV_SpeedTXRX(SpeedTx SpdTX, SpeedRx SpdRX, ref byte ReturnSpeedTXRX)
        {
            ReturnSpeedTXRX = 0;
            ReturnSpeedTXRX = (byte) (ReturnSpeedTXRX | ((byte) (((int) SpdTX) << 4)));
            ReturnSpeedTXRX = (byte) (ReturnSpeedTXRX | ((byte) SpdRX));
        }

        /// <summary>
        /// Does the reverse of ASTFUNC_CONV_SpeedTXRX: 0x13 yields TX 1 and RX 3. A nibble outside
        /// the enum's members is cast through as is.
        /// </summary>
        public void ASTFUNC_REVERT_SpeedTXRX(byte SpeedTXRX, ref SpeedTx ReturnSpdTX, ref SpeedRx ReturnSpdRX)
        {
            ReturnSpdTX = (SpeedTx) (SpeedTXRX >> 4);
            ReturnSpdRX = (SpeedRx) (SpeedTXRX & 15);
        }

        /// <summary>
        /// Packs the flags into bits 7, 6, 5 and 0. Only the AFI flag touches the low nibble, so
        /// the inventory builders see a low nibble of 1 exactly when EnableAFI is true.
        /// </summary>
        public void ASTFUNC_CONV_InventoryMode(bool RFUFlg, bool OptFlag, bool ProtocalExtFlag, bool EnableAFI, ref byte ReturnInventoryMode)
        {
            ReturnInventoryMode = 0;
            if (RFUFlg)
            {
                ReturnInventoryMode = (byte) (ReturnInventoryMode | 0x80);
            }
            if (OptFlag)
            {
                ReturnInventoryMode = (byte) (ReturnInventoryMode | 0x40);
            }
            if (ProtocalExtFlag)
            {
                ReturnInventoryMode = (byte) (ReturnInventoryMode | 0x20);
            }
            if (EnableAFI)
            {
                ReturnInventoryMode = (byte) (ReturnInventoryMode | 1);
            }
        }

        /// <summary>
        /// Reads back the same four bits that ASTFUNC_CONV_InventoryMode sets. Every other bit is
        /// ignored.
        /// </summary>
        public void ASTFUNC_REVERT_InventoryMode(byte InventoryMode, ref bool ReturnRFUFlg, ref bool ReturnOptFlag, ref bool ReturnProtocalExtFlag, ref bool ReturnEnableAFI)
        {
            if ((InventoryMode & 0x80) != 0)
            {
                ReturnRFUFlg = true;
            }
            else
            {
                ReturnRFUFlg = false;
            }
            if ((InventoryMode & 0x40) != 0)
            {
                ReturnOptFlag = true;
            }
            else
            {
                ReturnOptFlag = false;
            }
            if ((InventoryMode & 0x20) != 0)
            {
                ReturnProtocalExtFlag = true;
            }
            else
            {
                ReturnProtocalExtFlag = false;
            }
            if ((InventoryMode & 1) != 0)
            {
                ReturnEnableAFI = true;
            }
            else
            {
                ReturnEnableAFI = false;
            }
        }

        /// <summary>
        /// Uses the same top three flag bits as the inventory mode and ORs the OperationMode value
        /// into the low bits. Bit 0x40 is also what the ReadSingleBlock and ReadMultipleBlocks
        /// parsers check to expect a block-security byte.
        /// </summary>
        public void ASTFUNC_CONV_NoneInventoryMode(bool RFUFlg, bool OptFlag, bool ProtocalExtFlag, OperationMode OptMode, ref byte ReturnNoneInventoryMode)
        {
            ReturnNoneInventoryMode = 0;
            if (RFUFlg)
            {
                ReturnNoneInventoryMode = (byte) (ReturnNoneInventoryMode | 0x80);
            }
            if (OptFlag)
            {
                ReturnNoneInventoryMode = (byte) (ReturnNoneInventoryMode | 0x40);
            }
            if (ProtocalExtFlag)
            {
                ReturnNoneInventoryMode = (byte) (ReturnNoneInventoryMode | 0x20);
            }
            // AddrMode (1) makes the low nibble 1, which is what makes the builders insert the
            // UID. SelectMode (2) and NonAddrMode (0) do not.
            ReturnNoneInventoryMode = (byte) (ReturnNoneInventoryMode | ((byte) OptMode));
        }

        /// <summary>
        /// Only bits 0-1 are taken as the operation mode. Other low bits are dropped on the way
        /// back.
        /// </summary>
        public void ASTFUNC_REVERT_NoneInventoryMode(byte NoneInventoryMode, ref bool ReturnRFUFlg, ref bool ReturnOptFlag, ref bool ReturnProtocalExtFlag, ref OperationMode ReturnOptMode)
        {
            if ((NoneInventoryMode & 0x80) != 0)
            {
                ReturnRFUFlg = true;
            }
            else
            {
                ReturnRFUFlg = false;
            }
            if ((NoneInventoryMode & 0x40) != 0)
            {
                ReturnOptFlag = true;
            }
            else
            {
                ReturnOptFlag = false;
            }
            if ((NoneInventoryMode & 0x20) != 0)
            {
                ReturnProtocalExtFlag = true;
            }
            else
            {
                ReturnProtocalExtFlag = false;
            }
            ReturnOptMode = (OperationMode) (NoneInventoryMode & 3);
        }

        /// <summary>
        /// Layout: bit 5 enables kill, bit 4 selects PWD1, bits 2-3 hold the allocation, and bits
        /// 0-1 hold the security mode. Kill, PWD1, UsePWD64Bit and ProtectedWriteMode give 0x20 |
        /// 0x10 | 0x0C | 0x02 = 0x3E.
        /// </summary>
        public void ASTFUNC_CONV_PasswordMode(bool EnableKill, AccessPWD myAccessPWD, PasswordAllocation PwdAllo, SecurityMode SecMode, ref byte ReturnPWDMode)
        {
            ReturnPWDMode = 0;
            if (EnableKill)
            {
                ReturnPWDMode = (byte) (ReturnPWDMode | 0x20);
            }
            if (myAccessPWD == AccessPWD.PWD1)
            {
                ReturnPWDMode = (byte) (ReturnPWDMode | 0x10);
            }
            ReturnPWDMode = (byte) (ReturnPWDMode | ((byte) (((byte) PwdAllo) << 2)));
            ReturnPWDMode = (byte) (ReturnPWDMode | ((byte) SecMode));
        }

        /// <summary>
        /// Decodes bits 4, 2-3 and 0-1 of the layout that ASTFUNC_CONV_PasswordMode builds. Bit 5,
        /// the kill flag, has no output here.
        /// </summary>
        public void ASTFUNC_REVERT_PasswordMode(byte PWDMode, ref AccessPWD ReturnAccessPWD, ref PasswordAllocation ReturnPwdAllo, ref SecurityMode ReturnSecMode)
        {
            if ((PWDMode & 0x10) != 0)
            {
                ReturnAccessPWD = AccessPWD.PWD1;
            }
            else
            {
                ReturnAccessPWD = AccessPWD.PWD0;
            }
            ReturnPwdAllo = (PasswordAllocation) ((PWDMode >> 2) & 3);
            ReturnSecMode = (SecurityMode) (PWDMode & 3);
        }

        /// <summary>
        /// Bit 2 carries CheckLockOTP and bits 0-1 carry the lock mode. A check with LockPage1
        /// gives 4 | 2 = 6.
        /// </summary>
        public void ASTFUNC_CONV_OTPMode(bool CheckLockOTP, OTPLockMode OTPLckMode, ref byte ReturnOTPMode)
        {
            ReturnOTPMode = 0;
            if (CheckLockOTP)
            {
                ReturnOTPMode = (byte) (ReturnOTPMode | 4);
            }
            ReturnOTPMode = (byte) (ReturnOTPMode | ((byte) OTPLckMode));
        }

        /// <summary>
        /// Reverses ASTFUNC_CONV_OTPMode using the same bit 2 and low two bits.
        /// </summary>
        public void ASTFUNC_REVERT_OTPMode(byte OTPMode, ref bool ReturnCheckLockOTP, ref OTPLockMode ReturnOTPLckMode)
        {
            if ((OTPMode & 4) != 0)
            {
                ReturnCheckLockOTP = true;
            }
            else
            {
                ReturnCheckLockOTP = false;
            }
            ReturnOTPLckMode = (OTPLockMode) (OTPMode & 3);
        }

        /// <summary>
        /// Reads the number-of-blocks value from byte 0 and the block-size value from the low 5
        /// bits of byte 1. The upper 3 bits of byte 1 are dropped.
        /// </summary>
        public void ASTFUNC_CONV_VICCMemSize(byte[] VICCMemSize2byte, ref byte ReturnBlockSize, ref byte ReturnNumOfBlocks)
        {
            ReturnNumOfBlocks = VICCMemSize2byte[0];
            ReturnBlockSize = (byte) (VICCMemSize2byte[1] & 0x1f);
        }

        /// <summary>
        /// Takes the manufacturer code from UID[6] and the serial number from UID[0] through
        /// UID[5]. UID[7] is not read, and the serial array must hold 6 bytes.
        /// </summary>
        public void ASTFUNC_CONV_UID(byte[] UID, ref byte ReturnManufacturerCode, ref byte[] ReturnSerialNumber6Bytes)
        {
            ReturnManufacturerCode = UID[6];
            for (int i = 0; i < 6; i++)
            {
                ReturnSerialNumber6Bytes[i] = UID[i];
            }
        }

        /// <summary>
        /// Sets one flag each in bits 7 down to 2, with the OTP lock mode in bits 0-1. Charge-pump
        /// check with LockPage0 gives 0x80 | 1 = 0x81.
        /// </summary>
        public void ASTFUNC_CONV_LANRELIX_Config(bool ChargPumpCheck, bool ModHi, bool ModLevel, bool LockLANRELIX_Cfg, bool Killed, bool Lock_OTPMode, OTPLockMode myOTPLockMode, ref byte ReturnLANRELIXConfig)
        {
            ReturnLANRELIXConfig = 0;
            if (ChargPumpCheck)
            {
                ReturnLANRELIXConfig = (byte) (ReturnLANRELIXConfig | 0x80);
            }
            if (ModHi)
            {
                ReturnLANRELIXConfig = (byte) (ReturnLANRELIXConfig | 0x40);
            }
            if (ModLevel)
            {
                ReturnLANRELIXConfig = (byte) (ReturnLANRELIXConfig | 0x20);
            }
            if (LockLANRELIX_Cfg)
            {
                ReturnLANRELIXConfig = (byte) (ReturnLANRELIXConfig | 0x10);
            }
            if (Killed)
            {
                ReturnLANRELIXConfig = (byte) (ReturnLANRELIXConfig | 8);
            }
            if (Lock_OTPMode)
            {
                ReturnLANRELIXConfig = (byte) (ReturnLANRELIXConfig | 4);
            }
            ReturnLANRELIXConfig = (byte) (ReturnLANRELIXConfig | ((byte) myOTPLockMode));
        }

        /// <summary>
        /// Byte 0 is the TimeOutMode value, and the raw RF bytes follow. TxRfLen is a byte, so at
        /// most 255 bytes are copied.
        /// </summary>
        public void TYPESPC_TransparentWithCRC_CONVTX(TimeOutMode TimeOut, byte[] TxRfPck, byte TxRfLen, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte index = 0;
            ReturnTxCmd = 0x0dc0;
            ReturnTxDataPck[0] = (byte) TimeOut;
            index = 0;
            while (index < TxRfLen)
            {
                ReturnTxDataPck[1 + index] = TxRfPck[index];
                index = (byte) (index + 1);
            }
            // The count is the RF length plus the timeout byte: 5 RF bytes make 6.
            ReturnCountTxData = index + 1;
        }

        /// <summary>
        /// Same layout as the with-CRC variant under its own command code.
        /// </summary>
        public void TYPESPC_TransparentWithoutCRC_CONVTX(TimeOutMode TimeOut, byte[] TxRfPck, byte TxRfLen, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte index = 0;
            ReturnTxCmd = 0x0dc1;
            ReturnTxDataPck[0] = (byte) TimeOut;
            index = 0;
            while (index < TxRfLen)
            {
                ReturnTxDataPck[1 + index] = TxRfPck[index];
                index = (byte) (index + 1);
            }
            ReturnCountTxData = index + 1;
        }

        /// <summary>
        /// Only the command code is set and the count is zero, so TimeOut is not placed in the
        /// buffer.
        /// </summary>
        public void TYPESPC_SendEOF_CONVTX(TimeOutMode TimeOut, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0dc2;
            ReturnCountTxData = 0;
        }

        /// <summary>
        /// Stores a new delegate bound to the given delegate's Invoke. PollingCmd calls whatever is
        /// stored here, so this must run first.
        /// </summary>
        public void SetPollingCmdFunction(PollingCmdFunction myPollingCmd)
        {
            this.TempPollingCmd = new PollingCmdFunction(myPollingCmd.Invoke);
        }

        /// <summary>
        /// Passes the arguments straight to the stored delegate and returns its result unchanged. A
        /// reply is passed back through RxCmd, RxDataPck and countRxData.
        /// </summary>
        public int PollingCmd(ushort TxCmd, byte[] TxDataPck, int countTxData, ref ushort RxCmd, ref byte[] RxDataPck, ref int countRxData)
        {
            return this.TempPollingCmd(TxCmd, TxDataPck, countTxData, ref RxCmd, ref RxDataPck, ref countRxData);
        }

        /// <summary>
        /// Returns -1 for an odd length after trimming, 0 for non-hex characters, and 1 on success
        /// with countArray set. Inner spaces are not allowed, so "0A FF" (5 characters) returns -1.
        /// </summary>
        public int ConvertHexStr2ByteArray(string HexString, ref byte[] returnByte, ref int countArray)
        {
            HexString = HexString.Trim();
            if ((HexString.Length % 2) == 1)
            {
                return -1;
            }
            // The pattern requires one or more hex digits, so an empty string fails it. The inner
            // check then treats empty input as a success with zero bytes rather than an error.
            if (!Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z"))
            {
                if (HexString.Length == 0)
                {
                    countArray = 0;
                    return 1;
                }
                return 0;
            }
            int length = HexString.Length;
            // Converts two characters per output byte: "0AFF" gives {0x0A, 0xFF} and count 2.
            // returnByte must already hold length / 2 bytes.
            for (int i = 0; i < length; i += 2)
            {
                returnByte[i / 2] = Convert.ToByte(HexString.Substring(i, 2), 0x10);
            }
            countArray = length / 2;
            return 1;
        }

        /// <summary>
        /// Unlike the array version, does not trim. More than 2 characters returns -1, empty input
        /// returns 1 with the byte set to 0, and non-hex returns 0. "F" gives 0x0F.
        /// </summary>
        public int ConvertHexStr2Byte(string HexString, ref byte returnByte)
        {
            if (HexString.Length > 2)
            {
                return -1;
            }
            if (!Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z"))
            {
                if (HexString.Length == 0)
                {
                    returnByte = 0;
                    return 1;
                }
                return 0;
            }
            returnByte = Convert.ToByte(HexString, 0x10);
            return 1;
        }

        /// <summary>
        /// The reply must be exactly 2 bytes: the status byte, then the packed speed byte that
        /// ASTFUNC_REVERT_SpeedTXRX decodes.
        /// </summary>
        public int TYPECONFIG_GetSpeed_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnSpeedTXRX)
        {
            // Like every parser here, rejects any reply whose first byte is not 1 before reading
            // further.
            if (RxDataPck[0] != 1)
            {
                return 0;
            }
            if (CountRxData != 2)
            {
                return 0;
            }
            try
            {
                ReturnSpeedTXRX = RxDataPck[1];
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// The reply must be exactly 10 bytes: status, DSFID, then the 8 UID bytes. ReturnUID8Bytes
        /// must hold 8 bytes.
        /// </summary>
        public int TYPESTD_Inventory1Slot_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnDSFID, ref byte[] ReturnUID8Bytes)
        {
            if (RxDataPck[0] != 1)
            {
                return 0;
            }
            if (CountRxData != 10)
            {
                return 0;
            }
            try
            {
                ReturnDSFID = RxDataPck[1];
                for (int i = 0; i < 8; i++)
                {
                    ReturnUID8Bytes[i] = RxDataPck[2 + i];
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Walks a run of per-slot records after the status byte. Each record starts with a slot
        /// number and a sub-response byte, and the record is filed at ReturnMySubPck[slot]. The
        /// array must have an element, already constructed, for every slot number that appears.
        /// </summary>
        public int TYPESTD_Inventory16Slot_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref short ReturnSlotActive, ref SubPck_Inventory16Slot[] ReturnMySubPck)
        {
            byte slot = 0;
            byte len = 0;
            int index = 0;
            int i = 0;
            int count = 0;
            if (RxDataPck[0] != 1)
            {
                return 0;
            }
            ReturnSlotActive = 0;
            count = 1;
            index = 1;
            try
            {
                // count and index both advance once per consumed byte, so the loop ends when every
                // byte after the status byte has been read.
                while (count < CountRxData)
                {
                    slot = RxDataPck[index++];
                    count++;
                    ReturnMySubPck[slot].SubResp = RxDataPck[index++];
                    count++;
                    // Marks each slot seen with one bit. Slot 3 sets 0x0008, and slot 15 sets the
                    // sign bit, so ReturnSlotActive turns negative.
                    ReturnSlotActive = (short) (ReturnSlotActive | ((short) (1 << slot)));
                    // A sub-response of 1 means a tag record: a length byte, the DSFID, then the
                    // UID.
                    if (ReturnMySubPck[slot].SubResp == 1)
                    {
                        len = RxDataPck[index++];
                        count++;
                        // The length byte counts the DSFID, so one is taken off before the UID is
                        // copied. A length of 9 yields 8 UID bytes, and the record uses 11 bytes
                        // in all.
                        len = (byte) (len - 1);
                        ReturnMySubPck[slot].DSFID = RxDataPck[index++];
                        count++;
                        i = 0;
                        while (i < len)
                        {
                            ReturnMySubPck[slot].UID8Bytes[i] = RxDataPck[index + i];
                            i++;
                        }
                        count += len;
                        index += i;
                    }
                    else
                    {
                        // Any other sub-response is an error record: a length byte, then that many
                        // error bytes, kept with ErrDatalen. More than 32 error bytes overruns
                        // ErrData and ends in the catch.
                        len = RxDataPck[index++];
                        count++;
                        ReturnMySubPck[slot].ErrDatalen = len;
                        i = 0;
                        while (i < len)
                        {
                            ReturnMySubPck[slot].ErrData[i] = RxDataPck[index + i];
                            i++;
                        }
                        count += len;
                        index += i;
                    }
                }
            }
            catch (Exception)
            {
                // Records parsed before the failure stay written to ReturnMySubPck and
                // ReturnSlotActive even though 0 is returned.
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Uses the same mode byte that built the request. Its 0x40 option bit says whether the
        /// reply puts a block-security byte before the data.
        /// </summary>
        public int TYPESTD_ReadSingleBlock_CONVRX_OK(byte NoneInventoryMode, byte[] RxDataPck, int CountRxData, ref bool ReturnUseBlockSecurity, ref byte BlockSecurity, ref byte[] ReturnBlockData, ref byte ReturnBlockDatalen)
        {
            int index = 0;
            int i = 0;
            int dataLen = 0;
            index = 1;
            if (RxDataPck[0] != 1)
            {
                return 0;
            }
            dataLen = CountRxData - 1;
            // When the bit is set, the first byte after the status is the security byte and is not
            // counted as data.
            if ((NoneInventoryMode & 0x40) != 0)
            {
                ReturnUseBlockSecurity = true;
            }
            else
            {
                ReturnUseBlockSecurity = false;
            }
            try
            {
                if (ReturnUseBlockSecurity)
                {
                    BlockSecurity = RxDataPck[index++];
                    dataLen--;
                    i = 0;
                    while (i < dataLen)
                    {
                        ReturnBlockData[i] = RxDataPck[index + i];
                        i++;
                    }
                }
                else
                {
                    i = 0;
                    while (i < dataLen)
                    {
                        ReturnBlockData[i] = RxDataPck[index + i];
                        i++;
                    }
                }
                // A 6-byte reply with the option bit gives a security byte and 4 data bytes, so
                // the length is 4. Without the bit it gives 5 data bytes. BlockSecurity is written
                // only in the first case.
                ReturnBlockDatalen = (byte) dataLen;
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Splits the reply into fixed-size records of one optional security byte plus BlockSize
        /// data bytes. The caller passes BlockSize, for example from ASTFUNC_CONV_VICCMemSize.
        /// </summary>
        public int TYPESTD_ReadMultipleBlocks_CONVRX_OK(byte NoneInventoryMode, byte BlockSize, byte[] RxDataPck, int CountRxData, ref bool ReturnUseBlockSecurity, ref SubPck_ReadMultipleBlocks[] ReturnMySubPck, ref byte ReturnTotalBlock)
        {
            int index;
            int i = 0;
            int block = 0;
            if (RxDataPck[0] != 1)
            {
                return 0;
            }
            int recordSize = BlockSize;
            if ((NoneInventoryMode & 0x40) != 0)
            {
                recordSize++;
                ReturnUseBlockSecurity = true;
            }
            else
            {
                ReturnUseBlockSecurity = false;
            }
            // The bytes after the status must divide evenly into records. With BlockSize 4 and the
            // option bit, 11 bytes give 10, which is 2 records of 5, so two blocks. 12 bytes
            // return 0.
            if (((CountRxData - 1) % recordSize) != 0)
            {
                return 0;
            }
            ReturnTotalBlock = (byte) ((CountRxData - 1) / recordSize);
            index = 1;
            block = 0;
            try
            {
                while (block < ReturnTotalBlock)
                {
                    if (ReturnUseBlockSecurity)
                    {
                        ReturnMySubPck[block].BlockSecurity = RxDataPck[index++];
                        i = 0;
                        while (i < BlockSize)
                        {
                            ReturnMySubPck[block].BlockData[i] = RxDataPck[index + i];
                            i++;
                        }
                        ReturnMySubPck[block].BlockDataLen = BlockSize;
                        index += i;
                    }
                    else
                    {
                        i = 0;
                        while (i < BlockSize)
                        {
                            ReturnMySubPck[block].BlockData[i] = RxDataPck[index + i];
                            i++;
                        }
                        ReturnMySubPck[block].BlockDataLen = BlockSize;
                        index += i;
                    }
                    block++;
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// After the status come the info-flag byte and the 8-byte UID. The flag bits then say
        /// which optional fields follow, in the fixed order DSFID, AFI, memory size and IC
        /// reference.
        /// </summary>
        public int TYPESTD_GetSystemInfomation_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnInfoFlag, ref byte[] ReturnUID8Bytes, ref byte ReturnDSFID, ref byte ReturnAFI, ref byte[] ReturnVICC_MemorySize2Bytes, ref byte ReturnICRef)
        {
            int index;
            int i = 0;
            if (RxDataPck[0] != 1)
            {
                return 0;
            }
            index = 1;
            try
            {
                ReturnInfoFlag = RxDataPck[index++];
                i = 0;
                while (i < 8)
                {
                    ReturnUID8Bytes[i] = RxDataPck[index + i];
                    i++;
                }
                index += i;
                // Bits 0 to 3 select the DSFID (1 byte), AFI (1), memory size (2) and IC reference
                // (1). Outputs whose bit is clear keep their old value.
                if ((ReturnInfoFlag & 1) != 0)
                {
                    ReturnDSFID = RxDataPck[index++];
                }
                if ((ReturnInfoFlag & 2) != 0)
                {
                    ReturnAFI = RxDataPck[index++];
                }
                if ((ReturnInfoFlag & 4) != 0)
                {
                    ReturnVICC_MemorySize2Bytes[0] = RxDataPck[index++];
                    ReturnVICC_MemorySize2Bytes[1] = RxDataPck[index++];
                }
                if ((ReturnInfoFlag & 8) != 0)
                {
                    ReturnICRef = RxDataPck[index++];
                }
            }
            catch (Exception)
            {
                return 0;
            }
            // The bytes read must match the reply length exactly. Flag 0x0F needs 1 + 1 + 8 + 1 +
            // 1 + 2 + 1 = 15 bytes.
            if (index != CountRxData)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Every byte after the status is one block's security byte. A 5-byte reply gives 4 blocks,
        /// and ReturnBlockSecurity must be at least that long.
        /// </summary>
        public int TYPESTD_GetMultipleBlockSecurityStatus_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte[] ReturnBlockSecurity, ref byte ReturnTotalBlock)
        {
            int i = 0;
            if (RxDataPck[0] != 1)
            {
                return 0;
            }
            ReturnTotalBlock = (byte) (CountRxData - 1);
            try
            {
                i = 0;
                while (i < ReturnTotalBlock)
                {
                    ReturnBlockSecurity[i] = RxDataPck[1 + i];
                    i++;
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// The reply must be exactly 33 bytes: status plus 32 EAS bytes.
        /// </summary>
        public int TYPESICCus_EAS_Alarm_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte[] ReturnEASValue32Bytes)
        {
            int i = 0;
            if (RxDataPck[0] != 1)
            {
                return 0;
            }
            if (CountRxData != 0x21)
            {
                return 0;
            }
            try
            {
                i = 0;
                while (i < 0x20)
                {
                    ReturnEASValue32Bytes[i] = RxDataPck[1 + i];
                    i++;
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// The reply must be exactly 2 bytes. ASTFUNC_REVERT_PasswordMode decodes the second byte.
        /// </summary>
        public int TYPESICCus_GetPasswordMode_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnPWDMode)
        {
            if (RxDataPck[0] != 1)
            {
                return 0;
            }
            if (CountRxData != 2)
            {
                return 0;
            }
            try
            {
                ReturnPWDMode = RxDataPck[1];
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// The reply must be exactly 2 bytes. ASTFUNC_REVERT_OTPMode decodes the second byte.
        /// </summary>
        public int TYPESICCus_GetOTP_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnOTPMode)
        {
            if (RxDataPck[0] != 1)
            {
                return 0;
            }
            if (CountRxData != 2)
            {
                return 0;
            }
            try
            {
                ReturnOTPMode = RxDataPck[1];
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// The reply must be exactly 7 bytes: status plus the 6 OTP UID bytes.
        /// </summary>
        public int TYPESICCus_ReadOTP_UID_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte[] ReturnOTPUID6Bytes)
        {
            int i = 0;
            if (RxDataPck[0] != 1)
            {
                return 0;
            }
            if (CountRxData != 7)
            {
                return 0;
            }
            try
            {
                i = 0;
                while (i < 6)
                {
                    ReturnOTPUID6Bytes[i] = RxDataPck[1 + i];
                    i++;
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Decides bit 4 of the password-mode byte: PWD1 sets it and PWD0 leaves it clear.
        /// </summary>
        public enum AccessPWD
        {
            PWD0,
            PWD1
        }

        /// <summary>
        /// Its value fills bits 0-1 of the OTP mode byte and of the configuration byte.
        /// </summary>
        public enum OTPLockMode
        {
            NoLock,
            LockPage0,
            LockPage1
        }

        /// <summary>
        /// The codes that PollingCmd returns, by the names some forms use (see OprationState).
        /// </summary>
        public enum PollingStaus
        {
            Stus_Success = 1,
            Stus_TxTimeout = 0,
            Stus_RxTimeout = -1,
            Stus_InvalidTxPacket = -2,
            Stus_InvalidRxPacket = -3
        }

        /// <summary>
        /// The same PollingCmd codes under the names Form_ISO15693_GetPasswordMode uses.
        /// </summary>
        public enum RetEnum
        {
            CommunCorrect = 1,
            CommunRetError = 0,
            ResponseNull = -1,
            TX_DataPckError = -2,
            RX_DataPckError = -3
        }

        /// <summary>
        /// The status byte at index 0 of a reply: 0x01 means the reader carried out the command.
        /// </summary>
        public enum FuncRtnCode
        {
            Succ = 1
        }

        public enum ResponseResult
        {
            Resp_OK = 1
        }

        /// <summary>
        /// The value is ORed into the low bits of the non-inventory mode byte. Only AddrMode (1)
        /// makes the conditional builders include the UID.
        /// </summary>
        public enum OperationMode
        {
            NonAddrMode,
            AddrMode,
            SelectMode
        }

        /// <summary>
        /// Cast to a byte in WritePassword and LockPassword, so the wire values are 1 to 3 and 0 is
        /// not used.
        /// </summary>
        public enum PasswordAddr
        {
            PWD0Addr = 1,
            PWD1Addr = 2,
            KILLCODEAddr = 3
        }

        /// <summary>
        /// Shifted into bits 2-3 of the password-mode byte. UsePWD64Bit (3) is the only value that
        /// makes SetPassword send 8-byte values.
        /// </summary>
        public enum PasswordAllocation
        {
            UsePWD0_Rd_PWD1_Wr,
            UsePWD0,
            UsePWD1,
            UsePWD64Bit
        }

        /// <summary>
        /// The transport that PollingCmd forwards to. It takes the command code, the data buffer
        /// and the count, and passes the reply back through the ref parameters.
        /// </summary>
        public delegate int PollingCmdFunction(ushort TxCmd, byte[] TxDataPck, int countTxData, ref ushort RxCmd, ref byte[] RxDataPck, ref int countRxData);

        /// <summary>
        /// Fills bits 0-1 of the password-mode byte.
        /// </summary>
        public enum SecurityMode
        {
            NormalMode,
            ProtectedReadMode,
            ProtectedWriteMode,
            ProtectedReadWriteMode
        }

        /// <summary>
        /// Fills the low nibble of the speed byte.
        /// </summary>
        public enum SpeedRx
        {
            Spd_1SubLowRate,
            Spd_1SubHighRate,
            Spd_1SubUltraHighRate,
            Spd_2SubLowRate,
            Spd_2SubHighRate
        }

        /// <summary>
        /// Fills the high nibble of the speed byte.
        /// </summary>
        public enum SpeedTx
        {
            Spd_1Out256,
            Spd_1Out4
        }

        /// <summary>
        /// Its numeric value, 0 to 11, is sent as byte 0 of the transparent packets.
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
    }

    /// <summary>
    /// One slot's result from TYPESTD_Inventory16Slot_CONVRX_OK. DSFID and UID8Bytes are filled for
    /// a tag record, and ErrData with ErrDatalen for an error record. The fixed 8-byte and 32-byte
    /// arrays cap what a record can hold.
    /// </summary>
    public class SubPck_Inventory16Slot
    {
        internal byte SubResp;
        internal byte DSFID;
        internal byte[] UID8Bytes;
        internal byte[] ErrData;
        public byte ErrDatalen;

        public SubPck_Inventory16Slot()
        {
            SubResp = 0x00;
            DSFID = 0x00;
            UID8Bytes = new byte[8];
            ErrData = new byte[32];
            ErrDatalen = 0x00;
        }
    }

    /// <summary>
    /// One block from TYPESTD_ReadMultipleBlocks_CONVRX_OK. BlockSecurity is set only when the
    /// option bit was used, and a BlockSize over 32 overruns BlockData and makes the parser return
    /// 0.
    /// </summary>
    public class SubPck_ReadMultipleBlocks
    {
        internal byte BlockSecurity;
        internal byte[] BlockData;
        internal byte BlockDataLen;

        public SubPck_ReadMultipleBlocks()
        {
            BlockSecurity = 0x00;
            BlockData = new byte[32];
            BlockDataLen = 0x00;
        }
    }
}
