/*
 * Serializable detail row with a parent FDT ID, a label xTestNos, a unit and five numbered test
 * values.
 */
using System;
namespace CQBClasses
{
    [Serializable]
    public class LTFDTDetail
    {
        public string xFDTID;
        public string xTestNos;
        public string xUnit;
        public double xTestNo1;
        public double xTestNo2;
        public double xTestNo3;
        public double xTestNo4;
        public double xTestNo5;
        public string xUserId;
        /// <summary>
        /// Five fixed slots hold the test values, so there is no room for a sixth. Each slot takes
        /// exactly the double the caller passes.
        /// </summary>
        public LTFDTDetail
            (string xxFDTID, string xxTestNos, string xxUnit, double xxTestNo1, double xxTestNo2,
            double xxTestNo3, double xxTestNo4, double xxTestNo5, string xxUserId)
        {
            xFDTID = xxFDTID;
            xTestNos = xxTestNos;
            xUnit = xxUnit;
            xTestNo1 = xxTestNo1;
            xTestNo2 = xxTestNo2;
            xTestNo3 = xxTestNo3;
            xTestNo4 = xxTestNo4;
            xTestNo5 = xxTestNo5;
            xUserId = xxUserId;
        }
        public LTFDTDetail()
        {
        }

    }
}
