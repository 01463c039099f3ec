/*
 * Serializable detail row for a parent cube test, holding serial number, weight, density, maximum
 * load, strength and average strength.
 */
using System;
namespace CQBClasses
{
    [Serializable]
    public class LTCubeDetail
    {
        public string xCubeTestID;
        public double xSrNo;
        public double xWeight;
        public double xCubeDensity;
        public double xMaxLoad;
        public double xStrength;
        public double xAvgStrength;
        public string xUserId;
        /// <summary>
        /// Strength is taken as given, not computed from load. xAvgStrength has no parameter and
        /// stays 0.
        /// </summary>
        public LTCubeDetail(string xxCubeTestID, double xxSrNo, double xxWeight, double xxCubeDensity, double xxMaxLoad, double xxStrength, string xxUserId)
        {
            xCubeTestID = xxCubeTestID;
            xSrNo = xxSrNo;
            xWeight = xxWeight;
            xCubeDensity = xxCubeDensity;            
            xMaxLoad = xxMaxLoad;
            xStrength = xxStrength;
            xUserId = xxUserId;
        }
        public LTCubeDetail()
        {
        }
    }
}
