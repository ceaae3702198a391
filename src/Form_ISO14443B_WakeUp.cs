/*
 * Runs one ISO14443B wake-up exchange and shows the decoded answer. Run reads the AFI text and the
 * slot choice, builds the request frame through the shared ClassLANRELIX_ISO14443B object, sends
 * it with PollingCmd and appends the outcome to that object's log box. When the first response
 * byte is 1, it decodes the PUPI, application data and protocol info into readable lines;
 * otherwise it dumps the error bytes. If the Save PUPI box is ticked, it also stores the PUPI as
 * hex on the shared object. SetClassLANRELIX_ISO14443B must be called before Run.
 */
using System;
using System.Windows.Forms;


namespace WindowsApplication1
{
    //----------------------------------------------------------
    public partial class Form_ISO14443B_WakeUp : Form
    {
        /// <summary>
        /// Protocol helper shared with the caller and set through SetClassLANRELIX_ISO14443B. Run
        /// uses it to convert, build, send and decode frames, and to write to its log box. It stays
        /// null until that setter runs, so calling Run first throws.
        /// </summary>
        private ClassLANRELIX_ISO14443B LANRELIX_ISO14443B;

        //----------------------------------------------------------
        public Form_ISO14443B_WakeUp()
        {
            InitializeComponent();
            // Selects the first item, "1", so Run never casts an index of -1 into the slot enum.
            Combobox_NumOfSlots.SelectedIndex = 0;
            checkBox_SavePUPI.Checked = true;
        }

        //-----------------------------------------------------------
        public void SetClassLANRELIX_ISO14443B(ClassLANRELIX_ISO14443B myLANRELIX_ISO14443B)
        {
            LANRELIX_ISO14443B = myLANRELIX_ISO14443B;

        }
        //---------------------------------------------------------------
        public int Run()
        {
            UInt16 Tx_Cmd = 0;
            // Fixed 256-byte buffers passed by ref; the builder and PollingCmd fill them and
            // report the used length separately.
            byte[] Tx_FrameBuff = new byte[256];
            int Tx_FrameLen = 0;

            UInt16 Rx_Cmd = 0;
            byte[] Rx_FrameBuff = new byte[256];
            int Rx_FrameLen = 0;

            int Result;



            // Clears and repaints the old answer before the blocking exchange, so a failed run
            // leaves the box empty rather than showing the previous result.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();




            byte afi = 0;

            // An empty or one-digit entry is left-padded, so "A" becomes "0A" and "" becomes "00".
            // Any result other than 1 ends Run with 0 before anything is sent or logged.
            Result = LANRELIX_ISO14443B.ConvertHexStr2Byte(Textbox_AFI.Text.PadLeft(2, '0'), ref afi);
            if (Result != 1)
            {
                return 0;
            }

            // The combo's item index, not its text, becomes the slot enum, so items 1, 2, 4, 8, 16
            // map to enum values 0 to 4. Reordering the items changes what is sent.
            LANRELIX_ISO14443B.TYPESTD_B_WakeUp_CONVTX(afi,
                                                  (ClassLANRELIX_ISO14443B.NumOfSlot)Combobox_NumOfSlots.SelectedIndex,
                                                  ref Tx_Cmd,
                                                  ref Tx_FrameBuff,
                                                  ref Tx_FrameLen);




            // Each return code the switch below handles (1, 0, -1, -2, -3) gets its own log line.
            // Any other value adds nothing to the log.
            Result = LANRELIX_ISO14443B.PollingCmd(Tx_Cmd, Tx_FrameBuff, Tx_FrameLen,
                                    ref Rx_Cmd, ref Rx_FrameBuff, ref Rx_FrameLen);

            switch (Result)
            {
                case 1: LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                case 0: LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                case -1: LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!\r\n"; break;
                case -2: LANRELIX_ISO14443B.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case -3: LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
            }

            // Moves the caret to the end and scrolls, so the newest log line stays visible.
            // Refresh repaints now because Run blocks the UI thread.
            LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;
            LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443B.TextBoxLog.Refresh();



            // A failed exchange is returned unchanged, so the caller can get 0 or a negative code
            // here. The response box stays cleared.
            if (Result != 1)
            {
                return Result;
            }





            //Analyze Response
            string PollingStr;
            PollingStr = "";

            // The first response byte is a status: 1 means OK and leads to full decoding, while
            // any other value is shown as an error.
            if (Rx_FrameBuff[0] == 1)
            {
                byte[] PUPI;
                byte[] AppData;
                byte[] ProtocalInfo;


                // The sizes match what is printed below: 4 bytes for PUPI and application data, 3
                // for protocol info.
                PUPI = new byte[4];
                AppData = new byte[4];
                ProtocalInfo = new byte[3];

                // Only a return of 1 leads to decoding; any other value takes the "Wrong Data
                // format" branch.
                Result = LANRELIX_ISO14443B.TYPESTD_B_WakeUp_CONVRX_OK(Rx_FrameBuff,
                                                                Rx_FrameLen,
                                                                ref PUPI,
                                                                ref AppData,
                                                                ref ProtocalInfo);


                if (Result == 1)
                {

                    byte AFI;
                    byte[] CRC_B;
                    byte NumOfApp;


                    byte BitRateCap;


                    ClassLANRELIX_ISO14443B.MaxFrameSize MaxFS;

                    bool ProtTypeLevel4;
                    ClassLANRELIX_ISO14443B.FWT FWI;
                    ClassLANRELIX_ISO14443B.ADC ADCode;
                    byte FO;



                    // C# requires every ref argument to be definitely assigned, so each output and
                    // flag gets a placeholder first. The decoder calls below overwrite them.
                    AFI = 0;
                    CRC_B = new byte[2];
                    NumOfApp = 0;


                    BitRateCap = 0;



                    MaxFS = ClassLANRELIX_ISO14443B.MaxFrameSize.Size16bytes;

                    ProtTypeLevel4 = false;
                    FWI = ClassLANRELIX_ISO14443B.FWT.Wait_302us;
                    ADCode = ClassLANRELIX_ISO14443B.ADC.Application_is_proprietary;

                    FO = 0;

                    bool f106 = false;
                    bool fSameRate = false;
                    bool f848Tx = false;
                    bool f424Tx = false;
                    bool f212Tx = false;
                    bool f848Rx = false;
                    bool f424Rx = false;
                    bool f212Rx = false;
                    bool Nad_supported = false;
                    bool Cid_supported = false;


                    //SavePUPI
                    if (checkBox_SavePUPI.Checked)
                        LANRELIX_ISO14443B.SavePUPI = BitConverter.ToString(PUPI, 0, 4).Replace("-", "");




                    PollingStr = "Response> 01 - Resp OK\r\n";

                    PollingStr += "ATQB Response\r\n";

                    PollingStr += "PUPI> " + BitConverter.ToString(PUPI, 0, 4).Replace("-", "") + "\r\n";
                    PollingStr += "App Data> " + BitConverter.ToString(AppData, 0, 4).Replace("-", "") + "\r\n";

                    // Splits the 4 application-data bytes into AFI, a 2-byte CRC_B and NumOfApp.
                    // Single bytes are printed as two upper-case hex digits, so 10 becomes "0A".
                    LANRELIX_ISO14443B.ASTFUNC_CONV_AppData(AppData,
                                                       ref AFI,
                                                       ref CRC_B,
                                                       ref NumOfApp);

                    PollingStr += "    AFI = " + Convert.ToString(AFI, 16).ToUpper().PadLeft(2, '0') + "\r\n";
                    PollingStr += "    CRC_B = " + BitConverter.ToString(CRC_B, 0, 2).Replace("-", "") + "\r\n";
                    PollingStr += "    NumOfApp = " + Convert.ToString(NumOfApp, 16).ToUpper().PadLeft(2, '0') + "\r\n";




                    PollingStr += "ProtocalInfo> " + BitConverter.ToString(ProtocalInfo, 0, 3).Replace("-", "") + "\r\n";

                    // Unpacks the 3 protocol-info bytes. BitRateCap is then split again into
                    // per-direction flags.
                    LANRELIX_ISO14443B.ASTFUNC_CONV_ProtocalInfo(ProtocalInfo,
                                                            ref BitRateCap,
                                                            ref MaxFS,
                                                            ref ProtTypeLevel4,
                                                            ref FWI,
                                                            ref ADCode,
                                                            ref FO);

                    PollingStr += "    BitRateCap = " + Convert.ToString(BitRateCap, 16).ToUpper().PadLeft(2, '0') + "\r\n";

                    LANRELIX_ISO14443B.ASTFUNC_CONV_BitRateCap(BitRateCap,
                                                      ref f106,
                                                      ref fSameRate,
                                                      ref f848Tx,
                                                      ref f424Tx,
                                                      ref f212Tx,
                                                      ref f848Rx,
                                                      ref f424Rx,
                                                      ref f212Rx);

                    if (fSameRate)
                        PollingStr += "       Tag Must Use same Bit Rate both Tx and Rx\r\n";
                    else
                        PollingStr += "       Tag can use Bit Rate Tx and Rx differentiable\r\n";

                    PollingStr += "       Tag Tx Bit Rate - ";
                    // The 106 kbit flag covers both directions, so it is listed in both the Tx and
                    // Rx lines.
                    if (f106)
                        PollingStr += "106kbit ";
                    if (f212Tx)
                        PollingStr += "212kbit ";
                    if (f424Tx)
                        PollingStr += "424kbit ";
                    if (f848Tx)
                        PollingStr += "848kbit ";
                    PollingStr += "\r\n";

                    PollingStr += "       Tag Rx Bit Rate - ";
                    if (f106)
                        PollingStr += "106kbit ";
                    if (f212Rx)
                        PollingStr += "212kbit ";
                    if (f424Rx)
                        PollingStr += "424kbit ";
                    if (f848Rx)
                        PollingStr += "848kbit ";
                    PollingStr += "\r\n";




                    // Enum values are printed by their member names.
                    PollingStr += "    MaxFrameSize = " + MaxFS.ToString() + "\r\n";

                    if (ProtTypeLevel4)
                        PollingStr += "    ProtocalType = Tag Compliant level 4 \r\n";
                    else
                        PollingStr += "    ProtocalType = Tag not Compliant level 4 \r\n";

                    PollingStr += "    Frame Waiting time = " + FWI.ToString() + "\r\n";
                    PollingStr += "    Application Data Coding = " + ADCode.ToString() + "\r\n";

                    // Splits the frame-option value into NAD and CID support flags.
                    LANRELIX_ISO14443B.ASTFUNC_CONV_FO(FO,
                                                  ref Nad_supported,
                                                  ref Cid_supported);
                    PollingStr += "    Frame Option = ";
                    if (Nad_supported)
                        PollingStr += "Support NAD ,";
                    else
                        PollingStr += "Not Support NAD ,";
                    if (Cid_supported)
                        PollingStr += "Support CID ";
                    else
                        PollingStr += "Not Support CID ";
                    PollingStr += "\r\n";



                    Result = 1;

                }
                else
                {
                    PollingStr = "Response> 01 - Resp OK\r\n";
                    PollingStr += "But Wrong Data format\r\n";

                    // The status said OK, but the payload could not be decoded, so Run reports 0.
                    Result = 0;

                }




            }
            else
            {
                // For example, a 3-byte frame 03 10 20 shows "Response> 03 - Resp Err" and "Err
                // Data> 1020". A 1-byte frame shows only the status line.
                PollingStr = "Response> " + Convert.ToString(Rx_FrameBuff[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (Rx_FrameLen > 1)
                    PollingStr += "Err Data> " + BitConverter.ToString(Rx_FrameBuff, 1, Rx_FrameLen - 1).Replace("-", "") + "\r\n";

                Result = 0;
            }


            // Written once at the end, so each of the three branches above only has to build
            // PollingStr.
            richTextBox_Resp.Text = PollingStr;
            richTextBox_Resp.Refresh();

            return Result;


        }
    }
}
