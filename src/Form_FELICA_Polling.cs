/*
 * Sends a FeliCa polling command built from the system code, reserved byte and time-slot count,
 * then shows the reply. SetClassLANRELIX_FELICA supplies the protocol object. Run converts the
 * text fields, has that object encode the request, exchanges it through PollingCmd, and logs the
 * transfer result to the object's shared TextBoxLog. It then decodes up to 16 slot sub-packets
 * into richTextBox_Resp. Run returns 1 only when the transfer succeeds, the status byte is 0x01
 * and every reported slot answered OK.
 */
using System;
using System.Windows.Forms;




namespace WindowsApplication1
{
    public partial class Form_FELICA_Polling : Form
    {
        /// <summary>
        /// Stays null until SetClassLANRELIX_FELICA is called; Run uses it without a check, so the
        /// setter must come first.
        /// </summary>
        private ClassLANRELIX_FELICA LANRELIX_FELICA = null;

        public void SetClassLANRELIX_FELICA(ClassLANRELIX_FELICA myLANRELIX_FELICA)
        {
            this.LANRELIX_FELICA = myLANRELIX_FELICA;
        }
        public int Run()
        {
            ushort pusTX_IDcode = 0;
            byte[] pbyTXData = new byte[256];
            int piTXLen = 0;

            ushort pusRX_IDcode = 0;
            byte[] pbyRXData = new byte[256];
            int piRXLen = 0;
            int ret = 1;
            string temp_str;
            ushort SystemCode = 0;
            byte Reseserd = 0;
            // Clearing and repainting at once keeps the previous reply from showing while the
            // blocking exchange below runs on the UI thread.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // Short input is left-padded, so "FF" becomes "00FF". A conversion result other than 1
            // makes Run return 0 before anything is sent or logged.
            ret = this.LANRELIX_FELICA.ConvertHexStr2Ushort(this.textBox_System_Code.Text.PadLeft(4, '0'), ref SystemCode);
            if (ret != 1) { return 0; }
            ret = this.LANRELIX_FELICA.ConvertHexStr2Byte(this.textBox_Reserved.Text.PadLeft(2, '0'), ref Reseserd);
            if (ret != 1) { return 0; }
            // The combo box index is cast directly to NumTimeSlot, so the list order 1, 2, 4, 8,
            // 16 must match that enum. The constructor selects index 0, so the cast never sees -1.
            this.LANRELIX_FELICA.TYPESTD_Polling_CONVTX(SystemCode, Reseserd, (ClassLANRELIX_FELICA.NumTimeSlot)this.Combobox_Time_Slot.SelectedIndex, ref pusTX_IDcode, ref pbyTXData, ref piTXLen);
            ret = this.LANRELIX_FELICA.PollingCmd(pusTX_IDcode, pbyTXData, piTXLen, ref pusRX_IDcode, ref pbyRXData, ref piRXLen);


            // Return codes other than 1, 0, -1, -2 and -3 add nothing to the log but are still
            // returned below.
            switch (ret)
            {
                case 1:
                    LANRELIX_FELICA.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_FELICA.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_FELICA.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_FELICA.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_FELICA.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            // Moving the caret to the end and scrolling keeps the newest log line in view.
            LANRELIX_FELICA.TextBoxLog.SelectionStart = LANRELIX_FELICA.TextBoxLog.Text.Length;
            LANRELIX_FELICA.TextBoxLog.ScrollToCaret();
            LANRELIX_FELICA.TextBoxLog.Refresh();

            // A failed transfer is passed back unchanged, leaving the response box empty.
            if (ret != 1)
            { return ret; }
            temp_str = "";
            // The first reply byte is the reader's status; 0x01 means the rest holds slot data.
            if (pbyRXData[0] == 0x01)
            {
                short flg_Sub = 0;
                // One entry per possible time slot, indexed by slot number and filled by
                // TYPESTD_Polling_CONVRX_OK.
                SubPck_Polling[] Temp_Sub = new SubPck_Polling[]  {
					new SubPck_Polling(),
					new SubPck_Polling(),
					new SubPck_Polling(),
					new SubPck_Polling(),
					new SubPck_Polling(),
					new SubPck_Polling(),
					new SubPck_Polling(),
					new SubPck_Polling(),
					new SubPck_Polling(),
					new SubPck_Polling(),
					new SubPck_Polling(),
					new SubPck_Polling(),
					new SubPck_Polling(),
					new SubPck_Polling(),
					new SubPck_Polling(),
					new SubPck_Polling(),};
                int i;
                byte NoResp = 0;
                ret = this.LANRELIX_FELICA.TYPESTD_Polling_CONVRX_OK(pbyRXData, piRXLen, ref flg_Sub, ref Temp_Sub);
                if (ret == 1)
                {
                    temp_str = "Response> 01 - Resp OK\r\n";
                    for (i = 0; i < 16; i++)
                    {
                        // Each set bit in flg_Sub marks a slot with data; for flg_Sub 0x0005 only
                        // slots 0 and 2 are printed.
                        if ((flg_Sub & (1 << i)) != 0)
                        {
                            temp_str += "-------------------------------------------\r\n";
                            temp_str += "slot " + i.ToString() + "\r\n";
                            if (Temp_Sub[i].SubResp == 0x01)
                            {
                                temp_str += "SubResp> 01 - SubResp OK\r\n";
                                temp_str += "UID> " + BitConverter.ToString(Temp_Sub[i].UID16Bytes, 0, 16).Replace("-", "") + "\r\n";
                                if (Temp_Sub[i].FlgSysCode == true)
                                {
                                    temp_str += "System Code> " + BitConverter.ToString(Temp_Sub[i].SysCode2Bytes, 0, 2).Replace("-", "") + "\r\n";
                                }
                            }
                            else
                            {
                                // A SubResp of 255 marks a sub-packet whose layout could not be
                                // parsed.
                                if (Temp_Sub[i].SubResp == 255)
                                {
                                    temp_str += "Data Wrong Format" + "\r\n";
                                    temp_str += "Err Data> " + BitConverter.ToString(Temp_Sub[i].ErrData, 0, (int)Temp_Sub[i].ErrDatalen).Replace("-", "") + "\r\n";
                                }
                                else
                                {
                                    temp_str += "SubResp> " + Convert.ToString(Temp_Sub[i].SubResp, 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                                    temp_str += "Err Data> " + BitConverter.ToString(Temp_Sub[i].ErrData, 0, (int)Temp_Sub[i].ErrDatalen).Replace("-", "") + "\r\n";
                                }
                                // Any reported slot that is not OK makes the whole run return 0,
                                // though the remaining slots are still printed.
                                NoResp |= 0x01;
                            }
                        }
                    }
                    if (NoResp == 0x01) { ret = 0; }
                    else { ret = 1; }
                }
                else
                {
                    temp_str = "Response> 01 - Resp OK\r\n";
                    temp_str += "But Wrong Data format\r\n";
                    ret = 0;
                }
            }
            else
            {
                // The status byte is printed as two uppercase hex digits, so 0x0A shows as "0A".
                // Bytes 1 to piRXLen-1 follow as error data.
                temp_str = "Response> " + Convert.ToString(pbyRXData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (piRXLen > 1) { temp_str += "Err Data> " + BitConverter.ToString(pbyRXData, 1, piRXLen - 1).Replace("-", "") + "\r\n"; }
                ret = 0;
            }

            richTextBox_Resp.Text = temp_str;
            richTextBox_Resp.Refresh();
            return ret;
        }
        public Form_FELICA_Polling()
        {
            InitializeComponent();
            this.Combobox_Time_Slot.SelectedIndex = 0;
        }
    }
}
