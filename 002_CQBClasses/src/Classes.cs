/*
 * Data types written to and read from the XML files, plus process-wide settings. Unit, Production
 * and ResPCQty expose public fields and parameterless constructors, which XmlSerializer needs in
 * order to write and rebuild them. BaseVar holds static, mutable values that any code can read and
 * change, such as the data folder used by BaseFunctions.BackUpData.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;

namespace CQBClasses
{
    [Serializable]
    public class Unit
    {
        // properties
        public string xID;
        /// <summary>
        /// With the parameterless constructor these fields hold "-" rather than null, while xID
        /// stays null.
        /// </summary>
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
        /// Copy constructor; sharing the string references is harmless because strings are
        /// immutable.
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
        /// <summary>
        /// Both lists start empty, so a Production built with the parameterless constructor has no
        /// null list.
        /// </summary>
        public List<ResQty> xLstResQty = new List<ResQty>();
        public List<ResPCQty> xLstPCResQty = new List<ResPCQty>();

        public Production() { }

        public Production(string xxID, string xxname, string xxDesc, List<ResQty> xxLstResQty)
        {
            this.xID = xxID;
            this.xName = xxname;
            this.xDesc = xxDesc;
            // The caller's list is stored as is, not copied, so later changes made through either
            // reference appear in both. xLstPCResQty stays empty.
            this.xLstResQty = xxLstResQty;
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
        /// <summary>
        /// Neither constructor sets these flags or xRate, so they keep false and 0.
        /// </summary>
        public bool xCalculated = false;
        public bool xLast = false;

        public ResPCQty()
        {
        }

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

    public class BaseVar
    {
        public static string Version { get { return "2023022701"; } }
        /// <summary>
        /// Paths are built by plain concatenation, so this value must keep its trailing backslash.
        /// </summary>
        public static string FolderName = @"C:\RateAnalysis\";
        public static string PTMSelItem = "-";
        public static string PTMPrjName = "-";
        public static string PTMSelConfirmation = "-";
        public static bool xShowMsg2 = false;
        public static bool xShowMsg3 = false;
        /// <summary>
        /// Every field in these nested classes is static, so a value changed by one form is seen by
        /// all others.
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
