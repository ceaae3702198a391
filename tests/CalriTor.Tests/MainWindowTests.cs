/*
 * Exercises Form1's menus, buttons and status bar with its link's raw polling function swapped for
 * one that records each outgoing frame in sent. That function then answers the frame from a Reader
 * object in the same process. Results are read back from Form1's controls, its communication log
 * box and the Reader's properties, so each test shows a command both went out and took effect.
 * ClosingDialogs records and closes any modal window a step opens. One test instead opens a real
 * serial line served by socat over a pty to cover the port menus.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ReaderStandIn;
using WindowsApplication1;
using Xunit;

namespace CalriTor.Tests
{
    /// <summary>
    /// The main window's jobs, through Form1 as Program creates it, with its link answered by the
    /// reader stand-in in place of the serial port.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with its own form,
        /// reader and sent list.
        /// </summary>
        readonly Form1 form = new Form1();
        readonly Reader reader = new Reader();
        readonly List<byte[]> sent = new List<byte[]>();
        readonly RichTextBox log;

        public MainWindowTests()
        {
            // The delegate gets the frame and its length and must fill rx and m by reference; both
            // are passed on to the Reader's Polling, whose result it returns.
            form.Commu1.SetRawPollingFunction((byte[] tx, int n, ref byte[] rx, ref int m) =>
            {
                // Only the first n bytes are the frame, so just those are copied into a new array
                // before the Reader sees tx.
                sent.Add(tx.Take(n).ToArray());
                return reader.Polling(tx, n, ref rx, ref m);
            });
            log = Get<RichTextBox>("richTextBox_CommLog");
        }

        T Get<T>(string name) => Ui.Get<T>(form, name);
        void Click(string handler) => Ui.Click(form, handler);

        void Type(string box, string text)
        {
            // Text is set by reflection because TextBox and ToolStripTextBox share no base type
            // declaring Text, and tests type into both.
            object item = Get<object>(box);
            item.GetType().GetProperty("Text").SetValue(item, text);
        }

        /// <summary>
        /// Runs the action while a timer closes each modal window it opens (About, firmware
        /// version, message boxes) and returns the texts each one showed.
        /// </summary>
        static List<string> ClosingDialogs(Action action)
        {
            List<string> shown = new List<string>();
            // This is the Windows Forms timer, so Tick runs on the UI thread inside the modal loop
            // that action is blocked in; every 200 ms it records and closes each modal form then
            // open.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // The non-public msgbox_text field is read only when the dialog type has one;
                    // otherwise the middle part is empty, giving title|message|control texts.
                    FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    shown.Add(dialog.Text + "|" + (message == null ? "" : message.GetValue(dialog)) + "|"
                        + string.Join("|", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                    dialog.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return shown;
        }

        [Fact]
        public void OpensWithItsTabsAndMenusAndAboutShowsTitleAndVersion()
        {
            form.Show();   // runs Form1_Load, whose Windows-only port detection must not throw here
            try
            {
                Assert.Equal(5, Get<TabControl>("tabControl1").TabCount);
                Assert.Equal(6, Get<MenuStrip>("menuStrip1").Items.Count);
                List<string> shown = ClosingDialogs(() => Click("aboutToolStripMenuItem_Click"));
                Assert.Single(shown);
                Assert.Contains(form.Text, shown[0]);
                Assert.Contains("1.0.0", shown[0]);
            }
            finally { form.Close(); }
        }

        /// <summary>
        /// The stand-in served by socat on a pty linked as a /dev/ttyUSB port, which a new Form1
        /// lists under OPEN PORT and opens from there (needs root and ptyfix.so, as the README's
        /// test command gives).
        /// </summary>
        [Fact]
        public void OpenPortOpensTheListedLineCommandsGoThroughItAndClosePortClearsTheStatusBar()
        {
            const string link = "/dev/ttyUSB57";
            // socat makes a pty, links it at the ttyUSB path and runs the Reader assembly under
            // mono on its far side, so the form can list and open it as a serial port.
            Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + link + " \"EXEC:mono " + typeof(Reader).Assembly.Location + "\"") { UseShellExecute = false });
            Form1 main = null;
            try
            {
                // Waits up to 100 × 50 ms, five seconds, for socat to create the link, and only
                // then builds the form so the port is there to be listed.
                for (int i = 0; i < 100 && !File.Exists(link); i++)
                    System.Threading.Thread.Sleep(50);
                main = new Form1();
                // Single fails the test if the link is not listed, or is listed more than once.
                ToolStripItem item = Ui.Get<ToolStripMenuItem>(main, "oPENPORTToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Single(p => p.Text == link);
                List<string> shown = ClosingDialogs(() => Ui.Click(main, "oPENPORTToolStripMenuItem_DropDownItemClicked", new ToolStripItemClickedEventArgs(item)));
                Assert.True(shown.Count == 0, "Cannot Open Serial Port: run the tests with stubs/ptyfix/ptyfix.so preloaded (README)");
                Assert.Equal("Open " + link, Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusLabel_COMPORT").Text);
                Assert.Equal("115200", Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusLabel_BaudRate").Text);

                Ui.Click(main, "button_On_Field_Click");
                // The field-on command's code comes back with 01 in the data box after crossing
                // the pty both ways.
                Assert.Equal("0030", Ui.Get<TextBox>(main, "textBox_RXCmd").Text);
                Assert.Equal("01", Ui.Get<TextBox>(main, "textBox_RXDataPck").Text);
                Assert.Contains("Rx00_50> 0030 01", Ui.Get<RichTextBox>(main, "richTextBox_CommLog").Text);
                Assert.Contains("Complete Communicate!", Ui.Get<RichTextBox>(main, "richTextBox_CommLog").Text);

                Ui.Click(main, "cLOSEPORTToolStripMenuItem_Clicked");
                // Joining the two labels checks that both are empty in one assert.
                Assert.Equal("", Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusLabel_COMPORT").Text + Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusLabel_BaudRate").Text);
            }
            finally
            {
                // The port is closed before socat is killed; File.Delete does not throw if the
                // link is already gone.
                if (main != null) main.Serial1.close();
                socat.Kill();
                socat.WaitForExit();
                File.Delete(link);
            }
        }

        [Fact]
        public void SeqNumAndDevIdBoxesSetTheFramesSentAndBadHexWarns()
        {
            Type("toolStripTextBox_SeqNum", "3C");
            Type("toolStripTextBox_DevID", "07");
            Click("button_Reset_Reader_Click");
            // Frames are laid out as AA, two length bytes, the sequence number, the device id,
            // then the two-byte command, so offsets 3 and 4 hold 3C and 07; the log tag puts the
            // device id first, as 07_3C.
            Assert.Equal(new byte[] { 0x3C, 0x07 }, sent[0].Skip(3).Take(2));
            Assert.Contains("Tx07_3C> 0020", log.Text);
            Assert.Contains("Rx07_3C> 0020 01", log.Text);
            Click("SET_INIT_SEQNUM_ToolStripMenuItem_Click");
            // After the click the box reads 3D, one past the 3C the reset frame carried.
            Assert.Equal("3D", Get<ToolStripTextBox>("toolStripTextBox_SeqNum").Text);

            // The warning opens as soon as the box text changes, and the device id used for
            // sending stays 07.
            List<string> shown = ClosingDialogs(() => Type("toolStripTextBox_DevID", "G1"));
            Assert.Single(shown);
            Assert.Contains("DevID not correct !", shown[0]);
            Assert.Equal(0x07, form.Commu1.DevID_Tx);
        }

        [Fact]
        public void GetFwVersionShowsTheStandInsVersion()
        {
            reader.FirmwareVersion = new byte[] { 3, 17 };
            List<string> shown = ClosingDialogs(() => Click("gETFWVERSIONToolStripMenuItem_Click"));
            Assert.Single(shown);
            // Each version byte shows in decimal, padded to width 3 and joined by a dot: 3 as "
            // 3" and 17 as " 17".
            Assert.Contains("  3. 17", shown[0]);
            Assert.Contains("Complete Communicate!", log.Text);
        }

        [Fact]
        public void GeneralReaderCommandsReachTheStandIn()
        {
            ComboBox level = Get<ComboBox>("comboBox_RF_Power_Level");
            Click("button_Off_Field_Click");
            Assert.False(reader.FieldOn);
            Click("button_On_Field_Click");
            Assert.True(reader.FieldOn);
            level.SelectedIndex = 1;
            Click("button_RF_Power_Level_Click");
            Assert.Equal(1, reader.RfPowerLevel);
            Click("button_Off_Field_Click");
            Click("button_Reset_Reader_Click");
            // Reset puts power back to 3 and the field on, and the form's power box follows.
            Assert.Equal(3, reader.RfPowerLevel);
            Assert.True(reader.FieldOn);
            Assert.Equal(3, level.SelectedIndex);
            // Bytes 5 and 6 hold the command code; the five frames follow the five clicks, so
            // off-field is 0031 both times, on-field 0030, power level 0024 and reset 0020.
            Assert.Equal(new ushort[] { 0x31, 0x30, 0x24, 0x31, 0x20 }, sent.Select(f => (ushort)(f[5] << 8 | f[6])));
            Assert.Equal(5, log.Text.Split(new[] { "Complete Communicate!" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void RawPacketSendsFramedAndUnframedLogsInBothModesAndClears()
        {
            reader.FirmwareVersion = new byte[] { 0x0A, 0x0B };
            Type("textBox_TXCmd", "0004");
            Click("button_SendPck_Click");
            Assert.Equal("0004", Get<TextBox>("textBox_RXCmd").Text);
            // The answer data is 01 followed by the firmware bytes 0A 0B set above.
            Assert.Equal("010A0B", Get<TextBox>("textBox_RXDataPck").Text);
            Assert.Contains("Tx00_50> 0004", log.Text);

            Get<CheckBox>("checkBox1").Checked = true;
            Click("button_SendPck_Click");
            // With checkBox1 ticked the log shows whole frames: length 00 04 counts sequence 51,
            // device 00 and command 00 04, and the answer's 00 07 adds 01 0A 0B; the sequence is
            // 51 because the earlier send used 50.
            Assert.Contains("Tx> AA 00 04 51 00 00 04 51", log.Text);
            Assert.Contains("Rx> AA 00 07 51 00 00 04 01 0A 0B 52", log.Text);

            Get<CheckBox>("checkBox_EncapPck").Checked = false;
            // With encapsulation off the data box goes out as a finished frame: length 00 05
            // covers sequence 20, device 00, command 0024 and power 02, and the answer comes back
            // whole with spaces dropped.
            Type("textBox_TXDataPck", "AA 00 05 20 00 00 24 02 03");
            Click("button_SendPck_Click");
            Assert.Equal(2, reader.RfPowerLevel);
            Assert.Equal("AA0005200000240100", Get<TextBox>("textBox_RXDataPck").Text);
            Assert.Contains("Complete Communicate!", log.Text);

            Click("button_ClearPck_Click");
            Assert.All(new[] { "textBox_TXCmd", "textBox_TXDataPck", "textBox_RXCmd", "textBox_RXDataPck" }, b => Assert.Equal("", Get<TextBox>(b).Text));
            Click("button_ClearLog_Click");
            Assert.Equal("", log.Text);
            SplitContainer split = Get<SplitContainer>("splitContainer1");
            form.Show();
            split.SplitterDistance = 300;
            Click("button_ReturnSize_Click");
            // ReturnSize moves the splitter from 300 back to 515.
            Assert.Equal(515, split.SplitterDistance);
            form.Close();
        }

        [Fact]
        public void SendRowsAAndBAndTheExtendedPanelSendThroughTheLink()
        {
            object extend = Get<object>("vFormExtendSendCmd");
            var rows = new[]
            {
                new { Owner = (object)form, Cmd = "textBox_TXCmd_A", Data = "textBox_TXDataPck_A", Send = "button_SendPck_A_Click", TxCmd = "0024", TxData = "01" },
                new { Owner = (object)form, Cmd = "textBox_TXCmd_B", Data = "textBox_TXDataPck_B", Send = "button_SendPck_B_Click", TxCmd = "0031", TxData = "" },
                new { Owner = extend, Cmd = "textBox_TXCmd", Data = "textBox_TXDataPck", Send = "button_SendPck_Click", TxCmd = "0001", TxData = "5A" },
            };
            // Rows A and B live on Form1 and the third row on the extended panel, yet each answer
            // lands in Form1's receive boxes and log.
            foreach (var row in rows)
            {
                Ui.Get<TextBox>(row.Owner, row.Cmd).Text = row.TxCmd;
                Ui.Get<TextBox>(row.Owner, row.Data).Text = row.TxData;
                Ui.Click(row.Owner, row.Send);
                Assert.Equal(row.TxCmd, Get<TextBox>("textBox_RXCmd").Text);
                Assert.Equal("01", Get<TextBox>("textBox_RXDataPck").Text);
                Assert.EndsWith("Complete Communicate!\n", log.Text.Replace("\r", ""));
            }
            // The three commands each took effect: 0024 with 01 set power 1, 0031 turned the field
            // off and 0001 with 5A set the device id.
            Assert.Equal(1, reader.RfPowerLevel);
            Assert.False(reader.FieldOn);
            Assert.Equal(0x5A, reader.DeviceId);
        }

        [Fact]
        public void ReaderConfTabSetsAndReadsBackTheDeviceId()
        {
            object conf = Get<object>("vForm_ReaderConf");
            Ui.Get<TextBox>(conf, "textBox_SetDevID").Text = "3B";
            Ui.Click(conf, "button_SetDeviceID_Click");
            Assert.Equal(0x3B, reader.DeviceId);
            Ui.Click(conf, "button_GetDeviceID_Click");
            Assert.Equal("3B", Ui.Get<TextBox>(conf, "textBox_GetDevID").Text);
        }

        [Fact]
        public void TxCmdThatIsNotFourHexDigitsIsRefusedAndNothingSent()
        {
            // Three digits fail the four-digit check, so a dialog opens and nothing reaches the
            // link or the log.
            Type("textBox_TXCmd_A", "123");
            List<string> shown = ClosingDialogs(() => Click("button_SendPck_A_Click"));
            Assert.Single(shown);
            Assert.Contains("Tx Cmd must have 4 digit!", shown[0]);
            Assert.Empty(sent);
            Assert.Equal("", log.Text);
        }
    }
}
