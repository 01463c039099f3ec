/*
 * Defines serializable records that pair the ids and names xPResID/xPCompName with
 * xCResID/xCCompName, together with a quantity, a sequence number and two multipliers. It also
 * nests two types: Task, a work item spanning xRDFrom to xRDTo, and WorkComplete, a completion
 * entry for such a span. Every member shown is a field or a constructor, so all the logic sits in
 * how the constructors fill fields. Several Task constructors derive xDir by comparing the two
 * positions. The Task copy constructors split or re-phase an existing task and reset its
 * actual-progress fields. A Task can also be built from a ResComposition.WorkComplete or a WFCH,
 * taking their position range and the xKMtrFrom/xKMtrTo strings.
 */
using System;
using DrareRel;
using System.Collections.Generic;

namespace CQBClasses
{
    [Serializable]
    public partial class ResComposition
    {
        /// <summary>
        /// Row identifier. Every constructor except the empty one sets it, either from an argument
        /// or from xT.
        /// </summary>
        public string xxID;
        public string xPCompName;
        /// <summary>
        /// xPResID with xPCompName, and xCResID with xCCompName, form the two sides of the pairing.
        /// The rebinding constructor below replaces only the two ids and keeps both names from its
        /// source.
        /// </summary>
        public string xPResID;
        public string xCResID;
        public string xCCompName;
        /// <summary>
        /// Stored exactly as given. No constructor checks it for zero or sign.
        /// </summary>
        public double xQuantity;
        public int xSeqNo;
        /// <summary>
        /// Stays "101" in every constructor except the two that take an xVerID argument, copies
        /// included.
        /// </summary>
        public string xVerID = "101";
        /// <summary>
        /// Both multipliers default to 1. Constructors that take no multiplier arguments leave or
        /// set them at 1, so such a row carries 1 and 1.
        /// </summary>
        public double xMFCoeff = 1;
        public double xMFWastage = 1;
        /// <summary>
        /// xV1 and xRemark start as "-" rather than null. Only the copy constructors change xV1;
        /// xRemark is also set by the two constructors taking a remark argument.
        /// </summary>
        public string xV1 = "-";
        public string xRemark = "-";

        /// <summary>
        /// Starts as "-", and no constructor shown assigns it, so each instance built here carries
        /// "-".
        /// </summary>
        public string xxItemId = "-";

        public ResComposition() { }
        /// <summary>
        /// Copies each listed field from xT one by one. xVerID and xxItemId are not among them and
        /// keep their field defaults on the new object.
        /// </summary>
        public ResComposition(ResComposition xT)
        {
            xxID = xT.xxID;
            xPCompName = xT.xPCompName;
            xPResID = xT.xPResID;
            xCResID = xT.xCResID;
            xCCompName = xT.xCCompName;
            xQuantity = xT.xQuantity;
            xSeqNo = xT.xSeqNo;
            xMFCoeff = xT.xMFCoeff;
            xMFWastage = xT.xMFWastage;
            xV1 = xT.xV1;
            xRemark = xT.xRemark;
            xLstResQty = xT.xLstResQty;
        }
        /// <summary>
        /// Clones xT but binds the copy to the given xPResID and xCResID. The parameters shadow the
        /// fields, so the "this." prefix on those two lines is required; without it each parameter
        /// would be assigned to itself and both fields would stay null.
        /// </summary>
        public ResComposition(ResComposition xT, string xPResID, string xCResID)
        {
            xxID = xT.xxID;
            xPCompName = xT.xPCompName;
            this.xPResID = xPResID;
            this.xCResID = xCResID;
            xCCompName = xT.xCCompName;
            xQuantity = xT.xQuantity;
            xSeqNo = xT.xSeqNo;
            xMFCoeff = xT.xMFCoeff;
            xMFWastage = xT.xMFWastage;
            xV1 = xT.xV1;
            xRemark = xT.xRemark;
        }

        /// <summary>
        /// Sets both multipliers to 1 explicitly. xCompName fills xPCompName, while xCCompName
        /// fills the field of the same name. xRemark and xV1 keep "-".
        /// </summary>
        public ResComposition(string xVerID, string xxID, string xCompName, string xPResID, string xCResID, double xQuantity, string xCCompName, int xSeqNo)
        {
            this.xVerID = xVerID;
            this.xxID = xxID;
            this.xPResID = xPResID;
            this.xCResID = xCResID;
            this.xQuantity = xQuantity;
            this.xSeqNo = xSeqNo;
            this.xMFCoeff = 1;
            this.xMFWastage = 1;
            this.xPCompName = xCompName;
            this.xCCompName = xCCompName;
        }

        /// <summary>
        /// Builds a row with explicit multipliers and remark. xVerID is not a parameter and stays
        /// "101".
        /// </summary>
        public ResComposition(string xxID, string xPResID, string xPComp, string xCResID, string xCCompName, double xQuantity,
                                double xxMFCoeff, double xxMFWastage, string xxRemark, int xSeqNo)
        {
            this.xxID = xxID;
            this.xPResID = xPResID;
            this.xPCompName = xPComp;
            this.xCResID = xCResID;
            this.xCCompName = xCCompName;
            this.xQuantity = xQuantity;
            this.xSeqNo = xSeqNo;
            this.xMFCoeff = xxMFCoeff;
            this.xMFWastage = xxMFWastage;
            this.xRemark = xxRemark;
        }

        /// <summary>
        /// Same as the previous overload, plus xVerID. The argument order differs from the
        /// 8-argument form: xPResID comes before the xPComp name here.
        /// </summary>
        public ResComposition(string xVerID, string xxID, string xPResID, string xPComp, string xCResID, string xCCompName,
                                double xQuantity, double xxMFCoeff, double xxMFWastage, string xxRemark, int xSeqNo)
        {
            this.xVerID = xVerID;
            this.xxID = xxID;
            this.xPResID = xPResID;
            this.xPCompName = xPComp;
            this.xCResID = xCResID;
            this.xCCompName = xCCompName;
            this.xQuantity = xQuantity;
            this.xSeqNo = xSeqNo;
            this.xMFCoeff = xxMFCoeff;
            this.xMFWastage = xxMFWastage;
            this.xRemark = xxRemark;
        }

        /// <summary>
        /// A work item over the position range xRDFrom to xRDTo. It carries planned values (dates,
        /// working days, quantity, rate), actual values (xA… fields), dimensions, link lists and
        /// two coordinate pairs. Constructors either set a subset of fields from parts or copy
        /// another Task while resetting progress fields. Fields a constructor does not touch keep
        /// their declared defaults: "-" for the text slots, "0000" for xUserId, 1 for xDir, and
        /// null or zero for the rest.
        /// </summary>
        public class Task
        {
            public String xID;
            public String xPhaseID;
            public String xWFID9;
            public String xItemID;

            public String xDateFrom;
            public String xDateTo;
            /// <summary>
            /// Defaults to 1. The constructors that compare xRDFrom with xRDTo replace it with -1,
            /// 0 or 1; the copy constructors take it from the source task.
            /// </summary>
            public int xDir = 1;
            public int xWDFrom;
            public int xWDTo;
            public double xRDFrom;
            public double xRDTo;
            /// <summary>
            /// Explicitly null. Only constructors that take kilometre strings, or copy them from a
            /// source, fill these two fields.
            /// </summary>
            public String xKMtrFrom = null;
            public String xKMtrTo = null;
            public double xQuantity;
            public String xCompositionName;
            public int xSeqNo;

            /// <summary>
            /// Stays 0 unless a constructor sets or copies it. The 15-argument constructor turns a
            /// zero argument into 1.
            /// </summary>
            public double xRateOfExec;
            public String xCTId = "-";
            public String xSTId = "-";
            /// <summary>
            /// Defaults to "0000", unlike the other text slots, which default to "-". Copy
            /// constructors carry the source value.
            /// </summary>
            public String xUserId = "0000";
            public String xRemark = "-";
            public string V1 = "-";
            public string V2 = "-";
            public string V3 = "-";
            public string V4 = "-";
            public string V5 = "-";
            public string V6 = "-";
            public string V7 = "-";
            public string V8 = "-";
            public string V9 = "-";
            public String xPhaseName = "-";
            public String xWFName3 = "-";
            public String xItemName = "-";
            public String xItemUnitName = "-";
            public String xRPName = "-";

            public double xL;
            public double xW;
            public double xD;
            public double xNo;

            /// <summary>
            /// The 12-argument constructor and the copy constructors set this to the same value as
            /// the quantity they store. The 15- and 18-argument forms assign their char argument to
            /// it instead.
            /// </summary>
            public double LorQ;
            public bool xActive;
            public bool xTReady;
            /// <summary>
            /// Null after the empty and short constructors. The longer constructors create an empty
            /// list, take the caller's list, or, in the phase-only copy, share the source task's
            /// list.
            /// </summary>
            public List<LinkTask> xParents;
            public List<String> xTChildren;
            public double xADateFrom;
            public double xADateTo;
            public double xAQuantity;
            public double xALength;
            /// <summary>
            /// Left at 0 by every constructor except the full-field one. The copy constructors
            /// either reset it to 0 or copy it.
            /// </summary>
            public short xFixedDuration;
            public bool xIsComplete;
            public bool xHasStarted;
            public double X1;
            public double Y1;
            public double X2;
            public double Y2;
            /// <summary>
            /// Only the copy constructors set it, from the source task. Otherwise it stays false.
            /// </summary>
            public Boolean xValidXY;

            public Task()
            {

            }
            /// <summary>
            /// Sets only item, composition name, start working day, quantity and start position.
            /// xRDTo stays 0, lists stay null and xDir keeps its default of 1.
            /// </summary>
            public Task(String xItemID, String xCompName, int xWDFrom,
                        double xQuantity, double xRD)
            {
                this.xItemID = xItemID;
                xCompositionName = xCompName;
                this.xWDFrom = xWDFrom;
                this.xQuantity = xQuantity;
                xRDFrom = xRD;
            }

            /// <summary>
            /// xDir is set to 1 whatever the order of the two positions, because this constructor
            /// does not compare them.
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
            /// Sets the range, item and sequence number. Everything else keeps its default.
            /// </summary>
            public Task(double xRDFrom, double xRDTo, String xxItemId, int xxSeqNo)
            {
                this.xRDFrom = xRDFrom;
                this.xRDTo = xRDTo;
                this.xItemID = xxItemId;
                this.xSeqNo = xxSeqNo;
            }

            /// <summary>
            /// Sets the range with its dates and working-day numbers. xDir keeps its default of 1
            /// here.
            /// </summary>
            public Task(double xRDFrom, double xRDTo, String xDateFrom, String xDateTo, int xWDFrom, int xWDTo)
            {
                this.xRDFrom = xRDFrom;
                this.xRDTo = xRDTo;
                this.xDateFrom = xDateFrom;
                this.xDateTo = xDateTo;
                this.xWDFrom = xWDFrom;
                this.xWDTo = xWDTo;
            }
            /// <summary>
            /// Assigns every argument straight to its field. xParents and xTChildren are stored by
            /// reference, so later changes to the caller's lists show through this task. xCTId,
            /// xUserId and the V slots keep "-" or "0000".
            /// </summary>
            public Task(String xID, String xPhaseID, String xWFID9, string xItemID,
                        String xDateFrom, String xDateTo, double xRDFrom, double xRDTo,
                        String xKMtrFrom, String xKMtrTo, double xQuantity, String xCompositionName,
                        int xDir, int xSeqNo, double xRateOfExec, String xSTId, double xL, double xW,
                        double xD, double xNo, double LorQ, bool xActive, bool xTReady,
                        List<LinkTask> xParents, List<String> xTChildren, double xADateFrom, double xADateTo,
                        double xAQuantity, double xALength, short xFixedDuration, bool xIsComplete, bool xHasStarted,
                        double X1, double Y1, double X2, double Y2)
            {
                this.xID = xID;
                this.xPhaseID = xPhaseID;
                this.xWFID9 = xWFID9;
                this.xItemID = xItemID;

                this.xDateFrom = xDateFrom;
                this.xDateTo = xDateTo;
                this.xRDFrom = xRDFrom;
                this.xRDTo = xRDTo;
                this.xKMtrFrom = xKMtrFrom;
                this.xKMtrTo = xKMtrTo;
                this.xQuantity = xQuantity;
                this.xCompositionName = xCompositionName;
                this.xDir = xDir;
                this.xSeqNo = xSeqNo;
                this.xRateOfExec = xRateOfExec;
                this.xSTId = xSTId;
                this.xL = xL;
                this.xW = xW;
                this.xD = xD;
                this.xNo = xNo;
                this.LorQ = LorQ;
                this.xActive = xActive;
                this.xTReady = xTReady;
                this.xParents = xParents;
                this.xTChildren = xTChildren;
                this.xADateFrom = xADateFrom;
                this.xADateTo = xADateTo;
                this.xAQuantity = xAQuantity;
                this.xALength = xALength;
                this.xFixedDuration = xFixedDuration;
                this.xIsComplete = xIsComplete;
                this.xHasStarted = xHasStarted;
                this.X1 = X1;
                this.Y1 = Y1;
                this.X2 = X2;
                this.Y2 = Y2;
            }
            public Task(String xID, String xPhaseID, String xWFID9, string xItemID, String xDateFrom, String xDateTo,
                        String xKMtrFrom, String xKMtrTo, double xRDFrom, double xRDTo, double xQuantity, string xSTId)
            {
                // Direction rule: xRDFrom greater than xRDTo gives -1, less gives 1, equal gives
                // 0. Example: 1500 to 900 yields -1, 900 to 1500 yields 1. Equal positions store
                // 0, not the field default of 1.
                int xDir = 0;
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
                this.xDir = xDir;

                this.xQuantity = xQuantity;
                this.xCTId = "-";
                this.xSTId = xSTId;
                // Starts with an empty xParents list. xTChildren stays null in this constructor.
                this.xParents = new List<LinkTask>();
                // LorQ starts equal to the quantity, and the composition name is fixed to
                // "Default".
                LorQ = xQuantity;
                this.xCompositionName = "Default";
            }
            /// <summary>
            /// Same direction rule as the 12-argument form. This constructor also takes working-day
            /// numbers, a rate and a char that is assigned to LorQ.
            /// </summary>
            public Task(String xID, String xPhaseID, String xWFID9, string xItemID, String xDateFrom, String xDateTo,
                        int xWDFrom, int xWDTo, String xKMtrFrom, String xKMtrTo, double xRDFrom,
                        double xRDTo, double xQuantity, double xROE, char xLOrQ)
            {
                int xDir = 0;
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
                this.xWDFrom = xWDFrom;
                this.xWDTo = xWDTo;
                this.xKMtrFrom = xKMtrFrom;
                this.xKMtrTo = xKMtrTo;
                this.xRDFrom = xRDFrom;
                this.xRDTo = xRDTo;
                this.xDir = xDir;

                this.xQuantity = xQuantity;
                this.xCTId = "-";
                // Replaces a zero rate with 1, so this constructor never stores 0. Example: xROE 0
                // gives 1, while 2.5 stays 2.5. Negative values pass through unchanged.
                if (xROE == 0) xROE = 1;
                this.xRateOfExec = xROE;
                this.xParents = new List<LinkTask>();
                LorQ = xLOrQ;
                this.xCompositionName = "Default";
            }
            /// <summary>
            /// Direction is derived as in the other long constructors. It also stores dimensions, a
            /// count and a remark. xCompositionName is not assigned here.
            /// </summary>
            public Task(String xID, String xPhaseID, String xWFID9, string xItemID, String xDateFrom, String xDateTo,
                        String xKMtrFrom, String xKMtrTo, double xRDFrom, double xRDTo,
                        double xQuantity, double xL, double xB, double xD, double xNo, String xRemark, string xSTId,
                        char xLOrQ)
            {
                int xDir = 0;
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
                this.xDir = xDir;

                this.xQuantity = xQuantity;
                this.xCTId = "-";
                this.xSTId = xSTId;
                this.xParents = new List<LinkTask>();
                LorQ = xLOrQ;
                this.xL = xL;
                // The argument named xB is stored in xW.
                this.xW = xB;
                this.xD = xD;
                this.xNo = xNo;
                this.xRemark = xRemark;
            }

            /// <summary>
            /// Builds a new piece from xTask. Start date and start working day come from the
            /// source; end date, end working day, positions, kilometre strings and quantity come
            /// from the arguments. Direction, rate, dimensions, progress and V slots are copied.
            /// The piece gets fresh empty link lists, composition "Default" and "-" for xCTId and
            /// xSTId.
            /// </summary>
            public Task(Task xTask, int xID, string xDateTo, int xWDNoTo, double xRDFrom, double xRDTo,
                            string xKmtrFrom, string xKmTo, double xQty)
            {
                this.xKMtrFrom = xKmtrFrom; this.xKMtrTo = xKmTo; this.xRDFrom = xRDFrom; this.xRDTo = xRDTo;
                // The numeric id becomes text, for example 12 becomes "12".
                this.xID = xID.ToString();

                // Quantity and LorQ both take xQty, so the piece starts with the two equal.
                this.xQuantity = xQty; this.LorQ = xQty; this.xDateTo = xDateTo; this.xWDTo = xWDNoTo;
                this.xItemID = xTask.xItemID;
                this.xWFID9 = xTask.xWFID9; this.xPhaseID = xTask.xPhaseID; this.xWFID9 = xTask.xWFID9;
                this.xItemID = xTask.xItemID; this.xDateFrom = xTask.xDateFrom; this.xWDFrom = xTask.xWDFrom;
                this.xCompositionName = "Default"; this.xDir = xTask.xDir; this.xRateOfExec = xTask.xRateOfExec;
                this.xCTId = "-"; this.xSTId = "-";
                this.xL = xTask.xL; this.xW = xTask.xW; this.xD = xTask.xD; this.xNo = xTask.xNo;
                this.xActive = xTask.xActive; this.xTReady = xTask.xTReady;
                this.xParents = new List<LinkTask>();
                this.xTChildren = new List<string>();
                this.xADateFrom = xTask.xADateFrom; this.xADateTo = xTask.xADateTo;
                this.xAQuantity = xTask.xAQuantity; this.xALength = xTask.xALength;
                this.xFixedDuration = xTask.xFixedDuration;
                this.xIsComplete = xTask.xIsComplete; this.xHasStarted = xTask.xHasStarted;
                this.X1 = xTask.X1; this.Y1 = xTask.Y1; this.X2 = xTask.X2; this.Y2 = xTask.Y2;
                this.xValidXY = xTask.xValidXY;
                this.xUserId = xTask.xUserId; this.xRemark = xTask.xRemark;
                this.V1 = xTask.V1; this.V2 = xTask.V2; this.V3 = xTask.V3;
                this.V4 = xTask.V4; this.V5 = xTask.V5; this.V6 = xTask.V6;
                this.V7 = xTask.V7; this.V8 = xTask.V8; this.V9 = xTask.V9;
            }

            /// <summary>
            /// Copies xTask under the phase xxPhaseID. The planned quantity and LorQ take xCalcQty
            /// and the actual quantity takes xActQty. Actual dates, actual length and fixed
            /// duration reset to 0. The task is marked active, not ready and started, and gets
            /// fresh empty link lists. xID is not copied.
            /// </summary>
            public Task(Task xTask, string xxPhaseID, double xCalcQty, double xActQty)
            {
                this.xPhaseID = xxPhaseID; this.xWFID9 = xTask.xWFID9; this.xItemID = xTask.xItemID; this.xDateFrom = xTask.xDateFrom;
                this.xDateTo = xTask.xDateTo; this.xWDFrom = xTask.xWDFrom; this.xWDTo = xTask.xWDTo; this.xRDFrom = xTask.xRDFrom;
                this.xRDTo = xTask.xRDTo; this.xKMtrFrom = xTask.xKMtrFrom; this.xKMtrTo = xTask.xKMtrTo; this.xQuantity = xCalcQty;
                this.xCompositionName = xTask.xCompositionName; this.xDir = xTask.xDir; this.xSeqNo = xTask.xSeqNo;
                this.xRateOfExec = xTask.xRateOfExec; this.xCTId = xTask.xCTId; this.xSTId = xTask.xSTId;
                this.xL = xTask.xL; this.xW = xTask.xW; this.xD = xTask.xD; this.xNo = xTask.xNo; LorQ = xCalcQty;
                xActive = true; xTReady = false; this.xParents = new List<LinkTask>();
                this.xTChildren = new List<String>();
                this.xADateFrom = 0; this.xADateTo = 0;
                this.xAQuantity = xActQty; this.xALength = 0;
                this.xFixedDuration = 0; this.xIsComplete = xTask.xIsComplete; this.xHasStarted = true;
                this.X1 = xTask.X1; this.Y1 = xTask.Y1; this.X2 = xTask.X2; this.Y2 = xTask.Y2; xValidXY = xTask.xValidXY;
                xUserId = xTask.xUserId; xRemark = xTask.xRemark; V1 = xTask.V1; V2 = xTask.V2; V3 = xTask.V3;
                V4 = xTask.V4; V5 = xTask.V5; V6 = xTask.V6; V7 = xTask.V7; V8 = xTask.V8; V9 = xTask.V9;
                this.xPhaseName = xTask.xPhaseName; this.xWFName3 = xTask.xWFName3; xItemName = xTask.xItemName;
                this.xItemUnitName = xTask.xItemUnitName; this.xRPName = xTask.xRPName;

            }

            /// <summary>
            /// Like the phase copy, but keeps the phase and replaces the xWFID9 value, range and
            /// kilometre strings. The quantity and LorQ take xQty and the actual quantity takes
            /// xAQty.
            /// </summary>
            public Task(Task xTask, String xxWFID9, double RDFrom, double RDTo, string xKMFrom, string xKMTo, double xQty,
                        double xAQty)
            {
                this.xPhaseID = xTask.xPhaseID; this.xWFID9 = xxWFID9; this.xItemID = xTask.xItemID; this.xDateFrom = xTask.xDateFrom;
                this.xDateTo = xTask.xDateTo; this.xWDFrom = xTask.xWDFrom; this.xWDTo = xTask.xWDTo; this.xRDFrom = RDFrom;
                this.xRDTo = RDTo; this.xKMtrFrom = xKMFrom; this.xKMtrTo = xKMTo; this.xQuantity = xQty;
                this.xCompositionName = xTask.xCompositionName; this.xDir = xTask.xDir; this.xSeqNo = xTask.xSeqNo;
                this.xRateOfExec = xTask.xRateOfExec; this.xCTId = xTask.xCTId; this.xSTId = xTask.xSTId;
                this.xL = xTask.xL; this.xW = xTask.xW; this.xD = xTask.xD; this.xNo = xTask.xNo; LorQ = xQty;
                xActive = true; xTReady = false; this.xParents = new List<LinkTask>();
                this.xTChildren = new List<String>();
                this.xADateFrom = 0; this.xADateTo = 0;
                this.xAQuantity = xAQty; this.xALength = 0;
                this.xFixedDuration = 0; this.xIsComplete = xTask.xIsComplete; this.xHasStarted = true;
                this.X1 = xTask.X1; this.Y1 = xTask.Y1; this.X2 = xTask.X2; this.Y2 = xTask.Y2; xValidXY = xTask.xValidXY;
                xUserId = xTask.xUserId; xRemark = xTask.xRemark; V1 = xTask.V1; V2 = xTask.V2; V3 = xTask.V3;
                V4 = xTask.V4; V5 = xTask.V5; V6 = xTask.V6; V7 = xTask.V7; V8 = xTask.V8; V9 = xTask.V9;
                this.xPhaseName = xTask.xPhaseName; this.xWFName3 = xTask.xWFName3; xItemName = xTask.xItemName;
                this.xItemUnitName = xTask.xItemUnitName; this.xRPName = xTask.xRPName;

            }

            /// <summary>
            /// Keeps xID and all planned values and moves the task to xxPhaseID. Progress is reset
            /// as in the other copies, except that xAQuantity is kept.
            /// </summary>
            public Task(Task xTask, String xxPhaseID)
            {
                this.xID = xTask.xID;
                this.xPhaseID = xxPhaseID;
                this.xWFID9 = xTask.xWFID9; this.xItemID = xTask.xItemID; this.xDateFrom = xTask.xDateFrom;
                this.xDateTo = xTask.xDateTo; this.xWDFrom = xTask.xWDFrom; this.xWDTo = xTask.xWDTo; this.xRDFrom = xTask.xRDFrom;
                this.xRDTo = xTask.xRDTo; this.xKMtrFrom = xTask.xKMtrFrom; this.xKMtrTo = xTask.xKMtrTo; this.xQuantity = xTask.xQuantity;
                this.xCompositionName = xTask.xCompositionName; this.xDir = xTask.xDir; this.xSeqNo = xTask.xSeqNo;
                this.xRateOfExec = xTask.xRateOfExec; this.xCTId = xTask.xCTId; this.xSTId = xTask.xSTId;
                this.xL = xTask.xL; this.xW = xTask.xW; this.xD = xTask.xD; this.xNo = xTask.xNo; LorQ = xTask.LorQ;
                // xParents is the same list object as in xTask, not a copy, so adding or removing
                // a parent on either task changes both. xTChildren is a fresh empty list.
                xActive = true; xTReady = false; this.xParents = xTask.xParents;
                this.xTChildren = new List<string>();
                this.xADateFrom = 0; this.xADateTo = 0;
                this.xAQuantity = xTask.xAQuantity; this.xALength = 0;
                this.xFixedDuration = 0; this.xIsComplete = xTask.xIsComplete; this.xHasStarted = true;
                this.X1 = xTask.X1; this.Y1 = xTask.Y1; this.X2 = xTask.X2; this.Y2 = xTask.Y2; xValidXY = xTask.xValidXY;
                xUserId = xTask.xUserId; xRemark = xTask.xRemark; V1 = xTask.V1; V2 = xTask.V2; V3 = xTask.V3;
                V4 = xTask.V4; V5 = xTask.V5; V6 = xTask.V6; V7 = xTask.V7; V8 = xTask.V8; V9 = xTask.V9;
                this.xPhaseName = xTask.xPhaseName; this.xWFName3 = xTask.xWFName3; xItemName = xTask.xItemName;
                this.xItemUnitName = xTask.xItemUnitName; this.xRPName = xTask.xRPName;
            }
            /// <summary>
            /// Takes the nested ResComposition.WorkComplete, which is a type distinct from the
            /// namespace-level WorkComplete. Only the phase, xWFID9, item, range and kilometre
            /// strings are filled.
            /// </summary>
            public Task(ResComposition.WorkComplete xWC, String xxPhaseID)
            {
                xPhaseID = xxPhaseID;
                xWFID9 = xWC.xWFID9;
                xItemID = xWC.xItemID;
                xRDFrom = xWC.xRDFrom; xRDTo = xWC.xRDTo; xKMtrFrom = xWC.xKMtrFrom; xKMtrTo = xWC.xKMtrTo;
            }
            public Task(WFCH xWFCH, String xxPhaseID, String xxItemID)
            {

                xPhaseID = xxPhaseID;
                // Keeps only the first six characters of xWFId9. A string shorter than six throws
                // ArgumentOutOfRangeException, and a null one throws NullReferenceException.
                xWFID9 = xWFCH.xWFId9.Substring(0, 6);
                xItemID = xxItemID;
                xRDFrom = xWFCH.RDFrom; xRDTo = xWFCH.RDTo; xKMtrFrom = xWFCH.KMtrFrom; xKMtrTo = xWFCH.KMtrTo;
            }
        }

        /// <summary>
        /// A completion entry for an item over a range, with xPCComplete as its figure. It mirrors
        /// the namespace-level WorkComplete, but xMonth has no default here.
        /// </summary>
        [Serializable]
        public class WorkComplete
        {
            public string xID;
            public string xWFID9;
            public string xItemID;
            public double xRDFrom;
            public double xRDTo;
            public string xKMtrFrom;
            public string xKMtrTo;
            public double xPCComplete;
            /// <summary>
            /// No initializer, so xMonth is null unless a constructor sets it. The 6-argument
            /// constructor does not set it.
            /// </summary>
            public String xMonth;
            public String xSTId = "-";
            public String xV1 = "-";
            public string xV2 = "-";
            public string xV3 = "-";
            public string xV4 = "-";
            public string xV5 = "-";
            public string xRemark = "-";



            public WorkComplete()
            {

            }

            /// <summary>
            /// Copy constructor, the completion figure included.
            /// </summary>
            public WorkComplete(ResComposition.WorkComplete xT)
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
            /// Copies the entry for another item. xPCComplete starts at 0.
            /// </summary>
            public WorkComplete(ResComposition.WorkComplete xT, String xxItemID)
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

            /// <summary>
            /// Builds an entry whose V slots are reset to "-". xPCComplete is not a parameter and
            /// stays 0.
            /// </summary>
            public WorkComplete(
                string xxID,
                string xxWFID9,
                string xxItemID,
                string xxKMtrFrom,
                string xxKMtrTo,
                double xxRDFrom,
                double xxRDTo,
                string xxSTId,
                string xxRemark,
                string xxMonth
                )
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
            /// Same as the previous overload but also stores xxPCComplete. Note the argument order:
            /// the two kilometre strings come before the two positions.
            /// </summary>
            public WorkComplete(
                string xxID,
                string xxWFID9,
                string xxItemID,
                string xxKMtrFrom,
                string xxKMtrTo,
                double xxRDFrom,
                double xxRDTo,
                string xxSTId,
                string xxRemark,
                double xxPCComplete,
                string xxMonth
                )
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
            /// Minimal entry: xID, xSTId, the V slots and xRemark all get "-", and xPCComplete is
            /// 0. Here the positions precede the kilometre strings, unlike the longer overloads,
            /// and xMonth stays null.
            /// </summary>
            public WorkComplete(
                string xxWFID9,
                string xxItemID,
                double xxRDFrom,
                double xxRDTo,
                string xxKMtrFrom,
                string xxKMtrTo)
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
        }
    }
}
