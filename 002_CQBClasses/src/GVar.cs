/*
 * Declares serializable data-holder classes (task links, drawing settings, line styles, annotation
 * switches, selection sets, chainage points, buildings, floors, quantity rows and QC tests) and
 * the static GVar class, which holds application-wide state. GVar's nested static classes act as
 * one shared store: other code writes values such as user name, password, server name and catalog,
 * and the connection-string properties read them each time they are called. Some getters in
 * ConnString also write into those shared fields, so reading one changes what CQPrj and the other
 * properties return afterwards. LDT keeps the on/off flags for alignment and string editing
 * commands, and ReSetFlags clears most of them in one call.
 */
using System;
using DrareRel;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlClient;

using CQBClasses;
using System.ComponentModel;


namespace CQBClasses
{
    /// <summary>
    /// Describes one link between a child and a parent, each identified by a phase id and a task
    /// id. It also carries a style, a delay in days, a ready flag, a display name and the two end
    /// points X1,Y1 and X2,Y2.
    /// </summary>
    [Serializable()]
    public class ExtLink
    {
        public int xID = 0;
        public string ChildPhId;
        public string ParentPhID;
        public string ChildTaskId;
        public string ParentTaskId;
        public string LinkStyle;
        public int DelayDays = 0;
        /// <summary>
        /// If the object is serialized with a formatter that honours [Serializable], this reference
        /// is serialized with it, so the referenced Task must be serializable too.
        /// </summary>
        public Task xPareantTask = null;
        public bool Ready = false;
        public string DisplayName;
        public double X1 = 0;
        public double X2 = 0;
        public double Y1 = 0;
        public double Y2 = 0;

        public string LocCH;

        public ExtLink() { }
        /// <summary>
        /// Copies each argument into its field. The parameters xID and LocCH have the same names as
        /// fields, so those two assignments need this.
        /// </summary>
        public ExtLink(int xID, string xChildPhId, string xParentPhID,
            string xChildTaskId, string xParentTaskId, string xLinkStyle,
            int xDelayDays, bool xReady, Task ParentTask, string xDisplayName, string LocCH)
        {
            this.xID = xID;
            ChildPhId = xChildPhId;
            ParentPhID = xParentPhID;
            ChildTaskId = xChildTaskId;
            ParentTaskId = xParentTaskId;
            LinkStyle = xLinkStyle;
            DelayDays = xDelayDays;
            Ready = xReady;
            xPareantTask = ParentTask;
            DisplayName = xDisplayName;
            this.LocCH = LocCH;
        }

    }

    /// <summary>
    /// A name/value pair for one drawing setting. The public parameterless constructor lets
    /// serializers that need one, such as XmlSerializer, create instances.
    /// </summary>
    [Serializable()]
    public class DwgSetup
    {
        public string xName;
        public string xValue;

        public DwgSetup()
        {

        }

        public DwgSetup(string _xName, string _xValue)
        {
            this.xName = _xName;
            this.xValue = _xValue;
        }
    }

    /// <summary>
    /// A line style record whose field initializers supply a full default style, so the
    /// parameterless constructor gives a usable object.
    /// </summary>
    [Serializable()]
    public class LineProp
    {
        public int xTypeID = 100;
        public string xEntityID = "100000";
        public string xLineType = "SOLID";
        public string xLineWeight = "LW_0";
        public double xTextSize = 1;
        public int xColor = 6;
        public int xSeqNo = 100001;

        public LineProp() { }

        public LineProp(int xxTypeID, string xxEntityID, string xxLineType
            , string xxLineWeight, double xxTextSize, int xxColor, int xSeqNo)
        {
            xTypeID = xxTypeID;
            xEntityID = xxEntityID;
            xLineType = xxLineType;
            xLineWeight = xxLineWeight;
            xTextSize = xxTextSize;
            xColor = xxColor;
            // The parameter xSeqNo has the same name as the field, so this is needed. Without it
            // the assignment would write the parameter to itself and leave the field at 100001.
            this.xSeqNo = xSeqNo;
        }

        /// <summary>
        /// Copy constructor. Every field is a value type or an immutable string, so the copy shares
        /// nothing that can change with xT.
        /// </summary>
        public LineProp(LineProp xT)
        {
            this.xTypeID = xT.xTypeID;
            this.xEntityID = xT.xEntityID;
            this.xLineType = xT.xLineType;
            this.xLineWeight = xT.xLineWeight;
            this.xTextSize = xT.xTextSize;
            this.xColor = xT.xColor;
            this.xSeqNo = xT.xSeqNo;
        }

    }

    /// <summary>
    /// Show/hide switch for one item in one phase. It has no constructors and no initializers, so
    /// the strings start as null and xShow starts as false.
    /// </summary>
    [Serializable()]
    public class AnnoSetup
    {
        public string xItemID;
        public string xPhaseID;
        public bool xShow;
    }


    /// <summary>
    /// Show/hide switch for one property name in one phase, with a sequence number for ordering.
    /// </summary>
    [Serializable()]
    public class AnnoContentSetup
    {
        public string xPhaseID;
        public string xPropName;
        public bool xShow;
        public int xSeqNo;
    }

    /// <summary>
    /// An id/value pair with a sequence number. Both strings default to "-" rather than null, so an
    /// object from the parameterless constructor can be displayed without null checks.
    /// </summary>
    [Serializable()]
    public class SelectionSet
    {
        public string xID = "-";
        public string xValue = "-";
        public int xSeqNo = 0;

        public SelectionSet() { }

        public SelectionSet(string xxID, string xxValue, int xxSeqNo)
        {
            this.xID = xxID;
            this.xValue = xxValue;
            this.xSeqNo = xxSeqNo;
        }
    }

    /// <summary>
    /// Point record with fields CH, N and E plus a remark. All strings default to "-" and the
    /// numbers to 0.
    /// </summary>
    [Serializable()]
    public class ChNE
    {
        public string CH = "-";
        public double N = 0;
        public double E = 0;
        public string xRemark = "-";

        public ChNE() { }
        /// <summary>
        /// Copies all four fields, xRemark included.
        /// </summary>
        public ChNE(ChNE xT)
        {
            this.CH = xT.CH;
            this.N = xT.N;
            this.E = xT.E;
            this.xRemark = xT.xRemark;
        }

        /// <summary>
        /// Sets only CH, N and E. xRemark keeps its default "-", so ChNE("x", 1, 2) has xRemark
        /// "-", while copying an object made this way also gives "-".
        /// </summary>
        public ChNE(string xCH, double xN, double xE)
        {
            this.CH = xCH;
            this.N = xN;
            this.E = xE;
        }
    }

    /// <summary>
    /// A building row. xId3 has no initializer and starts as null; the other strings start as empty
    /// strings.
    /// </summary>
    [Serializable()]
    public class Building
    {
        public string xId3;
        public string xCode = "";
        public string xName = "";
        public string xDesc = "";
        public int xSeqNo = 0;

        public Building() { }
        public Building(string xxId3, string xxCode, string xxName, string xxDesc, int xxSeqNo)
        {
            xId3 = xxId3;
            xCode = xxCode;
            xName = xxName;
            xDesc = xxDesc;
            xSeqNo = xxSeqNo;
        }
    }

    /// <summary>
    /// A floor row. xId9 starts as null, while xName and xDesc start as "-".
    /// </summary>
    [Serializable()]
    public class Floor
    {
        public int SeqNo = 0;
        public string xId9;
        public string xName = "-";
        public string xDesc = "-";
        public Floor() { }
        /// <summary>
        /// Copies each field, so changing the copy's fields later does not touch xT.
        /// </summary>
        public Floor(Floor xT)
        {
            SeqNo = xT.SeqNo;
            xId9 = xT.xId9;
            xName = xT.xName;
            xDesc = xT.xDesc;
        }
        public Floor(int xxSeqNo, string xxId9, string xxName, string xxDesc)
        {
            this.SeqNo = xxSeqNo;
            this.xId9 = xxId9;
            this.xName = xxName;
            this.xDesc = xxDesc;
        }
    }

    /// <summary>
    /// Links a floor id to a WF id with a sequence number. Both ids start as null when the
    /// parameterless constructor is used.
    /// </summary>
    [Serializable()]
    public class FloorWF
    {
        public string xFloorId9;
        public string xWFID9;
        public int xSeqNo = 0;
        public FloorWF() { }
        public FloorWF(string xxFloorId9, string xxWFID9, int xxSeqNo)
        {
            this.xFloorId9 = xxFloorId9;
            this.xWFID9 = xxWFID9;
            this.xSeqNo = xxSeqNo;
        }
    }

    /// <summary>
    /// One measurement row tying floor, WF and item ids to L, B, D, xNo and Qty. Qty is a stored
    /// field, not computed here from the other numbers, so any product of them has to be written by
    /// the caller.
    /// </summary>
    [Serializable()]
    public class BldLBD
    {
        public int SeqNo = 0;
        public string xFloorId9 = "000000000";
        public string xWFId9 = "000000000";
        public string xItemId9Or12 = "000000000";
        public string xItemNo = "-";
        public string xDescription = "-";
        public double L = 1;
        public double B = 1;
        public double D = 1;
        public double xNo = 1;
        public double Qty = 1;
        public string xRemark = "-";
        public string xV = "-";
        /// <summary>
        /// Marks a row that carries text only; the class itself does not change how any other field
        /// is handled when this is true.
        /// </summary>
        public bool xTextRow = false;

        public BldLBD() { }
        /// <summary>
        /// Field-by-field copy of all fourteen fields.
        /// </summary>
        public BldLBD(BldLBD xT)
        {
            this.SeqNo = xT.SeqNo;
            this.xFloorId9 = xT.xFloorId9;
            this.xWFId9 = xT.xWFId9;
            this.xItemId9Or12 = xT.xItemId9Or12;
            this.xItemNo = xT.xItemNo;
            this.xDescription = xT.xDescription;
            this.L = xT.L;
            this.B = xT.B;
            this.D = xT.D;
            this.xNo = xT.xNo;
            this.Qty = xT.Qty;
            this.xRemark = xT.xRemark;
            this.xV = xT.xV;
            this.xTextRow = xT.xTextRow;
        }
        /// <summary>
        /// Sets only the sequence number and the three ids. L, B, D, xNo and Qty stay at 1, and
        /// xItemNo, xDescription, xRemark and xV stay at "-". The fourth argument is stored in
        /// xItemId9Or12.
        /// </summary>
        public BldLBD(int xxSeqNo, string xxFloorId9, string xxWFId9, string xxItemId9)
        {
            SeqNo = xxSeqNo;
            xFloorId9 = xxFloorId9;
            xWFId9 = xxWFId9;
            xItemId9Or12 = xxItemId9;
        }
    }

    /// <summary>
    /// A QC test definition: id, name, description and sequence number. The strings are null until
    /// set.
    /// </summary>
    [Serializable()]
    public class QCTest
    {

        public string xID;
        public string xName;
        public string xDesc;
        public int xSeqNo = 0;


        public QCTest()
        {

        }

        public QCTest(string xxID, string xxName, string xxDesc, int xxSeqNo)
        {
            this.xID = xxID;
            this.xName = xxName;
            this.xDesc = xxDesc;
            this.xSeqNo = xxSeqNo;
        }
    }


    /// <summary>
    /// Links a QC test (xTestID) to a resource id (xResID) under its own id and sequence number.
    /// xTestID starts as an empty string, but xID and xResID start as null.
    /// </summary>
    [Serializable()]
    public class QCResTest
    {

        public string xID;
        public int xSeqNo = 0;
        public string xResID;
        public string xTestID = "";

        public QCResTest()
        {

        }

        public QCResTest(string xxID, int xxSeqNo, string xxResID, string xxTestID)
        {
            this.xID = xxID;
            this.xSeqNo = xxSeqNo;
            this.xResID = xxResID;
            this.xTestID = xxTestID;
        }
    }

    /// <summary>
    /// Application-wide static state, grouped into nested static classes. Nothing here is instance
    /// data, so every form and class in the process sees the same values.
    /// </summary>
    public class GVar
    {
        /// <summary>
        /// Rebuilt on each read: the fixed build string, with "T" appended while xTesting is true.
        /// Setting xTesting at run time therefore changes the value shown from then on.
        /// </summary>
        public static string Version { get { string sVersion = "2025052502"; if (global::CQBClasses.GVar.xTesting == true) { sVersion = sVersion + "T"; } return sVersion; } }

        public static bool xTesting = false;
        /// <summary>
        /// Catalog names. CQMaster passes mDBName_Master and MB passes mDBName_MyBook to
        /// xGetDBStrConn.
        /// </summary>
        public static string mDBName_Master = "CQPTM_Master_20";
        public static string mDBName_MyBook = "CQPTM_MyBook_20";
        public static string mDBName_MoApp = "CQPTM_MoApp_20";


        public static bool xShowMsg2 = false;
        public static bool xShowMsg3 = false;

        /// <summary>
        /// One error list shared by the whole process. Entries stay until some caller clears them.
        /// </summary>
        public static System.Collections.Generic.List<string> ErrorLog = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Shared UI state: the last input value, cancel and dirty flags, the chosen font, text
        /// size and view scale and centre.
        /// </summary>
        public static class Misc
        {
            public static string InputValue;
            public static bool XMLWrite = false;
            public static bool Cancel = false;
            /// <summary>
            /// The data file extension, including its leading dot.
            /// </summary>
            public static string FileExt = ".CQD";
            public static string ParentFormName = ""; 
            public static string InputName = "";
            public static string ReqdDataType = "";
            public static bool IsDirty = true;
            public static string FontID = "0";
            public static string FontName = "0";
            public static bool FontUpdateStatus = false;
            public static double StrTextSize = 1;
            public static double XScale = 0.1;
            public static double YScale = 1;
            public static double ViewCenterX = 0;
            public static double ViewCenterY = 0;
            public static double ViewScale = 3;

        }

        /// <summary>
        /// Shared state for the KX screens: type and line names, block data strings, point lists
        /// and the km range.
        /// </summary>
        public static class KX
        {
            public static string DataBlockData;
            public static string DataBlockArea;
            public static int LineNoForReport;
            private static short xTypeNo = 1;
            /// <summary>
            /// Property over the private xTypeNo, which starts at 1. TypeNo2 is a separate plain
            /// field with no link to it.
            /// </summary>
            public static short TypeNo { get { return xTypeNo; } set { xTypeNo = value; } }
            public static string MultiSeqLines;
            public static string MultiLRLines;
            public static bool MasterParameters = false;
            public static bool MasterLevels = false;
            public static bool LevelsData = false;
            public static bool Parameters = false;
            public static string TypeName = "";
            public static string TypeName1 = "";
            public static string LineName = "";
            public static string ConVarName = "";
            public static string x3DFaceName = "";
            public static string Point = "";
            public static int TypeNo2 = 0;
            /// <summary>
            /// Created once at type initialization. Callers share the same list and add to or clear
            /// it in place.
            /// </summary>
            public static System.Collections.Generic.List<string> lstPoints = new System.Collections.Generic.List<string>();
            public static string CondName = "";
            public static string AreaName = "";
            /// <summary>
            /// Default range limits of 0 to 100, held as doubles.
            /// </summary>
            public static double MinKmNo = 0;
            public static double MaxKmNo = 100;
            public static string ParameterFlag = "-";
            public static string Cur3DModel = "-";
        }

        /// <summary>
        /// Shared folder paths. Most start empty and are filled in at run time by other code.
        /// </summary>
        public static class Path
        {
            public static string xProj = "";
            public static string Settings = "";
            public static string LabTest = "";
            public static string Server = "";
            public static string Database = "";
            public static string Report = "";
            public static string DataFile = "";
            public static string Images = "";
            public static string ReCon = "";
            public static string Documents = "";
            public static string Meetings = "";
            public static string ErrorLog = "";
            /// <summary>
            /// Both drive paths end with a backslash, so callers can add folder names directly
            /// after them.
            /// </summary>
            // C:\CQ_Projects\ is pointed at this machine by the first folder of the appSetting CQProjectsDrives.
            public static string Drive = (System.Configuration.ConfigurationManager.AppSettings["CQProjectsDrives"] ?? "C:\\CQ_Projects\\").Split(';')[0].Trim();
            /// <summary>
            /// Fixed value. Drive, by contrast, comes from the first semicolon-separated entry of
            /// the CQProjectsDrives setting, trimmed: a setting "A\; B\" gives "A\".
            /// </summary>
            public static string ServerDrive = "C:\\CQ_Projects\\";
            public static string DWGLDT = "";
            public static string DWGLS = "";
            public static string DWGCS = "";
            public static string DWGFF = "";
            public static string DWGMI = "";
            public static string CS = "";
            public static string Data = "";
            public static string LDT = "";
            public static string Books = "";
            public static string Blocks = "";

        }

        /// <summary>
        /// Shared planning (PTM) settings. Under it are the current selections, subset type names,
        /// display switches, task completion rules, report sizes, colours and project data.
        /// </summary>
        public static class PTM
        {
            public static bool AutoReDraw = true;
            public static string TaskLinkLineType = "SOLID";
            public static string PopListOf = "";
            public static bool DelExLinks = true;

            /// <summary>
            /// The current selections made in the PTM screens. They persist across forms until
            /// overwritten.
            /// </summary>
            public static class Sel //Selected
            {
                public static string Item = "";
                public static string Processor = "";
                public static string SS = "";
                public static string DBDate = "";
                public static string TempWFID = "";
                public static string PlanMonth = "";
                /// <summary>
                /// Shared lists created once. Callers reuse them, so stale entries remain until
                /// someone clears them.
                /// </summary>
                public static System.Collections.Generic.List<string> LstItems = new System.Collections.Generic.List<string>();
                public static System.Collections.Generic.List<string> LstWF = new System.Collections.Generic.List<string>();
                public static System.Collections.Generic.List<Structure> STCh = new System.Collections.Generic.List<Structure>();
                public static string Confirmation = "";
                public static string Unit = "";
                public static string StripchartSettings = "-";
                public static string RDCFormCol = "";
                // Confirmation words frmSSs asks for before it deletes every set of a type
                // (as the literal "DeleteAllSSBreakCH" does for break chainages).
                public const string DeleteAllSSItem = "DeleteAllSSItem";
                public const string DeleteAllSSStructure = "DeleteAllSSStructure";
            }

            /// <summary>
            /// Names of the subset (SS) types; SSs finds a type's 3-digit master row by this name.
            /// </summary>
            public static class SSType
            {
                public const string Item = "Item";
                public const string Resource = "Resource";
                public const string Structure = "Structure";
                public const string SubSet = "SubSet";
                public const string BreakCH = "BreakCH";
                public const string RTForms = "RTForms";
                public const string WFItem = "WFItem";
            }

            /// <summary>
            /// Display switches. Annotation and InActive are held as the strings "OFF"/"ON", not as
            /// booleans, so they must be compared with those exact strings.
            /// </summary>
            public static class Show
            {
                public static string Annotation = "OFF";
                public static string InActive = "ON";
                public static bool Clubbed = true;
                public static string RefPlan = "0";
                public static bool CheckBox = true;
                public static bool SingleDate = false;
            }

            /// <summary>
            /// Inside PTM this name hides any outer type named Task. Code nested in PTM that needs
            /// the task object type must qualify it.
            /// </summary>
            public static class Task
            {
                public static bool ComplByLen = true;
                public static double ComplLenFactor = 0.9;
                public static double ComplQtyFactor = 0.9;
                public static string ComplBy = "Quantity";
                public static bool AutoRecalculate = true;
                public static bool UseActDates = true;
                /// <summary>
                /// Default lead/lag values, one counted in days and one in distance, stored as
                /// shorts.
                /// </summary>
                public static short DefaultDayLeadLag = 1;
                public static short DefaultDistanceLeadLag = 1000;
            }

            public static class Rep
            {
                public static bool DateAll = true;
                public static bool CHAll = true;
                /// <summary>
                /// Default chart width and height used by reports.
                /// </summary>
                public static double ChartWD = 1110;
                public static double ChartHT = 615;
            }

            /// <summary>
            /// Colours stored as signed ints. Several share a value: Day and CH10, Week and CH100,
            /// Month and KM, TaskLink and BreakCH.
            /// </summary>
            public static class Color
            {
                public static int Holiday = -102553;
                public static int TaskLink = -8715;
                public static int Day = -1376299;
                public static int Week = -128;
                public static int Month = -3473462;
                public static int KM = -3473462;
                public static int CH100 = -128;
                public static int CH10 = -1376299;
                public static int BreakCH = -8715;
                public static int Resource = 0;
            }

            /// <summary>
            /// The current project's settings. They are static, so only one project's values are
            /// held per process.
            /// </summary>
            public static class Prj
            {
                public static double CHInterval = 0;
                public static double Length = 0;
                public static double Cost = 0;
                public static double StartRD = 0;
                public static double EndRD = 0;
                public static string xDesc;
                public static string xCode;

                private static string xStartDate = "20220101";
                /// <summary>
                /// Dates are held as strings, not DateTime. Parsing and comparing them, and
                /// checking that EndDate is not earlier, are left to callers.
                /// </summary>
                public static string StartDate
                {
                    get { return xStartDate; }
                    set { xStartDate = value; }
                }



                public static string EndDate = "20221231";
                /// <summary>
                /// A stored value, not computed here from StartDate and EndDate. Changing the dates
                /// does not update it.
                /// </summary>
                public static int xPrjDuration = 1;
                public static double CHIntervalMinor = 10;
                public static string Caption = "CQPTM";
                public static string Name = "";
                public static bool NewProject = false;
                public static bool NewDBDefaultData = false;
                public static string ID = "101101";
                public static string SAPPrjName = "-";
                public static string SAPPrjID = "-";
            }
        }

        /// <summary>
        /// On/off flags for the alignment and string editing commands, plus the current alignment,
        /// string and point-group names and a shared KML object.
        /// </summary>
        public static class LDT
        {
            public static bool gVIPDeleteInBetFirstClick = false;
            public static bool gLsStringMoveNode = false;
            public static bool gLsStringExtFromPrevNode = false;
            public static bool gLsStringExtFromNextNode = false;

            public static bool gLsStringAlignInBet = false;
            public static bool gLsStringAlignInBetFirstClick = false;

            // String  Commands

            public static bool gStringAddNodeByClick = false;
            public static bool gStringAddNodeByPoint = false;
            public static bool gStringDeleteNode = false;
            public static bool gStringMoveNode = false;
            public static bool gStringTrimUp = false;
            public static bool gStringTrimDown = false;
            public static bool gStringTrimSide = false;

            public static bool gLSDrawBottomText = false;

            //--- Few important variables ---

            public static string gAlignmentName = null;
            public static string gStringName = null;

            /// <summary>
            /// Sets the command flags back to false so that no editing mode stays active, then
            /// returns true. It leaves gPointUpdateFlag, gDrawKML, gPointFormat, gKML and the name
            /// fields as they are. A new command flag is reset only if it is also added here.
            /// </summary>
            public static bool ReSetFlags()
            {
                try
                {
                    global::CQBClasses.GVar.LDT.gAddNode = false;
                    global::CQBClasses.GVar.LDT.gDeleteNode = false;
                    global::CQBClasses.GVar.LDT.gMoveNode = false;
                    global::CQBClasses.GVar.LDT.gEditCurveNode = false;
                    global::CQBClasses.GVar.LDT.gHIPAddEndNode = false;
                    global::CQBClasses.GVar.LDT.gHIPPolyLineFlag = false;
                    global::CQBClasses.GVar.LDT.gVIPStepMoveH = false;
                    global::CQBClasses.GVar.LDT.gVIPStepMoveV = false;
                    global::CQBClasses.GVar.LDT.gVIPExtPrev = false;
                    global::CQBClasses.GVar.LDT.gVIPExtNext = false;
                    global::CQBClasses.GVar.LDT.gVIPDeleteInBet = false;
                    global::CQBClasses.GVar.LDT.gVIPDeleteInBetFirstClick = false;
                    global::CQBClasses.GVar.LDT.gLsStringMoveNode = false;
                    global::CQBClasses.GVar.LDT.gLsStringExtFromPrevNode = false;
                    global::CQBClasses.GVar.LDT.gLsStringExtFromNextNode = false;
                    global::CQBClasses.GVar.LDT.gLsStringAlignInBet = false;
                    global::CQBClasses.GVar.LDT.gLsStringAlignInBetFirstClick = false;
                    global::CQBClasses.GVar.LDT.gLSDrawBottomText = false;
                    global::CQBClasses.GVar.LDT.gStringAddNodeByClick = false;
                    global::CQBClasses.GVar.LDT.gStringAddNodeByPoint = false;
                    global::CQBClasses.GVar.LDT.gStringDeleteNode = false;
                    global::CQBClasses.GVar.LDT.gStringMoveNode = false;
                    global::CQBClasses.GVar.LDT.gStringTrimUp = false;
                    global::CQBClasses.GVar.LDT.gStringTrimDown = false;
                    global::CQBClasses.GVar.LDT.gStringTrimSide = false;
                    

                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            //--- HorInt ---
            public static bool gAddNode = false;
            public static bool gDeleteNode = false;
            public static bool gMoveNode = false;
            public static bool gEditCurveNode = false;
            public static bool gHIPAddEndNode = false;
            public static bool gHIPPolyLineFlag = false;

            //--- VertInt ---

            public static bool gVIPStepMoveH = false;
            public static bool gVIPStepMoveV = false;
            public static bool gVIPExtPrev = false;
            public static bool gVIPExtNext = false;
            public static bool gVIPDeleteInBet = false;

            public static bool gPointUpdateFlag = false;
            public static string gPointGroupName = null;
            public static string gPointFormat = "XYZ";

            /// <summary>
            /// One KML instance, created at type initialization and shared by everyone who uses
            /// gKML.
            /// </summary>
            public static KML gKML = new KML();
            public static bool gDrawKML = false;


        }

        /// <summary>
        /// Connection details shared across the process. The string properties below are computed
        /// on each read from the current DB_IPAddress, Port, mUserName, Password, DBName, TimeOut
        /// and xServerName.
        /// </summary>
        public static class ConnString
        {
            public static string Sel;
            public static string LogInApp;
            public static string DB_IPAddress = "-";
            public static string Port = "-";
            public static string MCID;
            public static string Ser_IPAddress = "-";
            public static string mUserName = "-";
            public static string UserID = "-";
            public static string RegNo;
            public static string RegKey = "-";
            public static string UserRole = "-";
            /// <summary>
            /// Backing field for Password. It is read directly by the string builders below through
            /// the Password property.
            /// </summary>
            private static string xPassword = "-";
            public static string CQUserName = "-";
            public static string CQPassword = "-";
            public static string Password
            {
                get { return xPassword; }
                set { xPassword = value; }
            }

            /// <summary>
            /// This getter has side effects. It overwrites DB_IPAddress, DBName, mUserName and
            /// Password, taking the last two from the KXEndUserName and KXEndUserPassword
            /// appSettings, so later reads of CQPrj, CQMaster or IPWithPort use these values. A
            /// missing setting gives null, which concatenates as an empty string.
            /// </summary>
            public static string KXEndUserBigRock
            {
                get
                {
                    DB_IPAddress = "203.0.113.10";
                    DBName = "CQ_KXPRJ";
                    mUserName = System.Configuration.ConfigurationManager.AppSettings["KXEndUserName"];
                    Password = System.Configuration.ConfigurationManager.AppSettings["KXEndUserPassword"];
                    return "Data Source=" + DB_IPAddress + " ;Network Library=DBMSSOCN;Initial Catalog=" +
                          DBName + "; User ID=" + mUserName + "; Password = " + Password + ";Connection Timeout=30;";
                }
            }

            /// <summary>
            /// Like the getter above, it overwrites DBName, mUserName and Password, but it leaves
            /// DB_IPAddress unchanged. It returns an encrypted TCP string to a fixed server instead
            /// of using DB_IPAddress.
            /// </summary>
            public static string KXEndUserAzure
            {
                get
                {
                    DBName = "CQ_KXPRJ";
                    mUserName = System.Configuration.ConfigurationManager.AppSettings["KXEndUserName"];
                    Password = System.Configuration.ConfigurationManager.AppSettings["KXEndUserPassword"];
                    return "Server=tcp:dbserver.example,1433;Initial Catalog=" + DBName +
                        ";Persist Security Info=False;User ID=" + mUserName + ";Password=" + Password + ";MultipleActiveResultSets=False;Encrypt=True;TrustServerCertificate=False;Connection Timeout=30;";
                }
            }

            /// <summary>
            /// Same steps and string shape as KXEndUserBigRock. It differs only in the address
            /// written into the shared DB_IPAddress.
            /// </summary>
            public static string KXEndUserQualiSpace
            {
                get
                {
                    DB_IPAddress = "203.0.113.11";
                    DBName = "CQ_KXPRJ";
                    mUserName = System.Configuration.ConfigurationManager.AppSettings["KXEndUserName"];
                    Password = System.Configuration.ConfigurationManager.AppSettings["KXEndUserPassword"];
                    return "Data Source=" + DB_IPAddress + " ;Network Library=DBMSSOCN;Initial Catalog=" +
                          DBName + "; User ID=" + mUserName + "; Password = " + Password + ";Connection Timeout=30;";
                }
            }

            /// <summary>
            /// Appends the trimmed port after a colon unless the trimmed port is empty. For
            /// example, DB_IPAddress "db" with Port " 1433 " gives "db:1433", Port "" gives "db",
            /// and the default Port "-" gives "db:-".
            /// </summary>
            public static string IPWithPort
            {
                get
                {
                    if (Port.Trim() == "")
                    {
                        return DB_IPAddress;
                    }
                    return DB_IPAddress + ":" + Port.Trim();
                }
            }

            // The SAP server is pointed at this machine by the appSetting SAPConnectionString (stubs/SapMcp).
            public static string SAP = System.Configuration.ConfigurationManager.AppSettings["SAPConnectionString"] ?? "Data Source=192.168.110.244;Network Library=DBMSSOCN;Initial Catalog=MCP;User ID=pelbelia;Password =<password>;Connection Timeout=30;";

            /// <summary>
            /// Points at the server's own master catalog, using the same user and server rules as
            /// the project strings.
            /// </summary>
            public static string ServerMaster
            {
                get
                {
                    return xGetDBStrConn(xServerName, "master");
                }
            }

            public static string CQMaster
            {
                get
                {
                    return xGetDBStrConn(xServerName, global::CQBClasses.GVar.mDBName_Master);
                }
            }

            public static string MB
            {
                get { return xGetDBStrConn(xServerName, global::CQBClasses.GVar.mDBName_MyBook); }
            }

            /// <summary>
            /// Uses whatever DBName holds at the time of the call. After any KXEndUser getter has
            /// run, that is "CQ_KXPRJ" instead of "CQAuth".
            /// </summary>
            public static string CQPrj
            {
                get { return xGetDBStrConn(xServerName, DBName); }
            }

            /// <summary>
            /// The parameter has the same name as the static xServerName field, and every caller
            /// here passes that field. Only the exact, case-sensitive value "Azure" selects the
            /// encrypted fixed-server branch; in that branch the user always gets the "cq_" prefix.
            /// </summary>
            private static string xGetDBStrConn(string xServerName, string xCatalogName)
            {
                if (xServerName == "Azure")
                {
                    return "Server=tcp:dbserver.example,1433;Initial Catalog=" + xCatalogName +
                        ";Persist Security Info=False;User ID=cq_" + mUserName + ";Password=" + Password + 
                        ";MultipleActiveResultSets=False;Encrypt=True;TrustServerCertificate=False;Connection Timeout=30;";
                }
                else
                {
                    string xMUserName = mUserName;
                    // Outside that branch, only "sa" and "AS" are used as given. Any other name
                    // gets the prefix, so "abc" becomes "cq_abc", while "SA" also becomes "cq_SA"
                    // because the check is case-sensitive.
                    if (xMUserName != "sa" && xMUserName != "AS")
                    {
                        xMUserName = "cq_" + xMUserName;
                    }
                    // TimeOut is inserted as text, so a non-numeric TimeOut yields a connection
                    // string that SqlClient will not accept.
                    return "Data Source=tcp:" + DB_IPAddress + " ;Initial Catalog=" +
                  xCatalogName + "; User ID=" + xMUserName + "; Password = " + Password + ";TrustServerCertificate=True;Connection Timeout= " + TimeOut + " ;";
                }
            }

            /// <summary>
            /// The project database that frmPTM_DPR_Bld's approvals and frmPTMPlan_ReviewWD's plan review
            /// read and write (the phase/DPR tables every other screen reaches through CQPrj).
            /// </summary>
            public static string WelvaTor
            {
                // Reads DBName on each access, so it follows whatever catalog was last stored
                // there, including one written by the KXEndUser getters.
                get { return CQPrj; }
            }
            public static string DBName = "CQAuth";
            public static string TimeOut = "30";
            /// <summary>
            /// Starts as true. Only code outside this class can set it to false.
            /// </summary>
            public static bool xLogInFailed = true;

            /// <summary>
            /// Any value other than exactly "Azure", this default included, selects the Data Source
            /// branch in xGetDBStrConn.
            /// </summary>
            public static string xServerName = "NonAzure";
        }

        public static class Admin
        {
            /// <summary>
            /// Built once during Admin's type initialization, from the MailSender and
            /// MailSenderPassword appSettings, with port 587. Changing those settings later does
            /// not affect this instance.
            /// </summary>
            public static EmailSender CQEmailSender = new EmailSender(System.Configuration.ConfigurationManager.AppSettings["MailSender"], System.Configuration.ConfigurationManager.AppSettings["MailSenderPassword"], 587, "smtp.gmail.com", 30, true);
        }
    }

    /// <summary>
    /// A key with up to three string values, serializable so that lists of them can be saved with
    /// the rest of the data.
    /// </summary>
    [Serializable()]
    public class CQKeyValuePair
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public string Value1 { get; set; }
        public string Value2 { get; set; }

        public CQKeyValuePair() { }

        /// <summary>
        /// Value1 and Value2 are optional and default to empty strings, but the parameterless
        /// constructor leaves all four properties null.
        /// </summary>
        public CQKeyValuePair(string xKey, string xValue, string xValue1 = "", string xValue2 = "")
        {
            Key = xKey;
            Value = xValue;
            Value1 = xValue1;
            Value2 = xValue2;
        }
    }
}
