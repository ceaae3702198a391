// Reader stand-in, ISO15693 part: a plain replacement for the reader and one vicinity tag in its
// field. Written from the program's ClassLANRELIX_ISO15693 *_CONVTX builders (the requests) and
// the *_CONVRX_OK decoders and forms (the answers). The standard commands are turned into the
// tag's air frame (flags, command code, UID, parameters) and answered by the tag model, as the
// transparent commands are; the vendor commands act on the model directly. A tag that does not
// answer gives status ERR alone; a tag error gives ERR and the ISO error code.
using System;

namespace ReaderStandIn
{
    public partial class Reader
    {
        /// <summary>Packed speed of the ISO15693 mode: TX in the high nibble, RX in the low one.</summary>
        public byte Iso15693Speed = 0x11;
        public readonly VicinityTag Tag15693 = new VicinityTag();

        public enum TagState { Ready, Quiet, Selected }

        /// <summary>
        /// One tag: UID in the byte order the program keeps (byte 0 first on air, byte 7 = E0),
        /// DSFID, AFI, blocks with lock bits, EAS, passwords (PWD0, PWD1, kill code), password
        /// mode, OTP mode and XUID.
        /// </summary>
        public class VicinityTag
        {
            public const int BlockSize = 4;
            public byte[] Uid = { 0x5A, 0x3C, 0x33, 0x44, 0x55, 0x66, 0x07, 0xE0 };
            public byte Dsfid = 0x00, Afi = 0x00, IcReference = 0x01;
            public bool DsfidLocked, AfiLocked;
            public byte[][] Blocks = new byte[28][];
            public bool[] BlockLocked = new bool[28];
            public bool Eas, EasLocked;
            public byte[] EasSequence = new byte[32];
            public byte[][] Passwords = { new byte[4], new byte[4], new byte[4] };
            public bool[] PasswordLocked = new bool[3];
            public bool[] PasswordLoaded = new bool[2];
            /// <summary>Bit 5 kill enable, bit 4 access PWD1, bits 2-3 allocation, bits 0-1 security mode.</summary>
            public byte PasswordMode;
            public bool PasswordModeLocked;
            /// <summary>Bit 2 locks the OTP mode itself; bits 0-1 lock the XUID page when not 0.</summary>
            public byte OtpMode;
            public byte[] Xuid = new byte[6];
            public bool Killed;
            public TagState State = TagState.Ready;

            public VicinityTag()
            {
                for (int i = 0; i < Blocks.Length; i++)
                    Blocks[i] = new byte[BlockSize];
                for (int i = 0; i < EasSequence.Length; i++)
                    EasSequence[i] = (byte)(Uid[i % 8] ^ i);
            }

            public bool UidIs(byte[] d, int at)
            {
                if (d.Length < at + 8)
                    return false;
                for (int i = 0; i < 8; i++)
                    if (d[at + i] != Uid[i])
                        return false;
                return true;
            }

            // Password(s) that guard reads (security bit 0) or writes (bit 1) under the allocation.
            bool Allowed(int securityBit)
            {
                if ((PasswordMode & securityBit) == 0)
                    return true;
                switch ((PasswordMode >> 2) & 3)
                {
                    case 0: return PasswordLoaded[securityBit == 1 ? 0 : 1];
                    case 1: return PasswordLoaded[0];
                    case 2: return PasswordLoaded[1];
                    default: return PasswordLoaded[0] && PasswordLoaded[1];
                }
            }

            static byte[] Error(byte code) { return new byte[] { 0x01, code }; }

            /// <summary>
            /// Answers one ISO15693 request (flags, command, [UID], parameters; no CRC) with the
            /// tag's response (flags byte, then data), or null when the tag keeps silent.
            /// </summary>
            public byte[] Answer(byte[] req)
            {
                if (Killed || req.Length < 2)
                    return null;
                byte flags = req[0], cmd = req[1];
                int p = 2;
                if ((flags & 0x04) != 0)
                    return cmd == 0x01 ? Inventory(req) : null;
                if ((flags & 0x20) != 0)
                {
                    if (!UidIs(req, 2))
                    {
                        if (cmd == 0x25 && State == TagState.Selected)
                            State = TagState.Ready;
                        return null;
                    }
                    p = 10;
                }
                else if ((flags & 0x10) != 0)
                {
                    if (State != TagState.Selected)
                        return null;
                }
                else if (State == TagState.Quiet)
                    return null;
                bool option = (flags & 0x40) != 0;
                int n = req.Length - p;
                switch (cmd)
                {
                    case 0x02: // stay quiet: addressed only, no answer
                        if (p == 10)
                            State = TagState.Quiet;
                        return null;
                    case 0x20:
                    case 0x23:
                    case 0x2C:
                        {
                            if (n < (cmd == 0x20 ? 1 : 2))
                                return Error(0x02);
                            int first = req[p], count = cmd == 0x20 ? 1 : req[p + 1] + 1;
                            if (first + count > Blocks.Length)
                                return Error(0x10);
                            if (cmd != 0x2C && !Allowed(1))
                                return Error(0x0F);
                            byte[] a = new byte[1 + count * (cmd == 0x2C ? 1 : (option ? 1 : 0) + BlockSize)];
                            int k = 1;
                            for (int b = first; b < first + count; b++)
                            {
                                if (cmd == 0x2C || option)
                                    a[k++] = (byte)(BlockLocked[b] ? 1 : 0);
                                if (cmd != 0x2C)
                                {
                                    Array.Copy(Blocks[b], 0, a, k, BlockSize);
                                    k += BlockSize;
                                }
                            }
                            return a;
                        }
                    case 0x21:
                    case 0x24:
                        {
                            int count = cmd == 0x21 ? 1 : (n < 2 ? 0 : req[p + 1] + 1);
                            int data = p + (cmd == 0x21 ? 1 : 2);
                            if (n < 1 || req.Length - data != count * BlockSize)
                                return Error(0x0F);
                            int first = req[p];
                            if (first + count > Blocks.Length)
                                return Error(0x10);
                            if (!Allowed(2))
                                return Error(0x0F);
                            for (int b = first; b < first + count; b++)
                                if (BlockLocked[b])
                                    return Error(0x12);
                            for (int b = 0; b < count; b++)
                                Array.Copy(req, data + b * BlockSize, Blocks[first + b], 0, BlockSize);
                            return new byte[] { 0x00 };
                        }
                    case 0x22:
                        if (n < 1)
                            return Error(0x02);
                        if (req[p] >= Blocks.Length)
                            return Error(0x10);
                        if (!Allowed(2))
                            return Error(0x0F);
                        if (BlockLocked[req[p]])
                            return Error(0x11);
                        BlockLocked[req[p]] = true;
                        return new byte[] { 0x00 };
                    case 0x25:
                        if (p != 10)
                            return Error(0x02);
                        State = TagState.Selected;
                        return new byte[] { 0x00 };
                    case 0x26:
                        State = TagState.Ready;
                        return new byte[] { 0x00 };
                    case 0x27:
                    case 0x29:
                        {
                            if (n < 1)
                                return Error(0x02);
                            bool afi = cmd == 0x27;
                            if (afi ? AfiLocked : DsfidLocked)
                                return Error(0x12);
                            if (afi) Afi = req[p]; else Dsfid = req[p];
                            return new byte[] { 0x00 };
                        }
                    case 0x28:
                    case 0x2A:
                        {
                            bool afi = cmd == 0x28;
                            if (afi ? AfiLocked : DsfidLocked)
                                return Error(0x11);
                            if (afi) AfiLocked = true; else DsfidLocked = true;
                            return new byte[] { 0x00 };
                        }
                    case 0x2B:
                        {
                            byte[] a = new byte[15];
                            a[1] = 0x0F;
                            Array.Copy(Uid, 0, a, 2, 8);
                            a[10] = Dsfid;
                            a[11] = Afi;
                            a[12] = (byte)(Blocks.Length - 1);
                            a[13] = BlockSize - 1;
                            a[14] = IcReference;
                            return a;
                        }
                    default:
                        return Error(0x01);
                }
            }

            // Inventory: flags bit 4 = AFI present, then the mask length in bits and the mask,
            // compared with the low bits of the UID (bit 0 = bit 0 of byte 0).
            byte[] Inventory(byte[] req)
            {
                if (State == TagState.Quiet)
                    return null;
                int p = 2;
                if ((req[0] & 0x10) != 0)
                {
                    if (req.Length < 3 || (req[2] != 0 && req[2] != Afi))
                        return null;
                    p = 3;
                }
                if (req.Length <= p || !MaskMatches(req, p))
                    return null;
                byte[] a = new byte[10];
                a[1] = Dsfid;
                Array.Copy(Uid, 0, a, 2, 8);
                return a;
            }

            bool MaskMatches(byte[] req, int p)
            {
                int bits = req[p];
                if (bits > 64 || req.Length < p + 1 + (bits + 7) / 8)
                    return false;
                for (int i = 0; i < bits; i++)
                    if (((req[p + 1 + i / 8] >> (i % 8)) & 1) != ((Uid[i / 8] >> (i % 8)) & 1))
                        return false;
                return true;
            }

            /// <summary>Slot of a 16-slot inventory: the 4 UID bits after the mask.</summary>
            public int Slot(int maskBits)
            {
                int slot = 0;
                for (int i = 0; i < 4 && maskBits + i < 64; i++)
                    slot |= ((Uid[(maskBits + i) / 8] >> ((maskBits + i) % 8)) & 1) << i;
                return slot;
            }

            /// <summary>
            /// For the vendor commands: the offset after the mode byte and UID, or -1 when the
            /// tag does not take part (killed, other UID in address mode, quiet, not selected).
            /// </summary>
            public int Target(byte[] d, bool uidAlways)
            {
                if (Killed || d.Length < 1)
                    return -1;
                int mode = d[0] & 0x0F;
                bool hasUid = uidAlways || mode == 1;
                if (hasUid && d.Length < 9)
                    return -1;
                if (mode == 1 && !UidIs(d, 1))
                    return -1;
                if (mode == 2 && State != TagState.Selected)
                    return -1;
                if (mode == 0 && State == TagState.Quiet)
                    return -1;
                return hasUid ? 9 : 1;
            }
        }

        /// <summary>ISO15693 CRC-16 (reflected polynomial 0x8408, preset FFFF, inverted), sent low byte first.</summary>
        public static ushort Crc15693(byte[] b, int offset, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++)
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0x8408 : crc >> 1);
            }
            return (ushort)~crc;
        }

        // Request flags on air from the program's mode byte: option 0x40, address 0x20 (mode 1),
        // select 0x10 (mode 2), protocol extension 0x08, high data rate 0x02.
        static byte AirFlags(byte mode, bool addressed)
        {
            int m = mode & 0x0F;
            return (byte)(0x02 | (mode & 0x40) | ((mode & 0x20) != 0 ? 0x08 : 0)
                | (addressed || m == 1 ? 0x20 : 0) | (!addressed && m == 2 ? 0x10 : 0));
        }

        // Reader frame (mode, [UID], parameters) to air frame, answered by the tag.
        byte[] Standard(byte[] d, byte airCmd, bool uidAlways)
        {
            if (d.Length < 1)
                return new byte[] { ERR };
            bool addressed = uidAlways || (d[0] & 0x0F) == 1;
            int p = addressed ? 9 : 1;
            if (d.Length < p)
                return new byte[] { ERR };
            byte[] air = new byte[2 + d.Length - 1];
            air[0] = AirFlags(d[0], addressed);
            air[1] = airCmd;
            Array.Copy(d, 1, air, 2, d.Length - 1);
            return TagReply(air);
        }

        byte[] TagReply(byte[] air)
        {
            byte[] a = FieldOn ? Tag15693.Answer(air) : null;
            if (a == null)
                return new byte[] { ERR };
            if ((a[0] & 0x01) != 0)
                return new byte[] { ERR, a[1] };
            a[0] = OK;
            return a;
        }

        // Reader inventory frame: mode (bit 0 AFI), [AFI], mask length, mask.
        byte[] InventoryAir(byte[] d, bool oneSlot)
        {
            byte[] air = new byte[d.Length + 1];
            air[0] = (byte)(0x06 | (d[0] & 0x40) | ((d[0] & 0x0F) == 1 ? 0x10 : 0) | (oneSlot ? 0x20 : 0));
            air[1] = 0x01;
            Array.Copy(d, 1, air, 2, d.Length - 1);
            return air;
        }

        // A vendor command: runs act on the tag when it takes part, else ERR alone.
        byte[] Vendor(byte[] d, bool uidAlways, int minParams, Func<int, byte[]> act)
        {
            int p = FieldOn ? Tag15693.Target(d, uidAlways) : -1;
            if (p < 0 || d.Length < p + minParams)
                return new byte[] { ERR };
            return act(p);
        }

        static byte[] TagError(byte code) { return new byte[] { ERR, code }; }
        static readonly byte[] Done = { OK };

        partial void RegisterIso15693()
        {
            VicinityTag t = Tag15693;
            handlers[0x0D00] = d => { Iso15693Speed = 0x11; RfPowerLevel = 3; FieldOn = true; return new byte[] { OK }; };
            handlers[0x0D01] = d =>
            {
                if (d.Length != 1 || (d[0] >> 4) > 1 || (d[0] & 0x0F) > 4)
                    return new byte[] { ERR };
                Iso15693Speed = d[0];
                return new byte[] { OK };
            };
            handlers[0x0D02] = d => new byte[] { OK, Iso15693Speed };
            handlers[0x0D10] = d =>
            {
                if (d.Length < 2)
                    return new byte[] { ERR };
                return TagReply(InventoryAir(d, true));
            };
            handlers[0x0D11] = d =>
            {
                if (d.Length < 2)
                    return new byte[] { ERR };
                byte[] a = TagReply(InventoryAir(d, false));
                if (a[0] != OK)
                    return new byte[] { ERR };
                byte[] r = new byte[13];
                r[0] = OK;
                r[1] = (byte)t.Slot(d[(d[0] & 0x0F) == 1 ? 2 : 1]);
                r[2] = OK;
                r[3] = 9;
                Array.Copy(a, 1, r, 4, 9);
                return r;
            };
            handlers[0x0D12] = d => { Standard(d, 0x02, true); return new byte[] { OK }; };
            handlers[0x0D13] = d => Standard(d, 0x20, false);
            handlers[0x0D14] = d => Standard(d, 0x21, false);
            handlers[0x0D15] = d => Standard(d, 0x22, false);
            handlers[0x0D16] = d => Standard(d, 0x23, false);
            handlers[0x0D17] = d =>
            {
                // The block size byte (after first block and count) is the reader's; the tag
                // gets the data as it comes.
                int p = d.Length > 0 && (d[0] & 0x0F) == 1 ? 9 : 1;
                if (d.Length < p + 3)
                    return new byte[] { ERR };
                byte[] air = new byte[d.Length - 1];
                Array.Copy(d, 0, air, 0, p + 2);
                Array.Copy(d, p + 3, air, p + 2, d.Length - p - 3);
                return Standard(air, 0x24, false);
            };
            handlers[0x0D18] = d => Standard(d, 0x25, true);
            handlers[0x0D19] = d => Standard(d, 0x26, false);
            handlers[0x0D1A] = d => Standard(d, 0x27, false);
            handlers[0x0D1B] = d => Standard(d, 0x28, false);
            handlers[0x0D1C] = d => Standard(d, 0x29, false);
            handlers[0x0D1D] = d => Standard(d, 0x2A, false);
            handlers[0x0D1E] = d => Standard(d, 0x2B, false);
            handlers[0x0D1F] = d => Standard(d, 0x2C, false);

            handlers[0x0D20] = d => Vendor(d, false, 0, p => { if (t.EasLocked) return TagError(0x12); t.Eas = true; return Done; });
            handlers[0x0D21] = d => Vendor(d, false, 0, p => { if (t.EasLocked) return TagError(0x12); t.Eas = false; return Done; });
            handlers[0x0D22] = d => Vendor(d, false, 0, p => { if (t.EasLocked) return TagError(0x11); t.EasLocked = true; return Done; });
            handlers[0x0D23] = d => Vendor(d, false, 0, p =>
            {
                if (!t.Eas)
                    return new byte[] { ERR };
                byte[] r = new byte[33];
                r[0] = OK;
                Array.Copy(t.EasSequence, 0, r, 1, 32);
                return r;
            });
            handlers[0x0D24] = d => Vendor(d, true, 4, p =>
            {
                if ((t.PasswordMode & 0x20) == 0 || !Same(d, p, t.Passwords[2], 4))
                    return TagError(0x0F);
                t.Killed = true;
                return Done;
            });
            handlers[0x0D25] = d => Vendor(d, true, 1, p =>
            {
                // Password mode, random number, password: 8-byte fields (PWD0 then PWD1) in the
                // 64-bit allocation, else 4-byte ones for the password the access bit names.
                bool wide = (d[p] & 0x0C) == 0x0C;
                int size = wide ? 8 : 4;
                if (d.Length != p + 1 + 2 * size)
                    return TagError(0x0F);
                int pwd = p + 1 + size;
                if (wide)
                {
                    if (!Same(d, pwd, t.Passwords[0], 4) || !Same(d, pwd + 4, t.Passwords[1], 4))
                        return TagError(0x0F);
                    t.PasswordLoaded[0] = t.PasswordLoaded[1] = true;
                    return Done;
                }
                int which = (d[p] & 0x10) != 0 ? 1 : 0;
                if (!Same(d, pwd, t.Passwords[which], 4))
                    return TagError(0x0F);
                t.PasswordLoaded[which] = true;
                return Done;
            });
            handlers[0x0D26] = d => Vendor(d, true, 5, p =>
            {
                int slot = d[p] - 1;
                if (slot < 0 || slot > 2)
                    return TagError(0x0F);
                if (t.PasswordLocked[slot])
                    return TagError(0x12);
                Array.Copy(d, p + 1, t.Passwords[slot], 0, 4);
                return Done;
            });
            handlers[0x0D27] = d => Vendor(d, true, 1, p =>
            {
                int slot = d[p] - 1;
                if (slot < 0 || slot > 2)
                    return TagError(0x0F);
                if (t.PasswordLocked[slot])
                    return TagError(0x11);
                t.PasswordLocked[slot] = true;
                return Done;
            });
            handlers[0x0D28] = d => Vendor(d, true, 1, p =>
            {
                if (t.PasswordModeLocked)
                    return TagError(0x12);
                t.PasswordMode = d[p];
                return Done;
            });
            handlers[0x0D29] = d => Vendor(d, true, 0, p =>
            {
                if (t.PasswordModeLocked)
                    return TagError(0x11);
                t.PasswordModeLocked = true;
                return Done;
            });
            handlers[0x0D2A] = d => Vendor(d, true, 0, p => new byte[] { OK, t.PasswordMode });
            handlers[0x0D2C] = d => Vendor(d, true, 1, p =>
            {
                if ((t.OtpMode & 0x04) != 0)
                    return TagError(0x12);
                t.OtpMode = d[p];
                return Done;
            });
            handlers[0x0D2D] = d => Vendor(d, true, 0, p => new byte[] { OK, t.OtpMode });
            handlers[0x0D2E] = d => Vendor(d, true, 6, p =>
            {
                if ((t.OtpMode & 0x03) != 0)
                    return TagError(0x12);
                Array.Copy(d, p, t.Xuid, 0, 6);
                return Done;
            });
            handlers[0x0D2F] = d => Vendor(d, false, 0, p =>
            {
                byte[] r = new byte[7];
                r[0] = OK;
                Array.Copy(t.Xuid, 0, r, 1, 6);
                return r;
            });

            // Transparent: timeout byte, then the air frame. With CRC the reader adds and strips
            // the CRC; without it the frame carries its own, and the answer comes back with one.
            handlers[0x0DC0] = d =>
            {
                if (d.Length < 3)
                    return new byte[] { ERR };
                byte[] air = new byte[d.Length - 1];
                Array.Copy(d, 1, air, 0, air.Length);
                return Transparent(air);
            };
            handlers[0x0DC1] = d =>
            {
                if (d.Length < 5 || Crc15693(d, 1, d.Length - 3) != (d[d.Length - 2] | d[d.Length - 1] << 8))
                    return new byte[] { ERR };
                byte[] air = new byte[d.Length - 3];
                Array.Copy(d, 1, air, 0, air.Length);
                byte[] r = Transparent(air);
                if (r[0] != OK)
                    return r;
                ushort crc = Crc15693(r, 1, r.Length - 1);
                Array.Resize(ref r, r.Length + 2);
                r[r.Length - 2] = (byte)crc;
                r[r.Length - 1] = (byte)(crc >> 8);
                return r;
            };
            handlers[0x0DC2] = d => new byte[] { FieldOn && !t.Killed ? OK : ERR };
        }

        // The tag's raw response (flags byte included) after status OK, or ERR when it is silent.
        byte[] Transparent(byte[] air)
        {
            byte[] a = FieldOn ? Tag15693.Answer(air) : null;
            if (a == null)
                return new byte[] { ERR };
            byte[] r = new byte[a.Length + 1];
            r[0] = OK;
            Array.Copy(a, 0, r, 1, a.Length);
            return r;
        }

        static bool Same(byte[] d, int at, byte[] value, int count)
        {
            for (int i = 0; i < count; i++)
                if (d[at + i] != value[i])
                    return false;
            return true;
        }
    }
}
