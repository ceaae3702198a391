/*
 * Sends an ISO 14443-B Request through a ClassLANRELIX_ISO14443B object handed in by the owner and
 * decodes the ATQB answer into text. SetClassLANRELIX_ISO14443B must be called before Run. Run
 * parses the AFI hex text into one byte, builds the TX packet with the chosen slot count, polls
 * the reader and logs a status line. On an OK reply it splits the ATQB into PUPI, application data
 * and protocol information. It passes each part through further converters on the same object and
 * can also store the PUPI on that object.
 */
using System;
using System.IO;                // string write/read file




namespace WindowsApplication1
{
    public partial class Form_ISO14443B_Request : System.Windows.Forms.Form
    {
      	//==============================================
  	    // Variable Definition
		private ClassLANRELIX_ISO14443B LANRELIX_ISO14443B;

		//----------------
		public void SetClassLANRELIX_ISO14443B(ClassLANRELIX_ISO14443B myLANRELIX_ISO14443B) { LANRELIX_ISO14443B = myLANRELIX_ISO14443B; }

	    
      	//==============================================
	    // Function
		public int Run()
		{
			// The 256-byte buffers are filled through ref. Only the first RX_Count bytes of RX_Pck
			// are read as the reply.
			ushort TX_Cmd = 0;
			byte[] TX_Pck = new byte[256];
			int TX_Count = 0;
			ushort RX_Cmd = 0;
			byte[] RX_Pck = new byte[256];
			int RX_Count = 0;
			int Result;
			// ParamByte0 receives the AFI value parsed from the text box. It starts at 0 because
			// it is passed by ref.
			byte ParamByte0 = 0;
            string MyReadString;


			// Clearing and repainting first means no old answer stays visible. The box is also
			// left empty on every early return.
			richTextBox_Resp.Text = "";
    	    richTextBox_Resp.Refresh();

            // PadLeft turns a single typed digit into two hex digits, so "A" becomes "0A" and an
            // empty box becomes "00". The box's MaxLength of 2 blocks longer input. If parsing
            // does not return 1, Run stops with 0 before anything is sent or logged.
            Result = LANRELIX_ISO14443B.ConvertHexStr2Byte(Textbox_AFI.Text.PadLeft(2, '0'), ref ParamByte0);
            if (Result != 1) return (0);

            // The slot combo index is cast to NumOfSlot, so its item order ("1", "2", "4", "8",
            // "16") must match that enum. The constructor selects index 0, the "1" item.
            LANRELIX_ISO14443B.TYPESTD_B_Request_CONVTX(
				ParamByte0,				                            // Param
				(ClassLANRELIX_ISO14443B.NumOfSlot)Combobox_NumOfSlots.SelectedIndex,    // Number of Slot
				ref TX_Cmd,					                    // TX command code
				ref TX_Pck,							                // TX Byte Buffer
				ref TX_Count);			                        // TX data count
            
			// The switch below treats 1 as success and 0, -1, -2 and -3 as specific failures. Any
			// other code logs no message but still ends the run early.
			Result = LANRELIX_ISO14443B.PollingCmd(
				TX_Cmd,				// TX command code
				TX_Pck,					// TX Buffer
				TX_Count,				// TX data count
				ref RX_Cmd,                     // RX command code
				ref RX_Pck,                         // data rx buffer
				ref RX_Count);

			switch(Result)
			{
				// Message out	
				case 1:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!\r\n";
					break;

				case 0:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!\r\n";
					break;
				
				case -1:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!\r\n";
					break;

				case -2:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
					break;

				case -3:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
					break;
			}
            // Moving the caret to the end and scrolling to it keeps the newest log message in
            // view. Refresh repaints it straight away.
            LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;             // Scroll to End File
            LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443B.TextBoxLog.Refresh();
			
            
			// Any poll failure code goes back to the caller unchanged, with the response box left
			// empty.
			if (Result != 1) return (Result);

			MyReadString = ("");
            // The first received byte is a status. 0x01 means the reader answered OK and the ATQB
            // follows; any other value is shown as an error.
            if (RX_Pck[0] == 0x01)
			{
				// The display code below reads exactly 4, 4 and 3 bytes from these arrays, so
				// their sizes must not shrink.
				Byte[] ATQB_F_PUPI = new Byte[4];               // PUPI 4 byte
				Byte[] ATQB_F_ApplData = new Byte[4];           // Application Data 4 byte
                Byte[] ATQB_F_ProtInfo = new Byte[3];           // Protocol Information 3 byte


				// Result is reused here, so from now on it is the decoder's code. Each branch
				// below sets the final return value itself.
				Result = LANRELIX_ISO14443B.TYPESTD_B_Request_CONVRX_OK(
					RX_Pck,					            // Data Buffer 
					RX_Count,		            // RX data count
					ref ATQB_F_PUPI,			        // ATQB_F_PUPI[0..3]
					ref ATQB_F_ApplData,                // ATQB_F_ApplData[0..3]
                    ref ATQB_F_ProtInfo);			    // ATQB_F_ProtInfo[0..2]

				if (Result == 1)
				{
                    // Every local below is initialised because each is passed by ref to a
                    // converter. If a converter leaves a value unchanged, the initial enum value
                    // is what gets printed.
                    Byte ApppData_AFI = 0;

                    Byte[] ApppData_CRC_B = new Byte[2];
                    Byte ApppData_Num_Application = 0;

                    Byte ProtInfo_BitRateCapa = 0;
                    
                    ClassLANRELIX_ISO14443B.MaxFrameSize ProtInfo_MaxFrameSize = ClassLANRELIX_ISO14443B.MaxFrameSize.Size16bytes;
                    bool ProtInfoProtTypeB4 = false;
                    
                    ClassLANRELIX_ISO14443B.FWT ATQB_F_FWT = ClassLANRELIX_ISO14443B.FWT.Wait_302us;
                    ClassLANRELIX_ISO14443B.ADC ATQB_F_ADC = ClassLANRELIX_ISO14443B.ADC.Application_is_proprietary;

                    Byte ATQB_F_Opt = 0;

                    bool FO_SupportNAD = false;
                    bool FO_SupportCID = false;


                    bool TxRx_106KsBit = false;
                    bool TX_212KsBit = false;
                    bool TX_424KsBit = false;
                    bool TX_848KsBit = false;
                    bool TxRx_MustSameBitRate = false;
                    bool RX_212KsBit = false;
                    bool RX_424KsBit = false;
                    bool RX_848KsBit = false;

                    // The PUPI is stored on the shared object as 8 upper-case hex digits without
                    // dashes, for example bytes 12 34 56 78 become "12345678". An unchecked box
                    // leaves any earlier saved value in place.
                    if (checkBox_SavePUPI.Checked == true)
                    {
                        //save PUPI for HALT action
                        LANRELIX_ISO14443B.SavePUPI = BitConverter.ToString(ATQB_F_PUPI, 0, 4).Replace ("-", "");
                    }

                    MyReadString = ("Response> 01 - Resp OK\r\n");
					//----ATQB

					//PUPI
					MyReadString += "ATQB Response\r\nPUPI> " + BitConverter.ToString(ATQB_F_PUPI, 0, 4).Replace("-", "") + "\r\n";

					// The raw application data is printed first. ASTFUNC_CONV_AppData then splits
					// it into AFI, a 2-byte CRC_B and an application count.
					MyReadString += "App Data> " + BitConverter.ToString(ATQB_F_ApplData, 0, 4).Replace("-", "") + "\r\n";

                    //App Data	
                    LANRELIX_ISO14443B.ASTFUNC_CONV_AppData(ATQB_F_ApplData, 
                                            ref ApppData_AFI,
                                            ref ApppData_CRC_B,
                                            ref ApppData_Num_Application);

					MyReadString += "    AFI = " + Convert.ToString(ApppData_AFI, 16).ToUpper().PadLeft(2, '0') + "\r\n";
					MyReadString += "    CRC_B = " + BitConverter.ToString(ApppData_CRC_B, 0, 2).Replace("-", "") + "\r\n";
					// NumOfApp is shown in hex, not decimal, so 10 appears as "0A".
					MyReadString += "    NumOfApp = " + Convert.ToString(ApppData_Num_Application, 16).ToUpper().PadLeft(2, '0') + "\r\n";

					
					// The 3 raw protocol bytes are printed as hex before being split into six
					// values through ref.
					MyReadString += "ProtocalInfo> " + BitConverter.ToString(ATQB_F_ProtInfo, 0, 3).Replace("-", "") + "\r\n";

                    //Protocal Info	
                    LANRELIX_ISO14443B.ASTFUNC_CONV_ProtocalInfo(ATQB_F_ProtInfo, 
											ref ProtInfo_BitRateCapa,
											ref ProtInfo_MaxFrameSize,
											ref ProtInfoProtTypeB4,
											ref ATQB_F_FWT,
											ref ATQB_F_ADC,
											ref ATQB_F_Opt);
					
                    // The raw bit-rate byte is shown before being split into flags, so the hex can
                    // be checked against the decoded lines.
                    MyReadString += "    BitRateCap = " + Convert.ToString(ProtInfo_BitRateCapa, 16).ToUpper().PadLeft(2, '0') + "\r\n";


                    // The ref flags go in 106, same-rate, then 848, 424, 212 for Tx and 848, 424,
                    // 212 for Rx. Keep this order, since swapped bool arguments still compile.
                    LANRELIX_ISO14443B.ASTFUNC_CONV_BitRateCap(   ProtInfo_BitRateCapa,
                                        ref TxRx_106KsBit,
					                    ref TxRx_MustSameBitRate,
                                        ref TX_848KsBit,
					                    ref TX_424KsBit,
                                        ref TX_212KsBit,
					                    ref RX_848KsBit,
                                        ref RX_424KsBit,
					                    ref RX_212KsBit);

                    // The same-rate flag only selects which of the two sentences is shown. The
                    // rates themselves are listed below either way.
                    if (TxRx_MustSameBitRate == true)
                    {
                        MyReadString += "       Tag Must Use same Bit Rate both Tx and Rx\r\n";
                    }
                    else
                    {
                        MyReadString += "       Tag can use Bit Rate Tx and Rx differentiable\r\n";
                    }

                    MyReadString += "       Tag Tx Bit Rate - ";
                    if (TxRx_106KsBit == true) { MyReadString = MyReadString + "106kbit "; }
                    if (TX_212KsBit == true) { MyReadString = MyReadString + "212kbit "; }
                    if (TX_424KsBit == true) { MyReadString = MyReadString + "424kbit "; }
                    if (TX_848KsBit == true) { MyReadString = MyReadString + "848kbit "; }
                    MyReadString += "\r\n";

                    MyReadString += "       Tag Rx Bit Rate - ";
                    // 106 kbit appears in both the Tx and the Rx line from the single
                    // TxRx_106KsBit flag.
                    if (TxRx_106KsBit == true) { MyReadString = MyReadString + "106kbit "; }
                    if (RX_212KsBit == true) { MyReadString = MyReadString + "212kbit "; }
                    if (RX_424KsBit == true) { MyReadString = MyReadString + "424kbit "; }
                    if (RX_848KsBit == true) { MyReadString = MyReadString + "848kbit "; }
                    MyReadString += "\r\n";
                    
                    
                    // The enum prints as its member name, for example "Size16bytes" if the
                    // converter left the initial value.
                    MyReadString += "    MaxFrameSize = " + ProtInfo_MaxFrameSize + "\r\n";


                    // The level 4 flag from the protocol information picks one of two fixed
                    // sentences.
                    if (ProtInfoProtTypeB4 == true)
                    {
                        MyReadString += "    ProtocalType = Tag Compliant level 4 \r\n";
                    }
                    else
                    {
                        MyReadString += "    ProtocalType = Tag not Compliant level 4 \r\n";
                    }
                    

                    // Both enums print as member names, for example "Wait_302us" and
                    // "Application_is_proprietary" if the converter left them unchanged.
                    MyReadString += "    Frame Waiting time = " + ATQB_F_FWT + "\r\n";
                    MyReadString += "    Application Data Coding = " + ATQB_F_ADC + "\r\n";

                    //Frame Option
                    LANRELIX_ISO14443B.ASTFUNC_CONV_FO(ATQB_F_Opt, ref FO_SupportNAD, ref FO_SupportCID);
                    // ATQB_F_Opt from the protocol information is split into NAD and CID flags.
                    // The line always names both, each as Support or Not Support.
                    MyReadString += "    Frame Option = ";
                    if (FO_SupportNAD == true)
                    {
                        MyReadString += "Support NAD ,";
                    }
                    else
                    {
                        MyReadString += "Not Support NAD ,";
                    }
                    if (FO_SupportCID == true)
                    {
                        MyReadString += "Support CID ";
                    }
                    else
                    {
                        MyReadString += "Not Support CID ";
                    }
                    MyReadString += "\r\n";
                    
                    
					Result = 1;
				}
				else
				{
					// A 0x01 status with an ATQB the decoder rejects still shows the OK status,
					// but Run returns 0.
					MyReadString = ("Response> 01 - Resp OK\r\n");
					MyReadString += "But Wrong Data format\r\n";
					Result = 0;
				}
			}
			else
			{
				// An error status prints as two hex digits, for example 0x0F as "0F". Run returns
				// 0 even though communication worked.
				MyReadString = ("Response> " + Convert.ToString(RX_Pck[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n");
				// Dump the bytes after the status byte only when there is at least
				// one; with RX_Count 4 that is bytes 1 to 3.
				if (RX_Count > 1)
				{
					MyReadString += "Err Data> " + BitConverter.ToString(RX_Pck, 1, RX_Count - 1).Replace("-", "") + "\r\n";
				}
				Result = 0;
			}
            
            // The full text is assigned in one step, so partial output is never shown.
            richTextBox_Resp.Text = MyReadString;
            richTextBox_Resp.Refresh();


			return(Result);
		}


	    
      	//==============================================
	    // Program Initial
		public Form_ISO14443B_Request()
		{
            // Selecting slot index 0 ("1") keeps the enum cast in Run off -1. Save PUPI starts
            // checked, so a successful Request stores the PUPI unless the user unticks it.
            InitializeComponent();
            //reset 14443B para
            Combobox_NumOfSlots.SelectedIndex = 0;
			checkBox_SavePUPI.Checked = true;
        }
	}
}
