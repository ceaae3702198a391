/*
 * Tests ClassCommu on its own, with no reader attached. A frame built by EncapPck must pass both
 * the Tx and Rx checks and decapsulate to the same command and data. Damaged or short frames are
 * refused, PollingCmd reports failures from its raw poll function, and the hex converters signal
 * bad input through their return codes.
 */
using WindowsApplication1;
using Xunit;

namespace CalriTor.Tests
{
    public class CommuTests
    {
        [Fact]
        public void EncapsulatedFrameChecksAndDecapsulatesBack()
        {
            ClassCommu commu = new ClassCommu();
            byte[] frame = new byte[256];
            int count = 0;
            // Two data bytes give a 10-byte frame: head, two length bytes, sequence, device, two
            // command bytes, the data and the BCC.
            Assert.Equal(1, commu.EncapPck(0x0D10, new byte[] { 0x26, 0x01 }, 2, ref frame, ref count));
            Assert.Equal(10, count);
            Assert.Equal(1, commu.CheckTxPck(frame, count));

            ushort cmd = 0;
            byte[] data = new byte[16];
            int countData = 0;
            Assert.Equal(1, commu.CheckRxPck(ref frame, ref count));
            Assert.Equal(1, commu.DecapPck(frame, count, ref cmd, ref data, ref countData));
            Assert.Equal(0x0D10, cmd);
            Assert.Equal(2, countData);
            Assert.Equal(new byte[] { 0x26, 0x01 }, new[] { data[0], data[1] });
            Assert.Equal(80, commu.SeqNum_Rx);
        }

        [Fact]
        public void CorruptOrShortFramesAreRefused()
        {
            ClassCommu commu = new ClassCommu();
            byte[] frame = new byte[256];
            int count = 0;
            commu.EncapPck(0x0004, new byte[0], 0, ref frame, ref count);
            // XOR with 0x55 changes only the last byte, the BCC, so the length still fits and only
            // the checksum can fail.
            frame[count - 1] ^= 0x55;
            Assert.Equal(0, commu.CheckTxPck(frame, count));
            Assert.Equal(0, commu.CheckRxPck(ref frame, ref count));
            byte[] cut = { 0xAA, 0x00 };
            int countCut = 2;
            Assert.Equal(0, commu.CheckRxPck(ref cut, ref countCut));

            ushort cmd = 0;
            byte[] data = new byte[16];
            int countData = 0;
            // The length field 0x0004 calls for 8 bytes (length plus 4, as 6 plus 4 gave 10
            // above), but only 6 are given.
            Assert.Equal(0, commu.DecapPck(new byte[] { 0xAA, 0x00, 0x04, 0x50, 0x00, 0x00 }, 6, ref cmd, ref data, ref countData));
            Assert.Equal(0, commu.CheckTxPck(new byte[] { 0xAA, 0x00 }, 2));
        }

        [Fact]
        public void PollingCmdReportsTheTransportAndReplyFailures()
        {
            ClassCommu commu = new ClassCommu();
            ushort cmd = 0;
            byte[] data = new byte[256];
            int countData = 0;
            commu.SetRawPollingFunction((byte[] tx, int n, ref byte[] rx, ref int m) => -1);
            // The -1 of a silent line from the raw poll function comes back unchanged from
            // PollingCmd.
            Assert.Equal(-1, commu.PollingCmd(0x0004, new byte[0], 0, ref cmd, ref data, ref countData));
            // The poll succeeds here but writes a single 0x55 byte, which is no frame, so the
            // failure is reported as -3 instead.
            commu.SetRawPollingFunction((byte[] tx, int n, ref byte[] rx, ref int m) => { rx[0] = 0x55; m = 1; return 1; });
            Assert.Equal(-3, commu.PollingCmd(0x0004, new byte[0], 0, ref cmd, ref data, ref countData));
            Assert.Equal(80, commu.SeqNum_Tx);
        }

        [Fact]
        public void HexConversionRefusesBadDigitsAndOddLengths()
        {
            ClassCommu commu = new ClassCommu();
            byte[] bytes = new byte[8];
            int count = 5;
            // Upper and lower case digits are both taken, and count is overwritten from 5 to the 2
            // bytes decoded.
            Assert.Equal(1, commu.ConvertHexStr2ByteArray("0aFf", ref bytes, ref count));
            Assert.Equal(2, count);
            Assert.Equal(new byte[] { 0x0A, 0xFF }, new[] { bytes[0], bytes[1] });
            Assert.Equal(0, commu.ConvertHexStr2ByteArray("0G", ref bytes, ref count));
            Assert.Equal(-1, commu.ConvertHexStr2ByteArray("123", ref bytes, ref count));

            ushort value = 0;
            Assert.Equal(1, commu.ConvertHexStr2Ushort("0D10", ref value));
            Assert.Equal(0x0D10, value);
            Assert.Equal(0, commu.ConvertHexStr2Ushort("0x10", ref value));
        }
    }
}
