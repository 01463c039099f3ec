/*
 * Keeps a three-level tree of selection-set records in a static in-memory list and mirrors it into
 * the dbo.PTM_PrjSelectionSet table. The length of a record's ID gives its level. 3-character IDs
 * are top entries. 6-character IDs are children whose first three characters are the parent's ID.
 * 9-character IDs are setting rows under a 6-character entry, and their last three characters pick
 * the setting. DownLoad fills the list from the table; each edit changes the list first, then
 * deletes the affected rows and reinserts them from the list through ActualDBUpLoad, and finally
 * rebuilds the WinForms tree views from the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;


namespace DaldaDex
{
    public class SelectionSets
    {
        /// <summary>
        /// Shared cache that every lookup, edit and tree fill works on; the table is treated as a
        /// copy that is rewritten from this list, and DownLoad replaces it with a new list object.
        /// </summary>
        private static List<CQBClasses.SelectionSet> mLst = new();

        #region BasicCRUD

        /// <summary>
        /// Runs one parameterised statement on the open connection and turns any exception into a
        /// false return, which the UpLoad variants use to skip reinserting when their delete
        /// failed.
        /// </summary>
        private static bool ExeNonQueryParams(SqlConnection DBConn, string strQry, params SqlParameter[] xParams)
        {
            try
            {
                using SqlCommand oCmd = new(strQry, DBConn);
                oCmd.CommandType = CommandType.Text;
                oCmd.Parameters.AddRange(xParams);
                oCmd.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts the given records in multi-row INSERT batches of at most 100 rows. Each batch
        /// uses 3 parameters per row plus 2 shared ones (302 at most), which stays under SQL
        /// Server's limits of 1000 rows per VALUES list and 2100 parameters. The result of each
        /// batch insert is not checked, so the return value only reflects exceptions raised here.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<CQBClasses.SelectionSet> xLst)
        {
            try
            {
                int xNo = 0;
                int xPkg = 0;
                // One timestamp string is taken before the loop, so every row of the whole upload
                // carries the same xTimeStamp.
                string strTS = DateTime.Now.ToString("yyyyMMddHHmmss");
                // Termination trace for 250 records: batch 0 covers rows 0-99 and batch 1 covers
                // rows 100-199. Batch 2 breaks at i=50 with xNo=250, so the loop stops. For
                // exactly 200 records, a third pass breaks at xNo=200 with xQry still false, so no
                // empty INSERT runs. An empty list stops after one pass with no insert.
                do
                {
                    bool xQry = false;
                    StringBuilder sbQry = new StringBuilder();
                    List<SqlParameter> lstParams = new List<SqlParameter>();
                    for (int i = 0; i < 100; i++)
                    {
                        // Global row index: batch number times 100 plus the position inside the
                        // batch.
                        xNo = xPkg * 100 + i;
                        if (xNo >= xLst.Count)
                        {
                            break;
                        }

                        CQBClasses.SelectionSet xTR = xLst[xNo];
                        // Per-row parameter names use the in-batch index i, so they repeat between
                        // batches but stay unique inside one statement; user and timestamp are
                        // shared parameters.
                        string xStr = @",(@xID" + i + ",@xValue" + i + ",@xSeqNo" + i + ",@xUserId,@xTimeStamp)";
                        sbQry.Append(xStr);
                        lstParams.Add(new SqlParameter("@xID" + i, (object)xTR.xID ?? ""));
                        lstParams.Add(new SqlParameter("@xValue" + i, (object)xTR.xValue ?? ""));
                        lstParams.Add(new SqlParameter("@xSeqNo" + i, xTR.xSeqNo));
                        xQry = true;
                    }
                    xPkg++;
                    if (xQry)
                    {
                        lstParams.Add(new SqlParameter("@xUserId", (object)CQBClasses.GVar.ConnString.UserID ?? ""));
                        lstParams.Add(new SqlParameter("@xTimeStamp", strTS));
                        // Every row fragment starts with a comma, so the first character is
                        // dropped to form a valid VALUES list.
                        string strQry = "INSERT INTO dbo.PTM_PrjSelectionSet (xID,xValue,xSeqNo,xUserId,xTimeStamp) VALUES " + sbQry.ToString().Substring(1);
                        ExeNonQueryParams(DBConn, strQry, lstParams.ToArray());
                    }
                }
                while (xNo < xLst.Count);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Full replace: empties the table and reinserts the whole cache.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjSelectionSet", false);
                ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {

            }

        }
        /// <summary>
        /// Replaces one row by ID; if the delete throws, the insert is skipped so no second copy is
        /// written.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, CQBClasses.SelectionSet xNew)
        {
            try
            {
                if (!ExeNonQueryParams(DBConn, @"DELETE FROM dbo.PTM_PrjSelectionSet WHERE xID = @xID ", new SqlParameter("@xID", (object)xNew.xID ?? ""))) return;
                ActualDBUpLoad(DBConn, new List<CQBClasses.SelectionSet> { xNew });
            }
            catch
            {

            }
        }
        /// <summary>
        /// Deletes every row whose first six characters match, which covers the 6-character entry
        /// itself and its 9-character settings, then reinserts the same prefix group from the
        /// cache.
        /// </summary>
        public static void UpLoadBy6(SqlConnection DBConn, string xID6)
        {
            try
            {
                if (!ExeNonQueryParams(DBConn, @"DELETE FROM dbo.PTM_PrjSelectionSet WHERE LEFT(xID,6) = @xID6 ", new SqlParameter("@xID6", (object)xID6 ?? ""))) return;
                // The length guard keeps Substring from throwing on 3-character IDs.
                ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xID.Length >= 6 && p.xID.Substring(0, 6) == xID6));
            }
            catch
            {

            }
        }
        /// <summary>
        /// Rewrites only the top-level rows, used after their sequence numbers change.
        /// </summary>
        public static void UpLoad3(SqlConnection DBConn)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, @"DELETE FROM dbo.PTM_PrjSelectionSet WHERE LEN(xID) = 3 ", false)) return;
                ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xID.Length == 3));
            }
            catch
            {

            }
        }
        /// <summary>
        /// Rewrites only the 6-character children of one top entry; their 9-character settings are
        /// left untouched.
        /// </summary>
        public static void UpLoad6(SqlConnection DBConn, string xID3)
        {
            try
            {
                if (!ExeNonQueryParams(DBConn, @"DELETE FROM dbo.PTM_PrjSelectionSet WHERE LEN(xID) = 6 AND LEFT(xID,3) = @xID3 ", new SqlParameter("@xID3", (object)xID3 ?? ""))) return;
                ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3));
            }
            catch
            {

            }
        }
        /// <summary>
        /// Builds records from the reader with every column trimmed and xSeqNo parsed from its
        /// text. Any failure discards the rows read so far and returns an empty list.
        /// </summary>
        public static List<CQBClasses.SelectionSet> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<CQBClasses.SelectionSet> xTmpLst = new();
                while (oReader.Read())
                {
                    CQBClasses.SelectionSet xTmp = new()
                    {
                        xID = oReader["xID"].ToString().Trim(),
                        xValue = oReader["xValue"].ToString().Trim(),
                        xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString().Trim())
                    };
                    xTmpLst.Add(xTmp);
                }
                return xTmpLst;
            }
            catch
            {
                return new List<CQBClasses.SelectionSet>();
            }
        }
        /// <summary>
        /// The cache is cleared before the query, so if the query throws, the cache stays empty
        /// rather than keeping its old contents.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                string strQry = "SELECT * FROM dbo.PTM_PrjSelectionSet";
                SqlCommand oCmd = new(strQry, DBConn);
                oCmd.CommandType = CommandType.Text;
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(oReader);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Next top-level ID is the largest numeric 3-character ID plus one, e.g. existing 101 and
        /// 102 give "103"; "101" when none exist, and "" if an ID is not numeric.
        /// </summary>
        private static string xGetNewID3()
        {
            try
            {
                List<CQBClasses.SelectionSet> xAln = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                if (xAln.Count == 0) return "101";
                return (Convert.ToInt32(xAln[0].xID) + 1).ToString();
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Next top-level sequence number is the highest existing one plus one, or 1 when there are
        /// no top entries or parsing fails.
        /// </summary>
        private static int xGetNewSeqNo3()
        {
            try
            {
                List<CQBClasses.SelectionSet> xAln = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => Convert.ToInt32(p.xSeqNo)).ToList();
                if (xAln.Count == 0) return 1;
                return Convert.ToInt32(xAln[0].xSeqNo) + 1;
            }
            catch
            {
                return 1;
            }
        }
        /// <summary>
        /// Next child ID under a parent: with no children of "105" this gives "105101"; with 105101
        /// and 105102 it gives "105103".
        /// </summary>
        private static string xGetNewID6(string xID3)
        {
            try
            {
                List<CQBClasses.SelectionSet> xAln = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                if (xAln.Count == 0)
                    return (xID3 + "101");
                else
                    return (Convert.ToInt32(xAln[0].xID) + 1).ToString();
            }
            catch
            {
                return "";
            }
        }
        private static int xGetNewSeqNo6(string xID3)
        {
            try
            {
                List<CQBClasses.SelectionSet> xAln = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderByDescending(p => Convert.ToInt32(p.xSeqNo)).ToList();
                if (xAln.Count == 0) return 1;
                return Convert.ToInt32(xAln[0].xSeqNo) + 1;
            }
            catch
            {
                return 1;
            }
        }
        /// <summary>
        /// Whole cache sorted by ID string; callers get a new list but the same record objects.
        /// </summary>
        public static List<CQBClasses.SelectionSet> xGetList()
        {
            try
            {
                return mLst.OrderBy(p => p.xID).ToList();
            }
            catch
            {
                return new List<CQBClasses.SelectionSet>();
            }
        }
        /// <summary>
        /// xGetList3, xGetList6 and xGetList9 return one level each, in display order by sequence
        /// number.
        /// </summary>
        public static List<CQBClasses.SelectionSet> xGetList3()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
            }
            catch
            {
                return new List<CQBClasses.SelectionSet>();
            }
        }
        public static List<CQBClasses.SelectionSet> xGetList6(string xID3)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
            }
            catch
            {
                return new List<CQBClasses.SelectionSet>();
            }
        }
        public static List<CQBClasses.SelectionSet> xGetList9(string xID6)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
            }
            catch
            {
                return new List<CQBClasses.SelectionSet>();
            }
        }
        public static CQBClasses.SelectionSet xGetByID(string xID)
        {
            try
            {
                CQBClasses.SelectionSet xTmp = mLst.Find(p => p.xID == xID);
                if (xTmp == null) return null;
                return xTmp;
            }
            catch
            {
                return new CQBClasses.SelectionSet();
            }
        }
        /// <summary>
        /// T is null, not the preset empty record, when no record has the ID.
        /// </summary>
        public static bool xGetByID(string xID, out CQBClasses.SelectionSet T)
        {
            T = new CQBClasses.SelectionSet();
            try
            {
                T = mLst.Find(p => p.xID == xID);
                if (T == null) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Matches the stored value exactly, including case; xTemp is null when nothing matches.
        /// </summary>
        public static bool xGetByName(string xName, out CQBClasses.SelectionSet xTemp)
        {
            xTemp = new CQBClasses.SelectionSet();
            try
            {
                xTemp = mLst.Find(p => p.xValue == xName);
                if (xTemp == null) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds a new top entry at the end of the top-level order, writes that one row, redraws the
        /// tree and selects the new node.
        /// </summary>
        public static void xAdd3Click(SqlConnection DBConn, TreeView TV, TextBox txtName)
        {
            try
            {
                string xName = txtName.Text.Trim();

                CQBClasses.SelectionSet xTemp = new CQBClasses.SelectionSet();
                xTemp.xValue = txtName.Text;
                xTemp.xID = xGetNewID3();
                xTemp.xSeqNo = xGetNewSeqNo3();
                mLst.Add(xTemp);
                UpLoadSingle(DBConn, xTemp);
                xPopTV36(TV);
                PTMFunctions.SelectNode(TV, xTemp.xID, false);
            }
            catch
            {

            }
        }
        /// <summary>
        /// The parent is taken from the first three characters of the selected node's name, so
        /// selecting either a top entry or one of its children adds a sibling under that top entry.
        /// </summary>
        public static void xAdd6Click(SqlConnection DBConn, TreeView TV, TextBox txtName)
        {
            try
            {
                if (TV.SelectedNode == null) return;
                string xID = TV.SelectedNode.Name.Substring(0, 3);
                string xName = txtName.Text.Trim();

                CQBClasses.SelectionSet xTemp = new CQBClasses.SelectionSet();
                xTemp.xValue = txtName.Text;
                xTemp.xID = xGetNewID6(xID);
                xTemp.xSeqNo = xGetNewSeqNo6(xID);
                mLst.Add(xTemp);

                // Creates the nine default setting rows before the upload, so UpLoadBy6 writes the
                // new child and its settings together.
                CheckDefaults(xTemp.xID);

                UpLoadBy6(DBConn, xTemp.xID);
                xPopTV36(TV);
                PTMFunctions.SelectNode(TV, xTemp.xID, false);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Renames a selected top entry or child. The rename is refused when another top or child
        /// entry already has the same trimmed name, compared case-insensitively; setting rows are
        /// left out of the check.
        /// </summary>
        public static void xUpDateClick(SqlConnection DBConn, TreeView TV, TextBox txtName)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level > 1) return;
                string xID36 = TV.SelectedNode.Name;
                string xName = txtName.Text.Trim();

                if (mLst.Exists(p => p.xID != xID36 && p.xID.Length < 9 && p.xValue.ToLower() == xName.ToLower())) return;
                int index = mLst.FindIndex(p => p.xID == xID36);
                if (index == -1) return;
                mLst[index].xValue = xName;

                UpLoadSingle(DBConn, mLst[index]);
                xPopTV36(TV);
                PTMFunctions.SelectNode(TV, mLst[index].xID, false);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Replaces the whole cache with the given records and then rewrites the whole table.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<CQBClasses.SelectionSet> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Deleting a top entry removes it with all its children and settings. Deleting a child
        /// removes it and its settings. A 9-character setting row is kept and its value is reset to
        /// "-". The cache is changed before the table, and afterwards the parent node is selected
        /// by dropping the last three ID characters.
        /// </summary>
        public static void Delete(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null) return;

                string strID = TV.SelectedNode.Name;
                string strQry;
                if (strID.Length == 3)
                {
                    mLst.RemoveAll(p => p.xID.Substring(0, 3) == strID);
                    strQry = "DELETE FROM dbo.PTM_PrjSelectionSet WHERE LEFT(xID,3) = @xID";
                    if (!ExeNonQueryParams(DBConn, strQry, new SqlParameter("@xID", strID))) return;
                }
                else if (strID.Length == 6)
                {
                    // The length check keeps Substring(0, 6) from throwing on 3-character IDs.
                    mLst.RemoveAll(p => p.xID.Length > 3 && p.xID.Substring(0, 6) == strID);
                    strQry = "DELETE FROM dbo.PTM_PrjSelectionSet WHERE LEFT(xID,6) = @xID";
                    if (!ExeNonQueryParams(DBConn, strQry, new SqlParameter("@xID", strID))) return;
                }
                else if (strID.Length == 9)
                {
                    mLst.Find(p => p.xID == strID).xValue = "-";
                    strQry = "UPDATE  dbo.PTM_PrjSelectionSet SET xValue = '-' WHERE xID = @xID";
                    if (!ExeNonQueryParams(DBConn, strQry, new SqlParameter("@xID", strID))) return;
                }
                xPopTV36(TV);

                if (strID.Length == 3) return;
                PTMFunctions.SelectNode(TV, strID.Substring(0, strID.Length - 3), true);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Handles a pick from a flat list (level 0 nodes) for setting rows 100, 110 and 111: the
        /// picked node's key becomes the setting value. The group is rewritten and the parent child
        /// node's settings are redrawn.
        /// </summary>
        public static void Select0(SqlConnection DBConn, TreeNode xMainNode, TreeNode xSelNode)
        {
            try
            {
                string strID = xMainNode.Name;
                // xMainNode is expected to be a setting node with a 9-character name: the last
                // three characters select the setting, the first six identify the owning child.
                string strType = strID.Substring(6);
                string strMainID = strID.Substring(0, 6);

                if (xSelNode == null || xSelNode.Level != 0) return;
                if (strType == "100")
                {
                    string xName = xSelNode.Name;
                    int index = mLst.FindIndex(p => p.xID == strMainID + "100");
                    if (index != -1) mLst[index].xValue = xName;
                }
                if (strType == "110")
                {
                    string xName = xSelNode.Name;
                    int index = mLst.FindIndex(p => p.xID == strMainID + "110");
                    if (index != -1) mLst[index].xValue = xName;
                }
                if (strType == "111")
                {
                    string xName = xSelNode.Name;
                    int index = mLst.FindIndex(p => p.xID == strMainID + "111");
                    if (index != -1) mLst[index].xValue = xName;
                }

                UpLoadBy6(DBConn, strMainID);
                xPopNode9(xMainNode.Parent);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Handles a pick from a grouped list (level 1 nodes) for the paired settings 101/102,
        /// 103/104 and 105/106. The picked node's key goes into the odd-numbered row and its group
        /// node's key into the even-numbered row, whichever of the two was clicked.
        /// </summary>
        public static void Select1(SqlConnection DBConn, TreeNode xMainNode, TreeNode xSelNode)
        {
            try
            {
                string strID = xMainNode.Name;
                string strType = strID.Substring(6);
                string strMainID = strID.Substring(0, 6);

                if (xSelNode == null || xSelNode.Level != 1) return;
                if (strType == "101" || strType == "102")
                {
                    string xName = xSelNode.Name;
                    string xGroup = xSelNode.Parent.Name;
                    int index = mLst.FindIndex(p => p.xID == strMainID + "101");
                    if (index != -1) mLst[index].xValue = xName;
                    index = mLst.FindIndex(p => p.xID == strMainID + "102");
                    if (index != -1) mLst[index].xValue = xGroup;
                }
                if (strType == "103" || strType == "104")
                {
                    string xName = xSelNode.Name;
                    string xGroup = xSelNode.Parent.Name;
                    int index = mLst.FindIndex(p => p.xID == strMainID + "103");
                    if (index != -1) mLst[index].xValue = xName;
                    index = mLst.FindIndex(p => p.xID == strMainID + "104");
                    if (index != -1) mLst[index].xValue = xGroup;
                }
                if (strType == "105" || strType == "106")
                {
                    string xName = xSelNode.Name;
                    string xGroup = xSelNode.Parent.Name;
                    int index = mLst.FindIndex(p => p.xID == strMainID + "105");
                    if (index != -1) mLst[index].xValue = xName;
                    index = mLst.FindIndex(p => p.xID == strMainID + "106");
                    if (index != -1) mLst[index].xValue = xGroup;
                }

                UpLoadBy6(DBConn, strMainID);
                xPopNode9(xMainNode.Parent);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds any of the nine setting rows a child entry is missing, each with value "-". Row 100
        /// gets sequence 0 and the rest get 1. Because LINQ OrderBy is stable, rows with equal
        /// sequence are later shown in the order they were added here.
        /// </summary>
        public static void CheckDefaults(string xID6)
        {
            try
            {
                List<CQBClasses.SelectionSet> xAln = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6);

                if (!xAln.Exists(p => p.xID == xID6 + "100")) mLst.Add(new CQBClasses.SelectionSet(xID6 + "100", "-", 0));
                if (!xAln.Exists(p => p.xID == xID6 + "101")) mLst.Add(new CQBClasses.SelectionSet(xID6 + "101", "-", 1));
                if (!xAln.Exists(p => p.xID == xID6 + "102")) mLst.Add(new CQBClasses.SelectionSet(xID6 + "102", "-", 1));
                if (!xAln.Exists(p => p.xID == xID6 + "103")) mLst.Add(new CQBClasses.SelectionSet(xID6 + "103", "-", 1));
                if (!xAln.Exists(p => p.xID == xID6 + "104")) mLst.Add(new CQBClasses.SelectionSet(xID6 + "104", "-", 1));
                if (!xAln.Exists(p => p.xID == xID6 + "105")) mLst.Add(new CQBClasses.SelectionSet(xID6 + "105", "-", 1));
                if (!xAln.Exists(p => p.xID == xID6 + "106")) mLst.Add(new CQBClasses.SelectionSet(xID6 + "106", "-", 1));
                if (!xAln.Exists(p => p.xID == xID6 + "110")) mLst.Add(new CQBClasses.SelectionSet(xID6 + "110", "-", 1));
                if (!xAln.Exists(p => p.xID == xID6 + "111")) mLst.Add(new CQBClasses.SelectionSet(xID6 + "111", "-", 1));
            }
            catch
            { }
        }
        /// <summary>
        /// Rebuilds the view from scratch with top entries as root nodes and their children
        /// beneath, both ordered by sequence number and keyed by ID so nodes can be found by name.
        /// </summary>
        public static void xPopTV36(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<CQBClasses.SelectionSet> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode xAlnNode = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xValue);

                    List<CQBClasses.SelectionSet> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        xAlnNode.Nodes.Add(xLst6[j].xID, xLst6[j].xValue);
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Redraws the setting nodes under one child node. Missing setting rows are created in the
        /// cache first but are not written to the table here. Each label is built from the setting
        /// suffix, and names for stored keys are resolved through other lookup classes.
        /// </summary>
        public static void xPopNode9(TreeNode xNode6)
        {
            try
            {
                string xID6 = xNode6.Name;
                if (xID6.Length != 6) return;
                xNode6.Nodes.Clear();

                CheckDefaults(xID6);
                List<CQBClasses.SelectionSet> xLst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    string xName = "";
                    if (xLst[i].xID.Substring(6) == "100")
                    {
                        WorkFronts.xGetNameFromID(xLst[i].xValue, out xName);
                        xName = "Aln : " + xName;
                    }
                    // The suffix checks form separate if/else chains; each ID matches exactly one
                    // suffix, so only one label is produced per row.
                    if (xLst[i].xID.Substring(6) == "101")
                    {
                        Phases.xGetNameFromID(xLst[i].xValue, out xName);
                        xName = "Phase : " + xName;
                    }
                    else if (xLst[i].xID.Substring(6) == "102")
                    {
                        SSs.xGetNameFromID(xLst[i].xValue, out xName);
                        xName = "Phase SS : " + xName;
                    }
                    if (xLst[i].xID.Substring(6) == "103")
                    {
                        WorkFronts.xGetNameFromID(xLst[i].xValue, out xName);
                        xName = "Work Front : " + xName;
                    }
                    else if (xLst[i].xID.Substring(6) == "104")
                    {
                        SSs.xGetNameFromID(xLst[i].xValue, out xName);
                        xName = "Work Front SS : " + xName;
                    }
                    if (xLst[i].xID.Substring(6) == "105")
                    {
                        Resources.xGetNameFromID(xLst[i].xValue, out xName);
                        xName = "Item : " + xName;
                    }
                    else if (xLst[i].xID.Substring(6) == "106")
                    {
                        SSs.xGetNameFromID(xLst[i].xValue, out xName);
                        xName = "Item SS : " + xName;
                    }

                    else if (xLst[i].xID.Substring(6) == "110")
                    {
                        // "-" is the unset value written by CheckDefaults; other values are node
                        // keys picked from PopDisplayLinNonLin.
                        if (xLst[i].xValue == "-")
                        {
                            xName = "Display : Road / Structure";
                        }
                        else
                        {
                            xName = "Display : " + xLst[i].xValue;
                        }
                    }
                    else if (xLst[i].xID.Substring(6) == "111")
                    {
                        if (xLst[i].xValue == "-")
                        {
                            xName = "Display : Phase / Item / Resource";
                        }
                        else
                        {
                            // These values match the node keys created by PopDisplayPhaseItem.
                            if (xLst[i].xValue == "0")
                            {
                                xName = "Display : Resource";
                            }
                            if (xLst[i].xValue == "1")
                            {
                                xName = "Display : Single Phase Mul Items";
                            }
                            if (xLst[i].xValue == "2")
                            {
                                xName = "Display : Single Item Mul Phase";
                            }
                            if (xLst[i].xValue == "3")
                            {
                                xName = "Display : Mul Phase Mul Item";
                            }
                        }
                    }

                    // After the clear above, a lookup hit only happens when the cache holds the
                    // same ID twice; the later entry's label then replaces the node text.
                    TreeNode xNode9 = xNode6.Nodes[xLst[i].xID];
                    if (xNode9 == null) xNode9 = xNode6.Nodes.Add(xLst[i].xID, xName);
                    else xNode9.Text = xName;
                }
            }
            catch
            { }
        }

        public static void ReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
            }
            catch (Exception)
            {
                MessageBox.Show("Error File Imported From" + Environment.NewLine + xFileName, CQBClasses.GVar.PTM.Prj.Caption,
                 MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Writes the cache as a comma-separated file and opens it with the shell's default handler
        /// when xOpen is set. The file name is appended directly to DataFile, so that path is
        /// expected to end with a separator.
        /// </summary>
        public static void WritetoFile(bool xOpen = true)
        {
            string strPath = CQBClasses.GVar.Path.DataFile + @"SelectionSet.csv";
            try
            {
                if (File.Exists(strPath)) File.Delete(strPath);
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(@"xID,xValue,xSeqNo");

                // Reassigns the cache in ID order, so the in-memory order is changed as a side
                // effect of exporting.
                mLst = mLst.OrderBy(p => p.xID).ToList();
                foreach (CQBClasses.SelectionSet xItem in mLst)
                    sb.AppendLine(xItem.xID + "," + xItem.xValue + "," + xItem.xSeqNo);

                System.IO.StreamWriter oWrite = new System.IO.StreamWriter(strPath);
                oWrite.Write(sb);
                oWrite.Close();
                if (xOpen) Process.Start(new ProcessStartInfo(strPath) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Moves the selected top entry one place up or down by swapping sequence numbers with its
        /// neighbour; the records are shared with the cache, so edits here change the cache
        /// directly.
        /// </summary>
        public static void xMoveUpOrDown3(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 0) return;
                string doID = TV.SelectedNode.Name;
                List<CQBClasses.SelectionSet> xLst = new List<CQBClasses.SelectionSet>();

                if (doID.Length != 3) return;
                xLst = mLst.FindAll(p => p.xID.Length == 3);
                if (xLst.Count < 2) return;
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();

                // If sequence numbers repeat, they are first renumbered 0..n-1 in sorted order so
                // the swap below actually changes the order.
                if (xLst.Count != xLst.Select(p => p.xSeqNo).Distinct().Count())
                    for (int i = 0; i < xLst.Count; i++)
                        xLst[i].xSeqNo = i;

                // Reversing for a downward move makes the previous element the one below. For
                // example, with A1, B2, C3, moving A down swaps with B to give B1, A2.
                if (!MoveUp) xLst.Reverse();
                if (xLst[0].xID == doID) return;

                for (int i = 1; i < xLst.Count; i++)
                    if (xLst[i].xID == doID)
                    {
                        int temp = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = temp;
                    }

                UpLoad3(DBConn);
                xPopTV36(TV);
                PTMFunctions.SelectNode(TV, doID, false);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same swap as xMoveUpOrDown3, limited to the siblings under the selected child's top
        /// entry; only those 6-character rows are rewritten.
        /// </summary>
        public static void xMoveUpOrDown6(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 1) return;
                string xID6 = TV.SelectedNode.Name;
                List<CQBClasses.SelectionSet> xLst = new List<CQBClasses.SelectionSet>();

                if (xID6.Length != 6) return;
                xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID6.Substring(0, 3));
                if (xLst.Count < 2) return;
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();

                if (xLst.Count != xLst.Select(p => p.xSeqNo).Distinct().Count())
                    for (int i = 0; i < xLst.Count; i++)
                        xLst[i].xSeqNo = i;

                if (!MoveUp) xLst.Reverse();
                if (xLst[0].xID == xID6) return;

                for (int i = 1; i < xLst.Count; i++)
                    if (xLst[i].xID == xID6)
                    {
                        int temp = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = temp;
                    }

                UpLoad6(DBConn, xID6.Substring(0, 3));
                xPopTV36(TV);
                PTMFunctions.SelectNode(TV, xID6, false);
            }
            catch
            {

            }
        }
        #endregion

        #region  ItemsSpecefic
        /// <summary>
        /// The node keys added here are what Select0 stores in setting row 110.
        /// </summary>
        public static void PopDisplayLinNonLin(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                TV.Nodes.Add(@"Road", @"Road");
                TV.Nodes.Add(@"Structure", @"Structure");
                TV.Nodes.Add(@"RoadNStructure", @"Road And Structure");
                TV.Nodes.Add(@"StructureSingleType", @"Structure Single Type");
            }
            catch
            {

            }
        }
        /// <summary>
        /// The keys "0" to "3" are what Select0 stores in setting row 111, and xPopNode9 turns them
        /// back into labels.
        /// </summary>
        public static void PopDisplayPhaseItem(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();

                TV.Nodes.Add(@"0", @"Resource Consumption");

                TV.Nodes.Add(@"1", @"Single Phase Mul Items");
                TV.Nodes.Add(@"2", @"Single Item Mul Phase");
                TV.Nodes.Add(@"3", @"Mul Phase Mul Item");

            }
            catch
            {

            }
        }
        #endregion
    }
}
