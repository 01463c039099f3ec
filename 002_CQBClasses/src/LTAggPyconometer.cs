/*
 * Serializable test header holding sample number, source, location, use, material type, an xSPW
 * string, dates, tester, sampler, ID and user, and owning a list of LTAggPyconometerDetail rows.
 */
using System;
using System.Collections.Generic;
namespace CQBClasses
{
    [Serializable]
    public class LTAggPyconometer
    {
        public string xSampleNo;
        public string xSource;
        public string xLocation;
        public string xProposedUse;
        public string xMaterialType;
        public string xSPW;
        public string xTestingDate;
        public string xTestedBy;
        public string xSamplingDate;
        public string xSampledBy;
        public string xID;
        public string xUserId;
        /// <summary>
        /// Empty by default. The full constructor swaps in the caller's list reference, so a null
        /// argument leaves the header with no list.
        /// </summary>
        public List<LTAggPyconometerDetail> xDetails = new List<LTAggPyconometerDetail>();
        /// <summary>
        /// Twelve positional parameters, all strings except the list; the testing date comes before
        /// the sampling date. xID is not set.
        /// </summary>
        public LTAggPyconometer(string xxSampleNo, string xxSource, string xxLocation, string xxProposedUse, string xxMaterialType, string xxSPW, string xxTestingDate, string xxTestedBy, string xxSamplingDate, string xxSampledBy, List<LTAggPyconometerDetail> xxDetails, string xxUserId)
        {
            xSampleNo = xxSampleNo;
            xSource = xxSource;
            xLocation = xxLocation;
            xProposedUse = xxProposedUse;
            xMaterialType = xxMaterialType;
            xSPW = xxSPW;
            xTestingDate = xxTestingDate;
            xTestedBy = xxTestedBy;
            xSamplingDate = xxSamplingDate;
            xSampledBy = xxSampledBy;
            xDetails = xxDetails;            
            xUserId = xxUserId;
        }
        public LTAggPyconometer()
        {
        }

    }
}
