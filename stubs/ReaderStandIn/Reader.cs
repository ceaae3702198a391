// Reader stand-in: a plain replacement for the HF RFID reader, which these machines lack.
// It takes the frames that the program's ClassCommu.EncapPck builds (AA, LenHi, LenLo, Seq, Dev,
// CmdHi, CmdLo, data, BCC) and answers in the same frame, echoing Seq and Dev, with a status byte
// (0x01 = OK) first in the data. Each command set adds its handlers in its own file.
using System;
using System.Collections.Generic;

namespace ReaderStandIn
{
    public partial class Reader
    {
        public const byte OK = 0x01;
        public const byte ERR = 0x00;

        readonly Dictionary<ushort, Func<byte[], byte[]>> handlers = new Dictionary<ushort, Func<byte[], byte[]>>();

        // Reader state.
        public byte DeviceId;
        public byte[] FirmwareVersion = { 0x01, 0x02 };
        public ushort TimeoutMillisec = 1000;
        public byte RfPowerLevel = 3;
        public bool FieldOn = true;

        public Reader()
        {
            handlers[0x0000] = d => new byte[] { OK, DeviceId };
            handlers[0x0001] = d => { if (d.Length != 1) return new byte[] { ERR }; DeviceId = d[0]; return new byte[] { OK }; };
            handlers[0x0004] = d => new byte[] { OK, FirmwareVersion[0], FirmwareVersion[1] };
            handlers[0x00E3] = d => new byte[] { OK, (byte)(TimeoutMillisec >> 8), (byte)TimeoutMillisec };
            handlers[0x00E4] = d => { if (d.Length != 2) return new byte[] { ERR }; TimeoutMillisec = (ushort)(d[0] << 8 | d[1]); return new byte[] { OK }; };
            handlers[0x0020] = d => { RfPowerLevel = 3; FieldOn = true; return new byte[] { OK }; };
            handlers[0x0024] = d => { if (d.Length != 1 || d[0] > 3) return new byte[] { ERR }; RfPowerLevel = d[0]; return new byte[] { OK }; };
            handlers[0x0030] = d => { FieldOn = true; return new byte[] { OK }; };
            handlers[0x0031] = d => { FieldOn = false; return new byte[] { OK }; };
            RegisterIso15693();
            RegisterIso14443A();
            RegisterIso14443B();
            RegisterFelica();
        }

        partial void RegisterIso15693();
        partial void RegisterIso14443A();
        partial void RegisterIso14443B();
        partial void RegisterFelica();

        /// <summary>
        /// Answers one whole frame. Returns null, and so no answer, for a frame that does not
        /// check out (no AA head, wrong length, wrong BCC).
        /// </summary>
        public byte[] HandleFrame(byte[] frame, int count)
        {
            if (count < 8 || frame[0] != 0xAA)
                return null;
            int length = frame[1] << 8 | frame[2];
            if (length + 4 != count)
                return null;
            byte bcc = 0;
            for (int i = 1; i < count; i++)
                bcc ^= frame[i];
            if (bcc != 0)
                return null;
            ushort cmd = (ushort)(frame[5] << 8 | frame[6]);
            byte[] data = new byte[length - 4];
            Array.Copy(frame, 7, data, 0, data.Length);
            Func<byte[], byte[]> handler;
            byte[] reply = handlers.TryGetValue(cmd, out handler) ? handler(data) : new byte[] { ERR };
            return Frame(frame[3], frame[4], cmd, reply);
        }

        static byte[] Frame(byte seq, byte dev, ushort cmd, byte[] data)
        {
            int length = 4 + data.Length;
            byte[] frame = new byte[length + 4];
            frame[0] = 0xAA;
            frame[1] = (byte)(length >> 8);
            frame[2] = (byte)length;
            frame[3] = seq;
            frame[4] = dev;
            frame[5] = (byte)(cmd >> 8);
            frame[6] = (byte)cmd;
            Array.Copy(data, 0, frame, 7, data.Length);
            byte bcc = 0;
            for (int i = 1; i < frame.Length - 1; i++)
                bcc ^= frame[i];
            frame[frame.Length - 1] = bcc;
            return frame;
        }

        /// <summary>
        /// In the shape of ClassCommu.RawPolling, so that tests can hand it to
        /// ClassCommu.SetRawPollingFunction. Returns -1, as a silent line does, when no answer comes.
        /// </summary>
        public int Polling(byte[] bufferTx, int countTx, ref byte[] bufferRx, ref int countRx)
        {
            byte[] reply = HandleFrame(bufferTx, countTx);
            if (reply == null)
                return -1;
            Array.Copy(reply, bufferRx, reply.Length);
            countRx = reply.Length;
            return 1;
        }
    }
}
