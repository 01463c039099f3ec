/*
 * Serializable detail row with a parent xComFEID, passing and retained sieve sizes, a total weight
 * and three weight readings.
 */
using System;
namespace CQBClasses
{
    [Serializable] public class LTFIEIFinalDetail
    {
        public string xComFEID;
        public double xseivePassingSize;
        public double xseiveRetainedSize;
        public double xTotalWt;
        public double xWtAggPassingOnTk;
        public double xWtAggRetainedOnTk;
        public double xWtAggRetainedOnLen;
        public string xUserId;
        /// <summary>
        /// The two sieve sizes are not parameters; they stay 0 after this constructor until set
        /// directly.
        /// </summary>
        public LTFIEIFinalDetail(string xxComFEID, double xxTotalWt, double xxWtAggPassingOnTk, double xxWtAggRetainedOnTk, double xxWtAggRetainedOnLen, string xxUserId)
        {            
            xComFEID = xxComFEID;              
            xTotalWt = xxTotalWt;
            xWtAggPassingOnTk = xxWtAggPassingOnTk;
            xWtAggRetainedOnTk = xxWtAggRetainedOnTk;
            xWtAggRetainedOnLen = xxWtAggRetainedOnLen;
            xUserId = xxUserId;
        } 
        public LTFIEIFinalDetail()
        {
        }

    }
}
