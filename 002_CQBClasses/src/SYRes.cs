/*
 * Holds a SeqNo with a ResId and SYId; the constructor takes SYId first, then ResId, the reverse
 * of the field order.
 */
using System;

namespace CQBClasses
{

    [Serializable]
    public class SYRes
    {
        public int SeqNo;
        public string? ResId;
        public string? SYId;
        public SYRes()
        {

        }
        public SYRes(string xSYId, string xResId, int xSeqNo)
        {
            this.ResId = xResId;
            this.SYId = xSYId;
            this.SeqNo = xSeqNo;
        }
    }
}
