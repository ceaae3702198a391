// Reader stand-in: a plain replacement for the HF RFID reader, which these machines lack.
// This part answers the FeliCa commands (0x0C00..0x0CC1, as ClassLANRELIX_FELICA's *_CONVTX build
// them) from FeliCa cards in memory (IDm, PMm, system code, sixteen 16-byte blocks). Each card
// answers a Polling in the time slot its IDm picks, so two cards in one slot collide.
using System;
using System.Collections.Generic;

namespace ReaderStandIn
{
    public partial class Reader
    {
        /// <summary>FeliCa reader speed: 0 = 212 kbit/s, 1 = 424 kbit/s, both ways.</summary>
        public byte SpeedFelica;
        public readonly List<FelicaCard> FelicaCards = new List<FelicaCard>
        {
            new FelicaCard(new byte[] { 0x01, 0x2E, 0x4C, 0xD3, 0x11, 0x0A, 0x8B, 0x01 }, new byte[] { 0x03, 0x01, 0x4B, 0x02, 0x4F, 0x49, 0x93, 0xFF }, 0x0003),
            new FelicaCard(new byte[] { 0x02, 0xFE, 0x00, 0x11, 0x22, 0x33, 0x44, 0x02 }, new byte[] { 0x00, 0xF1, 0x00, 0x00, 0x00, 0x01, 0x43, 0x00 }, 0x12FC),
        };

        partial void RegisterFelica()
        {
            handlers[0x0C00] = d => { SpeedFelica = 0x00; RfPowerLevel = 3; FieldOn = true; return new byte[] { OK }; };
            handlers[0x0C01] = d =>
            {
                if (d.Length != 1 || d[0] > 1) return new byte[] { ERR };
                SpeedFelica = d[0];
                return new byte[] { OK };
            };
            handlers[0x0C02] = d => new byte[] { OK, SpeedFelica };
            // Polling: system code (high byte first), request code, slot-count exponent 0..4. The
            // answer lists each slot that something answered in: slot, sub-status, then the length
            // and IDm + PMm (+ system code for request code 01), or, on a collision, an error
            // sub-status and no data.
            handlers[0x0C10] = d =>
            {
                if (d.Length != 4 || d[3] > 4 || !FieldOn) return new byte[] { ERR };
                List<byte> reply = new List<byte> { OK };
                int slots = 1 << d[3];
                for (int slot = 0; slot < slots; slot++)
                {
                    List<FelicaCard> found = FelicaCards.FindAll(c => c.Answers(d[0], d[1]) && c.Slot(slots) == slot);
                    if (found.Count == 0) continue;
                    reply.Add((byte)slot);
                    if (found.Count > 1) { reply.Add(ERR); reply.Add(0); continue; }
                    byte[] body = found[0].PollingBody(d[2]);
                    reply.Add(OK);
                    reply.Add((byte)body.Length);
                    reply.AddRange(body);
                }
                return reply.Count == 1 ? new byte[] { ERR } : reply.ToArray();
            };
            // Transparent: timeout code, then the RF frame (length byte first); the reader adds and
            // checks the CRC itself.
            handlers[0x0CC0] = d => d.Length < 3 || d[0] > 0x0B ? new byte[] { ERR } : ToFelica(FelicaCard.Part(d, 1, d.Length - 1));
            // Transparent without CRC: the RF frame carries its own CRC, and so does the answer.
            handlers[0x0CC1] = d =>
            {
                if (d.Length < 5 || d[0] > 0x0B) return new byte[] { ERR };
                byte[] rf = FelicaCard.Part(d, 1, d.Length - 3);
                int crc = FelicaCard.Crc(rf);
                if (d[d.Length - 2] != (byte)(crc >> 8) || d[d.Length - 1] != (byte)crc) return new byte[] { ERR };
                byte[] reply = ToFelica(rf);
                if (reply[0] != OK) return reply;
                crc = FelicaCard.Crc(FelicaCard.Part(reply, 1, reply.Length - 1));
                return FelicaCard.Join(reply, new byte[] { (byte)(crc >> 8), (byte)crc });
            };
        }

        /// <summary>
        /// Status OK and the one card's answer (length byte first), or an error status when no
        /// card, or more than one, answers.
        /// </summary>
        byte[] ToFelica(byte[] rf)
        {
            if (!FieldOn || rf.Length < 2 || rf[0] != rf.Length) return new byte[] { ERR };
            List<byte[]> answers = new List<byte[]>();
            foreach (FelicaCard card in FelicaCards)
            {
                byte[] answer = card.Answer(rf);
                if (answer != null) answers.Add(answer);
            }
            if (answers.Count != 1) return new byte[] { ERR };
            return FelicaCard.Join(new byte[] { OK, (byte)(answers[0].Length + 1) }, answers[0]);
        }

        public class FelicaCard
        {
            public byte[] IDm, PMm;
            public ushort SystemCode;
            public byte[][] Blocks = new byte[16][];

            public FelicaCard(byte[] idm, byte[] pmm, ushort systemCode)
            {
                IDm = idm;
                PMm = pmm;
                SystemCode = systemCode;
                for (int i = 0; i < Blocks.Length; i++) Blocks[i] = new byte[16];
            }

            /// <summary>A polled system code matches byte by byte, FF matching any byte.</summary>
            public bool Answers(byte high, byte low)
            {
                return (high == 0xFF || high == SystemCode >> 8) && (low == 0xFF || low == (byte)SystemCode);
            }

            public int Slot(int slots) { return IDm[7] % slots; }

            /// <summary>IDm and PMm, and the system code when the request code is 01.</summary>
            public byte[] PollingBody(byte requestCode)
            {
                byte[] body = Join(IDm, PMm);
                return requestCode == 0x01 ? Join(body, new byte[] { (byte)(SystemCode >> 8), (byte)SystemCode }) : body;
            }

            /// <summary>
            /// The card's answer to one RF frame (length byte first), without its length byte, or
            /// null when it keeps silent: Polling (00), Request Response (04), Read (06) and Write
            /// (08) Without Encryption, the last three addressed by IDm.
            /// </summary>
            public byte[] Answer(byte[] f)
            {
                if (f[1] == 0x00)
                    return f.Length == 6 && Answers(f[2], f[3]) ? Join(new byte[] { 0x01 }, PollingBody(f[4])) : null;
                if (f.Length < 10 || !Same(f, 2, IDm)) return null;
                byte code = (byte)(f[1] + 1);
                if (f[1] == 0x04)
                    return f.Length == 10 ? Join(new byte[] { code }, IDm, new byte[] { 0x00 }) : null;
                if (f[1] != 0x06 && f[1] != 0x08) return null;
                // Services (count, two bytes each), then the block list: 2-byte elements (80|service,
                // block) or 3-byte ones (service, block low, block high).
                int at = 11 + 2 * (f.Length > 10 ? f[10] : 0);
                if (at >= f.Length) return null;
                int count = f[at++];
                int[] blocks = new int[count];
                for (int i = 0; i < count; i++)
                {
                    if (at + 1 >= f.Length) return null;
                    bool shortForm = (f[at] & 0x80) != 0;
                    blocks[i] = shortForm ? f[at + 1] : f[at + 1] | (at + 2 < f.Length ? f[at + 2] : 0) << 8;
                    at += shortForm ? 2 : 3;
                }
                if (f[1] == 0x08 && f.Length != at + 16 * count) return null;
                if (f[1] == 0x06 && f.Length != at) return null;
                for (int i = 0; i < count; i++)
                    if (blocks[i] >= Blocks.Length)
                        return Join(new byte[] { code }, IDm, new byte[] { (byte)(i + 1), 0xA8 });
                if (f[1] == 0x08)
                {
                    for (int i = 0; i < count; i++) Array.Copy(f, at + 16 * i, Blocks[blocks[i]], 0, 16);
                    return Join(new byte[] { code }, IDm, new byte[] { 0x00, 0x00 });
                }
                byte[] data = new byte[16 * count];
                for (int i = 0; i < count; i++) Array.Copy(Blocks[blocks[i]], 0, data, 16 * i, 16);
                return Join(new byte[] { code }, IDm, new byte[] { 0x00, 0x00, (byte)count }, data);
            }

            /// <summary>The FeliCa frame CRC: CRC-16/CCITT, init 0000, sent high byte first.</summary>
            public static int Crc(byte[] data)
            {
                int crc = 0x0000;
                foreach (byte b in data)
                {
                    crc ^= b << 8;
                    for (int i = 0; i < 8; i++)
                        crc = (crc & 0x8000) != 0 ? (crc << 1 ^ 0x1021) & 0xFFFF : crc << 1 & 0xFFFF;
                }
                return crc;
            }

            public static byte[] Join(params byte[][] parts)
            {
                List<byte> all = new List<byte>();
                foreach (byte[] p in parts) all.AddRange(p);
                return all.ToArray();
            }

            public static byte[] Part(byte[] data, int start, int count)
            {
                byte[] part = new byte[count];
                Array.Copy(data, start, part, 0, count);
                return part;
            }

            static bool Same(byte[] f, int start, byte[] idm)
            {
                for (int i = 0; i < idm.Length; i++)
                    if (f[start + i] != idm[i]) return false;
                return true;
            }
        }
    }
}
