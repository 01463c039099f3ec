/*
 * Holds one entry that pairs quantities xQtyA and xQtyReCon for a resource and process on a date;
 * its text fields start at "-".
 */
using System;
using System.Xml.Serialization;

namespace CQBClasses
{
    [Serializable]
    public class ResReCon
    {
        public string xID;
        public string xDate = "-";
        public string xProcID = "-";
        public string xResID = "-";
        public double xQtyA;
        public double xQtyReCon;
        public string xV1 = "-";
        public string xV2 = "-";
        public string xV3 = "-";

        public ResReCon()
        {
        }
    }
}
