/*
 * Sends an ISO 14443-A RATS request through a ClassLANRELIX_ISO14443A object handed in by the
 * owner, then shows the decoded answer. SetClassLANRELIX_ISO14443A must be called before Run,
 * because Run uses that object at once. Run packs the FSD and CID selections into one parameter
 * byte and builds the TX packet from it. It then polls the reader and appends a status line to the
 * object's log box. On a good reply it decodes the ATS and its optional TA, TB and TC bytes into
 * text for richTextBox_Resp. The constructor selects default combo entries, so both selections are
 * set before the first Run.
 */
using System;
using System.IO;                // string write/read file

// other include file


using System.Windows.Forms;    // Messagebox
using System.Threading;     // Thread
using System.Drawing;       // color



namespace WindowsApplication1
{
    public partial class Form_ISO14443A_RATS : System.Windows.Forms.Form
    {
      	//==============================================
  	    // Variable Definition
		private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;

		//----------------
		public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A) { LANRELIX_ISO14443A = myLANRELIX_ISO14443A; }

	    
      	//==============================================
	    // Function
		public int Run()
		{
			// Both buffers are 256 bytes and are filled through ref. Run treats only the first
			// RX_DataLen bytes of RX_Pck as received data.
			ushort TX_Cmd = 0;
			byte[] TX_Pck = new byte[256];
			int TX_DataLen = 0;
			ushort RX_Cmd = 0;
			byte[] RX_Pck = new byte[256];
			int RX_DataLen = 0;
			int Result;
			// Param starts at 0 only because a ref argument must be assigned before the call.
			// ASTFUNC_CONV_PARAM supplies the real value.
			byte Param = 0;
            string MyReadString;


			// Clearing and repainting at once stops an old answer from showing while the poll
			// runs. On an early return the box stays empty.
			richTextBox_Resp.Text = "";
    	    richTextBox_Resp.Refresh();

            // The selected indexes are cast straight to the FSD and CID enums, so the combo item
            // order must match those enums. With the constructor defaults, FSD index 8 is the "256
            // Bytes" item and CID index 0 is "0".
            LANRELIX_ISO14443A.ASTFUNC_CONV_PARAM(
                (ClassLANRELIX_ISO14443A.FSD)Combobox_FSD.SelectedIndex,
                (ClassLANRELIX_ISO14443A.CID)Combobox_CID.SelectedIndex,
                ref Param);


            LANRELIX_ISO14443A.TYPESTD_A_RATS_CONVTX(
				Param,					    				    // Param
				ref TX_Cmd,					                    // TX command code
				ref TX_Pck,							                // TX Byte Buffer
				ref TX_DataLen);			                        // TX data length
            
			// The switch below maps the returned code: 1 is success and 0, -1, -2 and -3 are
			// specific failures. Any other value logs nothing but still returns early.
			Result = LANRELIX_ISO14443A.PollingCmd(
				TX_Cmd,				// TX command code
				TX_Pck,					// TX Buffer
				TX_DataLen,				// TX data length
				ref RX_Cmd,                     // RX command code
				ref RX_Pck,                         // data rx buffer
				ref RX_DataLen);

			switch(Result)
			{
				// Message out	
				case 1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n";
					break;

				case 0:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n";
					break;
				
				case -1:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n";
					break;

				case -2:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
					break;

				case -3:
                    LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
					break;
			}
            // Putting the caret at the end and scrolling to it keeps the newest message visible.
            // Refresh repaints the log right away.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;             // Scroll to End File
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();
			
            
			// Any code other than 1 goes back to the caller unchanged, and the response box is
			// left empty.
			if (Result != 1) return (Result);

			MyReadString = ("");
            // The first received byte is a status. 0x01 means the reader answered OK and the
            // following bytes are ATS data; any other value is shown as an error code.
            if (RX_Pck[0] == 0x01)
			{
                Pck_A_ATS MyAATS = new Pck_A_ATS();

                // Result is reused here, so it now holds the decoder's code rather than the
                // poll's. Each branch below sets the final return value explicitly.
                Result = LANRELIX_ISO14443A.TYPESTD_A_RATS_CONVRX_OK(
					RX_Pck,					            // Data Buffer 
					RX_DataLen,		            // RX data length
					ref MyAATS);			            // ATS
				
				if (Result == 1)
				{
                    MyReadString = ("Response> 01 - Resp OK\r\n");

                    // Each byte is shown as two upper-case hex digits. For example, TL 0x0A
                    // becomes "a", then "A", then "0A".
                    MyReadString += "TL> " + Convert.ToString(MyAATS.TL, 16).ToUpper().PadLeft(2, '0') + "\r\n"; 
                    MyReadString += "T0> " + Convert.ToString(MyAATS.T0, 16).ToUpper().PadLeft(2, '0') + "\r\n";

                    // TA, TB and TC are each printed only when the decoder sets their Enable flag.
                    // A reply without them shows just TL, T0 and the history bytes.
                    if (MyAATS.EnableTA == true)
                    {
                        bool Tx_106KsBit; bool Tx_212KsBit; bool Tx_424KsBit; bool Tx_848KsBit;
                        bool Rx_212KsBit; bool Rx_424KsBit; bool Rx_848KsBit;
                        
                        // All flags start false so they are definitely assigned for the ref call.
                        // Any flag the converter leaves false is simply not listed.
                        Tx_106KsBit = false;
                        Tx_212KsBit = false;
                        Tx_424KsBit = false;
                        Tx_848KsBit = false;
                        Rx_212KsBit = false;
                        Rx_424KsBit = false;
                        Rx_848KsBit = false;
                        
                        MyReadString += "TA> " + Convert.ToString(MyAATS.TA, 16).ToUpper().PadLeft(2, '0') + "\r\n";
                        
                        // The Tx flags are passed in 106, 848, 424, 212 order and the Rx flags in
                        // 848, 424, 212 order, not in declaration order. Keep this order when
                        // editing, since the compiler cannot catch swapped bool arguments.
                        LANRELIX_ISO14443A.ASTFUNC_CONV_TA(
                            MyAATS.TA,
				            ref Tx_106KsBit,
				            ref Tx_848KsBit,
				            ref Tx_424KsBit,
				            ref Tx_212KsBit,
				            ref Rx_848KsBit,
				            ref Rx_424KsBit,
				            ref Rx_212KsBit);

                    
                        MyReadString += "    Tag Tx Bit Rate - ";
                        if (Tx_106KsBit == true) { MyReadString = MyReadString + "106kbit "; }
                        if (Tx_212KsBit == true) { MyReadString = MyReadString + "212kbit "; }
                        if (Tx_424KsBit == true) { MyReadString = MyReadString + "424kbit "; }
                        if (Tx_848KsBit == true) { MyReadString = MyReadString + "848kbit "; }
                        MyReadString += "\r\n";

                        MyReadString += "    Tag Rx Bit Rate - ";
                        // The Rx line reuses Tx_106KsBit for 106 kbit, because ASTFUNC_CONV_TA
                        // returns no separate Rx flag for that rate.
                        if (Tx_106KsBit == true) { MyReadString = MyReadString + "106kbit "; }
                        if (Rx_212KsBit == true) { MyReadString = MyReadString + "212kbit "; }
                        if (Rx_424KsBit == true) { MyReadString = MyReadString + "424kbit "; }
                        if (Rx_848KsBit == true) { MyReadString = MyReadString + "848kbit "; }
                        MyReadString += "\r\n";

                    }


                    if (MyAATS.EnableTB == true)
                    {
                        ClassLANRELIX_ISO14443A.FWT ATS_TB_FWT;
                        ClassLANRELIX_ISO14443A.SFGT ATS_TB_SFGT;
                        
                        // These starting values only satisfy definite assignment for the ref call.
                        // If the converter keeps them, Wait_302us is what gets printed.
                        ATS_TB_FWT = ClassLANRELIX_ISO14443A.FWT.Wait_302us;
                        ATS_TB_SFGT = ClassLANRELIX_ISO14443A.SFGT.Wait_302us;

                        MyReadString += "TB> " + Convert.ToString(MyAATS.TB, 16).ToUpper().PadLeft(2, '0') + "\r\n";
                    
                        LANRELIX_ISO14443A.ASTFUNC_CONV_TB(
                            MyAATS.TB, ref ATS_TB_FWT, ref ATS_TB_SFGT);

                        // Concatenating an enum writes its member name, for example "Frame Waiting
                        // time - Wait_302us".
                        MyReadString += "    Frame Waiting time - " + ATS_TB_FWT + "\r\n";
                        MyReadString += "    Start-up Frame Guard Time - " + ATS_TB_SFGT + "\r\n";
                    
                    }

                    if (MyAATS.EnableTC == true)
                    {
                        bool TC_NAD; 
                        bool TC_CID;

                        TC_NAD = false;
                        TC_CID = false;

                        MyReadString += "TC> " + Convert.ToString(MyAATS.TC, 16).ToUpper().PadLeft(2, '0') + "\r\n";
                    
                        // TC yields two flags. The line below always names both NAD and CID, each
                        // as Support or Not Support.
                        LANRELIX_ISO14443A.ASTFUNC_CONV_TC(
                            MyAATS.TC, ref TC_NAD, ref TC_CID);

                        MyReadString += "    PICC - "; 
                        if (TC_NAD == true)
                        {
                            MyReadString += "Support NAD ,";
                        }
                        else
                        {
                            MyReadString += "Not Support NAD ,";
                        }
                        if (TC_CID == true)
                        {
                            MyReadString += "Support CID ";
                        }
                        else
                        {
                            MyReadString += "Not Support CID ";
                        }
                        MyReadString += "\r\n";

                    }

                    // Only the first HistoryByteLen bytes are printed, as joined hex. With a
                    // length of 0 the line shows the label alone.
                    MyReadString += "HistoryBytes> " + BitConverter.ToString(MyAATS.HistoryByte, 0, MyAATS.HistoryByteLen).Replace("-", "") + "\r\n";

                    
					Result = 1;
				}
				else
				{
					// When the status is 0x01 but the decoder rejects the ATS, the text still
					// reports the OK status while Run returns 0.
					MyReadString = ("Response> 01 - Resp OK\r\n");
					MyReadString += "But Wrong Data format\r\n";
					Result = 0;
				}
			}
			else
			{
				// An error status is shown as two hex digits, for example 0x0F as "0F". Run then
				// returns 0 even though communication itself succeeded.
				MyReadString = ("Response> " + Convert.ToString(RX_Pck[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n");
				// Dump the bytes after the status byte only when there is at least
				// one, e.g. bytes 1 to 3 for RX_DataLen 4.
				if (RX_DataLen > 1)
				{
					MyReadString += "Err Data> " + BitConverter.ToString(RX_Pck, 1, RX_DataLen - 1).Replace("-", "") + "\r\n";
				}
				Result = 0;
			}
            
            // The text is built in full and assigned once, so the box shows either the whole
            // decoded answer or the error lines.
            richTextBox_Resp.Text = MyReadString;
            richTextBox_Resp.Refresh();


			return(Result);
		}



	    
      	//==============================================
	    // Program Initial
		public Form_ISO14443A_RATS()
		{
            // FSD index 8 is the "256 Bytes" entry in the designer list and CID index 0 is its
            // first entry. Setting both here keeps the enum casts in Run away from an index of -1.
            InitializeComponent();
			//reset 14443A para
			Combobox_FSD.SelectedIndex = 8;
            Combobox_CID.SelectedIndex = 0;
        }
	}
         
}
