using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using WindowsApplication1;
using Xunit;

namespace CalriTor.Tests
{
    public class SerialTests
    {
        /// <summary>
        /// The stand-in served by socat on a pty of its own; ClassSerial opens it as Form1 opens a
        /// port (needs ptyfix.so preloaded, as the README's test command does).
        /// </summary>
        [Fact]
        public void PollingCmdGoesThroughClassSerialAndAPtyToTheStandIn()
        {
            string link = Path.Combine(Path.GetTempPath(), "calritor-reader-" + Guid.NewGuid().ToString("N"));
            string standIn = typeof(ReaderStandIn.Reader).Assembly.Location;
            Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + link + " \"EXEC:mono " + standIn + "\"") { UseShellExecute = false });
            ClassSerial serial = new ClassSerial();
            try
            {
                for (int i = 0; i < 100 && !File.Exists(link); i++)
                    Thread.Sleep(50);
                Assert.True(serial.Open(link) == 1, "Open failed: run the tests with stubs/ptyfix/ptyfix.so preloaded (README)");
                ClassCommu commu = new ClassCommu();
                commu.SetRawPollingFunction(serial.Polling);
                ushort cmd = 0;
                byte[] data = new byte[256];
                int count = 0;
                Assert.Equal(1, commu.PollingCmd(0x0001, new byte[] { 0x07 }, 1, ref cmd, ref data, ref count));
                Assert.Equal(1, commu.PollingCmd(0x0000, new byte[0], 0, ref cmd, ref data, ref count));
                Assert.Equal(0x0000, cmd);
                Assert.Equal(new byte[] { 0x01, 0x07 }, new[] { data[0], data[1] });
                Assert.Equal(2, count);

                // Once closed, Polling sends nothing and reports the port as not open.
                Assert.Equal(1, serial.close());
                Assert.Equal(0, serial.Polling(new byte[] { 0xAA }, 1, ref data, ref count));
                Assert.Equal(0, count);
            }
            finally
            {
                serial.close();
                socat.Kill();
                socat.WaitForExit();
                File.Delete(link);
            }
        }
    }
}
