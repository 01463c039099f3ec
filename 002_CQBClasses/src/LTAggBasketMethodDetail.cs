/*
 * Serializable detail row with a parent ID, a serial number, a description, a unit, four trial
 * values and an average.
 */
using System;
namespace CQBClasses
{
    [Serializable]
    public class LTAggBasketMethodDetail
    {
        public string xSpGWAforCAggID;
        public string xSlNo;
        public string xDescription;
        public string xUnit;
        public double xTrial1;
        public double xTrial2;
        public double xTrial3;
        public double xTrial4;
        /// <summary>
        /// xAvg has no constructor parameter. It stays 0 until assigned, because nothing here
        /// averages the trials.
        /// </summary>
        public double xAvg;
        public string xUserId;
        public LTAggBasketMethodDetail(string xxSpGWAforCAggID, string xxSlNo, string xxDescription, string xxUnit, double xxTrial1, double xxTrial2, double xxTrial3, double xxTrial4, string xxUserId)
        {
            xSpGWAforCAggID = xxSpGWAforCAggID;
            xSlNo = xxSlNo;
            xDescription = xxDescription;
            xUnit = xxUnit;
            xTrial1 = xxTrial1;
            xTrial2 = xxTrial2;
            xTrial3 = xxTrial3;
            xTrial4 = xxTrial4;
            xUserId = xxUserId;
        }
        public LTAggBasketMethodDetail()
        {
        }

    }
}
