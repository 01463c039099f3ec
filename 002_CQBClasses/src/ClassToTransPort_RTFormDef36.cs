/*
 * Describes which columns a form definition uses and how each column is named and ordered, and
 * also carries a resource-shifting record. RTColumn packs a two-digit sequence number and a name
 * into text such as "01RoyalityNo", can parse that text back, and reports "-" for any column that
 * is not alive. RTFormDef36 groups dozens of RTColumn fields under one form id. Its constructors
 * store RTColumn references rather than clones, so a definition built from another shares its
 * column objects, and a change to one column shows in both.
 */
using System;
using System.Xml.Serialization;

namespace CQBClasses
{
    /// <summary>
    /// One column slot of a form: xSeqNo orders it, xIsAlive says whether it is in use, and xKey
    /// keeps the raw key it was created with. A column made by the parameterless constructor is not
    /// alive, so xName and xName1 both return "-".
    /// </summary>
    [Serializable]
    public class RTColumn
    {
        public int xSeqNo;
        public bool xIsAlive;
        private string mName = "-";
        public string xKey = "-";

        public RTColumn() { }

        /// <summary>
        /// Marks the column alive even when xName is "-", unlike the xName setter, and uses the
        /// name as the key as well.
        /// </summary>
        public RTColumn(string xName, int xxSeqNo)
        { xKey = xName; mName = xName; xSeqNo = xxSeqNo; xIsAlive = true; }

        /// <summary>
        /// Parses packed text whose first two characters are the sequence number and whose
        /// remainder is the name; xxKey is stored as given whatever the outcome.
        /// </summary>
        public RTColumn(string xT,string xxKey)
        {
            int i2 = 0;
            xKey = xxKey;

            // "-", or anything shorter than three characters (a two-digit number plus at least one
            // name character), gives a dead column with sequence 99 and the name left at "-". A
            // null xT passes the "-" test and throws at Length.
            if (xT == "-" || xT.Length < 3)
            {
                xIsAlive = false; xSeqNo = 99; return;
            }
            // Example: "01RoyalityNo" parses "01" to 1, so xSeqNo is 1 and the name becomes
            // "RoyalityNo". "ABcd" fails the parse and ends dead with sequence 99.
            if (!int.TryParse(xT.Substring(0, 2), out i2))
            { xIsAlive = false; xSeqNo = 99; return; }
            xSeqNo = i2; xIsAlive = true;
            mName = xT.Substring(2);

        }


        public string xName    // 01RoyalityNo, -
        {
            get { if (!xIsAlive) { return "-"; } else { return mName; } }
            // Trims first, so " - " also counts as "-" and kills the column. Any other value
            // revives it, overriding whatever xIsAlive held. A null value throws at Trim.
            set { mName = value.Trim(); if (mName == "-") { xIsAlive = false; return; } xIsAlive = true; }
        }

        public string xName1 // 01RoyalityNo, -
        {
            // Rebuilds the packed text that the string constructor parses: sequence 1 with name
            // "RoyalityNo" gives "01RoyalityNo". The "00" format pads to at least two digits, so a
            // sequence of 100 or more yields three digits, and parsing that text reads only the
            // first two.
            get { if (!xIsAlive) { return "-"; } else { return xSeqNo.ToString("00") + mName; } }
        }

    }

    /// <summary>
    /// A form definition: one RTColumn per field a row can carry, plus identity (xId6, xSeqNo), a
    /// name and a remark. Every column starts as a fresh dead RTColumn, so an unset column reads as
    /// "-".
    /// </summary>
    [Serializable]
    public class RTFormDef36
    {
        public string xId6;
        public int xSeqNo;
        public string xFlag123456
        {
            // Returns the third character of xId6, e.g. "7" for "AB7", and "-" when xId6 has two
            // characters or fewer. xId6 is null after the parameterless constructor, and then this
            // getter throws.
            get { if (xId6.Length > 2) { return xId6.Substring(2, 1); } else { return "-"; } }
        }
        public int xxNo; /////CompTask
        public string xName = "";
        public string xDefRemark = "-";
        public RTColumn xWBExtention = new RTColumn();
        public RTColumn xID = new RTColumn();
        public RTColumn xDate = new RTColumn();
        public RTColumn xProc1 = new RTColumn();
        public RTColumn xProc2 = new RTColumn();
        public RTColumn xProc3 = new RTColumn();
        public RTColumn xProc11 = new RTColumn();
        public RTColumn xProc12 = new RTColumn();
        public RTColumn xProc13 = new RTColumn();
        public RTColumn xResID = new RTColumn();
        public RTColumn xResComp = new RTColumn();
        public RTColumn xQuantity = new RTColumn();
        public RTColumn xRate = new RTColumn();
        public RTColumn xRemark1 = new RTColumn();
        public RTColumn xRemark2 = new RTColumn();
        public RTColumn xItemID = new RTColumn();
        public RTColumn xItemComp = new RTColumn();
        public RTColumn xWFID9 = new RTColumn();
        public RTColumn xKmStr = new RTColumn();
        public RTColumn xSTID = new RTColumn();
        public RTColumn xTranResID = new RTColumn();
        public RTColumn xTransQty = new RTColumn();
        public RTColumn xBatchNo = new RTColumn();
        public RTColumn xTime = new RTColumn();
        public RTColumn xAutoCon = new RTColumn();
        public RTColumn xVehicleNo = new RTColumn();
        public RTColumn xInvoiceNo = new RTColumn();
        public RTColumn xRoyaltyNo = new RTColumn();
        public RTColumn xODFrom = new RTColumn();
        public RTColumn xODTo = new RTColumn();
        public RTColumn xTimeFrom=new RTColumn();
        public RTColumn xTimeTo =new RTColumn();
        public RTColumn xChallanNo = new RTColumn();
        public RTColumn xL = new RTColumn();
        public RTColumn xB = new RTColumn();
        public RTColumn xD = new RTColumn();
        public RTColumn xNo = new RTColumn();
        public RTColumn xSecQty = new RTColumn();
        public RTColumn xSrcQty = new RTColumn();
       
        public RTColumn xGrossWt = new RTColumn();
        public RTColumn xTareWt = new RTColumn();
        public RTColumn xTicketNo = new RTColumn();
        public RTColumn V1 = new RTColumn();
        public RTColumn V2 = new RTColumn();
        public RTColumn V3 = new RTColumn();
        public RTColumn V4 = new RTColumn();
        public RTColumn V5 = new RTColumn();
        public RTColumn V6 = new RTColumn();
        public RTColumn V7 = new RTColumn();
        public RTColumn V8 = new RTColumn();

        /// <summary>
        /// Sets the id, name, sequence, remark, xProc3 and xWBExtention; every other column stays a
        /// fresh dead one. The two columns passed in are stored by reference.
        /// </summary>
        public RTFormDef36(string xxId6, string xxName, int xxSeqNo, RTColumn xxProc3, RTColumn xxWB, string xxRemark)
        { xId6 = xxId6; xName = xxName; xSeqNo = xxSeqNo; xProc3 = xxProc3; xWBExtention = xxWB; xDefRemark = xxRemark; }

        public RTFormDef36() { }

        /// <summary>
        /// Copies identity and most column references from xT; xxNo and V1 to V8 are not copied and
        /// keep their defaults. Because the columns are shared objects, setting xName on a column
        /// of the copy also changes it in xT.
        /// </summary>
        public RTFormDef36(RTFormDef36 xT)
        {
            xId6 = xT.xId6; xSeqNo = xT.xSeqNo; xName = xT.xName; xDefRemark = xT.xDefRemark;
            xID = xT.xID; xDate = xT.xDate; xProc1 = xT.xProc1; xProc2 = xT.xProc2; xProc3 = xT.xProc3;
            xResID = xT.xResID; xResComp = xT.xResComp; xQuantity = xT.xQuantity;
            xItemID = xT.xItemID; xItemComp = xT.xItemComp; xWFID9 = xT.xWFID9; xKmStr = xT.xKmStr; xSTID = xT.xSTID;
            xTransQty=xT.xTransQty; xTranResID = xT.xTranResID;
            xProc11 = xT.xProc11; xProc12 = xT.xProc12; xProc13 = xT.xProc13;
            xRemark1 = xT.xRemark1; xRemark2 = xT.xRemark2;
            xBatchNo = xT.xBatchNo; xTime = xT.xTime; xAutoCon = xT.xAutoCon;
            xRate = xT.xRate; xVehicleNo = xT.xVehicleNo; xODFrom = xT.xODFrom;
            xODTo = xT.xODTo; xTimeFrom = xT.xTimeFrom; xTimeTo = xT.xTimeTo;
            xInvoiceNo = xT.xInvoiceNo; xRoyaltyNo = xT.xRoyaltyNo; xChallanNo = xT.xChallanNo;
            xL = xT.xL; xB = xT.xB; xD = xT.xD; xNo = xT.xNo; xSecQty = xT.xSecQty; xSrcQty = xT.xSrcQty;
            xWBExtention = xT.xWBExtention; xGrossWt = xT.xGrossWt; xTareWt = xT.xTareWt; xTicketNo = xT.xTicketNo;
        }

        public RTFormDef36(string xxId6, int xxSeqNo, string xxName, string xxRemark,
                            RTColumn xId, RTColumn xxDate, RTColumn xxProc1, RTColumn xxProc2, RTColumn xxProc3,
                                RTColumn xxResID, RTColumn xxResComp, RTColumn xxQuantity)
        {
            xId6 = xxId6; xSeqNo = xxSeqNo;xName = xxName; xDefRemark = xxRemark;
            xID = xId; xDate = xxDate; xProc1 = xxProc1; xProc2 = xxProc2; xProc3 = xxProc3;
            xResID = xxResID; xResComp = xxResComp; xQuantity = xxQuantity; 
        }
    }

   /// <summary>
   /// One move of a resource from xSYIDFrom to xSYIDTo on a date. Distance, quantity and rate are
   /// kept as separate numbers, and nothing here derives one from another.
   /// </summary>
   [Serializable]
    public class ResShifting
    {
        public string xID;
        public string xSYIDFrom;
        public string xSYIDTo;
        public string xResID;
        public string xDate;
        public string xRemark;
        public double xDistance;  //// In Meter
        public double xQuantity;
        public double xRate;
        public string xUserId;

        public ResShifting() { }

        public ResShifting (string xID, string xSYIDFrom, string xSYIDTo, string xResID, string xDate, string xRemark, double xDistance, double xQuantity, double xRate, string xUserId)
        { 
            this.xID = xID; this.xSYIDFrom = xSYIDFrom; this.xSYIDTo = xSYIDTo; this.xResID = xResID; this.xDate = xDate; 
                this.xRemark = xRemark; this.xUserId = xUserId; this.xDistance = xDistance; this.xQuantity = xQuantity; this.xRate = xRate;
        }
    }
}
