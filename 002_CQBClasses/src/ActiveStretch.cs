/*
 * Public-field records with no behaviour beyond their constructors. ActiveStretch holds an
 * identifier, a numeric xRDFrom to xRDTo range, a pair of xKMtr strings and text fields, and
 * RFIStatus holds a status entry tied to an xTaskID. Each type has a public parameterless
 * constructor that keeps the field initializers, plus constructors that copy supplied values.
 */
using System;
using DrareRel;
using System.Xml.Serialization;

namespace CQBClasses
{
    [Serializable]
    public class ActiveStretch
    {
        public string? xID;
        public double xRDFrom;
        public double xRDTo;
        public string? xKMtrFrom;
        public string? xKMtrTo;
        public string? xV1 = "-";
        public string? xRemark = "-";
        public string xDate = "";
        public ActiveStretch()
        {

        }
        /// <summary>
        /// Mind the argument order: xRemark comes before xV1 and the date is last, unlike the field
        /// order, and since both are strings a swapped call still compiles.
        /// </summary>
        public ActiveStretch(string xID, double xRDFrom, double xRDTo, string xKMtrFrom, string xKMtrTo,
         string xRemark, string xV1, string xxDate)
        {
            this.xID = xID;
            this.xRDFrom = xRDFrom;
            this.xRDTo = xRDTo;
            this.xKMtrFrom = xKMtrFrom;
            this.xKMtrTo = xKMtrTo;
            this.xV1 = xV1;
            this.xRemark = xRemark;
            this.xDate = xxDate;
        }

        /// <summary>
        /// Copy constructor; it copies every field, including xDate, from
        /// xT.
        /// </summary>
        public ActiveStretch(ActiveStretch xT)
        {
            xID = xT.xID;
            xRDFrom = xT.xRDFrom;
            xRDTo = xT.xRDTo;
            xKMtrFrom = xT.xKMtrFrom;
            xKMtrTo = xT.xKMtrTo;
            xV1 = xT.xV1;
            xRemark = xT.xRemark;
            xDate = xT.xDate;
        }
        /// <summary>
        /// The id is xWFId3 followed by xST.xId9, so "W01" and "S5" give "W01S5". Both xKMtr ends
        /// take the single xST.xKMtr, so the stretch starts and ends at the same xKMtr text, and
        /// xV1 and xRemark are reset to "-".
        /// </summary>
        public ActiveStretch(Structure xST, string xWFId3, string xxDate)
        {
            xID = xWFId3 + xST.xId9;
            xRDFrom = xST.xRD0From;
            xRDTo = xST.xRD0To;
            xKMtrFrom = xST.xKMtr;
            xKMtrTo = xST.xKMtr;
            xV1 = "-";
            xRemark = "-";
            xDate = xxDate;
        }
    }
   [Serializable]
    public class RFIStatus
    {
        public string xID;
        public string xTaskID;
        public string? xPhaseId = "-";
        public int xStatus;
        public string xDate;
        public string? xRemark = "-";
        public string? xTime = "-";
        public string? xKMFrom;
        public string? xKMTo;
        public double xQty;
        public RFIStatus()
        {
            
        }
        /// <summary>
        /// Copies each argument to its field, so xPhaseId, xRemark and xTime replace their "-"
        /// defaults even when the caller passes null.
        /// </summary>
        public RFIStatus(string xxID, string xxTaskID,string xxPhaseId, int xxStatus, string xxDate, string xxRemark, string xxTime,string xxKMFrom,string xxKMTo, double xxQty)
        {
            xID = xxID;
            xTaskID = xxTaskID;
            xPhaseId = xxPhaseId;
            xStatus = xxStatus;
            xDate = xxDate;
            xRemark = xxRemark;
            xTime = xxTime;
            xKMFrom = xxKMFrom;
            xKMTo = xxKMTo;
            xQty = xxQty;
        }
    }
}
