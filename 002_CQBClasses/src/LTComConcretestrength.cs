/*
 * Serializable test header holding RFI number, location, casting and testing dates, slump, mix
 * grade, cement content, WC ratio and cube age, all as strings, and owning a list of
 * LTComConcretestrengthDetail rows.
 */
using System;
using System.Collections.Generic;
namespace CQBClasses
{
    [Serializable]
    public class LTComConcretestrength
    {
        public string xRFINo;
        public string xLocation;
        public string xCastingDate;
        public string xTestingDate;
        public string xSlump;
        public string xGradeOfMix;
        public string xCementContent;
        public string xWCRatio;
        public string xCubeAge;
        public string xID;
        public string xUserId;
        /// <summary>
        /// The empty starting list is replaced by the caller's list reference in the full
        /// constructor, so caller and header share one list object.
        /// </summary>
        public List<LTComConcretestrengthDetail> xDetails = new List<LTComConcretestrengthDetail>();
        /// <summary>
        /// xID has no parameter and stays null here.
        /// </summary>
        public LTComConcretestrength
            (string xxRFINo, string xxLocation, string xxCastingDate, string xxTestingDate, string xxSlump,
            string xxGradeOfMix, string xxCementContent, string xxWCRatio, string xxCubeAge,
            List<LTComConcretestrengthDetail> xxDetails, string xxUserId)
        {
            xRFINo = xxRFINo;
            xLocation = xxLocation;
            xCastingDate = xxCastingDate;
            xTestingDate = xxTestingDate;
            xSlump = xxSlump;
            xGradeOfMix = xxGradeOfMix;            
            xCementContent = xxCementContent;
            xWCRatio = xxWCRatio;
            xCubeAge = xxCubeAge;
            xDetails = xxDetails;
            xUserId = xxUserId;
        }
        public LTComConcretestrength()
        {
        }

    }
}
