/*
 * Holds the fields of an ATS packet as plain public values: TL, T0, TA, TB and TC with an enable
 * flag for each, and history bytes with their count.
 */
using System;

namespace WindowsApplication1
{
    public class Pck_A_ATS
    {
        public byte TL;
        public byte T0;
        public Boolean EnableTA;
        public Boolean EnableTB;
        public Boolean EnableTC;
        public byte TA;
        public byte TB;
        public byte TC;
        public byte[] HistoryByte;  /// HistoryByte and Length of HistoryByte
        public byte HistoryByteLen; /// HistoryByte and Length of HistoryByte

        public Pck_A_ATS()
        {
            this.TL = 0;
            this.T0 = 0;
            this.EnableTA = false;
            this.EnableTB = false;
            this.EnableTC = false;
            this.TA = 0;
            this.TB = 0;
            this.TC = 0;
            // A ten-byte buffer; HistoryByteLen tells how many bytes are valid.
            this.HistoryByte = new byte[10];
            this.HistoryByteLen = 0;
        }
    }
}
