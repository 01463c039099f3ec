/*
 * Serializable test header holding RFI number, source, location, layer, maximum density, optimum
 * moisture, dates, tester, xBD and sand weight as strings, and owning a list of LTFDTDetail rows.
 */
using System;
using System.Collections.Generic;
namespace CQBClasses
{
    [Serializable]
    public class LTFDT
    {
        public string xSource;
        public string xLocation;
        public string xLayer;
        public string xMaxDensity;
        public string xOptimumMoisture;
        public string xRFINo;
        public string xTestingDate;
        public string xTestedBy;
        public string xBD;
        public string xSandWt;
        public string xID;
        public string xUserId;
        public List<LTFDTDetail> xDetails = new List<LTFDTDetail>();
        /// <summary>
        /// The RFI number is the first parameter, although its field is declared later. xID is not
        /// set here.
        /// </summary>
        public LTFDT
            (string xxRFINo, string xxSource, string xxLocation, string xxLayer, string xxMaxDensity,
            string xxOptimumMoisture, string xxTestingDate, string xxTestedBy, string xxBD,
            string xxSandWt, List<LTFDTDetail> xxDetails, string xxUserId)
        {
            xRFINo = xxRFINo;
            xSource = xxSource;
            xLocation = xxLocation;
            xLayer = xxLayer;
            xMaxDensity = xxMaxDensity;            
            xOptimumMoisture = xxOptimumMoisture;
            xTestingDate = xxTestingDate;            
            xTestedBy = xxTestedBy;
            xBD = xxBD;
            xSandWt = xxSandWt;
            // Stores the caller's list reference rather than a copy; null leaves the header
            // without a list.
            xDetails = xxDetails;
            xUserId = xxUserId;
        }
        public LTFDT()
        {
        }

    }
}
