/*
 * Keeps the PTM_ProcProcAssign table of supervisor-to-machine assignments in step with the app,
 * and shows it in DevExpress worksheets and WinForms tree views. All the query methods read rows
 * through ActualDBDownLoad, and UpLoadList and UpLoadSingle write rows through ActualDBUpLoad. The
 * static mLst cache is filled by DownLoad and read by UpLoadSingle and xGetList. Rows whose
 * xEndDate is '99999999' are the ones the allocated, prefix and highlight queries select, and
 * UpLoadList will not add a second such row for the same pair. The xPop methods clear the active
 * worksheet, write a header row and fill one row per record between BeginUpdate and EndUpdate, and
 * each method catches its own errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using DevExpress.Spreadsheet;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Utils;
using System.Data;

namespace DaldaDex
{
    /// <summary>
    /// Every member is static, so there is one mLst cache per process, shared by all callers.
    /// </summary>
    public class ProcProcAssigns
    {
        /// <summary>
        /// Process-wide cache of rows. DownLoad swaps in a freshly read list, UpLoadList appends
        /// the entries it inserts, UpLoadSingle looks items up by xID, and xGetList hands out
        /// copies. It starts empty, so UpLoadSingle finds nothing until DownLoad or UpLoadList has
        /// run.
        /// </summary>
        public static List<ProcProcAssign> mLst = new List<ProcProcAssign>();

        //Table.PTM_ProcProcAssign

        private static string xSqlStr(string xValue)
        {
            // Makes a value fit inside a single-quoted SQL literal by doubling each quote, so a'b
            // becomes a''b. Null becomes an empty string, so the concatenation in the callers
            // never sees null.
            return xValue == null ? "" : xValue.Replace("'", "''");
        }

        /// <summary>
        /// Inserts the given items in batches of up to 100 rows per INSERT statement. All rows get
        /// one timestamp, taken at the start, and the current user from GVar.ConnString. No xID
        /// value is written.
        /// </summary>
        public static void ActualDBUpLoad(SqlConnection DBConn, List<ProcProcAssign> xLst)
        {
            try
            {
                // n is the index of the last item looked at and m is the batch number; the outer
                // loop stops once n reaches the end of the list.
                int n = 0;
                int m = 0;
                // Taken once, so every row of this call shares the same timestamp even when
                // several batches are sent.
                string xTimestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool isActive = false;
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    // Trace with 250 items: batch 0 covers 0-99, batch 1 covers 100-199, and batch
                    // 2 adds 200-249 and leaves n at 299, which ends the loop. With exactly 100
                    // items a second pass runs with n from 100 to 199 and adds nothing, and
                    // isActive stops the empty statement. An empty list ends after one pass with
                    // no insert.
                    for (int i = 0; i < 100; i++)
                    {
                        n = m * 100 + i;
                        if (n < xLst.Count)
                        {
                            // Each row starts with a comma; the Substring(1) in the insert drops
                            // the first one.
                            sb.Append(",('" + xSqlStr(xLst[n].xSupID) + "','" + xSqlStr(xLst[n].xMachID) + "','" + xSqlStr(xLst[n].xStartDate) + "','" + xSqlStr(xLst[n].xEndDate) + "','" + xSqlStr(xLst[n].xRemark) + "','" + xTimestamp + "','" + xSqlStr(GVar.ConnString.UserID) + "')");
                            isActive = true;
                        }
                    }
                    m++;
                    // Only sent when the batch holds at least one row, because an INSERT with an
                    // empty VALUES list would not be valid SQL.
                    if (isActive == true) CQSQL.ExeNonQuery(DBConn, "INSERT INTO dbo.PTM_ProcProcAssign (xSupID,xMachID,xStartDate,xEndDate,xRemark,xTimestamp,xUserId) VALUES" + sb.ToString().Substring(1), false);
                } while (n < xLst.Count);
            }
            catch { }
        }

        /// <summary>
        /// Rewrites one cached assignment: deletes the table row with this xID, then inserts the
        /// cached item again through ActualDBUpLoad. The insert runs only if ExeNonQuery reports
        /// success for the delete. The new row gets a fresh timestamp and the current user, and its
        /// xID is not taken from the cached item, since the insert lists no xID column.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, string xID)
        {
            try
            {
                // If no cached item has this xID, nothing is deleted or inserted.
                ProcProcAssign X = mLst.Find(p => p.xID == xID);
                if (X == null) return;
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ProcProcAssign WHERE xID = '" + xSqlStr(xID) + "' ", false)) return;
                ActualDBUpLoad(DBConn, new List<ProcProcAssign> { X });
            }
            catch { }
        }

        /// <summary>
        /// Adds new assignments, skipping any item whose supervisor and machine already have a row
        /// with xEndDate '99999999' in the table. One count query runs per item before anything is
        /// written. Two equal items in xLst both pass the check, because the check looks only at
        /// the table.
        /// </summary>
        public static void UpLoadList(SqlConnection DBConn, List<ProcProcAssign> xLst)
        {
            try
            {
                List<ProcProcAssign> xLstNew = new List<ProcProcAssign>();

                for (int i = 0; i < xLst.Count; i++)
                {
                    string xStr = "Select Count (xID) FROM dbo.PTM_ProcProcAssign WHERE xSupID = '" + xSqlStr(xLst[i].xSupID) + "' AND xMachID= '" + xSqlStr(xLst[i].xMachID) + "' AND xEndDate = '99999999'";
                    // A count of zero means no such row exists, so the item is kept for insertion.
                    if (CQSQL.ExeScaler(DBConn, xStr, false) == 0) xLstNew.Add(xLst[i]);
                }
                // When every item was skipped, neither the cache nor the table is touched.
                if (xLstNew.Count == 0) return;

                // The cache is extended before the insert. ActualDBUpLoad catches its own errors,
                // so these entries stay in mLst even if the insert fails.
                mLst.AddRange(xLstNew);

                ActualDBUpLoad(DBConn, xLstNew);
            }
            catch { }
        }

        /// <summary>
        /// Sets xEndDate on every row whose xID is in the list, in one UPDATE with an IN list. With
        /// an empty list xLstIDs stays empty, Substring(1) throws, and the catch leaves the table
        /// unchanged. mLst is not updated.
        /// </summary>
        public static void UpDateForReturned(SqlConnection DBConn, List<string> xLstID, string xEndDate)
        {
            try
            {
                string xLstIDs = "";
                // Builds ,'a','b' and so on, and the leading comma is removed below; for ids a and
                // b the clause becomes IN ('a','b').
                for (int i = 0; i < xLstID.Count; i++) xLstIDs = xLstIDs + ",'" + xSqlStr(xLstID[i]) + "'";
                string xStr = " UPDATE dbo.PTM_ProcProcAssign  SET xEndDate = '" + xSqlStr(xEndDate) + "'  WHERE xID IN (" + xLstIDs.Substring(1) + ")"; ;
                CQSQL.ExeNonQuery(DBConn, xStr, false);
            }
            catch { }
        }

        /// <summary>
        /// Turns each row of an open reader into a ProcProcAssign, trimming IDs and dates and
        /// keeping xRemark and xTimestamp as read. Every method here that returns ProcProcAssign
        /// items passes its reader here, so each query must return the seven columns read below. If
        /// any row fails, the rows already read are dropped and an empty list is returned.
        /// </summary>
        public static List<ProcProcAssign> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<ProcProcAssign> xLst = new List<ProcProcAssign>();
                while (oReader.Read())
                {
                    ProcProcAssign X = new ProcProcAssign();

                    X.xID = oReader["xID"].ToString().Trim();

                    X.xMachID = oReader["xMachID"].ToString().Trim();
                    X.xSupID = oReader["xSupID"].ToString().Trim();

                    X.xStartDate = oReader["xStartDate"].ToString().Trim();
                    X.xEndDate = oReader["xEndDate"].ToString().Trim();

                    X.xRemark = oReader["xRemark"].ToString();

                    X.xTimestamp = oReader["xTimestamp"].ToString();

                    xLst.Add(X);
                }
                return xLst;
            }
            catch { return new List<ProcProcAssign>(); }
        }

        /// <summary>
        /// Reloads the cache from the whole table. mLst is replaced only after all rows are read,
        /// so on failure the previous cache is kept.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                List<ProcProcAssign> xLst = new List<ProcProcAssign>();

                // The reader is disposed by the using block, and the connection must already be
                // open for ExecuteReader to run.
                SqlCommand sqlComm = new SqlCommand("SELECT * FROM dbo.PTM_ProcProcAssign", DBConn);
                sqlComm.CommandType = CommandType.Text;
                using (SqlDataReader oReader = sqlComm.ExecuteReader())
                {
                    xLst = ActualDBDownLoad(oReader);
                }
                mLst = xLst;
            }
            catch { }
        }

        /// <summary>
        /// Returns the rows with xEndDate '99999999' straight from the table without touching mLst,
        /// or an empty list on failure.
        /// </summary>
        public static List<ProcProcAssign> DL_Allocated(SqlConnection DBConn)
        {
            try
            {
                List<ProcProcAssign> xLst = new List<ProcProcAssign>();
                SqlCommand sqlComm = new SqlCommand("SELECT * FROM dbo.PTM_ProcProcAssign WHERE  xEndDate = '99999999'", DBConn);
                sqlComm.CommandType = CommandType.Text;
                using (SqlDataReader oReader = sqlComm.ExecuteReader())
                {
                    return ActualDBDownLoad(oReader);
                }
            }
            catch { return new List<ProcProcAssign>(); }
        }

        /// <summary>
        /// Returns the rows whose start and end dates enclose xDate, with both ends inclusive; a
        /// row whose start and end are equal matches only when xDate equals them. SQL Server does
        /// the comparison between the column values and the parameter.
        /// </summary>
        public static List<ProcProcAssign> DL_Allocated_Date(SqlConnection DBConn, string xDate)
        {
            try
            {
                List<ProcProcAssign> xLst = new List<ProcProcAssign>();
                SqlCommand sqlComm = new SqlCommand("SELECT * FROM dbo.PTM_ProcProcAssign WHERE  xStartDate <= @xDate AND  @xDate <= xEndDate ", DBConn);
                sqlComm.CommandType = CommandType.Text;
                sqlComm.Parameters.AddWithValue("@xDate", xDate);
                using (SqlDataReader oReader = sqlComm.ExecuteReader())
                {
                    return ActualDBDownLoad(oReader);
                }
            }
            catch { return new List<ProcProcAssign>(); }
        }

        /// <summary>
        /// Matches on the first six characters of xSupID, so all supervisors sharing that prefix
        /// are returned, limited to rows with end date '99999999'. xPopInRevBySupervisor supplies
        /// the prefix.
        /// </summary>
        public static List<ProcProcAssign> DL_Sup6(SqlConnection DBConn, string xSupID6)
        {
            try
            {
                List<ProcProcAssign> xLst = new List<ProcProcAssign>();
                SqlCommand sqlComm = new SqlCommand("SELECT * FROM dbo.PTM_ProcProcAssign WHERE LEFT(xSupID,6) = @xSupID6 AND xEndDate = '99999999'", DBConn);
                sqlComm.CommandType = CommandType.Text;
                sqlComm.Parameters.AddWithValue("@xSupID6", xSupID6);
                using (SqlDataReader oReader = sqlComm.ExecuteReader())
                {
                    return ActualDBDownLoad(oReader);
                }
            }
            catch { return new List<ProcProcAssign>(); }
        }

        /// <summary>
        /// Same as DL_Sup6 but on the first six characters of xMachID; xPopInRevByMachinery
        /// supplies the prefix.
        /// </summary>
        public static List<ProcProcAssign> DL_Mach6(SqlConnection DBConn, string xMachID6)
        {
            try
            {
                List<ProcProcAssign> xLst = new List<ProcProcAssign>();
                SqlCommand sqlComm = new SqlCommand("SELECT * FROM dbo.PTM_ProcProcAssign WHERE LEFT(xMachID,6) = @xMachID6 AND xEndDate = '99999999'", DBConn);
                sqlComm.CommandType = CommandType.Text;
                sqlComm.Parameters.AddWithValue("@xMachID6", xMachID6);
                using (SqlDataReader oReader = sqlComm.ExecuteReader())
                {
                    return ActualDBDownLoad(oReader);
                }
            }
            catch { return new List<ProcProcAssign>(); }
        }

        /// <summary>
        /// Exact match on the full supervisor ID with no end-date filter, so rows with any end date
        /// come back; callers filter or sort afterwards.
        /// </summary>
        public static List<ProcProcAssign> DL_Sup9(SqlConnection DBConn, string xSupID9)
        {
            try
            {
                List<ProcProcAssign> xLst = new List<ProcProcAssign>();
                SqlCommand sqlComm = new SqlCommand("SELECT * FROM dbo.PTM_ProcProcAssign WHERE xSupID = @xSupID9", DBConn);
                sqlComm.CommandType = CommandType.Text;
                sqlComm.Parameters.AddWithValue("@xSupID9", xSupID9);
                using (SqlDataReader oReader = sqlComm.ExecuteReader())
                {
                    return ActualDBDownLoad(oReader);
                }
            }
            catch { return new List<ProcProcAssign>(); }
        }

        /// <summary>
        /// Exact match on the full machine ID with no end-date filter; xPopWS_Mach sorts the
        /// result.
        /// </summary>
        public static List<ProcProcAssign> DL_Mach9(SqlConnection DBConn, string xMachID9)
        {
            try
            {
                List<ProcProcAssign> xLst = new List<ProcProcAssign>();
                SqlCommand sqlComm = new SqlCommand("SELECT * FROM dbo.PTM_ProcProcAssign WHERE xMachID = @xMachID9", DBConn);
                sqlComm.CommandType = CommandType.Text;
                sqlComm.Parameters.AddWithValue("@xMachID9", xMachID9);
                using (SqlDataReader oReader = sqlComm.ExecuteReader())
                {
                    return ActualDBDownLoad(oReader);
                }
            }
            catch { return new List<ProcProcAssign>(); }
        }

        /// <summary>
        /// Returns each distinct machine ID among rows with end date 99999999, trimmed.
        /// xHighLiteAssigned splits these IDs into 3-, 6- and 9-character tree keys.
        /// </summary>
        public static List<string> DL_MachID9(SqlConnection DBConn)
        {
            try
            {
                List<string> xLst = new List<string>();
                SqlCommand sqlComm = new SqlCommand("SELECT DISTINCT(xMachID) FROM dbo.PTM_ProcProcAssign WHERE xEndDate = 99999999", DBConn);
                sqlComm.CommandType = CommandType.Text;
                using (SqlDataReader oReader = sqlComm.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        xLst.Add(oReader["xMachID"].ToString().Trim());
                    }
                    return xLst;
                }
            }
            catch { return new List<string>(); }
        }

        /// <summary>
        /// Assigns the selected supervisor to the checked machines and passes the result to
        /// UpLoadList, which skips pairs that already have a row with end date '99999999'. The
        /// supervisor must be selected at tree level 2, or nothing happens.
        /// </summary>
        public static void xSave(SqlConnection DBConn, TreeView TVSupervisor, TreeView TVMachinery, string xDate)
        {
            try
            {
                if (TVSupervisor.SelectedNode == null || TVSupervisor.SelectedNode.Level != 2) return;
                List<ProcProcAssign> Lst = new List<ProcProcAssign>();

                // Only level-2 machine nodes become assignments. A node is taken when it, its
                // parent or its grandparent is checked, so checking a top node selects every
                // machine beneath it. A checked node with no level-2 descendants adds nothing.
                for (int i = 0; i < TVMachinery.Nodes.Count; i++)
                {
                    TreeNode tvn1 = TVMachinery.Nodes[i];
                    for (int j = 0; j < tvn1.Nodes.Count; j++)
                    {
                        TreeNode tvn2 = tvn1.Nodes[j];
                        for (int k = 0; k < tvn2.Nodes.Count; k++)
                        {
                            TreeNode tvn3 = tvn2.Nodes[k];
                            // The node Name is used as the ID, and xDate and "-" go to the
                            // constructor as given.
                            if (tvn1.Checked || tvn2.Checked || tvn3.Checked) Lst.Add(new ProcProcAssign(TVSupervisor.SelectedNode.Name, tvn3.Name, xDate, "-"));
                        }
                    }
                }
                UpLoadList(DBConn, Lst);
            }
            catch { };
        }
       
        /// <summary>
        /// Lists the rows with end date '99999999' for all supervisors that share the first six
        /// characters of the selected node's name. The sheet is cleared and given its header first,
        /// so a missing or level-0 selection leaves only the header. xID goes in hidden column 0 so
        /// that each sheet row can be traced back to its record.
        /// </summary>
        public static void xPopInRevBySupervisor(SqlConnection DBConn, TreeView TVSupervisor, IWorkbook xWB)
        {
            try
            {
                // BeginUpdate here is matched by EndUpdate in finally, which also runs after the
                // early return or an exception.
                xWB.BeginUpdate();

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                // Clearing the used range removes rows left from an earlier fill that may have
                // been longer than this one.
                ws.GetUsedRange().Clear();
                // Keeps the header row in view while scrolling.
                ws.FreezeRows(0);

                Row xR;
                xR = ws.Rows[0]; xR[0].Value = "xID"; xR[1].Value = "xSupervisor"; xR[2].Value = "xMachinery"; xR[3].Value = "xStartDate";
                ws.Columns[0].Visible = false;
                ws.DefaultColumnWidth = 400;

                if (TVSupervisor.SelectedNode == null || TVSupervisor.SelectedNode.Level == 0) return;

                string xSupID = TVSupervisor.SelectedNode.Name;

                // Substring(0, 6) throws for a name shorter than six characters, and the catch
                // then leaves the sheet with the header only.
                List<ProcProcAssign> Lst = DL_Sup6(DBConn, xSupID.Substring(0, 6));

                // h starts at 0 and is raised before each write, so the data begins on row 1,
                // below the header.
                int h = 0;
                for (int i = 0; i < Lst.Count; i++)
                {
                    h = h + 1;
                    xR = ws.Rows[h];
                    xR[0].Value = Lst[i].xID;
                    xR[1].Value = Processors.xGetNameFromID(Lst[i].xSupID);
                    xR[2].Value = Processors.xGetNameFromID(Lst[i].xMachID);
                    xR[3].Value = Lst[i].xStartDate;

                }
            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Same sheet as xPopInRevBySupervisor, but for exactly the selected ID: all its rows are
        /// fetched with DL_Sup9, and those with end date '99999999' are kept in memory.
        /// </summary>
        public static void xPopInRevBySupervisor_SI(SqlConnection DBConn, TreeView TVSupervisor, IWorkbook xWB)
        {
            try
            {
                xWB.BeginUpdate();

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                ws.GetUsedRange().Clear();
                ws.FreezeRows(0);

                Row xR;
                xR = ws.Rows[0]; xR[0].Value = "xID"; xR[1].Value = "xSupervisor"; xR[2].Value = "xMachinery"; xR[3].Value = "xStartDate";
                ws.Columns[0].Visible = false;
                ws.DefaultColumnWidth = 400;

                if (TVSupervisor.SelectedNode == null || TVSupervisor.SelectedNode.Level == 0) return;

                string xFrontID = TVSupervisor.SelectedNode.Name;

                List<ProcProcAssign> Lst = DL_Sup9(DBConn, xFrontID).FindAll(p => p.xEndDate == "99999999");

                int k = 0;
                for (int i = 0; i < Lst.Count; i++)
                {
                    k = k + 1;
                    xR = ws.Rows[k];
                    xR[0].Value = Lst[i].xID;
                    xR[1].Value = Processors.xGetNameFromID(Lst[i].xSupID);
                    xR[2].Value = Processors.xGetNameFromID(Lst[i].xMachID);
                    xR[3].Value = Lst[i].xStartDate;
                }
            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Machine-side counterpart of xPopInRevBySupervisor: the six-character prefix of the
        /// selected machine node picks the rows with end date '99999999' for all machines sharing
        /// it.
        /// </summary>
        public static void xPopInRevByMachinery(SqlConnection DBConn, TreeView TVMachinery, IWorkbook xWB)
        {
            try
            {
                xWB.BeginUpdate();

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                ws.GetUsedRange().Clear();
                ws.FreezeRows(0);

                Row xR;
                xR = ws.Rows[0]; xR[0].Value = "xID"; xR[1].Value = "xSupervisor"; xR[2].Value = "xMachinery"; xR[3].Value = "xStartDate";
                ws.Columns[0].Visible = false;
                ws.DefaultColumnWidth = 400;

                if (TVMachinery.SelectedNode == null || TVMachinery.SelectedNode.Level == 0) return;

                string xMachID = TVMachinery.SelectedNode.Name;

                List<ProcProcAssign> Lst = DL_Mach6(DBConn, xMachID.Substring(0, 6));

                int h = 0;
                for (int i = 0; i < Lst.Count; i++)
                {
                    h = h + 1;
                    xR = ws.Rows[h];
                    xR[0].Value = Lst[i].xID;
                    xR[1].Value = Processors.xGetNameFromID(Lst[i].xSupID);
                    xR[2].Value = Processors.xGetNameFromID(Lst[i].xMachID);
                    xR[3].Value = Lst[i].xStartDate;
                }
            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }

        #region Sup/Mach

        /// <summary>
        /// Shows every row for one supervisor ID, whatever its end date, with the machine name and
        /// both dates.
        /// </summary>
        public static void xPopWS_Sup(SqlConnection DBConn, string xSupervisorID9, IWorkbook xWB)
        {
            try
            {
                xWB.BeginUpdate();

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                ws.GetUsedRange().Clear();
                ws.FreezeRows(0);
                Row xR;
                xR = ws.Rows[0]; xR[0].Value = "xID";  xR[1].Value = "xMachinery"; xR[2].Value = "xStartDate"; xR[3].Value = "xEndDate";
                ws.Columns[0].Visible = false;
                ws.DefaultColumnWidth = 400;

                // Ordering by the end-date string puts the '99999999' rows after any other
                // eight-digit end dates, so they end up at the bottom.
                List<ProcProcAssign> Lst = DL_Sup9(DBConn, xSupervisorID9).OrderBy(p => p.xEndDate).ToList();

                int h = 0;
                for (int i = 0; i < Lst.Count; i++)
                {
                    h = h + 1;
                    xR = ws.Rows[h];

                    xR[0].Value = Lst[i].xID;
                    xR[1].Value = Processors.xGetNameFromID(Lst[i].xMachID);
                    xR[2].Value = Lst[i].xStartDate;
                    xR[3].Value = Lst[i].xEndDate;
                    // The whole row is coloured red when its end date is '99999999', which sets
                    // those rows apart from the rest.
                    if (Lst[i].xEndDate == "99999999") xR.Font.Color = System.Drawing.Color.Red;
                }

            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Machine-side counterpart of xPopWS_Sup: every row for one machine ID, sorted and
        /// coloured the same way.
        /// </summary>
        public static void xPopWS_Mach(SqlConnection DBConn, string xMachID9, IWorkbook xWB)
        {
            try
            {
                xWB.BeginUpdate();

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                ws.GetUsedRange().Clear();
                ws.FreezeRows(0);
                Row xR;
                xR = ws.Rows[0]; xR[0].Value = "xID"; xR[1].Value = "xSupervisor"; xR[2].Value = "xStartDate"; xR[3].Value = "xEndDate";
                ws.Columns[0].Visible = false;
                ws.DefaultColumnWidth = 400;

                List<ProcProcAssign> Lst = DL_Mach9(DBConn, xMachID9).OrderBy(p => p.xEndDate).ToList();

                int h = 0;
                for (int i = 0; i < Lst.Count; i++)
                {
                    h = h + 1;
                    xR = ws.Rows[h];

                    xR[0].Value = Lst[i].xID;
                    xR[1].Value = Processors.xGetNameFromID(Lst[i].xSupID);
                    xR[2].Value = Lst[i].xStartDate;
                    xR[3].Value = Lst[i].xEndDate;
                    if (Lst[i].xEndDate == "99999999") xR.Font.Color = System.Drawing.Color.Red;
                }
            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }
        #endregion

        /// <summary>
        /// Lists every row with end date '99999999', sorted by machine ID, with the names on both
        /// sides.
        /// </summary>
        public static void xPopWSAll(SqlConnection DBConn,IWorkbook xWB)
        {
            try
            {
                xWB.BeginUpdate();

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                ws.GetUsedRange().Clear();
                ws.FreezeRows(0);
                Row xR;
                xR = ws.Rows[0]; xR[0].Value = "xID"; xR[1].Value = "xSupervisor"; xR[2].Value = "xMachinery"; xR[3].Value = "xStartDate";
                ws.Columns[0].Visible = false;
                ws.DefaultColumnWidth = 400;

                List<ProcProcAssign> Lst = DL_Allocated(DBConn).OrderBy(p => p.xMachID).ToList();

                int h = 0;
                for (int i = 0; i < Lst.Count; i++)
                {
                    h = h + 1;
                    xR = ws.Rows[h];

                    xR[0].Value = Lst[i].xID;
                    xR[1].Value = Processors.xGetNameFromID(Lst[i].xSupID);
                    xR[2].Value = Processors.xGetNameFromID(Lst[i].xMachID);
                    xR[3].Value = Lst[i].xStartDate;

                }
            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }

        #region Allocated
        /// <summary>
        /// Builds a report of the rows with end date '99999999', one line per row sorted by machine
        /// ID. Each line holds the supervisor and machine names and a WorkDone text, which the
        /// overload below fills for xDate.
        /// </summary>
        public static void xPopWS_Allocated(SqlConnection DBConn, IWorkbook xWB, string xDate)
        {
            try
            {
                xWB.BeginUpdate();

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                ws.GetUsedRange().Clear();

                Row xR;

                xR = ws.Rows[0];

                xR[0].Value = "Supervisor";
                xR[1].Value = "Machinery";

                xR[2].Value = "WorkDone";


                ws.FreezeRows(0);

                ws.DefaultColumnWidth = 500;
                // Column 2 is wider because it holds the joined text of all the records for the
                // row.
                ws.Columns[2].Width = 2000;

                int h = 0;

                List<ProcProcAssign> Lst = DL_Allocated(DBConn).OrderBy(p => p.xMachID).ToList();

                for (int i = 0; i < Lst.Count; i++)
                {
                    h = h + 1;

                    xR = ws.Rows[h];

                    xR[0].Value = Processors.xGetNameFromID(Lst[i].xSupID);
                    xR[1].Value = Processors.xGetNameFromID(Lst[i].xMachID);

                    // Passes the row just written, so the overload can fill its column 2 or colour
                    // it.
                    xPopWS_Allocated(DBConn, xR, Lst[i], xDate);

                }
            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Fills column 2 of one report row with a description of each transfer linked to the
        /// assignment on xDate, limited to the form IDs listed under "Production". With no such
        /// transfers the row turns red and column 2 stays empty.
        /// </summary>
        public static void xPopWS_Allocated(SqlConnection DBConn, Row xRow, ProcProcAssign xPPA, string xDate)
        {
            try
            {
                // The form list is fetched again for each row the caller writes.
                List<string> xLstFormID = RTFormDef36s.xGetFormList("Production");

                List<ResTransfer> xLstRT = ResTransfers.xGetList_ProcProcAssign(DBConn, xPPA, xDate, xLstFormID);
                string xAll = "";
                if (xLstRT.Count == 0)
                {
                    xRow.Font.Color = System.Drawing.Color.Red;
                    return;
                }


                // The cell is written inside the loop. So if a later record throws, for example
                // through Substring on an xStyleID shorter than three characters, the text of the
                // earlier records is already in the cell.
                for (int i = 0; i < xLstRT.Count; i++)
                {
                    // The default text is the resource name and composition; the first three
                    // characters of xStyleID may extend or replace it below.
                    string str = Resources.xGetNameFromID(xLstRT[i].xResID) + " : " + xLstRT[i].xResComp;

                    // A 121 prefix puts a label in front of the default text, while 122 to 125
                    // replace it entirely with text built from other fields of the record.
                    if (xLstRT[i].xStyleID.Substring(0, 3) == "121") str = "Production " + str;
                    if (xLstRT[i].xStyleID.Substring(0, 3) == "122") str = "Production,Transfered : " + Processors.xGetNameFromID(xLstRT[i].xProc2);
                    if (xLstRT[i].xStyleID.Substring(0, 3) == "123") str = "Production, Consumption : " + Processors.xGetNameFromID(xLstRT[i].xProc2);

                    // For 124 and 125 the parts are joined with " : " in this order: the label,
                    // the item name, the item composition, the km text or structure name, and the
                    // work front name.
                    if (xLstRT[i].xStyleID.Substring(0, 3) == "124")
                    {
                        str = "Production, Issued Road ";
                        str = str + " : " + Resources.xGetNameFromID(xLstRT[i].xItemID);
                        str = str + " : " + xLstRT[i].xItemComp;
                        str = str + " : " + xLstRT[i].xKmStr;
                        str = str + " : " + WorkFronts.xGetNameFromID(xLstRT[i].xWFID9);
                    }
                    if (xLstRT[i].xStyleID.Substring(0, 3) == "125")
                    {
                        str = "Production, Issued Structure ";
                        str = str + " : " + Resources.xGetNameFromID(xLstRT[i].xItemID);
                        str = str + " : " + xLstRT[i].xItemComp;
                        str = str + " : " + Structures.GetNameByID(xLstRT[i].xSTID);
                        str = str + " : " + WorkFronts.xGetNameFromID(xLstRT[i].xWFID9);
                    }

                    // Each record's text is appended to the same cell, so every record is shown.
                    xAll = xAll.Length == 0 ? str : xAll + " ; " + str;
                    xRow[2].Value = xAll;

                }
            }
            catch { }
        }

        #endregion

        #region Resource Issued
        /// <summary>
        /// Writes one block per member of the subset xProcSSID. Each block has a blue header row,
        /// then a blue row with the last two fill dates and the quantity of xResID for that member,
        /// then the green work-done rows from xPopWS_WorkDone. h is the next free row, and it is
        /// passed by ref so the work-done rows move it on.
        /// </summary>
        public static void xPopWS_ResourceIssued(SqlConnection DBConn, IWorkbook xWB, string xResID, string xProcSSID, string xDate)
        {
            try
            {
                xWB.BeginUpdate();

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                ws.GetUsedRange().Clear();
                Row xR;
                xR = ws.Rows[0];

                ws.DefaultColumnWidth = 500;

                int h = 0;
                List<string> xLstTVMachID = SSs.xGetLstSSMemberID_BySSID(xProcSSID);
                for (int i = 0; i < xLstTVMachID.Count; i++)
                {
                    xR = ws.Rows[h];
                    xR.Font.Color = System.Drawing.Color.Blue;
                    xR[0].Value = "Machine";
                    xR[1].Value = "Pre Fill Date";
                    xR[2].Value = "Fill Date";
                    xR[3].Value = "Quantity";
                    xR[4].Value = "Unit";

                    string xDate1 = "", xDate2 = ""; double xQuantity = 0;
                    // The out values stay at "-" and 0 when fewer than two fill records exist, and
                    // xPopWS_WorkDone is still called with those "-" dates.
                    GetReFillDates(DBConn, xResID, xLstTVMachID[i], xDate, out xDate1, out xDate2, out xQuantity);

                    h++;

                    xR = ws.Rows[h];
                    xR.Font.Color = System.Drawing.Color.Blue;
                    xR[0].Value = Processors.xGetNameFromID(xLstTVMachID[i]);
                    // Pre Fill Date takes the second-latest date (xDate2), and Fill Date takes the
                    // latest (xDate1).
                    xR[1].Value = xDate2;
                    xR[2].Value = xDate1;
                    xR[3].Value = xQuantity;
                    Resource xR3 = Resources.xGetByID(xResID);
                    xR[4].Value = Units.xGetNameFromID(xR3.xUnitID);

                    xPopWS_WorkDone(DBConn, ws, xLstTVMachID[i], xResID, xDate1, xDate2, ref h);
                    // Trace with two work-done rows: the header goes on row 0 and the data on row
                    // 1. Work rows 2 and 3 leave h at 3, and the two increments make it 5. So row
                    // 4 stays blank and the next header goes on row 5.
                    h++; h++;
                }
            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Appends one green row per production transfer of xProcID between xDate1 and xDate2. The
        /// rows start just below xRowNo, and xRowNo is left on the last row written so the caller
        /// can continue after it. With no transfers, xRowNo is unchanged.
        /// </summary>
        public static void xPopWS_WorkDone(SqlConnection DBConn, Worksheet xWS, string xProcID, string xResID, string xDate1, string xDate2, ref int xRowNo)
        {
            try
            {
                List<string> xLstFormID = RTFormDef36s.xGetFormList("Production");
                List<ResTransfer> xLstRT = ResTransfers.xGetList_ProcWorkDone(DBConn, xProcID, xDate1, xDate2, xLstFormID);

                for (int i = 0; i < xLstRT.Count; i++)
                {
                    xRowNo = xRowNo + 1;
                    Row xR = xWS.Rows[xRowNo];

                    xR.Font.Color = System.Drawing.Color.Green;

                    xR[0].Value = Resources.xGetNameAndUnit(xLstRT[i].xResID);
                    xR[1].Value = xLstRT[i].xResComp;
                    xR[2].Value = xLstRT[i].xDate;
                    xR[3].Value = xLstRT[i].xQuantity;

                    double xChildFactor;
                    // Column 4 converts the quantity into xResID through the child factor, rounded
                    // to two places; a factor of 0.5 and a quantity of 12.345 give 6.17. When no
                    // factor is found, column 4 stays empty.
                    if (ResCompositions.xGetChildFactor(xLstRT[i].xResID, xLstRT[i].xResComp, xResID, "Direct", out xChildFactor)) xR[4].Value = Math.Round(xChildFactor * xLstRT[i].xQuantity, 2);
                    xR[5].Value = RTFormDef36s.xGetNameFromID(xLstRT[i].xStyleID);
                }
            }
            catch { }
        }


        /// <summary>
        /// Finds the two most recent transfers of xResID to xProcID (as xProc2) in
        /// PTM_ResTransfer1. xDate1 and xQuantity come from the newest one and xDate2 from the one
        /// before it. Returns false with "-", "-" and 0 when fewer than two exist or on any error.
        /// </summary>
        public static bool GetReFillDates(SqlConnection DBConn, string xResID, string xProcID, string xDate, out string xDate1, out string xDate2, out double xQuantity)
        {
            // Out parameters must be set on every return path, including the catch, so the
            // defaults are assigned first.
            xDate1 = "-"; xDate2 = "-"; xQuantity = 0;
            try
            {
                List<ProcProcAssign> xLstTVMachNodes = new List<ProcProcAssign>();

                List<ResTransfer> xLst = new List<ResTransfer>();

                // The SQL sorts newest first by xDate, so positions 0 and 1 are the latest two;
                // dates A > B > C give xDate1 = A and xDate2 = B. Every matching row is read,
                // although only two are used.
                SqlCommand sqlComm = new SqlCommand("SELECT xDate, xQuantity FROM dbo.PTM_ResTransfer1 WHERE  xProc2 = @xProc2 AND xResID = @xResID  ORDER BY xDate DESC" + "", DBConn);
                sqlComm.CommandType = CommandType.Text;
                sqlComm.Parameters.AddWithValue("@xProc2", xProcID);
                sqlComm.Parameters.AddWithValue("@xResID", xResID);
                using (SqlDataReader oReader = sqlComm.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        ResTransfer aRT = new ResTransfer();
                        aRT.xDate = oReader["xDate"].ToString();
                        aRT.xQuantity = Convert.ToDouble(oReader["xQuantity"].ToString());
                        xLst.Add(aRT);
                    }
                }

                if (xLst.Count < 2) return false;
                xDate1 = xLst[0].xDate;
                xDate2 = xLst[1].xDate;
                xQuantity = xLst[0].xQuantity;
                return true;
            }
            catch { return false; }
        }

        #endregion


        /// <summary>
        /// Saves the machine IDs of the rows with end date '99999999' as the members of the subset
        /// SSName, of type "Processor". The list has one entry per row with no Distinct, so a
        /// machine in two such rows appears twice.
        /// </summary>
        public static void xSaveSS(SqlConnection DBConn, string SSName)
        {
            try
            {
                List<string> SSMembers = DL_Allocated(DBConn).OrderBy(p => p.xMachID).Select(p => p.xMachID).ToList();
                SSs.xUpDateLstMembersToSubSet(DBConn, SSName, SSMembers, "Processor");
            }
            catch { }
        }

        /// <summary>
        /// Colours the level-2 nodes of a three-level tree: all black first, then blue for the
        /// machines in DL_MachID9. Node keys are matched against the first 3, 6 and 9 characters of
        /// each ID at levels 0, 1 and 2.
        /// </summary>
        public static void xHighLiteAssigned(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                foreach (TreeNode t1 in TV.Nodes)
                {
                    foreach (TreeNode t2 in t1.Nodes)
                    {
                        foreach (TreeNode t3 in t2.Nodes)
                        {
                            // Resetting first clears highlights left from an earlier call.
                            t3.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }

                List<string> xLstID = DL_MachID9(DBConn);

                // Substring(0, 3) here and Substring(0, 6) below throw on IDs shorter than that,
                // and the catch then ends the highlighting.
                List<string> xLstID3 = xLstID.Select(p => p.Substring(0, 3)).Distinct().ToList();

                for (int i = 0; i < xLstID3.Count; i++)
                {
                    // The string indexer of TreeNodeCollection looks a node up by Name and returns
                    // null when there is none, so IDs whose prefix has no node are skipped.
                    TreeNode tv1 = TV.Nodes[xLstID3[i]];
                    if (tv1 != null)
                    {
                        List<string> xLstID6 = xLstID.FindAll(p => p.Substring(0, 3) == xLstID3[i]).Select(p => p.Substring(0, 6)).Distinct().ToList();
                        for (int j = 0; j < xLstID6.Count; j++)
                        {
                            TreeNode tv2 = tv1.Nodes[xLstID6[j]];
                            if (tv2 != null)
                            {
                                // The full ID is used as the level-2 key, so it must equal the
                                // node's Name.
                                List<string> xLstID9 = xLstID.FindAll(p => p.Substring(0, 6) == xLstID6[j]);
                                for (int k = 0; k < xLstID9.Count; k++)
                                {
                                    TreeNode tv3 = tv2.Nodes[xLstID9[k]];
                                    if (tv3 != null) tv3.ForeColor = System.Drawing.Color.Blue;
                                }
                            }

                        }
                    }
                }
            }
            catch { };

        }

        /// <summary>
        /// Unchecks the machine nodes at level 2 and their parent nodes, so xSave treats no
        /// machine as selected.
        /// </summary>
        public static void xUnSelectAll(TreeView TV)
        {
            try
            {
                foreach (TreeNode t1 in TV.Nodes)
                {
                    t1.Checked = false;
                    foreach (TreeNode t2 in t1.Nodes)
                    {
                        t2.Checked = false;
                        foreach (TreeNode t3 in t2.Nodes)
                        {
                            t3.Checked = false;
                        }
                    }
                }
            }
            catch { };
        }


        /// <summary>
        /// Returns a new list holding the same objects as mLst. Adding or removing items in it does
        /// not affect the cache, but changing an item does.
        /// </summary>
        public static List<ProcProcAssign> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<ProcProcAssign>();
            }
        }

    }
}
