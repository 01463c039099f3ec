/*
 * Serializable record pairing two sides, each with a style, a variable and a status flag, joined
 * by an operator string. It also holds four extra string values, a name and a sequence number.
 * Nothing here evaluates the condition; the three final-status flags only keep whatever the
 * constructor or other code sets.
 */
using System;
namespace CQBClasses
{
    [Serializable]
    public class KXCondition1
    {
        public KXCondition1
        (string xv22, string xv21, string xv12, string xv11, string xoperator, bool xstatus2, string xvar2,
          string xstyle2, bool xstatus1, string xvar1, string xstyle1, string condname, double seqno)
        {
            this.xV22 = xv22;
            this.xV21 = xv21;
            this.xV12 = xv12;
            this.xV11 = xv11;
            this.xOperator = xoperator;
            this.xStatus2 = xstatus2;
            this.xVar2 = xvar2;
            this.xStyle2 = xstyle2;
            this.xStatus1 = xstatus1;
            this.xVar1 = xvar1;
            this.xStyle1 = xstyle1;
            this.CondName = condname;
            SeqNo = seqno;
            // The full constructor starts all three final flags as true. The parameterless
            // constructor leaves them false, the bool default.
            xFinalStatus = true;
            xFinalStatus1 = true;
            xFinalStatus2 = true;
        }
        public KXCondition1()
        {
        }
        /// <summary>
        /// The sequence number is a double here, unlike the int sequence fields of the other
        /// records, so fractional values such as 2.5 fit.
        /// </summary>
        public double SeqNo;
        public string CondName;
        public string xStyle1;
        public string xVar1;
        public bool xStatus1;
        public string xStyle2;
        public string xVar2;
        public bool xStatus2 ;
        public string xOperator;
        public bool xFinalStatus;
        public bool xFinalStatus1;
        public bool xFinalStatus2;
        public string xV11;
        public string xV12;
        public string xV21;
        public string xV22;
    }
}
