/*
 * Reader configuration page that writes and reads the device ID through the
 * ClassLANRELIX_Device_Fn object passed to the constructor. Both button handlers build a frame
 * with a *_CONVTX helper, exchange it with PollingCmd and append the link status to that object's
 * log text box. Set parses the hex text box first and stops silently if parsing fails. Get decodes
 * the reply with GetDevID_CONVRX and shows the ID in the read-only box.
 */
using System;

namespace WindowsApplication1
{
    public partial class Form_ReaderConf : System.Windows.Forms.Form
    {
        internal ClassLANRELIX_Device_Fn LANRELIX_Device_Fn;
        /// <summary>
        /// The handlers use this object without a null check, so it must be non-null for either
        /// button to work.
        /// </summary>
        internal Form_ReaderConf(ClassLANRELIX_Device_Fn myLANRELIX_Device_Fn)
        {
            InitializeComponent();

            LANRELIX_Device_Fn = myLANRELIX_Device_Fn;

        }

        private void button_SetDeviceID_Click(object sender, System.EventArgs e)
        {
    
            System.UInt16 TxCmd = 0x0000;
            System.Byte [] TxDataArray = new System.Byte[256];
            System.Int32 TxDataLen = 0;

            System.UInt16 RxCmd = 0x0000;
            System.Byte [] RxDataArray = new System.Byte[256];
            System.Int32 RxDataLen = 0;

            System.Int32 Status;
            System.Byte DID = 0;

            // Empty input is read as 0 and sent.
            Status = LANRELIX_Device_Fn.ConvertHexStr2Byte(textBox_SetDevID.Text, ref DID);
            // The parse statuses 0 and -1 both abort before anything is sent, and nothing is
            // logged.
            if (Status == 0)
            { return; }
            if (Status == -1)
            { return; }

            // Packs the parsed one-byte ID into the frame fields through ref.
            LANRELIX_Device_Fn.SetDevID_CONVTX(DID, ref TxCmd, ref TxDataArray, ref TxDataLen);

            // Only the returned link status is used here. RxCmd and the reply bytes are not
            // examined by this handler.
            Status = LANRELIX_Device_Fn.PollingCmd(TxCmd, TxDataArray, TxDataLen, ref RxCmd, ref RxDataArray, ref RxDataLen);

            // Only 1, 0, -1, -2 and -3 write a log line.
            switch (Status)
            {
                case 1:
                        LANRELIX_Device_Fn.TextBoxLog.Text += "Complete Communicate!\r\n";
                        break;
                case 0:
                        LANRELIX_Device_Fn.TextBoxLog.Text += "Can not Communicate!\r\n";
                        break;
                case -1:
                        LANRELIX_Device_Fn.TextBoxLog.Text += "No RX response!\r\n";
                        break;
                case -2:
                        LANRELIX_Device_Fn.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                        break;
                case -3:
                        LANRELIX_Device_Fn.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                        break;
            }
            // Moving the caret to the end and scrolling keeps the latest message in view.
            LANRELIX_Device_Fn.TextBoxLog.SelectionStart = LANRELIX_Device_Fn.TextBoxLog.Text.Length;
            LANRELIX_Device_Fn.TextBoxLog.ScrollToCaret();
            LANRELIX_Device_Fn.TextBoxLog.Refresh(); 

        }

        private void button_GetDeviceID_Click(object sender, System.EventArgs e)
        {
            System.UInt16 TxCmd = 0x0000;
            System.Byte [] TxDataArray = new System.Byte[256];
            System.Int32 TxDataLen = 0;

            System.UInt16 RxCmd = 0x0000;
            System.Byte [] RxDataArray = new System.Byte[256];
            System.Int32 RxDataLen = 0;

            System.Int32 Status;
            System.Byte DID = 0;

            // This request carries no ID value, so the builder takes only the ref outputs.
            LANRELIX_Device_Fn.GetDevID_CONVTX(ref TxCmd, ref TxDataArray, ref TxDataLen);

            Status = LANRELIX_Device_Fn.PollingCmd(TxCmd, TxDataArray, TxDataLen, ref RxCmd, ref RxDataArray, ref RxDataLen);

            switch (Status)
            {
                case 1:
                        LANRELIX_Device_Fn.TextBoxLog.Text += "Complete Communicate!\r\n";
                        break;
                case 0:
                        LANRELIX_Device_Fn.TextBoxLog.Text += "Can not Communicate!\r\n";
                        break;
                case -1:
                        LANRELIX_Device_Fn.TextBoxLog.Text += "No RX response!\r\n";
                        break;
                case -2:
                        LANRELIX_Device_Fn.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                        break;
                case -3:
                        LANRELIX_Device_Fn.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                        break;
            }
            LANRELIX_Device_Fn.TextBoxLog.SelectionStart = LANRELIX_Device_Fn.TextBoxLog.Text.Length;
            LANRELIX_Device_Fn.TextBoxLog.ScrollToCaret();
            LANRELIX_Device_Fn.TextBoxLog.Refresh(); 

            // If the link fails, textBox_GetDevID keeps its previous value.
            if (Status != 1)
            { return; }

            // The reply is decoded into DID, and the box changes only when the decoder returns 1.
            Status = LANRELIX_Device_Fn.GetDevID_CONVRX(RxDataArray, RxDataLen, ref DID);
            if (Status == 1)
            {
                // For DID 0x0A, Convert.ToString gives "a", and ToUpper with PadLeft makes it
                // "0A". For 0xFF it gives "FF".
                textBox_GetDevID.Text = Convert.ToString(DID, 16).ToUpper().PadLeft(2, '0');
            }

        }
    }
}
