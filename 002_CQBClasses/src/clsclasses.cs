/*
 * Declares serializable data-holder classes for structure quantities, durations, default links,
 * phases and their details, auto numbering, report formats, form definitions, phase maps and the
 * central Task record. Apart from the MultiTask list property, these types carry only public
 * fields and constructors. Each constructor either copies another instance or fills a chosen
 * subset of fields, and any field it leaves alone keeps its initializer, usually "-", "0",
 * "Default" or a numeric zero. Task is the hub: its constructors build tasks from raw values, from
 * another Task, or from WorkComplete and ItemQuantity objects. Tasks are linked through LinkTask
 * objects held in the xParents and xTChildren lists, and MultiTask groups a list of Tasks under
 * one phase id.
 */
using System;
using System.Collections.Generic;

namespace CQBClasses
{
    /// <summary>
    /// Holds a quantity and a second double, xRD, against string ids for structure, item and work
    /// front, plus a composition name and two spare values. Values enter through the constructors
    /// below or through direct writes to the public fields.
    /// </summary>
    [Serializable()]
    public class StQuant
    {
        public StQuant()
        {
        }

        /// <summary>
        /// Field-by-field copy of all eight fields. The strings are shared references, which cannot
        /// cause side effects because .NET strings are immutable. A null xT throws
        /// NullReferenceException on the first read.
        /// </summary>
        public StQuant(StQuant xT)
        {
            this.xStId9 = xT.xStId9;
            this.xItemId9Or12 = xT.xItemId9Or12;
            this.xWFID9 = xT.xWFID9;
            this.xQuant = xT.xQuant;
            this.xComp = xT.xComp;
            this.xV1 = xT.xV1;
            this.xV2 = xT.xV2;
            this.xRD = xT.xRD;
        }

        /// <summary>
        /// Copies the same eight fields from xT as the one-argument copy constructor, in the same
        /// order.
        /// </summary>
        public StQuant(StQuant xT, string xPhId)
        {
            this.xStId9 = xT.xStId9;
            this.xItemId9Or12 = xT.xItemId9Or12;
            this.xWFID9 = xT.xWFID9;
            this.xQuant = xT.xQuant;
            this.xComp = xT.xComp;
            this.xV1 = xT.xV1;
            this.xV2 = xT.xV2;
            this.xRD = xT.xRD;
        }

        /// <summary>
        /// Use for Structure Quantity
        /// </summary>
        /// <param name="xxWFID9"></param>
        /// <param name="xxStId9"></param>
        /// <param name="xxItemId9"></param>
        /// <param name="xxQuant"></param>
        /// <param name="xxV1"></param>
        /// <param name="xxV2"></param>
        public StQuant(string xxWFID9, string xxStId9, string xxItemId9, double xxQuant, string xxV1, string xxV2)
        {
            // xComp and xRD are not among the arguments, so they keep "Default" and 0.
            this.xWFID9 = xxWFID9;
            this.xStId9 = xxStId9;
            // The value passed as xxItemId9 is stored in xItemId9Or12.
            this.xItemId9Or12 = xxItemId9;
            this.xQuant = xxQuant;
            this.xV1 = xxV1;
            this.xV2 = xxV2;
        }

        public string xStId9;
        public string xItemId9Or12;
        /// <summary>
        /// Defaults apply whenever a constructor leaves a field unset. For example, the
        /// parameterless constructor yields a work-front id of nine zeros, xComp "Default", and "-"
        /// for both spare values.
        /// </summary>
        public string xWFID9 = "000000000";
        public string xComp = "Default";
        public string xV1 = "-";
        public string xV2 = "-";
        /// <summary>
        /// Both doubles start at 0 unless a constructor or a caller sets them.
        /// </summary>
        public double xQuant;
        public double xRD;
    }

    /// <summary>
    /// Pairs work-front, structure and item ids with a duration stored as a short. Durations must
    /// therefore fit in -32768 to 32767.
    /// </summary>
    [Serializable()]
    public class StFD
    {
        public StFD()
        {
        }

        public StFD(string xxWFID3, string xxStNo, string xxItemId, short xxDuration)
        {
            // The first argument, named xxWFID3, is stored in xWFID9, and xxStNo is stored in
            // xStId9.
            this.xWFID9 = xxWFID3;
            this.xStId9 = xxStNo;
            xItemId = xxItemId;
            this.xDuration = xxDuration;
        }

        public string xWFID9;
        public string xStId9;
        public string xItemId;
        public short xDuration;
    }

    /// <summary>
    /// Relates xItemID9 to xItemID9P with a style string, an integer lag and a sequence number.
    /// </summary>
    [Serializable()]
    public class STDefaultLink
    {
        public string xItemID9;
        public string xItemID9P;
        public string xStyle;
        public int xLag;
        public int xSeqNo;

        public STDefaultLink()
        {
        }

        /// <summary>
        /// The parameter names shadow the fields, so each assignment needs this to reach the field.
        /// The xLinkStyle argument lands in xStyle.
        /// </summary>
        public STDefaultLink(string xItemID9, string xItemID9P, string xLinkStyle, int xLag, int xSeqNo)
        {
            this.xItemID9 = xItemID9;
            this.xItemID9P = xItemID9P;
            this.xStyle = xLinkStyle;
            this.xLag = xLag;
            this.xSeqNo = xSeqNo;
        }
    }

    /// <summary>
    /// Phase record with id, name, order number and type. The three overloads differ only in which
    /// optional field, xOL or xPlanMonth, they override.
    /// </summary>
    [Serializable()]
    public class Phase
    {
        public string xID;
        public string xName;
        public int xSeqNo;
        /// <summary>
        /// xType starts as "0", xOL as true and xPlanMonth as "000000". Each overload below
        /// overrides at most one of xOL and xPlanMonth and leaves the other at its default.
        /// </summary>
        public string xType = "0";
        public bool xOL = true;
        public string xPlanMonth = "000000";

        public Phase()
        {
        }

        public Phase(string xID, string xName, int xSeqNo, string xType)
        {
            this.xID = xID;
            this.xName = xName;
            this.xSeqNo = xSeqNo;
            this.xType = xType;
        }

        /// <summary>
        /// Sets xOL but not xPlanMonth. For example, Phase("P1", "Name", 2, "1", false) yields xOL
        /// false and xPlanMonth "000000".
        /// </summary>
        public Phase(string xID, string xName, int xSeqNo, string xType, bool xOL)
        {
            this.xID = xID;
            this.xName = xName;
            this.xSeqNo = xSeqNo;
            this.xType = xType;
            this.xOL = xOL;
        }

        /// <summary>
        /// Sets xPlanMonth but leaves xOL at its default of true.
        /// </summary>
        public Phase(string xID, string xName, int xSeqNo, string xType, string xPlanMonth)
        {
            this.xID = xID;
            this.xName = xName;
            this.xSeqNo = xSeqNo;
            this.xType = xType;
            this.xPlanMonth = xPlanMonth;
        }
    }

    [Serializable()]
    public class PhaseDetail
    {
        public string xID;
        public int xSeqNo;
        public string xName;
        public string xDesc;
        public string xType;
        public string xValue;
        /// <summary>
        /// xColName and xxFlag start as "-". No constructor here sets xxFlag, so it changes only
        /// through a direct field write.
        /// </summary>
        public string xColName = "-";
        public string xxFlag = "-";

        public PhaseDetail()
        {
        }

        /// <summary>
        /// The xPhID argument is stored in xID.
        /// </summary>
        public PhaseDetail(string xPhID, int xSeqNo, string xName, string xDesc, string xType, string xValue, string xColName)
        {
            this.xID = xPhID;
            this.xSeqNo = xSeqNo;
            this.xName = xName;
            this.xDesc = xDesc;
            this.xType = xType;
            this.xValue = xValue;
            this.xColName = xColName;
        }

        /// <summary>
        /// With no description argument, xDesc is set to the name. A detail built as (id, 1,
        /// "Depth", type, value, col) therefore reports "Depth" as both name and description.
        /// </summary>
        public PhaseDetail(string xPhID, int xSeqNo, string xName, string xType, string xValue, string xColName)
        {
            this.xID = xPhID;
            this.xSeqNo = xSeqNo;
            this.xName = xName;
            this.xDesc = xName;
            this.xType = xType;
            this.xValue = xValue;
            this.xColName = xColName;
        }
    }

    /// <summary>
    /// Holds a key, a prefix, a starting number and an order number. The second constructor
    /// reorders its arguments and passes them to the first.
    /// </summary>
    [Serializable()]
    public class AutoGenNo
    {
        public string xID;
        public string xPrefix;
        public int xStartingNumber;
        public int xSeqNo;

        public AutoGenNo()
        {
        }

        /// <summary>
        /// Arguments map directly onto the fields. For example, AutoGenNo("K", "A-", 100, 2) gives
        /// xID "K", xPrefix "A-", xStartingNumber 100 and xSeqNo 2.
        /// </summary>
        public AutoGenNo(string xID, string xPrefix, int xStartingNumber, int xSeqNo)
        {
            this.xID = xID;
            this.xPrefix = xPrefix;
            this.xStartingNumber = xStartingNumber;
            this.xSeqNo = xSeqNo;
        }

        /// <summary>
        /// Named form used by the demo data (PTM_DemoProject_1): key, prefix, form key (the starting
        /// number) and serial (the order), in the order of the constructor above.
        /// </summary>
        public AutoGenNo(int _FormKey, int _Ser, string _AutoGenKey, string _Prefix) : this(_AutoGenKey, _Prefix, _FormKey, _Ser)
        {
        }
    }

    [Serializable()]
    public class DPRFormat
    {
        public DPRFormat()
        {
        }

        /// <summary>
        /// The xxV1 and xxV2 arguments fill xV1 and xV2. The remaining arguments share their field
        /// names, so each assignment needs this to reach the field.
        /// </summary>
        public DPRFormat(string xID9, string xStyleName, string xWFSS, string xItemSS, string xRProSS, string xxV1, string xxV2)
        {
            this.xID9 = xID9;
            this.xStyleName = xStyleName;
            this.xWFSS = xWFSS;
            this.xItemSS = xItemSS;
            this.xRProSS = xRProSS;
            this.xV1 = xxV1;
            this.xV2 = xxV2;
        }

        /// <summary>
        /// No field has an initializer, so an instance from the parameterless constructor has every
        /// string null.
        /// </summary>
        public string xID9;
        public string xStyleName;
        public string xWFSS;
        public string xItemSS;
        public string xRProSS;
        public string xV1;
        public string xV2;
    }

    [Serializable()]
    public class PhDEFormDef
    {
        public int xSeqNo;
        public int xShowItemGrp;
        /// <summary>
        /// String fields start as "" and xType as "0", so a default-constructed definition holds no
        /// null strings.
        /// </summary>
        public string xID9 = "";
        public string xName = "";
        public string xType = "0";
        public string xWFSSId = "";
        public string xItemSSId = "";

        public PhDEFormDef()
        {
        }

        /// <summary>
        /// The argument order differs from the field order: xSeqNo comes third and xShowItemGrp
        /// last.
        /// </summary>
        public PhDEFormDef(string xID9, string xName, int xSeqNo, string xType, string xWFSSId, string xItemSSId, int xShowItemGrp)
        {
            this.xID9 = xID9;
            this.xName = xName;
            this.xSeqNo = xSeqNo;
            this.xType = xType;
            this.xWFSSId = xWFSSId;
            this.xItemSSId = xItemSSId;
            this.xShowItemGrp = xShowItemGrp;
        }

        /// <summary>
        /// Named form used by the demo data (PTM_DemoProject_1), in the order of the constructor above:
        /// code, name, status (the order), data table (the type), subset (work-front set), group
        /// (item set) and the module it is linked to (item grouping).
        /// </summary>
        public PhDEFormDef(int _Status, int _ModuleLinkedTo, string _Code, string _Name, string _DataTable, string _Subset, string _Group)
            : this(_Code, _Name, _Status, _DataTable, _Subset, _Group, _ModuleLinkedTo)
        {
        }
    }

    [Serializable()]
    public class PhaseMapIQ
    {
        /// <summary>
        /// Both ids default to "" rather than null, so a default-constructed map can be compared
        /// without null checks.
        /// </summary>
        public string xPPhaseID = "";
        public string xCPhaseID = "";

        public PhaseMapIQ()
        {
        }

        /// <summary>
        /// Used To Add Parent Phase Id and Child Phase Id
        /// </summary>
        /// <param name="xxPID"></param>
        /// <param name="xxCID"></param>
        public PhaseMapIQ(string xxPID, string xxCID)
        {
            this.xPPhaseID = xxPID;
            this.xCPhaseID = xxCID;
        }
    }

    [Serializable()]
    public partial class Task
    {
        /// <summary>
        /// Task fields fall into groups: ids, date strings with integer xWDFrom and xWDTo, an RD
        /// span with matching KMtr strings and a direction sign xDir, planned and actual
        /// quantities, dimensions, coordinates, link lists, twenty spare strings, and approval and
        /// display strings.
        /// </summary>
        public string xID;
        public string xPhaseID;
        public string xWFID9;
        public string xItemID;
        public string xDateFrom;
        public string xDateTo;
        public int xWDFrom;
        public int xWDTo;
        /// <summary>
        /// xRDFrom and xRDTo bound the span. Only the two raw-value constructors derive xDir from
        /// their order.
        /// </summary>
        public double xRDFrom;
        public double xRDTo;
        public string xKMtrFrom;
        public string xKMtrTo;
        public double xQuantity;
        public int xSeqNo;
        public double xRateOfExec;
        public double xL;
        public double xW;
        public double xD;
        public double xNo;
        public bool xActive;
        public bool xTReady;
        /// <summary>
        /// The actual values xADateFrom and xADateTo are doubles, unlike the planned date strings.
        /// Both support-phase constructors reset them to 0.
        /// </summary>
        public double xADateFrom;
        public double xADateTo;
        public double xAQuantity;
        public double xALength;
        /// <summary>
        /// A short, so values must fit in -32768 to 32767. The support-phase constructors reset it
        /// to 0.
        /// </summary>
        public short xFixedDuration;
        public bool xIsComplete;
        public bool xHasStarted;
        public double xxQty;
        public double xxX1;
        public double xxY1;
        public double xxX2;
        public double xxY2;
        public bool xxValidXY;
        public string xCompositionName = "Default";
        /// <summary>
        /// Defaults to 1. Only the raw-value constructors recompute it; the copy constructors carry
        /// it over from their source.
        /// </summary>
        public int xDir = 1;
        public string xSTId = "-";
        /// <summary>
        /// Both lists are created per instance, so a new Task never starts with null link lists.
        /// Several constructors replace them with new empty lists, and Task(Task, string) points
        /// xParents at the source's own list.
        /// </summary>
        public List<LinkTask> xParents = new List<LinkTask>();
        public List<LinkTask> xTChildren = new List<LinkTask>();
        public string xUserId = "0000";
        public string xRemark = "-";
        public string xRFIRemark = "-";
        /// <summary>
        /// V1 to V20 are spare strings that start as "-". The copy constructors carry all twenty,
        /// while the 22-argument constructor sets only V1 to V5.
        /// </summary>
        public string V1 = "-";
        public string V2 = "-";
        public string V3 = "-";
        public string V4 = "-";
        public string V5 = "-";
        public string V6 = "-";
        public string V7 = "-";
        public string V8 = "-";
        public string V9 = "-";
        public string V10 = "-";
        public string V11 = "-";
        public string V12 = "-";
        public string V13 = "-";
        public string V14 = "-";
        public string V15 = "-";
        public string V16 = "-";
        public string V17 = "-";
        public string V18 = "-";
        public string V19 = "-";
        public string V20 = "-";
        public bool xMajor = true;
        public string xTimeStamp = "-";
        public string xIFileName = "-";
        public string xLatLong = "-";
        public string xApproval1 = "-";
        public string xApproval2 = "-";
        /// <summary>
        /// xApproval and xRefDPRId start as "0", while the other approval strings start as "-". No
        /// constructor here changes any of them.
        /// </summary>
        public string xApproval = "0";
        public string xRefDPRId = "0";
        public string xAppRemark1 = "-";
        public string xAppRemark2 = "-";
        public string xAppRemark3 = "-";
        /// <summary>
        /// Of these display strings, only xxPhaseName, xxWFName3, xxItemName, xxItemUnitName and
        /// xxRPName are copied, and only by the two constructors that take a target phase id. xxPId
        /// and xxValid always keep their defaults.
        /// </summary>
        public string xxPhaseName = "-";
        public string xxWFName3 = "-";
        public string xxItemName = "-";
        public string xxItemUnitName = "-";
        public string xxRPName = "-";
        public string xxPId = "-";
        public bool xxValid = true;

        /// <summary>
        /// Use For Display Local Data
        /// </summary>
        public Task()
        {
        }
            
        /// <summary>
        /// Sets only the phase and user id. The given user id replaces the "0000" default.
        /// </summary>
        public Task(string xxPhaseID, string xxUserID)
        {
            this.xPhaseID = xxPhaseID;
            this.xUserId = xxUserID;
        }

        /// <summary>
        /// Copies ids, dates, span, direction, quantity, rate, flags, actuals, V1 to V20 and
        /// xSeqNo. It does not copy dimensions, coordinates, xFixedDuration, xUserId, xRemark, or
        /// the approval and display fields, which keep their defaults.
        /// </summary>
        public Task(Task xTask)
        {
            this.xID = xTask.xID;
            this.xWFID9 = xTask.xWFID9;
            this.xPhaseID = xTask.xPhaseID;
            this.xItemID = xTask.xItemID;
            this.xDateFrom = xTask.xDateFrom;
            this.xDateTo = xTask.xDateTo;
            this.xWDFrom = xTask.xWDFrom;
            this.xWDTo = xTask.xWDTo;
            this.xKMtrFrom = xTask.xKMtrFrom;
            this.xKMtrTo = xTask.xKMtrTo;
            this.xRDFrom = xTask.xRDFrom;
            this.xRDTo = xTask.xRDTo;
            this.xDir = xTask.xDir;
            this.xQuantity = xTask.xQuantity;
            this.xRateOfExec = xTask.xRateOfExec;
            this.xActive = xTask.xActive;
            this.xTReady = xTask.xTReady;
            this.xMajor = xTask.xMajor;
            // Parents are deep-copied: each LinkTask is rebuilt field by field, so later edits to
            // the copy's parent links leave the source untouched. The source's xParents must not
            // be null, or reading Count throws.
            this.xParents = new List<LinkTask>();
            if (xTask.xParents.Count > 0)
            {
                foreach (LinkTask cc in xTask.xParents)
                {
                    LinkTask c1 = new LinkTask();
                    c1.xID = cc.xID;
                    c1.TaskID = cc.TaskID;
                    c1.xLinkStyle = cc.xLinkStyle;
                    c1.ExtLink = cc.ExtLink;
                    c1.xParentTaskID = cc.xParentTaskID;
                    c1.xDelayDays = cc.xDelayDays;
                    c1.xPerDelayDays = cc.xPerDelayDays;
                    c1.xReqdStartDate = cc.xReqdStartDate;
                    c1.xReqdEndDate = cc.xReqdEndDate;
                    c1.xReqdStartWDNo = cc.xReqdStartWDNo;
                    c1.xReqdEndWDNo = cc.xReqdEndWDNo;
                    c1.xReady = cc.xReady;
                    c1.xLayerLinkCH = cc.xLayerLinkCH;
                    c1.ParentType = cc.ParentType;
                    this.xParents.Add(c1);
                }
            }
            // Children are handled differently. The list is new, but it holds the same LinkTask
            // objects as the source, so changing a child link's fields is visible through both
            // tasks. The source's xTChildren must not be null.
            this.xTChildren = new List<LinkTask>();
            if (xTask.xTChildren.Count > 0)
            {
                foreach (LinkTask cc in xTask.xTChildren)
                {
                    this.xTChildren.Add(cc);
                }
            }
            this.xCompositionName = xTask.xCompositionName;
            this.xADateFrom = xTask.xADateFrom;
            this.xADateTo = xTask.xADateTo;
            this.xAQuantity = xTask.xAQuantity;
            this.xALength = xTask.xALength;
            this.xIsComplete = xTask.xIsComplete;
            this.xHasStarted = xTask.xHasStarted;
            this.V1 = xTask.V1;
            this.V2 = xTask.V2;
            this.V3 = xTask.V3;
            this.V4 = xTask.V4;
            this.V5 = xTask.V5;
            this.V6 = xTask.V6;
            this.V7 = xTask.V7;
            this.V8 = xTask.V8;
            this.V9 = xTask.V9;
            this.V10 = xTask.V10;
            this.V11 = xTask.V11;
            this.V12 = xTask.V12;
            this.V13 = xTask.V13;
            this.V14 = xTask.V14;
            this.V15 = xTask.V15;
            this.V16 = xTask.V16;
            this.V17 = xTask.V17;
            this.V18 = xTask.V18;
            this.V19 = xTask.V19;
            this.V20 = xTask.V20;
            this.xSeqNo = xTask.xSeqNo;
        }

        /// <summary>
        /// Use For Installment Gen
        /// </summary>
        /// <param name="xItemID"></param>
        /// <param name="xCompName"></param>
        /// <param name="xWDFrom"></param>
        /// <param name="xQuantity"></param>
        /// <param name="xRD"></param>
        public Task(string xItemID, string xCompName, int xWDFrom, double xQuantity, double xRD)
        {
            // xRD fills only xRDFrom. xRDTo stays 0 and xDir stays 1, whatever the values.
            this.xItemID = xItemID;
            this.xCompositionName = xCompName;
            this.xWDFrom = xWDFrom;
            this.xQuantity = xQuantity;
            this.xRDFrom = xRD;
        }

        /// <summary>
        /// Using For Installment Gen
        /// </summary>
        /// <param name="T"></param>
        /// <param name="xRDFrom"></param>
        /// <param name="xRDTo"></param>
        /// <param name="xQty"></param>
        public Task(Task T, double xRDFrom, double xRDTo, double xQty)
        {
            // Only xID is taken from T. Every other field not passed in, including xItemID and
            // xPhaseID, keeps its default.
            this.xID = T.xID;
            this.xRDFrom = xRDFrom;
            this.xRDTo = xRDTo;
            this.xQuantity = xQty;
        }

        /// <summary>
        /// xDir is set to 1 even when xRDFrom exceeds xRDTo, unlike the raw-value constructors.
        /// </summary>
        public Task(double xRDFrom, double xRDTo, string xKMtrFrom, string xKMtrTo)
        {
            this.xKMtrFrom = xKMtrFrom;
            this.xKMtrTo = xKMtrTo;
            this.xRDFrom = xRDFrom;
            this.xRDTo = xRDTo;
            this.xDir = 1;
        }

        /// <summary>
        /// Using for Check Overlap Installment
        /// </summary>
        /// <param name="xRDFrom"></param>
        /// <param name="xRDTo"></param>
        /// <param name="xxItemId"></param>
        /// <param name="xxSeqNo"></param>
        public Task(double xRDFrom, double xRDTo, string xxItemId, int xxSeqNo)
        {
            // Carries only the span, the item and the sequence number. All other fields keep their
            // defaults, for example xQuantity 0 and xDir 1.
            this.xRDFrom = xRDFrom;
            this.xRDTo = xRDTo;
            this.xItemID = xxItemId;
            this.xSeqNo = xxSeqNo;
        }

        /// <summary>
        /// Use for Check Duplicate on Upload Task
        /// </summary>
        /// <param name="xxRDFrom"></param>
        /// <param name="xxRDTo"></param>
        /// <param name="xxWFID9"></param>
        /// <param name="xxItemId"></param>
        /// <param name="xxDateFrom"></param>
        /// <param name="xxSeqNo"></param>
        public Task(double xxRDFrom, double xxRDTo, string xxWFID9, string xxItemId, string xxDateFrom, int xxSeqNo)
        {
            // Sets the span, work front, item, start date and sequence number. xDateTo, xPhaseID
            // and xID stay null.
            this.xRDFrom = xxRDFrom;
            this.xRDTo = xxRDTo;
            this.xWFID9 = xxWFID9;
            this.xItemID = xxItemId;
            this.xDateFrom = xxDateFrom;
            this.xSeqNo = xxSeqNo;
        }

        /// <summary>
        /// USed For Item Workdone
        /// </summary>
        /// <param name="xRDFrom"></param>
        /// <param name="xRDTo"></param>
        /// <param name="xDateFrom"></param>
        /// <param name="xDateTo"></param>
        /// <param name="xWDFrom"></param>
        /// <param name="xWDTo"></param>
        public Task(double xRDFrom, double xRDTo, string xDateFrom, string xDateTo, int xWDFrom, int xWDTo)
        {
            // Sets both span ends and both date and working-day pairs. Ids and quantity stay
            // unset, so xID and xItemID are null.
            this.xRDFrom = xRDFrom;
            this.xRDTo = xRDTo;
            this.xDateFrom = xDateFrom;
            this.xDateTo = xDateTo;
            this.xWDFrom = xWDFrom;
            this.xWDTo = xWDTo;
        }

        /// <summary>
        /// Used to Create Task For Excel
        /// </summary>
        /// <param name="xID"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xWFID9"></param>
        /// <param name="xItemID"></param>
        /// <param name="xDateFrom"></param>
        /// <param name="xDateTo"></param>
        /// <param name="xKMtrFrom"></param>
        /// <param name="xKMtrTo"></param>
        /// <param name="xRDFrom"></param>
        /// <param name="xRDTo"></param>
        /// <param name="xQuantity"></param>
        /// <param name="xSTId"></param>
        public Task(string xID, string xPhaseID, string xWFID9, string xItemID, string xDateFrom, string xDateTo, string xKMtrFrom, string xKMtrTo, double xRDFrom, double xRDTo, double xQuantity, string xSTId)
        {
            int IsZero = 0;
            // Direction comes from the span. For example, xRDFrom 120 and xRDTo 80 give -1, 80 and
            // 120 give 1, and equal ends leave the initializer's 1 in place. xDir here is the
            // field, because no parameter has that name.
            if (xRDFrom > xRDTo)
            {
                xDir = -1;
            }
            if (xRDFrom < xRDTo)
            {
                xDir = 1;
            }
            this.xID = xID;
            this.xWFID9 = xWFID9;
            this.xPhaseID = xPhaseID;
            this.xItemID = xItemID;
            this.xDateFrom = xDateFrom;
            this.xDateTo = xDateTo;
            this.xKMtrFrom = xKMtrFrom;
            this.xKMtrTo = xKMtrTo;
            this.xRDFrom = xRDFrom;
            this.xRDTo = xRDTo;
            this.xQuantity = xQuantity;
            this.xSTId = xSTId;
            // A new empty parent list replaces the initialized one, while xTChildren keeps its
            // initializer list. Dimensions, V1 to V20 and xRemark keep their defaults.
            this.xParents = new List<LinkTask>();
            this.xCompositionName = "Default";
        }

        /// <summary>
        /// Used which Return New Object Task
        /// </summary>
        /// <param name="xTask"></param>
        public Task(Task xTask, double xRDFrom, double xRDTo)
        {
            // Copies the source but takes the span ends from the arguments. xDir is copied from
            // the source, not recomputed from the new ends. xSTId becomes "-", xCompositionName
            // becomes "Default", and both link lists are new and empty. xSeqNo and the
            // display-name fields are not copied.
            this.xKMtrFrom = xTask.xKMtrFrom;
            this.xKMtrTo = xTask.xKMtrTo;
            this.xRDFrom = xRDFrom;
            this.xRDTo = xRDTo;
            this.xID = xTask.xID;
            this.xQuantity = xTask.xQuantity;
            this.xDateFrom = xTask.xDateFrom;
            this.xDateTo = xTask.xDateTo;
            this.xWDTo = xTask.xWDTo;
            this.xItemID = xTask.xItemID;
            this.xWFID9 = xTask.xWFID9;
            this.xPhaseID = xTask.xPhaseID; this.xWDFrom = xTask.xWDFrom;
            this.xCompositionName = "Default";
            this.xDir = xTask.xDir;
            this.xRateOfExec = xTask.xRateOfExec;
            this.xSTId = "-";
            this.xL = xTask.xL;
            this.xW = xTask.xW; this.xD = xTask.xD; this.xNo = xTask.xNo; this.xActive = xTask.xActive;
            this.xTReady = xTask.xTReady; this.xParents = new List<LinkTask>(); this.xTChildren = new List<LinkTask>();
            this.xADateFrom = xTask.xADateFrom; this.xADateTo = xTask.xADateTo; this.xAQuantity = xTask.xAQuantity; this.xALength = xTask.xALength;
            this.xFixedDuration = xTask.xFixedDuration; this.xIsComplete = xTask.xIsComplete; this.xHasStarted = xTask.xHasStarted;
            this.xxX1 = xTask.xxX1;
            this.xxY1 = xTask.xxY1;
            this.xxX2 = xTask.xxX2;
            this.xxY2 = xTask.xxY2;
            this.xxValidXY = xTask.xxValidXY;
            this.xUserId = xTask.xUserId;
            this.xRemark = xTask.xRemark;
            this.V1 = xTask.V1;
            this.V2 = xTask.V2;
            this.V3 = xTask.V3;
            this.V4 = xTask.V4;
            this.V5 = xTask.V5;
            this.V6 = xTask.V6;
            this.V7 = xTask.V7;
            this.V8 = xTask.V8;
            this.V9 = xTask.V9;
            this.V10 = xTask.V10;
            this.V11 = xTask.V11;
            this.V12 = xTask.V12;
            this.V13 = xTask.V13;
            this.V14 = xTask.V14;
            this.V15 = xTask.V15;
            this.V16 = xTask.V16;
            this.V17 = xTask.V17;
            this.V18 = xTask.V18;
            this.V19 = xTask.V19;
            this.V20 = xTask.V20;
        }

        /// <summary>
        /// Used to Update TaskHistory record
        /// </summary>
        /// <param name="xTask"></param>
        /// <param name="xID"></param>
        /// <param name="xKmtrFrom"></param>
        /// <param name="xKmTo"></param>
        /// <param name="xQty"></param>
        public Task(Task xTask, int xID, string xDateTo, int xWDNoTo, double xRDFrom, double xRDTo, string xKmtrFrom, string xKmTo, double xQty)
        {
            this.xKMtrFrom = xKmtrFrom;
            this.xKMtrTo = xKmTo;
            this.xRDFrom = xRDFrom;
            this.xRDTo = xRDTo;
            // The integer id becomes its decimal string, so 42 gives "42".
            this.xID = xID.ToString();
            this.xQuantity = xQty;
            // The end date, end working day, span, KMtr strings and quantity come from the
            // arguments. The start date and start working day come from xTask, so the record runs
            // from the source's start to the given end.
            this.xDateTo = xDateTo;
            this.xWDTo = xWDNoTo;
            this.xItemID = xTask.xItemID;
            this.xWFID9 = xTask.xWFID9;
            this.xPhaseID = xTask.xPhaseID;
            this.xItemID = xTask.xItemID;
            this.xDateFrom = xTask.xDateFrom;
            this.xWDFrom = xTask.xWDFrom;
            this.xCompositionName = "Default";
            this.xDir = xTask.xDir;
            this.xRateOfExec = xTask.xRateOfExec;
            this.xSTId = "-";
            this.xL = xTask.xL;
            this.xW = xTask.xW; this.xD = xTask.xD; this.xNo = xTask.xNo; this.xActive = xTask.xActive;
            this.xTReady = xTask.xTReady; this.xParents = new List<LinkTask>(); this.xTChildren = new List<LinkTask>();
            this.xADateFrom = xTask.xADateFrom; this.xADateTo = xTask.xADateTo; this.xAQuantity = xTask.xAQuantity; this.xALength = xTask.xALength;
            this.xFixedDuration = xTask.xFixedDuration; this.xIsComplete = xTask.xIsComplete; this.xHasStarted = xTask.xHasStarted;
            this.xxX1 = xTask.xxX1;
            this.xxY1 = xTask.xxY1;
            this.xxX2 = xTask.xxX2;
            this.xxY2 = xTask.xxY2;
            this.xxValidXY = xTask.xxValidXY;
            this.xUserId = xTask.xUserId;
            this.xRemark = xTask.xRemark;
            this.V1 = xTask.V1;
            this.V2 = xTask.V2;
            this.V3 = xTask.V3;
            this.V4 = xTask.V4;
            this.V5 = xTask.V5;
            this.V6 = xTask.V6;
            this.V7 = xTask.V7;
            this.V8 = xTask.V8;
            this.V9 = xTask.V9;
            this.V10 = xTask.V10;
            this.V11 = xTask.V11;
            this.V12 = xTask.V12;
            this.V13 = xTask.V13;
            this.V14 = xTask.V14;
            this.V15 = xTask.V15;
            this.V16 = xTask.V16;
            this.V17 = xTask.V17;
            this.V18 = xTask.V18;
            this.V19 = xTask.V19;
            this.V20 = xTask.V20;
        }

        /// <summary>
        /// Use For Task Continuty Upload
        /// Used to Create Task For Support Phase
        /// Insert Data From Embeded Phase To Support Phase
        /// </summary>
        /// <param name="xTask"></param>
        /// <param name="xxPhaseID"></param>
        public Task(Task xTask, string xxPhaseID, double xQty, double xReConQty)
        {
            // Builds the support-phase copy. The phase id is replaced by xxPhaseID, xQuantity by
            // xQty and xAQuantity by xReConQty. For example, xQty 50 and xReConQty 20 give planned
            // 50 and actual 20.
            this.xID = xTask.xID;
            this.xPhaseID = xxPhaseID;
            this.xWFID9 = xTask.xWFID9;
            this.xItemID = xTask.xItemID;
            this.xDateFrom = xTask.xDateFrom;
            this.xDateTo = xTask.xDateTo;
            this.xWDFrom = xTask.xWDFrom;
            this.xWDTo = xTask.xWDTo;
            this.xRDFrom = xTask.xRDFrom;
            this.xRDTo = xTask.xRDTo;
            this.xKMtrFrom = xTask.xKMtrFrom;
            this.xKMtrTo = xTask.xKMtrTo;
            this.xQuantity = xQty;
            this.xCompositionName = xTask.xCompositionName;
            this.xDir = xTask.xDir;
            this.xSeqNo = xTask.xSeqNo;
            this.xRateOfExec = xTask.xRateOfExec;
            this.xSTId = xTask.xSTId;
            this.xL = xTask.xL;
            // State is reset for the new phase: active, not ready and started, with actual dates,
            // length and fixed duration set to zero. Completion is still taken from the source.
            this.xW = xTask.xW; this.xD = xTask.xD; this.xNo = xTask.xNo; this.xActive = true;
            // Both link lists are new and empty, so the support-phase task starts without links.
            this.xTReady = false; this.xParents = new List<LinkTask>(); this.xTChildren = new List<LinkTask>();
            this.xADateFrom = 0; this.xADateTo = 0; this.xAQuantity = xReConQty; this.xALength = 0;
            this.xFixedDuration = 0; this.xIsComplete = xTask.xIsComplete; this.xHasStarted = true;
            this.xxX1 = xTask.xxX1;
            this.xxY1 = xTask.xxY1;
            this.xxX2 = xTask.xxX2;
            this.xxY2 = xTask.xxY2;
            this.xxValidXY = xTask.xxValidXY;
            this.xUserId = xTask.xUserId;
            this.xRemark = xTask.xRemark;
            this.V1 = xTask.V1;
            this.V2 = xTask.V2;
            this.V3 = xTask.V3;
            this.V4 = xTask.V4;
            this.V5 = xTask.V5;
            this.V6 = xTask.V6;
            this.V7 = xTask.V7;
            this.V8 = xTask.V8;
            this.V9 = xTask.V9;
            this.V10 = xTask.V10;
            this.V11 = xTask.V11;
            this.V12 = xTask.V12;
            this.V13 = xTask.V13;
            this.V14 = xTask.V14;
            this.V15 = xTask.V15;
            this.V16 = xTask.V16;
            this.V17 = xTask.V17;
            this.V18 = xTask.V18;
            this.V19 = xTask.V19;
            this.V20 = xTask.V20;
            this.xxPhaseName = xTask.xxPhaseName;
            this.xxWFName3 = xTask.xxWFName3;
            this.xxItemName = xTask.xxItemName;
            this.xxItemUnitName = xTask.xxItemUnitName;
            this.xxRPName = xTask.xxRPName;
        }

        /// <summary>
        /// Same reset as the constructor above, except that both quantities come from the source
        /// and the parent list is shared.
        /// </summary>
        public Task(Task xTask, string xxPhaseID)
        {
            this.xID = xTask.xID;
            this.xPhaseID = xxPhaseID;
            this.xWFID9 = xTask.xWFID9;
            this.xItemID = xTask.xItemID;
            this.xDateFrom = xTask.xDateFrom;
            this.xDateTo = xTask.xDateTo;
            this.xWDFrom = xTask.xWDFrom;
            this.xWDTo = xTask.xWDTo;
            this.xRDFrom = xTask.xRDFrom;
            this.xRDTo = xTask.xRDTo;
            this.xKMtrFrom = xTask.xKMtrFrom;
            this.xKMtrTo = xTask.xKMtrTo;
            this.xQuantity = xTask.xQuantity;
            this.xCompositionName = xTask.xCompositionName;
            this.xDir = xTask.xDir;
            this.xSeqNo = xTask.xSeqNo;
            this.xRateOfExec = xTask.xRateOfExec;
            this.xSTId = xTask.xSTId;
            this.xL = xTask.xL;
            this.xW = xTask.xW; this.xD = xTask.xD; this.xNo = xTask.xNo; this.xActive = true;
            // xParents is the source's own list object, not a copy. Adding or removing a parent on
            // either task therefore changes both, while xTChildren starts empty.
            this.xTReady = false; this.xParents = xTask.xParents; this.xTChildren = new List<LinkTask>();
            this.xADateFrom = 0; this.xADateTo = 0; this.xAQuantity = xTask.xAQuantity; this.xALength = 0;
            this.xFixedDuration = 0; this.xIsComplete = xTask.xIsComplete; this.xHasStarted = true;
            this.xxX1 = xTask.xxX1;
            this.xxY1 = xTask.xxY1;
            this.xxX2 = xTask.xxX2;
            this.xxY2 = xTask.xxY2;
            this.xxValidXY = xTask.xxValidXY;
            this.xUserId = xTask.xUserId;
            this.xRemark = xTask.xRemark;
            this.V1 = xTask.V1;
            this.V2 = xTask.V2;
            this.V3 = xTask.V3;
            this.V4 = xTask.V4;
            this.V5 = xTask.V5;
            this.V6 = xTask.V6;
            this.V7 = xTask.V7;
            this.V8 = xTask.V8;
            this.V9 = xTask.V9;
            this.V10 = xTask.V10;
            this.V11 = xTask.V11;
            this.V12 = xTask.V12;
            this.V13 = xTask.V13;
            this.V14 = xTask.V14;
            this.V15 = xTask.V15;
            this.V16 = xTask.V16;
            this.V17 = xTask.V17;
            this.V18 = xTask.V18;
            this.V19 = xTask.V19;
            this.V20 = xTask.V20;
            this.xxPhaseName = xTask.xxPhaseName;
            this.xxWFName3 = xTask.xxWFName3;
            this.xxItemName = xTask.xxItemName;
            this.xxItemUnitName = xTask.xxItemUnitName;
            this.xxRPName = xTask.xxRPName;
        }

        /// <summary>
        /// Used Input Work Complete Object and phaseId and Store return new Object Task
        /// </summary>
        /// <param name="xWC"></param>
        /// <param name="xxPhaseID"></param>
        public Task(WorkComplete xWC, string xxPhaseID)
        {
            // Takes the ids, span and KMtr strings from xWC. Quantity and dates stay at their
            // defaults, and xDir stays 1 whatever the span order.
            this.xPhaseID = xxPhaseID;
            this.xWFID9 = xWC.xWFID9;
            this.xItemID = xWC.xItemID;
            this.xRDFrom = xWC.xRDFrom;
            this.xRDTo = xWC.xRDTo;
            this.xKMtrFrom = xWC.xKMtrFrom;
            this.xKMtrTo = xWC.xKMtrTo;
        }

        /// <summary>
        /// Used Input Item Quantity Object and phaseId and Store return new Object Task
        /// </summary>
        /// <param name="xIQ"></param>
        /// <param name="xPhId"></param>
        public Task(ItemQuantity xIQ, string xPhId)
        {
            // xxRD1 and xxRD2 become the span, xKMtr1 and xKMtr2 the KMtr strings, and xTLength
            // the length xL. xW, xD and xNo stay 0, and xDir stays 1.
            this.xPhaseID = xPhId;
            this.xWFID9 = xIQ.xWFID9;
            this.xItemID = xIQ.xItemID;
            this.xRDFrom = xIQ.xxRD1;
            this.xRDTo = xIQ.xxRD2;
            this.xKMtrFrom = xIQ.xKMtr1;
            this.xKMtrTo = xIQ.xKMtr2;
            this.xQuantity = xIQ.xQuantity;
            this.xL = xIQ.xTLength;
        }

        /// <summary>
        /// Original
        /// </summary>
        /// <param name="xID"></param>
        /// <param name="xPhaseID"></param>
        /// <param name="xWFID9"></param>
        /// <param name="xItemID"></param>
        /// <param name="xDateFrom"></param>
        /// <param name="xDateTo"></param>
        /// <param name="xKMtrFrom"></param>
        /// <param name="xKMtrTo"></param>
        /// <param name="xRDFrom"></param>
        /// <param name="xRDTo"></param>
        /// <param name="xQuantity"></param>
        /// <param name="xL"></param>
        /// <param name="xB"></param>
        /// <param name="xD"></param>
        /// <param name="xNo"></param>
        /// <param name="xV1"></param>
        /// <param name="xV2"></param>
        /// <param name="xV3"></param>
        /// <param name="xV4"></param>
        /// <param name="xV5"></param>
        /// <param name="xRemark"></param>
        /// <param name="xSTId"></param>
        public Task(string xID, string xPhaseID, string xWFID9, string xItemID, string xDateFrom, string xDateTo, string xKMtrFrom, string xKMtrTo, double xRDFrom, double xRDTo, double xQuantity, double xL, double xB, double xD, double xNo, string xV1, string xV2, string xV3, string xV4, string xV5, string xRemark, string xSTId)
        {
            int IsZero = 0;
            // Same direction rule as the twelve-argument constructor. For example, 200 to 150
            // gives -1, and equal ends keep 1.
            if (xRDFrom > xRDTo)
            {
                xDir = -1;
            }
            if (xRDFrom < xRDTo)
            {
                xDir = 1;
            }
            this.xID = xID;
            this.xWFID9 = xWFID9;
            this.xPhaseID = xPhaseID;
            this.xItemID = xItemID;
            this.xDateFrom = xDateFrom;
            this.xDateTo = xDateTo;
            this.xKMtrFrom = xKMtrFrom;
            this.xKMtrTo = xKMtrTo;
            this.xRDFrom = xRDFrom;
            this.xRDTo = xRDTo;
            this.xQuantity = xQuantity;
            this.xSTId = xSTId;
            this.xParents = new List<LinkTask>();
            this.xL = xL;
            // The breadth argument xB is stored in xW.
            this.xW = xB;
            this.xD = xD;
            this.xNo = xNo;
            // Only V1 to V5 are taken, so V6 to V20 stay "-". xTChildren keeps its initializer
            // list.
            this.V1 = xV1;
            this.V2 = xV2;
            this.V3 = xV3;
            this.V4 = xV4;
            this.V5 = xV5;
            this.xRemark = xRemark;
        }
    }

    /// <summary>
    /// Task For Compliance Field
    /// </summary>
    public class TaskC
    {
        /// <summary>
        /// Compliance record with an integer id and reference id, a double date, and string fields
        /// that start as "-". Unlike the other types it has no Serializable attribute and no
        /// explicit constructors.
        /// </summary>
        public int xID;
        /// <summary>
        /// Stored as a double, whereas Task keeps its planned dates as strings.
        /// </summary>
        public double xDate;
        public int xRefDPRId;
        public string xItemID12 = "-";
        public string xCompliance = "-";
        public string V1 = "-";
        public string V2 = "-";
        public string V3 = "-";
        public string V4 = "-";
        public string V5 = "-";
        public string V6 = "-";
        public string V7 = "-";
        public string V8 = "-";
        public string V9 = "-";
        public string xUserId = "-";
        public string xTimeStamp = "-";
        public string xIFileName = "-";
        public string xLatLong = "-";
        public string xCHByLatLong = "-";
    }

    [Serializable()]
    public class MultiTask
    {
        /// <summary>
        /// Phase id that all tasks in the list belong to. Nothing here checks that each Task's own
        /// xPhaseID matches it.
        /// </summary>
        public string xPhaseID;

        /// <summary>
        /// Starts as an empty list, so an instance from the parameterless constructor also has a
        /// usable list.
        /// </summary>
        private List<Task> mLstTask = new List<Task>();

        public List<Task> xLstTask
        {
            get
            {
                return this.mLstTask;
            }
            // The setter stores the given reference as it is, null included, so the caller and
            // this object share one list.
            set
            {
                this.mLstTask = value;
            }
        }

        public MultiTask()
        {
        }

        public MultiTask(string xxPhaseID)
        {
            this.xPhaseID = xxPhaseID;
            // Replaces the initializer's list with another new empty list.
            this.mLstTask = new List<Task>();
        }

        public MultiTask(string xxPhaseID, List<Task> xLstTask)
        {
            this.xPhaseID = xxPhaseID;
            // Stores the caller's list itself, so additions through either reference appear in
            // both.
            this.mLstTask = xLstTask;
        }
    }

    [Serializable()]
    public class LinkTask
    {
        /// <summary>
        /// A short, so link ids must fit in -32768 to 32767.
        /// </summary>
        public short xID;
        /// <summary>
        /// Dependency link from TaskID to xParentTaskID. It also carries a style, delays, required
        /// dates as strings with working-day numbers, readiness, a layer value, an external flag
        /// and a one-character parent type.
        /// </summary>
        public string TaskID;
        public string xParentTaskID;
        public string xLinkStyle;
        public int xDelayDays;
        public int xPerDelayDays;
        public string xReqdStartDate;
        public string xReqdEndDate;
        public int xReqdStartWDNo;
        public int xReqdEndWDNo;
        public bool xReady;
        public double xLayerLinkCH;
        public bool ExtLink;
        /// <summary>
        /// Holds '\0' unless a constructor sets it; the no-parent constructor uses 'R'.
        /// </summary>
        public char ParentType;

        /// <summary>
        /// Contructor-1{For Immediate}
        /// </summary>
        public LinkTask()
        {
        }

        /// <summary>
        /// Constructor-2{For create object}
        /// </summary>
        /// <param name="xT"></param>
        public LinkTask(LinkTask xT)
        {
            // Copies all fourteen fields, giving the same result as the inline parent copy in
            // Task(Task).
            this.xID = xT.xID;
            this.TaskID = xT.TaskID;
            this.xParentTaskID = xT.xParentTaskID;
            this.xLinkStyle = xT.xLinkStyle;
            this.xDelayDays = xT.xDelayDays;
            this.xPerDelayDays = xT.xPerDelayDays;
            this.xReqdStartDate = xT.xReqdStartDate;
            this.xReqdEndDate = xT.xReqdEndDate;
            this.xReqdStartWDNo = xT.xReqdStartWDNo;
            this.xReqdEndWDNo = xT.xReqdEndWDNo;
            this.xReady = xT.xReady;
            this.xLayerLinkCH = xT.xLayerLinkCH; this.ExtLink = xT.ExtLink;
            this.ParentType = xT.ParentType;
        }

        /// <summary>
        /// Constructor-3{For All lINK MODE}
        /// </summary>
        /// <param name="xID"></param>
        /// <param name="xTaskID"></param>
        /// <param name="xParentTaskID"></param>
        /// <param name="xLinkStyle"></param>
        /// <param name="xDelayDays"></param>
        /// <param name="xParentType"></param>
        public LinkTask(short xID, string xTaskID, string xParentTaskID, string xLinkStyle, int xDelayDays, char xParentType)
        {
            // Only the id, task, parent, style, delay and parent type come in. Required dates
            // become the string "0", working days and the layer value become 0, and the link is
            // neither ready nor external.
            this.xID = xID;
            this.TaskID = xTaskID;
            this.xParentTaskID = xParentTaskID;
            this.xLinkStyle = xLinkStyle;
            this.xDelayDays = xDelayDays;
            this.xPerDelayDays = 0;
            this.xReqdStartDate = "0";
            this.xReqdEndDate = "0";
            this.xReqdStartWDNo = 0;
            this.xReqdEndWDNo = 0;
            this.xReady = false;
            this.xLayerLinkCH = 0;
            this.ExtLink = false;
            this.ParentType = xParentType;
        }

        /// <summary>
        /// Link with no parent task: xParentTaskID is "-" and ParentType is 'R', with the required
        /// dates given. xReqdStartWDNo and xReqdEndWDNo are not assigned and stay 0.
        /// </summary>
        public LinkTask(short xID, string xTaskID, string xLinkStyle, string ReqStartDate, string ReqEndDate)
        {
            this.xID = xID;
            this.xParentTaskID = "-";
            this.TaskID = xTaskID;
            this.xLinkStyle = xLinkStyle;
            this.xDelayDays = 0;
            this.xPerDelayDays = 0;
            this.xReqdStartDate = ReqStartDate;
            this.xReqdEndDate = ReqEndDate;
            this.xReady = false;
            this.xLayerLinkCH = 0;
            this.ExtLink = false;
            this.ParentType = 'R';
        }

        /// <summary>
        /// Used To Fetch Data 
        /// </summary>
        /// <param name="xID"></param>
        /// <param name="xTaskID"></param>
        /// <param name="xParentTaskID"></param>
        /// <param name="xLinkStyle"></param>
        /// <param name="xDelayDays"></param>
        /// <param name="PerDelayDays"></param>
        /// <param name="ReqdStartdate"></param>
        /// <param name="ReqEndDate"></param>
        /// <param name="xxReady"></param>
        /// <param name="LayerLinkCh"></param>
        /// <param name="ExtLink"></param>
        /// <param name="xParentType"></param>
        public LinkTask(short xID, string xTaskID, string xParentTaskID, string xLinkStyle, int xDelayDays, int PerDelayDays, string ReqdStartdate, string ReqEndDate, bool xxReady, double LayerLinkCh, bool ExtLink, char xParentType)
        {
            // Sets twelve of the fourteen fields from the arguments. The two working-day numbers
            // are not assigned and stay 0.
            this.xID = xID;
            this.TaskID = xTaskID;
            this.xParentTaskID = xParentTaskID;
            this.xLinkStyle = xLinkStyle;
            this.xDelayDays = xDelayDays;
            this.xPerDelayDays = PerDelayDays;
            this.xReqdStartDate = ReqdStartdate;
            this.xReqdEndDate = ReqEndDate;
            this.xReady = xxReady;
            this.xLayerLinkCH = LayerLinkCh;
            this.ExtLink = ExtLink;
            this.ParentType = xParentType;
        }
    }
}
