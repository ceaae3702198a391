// Reader stand-in: a plain replacement for the HF RFID reader, which these machines lack.
// This part answers the ISO14443B commands (0x0B00..0x0BC1, as ClassLANRELIX_ISO14443B's *_CONVTX
// build them) from one ISO14443B card in memory: ATQB (PUPI, application data, protocol info),
// ATTRIB, halt and deselect state, and a small file that APDUs in I-blocks read and update.
using System;

namespace ReaderStandIn
{
    public partial class Reader
    {
        /// <summary>Type B reader speed: TX rate code (0..3) in the high nibble, RX in the low one.</summary>
        public byte SpeedB;
        public readonly CardB TypeBCard = new CardB();

        partial void RegisterIso14443B()
        {
            handlers[0x0B00] = d => { SpeedB = 0x00; RfPowerLevel = 3; FieldOn = true; TypeBCard.State = CardB.Idle; return new byte[] { OK }; };
            handlers[0x0B01] = d =>
            {
                if (d.Length != 1 || d[0] >> 4 > 3 || (d[0] & 0x0F) > 3) return new byte[] { ERR };
                SpeedB = d[0];
                return new byte[] { OK };
            };
            handlers[0x0B02] = d => new byte[] { OK, SpeedB };
            // REQB / WUPB: AFI, slot-count code 0..4. The reader hands back the ATQB without its 0x50.
            handlers[0x0B10] = d => RequestB(d, 0x00);
            handlers[0x0B11] = d => RequestB(d, 0x08);
            // ATTRIB: PUPI, Param1..Param4, higher-layer bytes.
            handlers[0x0B12] = d => d.Length < 8 ? new byte[] { ERR } : ToCardB(CardB.Join(new byte[] { 0x1D }, d));
            // HLTB: PUPI. The card's one-byte answer (0x00) is not passed on.
            handlers[0x0B13] = d => d.Length != 4 || ToCardB(CardB.Join(new byte[] { 0x50 }, d))[0] != OK ? new byte[] { ERR } : new byte[] { OK };
            // Transparent: timeout code, then the RF frame; the reader adds and checks CRC_B itself.
            handlers[0x0BC0] = d => d.Length < 2 || d[0] > 0x0B ? new byte[] { ERR } : ToCardB(CardB.Part(d, 1, d.Length - 1));
            // Transparent without CRC: the RF frame carries its own CRC_B, and so does the answer.
            handlers[0x0BC1] = d =>
            {
                if (d.Length < 4 || d[0] > 0x0B) return new byte[] { ERR };
                byte[] rf = CardB.Part(d, 1, d.Length - 3);
                if (!CardB.Same(CardB.CrcB(rf), 0, d, d.Length - 2, 2)) return new byte[] { ERR };
                byte[] reply = ToCardB(rf);
                return reply[0] != OK ? reply : CardB.Join(reply, CardB.CrcB(CardB.Part(reply, 1, reply.Length - 1)));
            };
        }

        byte[] RequestB(byte[] d, byte wakeUp)
        {
            if (d.Length != 2 || d[1] > 4) return new byte[] { ERR };
            byte[] reply = ToCardB(new byte[] { 0x05, d[0], (byte)(d[1] | wakeUp) });
            return reply[0] != OK ? reply : CardB.Join(new byte[] { OK }, CardB.Part(reply, 2, reply.Length - 2));
        }

        /// <summary>Status OK and the card's answer, or an error status when the card keeps silent.</summary>
        byte[] ToCardB(byte[] rf)
        {
            byte[] answer = FieldOn ? TypeBCard.Answer(rf) : null;
            return answer == null ? new byte[] { ERR } : CardB.Join(new byte[] { OK }, answer);
        }

        public class CardB
        {
            public const int Idle = 0, Ready = 1, Active = 2, Halt = 3;

            public byte[] Pupi = { 0x3A, 0x5C, 0x91, 0x07 };
            /// <summary>AFI, CRC_B of the AID (2 bytes), number of applications.</summary>
            public byte[] AppData = { 0x10, 0x6B, 0x31, 0x01 };
            /// <summary>Bit rates (212 kbit/s both ways), max frame 256 bytes / ISO14443-4, FWI 8 / ADC 1 / CID.</summary>
            public byte[] ProtocolInfo = { 0x11, 0x81, 0x85 };
            public byte Mbli = 0x01;
            public int State = Idle;
            public byte Cid;
            public byte[] File = new byte[32];

            /// <summary>The card's answer to one RF frame (CRC_B left off), or null when it keeps silent.</summary>
            public byte[] Answer(byte[] f)
            {
                if (f.Length == 0) return null;
                switch (f[0])
                {
                    case 0x05: // REQB / WUPB: APf, AFI, PARAM (bit 3 = WUPB, bits 2-0 = slot-count code)
                        if (f.Length != 3 || (f[2] & 0x07) > 4 || State == Active) return null;
                        if (State == Halt && (f[2] & 0x08) == 0) return null;
                        if (f[1] != 0x00 && ((f[1] & 0xF0) != (AppData[0] & 0xF0) || (f[1] & 0x0F) != 0 && f[1] != AppData[0])) return null;
                        State = Ready;
                        return Join(new byte[] { 0x50 }, Pupi, AppData, ProtocolInfo);
                    case 0x1D: // ATTRIB: PUPI, Param1..Param4, higher-layer INF
                        if (f.Length < 9 || State != Ready || !Same(f, 1, Pupi, 0, 4)) return null;
                        State = Active;
                        Cid = (byte)(f[8] & 0x0F);
                        return Join(new byte[] { (byte)(Mbli << 4 | Cid) }, f.Length > 9 ? Apdu(Part(f, 9, f.Length - 9)) : new byte[0]);
                    case 0x50: // HLTB: PUPI
                        if (f.Length != 5 || State == Idle || State == Halt || !Same(f, 1, Pupi, 0, 4)) return null;
                        State = Halt;
                        return new byte[] { 0x00 };
                }
                // ISO14443-4 blocks, only once ATTRIB made the card active, with its CID or none for CID 0.
                int cid = (f[0] & 0x08) != 0 && f.Length > 1 ? 1 : 0;
                if (State != Active || (cid == 1 ? f[1] & 0x0F : 0) != Cid) return null;
                if ((f[0] & 0xF7) == 0xC2) // S(DESELECT)
                {
                    State = Halt;
                    return Part(f, 0, 1 + cid);
                }
                if ((f[0] & 0xF6) == 0x02) // I-block without NAD, not chained
                    return Join(Part(f, 0, 1 + cid), Apdu(Part(f, 1 + cid, f.Length - 1 - cid)));
                return null;
            }

            /// <summary>READ BINARY (00 B0) and UPDATE BINARY (00 D6) over File; other APDUs get 6D00.</summary>
            byte[] Apdu(byte[] a)
            {
                if (a.Length < 5 || a[0] != 0x00 || a[1] != 0xB0 && a[1] != 0xD6) return new byte[] { 0x6D, 0x00 };
                int offset = a[2] << 8 | a[3];
                int n = a[4];
                if (a.Length != (a[1] == 0xB0 ? 5 : 5 + n)) return new byte[] { 0x67, 0x00 };
                if (offset + n > File.Length) return new byte[] { 0x6B, 0x00 };
                if (a[1] == 0xB0) return Join(Part(File, offset, n), new byte[] { 0x90, 0x00 });
                Array.Copy(a, 5, File, offset, n);
                return new byte[] { 0x90, 0x00 };
            }

            /// <summary>ISO14443-3 CRC_B (init FFFF, reflected 0x8408, inverted), low byte first.</summary>
            public static byte[] CrcB(byte[] data)
            {
                int crc = 0xFFFF;
                foreach (byte b in data)
                {
                    crc ^= b;
                    for (int i = 0; i < 8; i++)
                        crc = (crc & 1) != 0 ? crc >> 1 ^ 0x8408 : crc >> 1;
                }
                crc = ~crc & 0xFFFF;
                return new byte[] { (byte)crc, (byte)(crc >> 8) };
            }

            public static byte[] Join(params byte[][] parts)
            {
                int length = 0;
                foreach (byte[] p in parts) length += p.Length;
                byte[] all = new byte[length];
                length = 0;
                foreach (byte[] p in parts) { Array.Copy(p, 0, all, length, p.Length); length += p.Length; }
                return all;
            }

            public static byte[] Part(byte[] data, int start, int count)
            {
                byte[] part = new byte[count];
                Array.Copy(data, start, part, 0, count);
                return part;
            }

            public static bool Same(byte[] a, int aStart, byte[] b, int bStart, int count)
            {
                for (int i = 0; i < count; i++)
                    if (a[aStart + i] != b[bStart + i]) return false;
                return true;
            }
        }
    }
}
