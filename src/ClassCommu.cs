using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Class ClassCommu
    /// </summary>
    public class ClassCommu
    {
        #region -------------------------------< define >-----------------------------------
        /// <summary>
        /// RawPolling 
        /// </summary>
        /// <param name="bufferTx">The send package</param>
        /// <param name="countTx">The total length of send package</param>
        /// <param name="bufferRx">The received package</param>
        /// <param name="countRx">The total length of received package</param>
        /// <returns>1:Success;0:Fail</returns>
        public delegate int RawPolling(byte[] bufferTx, int countTx, ref byte[] bufferRx, ref int countRx);
        
        /// <summary>
        /// Speicify the RawPolling function 
        /// </summary>
        /// <param name="myrawPolling">the specified function</param>
        public void SetRawPollingFunction(RawPolling myrawPolling)
        {
            // Every exchange in Polling and PollingCmd goes through this delegate, so it must be
            // set before either one is called.
            this.TempRawPolling = new RawPolling(myrawPolling);
        }

        /// <summary>
        /// This enum defines the display modes of trace log
        /// </summary>
        public enum DisplayMode
        {
            /// <summary>
            /// RawMode logs whole frames as hex bytes. CmdMode logs the device ID, sequence number,
            /// command and data apart.
            /// </summary>
            RawMode,     
            CmdMode
        }

        /// <summary>
        /// This enum defines the transmission direction of trace log
        /// </summary>
        private enum DisplayWay 
        { 
            Tx,
            Rx
        }
        #endregion 

        #region -------------------------------< basic >-----------------------------------
        /// <summary>
        /// Constructor-ClassCommu
        /// </summary>
        public ClassCommu()
        {

            // The first frame goes out with sequence number 80. PollingCmd raises it only after a
            // full exchange succeeds.
            saveSeqNum_Tx = 80;
            this.saveDevID_Tx = 0;
            this.saveDisplayLogMode = DisplayMode.CmdMode;
        }

        /// <summary>
        /// This is the transport that PollingCmd and Polling call. It must return 1 for success.
        /// PollingCmd passes any other value straight back to its caller.
        /// </summary>
        private RawPolling TempRawPolling;
        private Byte saveSeqNum_Tx;
        private Byte saveDevID_Tx;
        /// <summary>
        /// These two fields hold the sequence number and device ID of the last reply that DecapPck
        /// unpacked. They are used for the CmdMode Rx log line.
        /// </summary>
        private Byte saveSeqNum_Rx;
        private Byte saveDevID_Rx;
        private RichTextBox ptTextBoxLog;
        private TextBox ptTextBoxTxCmd;
        private TextBox ptTextBoxRxCmd;
        private TextBox ptTextBoxRxDataPck;
        private TextBox ptTextBoxTxDataPck;
        private DisplayMode saveDisplayLogMode;
        #endregion

        #region -------------------------------< property >-----------------------------------
        /// <summary>
        /// (property) the Tx sequence number of controller.
        /// </summary>
        public byte SeqNum_Tx
        {
            get { return this.saveSeqNum_Tx; }
            internal set { this.saveSeqNum_Tx = value; }
        }

        /// <summary>
        /// (property) the Tx device ID of controller. 
        /// </summary>
        public byte DevID_Tx
        {
            get { return this.saveDevID_Tx; }
            internal set { this.saveDevID_Tx = value; }
        }

        /// <summary>
        /// (property) the Rx sequence number of controller.
        /// </summary>
        public byte SeqNum_Rx
        {
            get { return this.saveSeqNum_Rx; }
            internal set { this.saveSeqNum_Rx = value; }
        }

        /// <summary>
        /// (property) the Rx device ID of controller.
        /// </summary>
        public byte DevID_Rx
        {
            get { return this.saveDevID_Rx; }
            internal set { this.saveDevID_Rx = value; }
        }

        /// <summary>
        /// (property) the display mode of trace log.
        /// </summary>
        public DisplayMode DisplayLogMode
        {
            get { return this.saveDisplayLogMode; }
            internal set { this.saveDisplayLogMode = value; }
        }
        #endregion

        #region -------------------------------< communication >-----------------------------------
        /// <summary>
        /// Specify what kind of pck to send and return the result. The flags "checkTxPck" and "checkRxPck" are 1.
        /// </summary>
        /// <param name="bufferTx">The sent package.</param>
        /// <param name="countTx">Number of bytes to send.</param>
        /// <param name="bufferRx">The received package.</param>
        /// <param name="countRx">Number of bytes to return.</param>
        /// <returns>The status of this function. 1: Success 0: transport failed (port closed or write failed) -1: no reply (timeout) -2:Tx pck fail -3 :checkRxPck fail</returns>
        public int Polling(byte[] bufferTx, int countTx, ref byte[] bufferRx, ref int countRx)
        {
            // Both frame checks are turned on, so a malformed outgoing frame returns -2 before
            // anything is sent.
            return Polling(bufferTx, countTx, ref bufferRx, ref countRx, 1, 1);

        }

        /// <summary>
        /// Specify what kind of pck to send and return the result.
        /// </summary>
        /// <param name="bufferTx">The sent package data.</param>
        /// <param name="countTx">Number of bytes to send.</param>
        /// <param name="bufferRx">The received package data.</param>
        /// <param name="countRx">Number of bytes to return.</param>
        /// <param name="checkTxPck">Whether to check pck format when sending.</param>
        /// <param name="checkRxPck">Whether to check pck format when receiving.</param>
        /// <returns>The status of this function. 1:Success 0:transport failed (port closed or write failed) -1:no reply (timeout) -2:Tx pck fail -3:checkRxPck fail</returns>
        public int Polling(byte[] bufferTx, int countTx, ref byte[] bufferRx, ref int countRx,int checkTxPck,int checkRxPck)
        {
            int rtValue;
            //Check package of tx 
            if (checkTxPck == 1)
            {
                // The check runs only when the flag is exactly 1. Any other value sends the buffer
                // unchecked.
                rtValue = CheckTxPck(bufferTx, countTx);
                if (rtValue == 0)
                {
                    return -2;
                }
            }
       
            //Log
            DisplayLog_RawMode(DisplayWay.Tx, bufferTx, countTx);

            //Display content of textbox
            DisplayManualSend_RawMode(DisplayWay.Tx, bufferTx, countTx);

            //Send and receive
            rtValue = TempRawPolling(bufferTx, countTx, ref bufferRx, ref countRx);
            // Only 0 and -1 from the transport end the call here. Any other value goes on to the
            // reply check as if it were a success.
            if (rtValue == 0)
            {
                return 0;
            }

            if (rtValue == -1)
            {
                return -1;    
            }
            
            //Check package of rx
            if (checkRxPck == 1)
            {            
                // A reply that passes is shifted to start at its first 0xAA, and countRx is cut to
                // match. The log and text box below show the shifted frame.
                rtValue = CheckRxPck(ref bufferRx, ref countRx);
                if(rtValue == 0)
                {
                    return -3;
                }               
            }

            //Log
            DisplayLog_RawMode(DisplayWay.Rx, bufferRx, countRx);

            //Display content of textbox
            DisplayManualSend_RawMode(DisplayWay.Rx, bufferRx, countRx);

            return 1;
        }
 
        /// <summary>
        /// Send a command with its data and return the received command and data.
        /// </summary>
        /// <param name="TxCmd">The sent command parameter.</param>
        /// <param name="TxDataPck">The sent data parameter.</param>
        /// <param name="countTxData">Length of data parameter to send.</param>
        /// <param name="RxCmd">The received command parameter.</param>
        /// <param name="RxDataPck">The received data parameter.</param>
        /// <param name="countRxData">Length of data parameter to receive.</param>
        /// <returns>The status of this function. 1:Success 0:transport failed (port closed or write failed) or reply not unpacked -1:no reply (timeout) -2:encapPck Fail -3:checkRxPck Fail</returns>
        public int PollingCmd(UInt16 TxCmd, byte[] TxDataPck, int countTxData, ref UInt16 RxCmd, ref byte[] RxDataPck, ref int countRxData)
        {
            int rtValue;
            // Both buffers have a fixed size of 256 bytes. A frame has 8 bytes of overhead, so
            // data up to 248 bytes fits.
            byte[] saveTxPck = new byte[256];
            int saveCountTxPck = 0;
            byte[] saveRxPck = new byte[256];
            int saveCountRxPck = 0;

            //Encapsulate cmd package to be raw pck
            rtValue = EncapPck(TxCmd, TxDataPck, countTxData, ref saveTxPck, ref saveCountTxPck);
            if (rtValue != 1)
            {
                return -2;
            }

            //Log
            if (saveDisplayLogMode == DisplayMode.RawMode)
            {
                DisplayLog_RawMode(DisplayWay.Tx, saveTxPck, saveCountTxPck);
            }
            else
            {
                // The logged sequence number is the one just written into the frame, because the
                // number is not raised until the exchange succeeds.
                DisplayLog_CmdMode(DisplayWay.Tx, TxCmd, TxDataPck, countTxData, this.saveSeqNum_Tx, this.saveDevID_Tx);
            }
     
            //Display content of textbox
            DisplayManualSend_CmdMode(DisplayWay.Tx, TxCmd, TxDataPck, countTxData);

            //Send and receive raw pck
            rtValue = this.TempRawPolling(saveTxPck, saveCountTxPck, ref saveRxPck, ref saveCountRxPck);
            // A transport status other than 1 is returned unchanged. The sequence number is not
            // raised in this case.
            if (rtValue != 1)
            {
                return rtValue;
            }
            //Check Rx ripk
            rtValue = CheckRxPck(ref saveRxPck, ref saveCountRxPck);
            if (rtValue == 0)
            {
                return -3;
            }       

            //Decapsulate receive raw pck to cmd package
            rtValue = DecapPck(saveRxPck, saveCountRxPck, ref RxCmd, ref RxDataPck, ref countRxData);
            if (rtValue != 1)
            {
                // Decap failure gives 0. It fails when the reply's length field is out of range or
                // RxDataPck is null or too small. The caller must pass an RxDataPck big enough for
                // the reply data.
                return 0;
            }

            //Log
            if (saveDisplayLogMode == DisplayMode.RawMode)
            {
                DisplayLog_RawMode(DisplayWay.Rx, saveRxPck, saveCountRxPck);
            }
            else
            {
                DisplayLog_CmdMode(DisplayWay.Rx, RxCmd, RxDataPck, countRxData, this.saveSeqNum_Rx, this.saveDevID_Rx);
            }

            //Display content of textbox
            DisplayManualSend_CmdMode(DisplayWay.Rx, RxCmd, RxDataPck, countRxData);
            // The sequence number wraps from 255 back to 0. It moves on only after a reply has
            // been checked and unpacked. A failed exchange resends with the same number.
            if (this.saveSeqNum_Tx == 255)
            {
                this.saveSeqNum_Tx = 0;
            }
            else
            {
                this.saveSeqNum_Tx++;
            }
            Console.WriteLine("End --------------------------------------------");
            return 1;
        }
        #endregion

        #region -------------------------------< basic function of checkpck >-----------------------------------
        /// <summary>	
        /// Check whether the format of a Rx package is correct.
        /// Perform "shift" on the package.
        /// </summary>
        /// <param name="bufferPck">The received package.</param>
        /// <param name="countPck">Number of bytes of the received package.</param>
        /// <returns>The status of this function.1:Success 0:Fail</returns>
        public int CheckRxPck(ref byte[] bufferPck, ref int countPck)
        {
            // The reply frame layout is AA, LenHi, LenLo, Seq, Dev, CmdHi, CmdLo, data and BCC,
            // where Len counts Seq through the end of the data. The frame must run to the very end
            // of the buffer, so nothing may trail the BCC.
            int ii = 0;
            int foundStart = 0;
            int ii3 = countPck;
            int iiLocation = 0;
            Byte BCCOdd = 0;
            UInt16 dataLength;

            Byte[] tempshift = new Byte[countPck];
            //Backup the bufferPck to tempshift
            Console.WriteLine("Check Rx pck");
            for (ii = 0; ii < countPck; ii++)
            {
                tempshift[ii] = bufferPck[ii];
            }

            //Search for the location of the first "AA". It is also the start of a legal package.
            while (ii3 != 0)
            {
                ii3--;
                // The first 0xAA is taken as the frame start, with no retry at a later 0xAA. If
                // junk before the frame holds an 0xAA, the whole reply fails.
                if (tempshift[iiLocation] == 0xaa)
                {
                    foundStart = 1;
                    break;
                }
                iiLocation++;
            }
            //If there is no "AA" in the returned package then return 0:fail
            if (foundStart == 0)
            {
                return 0;
            }

            //Check BCCOdd.
            //It is the length of the tail of the legal package(Start from "length".)
            ii3 = countPck - iiLocation - 1;
            if (ii3 < 2)
            {
                return 0;
            }
            //XOR all bytes of the tail.
            for (ii = 0; ii < ii3; ii++)
            {
                // The BCC is the XOR of LenHi through the last data byte. XOR-ing it in as well
                // gives 0 for a good frame.
                BCCOdd = (Byte)(BCCOdd ^ tempshift[iiLocation + 1 + ii]);
            }
            //If BCCOdd is not zero then return 0:fail
            if (BCCOdd != 0)
            {
                return 0;
            }

            //Check data length。
            //The bytes are combined into 2-byte number
            dataLength = (UInt16)(tempshift[iiLocation + 1]);
            dataLength = (UInt16)(dataLength << 8);
            dataLength = (UInt16)(dataLength + tempshift[iiLocation + 2]);

            //Check data length
            if (dataLength != (ii3 - 3))
            {
                return 0;
            }

            //Perform shift on bufferPck
            countPck = countPck - iiLocation;
            for (ii = 0; ii < countPck; ii++)
            {
                bufferPck[ii] = tempshift[iiLocation + ii];
            }

            return 1;
        }

        /// <summary>
        /// Check whether the format of a sent package is correct.  
        /// </summary>
        /// <param name="bufferPck">Sent package which is converted from TxCmd, TxDataPck.</param>
        /// <param name="countPck">Data Length。</param>
        /// <returns>The status of this function.1:Success 0:Fail</returns>
        public int CheckTxPck(byte[] bufferPck, int countPck)
        {
            int ii;
            int ii2;
            Byte BCCOdd = 0;

            // A buffer shorter than its length field says makes the index fail. That is caught
            // here and reported as 0.
            try
            {
                //Check whether the first byte of bufferPck is "AA".
                if (bufferPck[0] != 0xAA)
                {
                    return 0;
                }

                //The bytes are combined into 2-byte number。
                UInt16 dataLength = bufferPck[1];
                dataLength = (UInt16)(dataLength  << 8);
                dataLength = (UInt16)(dataLength + bufferPck[2]);
                
                //Length of data of bufferPck.
                if (dataLength+4 != countPck)
                {
                    return 0;
                }

                //Length of a legal package.
                ii2 = dataLength + 3 ;

                //Check BCC.
                //XOR all bytes from length to BCC.
                for (ii = 0; ii < ii2; ii++)
                {
                    BCCOdd = (Byte)(BCCOdd ^ bufferPck[1 + ii]);
                }

                //If BCC is not equal to zero, then return 0:Fail.
                if (BCCOdd != 0)
                {
                    return 0;
                }

                return 1;

            }
            catch
            {
                return 0;
            }
        }
        #endregion

        #region -------------------------------< encapsulation >-----------------------------------
        /// <summary>
        /// Decapsulate a pck into command, data, etc. after checked.
        /// </summary>
        /// <param name="InputPck">A pck to be decapsulated.</param>
        /// <param name="InputCountPck">Length of pck to be decapsulated.</param>
        /// <param name="ReturnCmd">The returned command.</param>
        /// <param name="ReturnDataPck">The returned data.</param>
        /// <param name="ReturnCountData">Length of data, command.</param>
        /// <returns>The status of this function. 1:Success 0:Fail</returns>
        public int DecapPck(byte[] InputPck, int InputCountPck, ref UInt16 ReturnCmd, ref byte[] ReturnDataPck, ref int ReturnCountData)
        {
            //Check the length of InputPck
            if (InputPck == null || InputCountPck < 7 || InputCountPck > InputPck.Length)
            {
                return 0;
            }

            int inputLength = (int)InputPck[1];
            inputLength = inputLength << 8;
            inputLength = inputLength | InputPck[2];

            // Len must cover at least Seq, Dev and the command, which is 4 bytes. Len + 3 must fit
            // in the input, so the last data byte at index Len + 2 is inside it.
            if (inputLength < 4 || inputLength + 3 > InputCountPck)
            {
                return 0;
            }

            if (ReturnDataPck == null || ReturnDataPck.Length < inputLength - 4)
            {
                return 0;
            }

            // The reply's Seq and Dev are kept only after every check has passed, so a rejected
            // frame leaves the previous values in place.
            this.saveSeqNum_Rx = InputPck[3];
            this.saveDevID_Rx = InputPck[4];
            ReturnCmd = (UInt16)(InputPck[5]);
            ReturnCmd = (UInt16)(ReturnCmd << 8);
            ReturnCmd = (UInt16)(ReturnCmd | InputPck[6]);
            // Example: Len 6 gives 2 data bytes, copied from index 7 on.
            ReturnCountData = inputLength -4;

            for (int ii = 0; ii < ReturnCountData; ii++)
            {
                ReturnDataPck[ii] = InputPck[7+ii];
            }

            return 1;
        }

        /// <summary>
        /// Encapsulate a cmd, data into a pck
        /// </summary>
        /// <param name="InputCmd">Command to be encapsulated.</param>
        /// <param name="InputDataPck">Data to be encapsulated.</param>
        /// <param name="InputCountData">Length of the encapsulated data.</param>
        /// <param name="ReturnPck">The pck to be encapsulared which is converted from data and command.</param>
        /// <param name="ReturnCountPck">The length of pck to be encapsulated.</param>       
        /// <returns> The status of the  function. 1:Success </returns>
        public int EncapPck(UInt16 InputCmd, byte[] InputDataPck, int InputCountData, ref byte[] ReturnPck, ref int ReturnCountPck)
        {
            //length=Seq+Dev+CMD+Data
            int length = 4 + InputCountData;
            byte BCCOdd = (byte)0x00;

            //Check legality of data.
            if (InputDataPck.Length < InputCountData)
            {
                return 0;
            }

            //Encapsulate data by Head、Length、Seq、Dev、CMD、data、BCC.
            ReturnPck[0] = 0xAA;
            // Convert.ToByte throws when the value is over 255. This limits the data to 65531
            // bytes.
            ReturnPck[1] = Convert.ToByte((length>>8));
            ReturnPck[2] = Convert.ToByte((length&0xFF));
            // The current Tx sequence number and device ID go into every frame. EncapPck itself
            // never changes them.
            ReturnPck[3] = this.saveSeqNum_Tx;
            ReturnPck[4] = this.saveDevID_Tx;
            ReturnPck[5] = Convert.ToByte(InputCmd >> 8);
            ReturnPck[6] = Convert.ToByte(InputCmd & 0xFF);
            for (int ii = 0; ii < InputCountData; ii++)
            {
                ReturnPck[7 + ii] = InputDataPck[ii];
            }

            //XOR all bytes from the length bytes through the BCC slot (still 0 here).
            int BCCLength = length + 3;
            for (int ii = 0; ii < BCCLength; ii++)
            {
                BCCOdd = (Byte)(BCCOdd ^ ReturnPck[1 + ii]);
            }
            ReturnPck[7 + InputCountData] = BCCOdd;

            //Specify the length of return package
            ReturnCountPck = 7 + InputCountData + 1;
            return 1;
        }
        #endregion

        #region -------------------------------< tool function >-----------------------------------
        /// <summary>
        /// Convert string pck to Byte[], length… Length of returned array.
        /// </summary>
        /// <param name="HexString">String to be converted.</param>
        /// <param name="returnByte">Byte[] to be the returned value.</param>
        /// <param name="countArray">Length of Byte[].</param>
        /// <returns>The status of the function. The function only returns 0, 1, and -1:exceptional error.</returns>
        public int ConvertHexStr2ByteArray(String HexString, ref byte[] returnByte, ref int countArray)
        {
            //Check length of string
            if (HexString.Length%2 == 1)
            {
                return -1;
            }

            //Check legality of string
            if (System.Text.RegularExpressions.Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z"))
            {
                int length = HexString.Length;
                for (int ii = 0; ii < length; ii = ii + 2)
                {
                    returnByte[ii / 2] = Convert.ToByte(HexString.Substring(ii, 2), 16);
                }
                countArray = (length / 2);
                return 1;
            }
            else
            {
                // An empty string counts as a valid conversion to zero bytes. Any other non-hex
                // text returns 0 and leaves countArray unchanged.
                if (HexString.Length == 0)
                {
                    countArray = 0;
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Convert string pck to a Ushort number.
        /// </summary>
        /// <param name="HexString">String to be converted.</param>
        /// <param name="returnUshort">The returned Ushort number.</param>
        /// <returns>The status of the function. 1:Success 0:Fail</returns>
        public int ConvertHexStr2Ushort(String HexString, ref ushort returnUshort)
        {
            //Check legality of string
            if (System.Text.RegularExpressions.Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z"))
            {
                try
                {
                    returnUshort = Convert.ToUInt16(HexString, 16);
                }
                catch (OverflowException)
                {
                    return 0;
                }
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion
        #region -------------------------------< display >-----------------------------------
        /// <summary>
        /// Display the pck log in raw mode..
        /// </summary>
        /// <param name="Direction">The transmission direction of a pck.</param>        
        /// <param name="RawPck">Raw pck to display.</param>
        /// <param name="CountRawPck">Length of raw pck to display.</param>
        private void DisplayLog_RawMode(DisplayWay Direction, byte[] RawPck, int CountRawPck)
        {
            String HexStr = "";
            if (this.ptTextBoxLog == null)
            {
                return;
            }

            if (Direction == DisplayWay.Tx)
            {
                HexStr = "Tx";
                HexStr += "> ";
                HexStr += BitConverter.ToString(RawPck, 0, CountRawPck).Replace("-", " ");
                // Each Tx line starts with a blank line. This groups a request with the Rx line
                // that follows it.
                ptTextBoxLog.Text += "\r\n";
                ptTextBoxLog.Text += HexStr + "\r\n";

            }
            else
            {
                HexStr = "Rx";
                HexStr += "> ";
                HexStr += BitConverter.ToString(RawPck, 0, CountRawPck).Replace("-", " ");
                ptTextBoxLog.Text += HexStr + "\r\n";
 
            }
            // Putting the caret at the end and scrolling keeps the newest line in view.
            ptTextBoxLog.SelectionStart = this.ptTextBoxLog.Text.Length;
            this.ptTextBoxLog.ScrollToCaret();
            // Refresh repaints right away, because the transport call that follows may block the
            // UI thread.
            this.ptTextBoxLog.Refresh();
        }

        /// <summary>
        /// Display the pck log in command mode.
        /// The flags DisplaySeqNum、DisplayDevID are set to 1.
        /// </summary>
        /// <param name="Direction">The transmission direction of a pck.</param>        
        /// <param name="InputCmd">Command of the pck to display.</param>
        /// <param name="InputDataPck">Data of the pck to display.</param>
        /// <param name="InputCountData">Length of the pck to display.</param>
        /// <param name="SeqNum">Sequence number to display.</param>
        /// <param name="DevID">Device ID to display.</param>
        private void DisplayLog_CmdMode(DisplayWay Direction, UInt16 InputCmd, byte[] InputDataPck, int InputCountData, byte SeqNum, byte DevID)
        {
            // Both the device ID and the sequence number are always shown.
            DisplayLog_CmdMode(Direction, InputCmd, InputDataPck, InputCountData, SeqNum, DevID, 1, 1);
        }

        /// <summary>
        /// Display the pck log in command mode.
        /// </summary>
        /// <param name="Direction">The transmission direction of a pck.</param>        
        /// <param name="InputCmd">Command of the pck to display.</param>
        /// <param name="InputDataPck">Data of the pck to display.</param>
        /// <param name="InputCountData">Length od the pck to display.</param>
        /// <param name="SeqNum">Sequence number to display.</param>
        /// <param name="DevID">Device ID to display.</param>
        /// <param name="DisplaySeqNum">Whether to display seqnum.</param>
        /// <param name="DisplayDevID">Whether to display DevID.</param>
        private void DisplayLog_CmdMode(DisplayWay Direction, UInt16 InputCmd, byte[] InputDataPck, int InputCountData, byte SeqNum, byte DevID, int DisplaySeqNum, int DisplayDevID)
        {
            String HexStr = "";
            if (this.ptTextBoxLog == null)
            {
                return;
            }

            if (Direction == DisplayWay.Tx)
            {
                HexStr = "Tx"; 
                //Whether the program displays the DevID
                if (DisplayDevID == 1)
                {
                    // The device ID comes directly after "Tx" with no separator, and the sequence
                    // number follows "_". Example: "Tx00_50> 0102 AA BB".
                    HexStr += Convert.ToString(DevID, 16).ToUpper().PadLeft(2, '0');
                }

                //Whether the program displays the seqNum
                if (DisplaySeqNum == 1)
                {
                    HexStr += "_";
                    HexStr += Convert.ToString(SeqNum, 16).ToUpper().PadLeft(2, '0');
                }
                HexStr += "> ";
                HexStr += Convert.ToString(InputCmd, 16).ToUpper().PadLeft(4, '0');
                HexStr += " ";
                HexStr += BitConverter.ToString(InputDataPck, 0, InputCountData).Replace("-", " ");
                ptTextBoxLog.Text += "\r\n";
                ptTextBoxLog.Text += HexStr + "\r\n";
            }
            else
            {
                HexStr = "Rx";
                //Whether the program displays the DevID
                if (DisplayDevID == 1)
                {
                    HexStr += Convert.ToString(DevID, 16).ToUpper().PadLeft(2, '0');
                }

                //Whether the program displays the seqNum
                if (DisplaySeqNum == 1)
                {
                    HexStr += "_";
                    HexStr += Convert.ToString(SeqNum, 16).ToUpper().PadLeft(2, '0');
                }

                HexStr += "> ";
                HexStr += Convert.ToString(InputCmd, 16).ToUpper().PadLeft(4, '0');
                HexStr += " ";
                HexStr += BitConverter.ToString(InputDataPck, 0, InputCountData).Replace("-", " ");
                ptTextBoxLog.Text += HexStr + "\r\n";

            }
            ptTextBoxLog.SelectionStart = this.ptTextBoxLog.Text.Length;
            this.ptTextBoxLog.ScrollToCaret();
            this.ptTextBoxLog.Refresh();
        }

        /// <summary>
        /// Display the pck of sent command in raw mode.
        /// </summary>
        /// <param name="Direction">The handle pck.</param>          
        /// <param name="RawPck">The command of the pck to display.</param>    
        /// <param name="CountRawPck">Length od the command to display.</param>  
        private void DisplayManualSend_RawMode(DisplayWay Direction, byte[] RawPck, int CountRawPck)
        {
            if (Direction == DisplayWay.Tx)
            {
                if (ptTextBoxTxDataPck != null)
                {
                    // The raw-mode text boxes show the bytes with no spaces, so the text can be
                    // fed back through ConvertHexStr2ByteArray.
                    this.ptTextBoxTxDataPck.Text = BitConverter.ToString(RawPck, 0, CountRawPck).Replace("-", "");
                    this.ptTextBoxTxDataPck.Refresh();
                }
            }
            else
            {
                if (ptTextBoxRxDataPck != null)
                {
                    this.ptTextBoxRxDataPck.Text = BitConverter.ToString(RawPck, 0, CountRawPck).Replace("-", "");
                    this.ptTextBoxRxDataPck.Refresh();
                }
            }
        }

        /// <summary>
        /// Display the content of text box of sent command in CMD mode.
        /// </summary>
        /// <param name="Direction">The handle pck.</param>          
        /// <param name="InputCmd">The command to display.</param>    
        /// <param name="InputDataPck">The data number of sent command.</param>  
        /// <param name="InputCountData">The length of sent command.</param>  
        private void DisplayManualSend_CmdMode(DisplayWay Direction, UInt16 InputCmd, byte[] InputDataPck, int InputCountData)
        {
            if (Direction == DisplayWay.Tx)
            {
                if (ptTextBoxTxCmd != null)
                {
                    // The command is shown as 4 upper-case hex digits, for example 0x102 as
                    // "0102".
                    this.ptTextBoxTxCmd.Text = Convert.ToString(InputCmd, 16).ToUpper().PadLeft(4, '0');
                    this.ptTextBoxTxCmd.Refresh();
                }

                if (ptTextBoxTxDataPck != null)
                {
                    this.ptTextBoxTxDataPck.Text = BitConverter.ToString(InputDataPck, 0,InputCountData).Replace("-", "");
                    this.ptTextBoxTxDataPck.Refresh();
                }
            }
            else
            {
                if (ptTextBoxRxCmd != null)
                {
                    this.ptTextBoxRxCmd.Text = Convert.ToString(InputCmd, 16).ToUpper().PadLeft(4, '0');
                    this.ptTextBoxRxCmd.Refresh();
                }

                if (ptTextBoxRxDataPck != null)
                {
                    this.ptTextBoxRxDataPck.Text = BitConverter.ToString(InputDataPck, 0, InputCountData).Replace("-", "");
                    this.ptTextBoxRxDataPck.Refresh();
                }
            }
        }

        /// <summary>
        /// Set text box of log.
        /// </summary>
        /// <param name="TextBoxLog">TextBox of log.</param>
        public void setTextboxLog(RichTextBox TextBoxLog)
        {
            // Passing null turns off the log, because each display method returns early when the
            // box is null.
            this.ptTextBoxLog = TextBoxLog;
        }

        /// <summary>
        /// Set text box of sent command.
        /// </summary>
        /// <param name="TextBoxTxCmd">TextBox of sent command.</param>
        /// <param name="TextBoxRxCmd">TextBox of returned command.</param>
        public void setTextboxCmd(TextBox TextBoxTxCmd, TextBox TextBoxRxCmd)
        {
            this.ptTextBoxTxCmd = TextBoxTxCmd;
            this.ptTextBoxRxCmd = TextBoxRxCmd; 
        }

        /// <summary>
        /// Set the text box of sent/returned package.
        /// </summary>
        /// <param name="TextBoxTxDataPck">TextBox of sent package.</param>
        /// <param name="TextBoxRxDataPck">TextBox of returned package.</param>
        public void setTextboxDataPck(TextBox TextBoxTxDataPck, TextBox TextBoxRxDataPck)
        {
            this.ptTextBoxTxDataPck = TextBoxTxDataPck;
            this.ptTextBoxRxDataPck = TextBoxRxDataPck;            
        }
        #endregion
    }
}
