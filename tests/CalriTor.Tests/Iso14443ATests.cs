using System.Windows.Forms;
using ReaderStandIn;
using WindowsApplication1;
using Xunit;

namespace CalriTor.Tests
{
    /// <summary>
    /// The ISO14443A tab joined as Form1 joins it, each command run through the tab's own list and
    /// Send button against the stand-in's card (UID 5A3C960F, 16 sectors of 4 blocks, keys FF..FF).
    /// </summary>
    public class Iso14443ATests
    {
        const string OK = "Response> 01 - Resp OK\r\n";
        const string Err = "Response> 00 - Resp Err\r\n";
        const string Uid = "5A3C960F";
        /// <summary>
        /// Thirty-two hex digits, the 16-byte AES key text for the Plus commands.
        /// </summary>
        const string FF16 = "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";

        /// <summary>
        /// Fixes the tab's types and the A_ prefix, so Run("Request") finds the row whose short
        /// name is A_Request.
        /// </summary>
        sealed class Tab : Tab<ClassLANRELIX_ISO14443A, Form_ISO14443A>
        {
            public Tab() : base(lan => new Form_ISO14443A(lan), "A_") { }
            public Reader.ProximityCard Card => Bench.Reader.Card14443A;

            /// <summary>Selects the card and opens the sector of the block with key A FF..FF.</summary>
            public void Open(string block)
            {
                // StartsWith, since the combined command also reports the cascade level, SAK and
                // UID after the status line.
                Assert.StartsWith(OK, Run("Req_Anti_Select"));
                Assert.Equal(OK, Run("LoadKey", "Textbox_Key=FFFFFFFFFFFF"));
                // Open("04") opens sector 1: with four blocks per sector, block 04 lies in 04 to
                // 07, so later access to 05 or 06 works and access to 08 does not.
                Assert.Equal(OK, Run("Authentication", "Textbox_BlockNum=" + block));
            }
        }

        /// <summary>
        /// The tail of the text that a read of a value block appends; msb holds the value as eight
        /// hex digits, so 125 appears as "0000007D".
        /// </summary>
        static string Value(string address, string msb, int dec)
        {
            return "Value Block\r\n  Address      - " + address + "\r\n  DataValueMsb - " + msb + "\r\n     DataValueDec  = " + dec + "\r\n";
        }

        [Fact]
        public void ConfigButtonsSetGetAndSetupResetTheSpeed()
        {
            Tab tab = new Tab();
            ComboBox tx = Ui.Get<ComboBox>(tab.Form, "comboBox_SpeedTX_RD"), rx = Ui.Get<ComboBox>(tab.Form, "comboBox_SpeedRX_RD");
            // Writes go through the _WR combo boxes and reads land in the _RD boxes, so matching
            // indexes show the values went to the reader and came back.
            Ui.Set(tab.Form, "comboBox_SpeedTX_WR=2", "comboBox_SpeedRX_WR=1");
            tab.Click("button_Set_ConfigSpeed_Click");
            tab.Click("button_Get_ConfigSpeed_Click");
            Assert.Equal(new[] { 2, 1 }, new[] { tx.SelectedIndex, rx.SelectedIndex });

            // After Setup, Get shows both speeds at index 0 and the RF power box at index 3, the
            // last of the four entries Bench.Join adds.
            tab.Click("button_Setup_Click");
            tab.Click("button_Get_ConfigSpeed_Click");
            Assert.Equal(new[] { 0, 0 }, new[] { tx.SelectedIndex, rx.SelectedIndex });
            Assert.Equal(3, tab.Lan.ComboBox_RF_Power.SelectedIndex);
            Assert.EndsWith("Complete Communicate!\r\n", tab.Bench.Log.Text);
        }

        [Fact]
        public void StandardCommandsTakeTheCardThroughItsStates()
        {
            Tab tab = new Tab();
            string atqa = OK + "ATQA> 0400 - UIDSize = SingleLvl , BitFrameAnti = 04\r\n";
            // Request, AntiColl and Select activate the card, and RATS and PPS take it to the
            // ISO14443-4 level. Deselect halts it, so Request then gets no answer and only WakeUp
            // brings an ATQA again. Halt makes the last Req_Anti_Select fail in the same way.
            var steps = new[]
            {
                new[] { "Request", atqa },
                new[] { "AntiColl", OK + "UID> " + Uid + "\r\n   UID complete\r\n" },
                new[] { "Select", OK + "SAK> 28 - UID Complete ,Compliant Lv4\r\n" },
                new[] { "RATS", OK + "TL> 07\r\nT0> 75\r\nTA> 77\r\n    Tag Tx Bit Rate - 106kbit 212kbit 424kbit 848kbit \r\n"
                    + "    Tag Rx Bit Rate - 106kbit 212kbit 424kbit 848kbit \r\nTB> 81\r\n    Frame Waiting time - Wait_77312us\r\n"
                    + "    Start-up Frame Guard Time - Wait_604us\r\nTC> 02\r\n    PICC - Not Support NAD ,Support CID \r\nHistoryBytes> C105\r\n" },
                new[] { "PPS", OK + "PPSS> D0 - CID = ID0\r\n" },
                new[] { "Deselect", OK },
                new[] { "Request", Err },
                new[] { "WakeUp", atqa },
                new[] { "Req_Anti_Select", OK + "UID Cascade> 1 Level - (UID 4 Bytes)\r\nSAK> 28 - UID Complete ,Compliant Lv4\r\nUID> " + Uid + "\r\n" },
                new[] { "Halt", OK },
                new[] { "Req_Anti_Select", Err },
            };
            foreach (string[] step in steps)
                Assert.Equal(step[1], tab.Run(step[0]));
            // The protocol object keeps the UID it read, even though the card ends halted.
            Assert.Equal(Uid, tab.Lan.SaveUID);
            Assert.Equal(Reader.CardState.Halt, tab.Card.State);
        }

        [Fact]
        public void BlocksAndValueBlocksWriteReadBackAndFollowIncrementDecrementRestoreTransfer()
        {
            Tab tab = new Tab();
            tab.Open("04");
            // These 16 bytes are not in value-block form, so the read shows them raw and adds the
            // Not Correct line.
            Assert.Equal(OK, tab.Run("WriteBlock", "Textbox_BlockNum=05", "Textbox_SendBlockData=00112233445566778899AABBCCDDEEFF"));
            Assert.Equal(OK + "BlockData> 00112233445566778899AABBCCDDEEFF\r\nNot Correct Value Block\r\n", tab.Run("ReadBlock", "Textbox_BlockNum=05"));
            Assert.Equal(OK, tab.Run("WriteValueBlock", "Textbox_BlockNum=06", "textBox_Address=06", "TextBox_DataValueDec=100"));
            Assert.Equal(OK, tab.Run("Increment", "Textbox_BlockNum=06", "TextBox_IncrementValueDec=25"));
            // Increment changes only the card's buffer; Transfer writes it back, so 100 + 25 =
            // 125, or 0x7D, reaches block 06.
            Assert.Equal(OK, tab.Run("Transfer", "Textbox_BlockNum=06"));
            Assert.EndsWith(Value("06", "0000007D", 125), tab.Run("ReadBlock", "Textbox_BlockNum=06"));
            // With the MSB radio button set, the amount is read as hex: 0x1A = 26, so 125 - 26 =
            // 99, or 0x63.
            Assert.Equal(OK, tab.Run("Decrement", "Textbox_BlockNum=06", "radioButton_DecrementValueMSB=1", "TextBox_DecrementValueMSB=1A"));
            Assert.Equal(OK, tab.Run("Transfer", "Textbox_BlockNum=06"));
            // Restore loads block 06 (99) into the buffer, and Transfer stores it in block 05,
            // which then carries block 06's address byte, as the expected 06 shows.
            Assert.Equal(OK, tab.Run("Restore", "Textbox_BlockNum=06"));
            Assert.Equal(OK, tab.Run("Transfer", "Textbox_BlockNum=05"));
            Assert.EndsWith(Value("06", "00000063", 99), tab.Run("ReadBlock", "Textbox_BlockNum=05"));
            // Outside the authenticated sector, and a trailer that is no value block, give errors.
            Assert.Equal(Err, tab.Run("ReadBlock", "Textbox_BlockNum=08"));
            Assert.Equal(Err, tab.Run("Restore", "Textbox_BlockNum=07"));
        }

        [Fact]
        public void SectorTrailerKeysChangeAndTheOldKeyShowsTheErrorText()
        {
            Tab tab = new Tab();
            tab.Open("07");
            // The form joins key A, four fixed bytes and key B into the 16-byte block it sends, as
            // the next assert reads back from its data box.
            Assert.Equal(OK, tab.Run("WriteSectorTrailerBlock", "Textbox_BlockNum=07", "Textbox_KeyA=A0A1A2A3A4A5", "Textbox_KeyB=B0B1B2B3B4B5"));
            Assert.Equal("A0A1A2A3A4A5FF078000B0B1B2B3B4B5", Ui.Get<TextBox>(tab.Cmd("WriteSectorTrailerBlock"), "Textbox_SendBlockData").Text);
            Assert.Contains("SectorTrailer Block\r\n  Key A - A0A1A2A3A4A5\r\n  Key B - B0B1B2B3B4B5\r\n", tab.Run("ReadBlock", "Textbox_BlockNum=07"));
            // Block 04 shares the sector, whose key A is no longer FF..FF, so the old key still
            // loaded fails; with no authentication, the read fails too.
            Assert.Equal(Err, tab.Run("Authentication", "Textbox_BlockNum=04"));
            Assert.Equal(Err, tab.Run("ReadBlock", "Textbox_BlockNum=04"));
            // The retry starts again from selection, then loads the new key B value and picks key
            // index 1.
            tab.Run("Req_Anti_Select");
            Assert.Equal(OK, tab.Run("LoadKey", "Textbox_Key=B0B1B2B3B4B5"));
            Assert.Equal(OK, tab.Run("Authentication", "Textbox_BlockNum=04", "Combobox_SelectKey=1"));
        }

        [Fact]
        public void ComboCommandsAuthenticateWriteReadAndTransferValues()
        {
            Tab tab = new Tab();
            string key = "Textbox_Key=FFFFFFFFFFFF";
            // The combined commands do their own select, key load and authentication, so no Open
            // is needed. Block 08 opens sector 2 (08 to 0B), which the rest of this test uses.
            Assert.Equal(OK + "UID> " + Uid + "\r\n", tab.Run("Req_Anti_LoadKey_Authent", key, "Textbox_BlockNum=08"));
            // A value block of 200: the value C8000000 with the least significant byte first, its
            // inverse 37FFFFFF, the value again, then address 09 and its inverse F6, each twice.
            Assert.Equal(OK + "UID> " + Uid + "\r\n", tab.Run("Req_Anti_LoadKey_Authent_Write", key, "Textbox_BlockNum=09", "Textbox_SendBlockData=C8000000"
                + "37FFFFFF" + "C8000000" + "09F609F6"));
            Assert.Equal(OK + "UID> " + Uid + "\r\nBlockData> C800000037FFFFFFC800000009F609F6\r\n" + Value("09", "000000C8", 200),
                tab.Run("Req_Anti_LoadKey_Authent_Read", key, "Textbox_BlockNum=09"));
            // 200 + 55 = 255 is written to block 0A, which takes the address byte 09 of the source
            // block, as the read shows.
            Assert.Equal(OK, tab.Run("Increment_Transfer", "Textbox_BlockNum=09", "TextBox_IncrementValueDec=55", "Textbox_TranBlock=0A"));
            Assert.EndsWith(Value("09", "000000FF", 255), tab.Run("ReadBlock", "Textbox_BlockNum=0A"));
            Assert.Equal(OK, tab.Run("Decrement_Transfer", "Textbox_BlockNum=0A", "TextBox_DecrementValueDec=5", "Textbox_TranBlock=0A"));
            // Block 0A drops to 250 (255 - 5) in place, and Restore_Transfer then copies it back
            // to 09.
            Assert.Equal(OK, tab.Run("Restore_Transfer", "Textbox_BlockNum=0A", "Textbox_TranBlock=09"));
            Assert.EndsWith(Value("09", "000000FA", 250), tab.Run("ReadBlock", "Textbox_BlockNum=09"));
            Assert.Equal(Err, tab.Run("Req_Anti_LoadKey_Authent_Read", "Textbox_Key=000000000000", "Textbox_BlockNum=09"));
        }

        [Fact]
        public void PlusCardIsPersonalizedAuthenticatedReadWrittenAndPolledAsVirtualCard()
        {
            Tab tab = new Tab();
            string aes = "000102030405060708090A0B0C0D0E0F";
            tab.Run("Req_Anti_Select");
            // FF..FF is refused for first authentication until personalization is committed.
            Assert.Equal(Err, tab.Run("Plus_FirstAuthentication", "Textbox_SendAesKey=" + FF16));
            Assert.Equal(OK, tab.Run("Plus_WritePerso", "Textbox_BNr=4002", "Textbox_SendBlockData=" + aes));
            Assert.Equal(OK, tab.Run("Plus_CommitPerso"));
            // After CommitPerso, a further WritePerso fails and first authentication with FF..FF
            // succeeds.
            Assert.Equal(Err, tab.Run("Plus_WritePerso", "Textbox_BNr=4002", "Textbox_SendBlockData=" + aes));
            Assert.Equal(OK, tab.Run("Plus_FirstAuthentication", "Textbox_SendAesKey=" + FF16));
            // First authentication alone does not open block 04. Follow authentication with key
            // number 2 accepts only the AES key written during personalization, and a new first
            // authentication comes before the right key is tried.
            Assert.Equal(Err, tab.Run("Plus_ReadBlock", "Textbox_BlockNum=04"));
            Assert.Equal(Err, tab.Run("Plus_FollowAuthentication", "Combobox_SelectKeyNum=2", "Textbox_SendAesKey=" + FF16));
            Assert.Equal(OK, tab.Run("Plus_FirstAuthentication", "Textbox_SendAesKey=" + FF16));
            Assert.Equal(OK, tab.Run("Plus_FollowAuthentication", "Combobox_SelectKeyNum=2", "Textbox_SendAesKey=" + aes));
            Assert.Equal(OK, tab.Run("Plus_WriteBlock", "Textbox_BlockNum=04", "Textbox_SendBlockData=" + aes));
            Assert.StartsWith(OK + "BlockData> " + aes + "\r\n", tab.Run("Plus_ReadBlock", "Textbox_BlockNum=04"));
            // The proximity check passes with checkBox_UseKmac set, and fails once it is cleared
            // and FF..FF is given as the key.
            Assert.Equal(OK, tab.Run("Plus_ProximityCheck", "Combobox_Iteration=2", "checkBox_UseKmac=1"));
            Assert.Equal(Err, tab.Run("Plus_ProximityCheck", "checkBox_UseKmac=0", "Textbox_PCKey=" + FF16));

            string zero = "Textbox_IID=00000000000000000000000000000000";
            Assert.Equal(OK, tab.Run("Plus_VirtualCardSupport", zero));
            // The capabilities 0C00 and the UID returned here are the values that the select step
            // below sends back.
            Assert.Equal(OK + "PICC capabilities> 0C00\r\n(UID 4 Bytes)\r\nUID> " + Uid + "\r\n",
                tab.Run("Plus_VirtualCardSupportLast", zero, "Textbox_VCEncKey=00", "Textbox_VCMacKey=00"));
            Assert.Equal(OK, tab.Run("Plus_SelectVirtualCard", "Textbox_SelectVCKey=00", "Textbox_PICCaps=0C00", "Textbox_UID=" + Uid));
            Assert.Equal(OK, tab.Run("Plus_DeselectVirtualCard"));
            // A second deselect fails because no virtual card is selected any more.
            Assert.Equal(Err, tab.Run("Plus_DeselectVirtualCard"));
        }

        [Fact]
        public void TransparentFramesReachTheCard()
        {
            Tab tab = new Tab();
            // Transparent frames skip the tab's decoding: 26 and then 93 20, typed with a space,
            // are REQA and the level 1 anticollision command, and both are accepted.
            Assert.Equal(OK, tab.Run("TransparentWithoutCRC", "Textbox_TxRF=26"));
            Assert.Equal(OK, tab.Run("TransparentWithoutCRC", "Textbox_TxRF=93 20"));
            // E080 (RATS) fails until the card is selected, and C2 (S(DESELECT)) leaves the card
            // halted.
            Assert.Equal(Err, tab.Run("TransparentWithCRC", "Textbox_TxRF=E080"));
            tab.Run("Req_Anti_Select");
            Assert.Equal(OK, tab.Run("TransparentWithCRC", "Textbox_TxRF=E080"));
            Assert.Equal(OK, tab.Run("TransparentWithCRC", "Textbox_TxRF=C2"));
            Assert.Equal(Reader.CardState.Halt, tab.Card.State);
        }

        [Fact]
        public void CheckedSequenceRunsInListOrderAndStopsAtTheFirstFailure()
        {
            Tab tab = new Tab();
            // Rows run in list order and stop at the first failure: Authentication fails with no
            // key loaded, so ReadBlock never runs and its box stays empty.
            tab.RunChecked("Req_Anti_Select", "Authentication", "ReadBlock");
            Assert.StartsWith(OK, tab.Resp("Req_Anti_Select"));
            Assert.Equal(Err, tab.Resp("Authentication"));
            Assert.Equal("", tab.Resp("ReadBlock"));

            tab.Fill("LoadKey", "Textbox_Key=FFFFFFFFFFFF");
            // The three earlier marks stay. LoadKey runs before Authentication in list order
            // although it was checked last, so the read now succeeds, and its data begins with the
            // UID.
            tab.RunChecked("LoadKey");
            Assert.StartsWith(OK + "BlockData> 5A3C960F", tab.Resp("ReadBlock"));
        }

        [Fact]
        public void InputTheFormRefusesSendsNothing()
        {
            Tab tab = new Tab();
            tab.Open("04");
            string log = tab.Bench.Log.Text;
            // 31 hex digits, one short of a 16-byte block: the form refuses it, so Run returns an
            // empty response, the log gains nothing and block 4 keeps its 16 zero bytes.
            Assert.Equal("", tab.Run("WriteBlock", "Textbox_BlockNum=04", "Textbox_SendBlockData=00112233445566778899AABBCCDDEEF"));
            Assert.Equal(log, tab.Bench.Log.Text);
            Assert.Equal(new byte[16], tab.Card.Block[4]);
        }
    }
}
