/*
 * Serializable test header holding source, chainage, sampling location, dates, proposed use, ID
 * and user, and owning a list of LTFIEIFinalDetail rows.
 */
using System;
using System.Collections.Generic;
namespace CQBClasses
{
    [Serializable]
    public class LTFIEIFinal
    {
        public string xSource;
        public string xChainage;
        public string xSamplingLocation;
        public string xSamplingDate;
        public string xTestingDate;
        public string xProposedUse;
        public string xID;
        public string xUserId;
        /// <summary>
        /// Starts empty. The constructor replaces it with the caller's list object, so a null
        /// argument leaves it null.
        /// </summary>
        public List<LTFIEIFinalDetail> xDetails = new List<LTFIEIFinalDetail>(); 
        /// <summary>
        /// xID has no parameter and stays null.
        /// </summary>
        public LTFIEIFinal
            (string xxSource, string xxChainage, string xxSamplingLocation, string xxSamplingDate,
            string xxTestingDate, string xxProposedUse, List<LTFIEIFinalDetail> xxDetails, string xxUserId)
        {
            xSource = xxSource;
            xChainage = xxChainage;
            xSamplingLocation = xxSamplingLocation;
            xSamplingDate = xxSamplingDate;
            xTestingDate = xxTestingDate;
            xProposedUse = xxProposedUse;
            xDetails = xxDetails;
            xUserId = xxUserId;
        }
        public LTFIEIFinal()
        {
        }
    }
}
