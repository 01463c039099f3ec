/*
 * Serializable row for one sieve, holding a size label, weight retained, cumulative weight,
 * cumulative retained value, cumulative percent passing, a spec limit string and a sequence
 * number.
 */
using System;
namespace CQBClasses
{
    [Serializable]
    public class LTSieveAnlysisDetail
    {
        public string xSieveAnalID;        
        public string xSieveSize;
        public double xWtRet;
        public double xCumWt;
        public double xCumWtRet;
        public double xCumPerPassing;
        public string xSpecLimit;
        /// <summary>
        /// xSeqNo carries the row order. Nothing here sorts the rows or checks that cumulative
        /// values grow with it.
        /// </summary>
        public int xSeqNo;
        public string xUserId;
        /// <summary>
        /// Cumulative columns are stored as passed; they are not summed from the xWtRet values of
        /// earlier rows.
        /// </summary>
        public LTSieveAnlysisDetail(string xxSieveAnalID, string xxSieveSize, double xxWtRet, double xxCumWt, double xxCumWtRet, double xxCumPerPassing, string xxSpecLimit, int xxSeqNo, string xxUserId)
        {
            xSieveAnalID = xxSieveAnalID;
            xWtRet = xxWtRet;
            xCumWt = xxCumWt;
            xCumWtRet = xxCumWtRet;
            xCumPerPassing = xxCumPerPassing;
            xSeqNo = xxSeqNo;
            xSieveSize = xxSieveSize;
            xSpecLimit = xxSpecLimit;            
            xUserId = xxUserId;
        }
        public LTSieveAnlysisDetail()
        {
        }
    }
}
