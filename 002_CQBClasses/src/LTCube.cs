/*
 * Serializable test header holding batch number, location, cement type and grade, cube size,
 * dates, tester, cube age and cube area as strings, and owning a list of LTCubeDetail rows.
 */
using System;
using System.Collections.Generic;
namespace CQBClasses
{
    [Serializable]
    public class LTCube
    {
        public string xBatchNo;
        public string xLocation;
        public string xCementType;
        public string xGradeOfCement;
        public string xCubeSize;
        public string xCastingDate;
        public string xTestingDate;
        public string xTestedBy;
        public string xCubeAge;
        /// <summary>
        /// Cube area is a string, so any arithmetic with it needs parsing first.
        /// </summary>
        public string xCubeArea;
        public string xID;
        public string xUserId;
        public List<LTCubeDetail> xDetails = new List<LTCubeDetail>();
        public LTCube
            (string xxBatchNo, string xxLocation, string xxCementType, string xxGradeOfCement,
            string xxCubeSize, string xxCastingDate, string xxTestingDate, string xxTestedBy,
            string xxCubeAge, string xxCubeArea, List<LTCubeDetail> xxDetails, string xxUserId)
        {
            xBatchNo = xxBatchNo;
            xLocation = xxLocation;
            xCementType = xxCementType;
            xGradeOfCement = xxGradeOfCement;
            xCubeSize = xxCubeSize;
            xCastingDate = xxCastingDate;
            xTestingDate = xxTestingDate;
            xTestedBy = xxTestedBy;
            xCubeAge = xxCubeAge;
            xCubeArea = xxCubeArea;
            // Keeps the caller's list object; a null argument replaces the empty initial list with
            // null.
            xDetails = xxDetails;
            xUserId = xxUserId;
        }
        public LTCube()
        {
        }
    }
}
