/*
 * Computes and checks a 16-bit CRC with polynomial 0x1021, using a 256-entry lookup table built in
 * the constructor. Each data byte is bit-reversed before its table step, and the final value is
 * bit-reversed and stored low byte first. CompareCRC takes the payload out of a frame, computes
 * its CRC through ComputeChecksum_byteArray and compares the result with the frame's last two
 * bytes.
 */
using System;

namespace WindowsApplication1
{
    public class ClassCRC
    {
        #region "Enum"
        public enum IntialCrc
        {
            Non0 = 0xffff,
            Non1 = 0x4807
        }
        #endregion

        const ushort poly = 0x1021;
        ushort[] table = new ushort[256];

        ushort initialValue = 0;

        /// <summary>
        /// Each table entry is the CRC of byte i shifted MSB-first through eight steps from zero,
        /// so the main loop can handle a whole byte per lookup.
        /// </summary>
        public ClassCRC(ushort initailVaue)
        {
            initialValue = initailVaue;

            ushort temp, a;
            for (int i = 0; i < table.Length; ++i)
            {
                temp = 0;
                a = (ushort)(i << 8);
                for (int j = 0; j < 8; ++j)
                {
                    if (((temp ^ a) & 0x8000) != 0)
                    {
                        temp = (ushort)((temp << 1) ^ poly);
                    }
                    else
                    {
                        temp <<= 1;
                    }
                    a <<= 1;
                }
                table[i] = temp;
            }
        }
        public int CompareCRC(byte[] ByteData, int countData)
        {
            // Byte 0 is skipped, bytes 1 to countData-3 are the payload, and the last two bytes
            // hold the CRC low byte first. For example, countData 6 gives payload bytes 1–3 and
            // CRC bytes 4–5. A count of exactly 3 gives an empty payload.
            if (countData < 3)
                return -1;
            //-------กำหนดอาเรย์-------------
            byte[] arrayCrc = new byte[2];
            byte[] arrayData = new byte[2];
            byte[] arrayContentData = new byte[countData - 3];

            //------keep ค่ามาคำนวนCRC-------
            int epsize = 0;

            for (int i = 1; i < (countData - 2); i++)
            {
                arrayContentData[epsize] = ByteData[i];
                epsize++;
            }
            //--------Cal CRC---------
            ComputeChecksum_byteArray(arrayContentData, (countData - 3), ref arrayCrc);
            epsize = 0;

            for (int ie = (countData - 2); ie < countData; ie++)
            {
                arrayData[epsize] = ByteData[ie];
                epsize++;
            }
            if ((arrayCrc[0] == arrayData[0]) && (arrayCrc[1] == arrayData[1]))
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }

        public void ComputeChecksum_byteArray(byte[] bytes, int countData, ref byte[] ReturnCrc)
        {
            ushort crc = initialValue;
            ushort a, b, c;
            a = 255;
            b = 0xFF00;
            for (int i = 0; i < countData; ++i)
            {
                // The reversal overwrites the caller's array element.
                bytes[i] = (byte)(reflect(bytes[i], 0x80));
                // The high byte of the running CRC, XORed with the data byte, selects the table
                // entry, and the low byte moves up.
                crc = (ushort)((crc << 8) ^ table[(crc >> 8) ^ (0xff & bytes[i])]);
            }
            crc = reflect(crc, 0x8000);
            // ReturnCrc needs at least two elements.
            ReturnCrc[0] = (byte)(crc & a);
            c = (ushort)((crc & b) >> 8 & 0xFF);
            ReturnCrc[1] = (byte)(c);
        }

        /// <summary>
        /// Runs the same steps as ComputeChecksum_byteArray for one byte.
        /// </summary>
        public void ComputeChecksum_byte(byte bytes, ref byte[] ReturnCrc)
        {
            ushort crc = initialValue;
            ushort a, b, c;
            a = 255;
            b = 0xFF00;

            byte[] data = new byte[1];
            data[0] = bytes;

            for (int i = 0; i < data.Length; ++i)
            {
                data[i] = (byte)(reflect(data[i], 0x80));
                crc = (ushort)((crc << 8) ^ table[(crc >> 8) ^ (0xff & data[i])]);
            }
            crc = reflect(crc, 0x8000);
            ReturnCrc[0] = (byte)(crc & a);
            c = (ushort)((crc & b) >> 8 & 0xFF);
            ReturnCrc[1] = (byte)(c);
        }

        /// <summary>
        /// Reverses the bits at and below mask num. Each pass moves the bit selected by i to the
        /// mask's top position and shifts earlier bits down. So reflect(0x01, 0x80) gives 0x80.
        /// </summary>
        public ushort reflect(ushort crc, ushort num)
        {
            ushort num2 = 0;
            ushort num3 = 0;
            ushort num4 = 0;
            for (ushort i = num; i > 0; i = (ushort)(i >> 1))
            {
                num2 = (ushort)(crc & i);
                num2 = (ushort)(num2 << (int)num4);
                num3 = (ushort)(num3 >> 1);
                num3 = (ushort)(num3 | num2);
                ++num4;
            }
            return num3;
        }
    }
}
