/*
 * Serializable test header holding sample number, material source, location, use, dates, sampler,
 * tester, ID and user, and owning a list of LTAggBasketMethodDetail rows.
 */
using System;
using System.Collections.Generic;
namespace CQBClasses
{
    [Serializable]
    public class LTAggBasketMethod
    {
        public string xSampleNo;
        public string xMaterialSource;
        public string xLocation;
        public string xProposedUse;
        public string xSamplingDate;
        public string xTestingDate;
        public string xSampledBy;
        public string xTestedBy;
        public string xID;
        public string xUserId;
        public List<LTAggBasketMethodDetail> xDetails = new List<LTAggBasketMethodDetail>();
        /// <summary>
        /// Location comes before material source in the parameters, although the fields list source
        /// first. Both are strings, so mixing them up compiles. xID is not set here.
        /// </summary>
        public LTAggBasketMethod(string xxSampleNo, string xxLocation, string xxMaterialSource, string xxProposedUse, string xxSamplingDate, string xxTestingDate, string xxSampledBy, string xxTestedBy, List<LTAggBasketMethodDetail> xxDetails, string xxUserId)
        {
            xSampleNo = xxSampleNo;
            xMaterialSource = xxMaterialSource;
            xLocation = xxLocation;
            xProposedUse = xxProposedUse;                        
            xSamplingDate = xxSamplingDate;
            xTestingDate = xxTestingDate;
            xSampledBy = xxSampledBy;
            xTestedBy = xxTestedBy;
            // Stores the caller's list reference; a null argument replaces the empty initial list
            // with null.
            xDetails = xxDetails;
            xUserId = xxUserId;
        }
        public LTAggBasketMethod()
        {
        }

    }
}
