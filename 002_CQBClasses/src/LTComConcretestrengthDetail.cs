/*
 * Serializable detail row for a parent xComStrengthCCID, holding serial number, cube weight,
 * dimension, density, load, strength and average strength as doubles.
 */
using System;
namespace CQBClasses
{
    [Serializable]
    public class LTComConcretestrengthDetail
    {
        public string xComStrengthCCID;
        public double xSlNo;
        public double xCubeWt;
        public double xCubeDimention;
        public double xCubeDensity;
        public double xLoad;
        public double xStrength;
        public double xAvgStrength;
        public string xUserId;
        /// <summary>
        /// Every numeric value is stored as given. Density, strength and average strength are not
        /// derived here from weight, dimension or load.
        /// </summary>
        public LTComConcretestrengthDetail
            (string xxComStrengthCCID, double xxSlNo, double xxCubeWt, double xxCubeDimention,
            double xxCubeDensity, double xxLoad, double xxStrength, double xxAvgStrength, string xxUserId)
        {
            xComStrengthCCID = xxComStrengthCCID;
            xSlNo = xxSlNo;
            xCubeWt = xxCubeWt;
            xCubeDimention = xxCubeDimention;
            xCubeDensity = xxCubeDensity;
            xLoad = xxLoad;
            xStrength = xxStrength;
            xAvgStrength = xxAvgStrength;
            xUserId = xxUserId;
        }
        public LTComConcretestrengthDetail()
        {
        }

    }
}
