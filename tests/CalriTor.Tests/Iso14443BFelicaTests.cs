/*
 * Drives the ISO14443B and FeliCa tabs, each built on a fresh Bench whose joined reader class is
 * handed to the tab's form. Tests fill command forms and run them one at a time or as a checked
 * sequence. They then compare the text those forms show, or the Bench log. Each test makes its own
 * Bench, so a halted card or a changed speed never carries into another test.
 */
using System;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;
using static CalriTor.Tests.Ui;

namespace CalriTor.Tests
{
    public class Iso14443BFelicaTests
    {
        /// <summary>
        /// Only CRLF pairs are folded to LF, so the expected strings below can use \n alone.
        /// </summary>
        static string Resp(Form cmd) => Ui.Resp(cmd).Replace("\r\n", "\n");
        static string RunSingle(Form tab, string name) => Run(tab, name).Replace("\r\n", "\n");
        static Form TabB(Bench bench) => new Form_ISO14443B(bench.Join<ClassLANRELIX_ISO14443B>());
        static Form TabFelica(Bench bench) => new Form_FELICA(bench.Join<ClassLANRELIX_FELICA>());

        [Fact]
        public void Iso14443BCheckedSequenceSelectsDeselectsAndSendsRawFrames()
        {
            Form tab = TabB(new Bench());
            // The transparent commands take their frames from these boxes, so the boxes are filled
            // before the run; the HLTB frame carries 3A5C9107, the PUPI the ATQB below reports.
            Get<TextBox>(Cmd(tab, "B_TransparentWithCRC"), "Textbox_TxRF").Text = "05 00 08";                // WUPB
            Get<TextBox>(Cmd(tab, "B_TransparentWithoutCRC"), "Textbox_TxRF").Text = "50 3A5C9107 3378";   // HLTB + CRC_B
            // Commands run in the order listed, so ATTRIB, Deselect and the raw frames follow the
            // request that found the card.
            RunChecked(tab, "B_Request", "B_ATTRIB", "B_Deselect", "B_TransparentWithCRC", "B_TransparentWithoutCRC");

            string atqb = Resp(Cmd(tab, "B_Request"));
            Assert.Contains("PUPI> 3A5C9107", atqb);
            Assert.Contains("App Data> 106B3101", atqb);
            Assert.Contains("ProtocalInfo> 118185", atqb);
            // Worked from the protocol bytes above: the upper nibble of 81 is 8, which ISO14443-3
            // maps to a 256-byte frame.
            Assert.Contains("MaxFrameSize = Size256bytes", atqb);
            Assert.Contains("MBLI_CID> 10", Resp(Cmd(tab, "B_ATTRIB")));
            foreach (string name in new[] { "B_Deselect", "B_TransparentWithCRC", "B_TransparentWithoutCRC" })
                Assert.Equal("Response> 01 - Resp OK\n", Resp(Cmd(tab, name)));
        }

        [Fact]
        public void Iso14443BHaltTakesTheSavedPupiAndAHaltedCardOnlyWakesUp()
        {
            Form tab = TabB(new Bench());
            Assert.Contains("PUPI> 3A5C9107", RunSingle(tab, "B_Request"));
            Form halt = Cmd(tab, "B_Halt");
            Get<CheckBox>(halt, "checkBox_LoadSavedPUPI").Checked = false;
            Get<TextBox>(halt, "Textbox_SendPUPI").Text = "3A5C9108";
            // 3A5C9108 differs from the card's PUPI in the last digit, so nothing answers and only
            // the Err line shows.
            Assert.Equal("Response> 00 - Resp Err\n", RunSingle(tab, "B_Halt"));
            // The text box still holds the wrong PUPI, so the OK that follows shows the halt took
            // the PUPI saved by the earlier request.
            Get<CheckBox>(halt, "checkBox_LoadSavedPUPI").Checked = true;
            Assert.Equal("Response> 01 - Resp OK\n", RunSingle(tab, "B_Halt"));
            // A halted card ignores a request but answers a wake-up with the same PUPI.
            Assert.Equal("Response> 00 - Resp Err\n", RunSingle(tab, "B_Request"));
            Assert.Contains("PUPI> 3A5C9107", RunSingle(tab, "B_WakeUp"));
        }

        [Fact]
        public void Iso14443BSpeedReadsBackWhatWasSetAndSetupResetsIt()
        {
            Bench bench = new Bench();
            Form tab = TabB(bench);
            // 3 and 1 differ, so a read-back with TX and RX swapped would fail.
            Get<ComboBox>(tab, "comboBox_SpeedTX_WR").SelectedIndex = 3;
            Get<ComboBox>(tab, "comboBox_SpeedRX_WR").SelectedIndex = 1;
            Click(tab, "button_Set_ConfigSpeed_Click");
            Click(tab, "button_Get_ConfigSpeed_Click");
            Assert.Equal(new[] { 3, 1 }, new[] { Get<ComboBox>(tab, "comboBox_SpeedTX_RD").SelectedIndex, Get<ComboBox>(tab, "comboBox_SpeedRX_RD").SelectedIndex });
            // The read-back after Setup comes from the reader, so index 0 on both shows Setup
            // reset the reader's speeds, not only the boxes.
            Click(tab, "button_Setup_Click");
            Click(tab, "button_Get_ConfigSpeed_Click");
            Assert.Equal(new[] { 0, 0 }, new[] { Get<ComboBox>(tab, "comboBox_SpeedTX_RD").SelectedIndex, Get<ComboBox>(tab, "comboBox_SpeedRX_RD").SelectedIndex });
            Assert.Equal(3, Get<ClassLANRELIX_ISO14443B>(tab, "LANRELIX_ISO14443B").ComboBox_RF_Power.SelectedIndex);
        }

        [Fact]
        public void AnAfiThatIsNotHexSendsNothing()
        {
            Bench bench = new Bench();
            Form request = Cmd(TabB(bench), "B_Request");
            Get<TextBox>(request, "Textbox_AFI").Text = "G1";
            // Run is reached by reflection since Cmd hands back a plain Form; a 0 result and an
            // empty log show the non-hex AFI stopped the command before any frame went out.
            Assert.Equal(0, (int)request.GetType().GetMethod("Run").Invoke(request, null));
            Assert.Equal("", bench.Log.Text);
        }

        [Fact]
        public void FelicaPollingShowsEachCardAndTheSequenceStopsAtACollision()
        {
            Form tab = TabFelica(new Bench());
            Form polling = Cmd(tab, "C_Polling");
            Form raw = Cmd(tab, "C_TransparentWithCRC");
            // 0A is the frame length: the length byte, command 04 and the 8-byte IDm
            // 012E4CD3110A8B01 make ten bytes.
            Get<TextBox>(raw, "Textbox_TxRF").Text = "0A 04 012E4CD3110A8B01";   // Request Response to the first card
            RunChecked(tab, "C_Polling", "C_TransparentWithCRC");
            Assert.Contains("SubResp> 00 - Resp Err", Resp(polling));                // both cards in the one slot
            // The checked run stopped at the failed polling, so the raw command never ran and
            // shows nothing.
            Assert.Equal("", Resp(raw));

            Get<ComboBox>(polling, "Combobox_Time_Slot").SelectedIndex = 2;          // 4 slots
            Get<TextBox>(polling, "textBox_Reserved").Text = "01";                   // ask for the system code
            RunChecked(tab, "C_Polling", "C_TransparentWithCRC");
            // Each UID field is 16 bytes, the card's IDm then its PMm; slot 1's IDm is the one the
            // raw frame addresses, so its Request Response now gets OK.
            Assert.Contains("slot 1\nSubResp> 01 - SubResp OK\nUID> 012E4CD3110A8B0103014B024F4993FF\nSystem Code> 0003", Resp(polling));
            Assert.Contains("slot 2\nSubResp> 01 - SubResp OK\nUID> 02FE00112233440200F1000000014300\nSystem Code> 12FC", Resp(polling));
            Assert.Equal("Response> 01 - Resp OK\n", Resp(raw));
        }

        [Fact]
        public void FelicaSetupAndSpeedsExchangeWithTheReader()
        {
            Bench bench = new Bench();
            Form tab = TabFelica(bench);
            Click(tab, "button_Setup_Click");
            Click(tab, "button_Set_ConfigSpeed_Click");
            Click(tab, "button_Get_ConfigSpeed_Click");
            // Splitting on the marker gives one piece more than there are markers, so three
            // exchanges give four pieces and the count 3.
            Assert.Equal(3, bench.Log.Text.Split(new[] { "Complete Communicate!" }, StringSplitOptions.None).Length - 1);
            Assert.Equal(0, Get<ComboBox>(tab, "comboBox_SpeedTX_RD").SelectedIndex);
            Assert.Equal(3, Get<ClassLANRELIX_FELICA>(tab, "LANRELIX_FELICA").ComboBox_RF_Power.SelectedIndex);
        }
    }
}
