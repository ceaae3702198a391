// Reader stand-in, ISO14443A part: a plain replacement for the reader and one proximity card in
// its field. Written from the program's ClassLANRELIX_ISO14443A *_CONVTX builders (the requests)
// and the *_CONVRX_OK decoders and forms (the answers). The card has a 4-byte UID, 16 sectors of
// 4 blocks with keys A and B in each sector trailer, value blocks with a transfer buffer, an
// answer to RATS, and the Mifare Plus side: personalization, AES keys, authentication, proximity
// check and virtual card. A card that does not answer, a wrong key or a block that is not
// authenticated gives status ERR alone.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ReaderStandIn
{
    public partial class Reader
    {
        /// <summary>Packed speed of the ISO14443A mode: TX in the high nibble, RX in the low one (0..3 each).</summary>
        public byte Iso14443ASpeed = 0x00;
        /// <summary>The key that LoadKey put in the reader; null until then.</summary>
        public byte[] Iso14443ALoadedKey;
        public readonly ProximityCard Card14443A = new ProximityCard();

        public enum CardState { Idle, Ready, Active, Protocol, Halt }

        public class ProximityCard
        {
            public const int Blocks = 64;
            public byte[] Uid = { 0x5A, 0x3C, 0x96, 0x0F };
            public byte[] Atqa = { 0x04, 0x00 };
            public byte Sak = 0x28;
            /// <summary>TL, T0 (TA, TB, TC follow), TA, TB, TC, historical bytes.</summary>
            public byte[] Ats = { 0x07, 0x75, 0x77, 0x81, 0x02, 0xC1, 0x05 };
            public byte[][] Block = new byte[Blocks][];
            public CardState State = CardState.Idle;
            public byte Cid;
            public byte Pps1;
            /// <summary>Sector opened by the last authentication, -1 for none.</summary>
            public int AuthSector = -1;
            /// <summary>Value block computed by increment, decrement or restore, waiting for transfer.</summary>
            public byte[] TransferBuffer;

            // Mifare Plus side. The AES keys stand at their key numbers: 0x4000 + 2 * sector (+1
            // for key B) and 0x9000..0x9004; this stand-in keeps the proximity check key at 0xA000
            // and the virtual card keys (ENC, MAC, select) at 0xA001..0xA003, the IID at 0xA004.
            public readonly Dictionary<int, byte[]> Perso = new Dictionary<int, byte[]>();
            /// <summary>True until CommitPerso: the card takes WritePerso, and no Plus authentication yet.</summary>
            public bool InPerso = true;
            /// <summary>Key number of the current Plus authentication, -1 for none.</summary>
            public int PlusAuthKey = -1;
            public byte[] PiccCaps = { 0x0C, 0x00 };
            public bool VcPolled, VcSelected;

            public ProximityCard()
            {
                for (int b = 0; b < Blocks; b++)
                    Block[b] = new byte[16];
                Array.Copy(Uid, Block[0], 4);
                Block[0][4] = (byte)(Uid[0] ^ Uid[1] ^ Uid[2] ^ Uid[3]);
                Block[0][5] = Sak;
                Block[0][6] = Atqa[0];
                Block[0][7] = Atqa[1];
                for (int s = 0; s < Blocks / 4; s++)
                    Block[s * 4 + 3] = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x07, 0x80, 0x69, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
                for (int k = 0x4000; k < 0x4050; k++)
                    Perso[k] = Fill(0xFF);
                for (int k = 0x9000; k <= 0x9004; k++)
                    Perso[k] = Fill(0xFF);
                for (int k = 0xA000; k <= 0xA004; k++)
                    Perso[k] = Fill(0x00);
            }

            static byte[] Fill(byte b) { return Enumerable.Repeat(b, 16).ToArray(); }

            public bool Selected { get { return State == CardState.Active || State == CardState.Protocol; } }

            public byte[] Key(int sector, int keyB) { return Block[sector * 4 + 3].Skip(keyB == 0 ? 0 : 10).Take(6).ToArray(); }

            /// <summary>Value, ~value, value, then address, ~address, address, ~address.</summary>
            public static bool IsValueBlock(byte[] b)
            {
                for (int i = 0; i < 4; i++)
                    if (b[i] != (byte)~b[4 + i] || b[i] != b[8 + i])
                        return false;
                return b[12] == b[14] && b[12] == (byte)~b[13] && b[12] == (byte)~b[15];
            }

            public static byte[] ValueBlock(int value, byte address)
            {
                byte[] v = BitConverter.GetBytes(value), b = new byte[16];
                for (int i = 0; i < 4; i++)
                {
                    b[i] = b[8 + i] = v[i];
                    b[4 + i] = (byte)~v[i];
                }
                b[12] = b[14] = address;
                b[13] = b[15] = (byte)~address;
                return b;
            }

            /// <summary>A data block of the authenticated sector: not block 0, not a trailer.</summary>
            public bool DataBlockOpen(int block) { return block % 4 != 3 && block > 0 && BlockOpen(block); }

            public bool BlockOpen(int block) { return Selected && block < Blocks && AuthSector == block / 4; }

            /// <summary>HLTA or DESELECT: the card sleeps and forgets its authentication.</summary>
            public void Halt()
            {
                if (Selected)
                    State = CardState.Halt;
                AuthSector = -1;
                PlusAuthKey = -1;
            }

            /// <summary>REQA (or WUPA when wakeUp), anticollision and select of cascade level 1.</summary>
            public bool Activate(bool wakeUp)
            {
                if (!wakeUp && State == CardState.Halt)
                    return false;
                State = CardState.Active;
                AuthSector = -1;
                PlusAuthKey = -1;
                return true;
            }

            public bool Authenticate(int keyB, int block, byte[] uid, byte[] key)
            {
                AuthSector = -1;
                if (!Selected || keyB > 1 || block >= Blocks || key == null || !uid.SequenceEqual(Uid))
                    return false;
                if (!Key(block / 4, keyB).SequenceEqual(key))
                {
                    State = CardState.Idle;
                    return false;
                }
                AuthSector = block / 4;
                return true;
            }

            /// <summary>Increment (+1), decrement (-1) or restore (0) of a value block into the transfer buffer.</summary>
            public bool Operate(int block, int sign, byte[] operand)
            {
                if (!DataBlockOpen(block) || !IsValueBlock(Block[block]))
                    return false;
                int value = BitConverter.ToInt32(Block[block], 0);
                if (sign != 0)
                    value += sign * BitConverter.ToInt32(operand, 0);
                TransferBuffer = ValueBlock(value, Block[block][12]);
                return true;
            }

            public bool Transfer(int block)
            {
                if (TransferBuffer == null || !DataBlockOpen(block))
                    return false;
                Block[block] = (byte[])TransferBuffer.Clone();
                return true;
            }

            /// <summary>Sector that a Plus key number opens, -1 for the card keys.</summary>
            public static int PlusKeySector(int keyNr) { return keyNr >= 0x4000 && keyNr < 0x4050 ? (keyNr - 0x4000) / 2 : -1; }

            public bool PlusBlockOpen(int block) { return Selected && !InPerso && block < Blocks && PlusAuthKey >= 0 && PlusKeySector(PlusAuthKey) == block / 4; }
        }

        static byte[] Ok(params byte[][] parts)
        {
            var reply = new List<byte> { OK };
            foreach (byte[] p in parts)
                reply.AddRange(p);
            return reply.ToArray();
        }

        static byte[] Err() { return new byte[] { ERR }; }

        static byte[] Part(byte[] d, int offset, int count) { return d.Skip(offset).Take(count).ToArray(); }

        partial void RegisterIso14443A()
        {
            ProximityCard c = Card14443A;

            // Reader setup and speeds.
            handlers[0x0A00] = d => { Iso14443ASpeed = 0x00; return Ok(); };
            handlers[0x0A01] = d =>
            {
                if (d.Length != 1 || (d[0] >> 4) > 3 || (d[0] & 0x0F) > 3)
                    return Err();
                Iso14443ASpeed = d[0];
                return Ok();
            };
            handlers[0x0A02] = d => Ok(new[] { Iso14443ASpeed });

            // Standard commands.
            handlers[0x0A10] = d => c.State == CardState.Halt ? Err() : Ready(c);
            handlers[0x0A11] = d => Ready(c);
            handlers[0x0A12] = d =>
            {
                if (d.Length != 2 || d[0] > 1 || c.State != CardState.Ready)
                    return Err();
                return Ok(c.Uid);
            };
            handlers[0x0A13] = d =>
            {
                if (d.Length != 5 || d[0] > 1 || c.State != CardState.Ready || !Part(d, 1, 4).SequenceEqual(c.Uid))
                    return Err();
                c.State = CardState.Active;
                return Ok(new[] { c.Sak });
            };
            handlers[0x0A14] = d => { c.Halt(); return Ok(); };
            handlers[0x0A15] = d => d.Length == 1 ? Rats(c, d[0]) : Err();
            handlers[0x0A16] = d =>
            {
                if (d.Length != 3 || c.State != CardState.Protocol || d[0] != (0xD0 | c.Cid))
                    return Err();
                if ((d[1] & 0x10) != 0)
                    c.Pps1 = d[2];
                return Ok(new[] { d[0] });
            };

            // Mifare commands.
            handlers[0x0A30] = d =>
            {
                if (d.Length != 6)
                    return Err();
                Iso14443ALoadedKey = d;
                return Ok();
            };
            handlers[0x0A32] = d => Reply(d.Length == 6 && c.Authenticate(d[0], d[1], Part(d, 2, 4), Iso14443ALoadedKey));
            handlers[0x0A33] = d => d.Length == 1 && c.BlockOpen(d[0]) ? Ok(c.Block[d[0]]) : Err();
            handlers[0x0A34] = d => Reply(d.Length == 17 && Write(c, d[0], Part(d, 1, 16)));
            handlers[0x0A35] = d => Reply(d.Length == 5 && c.Operate(d[0], +1, Part(d, 1, 4)));
            handlers[0x0A36] = d => Reply(d.Length == 5 && c.Operate(d[0], -1, Part(d, 1, 4)));
            handlers[0x0A37] = d => Reply(d.Length == 1 && c.Operate(d[0], 0, null));
            handlers[0x0A38] = d => Reply(d.Length == 1 && c.Transfer(d[0]));

            // Mifare Plus commands.
            handlers[0x0A40] = d =>
            {
                int bnr = d.Length == 19 ? d[1] << 8 | d[2] : -1;
                if (!c.Selected || !c.InPerso || d[0] > 1 || !(bnr > 0 && bnr < ProximityCard.Blocks || c.Perso.ContainsKey(bnr)))
                    return Err();
                if (bnr < ProximityCard.Blocks)
                    c.Block[bnr] = Part(d, 3, 16);
                else
                    c.Perso[bnr] = Part(d, 3, 16);
                return Ok();
            };
            handlers[0x0A41] = d =>
            {
                if (d.Length != 1 || d[0] > 1 || !c.Selected || !c.InPerso)
                    return Err();
                c.InPerso = false;
                return Ok();
            };
            handlers[0x0A42] = d => Reply(d.Length >= 19 && d.Length == 19 + d[18] && PlusAuthenticate(c, d, false));
            handlers[0x0A43] = d => Reply(d.Length == 18 && PlusAuthenticate(c, d, true));
            handlers[0x0A44] = d => d.Length == 4 && c.PlusBlockOpen(d[1]) ? Ok(c.Block[d[1]]) : Err();
            handlers[0x0A45] = d => Reply(d.Length == 19 && c.PlusBlockOpen(d[1]) && d[1] != 0 && Store(c, d[1], Part(d, 3, 16)));
            handlers[0x0A4A] = d =>
            {
                if (d.Length != 18 || d[0] < 1 || d[0] > 5 || d[1] > 1 || !c.Selected || c.InPerso)
                    return Err();
                return Reply(d[1] == 1 ? c.PlusAuthKey >= 0 : Part(d, 2, 16).SequenceEqual(c.Perso[0xA000]));
            };
            handlers[0x0A4B] = d => Reply(d.Length == 16 && !c.InPerso && d.SequenceEqual(c.Perso[0xA004]));
            handlers[0x0A4C] = d =>
            {
                c.VcPolled = d.Length >= 49 && d.Length == 49 + d[48] && !c.InPerso
                    && Part(d, 0, 16).SequenceEqual(c.Perso[0xA001]) && Part(d, 16, 16).SequenceEqual(c.Perso[0xA002])
                    && Part(d, 32, 16).SequenceEqual(c.Perso[0xA004]);
                return c.VcPolled ? Ok(c.PiccCaps, c.Uid) : Err();
            };
            handlers[0x0A4D] = d =>
            {
                c.VcSelected = c.VcPolled && d.Length >= 19 && d.Length == 19 + d[18]
                    && Part(d, 0, 16).SequenceEqual(c.Perso[0xA003]) && Part(d, 19, d[18]).SequenceEqual(c.Uid);
                return Reply(c.VcSelected);
            };
            handlers[0x0A4E] = d =>
            {
                bool was = c.VcSelected;
                c.VcSelected = c.VcPolled = false;
                return Reply(d.Length == 0 && was);
            };

            // Combo commands: request or wake-up, anticollision and select, then key and block.
            handlers[0x0AB0] = d =>
            {
                if (d.Length != 2 || d[0] > 1 || d[1] > 1 || !c.Activate(d[0] == 1))
                    return Err();
                return Ok(new byte[] { 0x01, c.Sak }, c.Uid);
            };
            handlers[0x0AA0] = d => Reply(d.Length == 10 && ComboAuthenticate(c, d), c.Uid);
            handlers[0x0AA1] = d => Reply(d.Length == 10 && ComboAuthenticate(c, d) && c.BlockOpen(d[9]), c.Uid, d.Length == 10 ? c.Block[d[9] % ProximityCard.Blocks] : null);
            handlers[0x0AA2] = d => Reply(d.Length == 26 && ComboAuthenticate(c, d) && Write(c, d[9], Part(d, 10, 16)), c.Uid);
            handlers[0x0AA3] = d => Reply(d.Length == 6 && c.Operate(d[0], +1, Part(d, 1, 4)) && c.Transfer(d[5]));
            handlers[0x0AA4] = d => Reply(d.Length == 6 && c.Operate(d[0], -1, Part(d, 1, 4)) && c.Transfer(d[5]));
            handlers[0x0AA5] = d => Reply(d.Length == 2 && c.Operate(d[0], 0, null) && c.Transfer(d[1]));

            // Transparent frames: timeout code, then the frame the card gets (its CRC added by
            // the reader, or not).
            handlers[0x0AC0] = d => d.Length >= 2 && d[0] <= 0x0B ? TransparentWithCrc(c, Part(d, 1, d.Length - 1)) : Err();
            handlers[0x0AC1] = d => d.Length >= 2 && d[0] <= 0x0B ? TransparentWithoutCrc(c, Part(d, 1, d.Length - 1)) : Err();
        }

        static byte[] Reply(bool ok, params byte[][] parts) { return ok ? Ok(parts) : Err(); }

        static byte[] Ready(ProximityCard c)
        {
            c.State = CardState.Ready;
            c.AuthSector = -1;
            c.PlusAuthKey = -1;
            return Ok(c.Atqa);
        }

        /// <summary>RATS: parameter byte FSDI (high nibble) and CID (low nibble, 15 is not a CID).</summary>
        static byte[] Rats(ProximityCard c, byte param)
        {
            if (c.State != CardState.Active || (param & 0x0F) == 0x0F)
                return Err();
            c.State = CardState.Protocol;
            c.Cid = (byte)(param & 0x0F);
            return Ok(c.Ats);
        }

        /// <summary>Write to a data block or a trailer of the authenticated sector (block 0 is read-only).</summary>
        static bool Write(ProximityCard c, int block, byte[] data)
        {
            return block != 0 && c.BlockOpen(block) && Store(c, block, data);
        }

        static bool Store(ProximityCard c, int block, byte[] data)
        {
            c.Block[block] = data;
            return true;
        }

        /// <summary>The combo layout: request mode, collision mark, key selector, 6 key bytes, block.</summary>
        bool ComboAuthenticate(ProximityCard c, byte[] d)
        {
            if (d[0] > 1 || d[1] > 1 || !c.Activate(d[0] == 1))
                return false;
            Iso14443ALoadedKey = Part(d, 3, 6);
            return c.Authenticate(d[2], d[9], c.Uid, Iso14443ALoadedKey);
        }

        /// <summary>First (or following) Plus authentication: key number (2 bytes), AES key (16 bytes).</summary>
        static bool PlusAuthenticate(ProximityCard c, byte[] d, bool follow)
        {
            int keyNr = d[0] << 8 | d[1];
            bool ok = c.Selected && !c.InPerso && (!follow || c.PlusAuthKey >= 0) && (keyNr < 0xA000 && c.Perso.ContainsKey(keyNr))
                && Part(d, 2, 16).SequenceEqual(c.Perso[keyNr]);
            c.PlusAuthKey = ok ? keyNr : -1;
            return ok;
        }

        static byte[] TransparentWithCrc(ProximityCard c, byte[] f)
        {
            if ((f[0] == 0xC2 && f.Length == 1 || f[0] == 0xCA && f.Length == 2 && f[1] == c.Cid) && c.State == CardState.Protocol)
            {
                c.Halt();
                return Ok(f);
            }
            if (f[0] == 0x50 && f.Length == 2 && f[1] == 0x00)
            {
                c.Halt();
                return Ok();
            }
            if (f[0] == 0xE0 && f.Length == 2)
                return Rats(c, f[1]);
            if (f[0] == 0x30 && f.Length == 2 && c.BlockOpen(f[1]))
                return Ok(c.Block[f[1]]);
            return Err();
        }

        static byte[] TransparentWithoutCrc(ProximityCard c, byte[] f)
        {
            if (f.Length == 1 && (f[0] == 0x26 || f[0] == 0x52))
                return f[0] == 0x26 && c.State == CardState.Halt ? Err() : Ready(c);
            if (f.Length == 2 && f[0] == 0x93 && f[1] == 0x20 && c.State == CardState.Ready)
                return Ok(c.Uid, new[] { c.Block[0][4] });
            return Err();
        }
    }
}
