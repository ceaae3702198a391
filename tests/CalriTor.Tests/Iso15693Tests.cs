/*
 * Runs the ISO15693 tab's commands against the tag held by the Reader of each Tab's Bench. Each
 * check compares the exact text a command shows or, for raw frames, the Bench log. Many tests run
 * Inventory1Slot first, which stores the tag's UID in SaveUID on the joined class before later
 * commands. Responses keep CRLF, so expected strings are built from OK and Err. Each test makes a
 * new Tab, so locks, passwords and quiet states never carry over.
 */
using System;
using System.Windows.Forms;
using ReaderStandIn;
using WindowsApplication1;
using Xunit;

namespace CalriTor.Tests
{
    /// <summary>
    /// The ISO15693 tab joined as Form1 joins it, each command run through the tab's own list and
    /// Send button against the stand-in's tag (UID 5A3C33445566 07E0, 28 blocks of 4 bytes).
    /// </summary>
    public class Iso15693Tests
    {
        const string OK = "Response> 01 - Resp OK\r\n";
        /// <summary>
        /// Printed with E0 last; system information shows 07, the byte before it, as the
        /// manufacturer code and the first six bytes as the serial number.
        /// </summary>
        const string Uid = "5A3C3344556607E0";

        /// <summary>
        /// A refused command with no tag error code shows only the Err line; with one, an Err Data
        /// line follows, as with 10 for a block past the end and 12 for a locked item below.
        /// </summary>
        static string Err(string code) { return "Response> 00 - Resp Err\r\n" + (code == null ? "" : "Err Data> " + code + "\r\n"); }

        sealed class Tab : Tab<ClassLANRELIX_ISO15693, Form_ISO15693>
        {
            /// <summary>
            /// The base gets the form constructor and supplies Bench, Form and Lan; Tag reaches the
            /// tag through Bench.Reader, so a block set on it is what the commands read.
            /// </summary>
            public Tab() : base(lan => new Form_ISO15693(lan)) { }
            public Reader.VicinityTag Tag => Bench.Reader.Tag15693;
        }

        [Fact]
        public void ConfigButtonsSetGetAndResetTheReaderSpeed()
        {
            Tab tab = new Tab();
            ComboBox tx = Ui.Get<ComboBox>(tab.Form, "comboBox_SpeedTX_RD"), rx = Ui.Get<ComboBox>(tab.Form, "comboBox_SpeedRX_RD");
            Ui.Set(tab.Form, "comboBox_SpeedTX_WR=0", "comboBox_SpeedRX_WR=3");
            tab.Click("button_Set_ConfigSpeed_Click");
            tab.Click("button_Get_ConfigSpeed_Click");
            Assert.Equal(new[] { 0, 3 }, new[] { tx.SelectedIndex, rx.SelectedIndex });

            // Power is moved off 3 first so the check after Setup shows Setup put it back.
            tab.Lan.ComboBox_RF_Power.SelectedIndex = 0;
            tab.Click("button_Setup_Click");
            tab.Click("button_Get_ConfigSpeed_Click");
            // On this tab Setup leaves both speeds at index 1.
            Assert.Equal(new[] { 1, 1 }, new[] { tx.SelectedIndex, rx.SelectedIndex });
            Assert.Equal(3, tab.Lan.ComboBox_RF_Power.SelectedIndex);
            Assert.EndsWith("Complete Communicate!\r\n", tab.Bench.Log.Text);
        }

        [Fact]
        public void InventoriesFindTheTagByMaskAndSlotAndSaveItsUid()
        {
            Tab tab = new Tab();
            Assert.Equal(OK + "DSFID> 00\r\nUID> " + Uid + "\r\n", tab.Run("Inventory1Slot"));
            Assert.Equal(Uid, tab.Lan.SaveUID);
            // A 4-bit mask of B does not match the UID's low nibble A, so the tag stays silent and
            // no Err Data follows.
            Assert.Equal(Err(null), tab.Run("Inventory1Slot", "Textbox_MarkLen=4", "Textbox_MarkValue=0B"));
            // No mask: the slot is the UID's low nibble (A); a 4-bit mask A moves it to the next one (5).
            Assert.Contains("slot 10\r\nSubResp> 01 - SubResp OK\r\nDSFID> 00\r\nUID> " + Uid, tab.Run("Inventory16Slot"));
            Assert.Contains("slot 5\r\n", tab.Run("Inventory16Slot", "Textbox_MarkLen=4", "Textbox_MarkValue=0A"));
        }

        [Fact]
        public void BlocksWriteReadBackAndLockedOrMissingBlocksGiveErrors()
        {
            Tab tab = new Tab();
            tab.Run("Inventory1Slot");
            Assert.Equal(OK, tab.Run("WriteSingleBlock", "Textbox_BlockAddr=5", "Textbox_SendDataBlock=A1B2C3D4"));
            Assert.Equal(OK + "Block Security> 00 - Not Lock\r\nBlock Data> A1B2C3D4\r\n",
                tab.Run("ReadSingleBlock", "Textbox_BlockAddr=05", "Checkbox_Option_Flag=1"));
            Assert.Equal(OK, tab.Run("LockBlock", "Textbox_BlockAddr=05"));
            Assert.Equal(Err("12"), tab.Run("WriteSingleBlock", "Textbox_BlockAddr=05", "Textbox_SendDataBlock=00000000"));
            // NumOfBlock holds the count minus one, as ISO15693 encodes it: 01 with eight data
            // bytes writes blocks 06 and 07, and 02 below reads 05 through 07.
            Assert.Equal(OK, tab.Run("WriteMultipleBlocks", "Textbox_BlockAddr=06", "Textbox_NumOfBlock=01", "Textbox_SendDataMultiBlock=0102030405060708"));
            Assert.EndsWith("order 0\r\nBlock Data> A1B2C3D4\r\n-------------------------------------------\r\norder 1\r\nBlock Data> 01020304\r\n"
                + "-------------------------------------------\r\norder 2\r\nBlock Data> 05060708\r\n",
                tab.Run("ReadMultipleBlocks", "ComboBox_OptMode=1", "Textbox_BlockAddr=05", "Textbox_NumOfBlock=02"));
            // With the block size box empty the answer can't be split into blocks, so the OK line
            // comes with only a notice.
            Assert.Equal(OK + "Block Size not correct!\r\n", tab.Run("ReadMultipleBlocks", "Textbox_BlockAddr=05", "textBox_BlockSize="));
            // Starting at 04 with count 01 covers blocks 04 and 05; only 05 was locked above.
            Assert.EndsWith("order 0\r\nBlock Security> 00 - Not Lock\r\n-------------------------------------------\r\norder 1\r\nBlock Security> 01 - Lock\r\n",
                tab.Run("GetMultipleBlockSecurityStatus", "Textbox_BlockAddr=04", "Textbox_NumOfBlock=01"));
            // 1C is 28, one past the last block 1B of the 28, so the tag answers error 10.
            Assert.Equal(Err("10"), tab.Run("ReadSingleBlock", "Textbox_BlockAddr=1C"));
        }

        [Fact]
        public void AfiAndDsfidShowInSystemInformationAndLocksHoldThem()
        {
            Tab tab = new Tab();
            tab.Run("Inventory1Slot");
            Assert.Equal(OK, tab.Run("WriteAFI", "Textbox_AFI=5A"));
            Assert.Equal(OK, tab.Run("WriteDSFID", "ComboBox_OptMode=1", "Textbox_DSFID=C3"));
            // VICC_mem_size is minus-one encoded too: 1B is 27 for 28 blocks and 03 is 3 for
            // 4-byte blocks.
            Assert.Equal(OK + "InfoFlag> 0F - DSFID AFI VICCmemSize ICRef \r\nUID> " + Uid + "\r\n"
                + "    Manufacturer Code = 07\r\n    Serial Number = 5A3C33445566\r\nDSFID> C3\r\nAFI> 5A\r\n"
                + "VICC_mem_size> 1B03 - BlockSize = 03, NumOfBlocks = 1B\r\nICRef> 01\r\n", tab.Run("GetSystemInformation"));
            // With the AFI flag set only tags whose AFI is 5B answer, and this one now holds 5A.
            Assert.Equal(Err(null), tab.Run("Inventory1Slot", "Checkbox_AFI=1", "Textbox_AFI=5B"));
            Assert.Equal(OK, tab.Run("LockAFI"));
            Assert.Equal(OK, tab.Run("LockDSFID"));
            Assert.Equal(Err("12"), tab.Run("WriteAFI", "Textbox_AFI=00"));
            Assert.Equal(Err("12"), tab.Run("WriteDSFID", "Textbox_DSFID=00"));
        }

        [Fact]
        public void StayQuietSelectAndResetToReadyChangeWhoAnswers()
        {
            Tab tab = new Tab();
            tab.Run("Inventory1Slot");
            Assert.Equal(OK, tab.Run("StayQuiet"));
            Assert.Equal(Err(null), tab.Run("Inventory1Slot"));
            Assert.Equal(OK, tab.Run("Select"));
            Assert.StartsWith(OK, tab.Run("ReadSingleBlock", "ComboBox_OptMode=2", "Textbox_BlockAddr=00"));
            Assert.Equal(OK, tab.Run("ResetToReady", "ComboBox_OptMode=1"));
            // ResetToReady took the tag out of the selected state, so this read gets no answer
            // while the inventory below is answered again.
            Assert.Equal(Err(null), tab.Run("ReadSingleBlock"));
            Assert.StartsWith(OK, tab.Run("Inventory1Slot"));
        }

        [Fact]
        public void EasAlarmFollowsSetResetAndLock()
        {
            Tab tab = new Tab();
            Assert.Equal(OK, tab.Run("SetEAS"));
            // The alarm returns the tag's EAS sequence; BitConverter writes it as dash-separated
            // hex, and dropping the dashes matches the response format.
            Assert.Equal(OK + "EAS> " + BitConverter.ToString(tab.Tag.EasSequence).Replace("-", "") + "\r\n", tab.Run("EAS_Alarm"));
            Assert.Equal(OK, tab.Run("ResetEAS"));
            Assert.Equal(Err(null), tab.Run("EAS_Alarm"));
            Assert.Equal(OK, tab.Run("LockEAS"));
            Assert.Equal(Err("12"), tab.Run("SetEAS"));
        }

        [Fact]
        public void PasswordModeGuardsReadsUntilTheRightPasswordIsLoaded()
        {
            Tab tab = new Tab();
            tab.Run("Inventory1Slot");
            Assert.Equal(OK, tab.Run("WritePassword", "Textbox_PWD=11223344"));
            Assert.Equal(OK, tab.Run("SetPasswordMode", "ComboBox_PA=1", "ComboBox_SecMode=1"));
            Assert.Equal(OK + "PWDMode> 05\r\n", tab.Run("GetPasswordMode"));
            // With the mode set, reads are refused with 0F until a password is loaded.
            Assert.Equal(Err("0F"), tab.Run("ReadSingleBlock"));
            // 11223345 differs from the written 11223344 in its last digit, so loading it fails
            // with 0F.
            Assert.Equal(Err("0F"), tab.Run("LoadPassword", "Textbox_Random=A5A5A5A5", "Textbox_PWD=11223345"));
            Assert.Equal(OK, tab.Run("LoadPassword", "Textbox_PWD=11223344"));
            Assert.StartsWith(OK + "Block Data> 00000000", tab.Run("ReadSingleBlock"));
            Assert.Equal(OK, tab.Run("LockPassword"));
            Assert.Equal(Err("12"), tab.Run("WritePassword", "Textbox_PWD=00000000"));
            Assert.Equal(OK, tab.Run("LockPasswordMode"));
            Assert.Equal(Err("12"), tab.Run("SetPasswordMode"));
        }

        [Fact]
        public void XuidReadsBackUntilTheOtpModeLocksIt()
        {
            Tab tab = new Tab();
            tab.Run("Inventory1Slot");
            Assert.Equal(OK, tab.Run("WriteXUID", "Textbox_SendOTP_UID=A1A2A3A4A5A6"));
            Assert.Equal(OK + "OTPUID> A1A2A3A4A5A6\r\n", tab.Run("ReadXUID"));
            Assert.Equal(OK, tab.Run("SetOTP", "Checkbox_SendOTP_MODE=1"));
            Assert.Equal(OK + "OTPMode> 01\r\n", tab.Run("GetOTP"));
            // Once the OTP mode is set the XUID can no longer be written, and the write is refused
            // with 12.
            Assert.Equal(Err("12"), tab.Run("WriteXUID", "Textbox_SendOTP_UID=000000000000"));
        }

        [Fact]
        public void KillNeedsTheEnabledKillCodeAndSilencesTheTag()
        {
            Tab tab = new Tab();
            tab.Run("Inventory1Slot");
            Assert.Equal(OK, tab.Run("SendEOF"));
            // The code written at index 2 of the password list is what the kill below checks; the
            // kill stays refused with 0F until kill is enabled in the password mode.
            Assert.Equal(OK, tab.Run("WritePassword", "ComboBox_SelectPWDaddr=2", "Textbox_PWD=CAFEBABE"));
            Assert.Equal(Err("0F"), tab.Run("Kill", "Textbox_KILLCODE=CAFEBABE"));
            Assert.Equal(OK, tab.Run("SetPasswordMode", "checkBox_EnableKill=1"));
            Assert.Equal(OK, tab.Run("Kill", "Textbox_KILLCODE=CAFEBABE"));
            Assert.Equal(Err(null), tab.Run("Inventory1Slot"));
            Assert.Equal(Err(null), tab.Run("SendEOF"));
        }

        [Fact]
        public void TransparentFramesReachTheTagWithTheCrcAddedOrChecked()
        {
            Tab tab = new Tab();
            tab.Tag.Blocks[2] = new byte[] { 0xDE, 0xAD, 0xBE, 0xEF };
            // 02 20 02 reads block 2 under ISO15693 (flags, command, block); the reader adds the
            // CRC, and the log shows flags 00 then the seeded bytes.
            Assert.Equal(OK, tab.Run("TransparentWithCRC", "Textbox_TxRF=02 20 02"));
            Assert.Contains("0DC0 01 00 DE AD BE EF\r\n", tab.Bench.Log.Text);

            byte[] air = { 0x02, 0x20, 0x02 };
            ushort crc = Reader.Crc15693(air, 0, 3);
            // The CRC goes low byte first, so (byte)crc precedes crc >> 8 in the frame.
            string frame = "022002" + ((byte)crc).ToString("X2") + ((byte)(crc >> 8)).ToString("X2");
            Assert.Equal(OK, tab.Run("TransparentWithoutCRC", "Textbox_TxRF=" + frame));
            byte[] answer = { 0x00, 0xDE, 0xAD, 0xBE, 0xEF };
            crc = Reader.Crc15693(answer, 0, 5);
            // Without CRC handling the answer is logged with the tag's own CRC, computed here over
            // the flags byte and the four data bytes.
            Assert.Contains("0DC1 01 00 DE AD BE EF " + ((byte)crc).ToString("X2") + " " + ((byte)(crc >> 8)).ToString("X2") + "\r\n", tab.Bench.Log.Text);
            // 0000 is not the CRC of 022002, so the tag drops the frame.
            Assert.Equal(Err(null), tab.Run("TransparentWithoutCRC", "Textbox_TxRF=0220020000"));
        }

        [Fact]
        public void RefusedInputSendsNothing()
        {
            Tab tab = new Tab();
            // G is not hex, so the command is refused before sending: empty response and empty
            // log.
            Assert.Equal("", tab.Run("WriteAFI", "Textbox_AFI=G1"));
            Assert.Equal("", tab.Bench.Log.Text);
        }

        [Fact]
        public void CheckedSequenceRunsInListOrderAndStopsAtTheFirstFailure()
        {
            Tab tab = new Tab();
            tab.Fill("WriteAFI", "Textbox_AFI=77");
            tab.RunChecked("Inventory1Slot", "WriteAFI", "GetSystemInformation");
            Assert.Contains("AFI> 77\r\n", tab.Resp("GetSystemInformation"));

            // 30 is 48, past the last block, so the read fails with 10 and the sequence stops
            // before WriteDSFID.
            tab.Fill("ReadSingleBlock", "Textbox_BlockAddr=30");
            tab.Fill("WriteDSFID", "Textbox_DSFID=44");
            tab.RunChecked("ReadSingleBlock", "WriteDSFID");
            Assert.Equal(Err("10"), tab.Resp("ReadSingleBlock"));
            Assert.Equal("", tab.Resp("WriteDSFID"));
        }
    }
}
