/*
 * Defines records that carry resource transactions and task groupings between layers. ResTransfer
 * is the main row. It can be built empty, copied from another ResTransfer, seeded from an
 * RTFormDef912 style, or filled from a long positional argument list. MoResTransfer bundles three
 * ResTransfer lists under a month, and DPRResTransfer is a narrower row that keeps its times as
 * text. LinTasks and NonLinTasks group Task lists per workflow and item, while InternalTransfer
 * and ProResStock record moves between xRPId values and per-resource stock totals.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CQBClasses
{
    /// <summary>
    /// One resource transaction row. String fields start at "-" (xResComp and xItemComp at
    /// "Default", xAutoCon at "0"), so an unfilled field reads as a placeholder rather than null;
    /// only xID and xOldID start null.
    /// </summary>
    [Serializable]
    public class ResTransfer
    {
        public string xID;
        public string xDPRID = "-";
        public string xDate = "-";
        public string xProc1 = "-";
        public string xProc2 = "-";
        public string xProc3 = "-";
        public string xProc11 = "-";
        public string xProc12 = "-";
        public string xProc13 = "-";
        public string xResID = "-";
        public string xResComp = "Default";
        public double xQuantity;
        public double xRate;
        public string xInvoiceNo = "-";
        public string xRoyaltyNo = "-";
        public string xVehicleNo = "-";
        public double xL;
        public double xB;
        public double xD;
        public double xNo;
        public double xSrcQty;
        public double xSecQty;
        public double xTransQty;
        public double xxReConQty1;
        public double xxReConQty2;
        public double xODFrom;
        public double xODTo;
        public double xLeadDist;
        /// <summary>
        /// Held as numbers here, while the long constructor receives them as text and parses them.
        /// </summary>
        public double xTimeFrom;
        public double xTimeTo;
        public string xRemark1 = "-";
        public string xRemark2 = "-";
        public string xSTID = "-";
        public bool xItemOA;
        public string xItemID = "-";
        public string xItemComp = "Default";
        public string xWFID9 = "-";
        public string xKmStr = "-";
        public double xRD;
        public string xItemID0 = "-";
        public string xWFID0 = "-";
        public string xKmStr0 = "-";
        public double xRD0;
        public double xxxLeadDist;
        public double xxxMH;
        public double xWBExtention;
        public double xGrossWt;
        public double xTareWt;
        public string xTranResID = "-";
        public string xBatchNo = "-";
        public string xTime = "-";
        /// <summary>
        /// Text rather than bool. The default is "0", but the long constructor stores
        /// bool.ToString(), so there it becomes "True" or "False".
        /// </summary>
        public string xAutoCon = "0";
        public string xChallanNo = "-";
        public string xTicketNo = "-";
        public string xMRNNo = "-";
        public double xV1;
        public string xV2 = "-";
        public string xV3 = "-";
        public string xFlag = "-";
        public string xUserId = "-";
        public string xOldID;
        public string xStyleID = "-";
        public string xTimeStamp = "-";
        public string xxStyleType = "-";
        /// <summary>
        /// Flags. The copy constructor carries xxReady over but leaves xxValid and xxProcessed at
        /// their defaults, true and false, on the copy.
        /// </summary>
        public bool xxValid = true;
        public bool xxReady = false;
        public bool xxProcessed = false;
        public string V1 = "-";
        public string V2 = "-";
        public string V3 = "-";
        public string V4 = "-";
        public string V5 = "-";
        public string V6 = "-";
        public string V7 = "-";
        public string V8 = "-";
        public string xIFileName = "-";
        public string xLatLong = "-";
        public string xApproval1 = "-";
        public string xApproval2 = "-";

        public ResTransfer() { }

        /// <summary>
        /// Field-by-field copy of xT. xDPRID, xxValid, xxProcessed, xApproval1 and xApproval2 are
        /// not copied and keep their defaults. Every field is a string, number or bool, so the copy
        /// shares no mutable object with xT.
        /// </summary>
        public ResTransfer(ResTransfer xT)
        {
            xID = xT.xID;
            xDate = xT.xDate;
            xProc1 = xT.xProc1;
            xProc2 = xT.xProc2;
            xProc3 = xT.xProc3;
            xProc11 = xT.xProc11;
            xProc12 = xT.xProc12;
            xProc13 = xT.xProc13;
            xResID = xT.xResID;
            xResComp = xT.xResComp;
            xQuantity = xT.xQuantity;
            xRate = xT.xRate;
            xInvoiceNo = xT.xInvoiceNo;
            xRoyaltyNo = xT.xRoyaltyNo;
            xVehicleNo = xT.xVehicleNo;
            xL = xT.xL;
            xB = xT.xB;
            xD = xT.xD;
            xNo = xT.xNo;
            xSrcQty = xT.xSrcQty;
            xSecQty = xT.xSecQty;
            xTransQty = xT.xTransQty;
            xxReConQty1 = xT.xxReConQty1;
            xODFrom = xT.xODFrom;
            xODTo = xT.xODTo;
            xTimeFrom = xT.xTimeFrom;
            xTimeTo = xT.xTimeTo;
            xRemark1 = xT.xRemark1;
            xRemark2 = xT.xRemark2;
            xSTID = xT.xSTID;
            xTranResID = xT.xTranResID;
            xIFileName = xT.xIFileName;
            xLatLong = xT.xLatLong;
            xxReConQty2 = xT.xxReConQty2;
            xLeadDist = xT.xLeadDist;
            xxxLeadDist = xT.xxxLeadDist;
            xxxMH = xT.xxxMH;
            xItemOA = xT.xItemOA;
            xItemID = xT.xItemID;
            xItemComp = xT.xItemComp;
            xWFID9 = xT.xWFID9;
            xKmStr = xT.xKmStr;
            xRD = xT.xRD;
            xItemID0 = xT.xItemID0;
            xWFID0 = xT.xWFID0;
            xKmStr0 = xT.xKmStr0;
            xRD0 = xT.xRD0;
            xWBExtention = xT.xWBExtention;
            xGrossWt = xT.xGrossWt;
            xTareWt = xT.xTareWt;
            xBatchNo = xT.xBatchNo;
            xTime = xT.xTime;
            xAutoCon = xT.xAutoCon;
            xChallanNo = xT.xChallanNo;
            xTicketNo = xT.xTicketNo;
            xMRNNo = xT.xMRNNo;
            xV1 = xT.xV1;
            xV2 = xT.xV2;
            xV3 = xT.xV3;
            xFlag = xT.xFlag;
            xUserId = xT.xUserId;
            xOldID = xT.xOldID;
            xStyleID = xT.xStyleID;
            xTimeStamp = xT.xTimeStamp;
            xxStyleType = xT.xxStyleType;
            xxReady = xT.xxReady;
            V1 = xT.V1;
            V2 = xT.V2;
            V3 = xT.V3;
            V4 = xT.V4;
            V5 = xT.V5;
            V6 = xT.V6;
            V7 = xT.V7;
            V8 = xT.V8;
        }

        /// <summary>
        /// Seeds a row from a style definition. It takes xName from seven columns, so a column that
        /// is not alive yields "-", which for xResComp replaces the "Default" initial value. It
        /// stores the style's xID as xStyleID, and every other field keeps its default.
        /// </summary>
        public ResTransfer(RTFormDef912 xT)
        {
            xProc1 = xT.xProc1.xName;
            xProc2 = xT.xProc2.xName;
            xProc3 = xT.xProc3.xName;
            xResID = xT.xResID.xName;
            xResComp = xT.xResComp.xName;
            xStyleID = xT.xID;
            xItemID = xT.xItemID.xName;
        }

        /// <summary>
        /// Positional constructor that assigns arguments by name. Watch the list order: xTareWt
        /// comes before xGrossWt, and xWFID lands in xWFID9. xDPRID, xxReConQty1, xxReConQty2,
        /// xLeadDist, xxxLeadDist, xxxMH, xxStyleType and the approvals are not set here.
        /// </summary>
        public ResTransfer(string xID, string xDate, string xProc1, string xProc2, string xProc3, string xProc11, string xProc12, string xProc13, string xResID, string xResComp, double xQuantity, bool xItemOA, string xItemID, string xItemComp, string xWFID, string xKmStr, double xRD, string xSTID, string xTranResID, string xItemID0, string xWFID0, string xKmStr0, double xRD0, double xRate, string xRoyaltyNo, string xInvoiceNo, string xRemark1, string xRemark2, bool xAutoCon, string xBatchNo, string xTime, string xVehicleNo, double xL, double xB, double xD, double xNo, double xSrcQty, double xSecQty, double xTransQty, double xODFrom, double xODTo, string xTimeFrom, string xTimeTo, double xWBExtention, double xTareWt, double xGrossWt, string xChallanNo, string xTicketNo, string xMRNNo, double xV1, string xV2, string xV3, string xFlag, string xOldID, string xStyleID, string xTimeStamp ,string xUserId , string V1, string V2, string V3, string V4, string V5, string V6, string V7, string V8 , string xIFileName, string xLatLong)
        {
            this.xID = xID;
            this.xDate = xDate;
            this.xProc1 = xProc1;
            this.xProc2 = xProc2;
            this.xProc3 = xProc3;
            this.xProc11 = xProc11;
            this.xProc12 = xProc12;
            this.xProc13 = xProc13;
            this.xResID = xResID;
            this.xResComp = xResComp;
            this.xQuantity = xQuantity;
            this.xRate = xRate;
            this.xInvoiceNo = xInvoiceNo;
            this.xRoyaltyNo = xRoyaltyNo;
            this.xVehicleNo = xVehicleNo;
            this.xL = xL;
            this.xB = xB;
            this.xD = xD;
            this.xNo = xNo;
            this.xSrcQty = xSrcQty;
            this.xSecQty = xSecQty;
            this.xTransQty = xTransQty;
            this.xODFrom = xODFrom;
            this.xODTo = xODTo;
            // TryParse writes 0 when the text is not a number, so "7.5" gives 7.5 but "-" or
            // "07:30" gives 0. Parsing follows the current culture's number format.
            Double.TryParse(xTimeFrom, out this.xTimeFrom);
            Double.TryParse(xTimeTo, out this.xTimeTo);
            this.xRemark1 = xRemark1;
            this.xRemark2 = xRemark2;
            this.xSTID = xSTID;
            this.xTranResID = xTranResID;
            this.xItemOA = xItemOA;
            this.xItemID = xItemID;
            this.xItemComp = xItemComp;
            this.xWFID9 = xWFID;
            this.xKmStr = xKmStr;
            this.xRD = xRD;
            this.xItemID0 = xItemID0;
            this.xWFID0 = xWFID0;
            this.xKmStr0 = xKmStr0;
            this.xRD0 = xRD0;
            this.xWBExtention = xWBExtention;
            this.xGrossWt = xGrossWt;
            this.xTareWt = xTareWt;
            this.xBatchNo = xBatchNo;
            this.xTime = xTime;
            // Produces "True" or "False", not the "0" form of the field default.
            this.xAutoCon = xAutoCon.ToString();
            this.xChallanNo = xChallanNo;
            this.xTicketNo = xTicketNo;
            this.xMRNNo = xMRNNo;
            this.xV1 = xV1;
            this.xV2 = xV2;
            this.xV3 = xV3;
            this.xFlag = xFlag;
            this.xUserId = xUserId;
            this.xOldID = xOldID;
            this.xStyleID = xStyleID;
            this.xTimeStamp = xTimeStamp;
            this.V1 = V1;
            this.V2 = V2;
            this.V3 = V3;
            this.V4 = V4;
            this.V5 = V5;
            this.V6 = V6;
            this.V7 = V7;
            this.V8 = V8;
            this.xIFileName = xIFileName;
            this.xLatLong = xLatLong;
        }

    }

    /// <summary>
    /// Groups one month's rows into three lists, which start empty.
    /// </summary>
    [Serializable]
    public class MoResTransfer
    {
        public string xMonth;
        public List<ResTransfer> xLstRT456 = new List<ResTransfer>();
        public List<ResTransfer> xLstRT123 = new List<ResTransfer>();
        public List<ResTransfer> xLstRT_Transporter = new List<ResTransfer>();

        public MoResTransfer()
        {

        }

        /// <summary>
        /// Stores the caller's list objects, not copies, so later changes to those lists show here.
        /// Passing null replaces the empty default with null.
        /// </summary>
        public MoResTransfer(string xxMonth, List<ResTransfer> xxLstRT456,List<ResTransfer> xxLstRT123, List<ResTransfer> xxLstRTTransporter)
        {
            xMonth = xxMonth;
            xLstRT456 = xxLstRT456;
            xLstRT123 = xxLstRT123;
            xLstRT_Transporter = xxLstRTTransporter;
        }
    }

    /// <summary>
    /// Narrower transaction row. Unlike ResTransfer, DPRID has no x prefix, and xTimeFrom and
    /// xTimeTo are kept as text defaulting to "-".
    /// </summary>
    [Serializable]
    public class DPRResTransfer
    {
        public string xID;
        public string DPRID;

        public string xProc1 = "-";
        public string xProc3 = "-";
        public string xProc11 = "-";
        public string xProc12 = "-";
        public string xProc13 = "-";
        public string xResID = "-";
        public string xResComp = "Default";
        public double xQuantity;
        public double xRate;
        public double xL;
        public double xB;
        public double xD;
        public double xNo;

        public string xVehicleNo = "-";
        public string xRemark1 = "-";
        public string xRemark2 = "-";
        public string xTimeFrom = "-";
        public string xTimeTo = "-";
        public string V1 = "-";
        public string V2 = "-";
        public string V3 = "-";
        public string V4 = "-";
        public string V5 = "-";
        public string V6 = "-";
        public string V7 = "-";
        public string V8 = "-";


        public string xFlag = "-";
        public string xUserId = "-";
        public string xStyleID = "-";
        public string xTimeStamp = "-";
        public string xIFileName = "-";
        public string xLatLong = "-";
        public string xApproval1 = "-";
        public string xApproval2 = "-";

        public DPRResTransfer() { }

    }

    /// <summary>
    /// Task lists for one workflow id and item; all five lists start empty.
    /// </summary>
    [Serializable]
    public class LinTasks
    {
        public string xWF9ID;
        public string xItemID;
        public List<Task> xLst_DesQtyTask = new List<Task>();
        public List<Task> xLst_WC = new List<Task>();
        public List<Task> xLst_DPR = new List<Task>();
        public List<Task> xLst_ReCon = new List<Task>();
        public List<Task> xLst_IV = new List<Task>();

        public LinTasks()
        {

        }

        /// <summary>
        /// The first argument, named xxWF6ID, is stored in xWF9ID.
        /// </summary>
        public LinTasks(string xxWF6ID, string xxItemID)
        {
            xWF9ID = xxWF6ID;
            xItemID = xxItemID;
        }

    }

    /// <summary>
    /// Task lists for one xSTID, workflow and item. xWorkComplete starts null, while xDesSTQty
    /// starts as a new StQuant.
    /// </summary>
    [Serializable]
    public class NonLinTasks
    {
        public string xSTID;
        public string xItemID;
        public string xWF6ID;
        public WorkComplete xWorkComplete;
        public List<Task> xLst_DesQtyTask = new List<Task>();
        public StQuant xDesSTQty = new StQuant();

        public List<Task> xLst_DPR = new List<Task>();
        public List<Task> xLst_ReCon = new List<Task>();
        public List<Task> xLst_IV = new List<Task>();

        public NonLinTasks()
        {

        }

        /// <summary>
        /// Argument order is STID, workflow id, item id; all three are strings, so a swap still
        /// compiles.
        /// </summary>
        public NonLinTasks(string xxSTID, string xxWF6ID, string xxItemID)
        {
            xSTID = xxSTID;
            xItemID = xxItemID;
            xWF6ID = xxWF6ID;
        }


    }


    /// <summary>
    /// One move of a resource from xRPFrom to xRPTo. The constructor never sets xID, which stays
    /// null.
    /// </summary>
    [Serializable]
    public class InternalTransfer
    {
        public string xID;
        public string xDate;
        public string xRPFrom = "-";
        public string xRPTo = "-";
        public string xLocation = "-";
        public string xRes = "-";
        public string xUnit = "-";
        public double xRate;
        public double xQty;
        public string xIssueSlipNo = "-";
        public string xRemark = "-";

        public string xUserId = "0000";
        public string xTimeStamp = "-" ;

        public InternalTransfer() { }

        public InternalTransfer(string xxDate, string xxRPFrom, string xxRPTo, string xxLocation, string xxRes, string xxUnit, double xxRate, double xxQty,
                                   string xxIssueSlipNo, string xxRemark, string xxTimeStamp, string xxUserId)
        {
            xDate = xxDate; xRPFrom = xxRPFrom; xRPTo = xxRPTo; xLocation = xxLocation; xRes = xxRes; xUnit = xxUnit; xRate = xxRate;
            xQty = xxQty; xIssueSlipNo = xxIssueSlipNo; xRemark = xxRemark;xUserId = xxUserId; xTimeStamp = xxTimeStamp;
        }

    }


    /// <summary>
    /// Received and issued quantities for one resource at one xRPId. Both are kept as given, and no
    /// balance between them is stored here.
    /// </summary>
    [Serializable]
    public class ProResStock
    {
        public string xRPId;
        public string xResId;
        public double xRecQty;
        public double xIssueQty;

        public ProResStock()
        { }

        public ProResStock( string xxRPId, string xxResId, double xxRecQty, double xxIssueQty)
        {
            xRPId = xxRPId; xResId = xxResId; xRecQty = xxRecQty; xIssueQty = xxIssueQty;
        }

    }

}
