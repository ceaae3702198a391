/*
 * Builds and sends one 16-slot inventory command and shows its result. Run reads the flag check
 * boxes and the AFI, mask length and mask value text boxes, turns them into command bytes through
 * the shared ClassLANRELIX_ISO15693 object, and sends them with PollingCmd. It then writes the
 * link status to that object's log box and the decoded reply to this form's response box.
 * SetClassLANRELIX_ISO15693 must be called before Run. Run returns 1 only when every reported slot
 * answered OK.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class Form_ISO15693_Inventory16Slot : Form
    {
        /// <summary>
        /// Shared protocol helper. It is null until SetClassLANRELIX_ISO15693 is called, and Run
        /// uses it without checking.
        /// </summary>
        ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        public Form_ISO15693_Inventory16Slot()
        {
            InitializeComponent();
            // The check box already starts unchecked, so setting it to false raises no
            // CheckedChanged event. The handler is therefore called directly to hide the AFI label
            // and text box at startup.
            Checkbox_AFI.Checked = false;
            Checkbox_AFI_CheckedChanged(null, null);
        }

        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        /// <summary>
        /// Returns 1 on full success. It returns 0 when an input fails to parse, the mask is too
        /// long, the reply carries an error code or any slot reports an error. When PollingCmd
        /// fails, its own status (0 or negative) is passed straight back.
        /// </summary>
        public int Run()
        {
            UInt16 cmdCF_code = 0;
            Byte[] cmdCF_dat = new Byte[256];
            int cmdCF_dat_len = 0;

            UInt16 respCF_code = 0;
            Byte[] respCF_dat = new Byte[256];
            int respCF_dat_len = 0;

            int status;

            // for inventory mode
            Byte InvMode = 0x00;
            Byte AFIvalue = 0;

            // for inventory mask
            Byte MaskLen = 0;
            Byte[] MaskValue = new Byte[8];
            int MaskLen_buffer = 0;

            // Clearing and repainting before the blocking call leaves no stale reply on screen
            // while the command runs.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // get the value of INV mode
            LANRELIX_ISO15693.ASTFUNC_CONV_InventoryMode(Checkbox_RFU_Flag.Checked,
                                                    Checkbox_Option_Flag.Checked,
                                                    Checkbox_ProtoExtFlag.Checked,
                                                    Checkbox_AFI.Checked,
                                                    ref InvMode);

            // resolve the AFI Value            
            status = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_AFI.Text.PadLeft(2,'0'), ref AFIvalue);
            // The AFI text is parsed even when the AFI check box is off and the box is hidden.
            // Empty text pads to "00", so it normally still parses.
            if (status != 1)
            {
                return 0;
            }

            // resolve the Mask info
            status = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_MarkLen.Text.PadLeft(2, '0'), ref MaskLen);
            if (status != 1)
            {
                return 0;
            }
            // The number of bytes parsed from the mask text is written to MaskLen_buffer. It is
            // used below to bound MaskLen.
            status = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_MarkValue.Text, ref MaskValue, ref MaskLen_buffer);
            if (status == 0)
            {
                return 0;
            }
            if (status == -1)
            {
                return 0;
            }
            // MaskLen counts bits, and the mask value supplies eight bits per parsed byte. For
            // example, with 2 parsed bytes, MaskLen 16 passes and 17 shows the warning and stops
            // before anything is sent.
            if (MaskLen > (MaskLen_buffer * 8))
            {
                MessageBox.Show("MaskLen over length of MaskValue!", "Warnning", MessageBoxButtons.OK);
                return 0;
            }

            // make protcal       
            LANRELIX_ISO15693.TYPESTD_Inventory16Slot_CONVTX(InvMode,
                                                        AFIvalue,
                                                        MaskLen,
                                                        MaskValue,
                                                        ref cmdCF_code, ref cmdCF_dat, ref cmdCF_dat_len);

            // send cmd & show response
            status = LANRELIX_ISO15693.PollingCmd(cmdCF_code, cmdCF_dat, cmdCF_dat_len, ref respCF_code, ref respCF_dat, ref respCF_dat_len);
            switch (status)
            {
                case 1: LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                case 0: LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                case -1: LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n"; break;
                case -2: LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case -3: LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
            }
            // Moving the caret to the end and scrolling keeps the newest log line in view.
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();
            // On a link failure the response box stays empty and no reply byte is read.
            if (status != 1)
            {
                return status;
            }

            // resolve response
            string text = "";
            // A first reply byte of 0x01 means the reader accepted the command. Only then is the
            // rest of the reply parsed into slot records.
            if (respCF_dat[0] == 0x01)
            {
                Int16 SlotMap = 0;
                // There is one record per slot. Each is created up front so the parser can fill
                // them by index.
                SubPck_Inventory16Slot[] Subresp = new SubPck_Inventory16Slot[16]{
                    new SubPck_Inventory16Slot(),
                    new SubPck_Inventory16Slot(),
                    new SubPck_Inventory16Slot(),
                    new SubPck_Inventory16Slot(),
                    new SubPck_Inventory16Slot(),
                    new SubPck_Inventory16Slot(),
                    new SubPck_Inventory16Slot(),
                    new SubPck_Inventory16Slot(),
                    new SubPck_Inventory16Slot(),
                    new SubPck_Inventory16Slot(),
                    new SubPck_Inventory16Slot(),
                    new SubPck_Inventory16Slot(),
                    new SubPck_Inventory16Slot(),
                    new SubPck_Inventory16Slot(),
                    new SubPck_Inventory16Slot(),
                    new SubPck_Inventory16Slot(),
                };
                int i;
                Byte IsAnyError = 0;

                // do parsing INV response at OK case
                status = LANRELIX_ISO15693.TYPESTD_Inventory16Slot_CONVRX_OK(respCF_dat,
                                                                        respCF_dat_len,
                                                                        ref SlotMap,
                                                                        ref Subresp);
                if (status == 1)
                {
                    text = "Response> 01 - Resp OK\r\n";
                    // resolve each subpacket
                    for (i = 0; i < 16; i++)
                    {
                        // Bit i of SlotMap marks slot i as present. For example, SlotMap 0x0005
                        // prints only slots 0 and 2; slots with a clear bit are skipped silently.
                        if ((SlotMap & (1 << i)) != 0)
                        {
                            text += "-------------------------------------------\r\n";
                            text += "slot " + i.ToString() + "\r\n";
                            // A sub-response of 0x01 carries the tag's DSFID and an 8-byte UID.
                            // Any other code prints the error bytes, and their count comes from
                            // ErrDatalen.
                            if (Subresp[i].SubResp == 0x01)
                            {
                                text += "SubResp> 01 - SubResp OK\r\n";
                                text += "DSFID> " + Convert.ToString(Subresp[i].DSFID, 16).ToUpper().PadLeft(2, '0') + "\r\n";
                                text += "UID> " + BitConverter.ToString(Subresp[i].UID8Bytes, 0, 8).Replace("-", "") + "\r\n";
                            }
                            else
                            {
                                text += "SubResp> " + Convert.ToString(Subresp[i].SubResp, 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                                text += "Err Data> " + BitConverter.ToString(Subresp[i].ErrData,0,Subresp[i].ErrDatalen).Replace("-", "") + "\r\n";
                                IsAnyError |= 1;
                            }
                        }
                    }
                    // A single failed slot turns the whole run into 0, even when other slots
                    // answered OK.
                    if (IsAnyError == 1)
                    {
                        status = 0;
                    }
                    else
                    {
                        status = 1;
                    }
                }
                else
                {
                    // The reader reported OK, but the parser rejected the layout, so the run
                    // counts as failed.
                    text = "Response> 01 - Resp OK\r\n";
                    text += "But Wrong Data format\r\n";
                    status = 0;
                }
            }
            else
            {
                // The status byte is printed as two upper-case hex digits and the remaining bytes
                // follow as one hex string. For example, a 3-byte reply 02 0F 10 shows "Response>
                // 02 - Resp Err" and "Err Data> 0F10".
                text = "Response> " + Convert.ToString(respCF_dat[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (respCF_dat_len > 1)
                {
                    text += "Err Data> " + BitConverter.ToString(respCF_dat, 1, respCF_dat_len - 1).Replace("-", "") + "\r\n";
                }
                status = 0;
            }
            richTextBox_Resp.Text = text;
            richTextBox_Resp.Refresh();

            return status;
        }

        /// <summary>
        /// Shows the AFI input only while AFI is enabled. The sender and event arguments are not
        /// used, which is why the constructor can pass null.
        /// </summary>
        private void Checkbox_AFI_CheckedChanged(object sender, EventArgs e)
        {
            if (Checkbox_AFI.Checked)
            {
                label_AFIvalue.Visible = true;
                Textbox_AFI.Visible = true;
            }
            else
            {
                label_AFIvalue.Visible = false;
                Textbox_AFI.Visible = false;
            }
        }


    }
}
