/*
 * Holds one serializable completion entry: an item over a position range, a completion figure
 * xPCComplete, a month string and text slots. The constructors copy an entry, copy it for another
 * item or month, build one from parts, or take the range from a WFCH. The "-" and "000000"
 * defaults fill every field a constructor leaves out. The class is partial, so other declarations
 * of it may add members.
 */
using System;
using DrareRel;

namespace CQBClasses
{
    [Serializable]
    public partial class WorkComplete
    {

        public string xID;
        public string xWFID9;
        public string xItemID;
        public double xRDFrom;
        public double xRDTo;
        public string xKMtrFrom;
        public string xKMtrTo;
        public double xPCComplete;
        public String xSTId = "-";
        public String xV1 = "-";
        public String xV2 = "-";
        public String xV3 = "-";
        public String xV4 = "-";
        public String xV5 = "-";
        public String xRemark = "-";
        /// <summary>
        /// Defaults to the six-character "000000". Constructors that take no month keep it.
        /// </summary>
        public String xMonth = "000000";



        public WorkComplete()
        {

        }
        /// <summary>
        /// Sets only the month. Ids, range and completion keep their defaults.
        /// </summary>
        public WorkComplete(String xxMonth)
        {
            xMonth = xxMonth;
        }

        /// <summary>
        /// Copy constructor, the completion figure included.
        /// </summary>
        public WorkComplete(WorkComplete xT)
        {
            xID = xT.xID;
            xWFID9 = xT.xWFID9;
            xItemID = xT.xItemID;
            xRDFrom = xT.xRDFrom;
            xRDTo = xT.xRDTo;
            xKMtrFrom = xT.xKMtrFrom;
            xKMtrTo = xT.xKMtrTo;
            xPCComplete = xT.xPCComplete;
            xSTId = xT.xSTId;
            xV1 = xT.xV1;
            xV2 = xT.xV2;
            xV3 = xT.xV3;
            xV4 = xT.xV4;
            xV5 = xT.xV5;
            xRemark = xT.xRemark;
            xMonth = xT.xMonth;
        }

        /// <summary>
        /// Copies xT for another month without xPCComplete, which therefore starts at 0. The int
        /// month is turned into text with no zero padding, so 7 gives "7", not a six-character
        /// value like the default.
        /// </summary>
        public WorkComplete(WorkComplete xT, int xxMonth)
        {
            xID = xT.xID;
            xWFID9 = xT.xWFID9;
            xItemID = xT.xItemID;
            xRDFrom = xT.xRDFrom;
            xRDTo = xT.xRDTo;
            xKMtrFrom = xT.xKMtrFrom;
            xKMtrTo = xT.xKMtrTo;
            xSTId = xT.xSTId;
            xV1 = xT.xV1;
            xV2 = xT.xV2;
            xV3 = xT.xV3;
            xV4 = xT.xV4;
            xV5 = xT.xV5;
            xRemark = xT.xRemark;
            xMonth = xxMonth.ToString();
        }

        /// <summary>
        /// Copies xT for another item, keeping its month. xPCComplete is not copied and starts at
        /// 0.
        /// </summary>
        public WorkComplete(WorkComplete xT, String xxItemID)
        {
            xID = xT.xID;
            xWFID9 = xT.xWFID9;
            xItemID = xxItemID;
            xRDFrom = xT.xRDFrom;
            xRDTo = xT.xRDTo;
            xKMtrFrom = xT.xKMtrFrom;
            xKMtrTo = xT.xKMtrTo;
            xSTId = xT.xSTId;
            xV1 = xT.xV1;
            xV2 = xT.xV2;
            xV3 = xT.xV3;
            xV4 = xT.xV4;
            xV5 = xT.xV5;
            xRemark = xT.xRemark;
            xMonth = xT.xMonth;
        }

        public WorkComplete(
            String xxID, String xxWFID9, String xxItemID, String xxKMtrFrom, String xxKMtrTo, double xxRDFrom, double xxRDTo,
            String xxSTId, string xxRemark, string xxMonth)
        {
            xID = xxID;
            xWFID9 = xxWFID9;
            xItemID = xxItemID;
            xRDFrom = xxRDFrom;
            xRDTo = xxRDTo;
            xKMtrFrom = xxKMtrFrom;
            xKMtrTo = xxKMtrTo;
            xSTId = xxSTId;
            xV1 = "-";
            xV2 = "-";
            xV3 = "-";
            xV4 = "-";
            xV5 = "-";
            xRemark = xxRemark;
            xMonth = xxMonth;
        }
        /// <summary>
        /// Like the previous constructor but also stores xxPCComplete. Kilometre strings come
        /// before positions in both.
        /// </summary>
        public WorkComplete(
            String xxID, String xxWFID9, String xxItemID, String xxKMtrFrom, String xxKMtrTo, double xxRDFrom, double xxRDTo,
            String xxSTId, string xxRemark, double xxPCComplete, string xxMonth)
        {
            xID = xxID;
            xWFID9 = xxWFID9;
            xItemID = xxItemID;
            xRDFrom = xxRDFrom;
            xRDTo = xxRDTo;
            xKMtrFrom = xxKMtrFrom;
            xKMtrTo = xxKMtrTo;
            xSTId = xxSTId;
            xV1 = "-";
            xV2 = "-";
            xV3 = "-";
            xV4 = "-";
            xV5 = "-";
            xRemark = xxRemark;
            xPCComplete = xxPCComplete;
            xMonth = xxMonth;
        }

        /// <summary>
        /// Minimal entry with positions before kilometre strings. xID and the text slots become
        /// "-", xPCComplete is 0, and xMonth keeps "000000".
        /// </summary>
        public WorkComplete(
            String xxWFID9, String xxItemID, double xxRDFrom, double xxRDTo, String xxKMtrFrom, String xxKMtrTo)
        {
            xID = "-";
            xWFID9 = xxWFID9;
            xItemID = xxItemID;
            xRDFrom = xxRDFrom;
            xRDTo = xxRDTo;
            xKMtrFrom = xxKMtrFrom;
            xKMtrTo = xxKMtrTo;
            xSTId = "-";
            xV1 = "-";
            xV2 = "-";
            xV3 = "-";
            xV4 = "-";
            xV5 = "-";
            xRemark = "-";
            xPCComplete = 0;
        }

        /// <summary>
        /// Takes the whole xWFId9 from the WFCH, unlike Task's WFCH constructor, which keeps only
        /// the first six characters. xID stays null and xPCComplete stays 0.
        /// </summary>
        public WorkComplete(WFCH xT, String xxItemID, String xxMonth)
        {
            xWFID9 = xT.xWFId9;
            xItemID = xxItemID;
            xRDFrom = xT.RDFrom;
            xRDTo = xT.RDTo;
            xKMtrFrom = xT.KMtrFrom;
            xKMtrTo = xT.KMtrTo;
            xMonth = xxMonth;
        }
    }
}
