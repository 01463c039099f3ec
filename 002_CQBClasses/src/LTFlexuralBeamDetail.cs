/*
 * Serializable detail row with a parent ID, a serial number, a beam size, a maximum load, an
 * xFractionPositon value and two strength values.
 */
using System;

namespace CQBClasses
{
    [Serializable]
    public class LTFlexuralBeamDetail
    {
        public string xFlexuralBeamID;
        public double xSlNo;
        public double xBeamSize;
        public double xMaxLoad;
        public double xFractionPositon;
        public double xFlexuralStrength;
        public double xStrength;
        public string xUserId;
        /// <summary>
        /// Flexural strength is stored as passed, not computed from load or size. xStrength has no
        /// parameter and stays 0.
        /// </summary>
        public LTFlexuralBeamDetail
            (string xxFlexuralBeamID, double xxSlNo, double xxBeamSize, double xxMaxLoad,
            double xxFractionPositon, double xxFlexuralStrength, string xxUserId)
        {
            xFlexuralBeamID = xxFlexuralBeamID;
            xSlNo = xxSlNo;
            xBeamSize = xxBeamSize;
            xMaxLoad = xxMaxLoad;
            xFractionPositon = xxFractionPositon;
            xFlexuralStrength = xxFlexuralStrength;
            xUserId = xxUserId;
        }
        public LTFlexuralBeamDetail()
        {
        }

    }
}
