using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;

namespace CQBClasses
{
    /// <summary>
    /// Fields are public so XmlSerializer can write them; the defaults of "-" hold whenever the XML
    /// omits an element.
    /// </summary>
    [Serializable]
    public class Unit
    {
        // properties
        public string xID;
        public string xName = "-";
        public string xDescription = "-";
        public int xSeqNo;


        public Unit()
        {
        }

        public Unit(string xID, string xName, string xDescription, int xSeqNo)
        {
            this.xID = xID;
            this.xName = xName;
            this.xDescription = xDescription;
            this.xSeqNo = xSeqNo;
        }

        /// <summary>
        /// Copy constructor; all fields are strings or ints, so the copy shares no mutable state
        /// with the source.
        /// </summary>
        public Unit(Unit xT)
        {
            this.xID = xT.xID;
            this.xName = xT.xName;
            this.xDescription = xT.xDescription;
            this.xSeqNo = xT.xSeqNo;
        }
    }

    [Serializable]
    public class Production
    {
        // properties
        public string xID;
        public string xName = "-";
        public string xDesc = "-";
        public List<ResQty> xLstResQty = new List<ResQty>();
        public List<ResPCQty> xLstPCResQty = new List<ResPCQty>();

        public Production() { }

        public Production(string xxID, string xxname, string xxDesc, List<ResQty> xxLstResQty)
        {
            this.xID = xxID;
            this.xName = xxname;
            this.xDesc = xxDesc;
            // The list is stored by reference, so later changes made through the caller's list
            // show up here as well.
            this.xLstResQty = xxLstResQty;
        }

    }

    [Serializable]
    public class Resource
    {
        // properties
        public int V1 = 0;
        public string xID;
        public string xCode;
        public string xName;
        public string xDescription;
        public string xUnitID;
        public List<string> xxLstComp = new List<string>();

        public double xRate;
        public int xSeqNo;

        public Resource() { }

        public Resource(Resource xT)
        {
            this.xID = xT.xID;
            this.xCode = xT.xCode;
            this.xName = xT.xName;
            this.xDescription = xT.xDescription;
            this.xUnitID = xT.xUnitID;
            this.xRate = xT.xRate;
            this.xSeqNo = xT.xSeqNo;
            this.V1 = xT.V1;
        }

        /// <summary>
        /// xSeqNo and V1 keep their default of 0 with this constructor.
        /// </summary>
        public Resource(string xID, string xCode, string xName, string xDescription, string xUnitID, double xxRate)
        {
            this.xID = xID;
            this.xCode = xCode;
            this.xName = xName;
            this.xDescription = xDescription;
            this.xUnitID = xUnitID;
            this.xRate = xxRate;
        }
    }

    [Serializable]
    public class ResRate
    {
        // properties
        public string xVerID = "101";
        public string xResID = "-";
        public string xRPID = "-";
        public string xPResID = "-";
        public string xStyle = "-";
        public double xRate;
        public string xDate;

        public ResRate()
        {
        }

        /// <summary>
        /// The parameter order (style before RPID and PResID) differs from the field order, so
        /// callers must pass arguments by position with care.
        /// </summary>
        public ResRate(string xxVerID, string xxResID, string xxStyle, string xxRPID, string xxPResID, double xxRate, string xxDate)
        {
            this.xVerID = xxVerID;
            this.xResID = xxResID;
            this.xPResID = xxPResID;
            this.xRPID = xxRPID;
            this.xRate = xxRate;
            this.xDate = xxDate;
            this.xStyle = xxStyle;
        }

    }

    [Serializable]
    public class ResComposition
    {
        // properties
        public int xSeqNo;
        public string xPResID;
        public List<ResQty> xLstResQty = new List<ResQty>();

        public ResComposition() { }

        public ResComposition(int xxSeqNo, string xxPresID)
        {
            this.xPResID = xxPresID;
            this.xSeqNo = xxSeqNo;
            // Each new composition gets its own empty list.
            this.xLstResQty = new List<ResQty>();
        }

        public ResComposition(ResComposition xT)
        {
            this.xPResID = xT.xPResID;
            this.xSeqNo = xT.xSeqNo;
            // The copy shares the source's ResQty list, so adding to or removing from one list
            // changes the other.
            this.xLstResQty = xT.xLstResQty;
        }
    }

    [Serializable]
    public class ResQty
    {
        // properties
        public int xSeqNo;
        public string xResID;
        public double xQuantity;
        public string xRemark = "-";

        public ResQty()
        {
        }

        public ResQty(int xxSeqNo, string xxResId, double xxQty, string xxRemark)
        {
            this.xSeqNo = xxSeqNo;
            this.xResID = xxResId;
            this.xQuantity = xxQty;
            this.xRemark = xxRemark;
        }

        /// <summary>
        /// This overload leaves xRemark at its default of "-".
        /// </summary>
        public ResQty(int xxSeqNo, string xxResId, double xxQty)
        {
            this.xSeqNo = xxSeqNo;
            this.xResID = xxResId;
            this.xQuantity = xxQty;
        }
    }

    [Serializable]
    public class ResPCQty
    {
        // properties
        public string xID;
        public string xPResID;
        public string xCResID;
        public double xRate;
        public double xCQuantity;
        public double xPQuantity;
        public double xMF;
        public bool xCalculated = false;
        public bool xLast = false;

        public ResPCQty()
        {
        }

        /// <summary>
        /// xRate starts at 0, and xCalculated and xLast start false; this constructor does not set
        /// them.
        /// </summary>
        public ResPCQty(string xxID, string xxPResId, double xxPQty, string xxCResId, double xxCQty, double xxMF)
        {
            this.xID = xxID;
            this.xPResID = xxPResId;
            this.xCResID = xxCResId;
            this.xPQuantity = xxPQty;
            this.xCQuantity = xxCQty;
            this.xMF = xxMF;
        }
    }

    [Serializable]
    public class ResQtyDtl
    {
        // properties
        public string xMResID;
        public string xMResName;
        public string xMComp;
        public string xMResUnit;
        public string xPResID;
        public string xPResName;
        public string xPCompName;
        public string xPResUnit;
        public string xCResID;
        public string xCResName;
        public string xCCompName;
        public string xCResUnit;
        public double xCRate;
        public double xCCoeff;
        public double xQuantity;

        public ResQtyDtl()
        {
        }

        /// <summary>
        /// Parameters named xxR... fill the xM... fields; the order is main, then parent, then
        /// child resource, each with id, name, composition and unit.
        /// </summary>
        public ResQtyDtl(string xxRResID, string xxRResName, string xxRCompName, string xxRResUnit, string xxPResID, string xxPResName, string xxPCompName, string xxPResUnit, string xxCResID, string xxCResName, string xxCCompName, string xxCResUnit, double xxRate, double xxCCoeff, double xxQuantity)
        {
            this.xMResID = xxRResID;
            this.xMResName = xxRResName;
            this.xMComp = xxRCompName;
            this.xMResUnit = xxRResUnit;
            this.xPResID = xxPResID;
            this.xPResName = xxPResName;
            this.xPCompName = xxPCompName;
            this.xPResUnit = xxPResUnit;
            this.xCResID = xxCResID;
            this.xCResName = xxCResName;
            this.xCCompName = xxCCompName;
            this.xCResUnit = xxCResUnit;
            this.xCRate = xxRate;
            this.xCCoeff = xxCCoeff;
            this.xQuantity = xxQuantity;
        }
    }

    /// <summary>
    /// Unlike the other data classes, this one has no [Serializable]; XmlSerializer does not
    /// require that attribute.
    /// </summary>
    public class ResTransQty
    {
        public string xTranResID;
        public string xProcID;
        public double xQuantity;

        public ResTransQty()
        {
        }

        public ResTransQty(string xxTranResID, string xxProcID, double xxQuantity)
        {
            this.xTranResID = xxTranResID;
            this.xProcID = xxProcID;
            this.xQuantity = xxQuantity;
        }

    }

    public class BaseVar
    {
        public static string Version { get { return "2023022701"; } }
        /// <summary>
        /// The trailing backslash is required because file paths are built by plain string
        /// concatenation, for example FolderName + "Units.XML".
        /// </summary>
        public static string FolderName = @"C:\RateAnalysis\";
        public static string PTMSelItem = "-";
        public static string PTMPrjName = "-";
        public static string PTMSelConfirmation = "-";
        public static bool xShowMsg2 = false;
        public static bool xShowMsg3 = false;
        /// <summary>
        /// These are process-wide mutable statics shared by all forms, so any form that changes one
        /// affects every other reader.
        /// </summary>
        public static class Misc
        {
            public static string InputValue;
            public static bool XMLWrite = false;
            public static bool Cancel = false;
            public static string FileExt = ".CQD";
            public static string ParentFormName = "";
            public static string InputName = "";
            public static string ReqdDataType = "";
            public static bool IsDirty = true;
            public static string FontID = "0";
            public static string FontName = "0";
            public static bool FontUpdateStatus = false;
            public static double StrTextSize = 1.0;
            public static double XScale = 0.1;
            public static double YScale = 1;
            public static List<string> ErrorLog = new List<string>();

            public static double ViewCenterX = 0;
            public static double ViewCenterY = 0;
            public static double ViewScale = 3;
        }
        public static class Path
        {
            public static string xProj = "";
            public static string Server = "";
            public static string Database = "";
            public static string Report = "";
            public static string DataFile = "";
            public static string Drive = @"C:\CQ_Projects\";
            public static string ServerDrive = @"C:\CQ_Projects\";
            public static string Data = "";

        }
    }
}
