/*
 * Serializable compliance entry with an ID, a description, a type with its value and a sequence
 * number used for ordering.
 */
using System;

namespace CQBClasses
{
    [Serializable]
    public class Compliance
    {
        public string xID12 = "";
        public string xDesc = "";
        /// <summary>
        /// Only the parameterless constructor keeps these defaults, so such an entry reads as type
        /// "Text" with value "-".
        /// </summary>
        public string xType = "Text";
        public string xTypeValue = "-";
        public int xSeqNo;

        public Compliance()
        {

        }
        public Compliance(string xxID, string xxComplience, string xxType, string xxValue, int xxSeqNo)
        {
            xID12 = xxID;
            xDesc = xxComplience;
            xType = xxType;
            xTypeValue = xxValue;
            xSeqNo = xxSeqNo;
        }
    }
}
