/*
 * Serializable detail row with a parent ID, a serial number, a determination label, three values
 * D1 to D3 and an average.
 */
using System;
namespace CQBClasses
{
    [Serializable]
    public class LTAggPyconometerDetail
    {
        public string xSpGWAforCAggByPicometrID;
        public string xSlNo;
        public string xDetermination;
        public double xD1;
        public double xD2;
        public double xD3;
        /// <summary>
        /// No parameter fills xAvg. It stays 0 until assigned and is not derived from the three
        /// values.
        /// </summary>
        public double xAvg;
        public string xUserId;
        public LTAggPyconometerDetail(string xxSpGWAforCAggByPicometrID, string xxSlNo, string xxDetermination, double xxD1, double xxD2, double xxD3, string xxUserId)
        {
            xSpGWAforCAggByPicometrID = xxSpGWAforCAggByPicometrID;
            xSlNo = xxSlNo;
            xDetermination = xxDetermination;
            xD1 = xxD1;
            xD2 = xxD2;
            xD3 = xxD3;
            xUserId = xxUserId;
        }
        public LTAggPyconometerDetail()
        {
        }
    }
}
