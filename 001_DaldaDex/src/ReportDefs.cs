/*
 * Keeps every report definition of the project in one static in-memory list and mirrors it to the
 * dbo.PTM_PrjReportDef table, using a three-level ID scheme: three-character report types,
 * six-character reports whose first three characters name their type, and nine-character entries
 * under a six-character parent. DownLoad fills the list from the table. Each edit changes the list
 * first and then writes the affected rows back, either row by row (delete, then insert) or by
 * replacing the whole table inside a transaction. Windows Forms handlers validate the editor
 * controls, turn the names shown on labels into stored codes with an "SI" or "SS" prefix, and
 * rebuild the TreeView from the list. Further paths export and import reports as CSV, restore
 * deleted rows from the xDel_ table, and prune definitions whose references no longer resolve
 * while logging them to a spreadsheet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

using Microsoft.Data.SqlClient;
using System.IO;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    /// <summary>
    /// Static-only class whose state all lives in the shared list below, so DownLoad or AddRange
    /// has to run before lookups, tree building or uploads give meaningful results.
    /// </summary>
    public class ReportDefs
    {
        /// <summary>
        /// The single cache of report definitions that every lookup, edit and upload here reads or
        /// changes. DownLoad empties the old instance and then replaces it, while the other methods
        /// mutate it in place, so a reference taken earlier from GetList is left empty after a
        /// DownLoad.
        /// </summary>
        static List<CQBClasses.ReportDef> mLst = new List<CQBClasses.ReportDef>();
        static List<CQBClasses.ReportDef> mLst1 = new List<CQBClasses.ReportDef>();

        #region ServerOperations

        /// <summary>
        /// Doubles every single quote so the value can sit inside a T-SQL string literal built by
        /// concatenation. Null passes through, and because C# concatenates null as an empty string,
        /// a null field is stored as ''.
        /// </summary>
        private static string SqlText(string xValue)
        {
            return xValue == null ? null : xValue.Replace("'", "''");
        }

        /// <summary>
        /// Rewrites one row by deleting the row with this ID and then inserting the list entry with
        /// the same ID. If the delete fails, nothing else happens. If no list entry has the ID, the
        /// row stays deleted. Exceptions are swallowed, so the caller gets no result either way.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, string xID)
        {
            try
            {
                // The delete runs before the list lookup, so a row whose entry is missing from the
                // list is still removed from the table.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjReportDef WHERE xID = '" + SqlText(xID) + "' ", false)) return;

                // UpLoadSingle inserts what the list holds, so callers must change or add the list
                // entry before calling it.
                CQBClasses.ReportDef x = mLst.Find(p => p.xID == xID);
                if (x == null) return;

                ActualDBUpLoad(DBConn, new List<CQBClasses.ReportDef>()
                {
                    x
                });
                return;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Does the same delete-then-insert as UpLoadSingle, but the row is found by type and name
        /// instead of by ID. It removes every six-character row whose first three characters equal
        /// xTypeId and whose xName matches, then inserts the first list entry that passes the same
        /// test.
        /// </summary>
        public static void UpLoadByTypeAndName(SqlConnection DBConn, string xTypeId, string xName)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjReportDef WHERE LEN(xID) = 6 AND LEFT(xID,3) = '" + SqlText(xTypeId) + "' AND xName = '" + SqlText(xName) + "' ", false)) return;

                // Mirrors the SQL WHERE clause, so the entry inserted is the one whose row was
                // just deleted. The Length test runs first so Substring never sees a shorter ID.
                CQBClasses.ReportDef x = mLst.Find(p => p.xID.Length == 6 && p.xID.Substring(0,3) == xTypeId && p.xName == xName);
                if (x == null) return;

                ActualDBUpLoad(DBConn, new List<CQBClasses.ReportDef>()
                {
                    x
                });

                return;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Replaces the whole table with the list: BEGIN, delete all rows, insert in batches, then
        /// COMMIT when both steps succeeded and ROLLBACK otherwise. The statements are sent one at
        /// a time on the same connection, which is what keeps them inside one transaction. An
        /// exception returns false.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                // The && stops at a failed delete, so no insert runs, and the rollback then keeps
                // the previous rows.
                bool xOK = CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjReportDef", false) && ActualDBUpLoad(DBConn, mLst.ToList());
                // The commit or rollback result is not checked; the return value reflects only the
                // delete and the inserts.
                CQSQL.ExeNonQuery(DBConn, xOK ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xOK;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Inserts the given definitions with multi-row INSERT ... VALUES statements of at most 100
        /// rows each. Every row gets the current user ID and one timestamp taken before the loop. A
        /// failing batch clears xOK, but later batches still run, so the result is true only when
        /// every batch succeeded. An empty list sends nothing and returns true.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<CQBClasses.ReportDef> xLst)
        {
            try
            {
                int i = 0;
                int j = 0;
                bool xOK = true;
                // Taken once, so every batch of this call carries the same yyyyMMddHHmmss stamp.
                string xTimeStamp = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                // j counts batches and i is the absolute index. With 250 entries, j=0 covers
                // 0..99, j=1 covers 100..199 and j=2 covers 200..249, then stops at i=250, which
                // also ends the outer loop. With exactly 100 entries, a second pass finds i=100 at
                // once, adds nothing and exits.
                do
                {
                    // Records whether this pass appended any row, so an INSERT with an empty
                    // VALUES list is never sent.
                    bool f = false;

                    // Upload in 100 lot sizes
                    StringBuilder sb = new StringBuilder();
                    for (int k = 0; k < 100; k++)
                    {
                        i = j * 100 + k;
                        if (i >= xLst.Count) break;

                        CQBClasses.ReportDef x = xLst[i];
                        // Each row starts with a comma so the batch can be built without tracking
                        // the first element; Substring(1) below removes the leading comma. The
                        // value order here must match the column list in the INSERT text. Numbers
                        // and booleans go in as quoted ToString text, so booleans arrive as 'True'
                        // or 'False'.
                        sb.Append(",('" + SqlText(x.xID) + "','" + SqlText(x.xName) + "','" + SqlText(x.xPhase) + "','" + SqlText(x.xWF) + "','" + SqlText(x.xItem) + "','" + SqlText(x.xRes) + "','" + SqlText(x.xChOrTime) + "','" + SqlText(x.xInc) +
                                 "','" + SqlText(x.xV1) + "','" + SqlText(x.xV2) + "','" + x.xSeqNo.ToString() + "','" + SqlText(x.xMonth) + "','" + x.xStructure.ToString() + "','" +
                                 x.xClubWF.ToString() + "','" + SqlText(x.xLorQorAmt) + "','" + x.ApplyRPFilter.ToString() + "','" + SqlText(x.RPFieldName) + "','" + SqlText(x.RPFieldValue) + "','" +
                                 SqlText(x.xProcessor) + "','" + SqlText(x.xStrSSID) + "'" + ",'" + CQBClasses.GVar.ConnString.UserID + "','" + xTimeStamp + "')");
                        f = true;
                    }
                    j++;
                    // A pass that starts past the end of the list appends nothing, and this test
                    // then skips the statement.
                    if (f)
                    {
                        // xStrSSID is written to the xStrSS column, the same mapping
                        // ActualDBDownLoad reads back. xCumulative is not in this column list.
                        string str = "INSERT INTO dbo.PTM_PrjReportDef (xID,xName,xPhase,xWF,xItem,xRes,xChOrTime,xInc,xV1,xV2,xSeqNo,xMonth,xStructure,xClubWF,xLorQorAmt" +
                            ",ApplyRPFilter,RPFieldName,RPFieldValue,xProcessor,xStrSS,xUserId,xTimeStamp) VALUES" + sb.ToString().Substring(1);
                        // A failed batch does not stop the loop; only the final result reports it.
                        if (!CQSQL.ExeNonQuery(DBConn, str, false)) xOK = false;
                    }
                    

                } while (i < xLst.Count);
                return xOK;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Turns every row of an open reader into a ReportDef and trims all text columns. Integer
        /// and boolean columns go through TryParse, so unparsable values become 0 or false instead
        /// of failing. Any exception discards the rows read so far and returns an empty list, which
        /// DownLoad treats like an empty table.
        /// </summary>
        public static List<CQBClasses.ReportDef> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<CQBClasses.ReportDef> xLst = new List<CQBClasses.ReportDef>();
                while (oReader.Read())
                {
                    CQBClasses.ReportDef x = new CQBClasses.ReportDef();
                    // ToString on a DBNull value gives an empty string, so NULL text columns load
                    // as "".
                    x.xID = oReader["xID"].ToString().Trim();
                    x.xName = oReader["xName"].ToString().Trim();
                    x.xPhase = oReader["xPhase"].ToString().Trim();
                    x.xWF = oReader["xWF"].ToString().Trim();
                    x.xItem = oReader["xItem"].ToString().Trim();
                    x.xRes = oReader["xRes"].ToString().Trim();
                    x.xProcessor = oReader["xProcessor"].ToString().Trim();
                    x.xChOrTime = oReader["xChOrTime"].ToString().Trim();
                    x.xStrSSID = oReader["xStrSS"].ToString().Trim();
                    x.xMonth = oReader["xMonth"].ToString().Trim();
                    x.xInc = oReader["xInc"].ToString().Trim();
                    x.xV1 = oReader["xV1"].ToString().Trim();
                    // For a three-character type, xV1 holds the label shown next to the type in
                    // the tree. The values "-9999", empty and "-" fall back to the type name, so
                    // xPopReportTypes shows no extra label for them. Six- and nine-character
                    // entries keep xV1 as stored.
                    if (x.xID.Length == 3)
                    {
                        if (x.xV1 == "-9999" || x.xV1 == "" || x.xV1 == "-")
                        {
                            x.xV1 = x.xName;
                        }
                        else
                        {
                            x.xV1 = oReader["xV1"].ToString().Trim();

                        }
                    }
                    else
                    {
                        x.xV1 = oReader["xV1"].ToString().Trim();
                    }
                    x.xV2 = oReader["xV2"].ToString().Trim();
                    // TryParse leaves 0 on failure. A bit column reads back as "True" or "False",
                    // which bool.TryParse accepts.
                    int.TryParse(oReader["xSeqNo"].ToString(), out int xSeqNo);
                    x.xSeqNo = xSeqNo;
                    bool.TryParse(oReader["xStructure"].ToString(), out bool xStructure);
                    x.xStructure = xStructure;
                    bool.TryParse(oReader["xClubWF"].ToString(), out bool xClubWF);
                    x.xClubWF = xClubWF;
                    x.xLorQorAmt = oReader["xLorQorAmt"].ToString().Trim();

                    bool.TryParse(oReader["ApplyRPFilter"].ToString(), out bool xApplyRPFilter);
                    x.ApplyRPFilter = xApplyRPFilter;
                    x.RPFieldName = oReader["RPFieldName"].ToString().Trim();
                    x.RPFieldValue = oReader["RPFieldValue"].ToString().Trim();

                    xLst.Add(x);
                }
                return xLst;
            }
            catch
            {
                return new List<CQBClasses.ReportDef>();
            }
        }
        /// <summary>
        /// Reloads the list from the table. The using block disposes the reader before
        /// xChkDefaultDefaultGroup runs, so the seeding writes do not compete with an open reader
        /// on the same connection. When no rows come back, whether from an empty table or a failed
        /// read, the default report types are added and uploaded one by one.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // Empties the old list object before the new one replaces it below.
                mLst.Clear();

                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjReportDef", DBConn);
                oCmd.CommandType = CommandType.Text;
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(oReader);
                }

                // A count of zero covers both an empty table and a failed read, since
                // ActualDBDownLoad returns an empty list on error.
                if (mLst.Count == 0)
                {
                    xChkDefaultDefaultGroup(DBConn);
                }
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Copies back every row of dbo.xDel_PTM_PrjReportDef whose DelTimeStamp equals the given
        /// value, using one INSERT ... SELECT. Only the table changes, so DownLoad has to run
        /// afterwards for the list to see the restored rows. Unlike the batch insert, this column
        /// list includes xCumulative.
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                string xSQL = "INSERT INTO dbo.PTM_PrjReportDef(xID, xName, xPhase, xWF, xItem, xRes, xChOrTime, xInc, xV1, xV2, xSeqNo, xCumulative, xStructure" +
                    ", xClubWF, xLorQorAmt, ApplyRPFilter, RPFieldName, RPFieldValue, xProcessor, xStrSS, xUserId, xTimeStamp)" +
                    "SELECT xID, xName, xPhase, xWF, xItem, xRes, xChOrTime, xInc, xV1, xV2, xSeqNo, xCumulative, xStructure, xClubWF, xLorQorAmt" +
                    ", ApplyRPFilter, RPFieldName, RPFieldValue, xProcessor, xStrSS, xUserId, xTimeStamp FROM dbo.xDel_PTM_PrjReportDef" +
                    " WHERE DelTimeStamp = '" + SqlText(xDelTimeStamp) + "'";

                return CQSQL.ExeNonQuery(DBConn, xSQL, false);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the next sequence number across the whole list, all levels together. With
        /// sequence numbers 3, 7 and 12 present it returns 13, and an empty list gives 1. Gaps left
        /// by deletions are never reused.
        /// </summary>
        private static int xGetNewSeqNo()
        {
            if (mLst.Count == 0) return 1;

            List<CQBClasses.ReportDef> xLst = mLst.OrderByDescending(p => p.xSeqNo).ToList();
            if (xLst.Count == 0) return 1;
            return xLst[0].xSeqNo + 1;
        }

        /// <summary>
        /// Report types only, in display order.
        /// </summary>
        public static List<CQBClasses.ReportDef> xGetList3()
        {
            return mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
        }
        /// <summary>
        /// Reports of one type, found by the first three characters of their six-character ID, in
        /// display order.
        /// </summary>
        public static List<CQBClasses.ReportDef> xGetList6(string xID3)
        {
            return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderBy(p => p.xSeqNo).ToList();
        }
        /// <summary>
        /// Nine-character entries under any report of the given type. They are ordered by ID, so
        /// entries group under their six-character parent, and sequence number only breaks ties
        /// between equal IDs.
        /// </summary>
        public static List<CQBClasses.ReportDef> xGetList9From3(string xID3)
        {
            return mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 3) == xID3).OrderBy(p => p.xID).ThenBy(p => p.xSeqNo).ToList();
        }
        /// <summary>
        /// Returns the next free report ID of a type: the highest six-character ID plus one, or the
        /// type followed by "101" for the first report. With "103101" and "103105" present,
        /// descending string order puts "103105" first, Convert.ToInt32 gives 103105, and the
        /// result is "103106". String order matches numeric order here because every compared ID
        /// has six characters. The list is not changed, so two calls before an add return the same
        /// ID.
        /// </summary>
        public static string xGetNewID6(string xID)
        {
            List<CQBClasses.ReportDef> xList = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID)
                .OrderByDescending(p => p.xID).ToList();
            if (xList.Count == 0)
            {
                return xID + "101";
            }
            else
            {
                return Convert.ToString(Convert.ToInt32(xList[0].xID) + 1);
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes made through it affect every method here.
        /// </summary>
        public static List<CQBClasses.ReportDef> GetList()
        {
            return mLst;
        }




        /// <summary>
        /// Finds a definition by its three-character type prefix and an exact, case-sensitive name,
        /// and returns its ID. "-" is returned for an empty list, no match, or an exception.
        /// </summary>
        public static string xGetIDFromName(string xName, string xType)
        {
            try
            {
                if (mLst.Count == 0) return "-";
                CQBClasses.ReportDef xDef = mLst.Find(p => p.xID.Substring(0, 3) == xType && p.xName == xName);
                if (xDef == null) return "-";
                return xDef.xID;
            }
            catch
            {
                return "-";
            }
        }
        /// <summary>
        /// Finds a definition by exact ID and returns its name, or "-" when the list is empty or
        /// nothing matches.
        /// </summary>
        public static string xGetNameFromID(string xID)
        {
            try
            {
                if (mLst.Count == 0) return "-";
                CQBClasses.ReportDef xDef = mLst.Find(p => p.xID == xID);
                if (xDef == null) return "-";
                return xDef.xName;
            }
            catch
            {
                return "-";
            }

        }

        /// <summary>
        /// Returns the cached instance itself, so changes to the result change the cached
        /// definition. Null means not found, while an exception yields a blank new ReportDef
        /// instead.
        /// </summary>
        public static CQBClasses.ReportDef xGetByID(string xID)
        {
            try
            {
                if (mLst.Count == 0) return null;
                CQBClasses.ReportDef xDef = mLst.Find(p => p.xID == xID);
                if (xDef == null) return null;
                return xDef;

            }
            catch
            {
                return new CQBClasses.ReportDef();
            }
        }

        /// <summary>
        /// When the result is false, the out value is the null that Find returned. Only after an
        /// exception is it still the blank object created first. Callers should test the bool, not
        /// the reference.
        /// </summary>
        public static bool xGetByID(string xID, out CQBClasses.ReportDef xReportDef)
        {
            xReportDef = new CQBClasses.ReportDef();

            try
            {
                xReportDef = mLst.Find(p => p.xID == xID);
                if (xReportDef == null) return false;
                return true;

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Uses the same match as xGetIDFromName but returns the definition itself: null for no
        /// match or an empty list, and a blank ReportDef on an exception.
        /// </summary>
        public static CQBClasses.ReportDef xGetFromName(string xName, string xType)
        {
            try
            {
                if (mLst.Count == 0) return null;
                return mLst.Find(p => p.xID.Substring(0, 3) == xType && p.xName == xName);
            }
            catch
            {
                return new CQBClasses.ReportDef();
            }
        }




        /// <summary>
        /// Delete handler for the tree. It refuses an empty selection and root (type) nodes, asks
        /// for confirmation, deletes the table row named by the node key, then removes the matching
        /// list entry and rebuilds the tree. The list changes only after the database delete
        /// reports success, so both stay in step when it fails.
        /// </summary>
        public static void xDeleteClick1(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Please selete the report type." ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                DialogResult res = MessageBox.Show("Delete, Are you sure ? ",CQBClasses.GVar.PTM.Prj.Caption,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Only an explicit No cancels; closing the box any other way is not possible with
                // YesNo buttons.
                if (res == DialogResult.No) return;

                // Node keys are definition IDs, set by xPopReportTypes.
                string xID = TV.SelectedNode.Name;
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjReportDef WHERE xID = '" + SqlText(xID) + "' ", false)) return;

                mLst.RemoveAll(p => p.xID == xID);

                // The first character of the ID selects which group of types the tree shows, so
                // the rebuild keeps the same view. The type node is then found by its
                // three-character key and expanded again.
                string xID3 = xID.Substring(0, 1);
                xPopReportTypes(DBConn, TV, xID3);
                TV.Nodes[xID.Substring(0, 3)].Expand();

                return;

            }
            catch
            {
            }
        }
        /// <summary>
        /// Removes every definition whose xRes equals the value exactly, first in the table and
        /// then, only if that succeeded, in the list.
        /// </summary>
        public static void xDelAllForResID9(SqlConnection DBConn, string xResID)
        {
            if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjReportDef WHERE xRes = '" + SqlText(xResID) + "' ", false)) return;
            mLst.RemoveAll(p => p.xRes == xResID);
        }
        /// <summary>
        /// Prefix variant that matches the first six characters of xRes. The Length test keeps
        /// Substring from throwing on shorter values such as "-", which SQL's LEFT handles on its
        /// own.
        /// </summary>
        public static void xDelAllForResID6(SqlConnection DBConn, string xResID)
        {
            if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjReportDef WHERE LEFT(xRes,6) = '" + SqlText(xResID) + "' ", false)) return;
            mLst.RemoveAll(p => p.xRes.Length >= 6 && p.xRes.Substring(0,6) == xResID);
        }
        /// <summary>
        /// Removes every definition whose xItem equals the value, database first and list only
        /// after success.
        /// </summary>
        public static void xDelAllForItemID(SqlConnection DBConn, string xItemID)
        {
            if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjReportDef WHERE xItem = '" + SqlText(xItemID) + "' ", false)) return;
            mLst.RemoveAll(p => p.xItem == xItemID);
        }
        /// <summary>
        /// Removes every definition whose xPhase equals the value, database first and list only
        /// after success.
        /// </summary>
        public static void xDelAllForPhaseID(SqlConnection DBConn, string xPhaseID)
        {
            if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjReportDef WHERE xPhase = '" + SqlText(xPhaseID) + "' ", false)) return;
            mLst.RemoveAll(p => p.xPhase == xPhaseID);
        }

        /// <summary>
        /// Reloads the lookup tables and the report definitions, then drops every definition whose
        /// type, phase, work front, item or resource reference no longer resolves. Each dropped
        /// definition is written to the worksheet with a remark, and UpLoad finally replaces the
        /// table with what is left. Each check runs on the list already pruned by earlier checks,
        /// so a definition is logged at most once, under the first check that rejects it. An
        /// exception stops the run before UpLoad, leaving the table unchanged while the list may
        /// already be pruned.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                // The sheet is emptied first because PopInValidRepDef appends below the last used
                // row, and old content would push the new rows down.
                xWS.GetUsedRange().Clear();

                // This is the header row. Columns 13 (Cumulative) and 16 (ClubActivity) only get
                // headers; PopInValidRepDef leaves them empty.
                CellRange r = xWS.Range.FromLTRB(0, 0, 24, 0);
                r[0].Value = "ID";
                r[1].Value = "Name";
                r[2].Value = "Phase";
                r[3].Value = "WF";
                r[4].Value = "Item";
                r[5].Value = "Res";
                r[6].Value = "Processor";
                r[7].Value = "StrSS";
                r[8].Value = "ChOrTime";
                r[9].Value = "Inc";
                r[10].Value = "V1";
                r[11].Value = "V2";
                r[12].Value = "SeqNo";
                r[13].Value = "Cumulative";
                r[14].Value = "Structure";

                r[15].Value = "ClubWF";
                r[16].Value = "ClubActivity";

                r[17].Value = "LorQorAmt";

                r[18].Value = "ApplyRPFilter";
                r[19].Value = "RPFieldName";
                r[20].Value = "RPFieldValue";

                r[21].Value = "Remark";

                /// Download codes

                Resources.DownLoad(dbConn);
                // The lookup tables are refreshed before DownLoad, so every check below compares
                // against current IDs and subset names.
                Phases.DownLoad(dbConn);
                WorkFronts.DownLoadAllAln(dbConn);
                Resources.DownLoad(dbConn);
                SSs.DownLoad(dbConn);
                DownLoad(dbConn);

                // First check: six-character reports whose three-character type prefix is no
                // longer present as a type entry.
                List<string> xLst3 = mLst.FindAll(p => p.xID.Length == 3).Select(p => p.xID).ToList();
                List<CQBClasses.ReportDef> xLst_InvalidDefs = mLst.FindAll(p => p.xID.Length == 6 && !xLst3.Contains(p.xID.Substring(0, 3)));
                PopInValidRepDef(xWS, xLst_InvalidDefs, "Invalid RepDef");
                // Each pair of lines uses the same predicate for FindAll and RemoveAll, so what is
                // logged is exactly what is removed.
                mLst.RemoveAll(p => p.xID.Length == 6 && !xLst3.Contains(p.xID.Substring(0, 3)));

                xLst_InvalidDefs = new List<CQBClasses.ReportDef>();
                double xTemp = 0;
                List<string> xLstPhases = Phases.xGetList6().Select(p => p.xID).ToList();
                // Values that parse as a number are treated as direct phase IDs and must be among
                // the phase IDs. Non-numeric values are left to the subset check below. xTemp only
                // receives the discarded parse result.
                xLst_InvalidDefs = mLst.FindAll(p => double.TryParse(p.xPhase, out xTemp) && !xLstPhases.Contains(p.xPhase));
                PopInValidRepDef(xWS, xLst_InvalidDefs, "Invalid Phases");
                mLst.RemoveAll(p => double.TryParse(p.xPhase, out xTemp) && !xLstPhases.Contains(p.xPhase));

                xLst_InvalidDefs = new List<CQBClasses.ReportDef>();
                List<string> xLstPhaseSS = SSs.xGetLstSSNames("Phase");
                // Non-numeric phase values other than "All" must name a phase subset.
                xLst_InvalidDefs = mLst.FindAll(p => p.xPhase != "All" && !double.TryParse(p.xPhase, out xTemp) && !xLstPhaseSS.Contains(p.xPhase));
                PopInValidRepDef(xWS, xLst_InvalidDefs, "Invalid Subsets");
                mLst.RemoveAll(p => p.xPhase != "All" && !double.TryParse(p.xPhase, out xTemp) && !xLstPhaseSS.Contains(p.xPhase));


                xLst_InvalidDefs = new List<CQBClasses.ReportDef>();
                // Applies the same numeric/subset split to work fronts, using the IDs from
                // WorkFronts.xGetList9ByType("0").
                List<string> xLstWF = WorkFronts.xGetList9ByType("0").Select(p=>p.xID).ToList();
                xLst_InvalidDefs = mLst.FindAll(p => double.TryParse(p.xWF, out xTemp) && !xLstWF.Contains(p.xWF));
                PopInValidRepDef(xWS, xLst_InvalidDefs, "Invalid WorkFronts");
                mLst.RemoveAll(p => double.TryParse(p.xWF, out xTemp) && !xLstWF.Contains(p.xWF));

                xLst_InvalidDefs = new List<CQBClasses.ReportDef>();
                List<string> xLstWFSS = SSs.xGetLstSSNames("WF");
                xLst_InvalidDefs = mLst.FindAll(p => p.xWF != "All" && !double.TryParse(p.xWF, out xTemp) && !xLstWFSS.Contains(p.xWF));
                PopInValidRepDef(xWS, xLst_InvalidDefs, "Invalid SubSets");
                mLst.RemoveAll(p => p.xWF != "All" && !double.TryParse(p.xWF, out xTemp) && !xLstWFSS.Contains(p.xWF));


                xLst_InvalidDefs = new List<CQBClasses.ReportDef>();
                // Numeric item values must be among the IDs returned by Resources.xGetList9.
                List<string> xLstItem = Resources.xGetList9().Select(p => p.xID).ToList();
                xLst_InvalidDefs = mLst.FindAll(p => double.TryParse(p.xItem, out xTemp) && !xLstItem.Contains(p.xItem));
                PopInValidRepDef(xWS, xLst_InvalidDefs, "Invalid Items");
                mLst.RemoveAll(p => double.TryParse(p.xItem, out xTemp) && !xLstItem.Contains(p.xItem));

                xLst_InvalidDefs = new List<CQBClasses.ReportDef>();
                List<string> xLstItemSS = SSs.xGetLstSSNames("Item");
                // Non-numeric item values must name an item subset. The condition also requires
                // xPhase to be other than "All".
                xLst_InvalidDefs = mLst.FindAll(p => p.xPhase != "All" && !double.TryParse(p.xItem, out xTemp) && !xLstItemSS.Contains(p.xItem));
                PopInValidRepDef(xWS, xLst_InvalidDefs, "Invalid Subset");
                mLst.RemoveAll(p => p.xPhase != "All" && !double.TryParse(p.xItem, out xTemp) && !xLstItemSS.Contains(p.xItem));


                // Resource
                xLst_InvalidDefs = new List<CQBClasses.ReportDef>();
                // Resource check for every type except "114". "-" means no resource and is
                // skipped, and numeric values must be resource IDs.
                List<string> xLstRes = Resources.xGetList9().Select(p => p.xID).ToList();
                xLst_InvalidDefs = mLst.FindAll(p => p.xID.Substring(0, 3) != "114" && p.xRes != "-" && double.TryParse(p.xRes, out xTemp) && !xLstRes.Contains(p.xRes));
                PopInValidRepDef(xWS, xLst_InvalidDefs, "Invalid Resources");
                mLst.RemoveAll(p => p.xID.Substring(0, 3) != "114" && p.xRes != "-" && double.TryParse(p.xRes, out xTemp) && !xLstRes.Contains(p.xRes));

                xLst_InvalidDefs = new List<CQBClasses.ReportDef>();
                List<string> xLstResSS = SSs.xGetLstSSNames("Resource");
                // Non-numeric resource values other than "-" and "All" must name a resource
                // subset.
                xLst_InvalidDefs = mLst.FindAll(p => p.xID.Substring(0, 3) != "114" && p.xRes != "-" && p.xRes != "All" && !double.TryParse(p.xRes, out xTemp) && !xLstResSS.Contains(p.xRes));
                PopInValidRepDef(xWS, xLst_InvalidDefs, "Invalid Subset");
                mLst.RemoveAll(p => p.xID.Substring(0, 3) != "114" && p.xRes != "-" && p.xRes != "All" && !double.TryParse(p.xRes, out xTemp) && !xLstResSS.Contains(p.xRes));




                // Resource
                xLst_InvalidDefs = new List<CQBClasses.ReportDef>();
                // Type "114" keeps a phase reference in xRes. It is checked against the phase IDs
                // here and against the phase subset names gathered earlier below.
                xLst_InvalidDefs = mLst.FindAll(p => p.xID.Substring(0, 3) == "114" && p.xRes != "-" && double.TryParse(p.xRes, out xTemp) && !xLstPhases.Contains(p.xRes));
                PopInValidRepDef(xWS, xLst_InvalidDefs, "Invalid RepDef");
                mLst.RemoveAll(p => p.xID.Substring(0, 3) == "114" && p.xRes != "-" && double.TryParse(p.xRes, out xTemp) && !xLstPhases.Contains(p.xRes));

                xLst_InvalidDefs = new List<CQBClasses.ReportDef>();
                xLst_InvalidDefs = mLst.FindAll(p => p.xID.Substring(0, 3) == "114" && p.xRes != "-" && p.xRes != "All" && !double.TryParse(p.xRes, out xTemp) && !xLstPhaseSS.Contains(p.xRes));
                PopInValidRepDef(xWS, xLst_InvalidDefs, "Invalid RepDef");
                mLst.RemoveAll(p => p.xID.Substring(0, 3) == "114" && p.xRes != "-" && p.xRes != "All" && !double.TryParse(p.xRes, out xTemp) && !xLstPhaseSS.Contains(p.xRes));

                // Writes the pruned list back as one transactional full replacement.
                UpLoad(dbConn);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Rebuilds the tree for one group of types, chosen by the first character of the type ID.
        /// Each type becomes a root in sequence order, its six-character reports go under it, and
        /// nine-character entries go under those. Node keys are the IDs, which other methods use to
        /// find nodes through TV.Nodes[id]. Missing default types are added and uploaded before the
        /// tree is built.
        /// </summary>
        public static void xPopReportTypes(SqlConnection DBConn, TreeView TV, string xType)
        {
            try
            {
                TV.Nodes.Clear();
                // Clear runs before BeginUpdate; the finally block calls EndUpdate to balance
                // BeginUpdate even when building fails.
                TV.BeginUpdate();

                xChkDefaultDefaultGroup(DBConn);

                // The filter on the first character keeps only the types of the requested group,
                // e.g. "1" for types "101" to "141".
                List<CQBClasses.ReportDef> xLst3 = mLst.FindAll(p => p.xID.Length == 3 && p.xID.Substring(0, 1) == xType).OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLst3.Count; i++)
                {
                    ToolTip Tooltip1 = new ToolTip();

                    string xText = xLst3[i].xName;
                    // The group label is shown in parentheses when it differs from the type name,
                    // e.g. name "Item Quantity" with xV1 "Monthly" shows "Item Quantity ( Monthly
                    // )". Labels that ActualDBDownLoad or xUpDateGRPName set back to the name show
                    // the bare name.
                    if (xLst3[i].xName != xLst3[i].xV1)
                    {
                        xText = xText + " ( " + xLst3[i].xV1 + " )";

                    }

                    // The key is the ID, so nodes can be found later by ID rather than by
                    // position.
                    TV.Nodes.Add(xLst3[i].xID, xText);

                    // TV.Nodes[i] is the root just added: the tree was cleared and roots are added
                    // in xLst3 order, so index i matches.
                    List<CQBClasses.ReportDef> xLst6 = mLst.FindAll(p => p.xID.Substring(0, 3) == xLst3[i].xID & p.xID.Length == 6).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TV.Nodes[i].Nodes.Add(xLst6[j].xID, xLst6[j].xName);

                        // Nine-character entries are matched to a report by their first six
                        // characters; the Length test runs first so Substring never sees a shorter
                        // ID.
                        List<CQBClasses.ReportDef> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            TV.Nodes[i].Nodes[j].Nodes.Add(xLst9[k].xID, xLst9[k].xName);
                        }
                    }

                }

            }
            catch
            {
            }
            finally
            {
                TV.EndUpdate();
            }
        }

        /// <summary>
        /// Copies the selected report into the editor controls and ignores type nodes
        /// (three-character keys). Stored values carry an "SI" or "SS" prefix, and the Pop helpers
        /// turn them back into display names. A label stays unchanged when its value cannot be
        /// resolved.
        /// </summary>
        public static void xPopInRev(TreeView TV, TextBox txtName, Label lblPhase, Label lblWF, Label lblItem, Label lblRes, Label lblRP, ComboBox cmbMonth,
            RadioButton RbtCh, RadioButton RbtTime, ComboBox cmbInc, RadioButton rbtStructure, RadioButton rbtRoad,
            CheckBox chkClubWF, RadioButton rbtQ, RadioButton rbtL, RadioButton rbtA )
        {
            try
            {
                if (TV.SelectedNode == null) return;
                if (TV.SelectedNode.Name.Length == 3) return;

                // The type prefix decides below how xRes is read and whether the month combo is
                // filled.
                string xID3 = TV.SelectedNode.Name.Substring(0, 3);
                CQBClasses.ReportDef xDef = xGetByID(TV.SelectedNode.Name);
                if (xDef == null) return;

                txtName.Text = xDef.xName;

                PopPhase(xDef.xPhase, lblPhase);
                PopWF(xDef.xWF, lblWF);
                PopItem(xDef.xItem, lblItem);
                PopProcessor(xDef.xProcessor, lblRP);

                PopWCMonth(xDef, cmbMonth);

                // For these types, xRes holds a phase reference and is shown the way the phase is
                // shown. For the others it is a resource ("SI" prefix) or a subset shown with
                // "SS:" in front. A value of two characters or fewer, such as "-", leaves the
                // label unchanged.
                if (xID3 == "103" || xID3 == "104" || xID3 == "105" || xID3 == "106" || xID3 == "107" | xID3 == "151")
                {
                    PopPhase(xDef.xRes, lblRes);
                }
                else
                {
                    if (xDef.xRes.Length > 2)
                    {
                        if (xDef.xRes.Substring(0, 2) == "SI")
                        {
                            lblRes.Text = Resources.xGetNameFromID(xDef.xRes.Substring(2));
                        }
                        else
                        {
                            lblRes.Text = "SS:" + SSs.GetNameFromID(xDef.xRes.Substring(2));
                        }

                    }
                }

                // Any value other than "Ch" selects the time option, so "-" and empty show as
                // time.
                if (xDef.xChOrTime == "Ch")
                {
                    RbtCh.Checked = true;
                }
                else
                {
                    RbtTime.Checked = true;
                }
                cmbInc.Text = xDef.xInc;
                // The club and structure controls are always overwritten, unlike the labels, which
                // can keep old text.
                chkClubWF.Checked = xDef.xClubWF;

                if (xDef.xStructure)
                {
                    rbtStructure.Checked = true;
                }
                else
                {
                    rbtRoad.Checked = true;

                }


                // Exactly one option is set for "L", "A" or "Q"; any other value leaves all three
                // buttons as they were.
                if (xDef.xLorQorAmt == "L")
                {
                    rbtL.Checked = true;
                    rbtA.Checked = false;
                    rbtQ.Checked = false;
                }
                else if (xDef.xLorQorAmt == "A")
                {
                    rbtA.Checked = true;
                    rbtL.Checked = false;
                    rbtQ.Checked = false;
                }
                else if (xDef.xLorQorAmt == "Q")
                {
                    rbtQ.Checked = true;
                    rbtA.Checked = false;
                    rbtL.Checked = false;
                }



            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns a stored phase code into label text. "SI" plus an ID gives the phase name; any
        /// other two-character prefix is treated as a subset ID and shown as "SS:" plus the subset
        /// name. The label is written only when the lookup succeeds. A value shorter than two
        /// characters, such as "-", throws in Substring and is swallowed, leaving the label
        /// unchanged.
        /// </summary>
        private static void PopPhase(string xName, Label lbl)
        {
            try
			{
				string xPhase = "";

                if (xName.Substring(0, 2) == "SI")
                {
                    bool found = Phases.xGetNameFromID(xName.Substring(2), out xPhase);
                    if (!found) return;
                }
                else
                {
                    bool found = SSs.GetNameFromID(xName.Substring(2), out xPhase);
                    if (!found) return;
                    xPhase = "SS:"+xPhase;
                }
                lbl.Text = xPhase;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same scheme as PopPhase, with work-front names for "SI" codes.
        /// </summary>
        private static void PopWF(string xName, Label lbl)
        {
            try
			{
				string xWF = "";

                if (xName.Substring(0, 2) == "SI")
                {
                    bool found = WorkFronts.xGetNameFromID(xName.Substring(2), out xWF);
                    if (!found) return;
                }
                else
                {
                    bool found = SSs.GetNameFromID(xName.Substring(2), out xWF);
                    if (!found) return;
                    xWF = "SS:" + xWF;
                }
                lbl.Text = xWF;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same scheme as PopPhase; "SI" codes are item IDs looked up in Resources.
        /// </summary>
        private static void PopItem(string xName, Label lbl)
        {
            try
			{
				string xItem = "";

                if (xName.Substring(0, 2) == "SI")
                {
                    bool found = Resources.xGetNameFromID(xName.Substring(2), out xItem);
                    if (!found) return;
                }
                else
                {
                    bool found = SSs.GetNameFromID(xName.Substring(2), out xItem);
                    if (!found) return;
                    xItem = "SS:" + xItem;
                }
                lbl.Text = xItem;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same scheme as PopPhase; "SI" codes are looked up in Processors.
        /// </summary>
        private static void PopProcessor(string xName, Label lbl)
        {
            try
			{
				string xItem = "";

                if (xName.Substring(0, 2) == "SI")
                {
                    bool found = Processors.xGetNameFromID(xName.Substring(2), out xItem);
                    if (!found) return;
                }
                else
                {
                    bool found = SSs.GetNameFromID(xName.Substring(2), out xItem);
                    if (!found) return;
                    xItem = "SS:" + xItem;
                }
                lbl.Text = xItem;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only types 103 to 107 keep a month. The combo holds KeyValuePair items keyed by the
        /// stored month. An unknown month clears the selection.
        /// </summary>
        private static void PopWCMonth(CQBClasses.ReportDef xDef, ComboBox cmb)
        {
            try
            {
                List<string> xLst = "103,104,105,106,107".Split(',').ToList();
                if (!xLst.Contains(xDef.xID.Substring(0, 3))) return;

                string xStr = CalenderDays.DBDateToDashMonth(xDef.xMonth);


                if (!CalenderDays.xMonthExists(xDef.xMonth))
                {
                    cmb.SelectedIndex = -1;
                    return;
                }
                // Selecting a freshly built pair works because KeyValuePair compares key and
                // value, so the display text from DBDateToDashMonth must equal the text used when
                // the combo was filled.
                cmb.SelectedItem = new KeyValuePair<string, string>(xDef.xMonth, xStr);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same scheme as PopPhase; "SI" codes are structure IDs looked up with
        /// Structures.GetNameByID.
        /// </summary>
        private static void PopSTR(string xName, Label lbl)
        {
            try
			{
				string xSTR = "";

                if (xName.Substring(0, 2) == "SI")
                {
                    bool found = Structures.GetNameByID(xName.Substring(2), out xSTR);
                    if (!found) return;
                }
                else
                {
                    bool found = SSs.GetNameFromID(xName.Substring(2), out xSTR);
                    if (!found) return;
                    xSTR = "SS:" + xSTR;
                }
                lbl.Text = xSTR;
            }
            catch
            {
            }
        }


        /// <summary>
        /// Appends one worksheet row per definition below the last used row, so successive calls
        /// stack their blocks. Column positions match the header written in xDelGarbage, and the
        /// remark goes in column 21.
        /// </summary>
        private static void PopInValidRepDef(Worksheet xWS, List<CQBClasses.ReportDef> xLst, string xRemark)
        {
            try
            {
   
                // The header written first keeps row 0 in use, so the first block starts at row 1.
                int j = xWS.GetUsedRange().BottomRowIndex + 1;

                for (int i = 0; i < xLst.Count; i++)
                {
                    CellRange r = xWS.Range.FromLTRB(0, j + i, 24, j + i);

                    r[0].Value = xLst[i].xID;
                    r[1].Value = xLst[i].xName;

                    r[2].Value = xLst[i].xPhase;
                    r[3].Value = xLst[i].xWF;
                    r[4].Value = xLst[i].xItem;

                    r[5].Value = xLst[i].xRes;
                    r[6].Value = xLst[i].xProcessor;
                    r[7].Value = xLst[i].xStrSSID;

                    r[8].Value = xLst[i].xChOrTime;
                    r[9].Value = xLst[i].xInc;
                    r[10].Value = xLst[i].xV1;

                    r[11].Value = xLst[i].xV2;
                    r[12].Value = xLst[i].xSeqNo;

                    r[14].Value = xLst[i].xStructure;
                    r[15].Value = xLst[i].xClubWF;

                    r[17].Value = xLst[i].xLorQorAmt;
                    r[18].Value = xLst[i].ApplyRPFilter;
                    r[19].Value = xLst[i].RPFieldName;
                    r[20].Value = xLst[i].RPFieldValue;

                    r[21].Value = xRemark;
                }
            }
            catch
            {
            }
        }
        

        #region Validations
        /// <summary>
        /// Checks the form for a new report. The name must be non-empty and must differ, ignoring
        /// case, from the name of every definition at any level, types included. The work-front and
        /// item labels must be filled. Each failure shows its own message and returns false.
        /// </summary>
        public static bool xValidation1(TextBox txtName, Label lblPhase, Label lblWF, Label lblItem)
        {

            string xName = txtName.Text.Trim();
            if (string.IsNullOrEmpty(xName))
            {
                MessageBox.Show("Invalid Report " ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (mLst.OrderBy(p => p.xSeqNo).ToList().FindAll(p => p.xName.ToLower() == xName.ToLower()).Count > 0)
            {
                MessageBox.Show("Report Name already exists",CQBClasses.GVar.PTM.Prj.Caption,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (lblWF.Text == "")
            {
                MessageBox.Show("Please select Work Front " ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (lblItem.Text == "")
            {
                MessageBox.Show("Please select Item " ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Checks the form for an edit. It works like xValidation1, except that the name must be
        /// unique only within the same type, and the edited report itself is skipped. It expects a
        /// selected node whose key has at least three characters.
        /// </summary>
        public static bool xValidationUpdate(TreeView TV, TextBox txtName, Label lblPhase, Label lblWF, Label lblItem)
        {

            string xName = txtName.Text.Trim();
            if (string.IsNullOrEmpty(xName))
            {
                MessageBox.Show("Invalid Report " ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string xID6 = TV.SelectedNode.Name;

            // Keeping the report's current name passes, because the entry with the same ID is
            // excluded.
            if (mLst.Exists(p => p.xID.Substring(0, 3) == xID6.Substring(0, 3) && p.xID != xID6 && p.xName.ToLower() == xName.ToLower()))
            {
                MessageBox.Show("Report Name already exists" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (lblWF.Text == "")
            {
                MessageBox.Show("Please select Work Front " ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (lblItem.Text == "")
            {
                MessageBox.Show("Please select Item " ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Replaces the cached list with the given definitions. With a null connection only memory
        /// changes; otherwise UpLoad fully replaces the table.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<CQBClasses.ReportDef> xLst)
        {
            mLst.Clear();
            mLst.AddRange(xLst);

            if (DBConn == null) return;
            UpLoad(DBConn);
            // As DownLoad does: a project left without report definitions (a load of data that holds
            // none) gets the report types again.
            if (mLst.Count == 0) xChkDefaultDefaultGroup(DBConn);
        }


        //------------------------------------------------------------ First level
        public static bool xChkDefaultDefaultGroup(SqlConnection DBConn)
        {
            // Adds each fixed report type missing from the list, with its fixed ID, name and
            // sequence number, and writes it at once with UpLoadSingle. Types already present are
            // left untouched, so repeated calls add nothing. Returns false only on an exception.
            try
            {
                if (!mLst.Exists(p => p.xID == "101"))
                {
                    // The entry goes into the list before UpLoadSingle, which inserts whatever the
                    // list holds for the ID.
                    mLst.Add(new CQBClasses.ReportDef("101", "Item Quantity", 1, false));
                    UpLoadSingle(DBConn, "101");
                }
                if (!mLst.Exists(p => p.xID == "102"))
                {
                    mLst.Add(new CQBClasses.ReportDef("102", "Item Design Quantity", 2, false));
                    UpLoadSingle(DBConn, "102");
                }

                if (!mLst.Exists(p => p.xID == "103"))
                {
                    mLst.Add(new CQBClasses.ReportDef("103", "Item Work Complete", 3, false));
                    UpLoadSingle(DBConn, "103");
                }
                if (!mLst.Exists(p => p.xID == "104"))
                {
                    mLst.Add(new CQBClasses.ReportDef("104", "Item Quantity - By Processor", 4, false));
                    UpLoadSingle(DBConn, "104");
                }
                if (!mLst.Exists(p => p.xID == "105"))
                {
                    mLst.Add(new CQBClasses.ReportDef("105", "Item Missing DPR", 5, false));
                    UpLoadSingle(DBConn, "105");
                }
                if (!mLst.Exists(p => p.xID == "106"))
                {
                    mLst.Add(new CQBClasses.ReportDef("106", "Item Work In Progress", 4, false));
                    UpLoadSingle(DBConn, "106");
                }
                if (!mLst.Exists(p => p.xID == "107"))
                {
                    mLst.Add(new CQBClasses.ReportDef("107", "Item Quantity (Sch-G-H)", 11, false));
                    UpLoadSingle(DBConn, "107");
                }

                if (!mLst.Exists(p => p.xID == "111"))
                {
                    mLst.Add(new CQBClasses.ReportDef("111", "Resource Quantity", 6, false));
                    UpLoadSingle(DBConn, "111");
                }
                if (!mLst.Exists(p => p.xID == "113"))
                {
                    mLst.Add(new CQBClasses.ReportDef("113", "Resource Quantity By Items", 7, false));
                    UpLoadSingle(DBConn, "113");
                }

                if (!mLst.Exists(p => p.xID == "141"))
                {
                    mLst.Add(new CQBClasses.ReportDef("141", "Resource vs Item", 8, false));
                    UpLoadSingle(DBConn, "141");
                }
                if (!mLst.Exists(p => p.xID == "121"))
                {
                    mLst.Add(new CQBClasses.ReportDef("121", "Resource Consumption", 12, false));
                    UpLoadSingle(DBConn, "121");
                }
                if (!mLst.Exists(p => p.xID == "131"))
                {
                    mLst.Add(new CQBClasses.ReportDef("131", "Resource Consumption Compare", 13, false));
                    UpLoadSingle(DBConn, "131");
                }
                if (!mLst.Exists(p => p.xID == "132"))
                {
                    mLst.Add(new CQBClasses.ReportDef("132", "Resource Consumption Details", 14, false));
                    UpLoadSingle(DBConn, "132");
                }
                if (!mLst.Exists(p => p.xID == "133"))
                {
                    mLst.Add(new CQBClasses.ReportDef("133", "Resource Consumption vs Item", 15, false));
                    UpLoadSingle(DBConn, "133");
                }
                if (!mLst.Exists(p => p.xID == "135"))
                {
                    mLst.Add(new CQBClasses.ReportDef("135", "Item Actual Cost", 16, false));
                    UpLoadSingle(DBConn, "135");
                }


                return true;
            }
            catch
            {
                return false;
            }
        }



        //------------------------------------------------------------ Add Name
        private static string xAdd(SqlConnection DBConn, string xTypeID, string xName, string xPhase, string xWF, string xItem
            , string xRes, string xProcessor, string xMonth, string xChOrTime, string xInc, bool xStructure, bool xClubWF, string xLorQorAmt, string xSTR)
        {
            // Creates a new six-character report of the given type from codes that are already
            // converted. It gives the report the next free ID and sequence number, sets xV1 and
            // xV2 to "-", adds it to the list and writes its row. Returns the new ID, or "" when
            // anything throws.
            try
            {
                string xID6 = "000000";

                CQBClasses.ReportDef xDef = new CQBClasses.ReportDef();
                // The ID is computed from the current list before the entry is added, so it is not
                // yet taken.
                xID6 = xGetNewID6(xTypeID);
                xDef.xID = xID6;
                xDef.xName = xName;

                xDef.xPhase = xPhase;
                xDef.xWF = xWF;
                xDef.xItem = xItem;

                //Resource for Resourcd etc.
                xDef.xRes = xRes;

                // Processor
                xDef.xProcessor = xProcessor;

                // WC Month
                xDef.xMonth = xMonth;

                xDef.xChOrTime = xChOrTime;
                xDef.xInc = xInc;
                xDef.xStructure = xStructure;
                xDef.xClubWF = xClubWF;
                xDef.xLorQorAmt = xLorQorAmt;
                xDef.xV1 = "-";
                xDef.xV2 = "-";
                xDef.xStrSSID = xSTR;

                // Sequence numbers come from the whole list, so a new report sorts after every
                // existing entry at every level.
                xDef.xSeqNo = xGetNewSeqNo();
                mLst.Add(xDef);

                // The row is written only after the entry is in the list, because UpLoadSingle
                // reads it from there.
                UpLoadSingle(DBConn, xID6);

                return xID6;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Adds a prepared definition under a type unless a report of that type already has the
        /// same name, compared exactly and case-sensitively. It overwrites the object's xID and
        /// xSeqNo, keeps the object itself in the list, and writes it by type and name.
        /// </summary>
        public static bool xSave(SqlConnection DBConn, string xTypeId, CQBClasses.ReportDef xRepDef)
        {
            try
            {
                int j = mLst.FindIndex(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xTypeId && p.xName == xRepDef.xName);
                if (j > -1)
                {
                    MessageBox.Show("Report Already Exists");
                    return false;
                }

                // Add
                string xID6 = xGetNewID6(xTypeId);
                int xSeqNo6 = xGetNewSeqNo();

                xRepDef.xID = xID6;
                xRepDef.xSeqNo = xSeqNo6;
                mLst.Add(xRepDef);
                // Writing by type and name also deletes any table row of that type with the same
                // name that is not in the list.
                UpLoadByTypeAndName(DBConn, xTypeId, xRepDef.xName);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Builds a report object for the type without adding it to the list or the database. ID
        /// and sequence number come from the current list, so two objects built before either is
        /// added get the same values. Unlike xAddTemp, no month is set.
        /// </summary>
        public static CQBClasses.ReportDef xAddTemp101(string xTypeID, string xName, string xPhase, string xWF, string xItem
            , string xRes, string xChorTime, string xInc, bool xStructure, bool xClubWFs, bool xClubActivity, string xLorQorAmt, string xV1, string xV2, string xStrSS)
        {
            try
            {
                string xID6 = "000";

                CQBClasses.ReportDef xDef = new CQBClasses.ReportDef();
                xID6 = xGetNewID6(xTypeID);
                xDef.xID = xID6;
                xDef.xName = xName;

                xDef.xPhase = xPhase;
                xDef.xWF = xWF;
                xDef.xItem = xItem;

                //Resource for Resourcd etc.
                xDef.xRes = xRes;


                xDef.xChOrTime = xChorTime;
                xDef.xInc = xInc;
                xDef.xStructure = xStructure;
                xDef.xClubWF = xClubWFs;
                xDef.xClubActivity = xClubActivity;
                xDef.xLorQorAmt = xLorQorAmt;
                xDef.xV1 = xV1;
                xDef.xV2 = xV2;
                xDef.xStrSSID = xStrSS;

                xDef.xSeqNo = xGetNewSeqNo();
                

                return xDef;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Like xAddTemp101, but also sets xMonth and sets xMonthlyPlan to "-".
        /// </summary>
        public static CQBClasses.ReportDef xAddTemp(string xTypeID, string xName, string xPhase, string xWF, string xItem
            , string xRes, string xMonth, string xChorTime, string xInc, bool xStructure, bool xClubWFs, bool xClubActivity, string xLorQorAmt, string xV1, string xV2, string xStrSS)
        {
            try
            {
                string xID6 = "000";

                CQBClasses.ReportDef xDef = new CQBClasses.ReportDef();
                xID6 = xGetNewID6(xTypeID);
                xDef.xID = xID6;
                xDef.xName = xName;

                xDef.xPhase = xPhase;
                xDef.xWF = xWF;
                xDef.xItem = xItem;

                //Resource for Resourcd etc.
                xDef.xRes = xRes;

                xDef.xMonth = xMonth;

                xDef.xChOrTime = xChorTime;
                xDef.xInc = xInc;
                xDef.xStructure = xStructure;
                xDef.xClubWF = xClubWFs;
                xDef.xClubActivity = xClubActivity;
                xDef.xLorQorAmt = xLorQorAmt;
                xDef.xV1 = xV1;
                xDef.xV2 = xV2;
                xDef.xStrSSID = xStrSS;

                xDef.xSeqNo = xGetNewSeqNo();
                xDef.xMonthlyPlan = "-";

                return xDef;
            }
            catch
            {
                return null;
            }
        }



        //------------------------------------------------------------ Add Name
        public static bool xAddRptNameClick(SqlConnection DBConn, TreeView TV, TextBox txtName, Label lblPhase, Label lblWF, Label lblItem, Label lblRes, Label lblProcessor, ComboBox cmbMonth,
            RadioButton RbtCh, ComboBox cmbInc, CheckBox chkCumulativeQuantity, RadioButton rbtStructure, CheckBox chkClubWF,
            string xLorQorAmt)
        {
            // Add handler. It validates the form, converts the label texts into stored codes,
            // applies per-type rules, creates the report with xAdd, then rebuilds the tree and
            // selects the new node. Returns false when a check fails or anything throws.
            try
            {
                if (TV.SelectedNode == null) return false;
                string xID3 = TV.SelectedNode.Name.Substring(0, 3);

                if (!xValidation1(txtName, lblPhase, lblWF, lblItem)) return false;

                // Label texts become stored codes: a name gives "SI" plus its ID, "SS:" plus a
                // subset name gives "SS" plus the subset ID, and unresolved text gives "-".
                string xPhase = RevPhase(lblPhase.Text);
                string xWF = RevWF(lblWF.Text);
                string xItem = RevItem(lblItem.Text);
                // These are defaults for fields that only some types fill; types that do not set
                // them store "-".
                string xRes = "-";
                string xInc = "-";
                string xProcessor = RevProcessor(lblProcessor.Text);
                string xMonth = "-";

                string xName = txtName.Text.Trim();

                string xTypeID = TV.SelectedNode.Name.Substring(0, 3);
                // The type prefix decides which extra inputs are required. Most types need an
                // increment, types 103 to 107 take the selected month, and the resource types 111,
                // 113 and 141 need a resource label.
                if(xTypeID == "101")
                {
                    if (!CheckInc(cmbInc, out xInc)) return false;
                }
                else if (xTypeID == "102")
                {
                    if (!CheckInc(cmbInc, out xInc)) return false;

                    // For Design
                    xPhase = "-";
                    // Type 102 stores no phase and no processor.
                    xProcessor = "-";
                }
                else if (xTypeID == "103")
                {
                    if (!CheckInc(cmbInc, out xInc)) return false;
                    if (!CheckWCMonth(cmbMonth, out xMonth)) return false;

                }
                else if (xTypeID == "104")
                {
                    if (!CheckInc(cmbInc, out xInc)) return false;
                    if (!CheckWCMonth(cmbMonth, out xMonth)) return false;

                }
                else if (xTypeID == "105")
                {
                    // Types 105 and 106 keep a phase reference in xRes, read from the resource
                    // label.
                    xRes = RevPhase(lblRes.Text); ;
                    if (!CheckWCMonth(cmbMonth, out xMonth)) return false;

                }
                else if (xTypeID == "106")
                {
                    xRes = RevPhase(lblRes.Text); ;
                    if (!CheckWCMonth(cmbMonth, out xMonth)) return false;

                }

                else if (xTypeID == "107")
                {
                    if (!CheckWCMonth(cmbMonth, out xMonth)) return false;

                }

                else if (xTypeID == "111")
                {
                    if (!CheckInc(cmbInc, out xInc)) return false;
                    if (lblRes.Text == "")
                    {
                        MessageBox.Show("Please select Resource" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    xRes = RevRes(lblRes.Text); ;
                }

                else if (xTypeID == "113")
                {
                    if (!CheckInc(cmbInc, out xInc)) return false;
                    if (lblRes.Text == "")
                    {
                        MessageBox.Show("Please select Resource" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    xRes = RevRes(lblRes.Text); ;
                }

                else if (xTypeID == "141")
                {
                    // Type 141 takes no increment from the combo and stores the literal "-9999"
                    // instead.
                    xInc = "-9999";
                    if (lblRes.Text == "")
                    {
                        MessageBox.Show("Please select Resource" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    xRes = RevRes(lblRes.Text); ;
                }

                else
                {
                    MessageBox.Show("Error");
                }



                // These values are read for every type, whatever branch ran above.
                bool xStructure = rbtStructure.Checked;
                bool xClubWF = chkClubWF.Checked;
                string xChOrTime = "Time";
                if (RbtCh.Checked) xChOrTime = "Ch";

                

                var xID6 = xAdd(DBConn, xTypeID, xName, xPhase, xWF, xItem, xRes, xProcessor, xMonth, xChOrTime, xInc, xStructure, xClubWF
                    , xLorQorAmt, "-");
                // The first character of the new ID is the group the tree shows. If xAdd failed,
                // it returned "", Substring throws, and the handler returns false.
                string xType = xID6.Substring(0, 1);
                xPopReportTypes(DBConn, TV, xType);

                // Selection goes by the new ID, which is also the node key.
                PTMFunctions.SelectNode(TV, xID6, true);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Builds an unsaved report for the given type from raw display texts. It checks the common
        /// inputs, applies the per-type increment and resource rules, converts names into stored
        /// codes and passes everything to xAddTemp. Each failed check shows a message and returns
        /// null, and nothing is added to the list or the database.
        /// </summary>
        public static CQBClasses.ReportDef xAddRptNameTemp(string xTypeID, string xName, string xPhase, string xWF, string xItem,
            string xRes, string xMonth, bool xIncByCh, string xInc, bool xStructure, bool xClubWFs, bool xClubActivity, string xLorQorAmt, string xV1, string xV2)
        {
            try
            {
                if (xTypeID == null)
                {
                    MessageBox.Show("Please selete the report type." ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                // An empty name falls back to the type ID, e.g. "101".
                if (string.IsNullOrEmpty(xName))
                {
                    xName = xTypeID;
                }
                if (xPhase == "")
                {
                    MessageBox.Show("Please Select Phase" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                if (xWF == "")
                {
                    MessageBox.Show("Please Select Work Front" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                if (xItem == "")
                {
                    MessageBox.Show("Please Select Item" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                if (xTypeID == "101")
                {
                    // The increment may be empty only for structure reports; with xStructure false
                    // an empty increment is rejected.
                    if(xStructure == false && xInc == "")
                    {
                        MessageBox.Show("Please select Increment" ,CQBClasses.GVar.PTM.Prj.Caption,
					        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                    xRes = "-";
                }
                else if (xTypeID == "103")
                {
                    if (xStructure == false && xInc == "")
                    {
                        MessageBox.Show("Please select Increment" ,CQBClasses.GVar.PTM.Prj.Caption,
					        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                }
                else if (xTypeID == "104")
                {
                    if (xStructure == false && xInc == "")
                    {
                        MessageBox.Show("Please select Increment" ,CQBClasses.GVar.PTM.Prj.Caption,
					        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                }
                else if (xTypeID == "105")
                {
                    // Types 105 and 106 store the phase ID from Phases.xGetIDFromName, without the
                    // "SI" prefix that RevPhase adds.
                    xRes = Phases.xGetIDFromName(xRes);
                }
                else if (xTypeID == "106")
                {
                    if (xStructure == false && xInc == "")
                    {
                        MessageBox.Show("Please select Increment" ,CQBClasses.GVar.PTM.Prj.Caption,
					        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                    xRes = Phases.xGetIDFromName(xRes);
                }
                else if (xTypeID == "111")
                {
                    if (xRes == "")
                    {
                        MessageBox.Show("Please select Resource" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                    if (xStructure == false && xInc == "")
                    {
                        MessageBox.Show("Please select Increment" ,CQBClasses.GVar.PTM.Prj.Caption,
					        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                    // Resource names become "SI" or "SS" codes through RevRes, and an unknown name
                    // gives "-".
                    xRes = RevRes(xRes);
                }
                
                else if (xTypeID == "113")
                {
                    if (xRes == "")
                    {
                        MessageBox.Show("Please select Resource" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                    if (xStructure == false && xInc == "")
                    {
                        MessageBox.Show("Please select Increment" ,CQBClasses.GVar.PTM.Prj.Caption,
					        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                    xRes = RevRes(xRes);
                }

                else if (xTypeID == "141")
                {
                    if (xRes == "")
                    {
                        MessageBox.Show("Please select Resource" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                    xRes = RevRes(xRes);
                }
                else if (xTypeID == "121" || xTypeID == "131" || xTypeID == "132" || xTypeID == "133" || xTypeID == "135")
                {
                    // The consumption and cost reports read the resource as 111 does (PreProcRepRes).
                    xRes = RevRes(xRes);
                }
                else if (xTypeID == "102")
                {
                    if (xStructure == false && xInc == "")
                    {
                        MessageBox.Show("Please select Increment" ,CQBClasses.GVar.PTM.Prj.Caption,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                }


                // Conversion runs after the checks, because the checks compare the raw display
                // texts with "".
                xPhase = RevPhase(xPhase);
                xWF = RevWF(xWF);
                xItem = RevItem(xItem);

                // Any chart flag other than true stores "Time".
                string xChorTime = "Time";
                if (xIncByCh) xChorTime = "Ch";

                return xAddTemp(xTypeID, xName, xPhase, xWF, xItem, xRes, xMonth, xChorTime, xInc, xStructure,xClubWFs, xClubActivity
                    , xLorQorAmt, xV1, xV2, "-");
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Variant of xAddRptNameTemp without per-type rules. Any type needs an increment unless it
        /// is a structure report, the resource is always "-", and the chart/time value is passed to
        /// xAddTemp101 unchanged.
        /// </summary>
        public static CQBClasses.ReportDef xAddRptNameTemp101(string xTypeID, string xName, string xPhase, string xWF, string xItem,
            string xRes, string xChOrTimeOrAll, string xInc, bool xStructure, bool xClubWFs, bool xClubActivity, string xLorQorAmt, string xV1, string xV2)
        {
            try
            {
                if (xTypeID == null)
                {
                    MessageBox.Show("Please selete the report type." ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                if (string.IsNullOrEmpty(xName))
                {
                    xName = xTypeID;
                }
                if (xPhase == "")
                {
                    MessageBox.Show("Please Select Phase" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                if (xWF == "")
                {
                    MessageBox.Show("Please Select Work Front" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                if (xItem == "")
                {
                    MessageBox.Show("Please Select Item" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                if (xStructure == false && xInc == "")
                {
                    MessageBox.Show("Please select Increment" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                // The resource argument is ignored and replaced by "-".
                xRes = "-";
                xPhase = RevPhase(xPhase);
                xWF = RevWF(xWF);
                xItem = RevItem(xItem);
                
                return xAddTemp101(xTypeID, xName, xPhase, xWF, xItem, xRes, xChOrTimeOrAll, xInc, xStructure,xClubWFs
                        , xClubActivity, xLorQorAmt, xV1, xV2, "-");
            }
            catch
            {
                return null;
            }
        }


        //------------------------------------------------------------ Update 
        private static void xUpdate(SqlConnection DBConn, string xID6, string xName, string xPhase, string xWF, string xItem
            , string xRes, string xProcessor, string xMonth, string xChOrTime, string xInc
            , bool xStructure, bool xClubWF, string xLorQorAmt, string xSTR)
        {
            // Overwrites the fields of the entry with this ID in place and writes its row; an
            // unknown ID does nothing.
            try
            {
                int j = mLst.FindIndex(p => p.xID == xID6);
                if (j == -1) return;
                
                mLst[j].xName = xName;

                mLst[j].xPhase = xPhase;
                mLst[j].xWF = xWF;
                mLst[j].xItem = xItem;


                mLst[j].xRes = xRes;
                mLst[j].xProcessor = xProcessor;

                mLst[j].xMonth = xMonth;

                mLst[j].xChOrTime = xChOrTime;
                mLst[j].xInc = xInc;
                mLst[j].xStructure = xStructure;
                mLst[j].xClubWF = xClubWF;

                mLst[j].xLorQorAmt = xLorQorAmt;

                // xV1 and xV2 are reset to "-" on every update, whatever they held before.
                mLst[j].xV1 = "-";
                mLst[j].xV2 = "-";

                mLst[j].xStrSSID = xSTR;

                // The row is rewritten from the updated list entry.
                UpLoadSingle(DBConn, xID6);
                return;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Partial update of the report found by type and exact name. Text fields that are null in
        /// xRepDef keep their current values, while xStructure, xClubWF and xLorQorAmt are always
        /// copied. With no match, j stays -1, the indexer throws and the method returns null;
        /// success returns "000". The name is the key and is never changed here.
        /// </summary>
        public static string xUpDate(SqlConnection DBConn, string xTypeId, CQBClasses.ReportDef xRepDef)
        {
            try
            {
                string xResultID = "000";
                int j = mLst.FindIndex(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xTypeId && p.xName == xRepDef.xName);
                if (xRepDef.xPhase != null) mLst[j].xPhase = xRepDef.xPhase;
                if (xRepDef.xWF != null) mLst[j].xWF = xRepDef.xWF;
                if (xRepDef.xItem != null) mLst[j].xItem = xRepDef.xItem;

                if (xRepDef.xRes != null) mLst[j].xRes = xRepDef.xRes;

                if (xRepDef.xChOrTime != null) mLst[j].xChOrTime = xRepDef.xChOrTime;
                if (xRepDef.xInc != null) mLst[j].xInc = xRepDef.xInc;
                mLst[j].xStructure = xRepDef.xStructure;
                mLst[j].xClubWF = xRepDef.xClubWF;
                mLst[j].xLorQorAmt = xRepDef.xLorQorAmt;

                if (xRepDef.xV1 != null) mLst[j].xV1 = xRepDef.xV1;
                if (xRepDef.xV2 != null) mLst[j].xV2 = xRepDef.xV2;


                // The list entry is changed first, and UpLoadByTypeAndName then rewrites the row
                // from it.
                UpLoadByTypeAndName(DBConn, xTypeId, xRepDef.xName);
                return xResultID;

            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Edit handler. It validates, applies per-type rules much like the add handler, converts
        /// labels into codes and updates the selected report. It then rebuilds the tree, expands
        /// the type node and reselects the edited report by its key.
        /// </summary>
        public static void xUpdateRptNameClick(SqlConnection DBConn, TreeView TV, TextBox txtName, Label lblPhase, Label lblWF, Label lblItem, Label lblRes, Label lblProcessor, ComboBox cmbMonth,
            RadioButton RbtCh, ComboBox cmbInc, RadioButton rbtStructure, CheckBox chkClubWF, string xLorQorAmt)
        {
            try
            {
                if (!xValidationUpdate(TV, txtName, lblPhase, lblWF, lblItem)) return;

                // Start values are "-". Phase, work front, item and processor are overwritten
                // below, while resource, month and increment stay "-" for types that do not set
                // them.
                string xPhase = "-";
                string xWF = "-";
                string xItem = "-";
                string xRes = "-";
                string xProcessor = "-";

                string xMonth = "-";

                string xInc = "-";
                string xName = txtName.Text.Trim();
                string xID3 = TV.SelectedNode.Name.Substring(0, 3);
                string xID6 = TV.SelectedNode.Name;

                if(xID3 == "101")
                {
                    if (!CheckInc(cmbInc, out xInc)) return;
                }
                else if (xID3 == "103")
                {
                    if (!CheckInc(cmbInc, out xInc)) return;
                    // Unlike the add handler, type 103 here needs a base plan phase, which is
                    // stored in xRes.
                    if (lblRes.Text == "")
                    {
                        MessageBox.Show("Please select Base Plan Phase" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    xRes = RevPhase(lblRes.Text); ;
                    if (!CheckWCMonth(cmbMonth, out xMonth)) return;
                }
                else if (xID3 == "104")
                {
                    if (!CheckInc(cmbInc, out xInc)) return;
                    if (!CheckWCMonth(cmbMonth, out xMonth)) return;
                }
                else if (xID3 == "105")
                {
                    xRes = RevPhase(lblRes.Text); ;

                    if (!CheckWCMonth(cmbMonth, out xMonth)) return;
                }
                else if (xID3 == "106")
                {
                    xRes = RevPhase(lblRes.Text); ;
                    if (!CheckWCMonth(cmbMonth, out xMonth)) return;
                }
                else if (xID3 == "107")
                {
                    if (!CheckWCMonth(cmbMonth, out xMonth)) return;
                }
                else if (xID3 == "111")
                {
                    if (!CheckInc(cmbInc, out xInc)) return;
                    if (lblRes.Text == "")
                    {
                        MessageBox.Show("Please select Resource" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    xRes = RevRes(lblRes.Text); ;
                }

                else if (xID3 == "113")
                {
                    if (!CheckInc(cmbInc, out xInc)) return;
                    if (lblRes.Text == "")
                    {
                        MessageBox.Show("Please select Resource" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    xRes = RevRes(lblRes.Text); ;
                }

                else if (xID3 == "141")
                {
                    if (lblRes.Text == "")
                    {
                        MessageBox.Show("Please select Resource" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    xRes = RevRes(lblRes.Text); ;
                }

                else if (xID3 == "102")
                {
                    if (!CheckInc(cmbInc, out xInc)) return;
                }

                else
                {
                    MessageBox.Show("Error");
                }



                xPhase = RevPhase(lblPhase.Text);
                xWF = RevWF(lblWF.Text);
                xItem = RevItem(lblItem.Text);

                xProcessor = RevProcessor(lblProcessor.Text);

                bool xStructure = rbtStructure.Checked;
                bool xClubWF = chkClubWF.Checked;

                string xChOrTime = "Time";
                if (RbtCh.Checked) xChOrTime = "Ch";

                xUpdate(DBConn, xID6, xName, xPhase, xWF, xItem, xRes, xProcessor, xMonth, xChOrTime, xInc, xStructure, xClubWF, xLorQorAmt, "-");

                // The first character of the ID picks the group shown, the same as after an add.
                string xType = xID6.Substring(0, 1);
                xPopReportTypes(DBConn, TV, xType);
                // Nodes are found by key: the type node by the first three characters, and the
                // report under it by its full ID.
                TV.Nodes[xID6.Substring(0, 3)].Expand();
                TV.SelectedNode = TV.Nodes[xID6.Substring(0, 3)].Nodes[xID6];


            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the label shown next to a type in the tree. An empty or "-" label stores the type
        /// name, the same fallback ActualDBDownLoad applies, so the tree then shows the bare name.
        /// An unknown ID changes nothing.
        /// </summary>
        public static void xUpDateGRPName(SqlConnection DBConn, string xID, string xGName)
        {
            int j = mLst.FindIndex(p => p.xID == xID);
            if (j == -1) return;

            if (xGName.Trim() == "" || xGName.Trim() == "-")
            {
                mLst[j].xV1 = mLst[j].xName;
            }
            else
            {
                mLst[j].xV1 = xGName;
            }
            UpLoadSingle(DBConn, xID);
        }


        /// <summary>
        /// Turns label text into a stored phase code. "SS:" plus a subset name becomes "SS" plus
        /// the ID of that "Phase" subset; any other text is looked up as a phase name and becomes
        /// "SI" plus its ID. If phase "Stage 1" had ID "205", the result would be "SI205". Unknown
        /// names and exceptions give "-".
        /// </summary>
        public static string RevPhase(string xPhase)
        {
            try
            {
                string xNewPhase = "-";
                // Text of exactly "SS:" is too short for the subset branch and is looked up as a
                // phase name.
                if (xPhase.Length > 3 && xPhase.Substring(0, 3) == "SS:")
                {
                    bool found = SSs.GetIDFromName("Phase", xPhase.Substring(3), out xNewPhase);
                    if (!found) return "-";
                    xNewPhase = "SS" + xNewPhase;
                }
                else
                {
                    bool found = Phases.xGetIDFromName(xPhase, out xNewPhase);
                    if (!found) return "-";
                    xNewPhase = "SI" + xNewPhase;
                }
                return xNewPhase;

            }
            catch
            {
                return "-";
            }
        }
        /// <summary>
        /// Same conversion for work fronts, with subsets of kind "WF".
        /// </summary>
        private static string RevWF(string xWF)
        {
            try
            {
                string xNewWF = "-";
                if (xWF.Length > 3 && xWF.Substring(0, 3) == "SS:")
                {
                    bool found = SSs.GetIDFromName("WF", xWF.Substring(3), out xNewWF);
                    if (!found) return "-";
                    xNewWF = "SS" + xNewWF;
                }
                else
                {
                    bool found = WorkFronts.xGetIDFromName(xWF,out xNewWF);
                    if (!found) return "-";
                    xNewWF = "SI" + xNewWF;
                }
                return xNewWF;
            }
            catch
            {
                return "-";
            }
        }
        /// <summary>
        /// Same conversion for items; plain names are looked up in Resources, and subsets are of
        /// kind "Item".
        /// </summary>
        private static string RevItem(string xItem)
        {
            try
            {
                string xNewItem = "-";
                if (xItem.Length > 3 && xItem.Substring(0, 3) == "SS:")
                {
                    bool found = SSs.GetIDFromName("Item", xItem.Substring(3), out xNewItem);
                    if (!found) return "-";
                    xNewItem = "SS" + xNewItem;
                }
                else
                {
                    bool found = Resources.xGetIDFromName(xItem, out xNewItem);
                    if (!found) return "-";
                    xNewItem = "SI" + xNewItem;
                }
                return xNewItem;
            }
            catch
            {
                return "-";
            }
        }
        /// <summary>
        /// Converts a work-front-item subset label and skips its first three characters as a
        /// prefix. The text "temp", in any letter case, maps to the fixed code "SS107000"; any
        /// other name is looked up among "WFItem" subsets. Both results then get "SS" put in front,
        /// and a failed lookup gives "-".
        /// </summary>
        private static string RevWFItem(string xWF)
        {
            try
            {
                string xNewWF = "-";
                if (xWF.Substring(3).ToLower() == "temp")
                {
                    xNewWF = "SS107000";
                }
                else
                {
                    bool found = SSs.GetIDFromName("WFItem", xWF.Substring(3), out xNewWF);
                    if (!found) return "-";
                }
                xNewWF = "SS" + xNewWF;
                return xNewWF;
            }
            catch
            {
                return "-";
            }
        }

        /// <summary>
        /// Same conversion for structures; plain names are looked up among the structures of
        /// gCur.WFID3, and subsets are of kind "Structure".
        /// </summary>
        private static string RevSTR(string xStr)
        {
            try
            {
                string xNewStr = "-";
                if (xStr.Length > 3 && xStr.Substring(0, 3) == "SS:")
                {
                    bool found = SSs.GetIDFromName("Structure", xStr.Substring(3), out xNewStr);
                    if (!found) return "-";
                    xNewStr = "SS" + xNewStr;
                }
                else
                {
                    bool found = Structures.xGetIDFromName(gCur.WFID3, xStr, out xNewStr);
                    if (!found) return "-";
                    xNewStr = "SI" + xNewStr;
                }
                return xNewStr;
            }
            catch
            {
                return "-";
            }
        }
        /// <summary>
        /// Same conversion for resources, with subsets of kind "Resource".
        /// </summary>
        private static string RevRes(string xRes)
        {
            try
            {
                string xNewRes = "-";
                if (xRes.Length > 3 && xRes.Substring(0, 3) == "SS:")
                {
                    bool found = SSs.GetIDFromName("Resource", xRes.Substring(3), out xNewRes);
                    if (!found) return "-";
                    xNewRes = "SS" + xNewRes;
                }
                else
                {
                    bool found = Resources.xGetIDFromName(xRes, out xNewRes);
                    if (!found) return "-";
                    xNewRes = "SI" + xNewRes;
                }
                return xNewRes;
            }
            catch
            {
                return "-";
            }
        }
        /// <summary>
        /// Same conversion for processors, with subsets of kind "Processor".
        /// </summary>
        private static string RevProcessor(string xProcessor)
        {
            try
            {
                string xNewProcessor = "-";
                if (xProcessor.Length > 3 && xProcessor.Substring(0, 3) == "SS:")
                {
                    bool found = SSs.GetIDFromName("Processor", xProcessor.Substring(3), out xNewProcessor);
                    if (!found) return "-";
                    xNewProcessor = "SS" + xNewProcessor;
                }
                else
                {
                    bool found = Processors.xGetIDFromName(xProcessor, out xNewProcessor);
                    if (!found) return "-";
                    xNewProcessor = "SI" + xNewProcessor;
                }
                return xNewProcessor;
            }
            catch
            {
                return "-";
            }
        }

        //------------------------------------------------------------ File Transfers
        public static bool WritetoFile(bool xOpen)
        {
            // Exports all six-character reports in sequence order to a new CSV file in the data
            // folder, named with a timestamp, and opens it through the shell when xOpen is true.
            // The column order here is the one xReadFile expects, and it differs from the table's
            // column order. Errors show their message and return false.
            try
            {
                string fn = CQBClasses.GVar.Path.DataFile + "401_ReportDefs-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                StringBuilder csv = new System.Text.StringBuilder();

                csv.AppendLine("xID,xName,xPhase,xWF,xItem,xRes,xProcessor,xChOrTime,xInc,xV1,xV2,xStructure,xMonth,xClubWF,xLorQorAmt,ApplyRPFilter,RPFieldName,RPFieldValue,xSeqNo");
                // Types and nine-character entries are not exported.
                List<CQBClasses.ReportDef> xList = mLst.FindAll(p => p.xID.Length == 6).OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xList.Count; i++)
                {
                    // Booleans are written as "True" or "False", the form Convert.ToBoolean reads
                    // back in xReadFile.
                    string xLine = xList[i].xID + "," + xList[i].xName + ","
                           + xList[i].xPhase + "," + xList[i].xWF + "," + xList[i].xItem
                           + "," + xList[i].xRes
                           + "," + xList[i].xProcessor + "," + xList[i].xChOrTime
                           + "," + xList[i].xInc + "," + xList[i].xV1
                           + "," + xList[i].xV2

                           + "," + xList[i].xStructure.ToString() + "," + xList[i].xMonth 
                           + "," + xList[i].xClubWF.ToString()
                           
                           + "," + xList[i].xLorQorAmt + "," + xList[i].ApplyRPFilter.ToString() + "," + xList[i].RPFieldName+ "," + xList[i].RPFieldValue
                           + "," + xList[i].xSeqNo.ToString()
                           ;

                    csv.AppendLine(xLine);
                }

                System.IO.StreamWriter file = new StreamWriter(fn);
                file.Write(csv);
                file.Close();
                // UseShellExecute lets the system open the file with the program registered for
                // .csv.
                if (xOpen) Process.Start(new ProcessStartInfo(fn) { UseShellExecute = true });

                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Imports reports from a CSV in the layout WritetoFile produces. The first line is skipped
        /// as the header. Rows with more than three fields and a six-character ID are mapped by
        /// position. The list changes only after the whole file has parsed; a parse error or a row
        /// with fewer than 19 fields throws, returns false, and leaves the list as it was.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                StreamReader file = new StreamReader(xFileName);
                string line = "";
                string[] words;

                string xID = "";
                string xName = "";

                string xPhase = "";
                string xWF = "";
                string xItem = "";

                string xRes = "";
                string xProcessor = "";
                string xChOrTime = "";

                string xInc = "";
                string xMonth = "";
                string xV1 = "";
                string xV2 = "";

                string xStructure = "";
                string xClubWF = "";
                string xLorQorAmt = "";

                string xApplyRPFilter = "";
                string xRPFieldName = "";
                string xRPFieldValue = "";

                string xSeqNo = "";

                List<CQBClasses.ReportDef> xLstTmp = new List<CQBClasses.ReportDef>();

                // Reads and discards the header line.
                line = file.ReadLine();

                do
                {
                    line = file.ReadLine();
                    if (line == null) break;
                    words = line.Split(',');
                    // Rows with three fields or fewer, such as blank lines, are skipped without
                    // error.
                    if (words.Count() > 3)
                    {
                        xID = words[0];

                        // Only six-character report rows are taken; any other ID is ignored.
                        if (xID.Length == 6)
                        {
                            xName = words[1];
                            xPhase = words[2];
                            xWF = words[3];
                            xItem = words[4];
                            xRes = words[5];
                            xProcessor = words[6];

                            xChOrTime = words[7];
                            xInc = words[8];
                            xV1 = words[9];
                            xV2 = words[10];
                            xStructure = words[11];
                            xMonth = words[12];
                            xClubWF = words[13];

                            xLorQorAmt = words[14];
                            xApplyRPFilter = words[15];
                            xRPFieldName = words[16];
                            xRPFieldValue = words[17];

                            xSeqNo = words[18];

                            CQBClasses.ReportDef xDef = new CQBClasses.ReportDef();
                            xDef.xID = xID;
                            xDef.xName = xName;

                            xDef.xPhase = xPhase;
                            xDef.xWF = xWF;
                            xDef.xItem = xItem;

                            xDef.xRes = xRes;
                            xDef.xProcessor = xProcessor;

                            xDef.xChOrTime = xChOrTime;
                            xDef.xInc = xInc;
                            // Convert.ToBoolean accepts "True" and "False" in any letter case and
                            // throws on anything else, including an empty field.
                            xDef.xStructure = Convert.ToBoolean(xStructure);
                            xDef.xMonth = xMonth;
                            xDef.xClubWF = Convert.ToBoolean(xClubWF);
                            xDef.xLorQorAmt = xLorQorAmt;


                            xDef.ApplyRPFilter = Convert.ToBoolean(xApplyRPFilter);
                            xDef.RPFieldName = xRPFieldName;
                            xDef.RPFieldValue = xRPFieldValue;

                            xDef.xSeqNo = Convert.ToInt32(xSeqNo);
                            xLstTmp.Add(xDef);
                        }
                    }
                } while (line != null);

                // Types stay, while every six- and nine-character entry is replaced by the file's
                // reports, and UpLoad then replaces the table.
                mLst.RemoveAll(p => p.xID.Length > 3);
                mLst.AddRange(xLstTmp);
                UpLoad(DBConn);
                return true;
            }
            catch
            {
                return false;
            }
        }

        //---------------------------------------------------------------------- Checks
        public static bool CheckInc(ComboBox cmbInc, out string xInc)
        {
            // Requires a selected increment and returns the combo text. With no selection it shows
            // a message and returns false with an empty value.
            xInc = "";
            if (cmbInc.SelectedIndex == -1)
            {
                MessageBox.Show("Please select Increment" ,CQBClasses.GVar.PTM.Prj.Caption,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            xInc = cmbInc.Text;
            return true;
        }
        public static bool CheckWCMonth(ComboBox cmbMonth, out string xMonth6)
        {
            // Returns the key of the selected month item. An empty combo returns false without a
            // message, and with no selection the first item is selected, so a month is supplied
            // whenever the combo has items.
            xMonth6 = "";

            if (cmbMonth.Items.Count == 0) return false;

            if (cmbMonth.SelectedIndex == -1)
            {
                cmbMonth.SelectedIndex = 0;
            }

            // The items must be KeyValuePair<string, string> entries, or the cast throws to the
            // caller.
            xMonth6 = ((KeyValuePair<string, string>)cmbMonth.SelectedItem).Key;
            return true;
        }

    }
}
