// Reader stand-in: a plain replacement for the HF RFID reader, which these machines lack.
// socat runs it on one end of a pty pair (see stubs/start-reader.sh); it reads frames from
// standard input and writes the answers to standard output.
using System;
using System.IO;

namespace ReaderStandIn
{
    static class Program
    {
        static void Main()
        {
            Reader reader = new Reader();
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            byte[] buffer = new byte[4096];
            int count = 0;
            int read;
            while ((read = input.Read(buffer, count, buffer.Length - count)) > 0)
            {
                count += read;
                // Drop anything before a frame head, then answer each whole frame.
                int start = 0;
                while (true)
                {
                    while (start < count && buffer[start] != 0xAA)
                        start++;
                    if (count - start < 3)
                        break;
                    int whole = (buffer[start + 1] << 8 | buffer[start + 2]) + 4;
                    if (whole > buffer.Length)
                    {
                        start++;
                        continue;
                    }
                    if (count - start < whole)
                        break;
                    byte[] frame = new byte[whole];
                    Array.Copy(buffer, start, frame, 0, whole);
                    byte[] reply = reader.HandleFrame(frame, whole);
                    Console.Error.WriteLine("Rx> " + BitConverter.ToString(frame) + "  Tx> " + (reply == null ? "-" : BitConverter.ToString(reply)));
                    if (reply != null)
                    {
                        output.Write(reply, 0, reply.Length);
                        output.Flush();
                    }
                    start += whole;
                }
                Array.Copy(buffer, start, buffer, 0, count - start);
                count -= start;
            }
        }
    }
}
