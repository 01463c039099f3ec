/*
 * Serializable test header holding source, location, dates, proposed use, tester, ID and user, and
 * owning a list of LTAIVFinalDetail rows. The dates are kept as strings.
 */
using System;
using System.Collections.Generic;
namespace CQBClasses
{
    [Serializable]
    public class LTAIVFinal
    {
        public string xSource;
        public string xLocation;
        public string xSamplingDate;
        public string xTestingDate;
        public string xProposedUse;
        public string xTestedBy;
        public string xID;
        public string xUserId;
        /// <summary>
        /// Starts as an empty list. The full constructor replaces it with the caller's list object,
        /// not a copy, so later changes through either reference are shared, and passing null
        /// leaves it null.
        /// </summary>
        public List<LTAIVFinalDetail> xDetails = new List<LTAIVFinalDetail>();
        /// <summary>
        /// xID is not a parameter and stays null until assigned.
        /// </summary>
        public LTAIVFinal
            (string xxSource, string xxLocation, string xxSamplingDate, string xxTestingDate,
            string xxProposedUse, string xxTestedBy, List<LTAIVFinalDetail> xxDetails, string xxUserId)
        {
            xSource = xxSource;
            xLocation = xxLocation;
            xSamplingDate = xxSamplingDate;
            xTestingDate = xxTestingDate;
            xProposedUse = xxProposedUse;            
            xTestedBy = xxTestedBy;
            xDetails = xxDetails;
            xUserId = xxUserId;
        }
        public LTAIVFinal()
        {
        }

    }
}
