/*
 * Serializable test header holding location, material source, sample number, material type, dates,
 * ID and user, and owning a list of LTFSIFinalDetail rows.
 */
using System;
using System.Collections.Generic;
namespace CQBClasses
{
    [Serializable]
    public class LTFSIFinal
    {
        public string xLocation;
        public string xMaterialSource;
        public string xSampleNo;
        public string xMaterialType;
        public string xSamplingDate;
        public string xTestingDate;
        public string xID;
        public string xUserId;
        public List<LTFSIFinalDetail> xDetails = new List<LTFSIFinalDetail>();
        /// <summary>
        /// The testing date comes before the sampling date in the parameter list. xID is not set
        /// here.
        /// </summary>
        public LTFSIFinal
            (string xxLocation, string xxMaterialSource, string xxSampleNo, string xxMaterialType,
            string xxTestingDate, string xxTestedBy, string xxSamplingDate, string xxSampleddBy,
            List<LTFSIFinalDetail> xxDetails, string xxUserId)
        {
            xLocation = xxLocation;
            xMaterialSource = xxMaterialSource;
            xSampleNo = xxSampleNo;            
            xMaterialType = xxMaterialType;
            xTestingDate = xxTestingDate;
            xSamplingDate = xxSamplingDate;
            // Keeps the caller's list reference, so the header and the caller share one list.
            xDetails = xxDetails;
            xUserId = xxUserId;
        }
        public LTFSIFinal()
        {
        }

    }
}
