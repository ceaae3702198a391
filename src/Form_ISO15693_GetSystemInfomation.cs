/*
 * Runs one ISO15693 Get System Information exchange and shows the decoded answer. Run can first
 * copy the UID saved on the shared ClassLANRELIX_ISO15693 object into the UID box. It then builds
 * the request flag byte from the three check boxes and the operation mode, parses the UID, sends
 * the frame with PollingCmd and logs the outcome. On an OK status it prints the info flags, the
 * UID split into manufacturer and serial, and only the optional fields whose flag bits are set.
 * The mode combo's handler shows the UID box only in Address Mode.
 */
using System;
using System.Windows.Forms;


namespace WindowsApplication1
{
    //----------------------------------------------------------
    public partial class Form_ISO15693_GetSystemInfomation : Form
    {
        /// <summary>
        /// Shared protocol helper set through SetClassLANRELIX_ISO15693. It must be set before Run;
        /// it also supplies SaveUID and the log box.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;


        //----------------------------------------------------------
        public Form_ISO15693_GetSystemInfomation()
        {
            InitializeComponent();
            // Changing the index from -1 to 0 raises SelectedIndexChanged, so the UID label and
            // box start hidden.
            ComboBox_OptMode.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;

        }

        //-----------------------------------------------------------
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;

        }

        //---------------------------------------------------------------
        public int Run()
        {
            UInt16 Tx_CmdCode = 0;
            byte[] Tx_FrameBuff = new byte[256];
            int Tx_FrameLen = 0;

            UInt16 Rx_CmdCode = 0;
            byte[] Rx_FrameBuff = new byte[256];
            int Rx_FrameLen = 0;

            int Result;

            byte Send_Flag = 0;

            byte[] Send_UID = new byte[8];
            int SendUID_Cnt = 0;




            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            //check if load UID
            if (checkBox_LoadSavedUID.Checked)
            {
                // Replaces whatever was typed, so the parse below uses the saved UID and the box
                // shows what was actually sent.
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            }


            //------------------
            //make Request_Flag
            //------------------
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked,
                                                        Checkbox_Option_Flag.Checked,
                                                        Checkbox_ProtoExtFlag.Checked,
                                                        (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex,
                                                        ref Send_Flag);

            // The UID text is parsed in every operation mode, even while its box is hidden. A
            // result of 0 or -1 ends Run with 0 before anything is sent or logged.
            Result = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref Send_UID, ref SendUID_Cnt);
            if (Result == 0)
            {
                //Index_UID error;
                return 0;
            }
            else if (Result == -1)
            {
                //not Byte alignment
                return 0;
            }


            // The request is built from the flag byte and the 8-byte UID buffer, whatever mode was
            // chosen.
            LANRELIX_ISO15693.TYPESTD_GetSystemInfomation_CONVTX(Send_Flag,
                                      Send_UID,
                                      ref Tx_CmdCode, ref Tx_FrameBuff, ref Tx_FrameLen);


            // Same return codes as the switch below. Results other than 1 are returned after
            // logging and leave the response box empty.
            Result = LANRELIX_ISO15693.PollingCmd(Tx_CmdCode, Tx_FrameBuff, Tx_FrameLen,
                                     ref Rx_CmdCode, ref Rx_FrameBuff, ref Rx_FrameLen);

            switch (Result)
            {
                case 1: LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                case 0: LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                case -1: LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n"; break;
                case -2: LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case -3: LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
            }

            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();


            if (Result != 1)
            {
                return Result;
            }


            //==================
            //Analyze Response
            //==================

            string PollingStr;
            PollingStr = "";

            // Status byte 1 means OK; any other value is dumped as an error.
            if (Rx_FrameBuff[0] == 1)
            {
                byte Info_Flag;
                byte[] F_UID;
                byte DSFID;
                byte AFI;
                byte[] VICCmemSize;
                byte ICRef;



                // Placeholders so these locals can be passed by ref.
                Info_Flag = 0;
                F_UID = new byte[8];
                DSFID = 0;
                AFI = 0;
                VICCmemSize = new byte[2];
                ICRef = 0;

                byte F_VendorD = 0;
                byte[] F_UIDS = new byte[6];


                Result = LANRELIX_ISO15693.TYPESTD_GetSystemInfomation_CONVRX_OK(Rx_FrameBuff,
                                                          Rx_FrameLen,
                                                          ref Info_Flag,
                                                          ref F_UID,
                                                          ref DSFID,
                                                          ref AFI,
                                                          ref VICCmemSize,
                                                          ref ICRef);
                if (Result == 1)
                {
                    PollingStr = "Response> 01 - Resp OK\r\n";


                    // Each set bit names a field that is present, so for example 0x0B prints "0B -
                    // DSFID AFI ICRef".
                    PollingStr += "InfoFlag> " + Convert.ToString(Info_Flag, 16).ToUpper().PadLeft(2, '0') + " - ";
                    if ((Info_Flag & 0x01) != 0)
                        PollingStr += "DSFID ";
                    if ((Info_Flag & 0x02) != 0)
                        PollingStr += "AFI ";
                    if ((Info_Flag & 0x04) != 0)
                        PollingStr += "VICCmemSize ";
                    if ((Info_Flag & 0x08) != 0)
                        PollingStr += "ICRef ";
                    PollingStr += "\r\n";

                    PollingStr += "UID> " + BitConverter.ToString(F_UID, 0, 8).Replace("-", "") + "\r\n";


                    // Splits the 8-byte UID into a manufacturer byte and a 6-byte serial number.
                    LANRELIX_ISO15693.ASTFUNC_CONV_UID(F_UID,
                                                  ref F_VendorD,
                                                  ref F_UIDS);

                    PollingStr += "    Manufacturer Code = " + Convert.ToString(F_VendorD, 16).ToUpper().PadLeft(2, '0') + "\r\n";
                    PollingStr += "    Serial Number = " + BitConverter.ToString(F_UIDS, 0, 6).Replace("-", "") + "\r\n";





                    // Each optional field is printed only when its Info_Flag bit is set; the
                    // decoded value of an absent field is ignored.
                    if ((Info_Flag & 0x01) != 0)
                        PollingStr += "DSFID> " + Convert.ToString(DSFID, 16).ToUpper().PadLeft(2, '0') + "\r\n";
                    if ((Info_Flag & 0x02) != 0)
                        PollingStr += "AFI> " + Convert.ToString(AFI, 16).ToUpper().PadLeft(2, '0') + "\r\n";
                    if ((Info_Flag & 0x04) != 0)
                    {
                        byte F_BlockSize = 0;
                        byte F_NumOfBlocks = 0;

                        PollingStr += "VICC_mem_size> " + BitConverter.ToString(VICCmemSize, 0, 2).Replace("-", "") + " - ";


                        // Turns the 2 memory-size bytes into a block size and a block count, each
                        // printed as two hex digits.
                        LANRELIX_ISO15693.ASTFUNC_CONV_VICCMemSize(VICCmemSize,
                                                             ref F_BlockSize,
                                                             ref F_NumOfBlocks);


                        PollingStr += "BlockSize = " + Convert.ToString(F_BlockSize, 16).ToUpper().PadLeft(2, '0') + ", ";
                        PollingStr += "NumOfBlocks = " + Convert.ToString(F_NumOfBlocks, 16).ToUpper().PadLeft(2, '0');
                        PollingStr += "\r\n";

                    }
                    if ((Info_Flag & 0x08) != 0)
                        PollingStr += "ICRef> " + Convert.ToString(ICRef, 16).ToUpper().PadLeft(2, '0') + "\r\n";

                    Result = 1;
                }
                else
                {
                    PollingStr = "Response> 01 - Resp OK\r\n";
                    PollingStr += "But Wrong Data format\r\n";

                    // The status said OK, but the decoder rejected the payload, so Run returns 0.
                    Result = 0;

                }



            }
            else
            {
                // Shows the status byte in hex and, if there is more than one byte, the rest as
                // "Err Data".
                PollingStr = "Response> " + Convert.ToString(Rx_FrameBuff[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (Rx_FrameLen > 1)
                    PollingStr += "Err Data> " + BitConverter.ToString(Rx_FrameBuff, 1, Rx_FrameLen - 1).Replace("-", "") + "\r\n";

                Result = 0;
            }


            richTextBox_Resp.Text = PollingStr;
            richTextBox_Resp.Refresh();

            return Result;

        }

        //--------------------------------------------------
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 1 ("Address Mode") shows the UID input. Non Address and Select Mode hide
            // it, though Run still parses its text.
            if (ComboBox_OptMode.SelectedIndex == 1)
            {
                label_UID.Visible = true;
                Textbox_SendUID.Visible = true;
            }
            else
            {
                label_UID.Visible = false;
                Textbox_SendUID.Visible = false;
            }
        }

    }
}
