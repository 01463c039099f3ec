/*
 * Keeps supervisor-to-machine assignment rows of table dbo.PTM_ProcProcAssign in step between SQL
 * Server, a static in-memory list, WinForms tree views and DevExpress worksheets. Writes go
 * through UpLoadList or UpLoadSingle into ActualDBUpLoad, which sends batched INSERT statements.
 * Reads go through the DL_ queries, which hand their reader to ActualDBDownLoad. Rows whose
 * xEndDate is '99999999' are treated as open assignments, and UpDateForReturned closes rows by
 * giving them another end date. Methods that take an IWorkbook clear the active worksheet and
 * refill it inside BeginUpdate, with EndUpdate in a finally block; almost every method catches and
 * drops all exceptions, so failures show only as empty lists, unchanged state or partly filled
 * sheets.
 */
using System.Collections.Generic;
using System;
using System.Data;
using System.Linq;
using System.Text;

using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Static-only class: all shared state lives in mLst, and every method that talks to the
    /// database uses the open SqlConnection passed in by the caller.
    /// </summary>
    public class ProcProcAssigns
    {
        /// <summary>
        /// Shared cache of assignment rows. DownLoad replaces it wholesale, UpLoadList appends the
        /// entries it inserts, UpLoadSingle looks entries up in it by xID, and xGetList hands out
        /// copies of it. It is not guarded by any lock.
        /// </summary>
        public static List<CQBClasses.ProcProcAssign> mLst = new List<CQBClasses.ProcProcAssign>();

        //-------------------------------------------------

        private static string xSqlEsc(string x)
        {
            // Doubles each single quote so a value can sit inside a '...' literal in the
            // concatenated SQL; for example it's becomes it''s. A null input returns null, and
            // concatenating null into a string adds nothing, so the literal becomes ''.
            return x?.Replace("'", "''");
        }

        /// <summary>
        /// Inserts every entry of xLst in batches of up to 100 rows per INSERT, stamping all rows
        /// of one call with the same xTimestamp and with the UserID from
        /// CQBClasses.GVar.ConnString. xID is not in the column list, so an entry's own xID is
        /// never written. An exception stops the remaining batches without notice, while batches
        /// already executed stay in the table.
        /// </summary>
        public static void ActualDBUpLoad(SqlConnection DBConn, List<CQBClasses.ProcProcAssign> xLst)
        {
            try
            {
                // xID ends each pass at the last index that pass looked at, which the do-while
                // test uses to decide whether another pass is needed.
                int xID = 0;
                // xX counts passes; pass xX covers list indexes xX*100 through xX*100+99.
                int xX = 0;

                // Taken once so every batch of this call shares one 14-digit local time string of
                // year, month, day, hours, minutes and seconds.
                string xTimestamp = DateTime.Now.ToString("yyyyMMddHHmmss");

                do
                {
                    // xSw records whether this pass found any entry, so an INSERT with an empty
                    // VALUES list is never sent.
                    bool xSw = false;
                    StringBuilder xBuilder1 = new StringBuilder();

                    for (int i = 0; i < 100; i++)
                    {
                        // Trace for 250 entries: pass 0 writes 0-99 and ends with xID 99, pass 1
                        // writes 100-199, pass 2 writes 200-249 and ends with xID 299, which stops
                        // the loop. With exactly 100 entries a second pass finds nothing, xSw
                        // stays false and the loop ends at xID 199; with 0 entries the first pass
                        // sends nothing.
                        xID = xX * 100 + i;
                        if (xID < xLst.Count)
                        {
                            // Each tuple starts with a comma; the leading one is cut off by
                            // Substring(1) when the statement is built.
                            xBuilder1.Append(",('" + xSqlEsc(xLst[xID].xSupID) + "','" + xSqlEsc(xLst[xID].xMachID) + "','" + xSqlEsc(xLst[xID].xStartDate) + "','" + xSqlEsc(xLst[xID].xEndDate) + 
                                "','" + xSqlEsc(xLst[xID].xRemark)  + "','" + xTimestamp + "','" + xSqlEsc(CQBClasses.GVar.ConnString.UserID) + "')");
                            xSw = true;
                        }
                    }

                    xX++;
                    if (xSw)
                    {
                        // The column order here must match the value order built above:
                        // supervisor, machine, start, end, remark, timestamp, user.
                        string xStr = "INSERT INTO dbo.PTM_ProcProcAssign (xSupID,xMachID,xStartDate,xEndDate,xRemark,xTimestamp,xUserId) VALUES" + xBuilder1.ToString().Substring(1);
                        // The bool returned by ExeNonQuery is ignored here, so a failed batch does
                        // not stop later ones.
                        CQSQL.ExeNonQuery(DBConn, xStr, false);
                    }
                }
                while (xID < xLst.Count);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rewrites one cached assignment: finds it in mLst by xID, deletes the table row with that
        /// xID, then inserts the cached entry again through ActualDBUpLoad. mLst must already be
        /// loaded, because the entry is taken from there and not from the table.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, string xID)
        {
            try
            {
                // If mLst holds no row with this xID, nothing is deleted or inserted.
                CQBClasses.ProcProcAssign xPPA = mLst.Find(p => p.xID == xID);
                if (xPPA == null) return;
                string xStr = "DELETE FROM dbo.PTM_ProcProcAssign WHERE xID = '" + xSqlEsc(xID) + "' ";
                // The insert runs only when the delete reports success, so a failed delete leaves
                // the table row as it was.
                if(!CQSQL.ExeNonQuery(DBConn, xStr, false))
                {
                    return;
                }

                ActualDBUpLoad(DBConn, new List<CQBClasses.ProcProcAssign>() { xPPA });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds new assignments: an entry is kept only when the table has no open row (xEndDate
        /// '99999999') for the same supervisor and machine pair. Kept entries are appended to mLst
        /// before ActualDBUpLoad runs, so mLst gains them whatever the insert's outcome. Entries
        /// repeated inside xLst are each tested only against the table, so both copies pass when
        /// the pair is not yet open there.
        /// </summary>
        public static void UpLoadList(SqlConnection DBConn, List<CQBClasses.ProcProcAssign> xLst)
        {
            try
            {
                List<CQBClasses.ProcProcAssign> xLstNew = new List<CQBClasses.ProcProcAssign>();

                for (int i = 0; i < xLst.Count; i++)
                {
                    //@@ Cannot create pair if that Pair is already exist.
                    string xStr5 = "Select Count (xID) FROM dbo.PTM_ProcProcAssign WHERE xSupID = '" + xSqlEsc(xLst[i].xSupID) + "' AND xMachID= '" + xSqlEsc(xLst[i].xMachID) + "' AND xEndDate = '99999999'";
                    // One COUNT query per entry; a non-zero count means the pair already has an
                    // open row and the entry is dropped.
                    if (CQSQL.ExeScaler(DBConn, xStr5, false) == 0)
                    {
                        xLstNew.Add(xLst[i]);
                    }
                }

                // When every entry was dropped, neither mLst nor the table is touched.
                if (xLstNew.Count == 0)
                {
                    return;
                }

                mLst.AddRange(xLstNew);
                ActualDBUpLoad(DBConn, xLstNew);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes assignments by setting xEndDate of every row whose xID is in xLstID to the given
        /// value, in one UPDATE. mLst is not changed, so the cache shows the new end dates only
        /// after a later DownLoad.
        /// </summary>
        public static void UpDateForReturned(SqlConnection DBConn, List<string> xLstID, string xEndDate)
        {
            try
            {

                // For IDs 5 and 7 the loop builds ",'5','7'", and Substring(1) below leaves
                // "'5','7'" for the IN list.
                string xList = "";
                for (int i = 0; i < xLstID.Count; i++)
                {
                    xList = xList + ",'" + xSqlEsc(xLstID[i]) + "'";
                }

                // With an empty xLstID, xList is empty, Substring(1) throws, and the catch ends
                // the call before any SQL is sent.
                string xStr = " UPDATE dbo.PTM_ProcProcAssign " +
                              " SET xEndDate = '" + xSqlEsc(xEndDate) + "' " +
                              " WHERE xID IN (" + xList.Substring(1) + ")";

                CQSQL.ExeNonQuery(DBConn, xStr, false);
            }
            catch
            {
            }
        }

        //-------------------------------------------------
        public static List<CQBClasses.ProcProcAssign> ActualDBDownLoad(SqlDataReader oReader)
        {
            // Turns each reader row into a ProcProcAssign; ID and date columns are trimmed, while
            // xRemark and xTimestamp are kept as read. The reader must expose all seven named
            // columns, which the SELECT * queries here supply. A missing column or any other error
            // discards every row read so far and returns an empty list. The reader is not closed
            // here; callers do that with using.
            try
            {
                List<CQBClasses.ProcProcAssign> xLst = new List<CQBClasses.ProcProcAssign>();

                while (oReader.Read())
                {
                    CQBClasses.ProcProcAssign x = new CQBClasses.ProcProcAssign();
                    x.xID = oReader["xID"].ToString().Trim();
                    x.xMachID = oReader["xMachID"].ToString().Trim();
                    x.xSupID = oReader["xSupID"].ToString().Trim();
                    x.xStartDate = oReader["xStartDate"].ToString().Trim();
                    x.xEndDate = oReader["xEndDate"].ToString().Trim();
                    x.xRemark = oReader["xRemark"].ToString();
                    x.xTimestamp = oReader["xTimestamp"].ToString();
                    xLst.Add(x);
                }

                return xLst;
            }
            catch
            {
                return new List<CQBClasses.ProcProcAssign>();
            }
        }

        /// <summary>
        /// Reloads the whole table into mLst. If ExecuteReader throws, mLst keeps its previous
        /// contents; if reading rows fails, ActualDBDownLoad returns an empty list and mLst becomes
        /// empty.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                List<CQBClasses.ProcProcAssign> xLst = new List<CQBClasses.ProcProcAssign>(); ;
                string xStr = "SELECT * FROM dbo.PTM_ProcProcAssign";
                SqlCommand xCmd = new SqlCommand(xStr, DBConn) { CommandType = CommandType.Text };
                using (SqlDataReader xSR = xCmd.ExecuteReader())
                {
                    xLst = ActualDBDownLoad(xSR);
                }
                mLst = xLst;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns every open assignment with no ORDER BY, so callers that need an order sort the
        /// result themselves.
        /// </summary>
        public static List<CQBClasses.ProcProcAssign> DL_Allocated(SqlConnection DBConn)
        {
            try
            {
                List<CQBClasses.ProcProcAssign> xLst = new List<CQBClasses.ProcProcAssign>();
                string xStr = "SELECT * FROM dbo.PTM_ProcProcAssign WHERE  xEndDate = '99999999'";
                SqlCommand xCmd = new SqlCommand(xStr, DBConn) { CommandType = CommandType.Text };
                using (SqlDataReader xSR = xCmd.ExecuteReader())
                {
                    return ActualDBDownLoad(xSR);
                }
            }
            catch
            {
                return new List<CQBClasses.ProcProcAssign>();
            }
        }

        /// <summary>
        /// Returns assignments whose range covers xDate, with both bounds inclusive. The comparison
        /// is between strings, so it follows date order only when xDate and the stored dates share
        /// one fixed-width digit format; '99999999' then sorts after any 8-digit date, keeping open
        /// rows in range. A null xDate is sent as an empty string.
        /// </summary>
        public static List<CQBClasses.ProcProcAssign> DL_Allocated_Date(SqlConnection DBConn, string xDate)
        {
            try
            {
                List<CQBClasses.ProcProcAssign> xLst = new List<CQBClasses.ProcProcAssign>();
                string xStr = "SELECT * FROM dbo.PTM_ProcProcAssign WHERE  xStartDate <= @xDate AND  @xDate <= xEndDate ";
                SqlCommand xCmd = new SqlCommand(xStr, DBConn) { CommandType = CommandType.Text };
                xCmd.Parameters.AddWithValue("@xDate", xDate ?? "");
                using (SqlDataReader xSR = xCmd.ExecuteReader())
                {
                    return ActualDBDownLoad(xSR);
                }
            }
            catch
            {
                return new List<CQBClasses.ProcProcAssign>();
            }
        }

        /// <summary>
        /// Open assignments whose supervisor ID starts with the given six characters; for example
        /// the prefix "ABC123" matches "ABC123001" and "ABC123XYZ".
        /// </summary>
        public static List<CQBClasses.ProcProcAssign> DL_Sup6(SqlConnection DBConn, string xSupID6)
        {
            try
            {
                List<CQBClasses.ProcProcAssign> xLst = new List<CQBClasses.ProcProcAssign>();
                string xStr = "SELECT * FROM dbo.PTM_ProcProcAssign WHERE LEFT(xSupID,6) = @xSupID6 AND xEndDate = '99999999'";
                SqlCommand xCmd = new SqlCommand(xStr, DBConn) { CommandType = CommandType.Text };
                xCmd.Parameters.AddWithValue("@xSupID6", xSupID6 ?? "");
                using (SqlDataReader xSR = xCmd.ExecuteReader())
                {
                    return ActualDBDownLoad(xSR);
                }
            }
            catch
            {
                return new List<CQBClasses.ProcProcAssign>();
            }
        }

        /// <summary>
        /// Same as DL_Sup6, but matches the first six characters of xMachID.
        /// </summary>
        public static List<CQBClasses.ProcProcAssign> DL_Mach6(SqlConnection DBConn, string xMachID6)
        {
            try
            {
                List<CQBClasses.ProcProcAssign> xLst = new List<CQBClasses.ProcProcAssign>();
                string xStr = "SELECT * FROM dbo.PTM_ProcProcAssign WHERE LEFT(xMachID,6) = @xMachID6 AND xEndDate = '99999999'";
                SqlCommand xCmd = new SqlCommand(xStr, DBConn) { CommandType = CommandType.Text };
                xCmd.Parameters.AddWithValue("@xMachID6", xMachID6 ?? "");
                using (SqlDataReader xSR = xCmd.ExecuteReader())
                {
                    return ActualDBDownLoad(xSR);
                }
            }
            catch
            {
                return new List<CQBClasses.ProcProcAssign>();
            }
        }

        /// <summary>
        /// Every row, open or closed, whose xSupID equals the argument exactly.
        /// </summary>
        public static List<CQBClasses.ProcProcAssign> DL_Sup9(SqlConnection DBConn, string xSupID9)
        {
            try
            {
                List<CQBClasses.ProcProcAssign> xLst = new List<CQBClasses.ProcProcAssign>();
                string xStr = "SELECT * FROM dbo.PTM_ProcProcAssign WHERE xSupID = @xSupID9";
                SqlCommand xCmd = new SqlCommand(xStr, DBConn) { CommandType = CommandType.Text };
                xCmd.Parameters.AddWithValue("@xSupID9", xSupID9 ?? "");
                using (SqlDataReader xSR = xCmd.ExecuteReader())
                {
                    return ActualDBDownLoad(xSR);
                }
            }
            catch
            {
                return new List<CQBClasses.ProcProcAssign>();
            }
        }

        /// <summary>
        /// Every row, open or closed, whose xMachID equals the argument exactly.
        /// </summary>
        public static List<CQBClasses.ProcProcAssign> DL_Mach9(SqlConnection DBConn, string xMachID9)
        {
            try
            {
                List<CQBClasses.ProcProcAssign> xLst = new List<CQBClasses.ProcProcAssign>();
                string xStr = "SELECT * FROM dbo.PTM_ProcProcAssign WHERE xMachID = @xMachID9";
                SqlCommand xCmd = new SqlCommand(xStr, DBConn) { CommandType = CommandType.Text };
                xCmd.Parameters.AddWithValue("@xMachID9", xMachID9 ?? "");
                using (SqlDataReader xSR = xCmd.ExecuteReader())
                {
                    return ActualDBDownLoad(xSR);
                }
            }
            catch
            {
                return new List<CQBClasses.ProcProcAssign>();
            }
        }

        /// <summary>
        /// Distinct machine IDs that have at least one open row, trimmed; xHighLiteAssigned uses
        /// them to colour the machinery tree.
        /// </summary>
        public static List<string> DL_MachID9(SqlConnection DBConn)
        {
            try
            {
                List<string> xLst = new List<string>();
                string xStr = "SELECT DISTINCT(xMachID) FROM dbo.PTM_ProcProcAssign WHERE xEndDate = 99999999";
                SqlCommand xCmd = new SqlCommand(xStr, DBConn) { CommandType = CommandType.Text };
                using (SqlDataReader xSR = xCmd.ExecuteReader())
                {
                    while (xSR.Read())
                    {
                        xLst.Add(xSR["xMachID"].ToString().Trim());
                    }
                    return xLst;
                }
            }
            catch
            {
                return new List<string>();
            }
        }

        //@@ Popinv Supervisor (PopT)
        public static void xSave(SqlConnection DBConn, TreeView TVSupervisor, TreeView TVMachinery, string xDate)
        {
            // Creates assignments for the supervisor selected in TVSupervisor and the machines
            // chosen in TVMachinery, passing the supervisor node's Name, each machine leaf's Name,
            // xDate and "-" to the ProcProcAssign constructor. Only a supervisor node at level 2
            // is accepted; any other selection returns without change.
            try
            {
                //@@ Valid operation
                if ((TVSupervisor.SelectedNode is null) || (TVSupervisor.SelectedNode.Level != 2))
                {
                    return;
                }

                List<CQBClasses.ProcProcAssign> xLstNewPPA = new List<CQBClasses.ProcProcAssign>();

                // The machinery tree has three levels and only third-level nodes become
                // assignments, so a top or middle node with no children adds nothing.
                for (int i = 0; i < TVMachinery.Nodes.Count; i++)//X
                {
                    TreeNode xTreeNodeVH = TVMachinery.Nodes[i];
                    for (int ii = 0; ii < xTreeNodeVH.Nodes.Count; ii++)//P
                    {
                        TreeNode xTreeNodeP = xTreeNodeVH.Nodes[ii];
                        for (int iii = 0; iii < xTreeNodeP.Nodes.Count; iii++)//M
                        {
                            TreeNode xTreeNodeM = xTreeNodeP.Nodes[iii];
                            // A leaf counts as chosen when it, its parent or its grandparent is
                            // checked; checking a top node alone selects every leaf beneath it
                            // without the leaf check boxes changing.
                            if (xTreeNodeVH.Checked || xTreeNodeP.Checked || xTreeNodeM.Checked)
                            {
                                xLstNewPPA.Add(new CQBClasses.ProcProcAssign(TVSupervisor.SelectedNode.Name, xTreeNodeM.Name, xDate, "-"));
                            }
                        }
                    }
                }

                // UpLoadList drops any machine already openly paired with this supervisor, so once
                // a save's rows are in the table, saving the same selection again inserts nothing.
                UpLoadList(DBConn, xLstNewPPA);
            }
            catch
            {
            }
        }


        //@@ レビュー : by Supervisor
        public static void xPopInRevBySupervisor(SqlConnection DBConn, TreeView TVSupervisor, IWorkbook xWB)
        {
            try
            {
                // Lists open assignments for every supervisor whose ID shares the first six
                // characters of the selected node's Name, one sheet row each under a header row.
                // The header is written before the selection check, so with no valid selection the
                // sheet holds only the header. EndUpdate in the finally block also runs on that
                // early return.
                xWB.BeginUpdate();

                //@@ ZINV
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // Clearing the used range removes every row of an earlier fill, so a shorter
                // result never leaves stale rows below it.
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                Row xRow = xWS.Rows[0];
                xRow[0].Value = "xID";
                xRow[1].Value = "xSupervisor";
                xRow[2].Value = "xMachinery";
                xRow[3].Value = "xStartDate";

                // Column 0 keeps each row's xID while hidden from view.
                xWS.Columns[0].Visible = false;
                xWS.DefaultColumnWidth = 400;

                //@@ Valid operation
                if ((TVSupervisor.SelectedNode is null) || (TVSupervisor.SelectedNode.Level == 0))
                {
                    return;
                }

                string xSupID = TVSupervisor.SelectedNode.Name;
                // A Name shorter than six characters makes Substring throw, and the catch leaves
                // just the header.
                List<CQBClasses.ProcProcAssign> xLstPPA = DL_Sup6(DBConn, xSupID.Substring(0, 6));

                int xRowNo = 0;
                for (int i = 0; i < xLstPPA.Count; i++)
                {
                    // xRowNo starts at 0 and is raised before use, so data begins at row 1 under
                    // the header.
                    xRowNo++;
                    xRow = xWS.Rows[xRowNo];

                    xRow[0].Value = xLstPPA[i].xID;
                    xRow[1].Value = Processors.xGetNameFromID(xLstPPA[i].xSupID);
                    xRow[2].Value = Processors.xGetNameFromID(xLstPPA[i].xMachID);
                    xRow[3].Value = xLstPPA[i].xStartDate;
                }
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        //@@ レビュー [Supervisor from ComboBox]
        public static void xPopInRevBySupervisor_SI(SqlConnection DBConn, TreeView TVSupervisor, IWorkbook xWB)
        {
            try
            {
                // Same sheet as xPopInRevBySupervisor, but matches the selected node's full Name
                // exactly instead of a six-character prefix.
                xWB.BeginUpdate();

                //@@ ZINV
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                Row xRow = xWS.Rows[0];
                xRow[0].Value = "xID";
                xRow[1].Value = "xSupervisor";
                xRow[2].Value = "xMachinery";
                xRow[3].Value = "xStartDate";

                xWS.Columns[0].Visible = false;
                xWS.DefaultColumnWidth = 400;

                //@@ Valid operation
                if ((TVSupervisor.SelectedNode is null) || (TVSupervisor.SelectedNode.Level == 0))
                {
                    return;
                }

                string xSupID = TVSupervisor.SelectedNode.Name;
                // DL_Sup9 returns closed rows too; FindAll keeps only those with the open end
                // date.
                List<CQBClasses.ProcProcAssign> xLstPPA = DL_Sup9(DBConn, xSupID).FindAll(p => p.xEndDate == "99999999");

                int xRowNo = 0;
                for (int i = 0; i < xLstPPA.Count; i++)
                {
                    xRowNo++;
                    xRow = xWS.Rows[xRowNo];

                    xRow[0].Value = xLstPPA[i].xID;
                    xRow[1].Value = Processors.xGetNameFromID(xLstPPA[i].xSupID);
                    xRow[2].Value = Processors.xGetNameFromID(xLstPPA[i].xMachID);
                    xRow[3].Value = xLstPPA[i].xStartDate;
                }
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }


        //@@ レビュー : by Machinery
        public static void xPopInRevByMachinery(SqlConnection DBConn, TreeView TVMachinery, IWorkbook xWB)
        {
            try
            {
                // Machine-side counterpart of xPopInRevBySupervisor: open assignments whose
                // machine ID shares the first six characters of the node selected in TVMachinery,
                // with any node below the top level accepted.
                xWB.BeginUpdate();

                //@@ ZINV
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                Row xRow = xWS.Rows[0];
                xRow[0].Value = "xID";
                xRow[1].Value = "xSupervisor";
                xRow[2].Value = "xMachinery";
                xRow[3].Value = "xStartDate";

                xWS.Columns[0].Visible = false;
                xWS.DefaultColumnWidth = 400;

                //@@ Valid operation
                if ((TVMachinery.SelectedNode is null) || (TVMachinery.SelectedNode.Level == 0))
                {
                    return;
                }

                string xMachID = TVMachinery.SelectedNode.Name;
                List<CQBClasses.ProcProcAssign> xLstPPA = DL_Mach6(DBConn, xMachID.Substring(0, 6));

                int xRowNo = 0;
                for (int i = 0; i < xLstPPA.Count; i++)
                {
                    xRowNo++;
                    xRow = xWS.Rows[xRowNo];

                    xRow[0].Value = xLstPPA[i].xID;
                    xRow[1].Value = Processors.xGetNameFromID(xLstPPA[i].xSupID);
                    xRow[2].Value = Processors.xGetNameFromID(xLstPPA[i].xMachID);
                    xRow[3].Value = xLstPPA[i].xStartDate;
                }
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        //@@ Review by Supervisor : From ComboBox
        public static void xPopWS_Sup(SqlConnection DBConn, string xSupervisorID9, IWorkbook xWB)
        {
            try
            {
                // Shows the full history of one supervisor: every assignment row, open or closed,
                // with machine name and both dates. Column 1 here is the machine, unlike the
                // review sheets where it is the supervisor.
                xWB.BeginUpdate();

                //@@ ZINV
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                Row xRow = xWS.Rows[0];
                xRow[0].Value = "xID";
                xRow[1].Value = "xMachinery";
                xRow[2].Value = "xStartDate";
                xRow[3].Value = "xEndDate";

                xWS.Columns[0].Visible = false;
                xWS.DefaultColumnWidth = 400;

                // Sorting by the xEndDate string puts '99999999' after any 8-digit date, so open
                // rows come last when stored dates use that width.
                List<CQBClasses.ProcProcAssign> xLstPPA = DL_Sup9(DBConn, xSupervisorID9).OrderBy(p => p.xEndDate).ToList();

                int xRowNo = 0;
                for (int i = 0; i < xLstPPA.Count; i++)
                {
                    xRowNo++;
                    xRow = xWS.Rows[xRowNo];

                    xRow[0].Value = xLstPPA[i].xID;
                    xRow[1].Value = Processors.xGetNameFromID(xLstPPA[i].xMachID);
                    xRow[2].Value = xLstPPA[i].xStartDate;
                    xRow[3].Value = xLstPPA[i].xEndDate;
                    if (xLstPPA[i].xEndDate == "99999999")
                    {
                        // Open rows are drawn in red; the whole row's font changes, not just the
                        // date cell.
                        xRow.Font.Color = System.Drawing.Color.Red;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        //@@ Popinv Machinery
        public static void xPopWS_Mach(SqlConnection DBConn, string xMachID9, IWorkbook xWB)
        {
            try
            {
                // Mirror of xPopWS_Sup for one machine: every row for the exact machine ID, with
                // column 1 showing the supervisor, sorted by end date and open rows in red.
                xWB.BeginUpdate();

                //@@ ZINV
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                Row xRow = xWS.Rows[0];
                xRow[0].Value = "xID";
                xRow[1].Value = "xSupervisor";
                xRow[2].Value = "xStartDate";
                xRow[3].Value = "xEndDate";

                xWS.Columns[0].Visible = false;
                xWS.DefaultColumnWidth = 400;

                List<CQBClasses.ProcProcAssign> xLstPPA = DL_Mach9(DBConn, xMachID9).OrderBy(p => p.xEndDate).ToList();

                int xRowNo = 0;
                for (int i = 0; i < xLstPPA.Count; i++)
                {
                    xRowNo++;
                    xRow = xWS.Rows[xRowNo];

                    xRow[0].Value = xLstPPA[i].xID;
                    xRow[1].Value = Processors.xGetNameFromID(xLstPPA[i].xSupID);
                    xRow[2].Value = xLstPPA[i].xStartDate;
                    xRow[3].Value = xLstPPA[i].xEndDate;
                    if (xLstPPA[i].xEndDate == "99999999")
                    {
                        xRow.Font.Color = System.Drawing.Color.Red;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        //-------------------------------------------------

        public static void xPopWSAll(SqlConnection DBConn, IWorkbook xWB)
        {
            try
            {
                // Fills the sheet with every open assignment sorted by machine ID; unlike the
                // review sheets it needs no tree selection.
                xWB.BeginUpdate();

                //@@ ZINV
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                Row xRow = xWS.Rows[0];
                xRow[0].Value = "xID";
                xRow[1].Value = "xSupervisor";
                xRow[2].Value = "xMachinery";
                xRow[3].Value = "xStartDate";

                xWS.Columns[0].Visible = false;
                xWS.DefaultColumnWidth = 400;

                List<CQBClasses.ProcProcAssign> xLstPPA = DL_Allocated(DBConn).OrderBy(p => p.xMachID).ToList();

                int xRowNo = 0;
                for (int i = 0; i < xLstPPA.Count; i++)
                {
                    xRowNo++;
                    xRow = xWS.Rows[xRowNo];

                    xRow[0].Value = xLstPPA[i].xID;
                    xRow[1].Value = Processors.xGetNameFromID(xLstPPA[i].xSupID);
                    xRow[2].Value = Processors.xGetNameFromID(xLstPPA[i].xMachID);
                    xRow[3].Value = xLstPPA[i].xStartDate;
                }
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        public static void xPopWS_Allocated(SqlConnection DBConn, IWorkbook xWB, string xDate)
        {
            try
            {
                // Builds a day sheet: one row per open assignment, sorted by machine ID, with
                // supervisor and machine names, and column 2 filled by the Row overload from that
                // assignment's transfers for xDate. No ID column is written here, and column 2 is
                // widened for the joined text.
                xWB.BeginUpdate();

                //@@ ZINV
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                xWS.GetUsedRange().Clear();

                Row xRow = xWS.Rows[0];
                xRow[0].Value = "Supervisor";
                xRow[1].Value = "Machinery";
                xRow[2].Value = "WorkDone";

                xWS.FreezeRows(0);

                xWS.DefaultColumnWidth = 500;
                xWS.Columns[2].Width = 2000;


                int xRowNo = 0;
                List<CQBClasses.ProcProcAssign> xLst = DL_Allocated(DBConn).OrderBy(p => p.xMachID).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {

                    xRowNo++;
                    xRow = xWS.Rows[xRowNo];
                    xRow[0].Value = Processors.xGetNameFromID(xLst[i].xSupID);
                    xRow[1].Value = Processors.xGetNameFromID(xLst[i].xMachID);

                    // Overload resolution picks the Row overload because xRow is a Row, so this is
                    // not a recursive call.
                    xPopWS_Allocated(DBConn, xRow, xLst[i], xDate);
                }


            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        public static void xPopWS_Allocated(SqlConnection DBConn, Row xRow, CQBClasses.ProcProcAssign xPPA, string xDate)
        {
            // Summarizes the transfers ResTransfers.xGetList_ProcProcAssign returns for one
            // assignment and xDate, passing it the "Production" form list from RTFormDef36s. With
            // no transfers the row's font turns red and column 2 stays empty. The form list is
            // fetched again on each call, that is once per sheet row.
            try
            {
                List<string> xLstDef36s = RTFormDef36s.xGetFormList("Production");

                List<CQBClasses.ResTransfer> xResTransfer = ResTransfers.xGetList_ProcProcAssign(DBConn, xPPA, xDate, xLstDef36s);
                string xAll = "";

                if (xResTransfer.Count == 0)
                {
                    xRow.Font.Color = System.Drawing.Color.Red;
                    return;
                }

                for (int i = 0; i < xResTransfer.Count; i++)
                {
                    // The default text is resource name and composition; the first three
                    // characters of xStyleID may replace it below. An xStyleID shorter than three
                    // characters makes Substring throw, which ends the loop for this row.
                    string xStr = Resources.xGetNameFromID(xResTransfer[i].xResID) + " : " + xResTransfer[i].xResComp;

                    if ((xResTransfer[i].xStyleID.Substring(0, 3)) == "121")
                    {
                        // This prefix keeps the default text and puts "Production" in front of it.
                        xStr = "Production " + xStr;
                    }

                    if ((xResTransfer[i].xStyleID.Substring(0, 3)) == "122")
                    {
                        // Prefixes 122 and 123 drop the resource text and show the second
                        // processor's name instead.
                        xStr = "Production,Transfered : " + Processors.xGetNameFromID(xResTransfer[i].xProc2);
                    }

                    if ((xResTransfer[i].xStyleID.Substring(0, 3)) == "123")
                    {
                        xStr = "Production, Consumption : " + Processors.xGetNameFromID(xResTransfer[i].xProc2);
                    }

                    if ((xResTransfer[i].xStyleID.Substring(0, 3)) == "124")
                    {
                        // Prefixes 124 and 125 build a longer text from item, item composition and
                        // work front, with 124 adding xKmStr and 125 the structure name.
                        xStr = "Production, Issued Road ";
                        xStr = xStr + " : " + Resources.xGetNameFromID(xResTransfer[i].xItemID);
                        xStr = xStr + " : " + xResTransfer[i].xItemComp;
                        xStr = xStr + " : " + xResTransfer[i].xKmStr;
                        xStr = xStr + " : " + WorkFronts.xGetNameFromID(xResTransfer[i].xWFID9);
                    }

                    if ((xResTransfer[i].xStyleID.Substring(0, 3)) == "125")
                    {
                        xStr = "Production, Issued Structure ";
                        xStr = xStr + " : " + Resources.xGetNameFromID(xResTransfer[i].xItemID);
                        xStr = xStr + " : " + xResTransfer[i].xItemComp;
                        xStr = xStr + " : " + Structures.GetNameByID(xResTransfer[i].xSTID);
                        xStr = xStr + " : " + WorkFronts.xGetNameFromID(xResTransfer[i].xWFID9);
                    }

                    // Each transfer's text is appended to the same cell, so every transfer is shown.
                    xAll = xAll.Length == 0 ? xStr : xAll + " ; " + xStr;
                    // The cell is rewritten after every transfer, so if a later transfer throws,
                    // the text built from earlier ones stays. Two transfers giving "A" and "B"
                    // leave "A" and then "A ; B".
                    xRow[2].Value = xAll;
                }
            }
            catch
            {
            }
        }


        public static void xPopWS_ResourceIssued(SqlConnection DBConn, IWorkbook xWB, string xResID,  string xProcSSID, string xDate)
        {
            try
            {
                // For each processor in subset xProcSSID, writes a block: a blue header row, a
                // blue row with the processor name, its last two fill dates for resource xResID,
                // the latest quantity and the resource unit, then green work-done rows from
                // xPopWS_WorkDone. Blocks stack down the sheet through xRowNo, which
                // xPopWS_WorkDone advances by reference. An exception in any block ends the loop,
                // keeping blocks already written.
                xWB.BeginUpdate();

                //@@ ZINV
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                xWS.GetUsedRange().Clear();
                Row xRow;

                xWS.DefaultColumnWidth = 500;

                int xRowNo = 0;

                List<string> xLstProcess = SSs.xGetLstSSMemberID_BySSID(xProcSSID);

                // Row trace for a block starting at row 0 with n work rows: header at 0, data at
                // 1, work rows at 2 to n+1, then two increments move xRowNo to n+3, leaving row
                // n+2 blank before the next header.
                for (int i = 0; i < xLstProcess.Count; i++)
                {
                    xRow = xWS.Rows[xRowNo];
                    xRow.Font.Color = System.Drawing.Color.Blue;

                    xRow[0].Value = "Machine";
                    xRow[1].Value = "Pre Fill Date";
                    xRow[2].Value = "Fill Date";
                    xRow[3].Value = "Quantity";
                    xRow[4].Value = "Unit";

                    //Fill Date1 : End Time
                    //Fill Date2 : Start Time
                    //Quantity    : Fill Quantity 

                    string xDate1 = "";
                    string xDate2 = "";
                    double xQuantity = 0;

                    // With fewer than two matching transfers, GetReFillDates leaves both dates "-"
                    // and the quantity 0, and the row shows those defaults.
                    GetReFillDates(DBConn, xResID, xLstProcess[i], xDate, out xDate1, out xDate2, out xQuantity);
                    xRowNo++;
                    xRow = xWS.Rows[xRowNo];

                    xRow.Font.Color = System.Drawing.Color.Blue;

                    xRow[0].Value = Processors.xGetNameFromID(xLstProcess[i]);
                    // xDate2 is the earlier of the two dates, shown under "Pre Fill Date"; xDate1,
                    // the latest, goes under "Fill Date".
                    xRow[1].Value = xDate2;
                    xRow[2].Value = xDate1;
                    xRow[3].Value = xQuantity;
                    CQBClasses.Resource xRS = Resources.xGetByID(xResID);
                    xRow[4].Value = Units.xGetNameFromID(xRS.xUnitID);

                    // The two dates are passed on as they are, including "-" when no pair was
                    // found.
                    xPopWS_WorkDone(DBConn, xWS, xLstProcess[i], xResID, xDate1, xDate2, ref xRowNo);

                    xRowNo++;
                    xRowNo++;

                }

            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }


        public static void xPopWS_WorkDone(SqlConnection DBConn, Worksheet xWS, string xProcID, string xResID, string xDate1, string xDate2, ref int xRowNo)
        {
            // Appends one green row per transfer from ResTransfers.xGetList_ProcWorkDone for the
            // processor and the two dates. xRowNo is raised before each write, so the first row
            // lands just below the caller's current row and xRowNo ends on the last row written.
            try
            {
                List<string> xLstDef36s = RTFormDef36s.xGetFormList("Production");

                List<CQBClasses.ResTransfer> xResTransfer = ResTransfers.xGetList_ProcWorkDone(DBConn, xProcID, xDate1, xDate2, xLstDef36s);

                for (int i = 0; i < xResTransfer.Count; i++)
                {

                    xRowNo++;
                    Row xRow = xWS.Rows[xRowNo];
                    xRow.Font.Color = System.Drawing.Color.Green;

                    xRow[0].Value = Resources.xGetNameAndUnit(xResTransfer[i].xResID);
                    xRow[1].Value = xResTransfer[i].xResComp;
                    xRow[2].Value = xResTransfer[i].xDate;
                    xRow[3].Value = xResTransfer[i].xQuantity;

                    double xChildFactor = 0;
                    // When ResCompositions gives a "Direct" child factor from the transfer's
                    // resource and composition to xResID, column 4 shows factor times quantity
                    // rounded to two places; factor 0.25 and quantity 10 give 2.5. Otherwise
                    // column 4 stays empty.
                    if (ResCompositions.xGetChildFactor(xResTransfer[i].xResID, xResTransfer[i].xResComp, xResID, "Direct", out xChildFactor))
                    {
                        xRow[4].Value = Math.Round(xChildFactor * xResTransfer[i].xQuantity, 2);
                    }
                    // Column 5 holds the form name for xStyleID; the header row written by
                    // xPopWS_ResourceIssued labels only columns 0 to 4.
                    xRow[5].Value = RTFormDef36s.xGetNameFromID(xResTransfer[i].xStyleID);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads all PTM_ResTransfer1 rows where xProc2 is the processor and xResID the resource,
        /// newest xDate first. It needs at least two rows: xDate1 and xQuantity come from the
        /// newest, xDate2 from the next, so rows dated d3, d2, d1 give xDate1 = d3, xDate2 = d2 and
        /// d3's quantity. With fewer rows, or on any error, it returns false.
        /// </summary>
        public static bool GetReFillDates(SqlConnection DBConn, string xResID, string xProcID, string xDate, out string xDate1, out string xDate2, out double xQuantity)
        {
            // Outputs are set before the try because C# requires out parameters to be assigned on
            // every return path, including the catch.
            xDate1 = "-";
            xDate2 = "-";
            xQuantity = 0;

            try
            {
                List<CQBClasses.ProcProcAssign> xLst = new List<CQBClasses.ProcProcAssign>(); ;
                List<CQBClasses.ResTransfer> xResTransfer = new List<CQBClasses.ResTransfer>();

                string xStr = "SELECT xDate, xQuantity FROM dbo.PTM_ResTransfer1 WHERE  xProc2 = @xProcID AND xResID = @xResID " +
                              " ORDER BY xDate DESC";

                SqlCommand xCmd = new SqlCommand(xStr, DBConn) { CommandType = CommandType.Text };
                xCmd.Parameters.AddWithValue("@xProcID", xProcID ?? "");
                xCmd.Parameters.AddWithValue("@xResID", xResID ?? "");
                using (SqlDataReader xSR = xCmd.ExecuteReader())
                {
                    while (xSR.Read())
                    {
                        CQBClasses.ResTransfer x = new CQBClasses.ResTransfer();
                        x.xDate = xSR["xDate"].ToString();
                        x.xQuantity = Convert.ToDouble(xSR["xQuantity"].ToString());
                        xResTransfer.Add(x);
                    }
                }

                if (xResTransfer.Count < 2)
                {
                    return false;
                }

                xDate1 = xResTransfer[0].xDate;
                xDate2 = xResTransfer[1].xDate;
                xQuantity = xResTransfer[0].xQuantity;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void xSaveSS(SqlConnection DBConn, string SSName)
        {
            // Writes the machine IDs of all open assignments, sorted, as "Processor" members of
            // subset SSName. A machine with several open rows appears once per row in the list
            // passed on.
            try
            {
                List<string> xLstProc = DL_Allocated(DBConn).OrderBy(p => p.xMachID).Select(s => s.xMachID).ToList();

                SSs.xUpDateLstMembersToSubSet(DBConn, SSName, xLstProc, "Processor");
            }
            catch
            {
            }
        }


        //@@ Popinv Assigned
        public static void xHighLiteAssigned(SqlConnection DBConn, TreeView TV)
        {
            // Colours machine leaves of a three-level tree: every third-level node is first reset
            // to black, then those whose key is an open machine ID turn blue. Node keys must
            // follow the ID layout, with top nodes keyed by the first three characters, middle
            // nodes by the first six and leaves by the full ID.
            try
            {
                foreach (var xItemVH in TV.Nodes)
                {
                    foreach (var xItemWF in ((TreeNode)xItemVH).Nodes)
                    {
                        foreach (var xItemM in ((TreeNode)xItemWF).Nodes)
                        {
                            ((TreeNode)xItemM).ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }

                List<string> xLstMachID9 = DL_MachID9(DBConn);

                List<string> xLstID3 = xLstMachID9.Select(p => p.Substring(0, 3)).Distinct().ToList();
                for (int i = 0; i < xLstID3.Count; i++)
                {
                    // The string indexer of TreeNodeCollection finds a node by Name and returns
                    // null when none matches, so IDs without a node are skipped. The ID
                    // "ABC123XYZ" is found under top "ABC", then "ABC123", then leaf "ABC123XYZ".
                    TreeNode xTreeNodeVH = TV.Nodes[xLstID3[i]];
                    if (xTreeNodeVH != null)
                    {
                        // An ID shorter than six characters makes Substring throw here, and the
                        // catch stops the remaining highlighting.
                        List<string> xLstID6 = xLstMachID9.FindAll(p => p.Substring(0, 3) == xLstID3[i]).Select(p => p.Substring(0, 6)).Distinct().ToList();
                        for (int j = 0; j < xLstID6.Count; j++)
                        {
                            TreeNode xTreeNodeWF = xTreeNodeVH.Nodes[xLstID6[j]];
                            if (xTreeNodeWF != null)
                            {
                                List<string> xLstID9 = xLstMachID9.FindAll(p => p.Substring(0, 6) == xLstID6[j]);
                                for (int k = 0; k < xLstID9.Count; k++)
                                {
                                    TreeNode xTreeNodeM = xTreeNodeWF.Nodes[xLstID9[k]];
                                    if (xTreeNodeM != null)
                                    {
                                        xTreeNodeM.ForeColor = System.Drawing.Color.Blue;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }


        public static void xUnSelectAll(TreeView TV)
        {
            // Clears the check boxes on all three levels of the tree, each parent before its
            // children.
            try
            {
                foreach (var xItemVH in TV.Nodes)
                {
                    ((TreeNode)xItemVH).Checked = false;
                    foreach (var xItemWF in ((TreeNode)xItemVH).Nodes)
                    {
                        ((TreeNode)xItemWF).Checked = false;
                        foreach (var xItemM in ((TreeNode)xItemWF).Nodes)
                        {
                            ((TreeNode)xItemM).Checked = false;
                        }
                    }
                }
            }
            catch
            {
            }
        }


        public static List<CQBClasses.ProcProcAssign> xGetList()
        {
            try
            {
                // ToList gives a new list, so callers can add or remove items without changing
                // mLst, though the items are the same objects.
                return mLst.ToList();
            }
            catch
            {
                return new List<CQBClasses.ProcProcAssign>();
            }
        }
    }
}
