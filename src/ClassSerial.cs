/*
 * Runs request and reply exchanges over one serial port at 115200 baud. A caller writes a request,
 * then blocks until the reply is judged complete or 10 seconds pass. The DataReceived handler
 * stores incoming bytes in a shared 1024-byte buffer, and each chunk restarts a 40 ms silence
 * timer on a short-lived thread. When that timer runs out with no new data, it sets whRcvRx, which
 * ends the waiting thread that RunThreadRcvRx joins. whLckTransferRx serves as a lock over the
 * buffer, index and flags, shared by the caller and the handler.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;


namespace WindowsApplication1
{
    class ClassSerial
    {
        private string PortNameSelected;
        private SerialPort SerialPort1 = new SerialPort();
        private int PortOpen;
        private int TimeoutRcvPck;

        /// <summary>
        /// Static, like the fields and events below, so every instance shares one receive buffer
        /// and one set of signals; bytes beyond its 1024 are read and dropped.
        /// </summary>
        private static byte[] RxPck = new byte[1024];
        private static int IndexRx;
        private static int RxCount;

        /// <summary>
        /// Starts set, meaning no reply is awaited; a poll resets it, and the silence timer or the
        /// timeout sets it again to end the wait.
        /// </summary>
        private static ManualResetEvent whRcvRx = new ManualResetEvent(true);
        /// <summary>
        /// Used as a lock: set means free, and TakeTransferRx takes it.
        /// </summary>
        private static ManualResetEvent whLckTransferRx = new ManualResetEvent(true);
        /// <summary>
        /// Held while taking whLckTransferRx, so its WaitOne and Reset happen as one step.
        /// </summary>
        private static readonly object LckTakeTransferRx = new object();
        /// <summary>
        /// Set by a new chunk, or by a second empty event, to end the running 40 ms timer early
        /// without marking the reply complete.
        /// </summary>
        private static ManualResetEvent whTimeoutFragmentRx = new ManualResetEvent(false);
        /// <summary>
        /// Set when a timer thread exits; starts set so the first chunk of a reply does not block.
        /// </summary>
        private static ManualResetEvent whTimeoutFragRxEnd = new ManualResetEvent(true);
       
        /// <summary>
        /// 1 while a poll expects a reply; only then does a chunk start the silence timer.
        /// </summary>
        private static byte EnableRxFlagmentThread;
        /// <summary>
        /// Counts DataReceived events in a row that found no bytes; any data resets it to 0.
        /// </summary>
        private static byte TimeRcvZeroData;
        
        public ClassSerial()
        {
            SerialPort1.BaudRate = 115200;
            SerialPort1.StopBits = StopBits.One;
            SerialPort1.ReadTimeout = 5000;
            SerialPort1.WriteTimeout = 5000;
            SerialPort1.WriteBufferSize = 1024;
            SerialPort1.ReadBufferSize = 1024;
            EnableRxFlagmentThread = 0;
            TimeRcvZeroData = 0;

            // 10,000 ms in total to wait for a whole reply.
            TimeoutRcvPck = 1000*10;

            SerialPort1.DataReceived += new SerialDataReceivedEventHandler(Serial_DataReceived);


            SerialPort1.ErrorReceived += new SerialErrorReceivedEventHandler(Serial_ErrorReceived);

            IndexRx = 0;


        }
        public string[] CheckAvaliablePort()
        {
           return SerialPort.GetPortNames();
        }

        /// <summary>
        /// If the port is already open under the same name, it returns 1 without reopening; a
        /// different name closes the old port first. Open errors are only logged, and the result
        /// comes from IsOpen.
        /// </summary>
        public int Open(string PortName)
        {
            if (PortOpen == 1)
            {
                if (PortNameSelected == PortName)
                {
                    return 1;
                }
                try
                {

                    SerialPort1.Close();
                }
                catch (Exception)
                {

                }
                PortOpen = 0;
            }

            try
            {
                SerialPort1.PortName = PortName;
                SerialPort1.Open();
            }
            catch (Exception ex)
            {
                Console.WriteLine("{0} Exception caught.", ex);
            }
            if (SerialPort1.IsOpen == true)
            {
                PortNameSelected = PortName;
                PortOpen = 1;
                Console.WriteLine("Open Comport");
                return 1;
            }
            else
            {
                PortOpen = 0;
                return 0;
            }
        }

        /// <summary>
        /// Returns 1 once closed (also when Close throws), -1 if the port still reports open, and 0
        /// if it was not open.
        /// </summary>
        public int close()
        {
            if (PortOpen == 1)
            {
                try
                {
                    SerialPort1.Close();
                }
                catch (Exception)
                {
                    PortOpen = 0;
                    return 1;
                }
                if (SerialPort1.IsOpen == true)
                {
                    return -1;
                }

                PortOpen = 0;
                return 1;
            }

            return 0;
        }

        public int PollingStr(string Tx, ref string Rx)
        {
            if (PortOpen == 0)
            {
                Rx = "";
                return 0;
            }

            // The lock is held while the index and count are cleared and the request is written,
            // so the handler cannot store reply bytes before the reset.
            TakeTransferRx();
            whRcvRx.WaitOne();
            whRcvRx.Reset();
            IndexRx = 0;
            RxCount = 0;
            EnableRxFlagmentThread = 1;
            try
            {
                SerialPort1.Write(Tx);
            }
            catch (Exception)
            {
                EnableRxFlagmentThread = 0;
                whRcvRx.Set();
                whLckTransferRx.Set();
                // Both signals are released before rethrowing, so later polls and the handler are
                // not left blocked.
                throw;
            }
            whLckTransferRx.Set();

            // Returns 1 when the silence timer completed the reply, 0 when the 10 s timeout passed
            // first.
            int rtn = RunThreadRcvRx();
            if (rtn == 0)
            {
                Rx = "";
                return -1;
            }
            // Retaking the lock waits for any handler call in progress, so the count is not read
            // mid-update.
            TakeTransferRx();
            // ASCII decoding turns each byte above 127 into '?'.
            Rx = System.Text.Encoding.ASCII.GetString(RxPck, 0, RxCount);
            EnableRxFlagmentThread = 0;
            whLckTransferRx.Set();

            return 1;
        }

        /// <summary>
        /// ReturnBufferRx must hold every byte that arrives, up to 1024. Returns 1 with data, 0 if
        /// the port is not open or the write fails, and -1 on timeout.
        /// </summary>
        public int Polling(byte[] bufferTx, int countTx, ref byte[] ReturnBufferRx, ref int ReturnCountRx)
        {
            int i;
            int rtn;
            if (PortOpen == 0)
            {
                ReturnCountRx = 0;
                return 0;
            }

            TakeTransferRx();

            whRcvRx.WaitOne();
            whRcvRx.Reset();

            Console.WriteLine("Event Reset");

            Console.WriteLine("Serial Before Send");

            IndexRx = 0;
            RxCount = 0;
            EnableRxFlagmentThread = 1;
            try
            {
                SerialPort1.Write(bufferTx, 0, countTx);
            }
            catch (Exception)
            {
                // A failed write marks the port as closed, so later polls return 0 until Open is
                // called again.
                PortOpen = 0;
                whLckTransferRx.Set();
                return 0;
            }

            whLckTransferRx.Set();
            Console.WriteLine("Serial already Send");


            rtn = RunThreadRcvRx();


            if (rtn == 0)
            {
                ReturnCountRx = 0;
                whLckTransferRx.Set();
                return -1;
            }

            TakeTransferRx();

            if (RxCount == 0)
            {
                Console.WriteLine("Data size error");
            }

            Console.WriteLine("Serial Copy");
            for (i = 0; i < RxCount; i++)
            {
                ReturnBufferRx[i] = RxPck[i];
            }
            ReturnCountRx = RxCount;
            IndexRx = 0;
            RxCount = 0;
            EnableRxFlagmentThread = 0;
            whLckTransferRx.Set();
            return 1;

        }


        /// <summary>
        /// Starts a thread that blocks on whRcvRx and joins it for TimeoutRcvPck ms. A join that
        /// finishes in time means the silence timer set whRcvRx.
        /// </summary>
        private int RunThreadRcvRx()
        {
            Console.WriteLine("Before thread create");
            Thread thRcvRx = new Thread(ThreadWaitRcvRx);

            if (thRcvRx == null)
            {
                Console.WriteLine("Thread not create");

                return 0;
            }
            thRcvRx.IsBackground = true;
            Console.WriteLine("Thread Created");
            thRcvRx.Start();
            Console.WriteLine("Thread Make Start");
            if (thRcvRx.Join(TimeSpan.FromMilliseconds(TimeoutRcvPck)))
            {

                return 1;
            }
            // On timeout it sets whRcvRx itself to free the thread, and leaves it set so the next
            // poll can begin.
            whRcvRx.Set();
            Console.WriteLine("Event Set When Timeout");
            thRcvRx.Join();
            Console.WriteLine("Thread timeout");


            return 0;
        }

        /// <summary>
        /// Only blocks until whRcvRx is set, which gives RunThreadRcvRx a thread to Join with a
        /// timeout.
        /// </summary>
        private void ThreadWaitRcvRx()
        {
            Random rand = new Random();
            byte[] Num = new byte[1];
            rand.NextBytes(Num);
			string strPrint = "";
			// A random byte in hex tags the log lines, pairing each start with its finish.
			strPrint = "Thread start " + Convert.ToString(Num[0],16).ToUpper().PadLeft(2, '0');

			Console.WriteLine(strPrint);
            // Mono never raises DataReceived, so there this thread takes in the bytes itself. If
            // the port closes meanwhile, it waits for the timeout, as on a silent line.
            try
            {
                while (Type.GetType("Mono.Runtime") != null && !whRcvRx.WaitOne(5))
                    if (SerialPort1.BytesToRead > 0)
                        Serial_DataReceived(null, null);
            }
            catch (Exception)
            {

            }
            whRcvRx.WaitOne();

			strPrint = "Thread finish " + Convert.ToString(Num[0],16).ToUpper().PadLeft(2, '0');

			Console.WriteLine(strPrint);
            Console.WriteLine("");
        }

        /// <summary>
        /// The silence timer. For example, with chunks at 0 ms and 10 ms, the second chunk ends the
        /// first timer early. A fresh timer then runs out at about 50 ms and completes the reply.
        /// </summary>
        private void ThreadWaitFlagmentRx()
        {
            Random rand = new Random();
            byte[] Num = new byte[1];
            rand.NextBytes(Num);
			string strPrint = "";
            int TimeoutRcvFlagment = 40;
			strPrint = "Thread Flagment start " + Convert.ToString(Num[0],16).ToUpper().PadLeft(2, '0');

			Console.WriteLine(strPrint);

            // True means a new chunk or empty events ended the wait; false means 40 ms passed in
            // silence.
            bool TimeoutFlag = whTimeoutFragmentRx.WaitOne(TimeoutRcvFlagment, true);
            if (TimeoutFlag == true)
            {
                strPrint = "Thread Flagment force end " + Convert.ToString(Num[0],16).ToUpper().PadLeft(2, '0');
                Console.WriteLine(strPrint);
                Console.WriteLine("");
            }
            else
            {

                strPrint = "Thread Flagment finish " + Convert.ToString(Num[0],16).ToUpper().PadLeft(2, '0');

                Console.WriteLine(strPrint);
                Console.WriteLine("");

                // Silence after the last chunk counts as the end of the reply and releases the
                // waiting poll.
                whRcvRx.Set();
            }

            // Lets the next chunk's handler, which waits on this event, reset both events safely.
            whTimeoutFragRxEnd.Set();

        }
        /// <summary>
        /// Takes whLckTransferRx; LckTakeTransferRx makes its WaitOne and Reset one step.
        /// </summary>
        private static void TakeTransferRx()
        {
            lock (LckTakeTransferRx)
            {
                whLckTransferRx.WaitOne();
                whLckTransferRx.Reset();
            }
        }
        /// <summary>
        /// Runs on each DataReceived, or from the polling loop under Mono. It appends the waiting
        /// bytes under the lock and, while a poll is active, restarts the silence timer.
        /// </summary>
        private void Serial_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            TakeTransferRx();
            int LenRcv = 0;
            Console.WriteLine("Serial Rcv Event On");
            LenRcv = SerialPort1.BytesToRead;
            Console.WriteLine(LenRcv);
            if (LenRcv == 0)
            {
                Console.WriteLine("Serial Rcv Event Problem");
                if (EnableRxFlagmentThread == 1)
                {
                    TimeRcvZeroData++;
                    // A second empty event in a row stops the timer without completing the reply.
                    // The poll then ends only by its timeout unless more data arrives.
                    if (TimeRcvZeroData == 2)
                    {
                        whTimeoutFragmentRx.Set();
                        whTimeoutFragRxEnd.WaitOne();
                    }
                }
                whLckTransferRx.Set();
                return;
            }
            TimeRcvZeroData = 0;

            // Stores only what fits. For example, with IndexRx at 1000 and 50 bytes waiting, 24
            // bytes are stored and 26 are read and discarded.
            int LenStore = Math.Min(LenRcv, RxPck.Length - IndexRx);
            if (LenStore > 0)
            {
                SerialPort1.Read(RxPck, IndexRx, LenStore);
                string strTemp = System.BitConverter.ToString(RxPck, IndexRx, LenStore);
                Console.WriteLine(strTemp);
            }
            if (LenRcv > LenStore)
            {
                byte[] Discard = new byte[LenRcv - LenStore];
                SerialPort1.Read(Discard, 0, Discard.Length);
                Console.WriteLine("Serial Rcv buffer full");
            }
            IndexRx = IndexRx + LenStore;
            RxCount += LenStore;

            if (EnableRxFlagmentThread == 1)
            {
                // Stops the previous timer and waits for it to exit, then clears both events
                // before starting a new one. This way the new timer never sees a stale set signal.
                whTimeoutFragmentRx.Set();
                whTimeoutFragRxEnd.WaitOne();
                whTimeoutFragRxEnd.Reset();
                whTimeoutFragmentRx.Reset();
                Thread thTimeoutFragRx = new Thread(ThreadWaitFlagmentRx);

                if (thTimeoutFragRx == null)
                {
                    Console.WriteLine("Thread WaitFlagmentRx not create");
                    return;
                }
                thTimeoutFragRx.IsBackground = true;
                Console.WriteLine("Thread Rcv Flagment Created");
                thTimeoutFragRx.Start();
                Console.WriteLine("Thread Rcv Flagment Make Start");
            }
            whLckTransferRx.Set();
        }

        /// <summary>
        /// Port errors are only logged; they do not end a pending poll.
        /// </summary>
        private void Serial_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            Console.WriteLine("Serial Rcv Event error");
        }

    }
}
