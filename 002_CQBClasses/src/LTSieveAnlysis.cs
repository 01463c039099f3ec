/*
 * Serializable sieve analysis header holding source material, location, dates, aggregate type, ID
 * and user, and owning a list of LTSieveAnlysisDetail rows.
 */
using System;
using System.Collections.Generic;
namespace CQBClasses
{
    [Serializable]
    public class LTSieveAnlysis
    {
        public string xID;
        public string xSourceMaterial;
        public string xLocation;        
        public string xTestingDate;
        public string xSamplingDate;        
        /// <summary>
        /// Neither xAggType nor xID is a constructor parameter; both stay null until assigned.
        /// </summary>
        public string xAggType;
        public string xUserId;
        public List<LTSieveAnlysisDetail> xDetails = new List<LTSieveAnlysisDetail>();
        public LTSieveAnlysis
            (string xxSourceMaterial, string xxLocation, string xxTestingDate,
             string xxSamplingDate, List<LTSieveAnlysisDetail> xxDetails, string xxUserId)
        {
            xSourceMaterial = xxSourceMaterial;
            xLocation = xxLocation;            
            xTestingDate = xxTestingDate;
            xSamplingDate = xxSamplingDate;
            // Stores the caller's list reference; null replaces the empty starting list.
            xDetails = xxDetails;
            xUserId = xxUserId;
        }
        public LTSieveAnlysis()
        {
        }
    }
}
