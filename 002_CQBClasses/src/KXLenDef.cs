/*
 * Serializable record with the same shape as KXAreaDefn: ID, sequence number, two strings, a
 * numeric value, a type code and a condition name.
 */
using System;
namespace CQBClasses
{
    [Serializable]
    public class KXLenDef
    {
        public KXLenDef
            (int xtype, double addsub1, string tb2, string tb1, string xId, int SeqNo,string xCondName)
        {
            xType = xtype;
            AddSub1 = addsub1;
            Tb2 = tb2;
            Tb1 = tb1;
            xID = xId;
            xSeqNo = SeqNo;
            this.xCondName = xCondName;
        }
        public KXLenDef()
        {
        }

        public int xSeqNo;
        public string xID;
        public string Tb1;
        public string Tb2;
        public double AddSub1;
        public int xType;
        /// <summary>
        /// Stays "-" only when the parameterless constructor is used; the full constructor always
        /// replaces it.
        /// </summary>
        public string xCondName = "-";
    }
}
