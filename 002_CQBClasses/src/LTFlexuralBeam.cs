/*
 * Serializable test header holding document number, concrete grade, cement brand, location,
 * casting and testing dates, tester and testing age, and owning a list of LTFlexuralBeamDetail
 * rows.
 */
using System;
using System.Collections.Generic;
namespace CQBClasses
{
    [Serializable]
    public class LTFlexuralBeam
    {
        public string xDocNo;
        public string xConcreteGrade;
        public string xCementBrand;
        public string xLocation;
        public string xCastingDate;
        public string xTestingDate;
        public string xTestedBy;
        public string xTestingAge;
        public string xID;
        public string xUserId;
        /// <summary>
        /// The empty list is replaced by the constructor argument itself, so a null argument leaves
        /// no list.
        /// </summary>
        public List<LTFlexuralBeamDetail> xDetails = new List<LTFlexuralBeamDetail>();
        /// <summary>
        /// xID is not a parameter and stays null.
        /// </summary>
        public LTFlexuralBeam
            (string xxDocNo, string xxConcreteGrade, string xxCementBrand, string xxLocation,
            string xxCastingDate, string xxTestingDate, string xxTestedBy,
            string xxTestingAge, List<LTFlexuralBeamDetail> xxDetails, string xxUserId)
        {
            xDocNo = xxDocNo;
            xConcreteGrade = xxConcreteGrade;
            xCementBrand = xxCementBrand;
            xLocation = xxLocation;
            xCastingDate = xxCastingDate;
            xTestingDate = xxTestingDate;
            xTestedBy = xxTestedBy;
            xTestingAge = xxTestingAge;
            xDetails = xxDetails;
            xUserId = xxUserId;
        }
        public LTFlexuralBeam()
        {
        }

    }
}
