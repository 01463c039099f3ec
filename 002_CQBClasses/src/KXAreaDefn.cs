/*
 * Serializable record holding an ID, a sequence number, two strings Tb1 and Tb2, a numeric AddSub1
 * value, a type code and a condition name, stored exactly as passed.
 */
using System;
namespace CQBClasses
{
    [Serializable]
    public class KXAreaDefn
    {
        public KXAreaDefn
            (int xType, double AddSub, string Tb2, string Tb1, string xID, int SeqNo, string CondName)
        {
            this.xType = xType;
            this.AddSub1 = AddSub;
            this.Tb2 = Tb2;
            this.Tb1 = Tb1;
            this.xID = xID;
            this.xSeqNo = SeqNo;
            this.xCondName = CondName;
        }
        public KXAreaDefn()
        {
        }
        
        public string xID;
        public int xSeqNo;
        public string Tb1;
        public string Tb2;
        public double AddSub1;
        public int xType;
        /// <summary>
        /// The field initializer runs before any constructor body. The parameterless constructor
        /// therefore leaves this as "-", while the full constructor always overwrites it, even with
        /// null.
        /// </summary>
        public string xCondName = "-";
    }
}
