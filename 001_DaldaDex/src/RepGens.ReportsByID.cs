/*
 * Reads task rows from SQL Server into CQBClasses.Task lists, moves report settings between a
 * report definition, WinForms controls and the per-user application-data registry, lists distinct
 * column values for a phase and item, and sends report and strip-chart requests to handlers chosen
 * by the first three characters of the report ID. Strip-chart generation first fills the shared
 * static lists mLst_Phase, mLst_WF and mLst_Item from the chart definition, and only then calls a
 * generator. Each public method catches every exception and returns false, an empty list or
 * nothing, so a caller sees no error details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public partial class RepGens
    {
        #region SPSI DownLoading
        /// <summary>
        /// Maps each row of a reader the caller has already opened into a Task. Numeric and boolean
        /// columns are converted with Convert, and fields not read from the row get fixed defaults
        /// (1, 1.0, false, empty link lists). The reader is neither closed nor disposed here. If
        /// any conversion fails, for example on an empty xRDFrom, the catch throws away the rows
        /// already read and returns an empty list, not a partial one.
        /// </summary>
        public static List<CQBClasses.Task> ActualDBDownLoadSPSI(SqlDataReader oReader)
        {
            try
            {
                List<CQBClasses.Task> xLstT = new();
                while (oReader.Read())
                {
                    // The reader must expose the columns named here: the workfront ID comes from
                    // xWFID, and xWDFrom, xWDTo and xMajor are always read. Every numeric value
                    // goes through ToString first, so a DBNull becomes an empty string, Convert
                    // throws, and the whole result is emptied. xMajor accepts only the text True
                    // or False in any case, which is what a bit column's ToString gives; text such
                    // as 1 throws.
                    CQBClasses.Task xT = new()
                    {
                        xID = oReader["xID"].ToString().Trim(),
                        xPhaseID = oReader["xPhaseID"].ToString().Trim(),
                        xWFID9 = oReader["xWFID"].ToString().Trim(),
                        xItemID = oReader["xItemID"].ToString().Trim(),
                        xDateFrom = oReader["xDateFrom"].ToString().Trim(),
                        xDateTo = oReader["xDateTo"].ToString().Trim(),
                        xRDFrom = Convert.ToDouble(oReader["xRDFrom"].ToString().Trim()),
                        xRDTo = Convert.ToDouble(oReader["xRDTo"].ToString().Trim()),
                        xKMtrFrom = oReader["xKMtrFrom"].ToString().Trim(),
                        xKMtrTo = oReader["xKMtrTo"].ToString().Trim(),
                        xQuantity = Convert.ToDouble(oReader["xQuantity"].ToString().Trim()),
                        xCompositionName = oReader["xCompositionName"].ToString().Trim(),
                        xDir = 1,
                        xSeqNo = 1,
                        xRateOfExec = 1.0,

                        xSTId = oReader["xSTId"].ToString().Trim(),
                        xL = Convert.ToDouble(oReader["xL"].ToString().Trim()),
                        xW = Convert.ToDouble(oReader["xW"].ToString().Trim()),
                        xD = Convert.ToDouble(oReader["xD"].ToString().Trim()),
                        xNo = Convert.ToDouble(oReader["xNo"].ToString().Trim()),
                        xActive = false,
                        xTReady = false,
                        xADateFrom = 1,
                        xADateTo = 1,
                        xAQuantity = 1,
                        xALength = 1,
                        xFixedDuration = 1,

                        xIsComplete = false,
                        xHasStarted = false,

                        xxX1 = 1,
                        xxY1 = 1,
                        xxX2 = 1,
                        xxY2 = 1,
                        xxValidXY = false,

                        xRemark = oReader["xRemark"].ToString().Trim(),
                        V1 = oReader["V1"].ToString().Trim(),
                        V2 = oReader["V2"].ToString().Trim(),
                        V3 = oReader["V3"].ToString().Trim(),
                        V4 = oReader["V4"].ToString().Trim(),
                        V5 = oReader["V5"].ToString().Trim(),
                        V6 = oReader["V6"].ToString().Trim(),
                        V7 = oReader["V7"].ToString().Trim(),
                        V8 = oReader["V8"].ToString().Trim(),
                        V9 = oReader["V9"].ToString().Trim(),
                        xWDFrom = Convert.ToInt32(oReader["xWDFrom"].ToString().Trim()),
                        xWDTo = Convert.ToInt32(oReader["xWDTo"].ToString().Trim()),
                        xMajor = Convert.ToBoolean(oReader["xMajor"].ToString().Trim()),
                        xParents = new List<CQBClasses.LinkTask>(),
                        xTChildren = new List<CQBClasses.LinkTask>(),

                    };
                    xLstT.Add(xT);
                }
                return xLstT;
            }
            catch
            {
                // Callers get the same empty list from a failed read as from a reader with no
                // rows.
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Runs a parameterised query for one phase and item, picks the table by phase prefix, and
        /// maps each row the way ActualDBDownLoadSPSI does. Here the workfront ID comes from the
        /// xWFID9 column. DBConn must already be open, because ExecuteReader on a closed connection
        /// throws and the catch returns an empty list. The connection is used but not closed here.
        /// A null PhaseId throws at Substring and also ends in an empty list.
        /// </summary>
        public static List<CQBClasses.Task> DownLoadSPSI(SqlConnection DBConn, string PhaseId, string ItemId)
        {
            try
            {
                List<CQBClasses.Task> xLstT = new();
                string xSQLString = "";
                // Report IDs starting with "101" read the planning table and every other prefix
                // reads PTM_PrjTask1; the mapping below is shared, and the working days and the
                // major flag, which PTM_PrjTask1 does not hold, are read from the planning table
                // only. A PhaseId shorter than three characters throws here and the catch returns
                // an empty list.
                if (PhaseId.Substring(0, 3) == "101")
                {
                    xSQLString = "SELECT * FROM dbo.PTM_PrjTaskPlanning WHERE xPhaseID = @PhaseId AND xItemID = @ItemId";
                }
                else
                {
                    xSQLString = "SELECT * FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @PhaseId AND xItemID = @ItemId";
                }
                var command = new SqlCommand(xSQLString, DBConn) { CommandType = System.Data.CommandType.Text };
                command.Parameters.AddWithValue("@PhaseId", PhaseId);
                // A null ItemId is sent as an empty string, so the query then matches rows whose
                // xItemID is empty.
                command.Parameters.AddWithValue("@ItemId", ItemId ?? "");
                using SqlDataReader oReader = command.ExecuteReader();
                {

                    // The using declaration disposes the reader when the method leaves, including
                    // when a row fails to convert and control jumps to the catch.
                    while (oReader.Read())
                    {
                        // For any prefix other than 101, xWDFrom and xWDTo are set to 0 and xMajor
                        // to false. The && short-circuits, so the xMajor column is never looked up
                        // for those rows. For example, a PhaseId starting 205 yields 0, 0 and
                        // false for every row.
                        CQBClasses.Task xT = new()
                        {
                            xID = oReader["xID"].ToString().Trim(),
                            xPhaseID = oReader["xPhaseID"].ToString().Trim(),
                            xWFID9 = oReader["xWFID9"].ToString().Trim(),
                            xItemID = oReader["xItemID"].ToString().Trim(),
                            xDateFrom = oReader["xDateFrom"].ToString().Trim(),
                            xDateTo = oReader["xDateTo"].ToString().Trim(),
                            xRDFrom = Convert.ToDouble(oReader["xRDFrom"].ToString().Trim()),
                            xRDTo = Convert.ToDouble(oReader["xRDTo"].ToString().Trim()),
                            xKMtrFrom = oReader["xKMtrFrom"].ToString().Trim(),
                            xKMtrTo = oReader["xKMtrTo"].ToString().Trim(),
                            xQuantity = Convert.ToDouble(oReader["xQuantity"].ToString().Trim()),
                            xCompositionName = oReader["xCompositionName"].ToString().Trim(),
                            xDir = 1,
                            xSeqNo = 1,
                            xRateOfExec = 1.0,

                            xSTId = oReader["xSTId"].ToString().Trim(),
                            xL = Convert.ToDouble(oReader["xL"].ToString().Trim()),
                            xW = Convert.ToDouble(oReader["xW"].ToString().Trim()),
                            xD = Convert.ToDouble(oReader["xD"].ToString().Trim()),
                            xNo = Convert.ToDouble(oReader["xNo"].ToString().Trim()),
                            xActive = false,
                            xTReady = false,
                            xADateFrom = 1,
                            xADateTo = 1,
                            xAQuantity = 1,
                            xALength = 1,
                            xFixedDuration = 1,

                            xIsComplete = false,
                            xHasStarted = false,

                            xxX1 = 1,
                            xxY1 = 1,
                            xxX2 = 1,
                            xxY2 = 1,
                            xxValidXY = false,

                            xRemark = oReader["xRemark"].ToString().Trim(),
                            V1 = oReader["V1"].ToString().Trim(),
                            V2 = oReader["V2"].ToString().Trim(),
                            V3 = oReader["V3"].ToString().Trim(),
                            V4 = oReader["V4"].ToString().Trim(),
                            V5 = oReader["V5"].ToString().Trim(),
                            V6 = oReader["V6"].ToString().Trim(),
                            V7 = oReader["V7"].ToString().Trim(),
                            V8 = oReader["V8"].ToString().Trim(),
                            V9 = oReader["V9"].ToString().Trim(),
                            xWDFrom = PhaseId.Substring(0, 3) == "101" ? Convert.ToInt32(oReader["xWDFrom"].ToString().Trim()) : 0,
                            xWDTo = PhaseId.Substring(0, 3) == "101" ? Convert.ToInt32(oReader["xWDTo"].ToString().Trim()) : 0,
                            xMajor = PhaseId.Substring(0, 3) == "101" && Convert.ToBoolean(oReader["xMajor"].ToString().Trim()),
                            xParents = new List<CQBClasses.LinkTask>(),
                            xTChildren = new List<CQBClasses.LinkTask>(),

                        };
                        xLstT.Add(xT);
                    }
                }
                return xLstT;
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }

        #endregion

        #region Settings Save/Get
        /// <summary>
        /// Loads the report definition for xRepID and writes it into the given controls. Labels get
        /// display names resolved from prefixed IDs, the radio buttons and checkbox follow stored
        /// flags, and cmbMonths is set only for some report prefixes. It returns quietly when no
        /// definition exists. An exception part-way through, such as an ID field shorter than two
        /// characters, leaves the controls already set as they are and skips the rest.
        /// </summary>
        public static void xPopInRev(string xRepID, Label lblRptName, Label lblPhase, Label lblWF, Label lblItem, Label lblRes, RadioButton rbtStructure,
            ComboBox cmbMonths, RadioButton rbtRoad, CheckBox chkClubWFs, RadioButton rbtCh, RadioButton rbtTime, RadioButton rbtL, RadioButton rbtQ, RadioButton rbtA,
            ComboBox cmbInc)
        {
            try
            {
                // The lookup uses the full report ID, while the branches below test only its first
                // three characters.
                CQBClasses.ReportDef xRepDef = ReportDefs.xGetByID(xRepID);
                if (xRepDef == null)
                {
                    return;
                }

                lblRptName.Text = xRepDef.xName;
                
                // A phase of "-" leaves lblPhase unchanged. Any other value is a two-character
                // prefix plus an ID: "SI" resolves one phase, and any other prefix resolves a set
                // whose name gets "SS:" in front. For example, "SIabc" shows the phase name for
                // "abc".
                if (xRepDef.xPhase != "-")
                {
                    if (xRepDef.xPhase.Substring(0, 2) == "SI")
                    {
                        lblPhase.Text = Phases.xGetNameFromID(xRepDef.xPhase.Substring(2));
                    }
                    else
                    {
                        lblPhase.Text = "SS:" + SSs.GetNameFromID(xRepDef.xPhase.Substring(2));
                    }
                }
                // The workfront and item IDs have no "-" check, so each must be at least two
                // characters long or Substring throws and the remaining controls are skipped.
                if (xRepDef.xWF.Substring(0, 2) == "SI")
                {
                    lblWF.Text = WorkFronts.xGetNameFromID(xRepDef.xWF.Substring(2));
                }
                else
                {
                    lblWF.Text = "SS:" + SSs.GetNameFromID(xRepDef.xWF.Substring(2));
                }

                if (xRepDef.xItem.Substring(0, 2) == "SI")
                {
                    lblItem.Text = Resources.xGetNameFromID(xRepDef.xItem.Substring(2));
                }
                else
                {
                    lblItem.Text = "SS:" + SSs.GetNameFromID(xRepDef.xItem.Substring(2));
                }
                // For prefixes 105 and 106, xRes holds a bare phase ID and is resolved through
                // Phases. Otherwise it is decoded like the other fields, but only when longer than
                // two characters; a shorter value leaves lblRes untouched.
                if (xRepID.Substring(0, 3) == "105" || xRepID.Substring(0, 3) == "106")
                {
                    lblRes.Text = Phases.xGetNameFromID(xRepDef.xRes);
                }
                else
                if (xRepDef.xRes.Length > 2)
                {
                    if (xRepDef.xRes.Substring(0, 2) == "SI")
                    {
                        lblRes.Text = Resources.xGetNameFromID(xRepDef.xRes.Substring(2));
                    }
                    else
                    {
                        lblRes.Text = "SS:" + SSs.GetNameFromID(xRepDef.xRes.Substring(2));
                    }
                }

                // Only prefixes 103 to 107 carry a month. The combo is given a new KeyValuePair of
                // the stored month and its dash form. Because KeyValuePair compares by value, this
                // selects an existing item only when the combo holds KeyValuePair entries with the
                // same key and text.
                List<string> lst = "103,104,105,106,107".Split(',').ToList();
                if (lst.Contains(xRepID.Substring(0, 3)))
                {
                    string xDashDate = CalenderDays.DBDateToDashMonth(xRepDef.xMonth);
                    cmbMonths.SelectedItem = new KeyValuePair<string, string>(xRepDef.xMonth, xDashDate);
                }

                if (xRepDef.xStructure)
                {
                    rbtStructure.Checked = true;
                }
                else
                {
                    rbtRoad.Checked = true;
                }

                chkClubWFs.Checked = xRepDef.xClubWF;
                // A value other than "Ch" or "Time" leaves both radio buttons as they were.
                // Likewise, an xLorQorAmt other than L, Q or A changes none of the three buttons
                // below.
                if (xRepDef.xChOrTime == "Ch")
                {
                    rbtCh.Checked = true;
                }
                else
                if (xRepDef.xChOrTime == "Time")
                {
                    rbtTime.Checked = true;
                }
                string xLorQ = xRepDef.xLorQorAmt;
                if (xLorQ == "L")
                {
                    rbtL.Checked = true;
                }
                else
                if (xLorQ == "Q")
                {
                    rbtQ.Checked = true;
                }
                else
                if (xLorQ == "A")
                {
                    rbtA.Checked = true;
                }
                // The increment is written as combo text, so it need not match an item in the
                // list.
                cmbInc.Text = xRepDef.xInc;

            }
            catch
            {
            }
        }
        /// <summary>
        /// Saves the definition's name and flags, plus the current texts of five labels, under the
        /// per-user application-data registry key. Each value name starts with the first three
        /// characters of the report ID, so all reports sharing a prefix share one set of saved
        /// settings. For example, an ID starting 103 writes 103Name, 103Phase and so on. lblRptName
        /// is never read. A failure mid-way is swallowed and leaves a partial save.
        /// </summary>
        public static void SaveSettings(CQBClasses.ReportDef xRepDef, Label lblRptName, Label lblPhase, Label lblWF, Label lblItem, Label lblRes, Label lblDateRange)
        {
            try
            {
                string xRepID3 = xRepDef.xID.Substring(0, 3);
                Application.UserAppDataRegistry.SetValue(xRepID3 + "Name", xRepDef.xName);
                // The labels hold display texts such as "SS:" set names, not IDs. GetSettings can
                // therefore restore only the texts, not the underlying selections.
                Application.UserAppDataRegistry.SetValue(xRepID3 + "Phase", lblPhase.Text);
                Application.UserAppDataRegistry.SetValue(xRepID3 + "WorkFront", lblWF.Text);
                Application.UserAppDataRegistry.SetValue(xRepID3 + "Item", lblItem.Text);
                Application.UserAppDataRegistry.SetValue(xRepID3 + "Res", lblRes.Text);
                Application.UserAppDataRegistry.SetValue(xRepID3 + "DateRange", lblDateRange.Text);
                // The registry stores a boolean as its string form, True or False. GetSettings
                // turns these back with Convert.ToBoolean.
                Application.UserAppDataRegistry.SetValue(xRepID3 + "ClubWF", xRepDef.xClubWF);
                Application.UserAppDataRegistry.SetValue(xRepID3 + "Str", xRepDef.xStructure);
                Application.UserAppDataRegistry.SetValue(xRepID3 + "Length", xRepDef.xLorQorAmt);
                Application.UserAppDataRegistry.SetValue(xRepID3 + "CH", xRepDef.xChOrTime);
                Application.UserAppDataRegistry.SetValue(xRepID3 + "Inc", xRepDef.xInc);
            }
            catch
            {

            }
        }
            /// <summary>
            /// Reverses SaveSettings for the three-character prefix xID3. It restores the phase,
            /// workfront and item label texts and the option controls, using defaults when a value
            /// is missing: ClubWF and Str false, Length Q, CH Ch, and Inc empty. Name, Res and
            /// DateRange are saved but not read back here, so lblRptName, lblRes and lblDateRange
            /// keep their current text.
            /// </summary>
            public static void GetSettings(string xID3, Label lblRptName, Label lblPhase, Label lblWF, Label lblItem,
                Label lblRes, Label lblDateRange, CheckBox chkClubWFs, RadioButton rbtStructure, RadioButton rbtRoad, RadioButton rbtL, RadioButton rbtA, RadioButton rbtNOL,  
                RadioButton rbtQ, RadioButton rbtCh, RadioButton rbtTime, 
                ComboBox cmbInc)
        {
            try
            {
                lblPhase.Text = Application.UserAppDataRegistry.GetValue(xID3 + "Phase", "").ToString();
                lblWF.Text = Application.UserAppDataRegistry.GetValue(xID3 + "WorkFront", "").ToString();
                lblItem.Text = Application.UserAppDataRegistry.GetValue(xID3 + "Item", "").ToString();
                // A stored value that is not True or False in any case makes Convert.ToBoolean
                // throw. That ends the method through the catch, with the later controls left
                // unset.
                chkClubWFs.Checked = Convert.ToBoolean(Application.UserAppDataRegistry.GetValue(xID3 + "ClubWF", "False"));

                bool xStr = Convert.ToBoolean(Application.UserAppDataRegistry.GetValue(xID3 + "Str", "False"));
                if (xStr)
                {
                    rbtStructure.Checked = true;
                }
                else
                {
                    rbtRoad.Checked = true;
                }

                // The value N selects rbtNOL, a button xPopInRev never sets. Any unknown value
                // falls through to rbtQ, and so does the default, so a prefix that was never saved
                // shows Q.
                var xLorQ = Application.UserAppDataRegistry.GetValue(xID3 + "Length", "Q").ToString();
                if (xLorQ == "L")
                {
                    rbtL.Checked = true;
                }
                else
                if (xLorQ == "A")
                {
                    rbtA.Checked = true;
                }
                else
                if (xLorQ == "N")
                {
                    rbtNOL.Checked = true;
                }
                else
                {
                    rbtQ.Checked = true;
                }

                // Unlike xPopInRev, any value other than Ch, including an empty one, selects
                // rbtTime.
                string xCH = Application.UserAppDataRegistry.GetValue(xID3 + "CH", "Ch").ToString();
                if (xCH == "Ch")
                {
                    rbtCh.Checked = true;
                }
                else
                {
                    rbtTime.Checked = true;
                }
                cmbInc.Text = Application.UserAppDataRegistry.GetValue(xID3 + "Inc", "").ToString();
            }
            catch
            {
            }
        }
        #endregion
        #region GetWF, V1234...
        /// <summary>
        /// Returns the distinct, trimmed xWFID9 values in PTM_PrjTask1 for one phase and item. A
        /// null phase or item is sent as an empty string. A closed connection or a query failure
        /// gives an empty list.
        /// </summary>
        static List<string> GetDistWF(SqlConnection DBConn, string xPhase, string xItem)
        {
            try
            {
                string xSQLString = "SELECT DISTINCT xWFID9  FROM PTM_PrjTask1 WHERE xPhaseID = @Phase AND xItemID = @Item ";
                List<string> xLst = new();
                var command = new SqlCommand(xSQLString, DBConn) { CommandType = System.Data.CommandType.Text };
                command.Parameters.AddWithValue("@Phase", xPhase ?? "");
                command.Parameters.AddWithValue("@Item", xItem ?? "");
                using SqlDataReader reader = command.ExecuteReader();
                {

                    while (reader.Read())
                    {
                        xLst.Add(reader[0].ToString().Trim());
                    }
                }
                return xLst;
            }
            catch
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// Works like GetDistWF, but the column is chosen by xFieldName. Column names cannot be SQL
        /// parameters, so the name is written into the SQL text. It must therefore be an existing
        /// PTM_PrjTask1 column, or the query fails and the catch returns an empty list.
        /// </summary>
        static List<string> GetDistV12345(SqlConnection DBConn, string xPhase, string xItem, string xFieldName)
        {
            try
            {
                string xSQLString = "SELECT DISTINCT " + xFieldName + "  FROM PTM_PrjTask1 WHERE xPhaseID = @Phase AND xItemID = @Item ";
                List<string> xLst = new();
                var command = new SqlCommand(xSQLString, DBConn) { CommandType = System.Data.CommandType.Text };
                command.Parameters.AddWithValue("@Phase", xPhase ?? "");
                command.Parameters.AddWithValue("@Item", xItem ?? "");
                using SqlDataReader reader = command.ExecuteReader();
                // Only the first column is read. Values are trimmed after DISTINCT, so two values
                // that differ only in leading spaces appear twice.
                while (reader.Read())
                {
                    xLst.Add(reader[0].ToString().Trim());
                }
                return xLst;
            }
            catch
            {
                return new List<string>();
            }

        }
        #endregion

        #region Repers xxx

        /// <summary>
        /// Dispatches on the three-character prefix. Only 111 has a handler here, and its false
        /// result returns false before the worksheet is touched. Every other prefix goes straight
        /// to the freeze and returns true.
        /// </summary>
        public static bool xRepGenByID(string xMonthPlan, string xID6, string xFieldName, string xProcessorID, string xFlag, IWorkbook xWB)
        {
            try
            {
                string xID3 = xID6.Substring(0, 3);

                if (xID3 == "111")
                {
                    bool xOK = xRepGenByID_111(xMonthPlan, xID6);
                    if (!xOK)
                    {
                        return false;
                    }
                }

                // The freeze runs after any handler, so it applies to whichever worksheet is
                // active at that point. A workbook with no usable active sheet throws here, and
                // the method returns false.
                xWB.Worksheets.ActiveWorksheet.FreezeColumns(2);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Chooses a reconciliation handler by prefix: 121 to 124, 131 to 133, 135 or 136.
        /// xProcessorID is passed only to 122 and the workbook only to 132. A handler's false
        /// result returns false without freezing. A prefix with no branch still freezes and returns
        /// true.
        /// </summary>
        public static bool xRepGenByID_ReCon(string xMonthPlan, string xID6, string xProcessorID, IWorkbook xWB, SqlConnection DBConn)
          {
            try
            {
                string xID3 = xID6.Substring(0, 3);
                 if (xID3 == "121")
                {
                    bool xOK = xRepGenByID_121(xMonthPlan, xID6, DBConn);
                    if (!xOK)
                    {
                        return false;
                    }
                }
                 else if (xID3 == "122")
                {
                    bool xOK = xRepGenByID_122(xMonthPlan, xID6, xProcessorID, DBConn);
                    if (!xOK)
                    {
                        return false;
                    }
                }
                 else if (xID3 == "123")
                {
                    bool xOK = xRepGenByID_123(xMonthPlan, xID6, DBConn);
                    if (!xOK)
                    {
                        return false;
                    }
                }
                 else if (xID3 == "124")
                {
                    bool xOK = xRepGenByID_124(xMonthPlan, xID6, DBConn);
                    if (!xOK)
                    {
                        return false;
                    }
                }
                 else if (xID3 == "131")
                {
                    bool xOK = xRepGenByID_131(xMonthPlan, xID6, DBConn);
                    if (!xOK)
                    {
                        return false;
                    }
                }
                 else if (xID3 == "132")
                {
                    bool xOK = xRepGenByID_132(xMonthPlan, xID6, xWB, DBConn);
                    if (!xOK)
                    {
                        return false;
                    }
                }
                 else if (xID3 == "133")
                {
                    bool xOK = xRepGenByID_133(xMonthPlan, xID6, DBConn);
                    if (!xOK)
                    {
                        return false;
                    }
                }
                 else if (xID3 == "135")
                {
                    bool xOK = xRepGenByID_135(xMonthPlan, xID6, DBConn);
                    if (!xOK)
                    {
                        return false;
                    }
                }

                 else if (xID3 == "136")
                {
                    // This call's outcome is not checked, so this branch always goes on to the
                    // freeze and returns true unless it throws.
                    xRepGenByID_136(xMonthPlan, xID6, DBConn);
                }

                xWB.Worksheets.ActiveWorksheet.FreezeColumns(2);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Looks up the strip-chart definition by its full ID, refills the shared phase, workfront
        /// and item lists from it, then calls the generator for prefix 201, 202 or 301. The lists
        /// are rebuilt before any generator is called, so they match this definition. Any other
        /// prefix returns true without generating. Exceptions from xPopLstPhWFItem, which has no
        /// catch of its own, become false here.
        /// </summary>
        public static bool xRepGenStripChartByID(string xID6, IWorkbook xWB)
        {
            try
            {
                string xID3 = xID6.Substring(0, 3);
                CQBClasses.StripChartDef xDef = StripChartDefs.xGetByID(xID6);
                if (xDef == null)
                {
                    return false;
                }
                bool xOK = xPopLstPhWFItem(xDef);
                if (!xOK)
                {
                    return false;
                }
                if (xID3 == "201")
                {
                    GenStripChart.Generate201(xWB, xDef);
                }
                else if (xID3 == "202")
                {
                    GenStripChart.GenerateSPMI(xWB, xDef);
                }
                else if (xID3 == "301")
                {
                    GenStripChart.GenerateTL(xWB, xDef);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Builds the shared lists from the definition's three selectors. "All" replaces a list
        /// with the full list from Phases, WorkFronts or Resources. "SI" plus an ID adds one entry.
        /// Any other two-character prefix names a set whose members are looked up one by one. A
        /// selector shorter than two characters that is not "All" throws to the caller.
        /// </summary>
        static bool xPopLstPhWFItem(CQBClasses.StripChartDef xDef)
        {
            mLstPhase.Clear();
            mLst_WF.Clear();
            mLst_Item.Clear();

            if (xDef.xPhase == "All")
            {
                mLst_Phase = Phases.xGetList6();
            }
            else
            if (xDef.xPhase.Substring(0, 2) == "SI")
            {
                // The single phase is added as returned, without a null check. Set members, by
                // contrast, are added only when found.
                mLst_Phase.Add(Phases.xGetByID(xDef.xPhase.Substring(2)));
            }
            else
            {
                List<string> xLstSSM = SSs.xGetLstSSMemberID_BySSID(xDef.xPhase.Substring(2));
                for (int i = 0; i < xLstSSM.Count; i++)
                {
                    CQBClasses.Phase xPh = Phases.xGetByID(xLstSSM[i]);
                    if (xPh != null)
                    {
                        mLst_Phase.Add(xPh);
                    }
                }
            }

            if (xDef.xWF == "All")
            {
                mLst_WF = WorkFronts.xGetList6();
            }
            else
            if (xDef.xWF.Substring(0, 2) == "SI")
            {
                // A single workfront is read from exactly three characters after the prefix, so a
                // selector shorter than five characters throws.
                mLst_WF.Add(WorkFronts.xGetByID(xDef.xWF.Substring(2, 3)));
            }
            else
            {
                List<string> xLstSSM = SSs.xGetLstSSMemberID_BySSID(xDef.xWF.Substring(2));
                // Set members are cut to their first three characters and de-duplicated before
                // lookup. For example, members A01X and A01Y produce one lookup of A01. A member
                // shorter than three characters throws.
                xLstSSM = xLstSSM.Select(p => p.Substring(0, 3)).Distinct().ToList();
                for (int i = 0; i < xLstSSM.Count; i++)
                {
                    DrareRel.WorkFront xWF = WorkFronts.xGetByID(xLstSSM[i]);
                    if (xWF != null)
                    {
                        mLst_WF.Add(xWF);
                    }
                }
            }

            if (xDef.xItem == "All")
            {
                mLst_Item = Resources.xGetList9();
            }
            else
            if (xDef.xItem.Substring(0, 2) == "SI")
            {
                mLst_Item.Add(Resources.xGetByID(xDef.xItem.Substring(2)));
            }
            else
            {
                List<string> xLstSSM = SSs.xGetLstSSMemberID_BySSID(xDef.xItem.Substring(2));
                for (int i = 0; i < xLstSSM.Count; i++)
                {
                    // Items use the lookup that reports success through its return value. Only
                    // members found are added to mLst_Item.
                    if (Resources.xGetByID(xLstSSM[i], out CQBClasses.Resource xR))
                    {
                        mLst_Item.Add(xR);
                    }
                }
            }

            // The result is always true; any failure reaches the caller as an exception.
            return true;
        }
        /// <summary>
        /// Each numbered handler follows the same steps. It loads the definition by the full ID and
        /// returns false if there is none. For a time-based monthly report it sets xClubWF and
        /// xMonthlyPlan on the returned definition. Then it calls its generator, if it has one, and
        /// returns true. This handler writes through xGenRepIQ to the workbook's active worksheet.
        /// </summary>
        static bool xRepGenByID_101(IWorkbook WB, string xMonthPlan, string xID6)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null)
                {
                    return false;
                }
                // For example, xChOrTime "Time" with xInc "Monthly" forces workfront clubbing on
                // and records the plan month. "Ch", or any other increment, leaves the definition
                // as loaded.
                if ((xDef.xChOrTime == "Time") && (xDef.xInc == "Monthly"))
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }
                xGenRepIQ(xDef, WB.Worksheets.ActiveWorksheet);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes through xItemQtyTimeOH to the worksheet passed in, not to the active one.
        /// </summary>
        static bool xRepGenByID_102(Worksheet WS, string xMonthPlan, string xID6)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null)
                {
                    return false;
                }

                if ((xDef.xChOrTime == "Time") && (xDef.xInc == "Monthly"))
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }
                xItemQtyTimeOH(xDef, WS);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Passes the current local month as a six-digit year-month string, so the report is based
        /// on the month the code runs in, not on xMonthPlan.
        /// </summary>
        static bool xRepGenByID_103(Worksheet WS, string xMonthPlan, string xID6)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null)
                {
                    return false;
                }

                if ((xDef.xChOrTime == "Time") && (xDef.xInc == "Monthly"))
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }
                xWorkCompleteHor(xDef, WS, DateTime.Now.ToString("yyyyMM"));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// xFieldName is passed unchanged to xPro_IQ.
        /// </summary>
        static bool xRepGenByID_104(Worksheet WS, string xMonthPlan, string xID6, string xFieldName)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null)
                {
                    return false;
                }
                if ((xDef.xChOrTime == "Time") && (xDef.xInc == "Monthly"))
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }

                xPro_IQ(xDef, WS, xFieldName);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true once the definition exists and has been adjusted; no generator is called
        /// and WS is not written.
        /// </summary>
        static bool xRepGenByID_105(string xMonthPlan, string xID6, Worksheet WS)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null)
                {
                    return false;
                }
                if ((xDef.xChOrTime == "Time") && (xDef.xInc == "Monthly"))
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Like 103, it passes the current local month in year-month form to WC_Lin_Ver.
        /// </summary>
        static bool xRepGenByID_106(string xMonthPlan, string xID6, Worksheet WS)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null)
                {
                    return false;
                }
                if ((xDef.xChOrTime == "Time") && (xDef.xInc == "Monthly"))
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }               
                WC_Lin_Ver(xDef, WS, DateTime.Now.ToString("yyyyMM"));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// This is the handler xRepGenByID uses. Its only failure is a missing definition or an
        /// exception.
        /// </summary>
        static bool xRepGenByID_111(string xMonthPlan, string xID6)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null)
                {
                    return false;
                }
                if ((xDef.xChOrTime == "Time") && (xDef.xInc == "Monthly"))
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same steps as 111: success here means only that the definition was found.
        /// </summary>
        static bool xRepGenByID_113(string xMonthPlan, string xID6)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null)
                {
                    return false;
                }
                if ((xDef.xChOrTime == "Time") && (xDef.xInc == "Monthly"))
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reached through xRepGenByID_ReCon for prefix 121. Its result depends only on the
        /// definition lookup.
        /// </summary>
        static bool xRepGenByID_121(string xMonthPlan, string xID6, SqlConnection DBConn)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null)
                {
                    return false;
                }
                if ((xDef.xChOrTime == "Time") && (xDef.xInc == "Monthly"))
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }
                return true; 
            }
        catch
        {
            return false;
        }
        }
        /// <summary>
        /// Reached for prefix 122, the only reconciliation path that receives the processor ID.
        /// </summary>
        static bool xRepGenByID_122(string xMonthPlan, string xID6, string xRPId, SqlConnection DBConn)
        {
            try
            {
                CQBClasses.ReportDef xDef = ReportDefs.xGetByID(xID6);
                if (xDef == null)
                {
                    return false;
                }
                if ((xDef.xChOrTime == "Time") && (xDef.xInc == "Monthly"))
                {
                    xDef.xClubWF = true;
                    xDef.xMonthlyPlan = xMonthPlan;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
