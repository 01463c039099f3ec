/*
 * Keeps the rows of dbo.PTM_MyBookSS in a static in-memory list and writes changes back to SQL
 * Server. Rows form a tree through their xID: a 3-character type row whose xName is a type such as
 * "Resource", 6-character group rows that begin with that type ID, and longer member rows made of
 * a group ID followed by a member ID. DownLoad or the DL_ methods fill the cache, and CheckID3
 * adds missing type rows. Nearly every other method first resolves a type name through GetID3, so
 * it finds nothing until those type rows are cached. Lookups, WinForms fillers, a spreadsheet
 * export and CSV read/write all work from the cache. Edits change the cache, then rewrite one
 * slice of the table by deleting it and re-inserting from memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using System.Security.AccessControl;
using DaldaDex;

using CQBClasses;


namespace DaldaDex
{
      public class MyBookSSs
    {
        public static bool mDataDL = false;
        /// <summary>
        /// Shared cache of every table row. Methods filter it by xID length and prefix: length 3
        /// for types, length 6 with the type prefix for groups, and longer than 6 with the group
        /// prefix for members. Several methods change the xSeqNo of these objects directly and then
        /// upload.
        /// </summary>
        private static List<SS> mLst = new List<SS>();

        /// <summary>
        /// Runs one parameterized statement and reports success as a bool. Every exception,
        /// including SQL errors, is caught and turned into false, so callers can only test the
        /// result.
        /// </summary>
        private static bool ExeNonQueryPrm(SqlConnection DBConn, string xSQL, params SqlParameter[] xPrms)
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand(xSQL, DBConn))
                {
                    // Replaces null parameter values with an empty string, so each parameter is
                    // sent with a value.
                    foreach (SqlParameter xPrm in xPrms)
                        if (xPrm.Value == null) xPrm.Value = "";
                    cmd.Parameters.AddRange(xPrms);
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts the given rows in batches of up to 100 rows per INSERT statement, three
        /// parameters per row. For example, 250 rows give three statements of 100, 100 and 50 rows.
        /// It deletes nothing, so callers must clear the matching rows first or duplicates will
        /// appear. The result is false if any batch fails, but later batches still run.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<SS> xLst)
        {
            try
            {
                // j counts batches. i is the absolute list index of the current slot, and after
                // the inner loop it holds the last slot tried.
                int i = 0, j = 0;
                bool xOK = true;
                do
                {
                    bool iok = false;
                    StringBuilder sb = new StringBuilder();
                    List<SqlParameter> xPrms = new List<SqlParameter>();
                    // Parameter names reuse k from 0 to 99 in every batch. Each batch has its own
                    // command, so the names never clash.
                    for (int k = 0; k < 100; k++)
                    {
                        i = j * 100 + k;
                        // In the last batch the slots past the end of the list are skipped. When
                        // no slot is used, iok stays false and no statement is sent.
                        if (i < xLst.Count)
                        {
                            sb.Append(",(@ID" + k.ToString() + ",@Name" + k.ToString() + ",@Seq" + k.ToString() + ")");
                            xPrms.Add(new SqlParameter("@ID" + k.ToString(), xLst[i].xID));
                            xPrms.Add(new SqlParameter("@Name" + k.ToString(), xLst[i].xName));
                            xPrms.Add(new SqlParameter("@Seq" + k.ToString(), xLst[i].xSeqNo.ToString()));
                            iok = true;
                        }
                    }
                    j++;
                    if (iok)
                    {
                        // Substring(1) drops the comma that leads the first VALUES tuple.
                        string xSQL = "INSERT INTO dbo.PTM_MyBookSS (xID,xName,xSeqNo) VALUES" + sb.ToString().Substring(1);
                        if (!ExeNonQueryPrm(DBConn, xSQL, xPrms.ToArray())) xOK = false;
                    }
                }
                while (i < xLst.Count);
                return xOK;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes one row to the table by deleting any row with the same xID and then inserting it.
        /// The cache is not touched, so callers add the row to mLst themselves.
        /// </summary>
        public static bool UL_Single(SqlConnection DBConn, SS xNew)
        {
            try
            {
                if (!ExeNonQueryPrm(DBConn, "DELETE FROM dbo.PTM_MyBookSS WHERE xID = @ID", new SqlParameter("@ID", xNew.xID))) return false;
                return ActualDBUpLoad(DBConn, new List<SS>() { xNew });
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Empties the whole table and re-inserts the full cache. Callers use this after changes
        /// that touch every level, such as AddRange and ReOrderSeqNo.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                //Delete all rows
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookSS", false)) return false;
                //insert  in data base
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites all groups and members of one type, but not the type row itself, since only IDs
        /// longer than 3 characters match. The same filter picks the rows to delete in the database
        /// and the rows to re-insert from the cache.
        /// </summary>
        public static bool UL_ByID3(SqlConnection DBConn, string xID3)
        {
            try
            {
                if (!ExeNonQueryPrm(DBConn, "DELETE FROM dbo.PTM_MyBookSS WHERE LEN(xID) > 3 AND LEFT(xID,3) = @ID3", new SqlParameter("@ID3", xID3))) return false;
                List<SS> xLstByType = mLst.FindAll(p => p.xID.Length > 3 && p.xID.Substring(0, 3) == xID3);
                return ActualDBUpLoad(DBConn, xLstByType);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites the members of one group. Only IDs longer than 6 characters match, so the group
        /// row itself stays as it is. The add, reorder and import methods call this after changing
        /// members in the cache.
        /// </summary>
        public static bool UL_ByID6(SqlConnection DBConn, string xID6)
        {
            try
            {
                if (!ExeNonQueryPrm(DBConn, "DELETE FROM dbo.PTM_MyBookSS WHERE LEN(xID) > 6 AND LEFT(xID,6) = @ID6", new SqlParameter("@ID6", xID6))) return false;
                List<SS> xLstByType = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6);
                return ActualDBUpLoad(DBConn, xLstByType);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites the group rows of every type at once, because the filter is only on length 6.
        /// xUpOrDownSS uses it to store swapped group sequence numbers.
        /// </summary>
        public static bool UL_ID6(SqlConnection DBConn)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MyBookSS WHERE LEN(xID) = 6 ", false)) return false;
                List<SS> xLstByType = mLst.FindAll(p => p.xID.Length == 6);
                return ActualDBUpLoad(DBConn, xLstByType);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites the members of every group under a type that is given by name, leaving the
        /// group rows alone. It returns false if the type name has no type row in the cache.
        /// </summary>
        public static bool UL_Type(SqlConnection DBConn, string xType)
        {
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return false;
                if (!ExeNonQueryPrm(DBConn, "DELETE FROM dbo.PTM_MyBookSS WHERE LEN(xID) > 6 AND LEFT(xID,3) = @ID3", new SqlParameter("@ID3", xID3))) return false;
                List<SS> xLstByType = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 3) == xID3);
                return ActualDBUpLoad(DBConn, xLstByType);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Turns each reader row into a new object with trimmed xName and xID and an integer
        /// xSeqNo. If any row fails to convert, the whole result is an empty list, not a partial
        /// one.
        /// </summary>
        public static List<SS> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<SS> xLst = new List<SS>();
                while (oReader.Read())
                {
                    SS i = new SS();
                    i.xName = oReader["xName"].ToString().Trim();
                    i.xID = oReader["xID"].ToString().Trim();
                    i.xSeqNo = Convert.ToInt32((oReader["xSeqNo"]).ToString());
                    xLst.Add(i);
                }
                return xLst;
            }
            catch
            {
                return new List<SS>();
            }
        }

        /// <summary>
        /// Replaces the entire cache with the table contents. The cache is cleared first, so a
        /// failed query leaves it empty.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand cmdQ = new SqlCommand("SELECT * FROM dbo.PTM_MyBookSS", DBConn);
                cmdQ.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = cmdQ.ExecuteReader())
                    mLst = ActualDBDownLoad(oReader);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Refreshes only the type rows, which are the 3-character IDs, and keeps groups and
        /// members in the cache.
        /// </summary>
        public static void DL_ID3(SqlConnection DBConn)
        {
            try
            {
                mLst.RemoveAll(p => p.xID.Length == 3);
                SqlCommand cmdQ = new SqlCommand("SELECT * FROM dbo.PTM_MyBookSS WHERE LEN(xID)=3", DBConn);
                cmdQ.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = cmdQ.ExecuteReader())
                    mLst.AddRange(ActualDBDownLoad(oReader));
            }
            catch
            {

            }
        }

        /// <summary>
        /// Refreshes one type's groups and members from the table. Matching cached rows are removed
        /// first, so rows are not doubled.
        /// </summary>
        public static void DL_ALL_ByID3(SqlConnection DBConn, string xID3)
        {
            try
            {
                mLst.RemoveAll(p => p.xID.Length > 3 && p.xID.Substring(0, 3) == xID3);
                SqlCommand cmdQ = new SqlCommand("SELECT * FROM dbo.PTM_MyBookSS WHERE LEN(xID) > 3 AND LEFT(xID,3) = @ID3", DBConn);
                cmdQ.CommandType = System.Data.CommandType.Text;
                cmdQ.Parameters.AddWithValue("@ID3", xID3 ?? "");
                using (SqlDataReader oReader = cmdQ.ExecuteReader())
                    mLst.AddRange(ActualDBDownLoad(oReader));
            }
            catch
            {

            }
        }

        //================================================================================

        public static List<SS> xGetLstSSMembers_Name(string xSSName, string xType)
        {
            // Returns the member rows of the group with this name under this type. If the group is
            // missing, GetID6 gives "999" and the prefix filter finds nothing for a normal type.
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return new List<SS>();
                string xID6 = GetID6(xID3, xSSName);
                return mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6);
            }
            catch
            {
                return new List<SS>();
            }
        }

        /// <summary>
        /// Returns member IDs only, by cutting the 6-character group prefix from each member xID.
        /// For example, "103101" + "R0042" gives "R0042".
        /// </summary>
        public static List<string> xGetLstSSMemberID_Name(string xName, string xType)
        {
            try
            {
                return xGetLstSSMembers_Name(xName, xType).Select(p => p.xID.Substring(6)).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Returns a new list that holds the same objects as the cache, so changing an element
        /// changes the cache too.
        /// </summary>
        public static List<SS> xGetListAll()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<SS>();
            }
        }

        /// <summary>
        /// Returns the names of all groups under the type, in cache order rather than by xSeqNo.
        /// </summary>
        public static List<string> xGetLstSSNames(string xType)
        {
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return new List<string>();
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).Select(p => p.xName).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Collects member IDs from every group of the type. An ID that belongs to several groups
        /// appears once for each group.
        /// </summary>
        public static List<string> xGetLstMemberIDs(string xType)
        {
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return new List<string>();
                return mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 3) == xID3).Select(p => p.xID.Substring(6)).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Takes the first group of the type in cache order as the default. If there is none, it
        /// returns false and the name stays "-".
        /// </summary>
        public static bool xGetDefaultSSName(string xType, out string xSSDeafultName)
        {
            xSSDeafultName = "-";
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return false;
                SS xDefault = mLst.Find(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3);
                if (xDefault == null) return false;
                xSSDeafultName = xDefault.xName;
                return true;
            }
            catch
            {
                return false;
            }
        }

        //==============================  Populate Winform Colntrols ==================

        private static int xGetNewSeqNo6(string xID3)
        {
            try
            {
                if (mLst.Count == 0) return 101;
                List<SS> oLst6 = GetLst6(xID3);
                if (oLst6.Count == 0) return 101;
                return oLst6.OrderByDescending(p => p.xSeqNo).ToList().First().xSeqNo + 1;
            }
            catch
            {
                return 101;
            }
        }

        /// <summary>
        /// Same rule as xGetNewSeqNo6, but for the members of one group. Callers that add members
        /// one at a time get rising numbers, because each call sees the member added just before
        /// it.
        /// </summary>
        private static int xGetNewSeqNo6P(string xID6)
        {
            try
            {
                if (mLst.Count == 0) return 101;
                List<SS> oLst6 = GetLst6P(xID6);
                if (oLst6.Count == 0) return 101;
                return oLst6.OrderByDescending(p => p.xSeqNo).ToList().First().xSeqNo + 1;
            }
            catch
            {
                return 101;
            }
        }

        /// <summary>
        /// Fills the list box with group names in xSeqNo order. It is cleared first, so an unknown
        /// type leaves it empty.
        /// </summary>
        public static void xPopListSSNames(ListBox lstSS, string xType)
        {
            try
            {
                lstSS.Items.Clear();
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return;
                List<SS> oLst = GetLst6(xID3);
                for (int i = 0; i < oLst.Count; i++)
                    lstSS.Items.Add(oLst[i].xName);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds a two-level tree for a type. Each top node has the 6-character group ID as its
        /// key and the group name as its text. Each child has the member ID, without the group
        /// prefix, as its key. Other methods depend on these keys: they find a group with
        /// TV.Nodes[xID6] and rebuild a full member ID as Parent.Name + Name.
        /// </summary>
        public static void xPopTV(TreeView TV, string xType)
        {
            try
            {
                TV.Nodes.Clear();
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return;
                List<SS> xLst6 = GetLst6(xID3);
                for (int i = 0; i < xLst6.Count; i++)
                {
                    TreeNode xNode = TV.Nodes.Add(xLst6[i].xID, xLst6[i].xName);
                    List<SS> xLst12 = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xLst6[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst12.Count; j++)
                    {
                        string xName = "";
                        string xMemID = xLst12[j].xID.Substring(6);
                        // Child text is looked up only for "Resource" and "User". Members of any
                        // other type get an empty label.
                        if (xType == "Resource")
                            xName = MyBookResS.xGetByID(xMemID, "-").xName;
                        if (xType == "User")
                            xName = MyBookUsers.xGetByID(xMemID).xName;
                        xNode.Nodes.Add(xMemID, xName);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Refills the children of one group node, taking the group ID from the node's key. Labels
        /// are filled only for the "Resource" type.
        /// </summary>
        public static void xPopMembers_Node(TreeNode xNode, string xType)
        {
            try
            {
                xNode.Nodes.Clear();
                List<SS> xLst12 = GetLst6P(xNode.Name);
                for (int i = 0; i < xLst12.Count; i++)
                {
                    string xName = "";
                    if (xType == "Resource")
                        xName = MyBookResS.xGetByID(xLst12[i].xID.Substring(6), "-").xName;
                    xNode.Nodes.Add(xLst12[i].xID.Substring(6), xName);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds only the group nodes, with no members, keyed by group ID as in xPopTV.
        /// </summary>
        public static void xPopTVSSNames(TreeView TV, string xType)
        {
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return;
                List<SS> xLst6 = GetLst6(xID3);
                TV.Nodes.Clear();
                for (int i = 0; i < xLst6.Count; i++)
                    TV.Nodes.Add(xLst6[i].xID, xLst6[i].xName);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fills the combo box with the type's group names in xSeqNo order.
        /// </summary>
        public static void xPopCombo(ComboBox cmb, string xType)
        {
            try
            {
                cmb.Items.Clear();
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return;
                List<SS> xLst6 = GetLst6(xID3);
                for (int i = 0; i < xLst6.Count; i++)
                    cmb.Items.Add(xLst6[i].xName);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Like xPopTV, but it can filter "Item" members by their first character. xLinOrNonLin
        /// must be a number. "0" keeps all members, and for example "2" keeps only members whose ID
        /// starts with "2". A non-numeric value throws, and the catch leaves the tree partly built.
        /// </summary>
        public static void xPopTV_SS_Members(TreeView TV, string xType, string xLinOrNonLin = "0")
        {
            try
            {
                TV.Nodes.Clear();
                if (mLst.Count == 0) return;
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return;
                List<SS> xLstSS = GetLst6(xID3);
                for (int i = 0; i < xLstSS.Count; i++)
                {
                    TreeNode xNode = TV.Nodes.Add(xLstSS[i].xID, xLstSS[i].xName);
                    List<string> xMemIDs = GetLst6PId(xLstSS[i].xID);
                    if (xType == "Item")
                    {
                        int xFlag = Convert.ToInt16(xLinOrNonLin);
                        if (xFlag > 0)
                            xMemIDs.RemoveAll(p => p.Substring(0, 1) != xFlag.ToString());
                    }
                    for (int j = 0; j < xMemIDs.Count; j++)
                    {
                        string xName = "";
                        if (xType == "Resource")
                            xName = MyBookResS.xGetNameFromID(xMemIDs[j]);
                        xNode.Nodes.Add(xMemIDs[j], xName);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Shows the members of a single named group as top-level nodes keyed by member ID. It uses
        /// the same first-character filter for "Item" as xPopTV_SS_Members.
        /// </summary>
        public static void xPopTV_Members(TreeView TV, string xType, string xSSName, string xFlag = "0")
        {
            try
            {
                TV.Nodes.Clear();
                if (mLst.Count == 0) return;
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return;
                List<string> xMemIDs = GetLst6PId(GetID6(xID3, xSSName));
                if (xType == "Item")
                {
                    int xExt = Convert.ToInt16(xFlag);
                    if (xExt > 0)
                        xMemIDs.RemoveAll(p => p.Substring(0, 1) != xExt.ToString());
                }
                for (int i = 0; i < xMemIDs.Count; i++)
                {
                    string xName = "";
                    if (xType == "Resource")
                        xName = Resources.xGetNameFromID(xMemIDs[i]);
                    TV.Nodes.Add(xMemIDs[i], xName);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fills the combo box with the member names of one group in xSeqNo order. Only the
        /// "Resource" type adds names. The name "-" gives an empty combo box.
        /// </summary>
        public static void xPopCmbMembers(string xName, ComboBox cmb, string xType)
        {
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return;
                string xID6 = GetID6(xID3, xName);
                cmb.Items.Clear();
                if (xName == "-") return;
                List<SS> xLstSS = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6).OrderBy(p => p.xSeqNo).ToList();
                if (xType == "Resource")
                {
                    for (int i = 0; i < xLstSS.Count; i++)
                        cmb.Items.Add(Resources.xGetNameFromID(xLstSS[i].xID.Substring(6)));
                }
            }
            catch
            {

            }
        }

        //  ******************     Level 3   ***************

        public static void xPopTV3(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<SS> oLst3 = GetLst3();
                for (int i = 0; i < oLst3.Count; i++)
                    TV.Nodes.Add(oLst3[i].xID, oLst3[i].xName);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same type rows as xPopTV3, but shown as names in a list box.
        /// </summary>
        public static void PopList3(ListBox xLstBox)
        {
            try
            {
                xLstBox.Items.Clear();
                List<SS> oLst3 = GetLst3();
                for (int i = 0; i < oLst3.Count; i++)
                    xLstBox.Items.Add(oLst3[i].xName);
            }
            catch
            {

            }
        }

        //================================================================

        public static void xPopWSByType(DevExpress.Spreadsheet.IWorkbook xWB, string xType)
        {
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return;
                List<SS> oLst6 = GetLst6(xID3);
                // BeginUpdate holds back the workbook's redraw until the EndUpdate in the finally
                // block, which runs even when the body throws.
                xWB.BeginUpdate();
                DevExp.CheckWBStyle(xWB, "BOLD");
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.CellRange xRow = xWS.Rows[0];
                xRow[0].Value = "SS Name";
                xRow[1].Value = "Members";
                xRow.Style = xWB.Styles["BOLD"];
                int xRowNo = 1;
                for (int i = 0; i < oLst6.Count; i++)
                {
                    List<string> oLstID12 = GetLst6PId(oLst6[i].xID);
                    for (int j = 0; j < oLstID12.Count; j++)
                    {
                        // xRowNo moves on before the name lookup, so a member skipped by the
                        // continue still takes up a row that already has its group name in column
                        // A.
                        xRow = xWS.Rows[xRowNo++];
                        xRow[0].Value = oLst6[i].xName;
                        string xName = "";
                        if (xType == "Resource" && (!Resources.xGetNameFromID(oLstID12[j], out xName))) continue;
                        xRow[1].Value = xName;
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

        //=================================================================================

        public static void AddRange(SqlConnection DBConn, List<SS> xLst)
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
        /// Makes sure a fixed set of type rows exists. Each missing one is added to the cache and
        /// written to the table at once. The existing IDs are read once before any row is added, so
        /// each check sees the state from before the call. Returns true even if a single-row write
        /// fails.
        /// </summary>
        public static bool CheckID3(SqlConnection DBConn)
        {
            try
            {
                List<string> xLstID3 = mLst.FindAll(p => p.xID.Length == 3).Select(p => p.xID).ToList();
                if (!xLstID3.Contains("101"))
                {
                    SS xSS1 = new SS("101", "Phase", 101);
                    mLst.Add(xSS1);
                    UL_Single(DBConn, xSS1);
                }

                if (!xLstID3.Contains("102"))
                {
                    SS xSS2 = new SS("102", "Item", 102);
                    mLst.Add(xSS2);
                    UL_Single(DBConn, xSS2);
                }

                if (!xLstID3.Contains("103"))
                {
                    SS xSS3 = new SS("103", "Resource", 103);
                    mLst.Add(xSS3);
                    UL_Single(DBConn, xSS3);
                }

                if (!xLstID3.Contains("104"))
                {
                    SS xSS4 = new SS("104", "Processor", 104);
                    mLst.Add(xSS4);
                    UL_Single(DBConn, xSS4);
                }

                if (!xLstID3.Contains("105"))
                {
                    SS xSS5 = new SS("105", "WF", 106);
                    mLst.Add(xSS5);
                    UL_Single(DBConn, xSS5);
                }

                if (!xLstID3.Contains("111"))
                {
                    SS xSS6 = new SS("111", "Structure", 111);
                    mLst.Add(xSS6);
                    UL_Single(DBConn, xSS6);
                }

                if (!xLstID3.Contains("112"))
                {
                    SS xSS7 = new SS("112", "BreakCH", 112);
                    mLst.Add(xSS7);
                    UL_Single(DBConn, xSS7);
                }

                if (!xLstID3.Contains("113"))
                {
                    SS xSS8 = new SS("113", "RTForms", 113);
                    mLst.Add(xSS8);
                    UL_Single(DBConn, xSS8);
                }

                if (!xLstID3.Contains("114"))
                {
                    SS xSS9 = new SS("114", "SchG", 114);
                    mLst.Add(xSS9);
                    UL_Single(DBConn, xSS9);
                }

                if (!xLstID3.Contains("201"))
                {
                    SS xSS9 = new SS("201", "User", 201);
                    mLst.Add(xSS9);
                    UL_Single(DBConn, xSS9);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Finds the type row whose name matches xType exactly, with case counting. On failure it
        /// returns false and the output is "999", a value that does not match any real type row.
        /// </summary>
        public static bool GetID3(string xType, out string xID3)
        {
            xID3 = "999";
            try
            {
                SS xID = mLst.Find(p => p.xID.Length == 3 && p.xName == xType);
                if (xID == null) return false;
                xID3 = xID.xID;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the ID of the named group under the type. When no group matches, Find returns
        /// null, reading xID throws, and the catch returns "999".
        /// </summary>
        public static string GetID6(string xID3, string xSSName)
        {
            try
            {
                return mLst.Find(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3 && p.xName == xSSName).xID;
            }
            catch
            {
                return "999";
            }
        }

        /// <summary>
        /// Type rows sorted by xSeqNo. This order drives the level-3 tree and list.
        /// </summary>
        public static List<SS> GetLst3()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<SS>();
            }
        }

        /// <summary>
        /// Groups of one type sorted by xSeqNo. This order is used by every filler and by the CSV
        /// export.
        /// </summary>
        public static List<SS> GetLst6(string xID3)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<SS>();
            }
        }

        /// <summary>
        /// Members of one group sorted by xSeqNo, as whole rows.
        /// </summary>
        public static List<SS> GetLst6P(string xID6)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<SS>();
            }
        }

        /// <summary>
        /// Members of one group sorted by xSeqNo, as member IDs with the 6-character prefix
        /// removed.
        /// </summary>
        public static List<string> GetLst6PId(string xID6)
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6).OrderBy(p => p.xSeqNo).Select(p => p.xID.Substring(6)).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        //*********************************  Add / Delete  /Save    ***********************************

        public static void xAddSSNameClick(SqlConnection DBConn, TreeView TVSS, string xSSName, string xType)
        {
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return;
                List<SS> xLst6 = GetLst6(xID3);
                if (xLst6.Exists(p => p.xName.ToLower().Trim() == xSSName.ToLower().Trim()))
                {
                    MessageBox.Show("SS Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                SS nLoc = new SS();
                // The first group of a type gets the type ID + "101", for example "103" gives
                // "103101".
                if (xLst6.Count == 0)
                    nLoc = new SS(xID3 + "101", xSSName, 101);
                else
                {
                    // A later group gets the highest existing group ID, read as a number, plus
                    // one, for example "103107" becomes "103108". Its xSeqNo is the highest group
                    // xSeqNo plus one.
                    string aLoc = (Convert.ToDouble(xLst6.OrderByDescending(p => Convert.ToDouble(p.xID)).First().xID) + 1).ToString();
                    int SeqNo2 = Convert.ToInt32(xLst6.OrderByDescending(p => Convert.ToDouble(p.xSeqNo)).First().xSeqNo) + 1;
                    nLoc = new SS(aLoc, xSSName, SeqNo2);
                }
                mLst.Add(nLoc);
                UL_Single(DBConn, nLoc);
                xPopTV(TVSS, xType);
                // The new node can be selected by key because xPopTV uses the 6-character ID as
                // each group node's key.
                TVSS.SelectedNode = TVSS.Nodes[nLoc.xID];
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Adds the checked leaves of the selection tree as members of the group selected in TVSS.
        /// If a member node is selected, its parent group is used.
        /// </summary>
        public static void xAddMemberClick(SqlConnection DBConn, TreeView TVSel, TreeView TVSS, string xType)
        {
            try
            {
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please select SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                TreeNode TVSSN = TVSS.SelectedNode;
                if (TVSS.SelectedNode.Level == 1) TVSSN = TVSS.SelectedNode.Parent;

                string xSSName = TVSSN.Text;
                string xID6 = TVSSN.Name;

                List<string> xLstMemberID = new List<string>();
                // These three types use a three-level selection tree, so leaves sit at depth 2.
                // Other types use depth 1. A leaf is taken if it or any ancestor is checked, and
                // its key becomes the member ID after the group ID.
                if (xType == "Item" || xType == "Resource" || xType == "Processor")
                {
                    foreach(TreeNode TV in TVSel.Nodes)
                        foreach (TreeNode TV1 in TV.Nodes)
                            foreach (TreeNode TV2 in TV1.Nodes)
                                if(TV2.Checked || TV1.Checked || TV.Checked)
                                    xLstMemberID.Add(xID6 + TV2.Name);
                }
                else
                {
                    foreach(TreeNode TV in TVSel.Nodes)
                            foreach (TreeNode TV1 in TV.Nodes)
                                if(TV1.Checked || TV.Checked)
                                    xLstMemberID.Add(xID6 + TV1.Name);                 
                }

                // Members already in the cache are skipped. New ones get consecutive sequence
                // numbers: with an existing highest of 105, two new members get 106 and 107.
                for (int i = 0; i < xLstMemberID.Count; i++)
                {
                    if (!mLst.Exists(p => p.xID == xLstMemberID[i]))
                    {
                        SS SSNew = new SS();
                        SSNew.xName = xSSName;
                        SSNew.xID = xLstMemberID[i];
                        SSNew.xSeqNo = xGetNewSeqNo6P(xID6);
                        mLst.Add(SSNew);
                    }
                }

                // New members are only in the cache until this call rewrites the group's members
                // in the table from memory.
                UL_ByID6(DBConn, xID6);
                xPopTV(TVSS, xType);
                TVSS.SelectedNode = TVSS.Nodes[xID6];
                TVSS.SelectedNode.Expand();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds every child of the group selected in TVSel, taken from its first three key
        /// characters, to the group selected in TVSS. Only "Phase" and "RTForms" supply child IDs,
        /// so other types stop at "No member to add". The adding and saving then work as in
        /// xAddMemberClick.
        /// </summary>
        public static void xAddGrp3(SqlConnection DBConn, TreeView TVSS, TreeView TVSel, string xType)
        {
            try
            {
                if (TVSel.SelectedNode == null)
                {
                    MessageBox.Show("Select Group To Add");
                    return;
                }
                string xID3 = TVSel.SelectedNode.Name.Substring(0, 3);
                List<string> xMemberIDs = new List<string>();
                if (xType == "Phase") xMemberIDs = Phases.xGetChildIDList(xID3);
                if (xType == "RTForms") xMemberIDs = RTFormDef36s.xGetChildIDList(xID3);
                if (xMemberIDs.Count == 0)
                {
                    MessageBox.Show("No member to add", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please select SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                TreeNode TVSSN = TVSS.SelectedNode;
                if (TVSS.SelectedNode.Level == 1) TVSSN = TVSS.SelectedNode.Parent;
                string xID6 = TVSSN.Name;
                string xSSName = TVSSN.Text;

                for (int i = 0; i < xMemberIDs.Count; i++)
                {
                    string xMemID = xMemberIDs[i];
                    if (!mLst.Exists(p => p.xID == (xID6 + xMemID)))
                    {
                        SS SSNew = new SS();
                        SSNew.xName = xSSName;
                        SSNew.xID = xID6 + xMemID;
                        SSNew.xSeqNo = xGetNewSeqNo6P(xID6);
                        mLst.Add(SSNew);
                    }
                }

                UL_ByID6(DBConn, xID6);
                xPopTV(TVSS, xType);
                TVSS.SelectedNode = TVSS.Nodes[xID6];
                TVSS.SelectedNode.Expand();
            }
            catch
            {

            }
        }

        //=============  From TV to TV   ==========================

        public static void xAddGrp6(SqlConnection DBConn, TreeView TVSS, TreeView TVSel, string xType)
        {
            try
            {
                if (TVSel.SelectedNode == null || TVSel.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select Group To Add");
                    return;
                }
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Select Sub Set Name");
                    return;
                }
                string xID6 = TVSS.SelectedNode.Name.Substring(0, 6);
                string xSelID6 = TVSel.SelectedNode.Name.Substring(0, 6);
                List<string> xMemberIDs = new List<string>();
                if (xType == "Item") xMemberIDs = Resources.xGetChildIDList(xSelID6);
                if (xType == "Resource") xMemberIDs = Resources.xGetChildIDList(xSelID6);
                if (xMemberIDs.Count == 0)
                {
                    MessageBox.Show("No member to add", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please select SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string xSSName = TVSS.SelectedNode.Text;
                if (TVSS.SelectedNode.Level == 1) xSSName = TVSS.SelectedNode.Parent.Text;

                for (int i = 0; i < xMemberIDs.Count; i++)
                {
                    string xMemID = xID6 + xMemberIDs[i];
                    if (!mLst.Exists(p => p.xID == (xMemID)))
                    {
                        SS SSNew = new SS();
                        SSNew.xName = xSSName;
                        SSNew.xID = xMemID;
                        SSNew.xSeqNo = xGetNewSeqNo6P(xID6);
                        mLst.Add(SSNew);
                    }
                }

                UL_ByID6(DBConn, xID6);
                xPopTV(TVSS, xType);
                // After the rebuild, the group is found again by matching node text, so the last
                // node with that name is selected. If none matches, a detached empty node is
                // assigned.
                TreeNode nTV = new TreeNode();
                foreach (TreeNode TV in TVSS.Nodes)
                    if (TV.Text == xSSName)
                        nTV = TV;

                TVSS.SelectedNode = nTV;
                nTV.Expand();
            }
            catch
            {

            }
        }

        //*********************************  Add / Delete  /Save    ***********************************

        public static bool xAddMember(string xSSName, string MemID, string xType)
        {
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return false;
                string xID6 = GetID6(xID3, xSSName);
                string xID = xID6 + MemID;
                mLst.RemoveAll(p => p.xID == xID);
                SS SSNew = new SS();
                SSNew.xName = xSSName;
                SSNew.xID = xID;
                SSNew.xSeqNo = xGetNewSeqNo6P(xID6);
                mLst.Add(SSNew);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates or reuses a group by name and stores the given member IDs under it. The group
        /// row is written at once, and the members are written through UL_ByID6.
        /// </summary>
        public static void xAddLstMembersToSubSet(SqlConnection DBConn, string xSSName, List<string> xLst, string xType)
        {
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return;
                string xSSID6 = GetID6(xID3, xSSName);
                // "999" means GetID6 found no group, so a new ID is made with the same next-ID
                // rule as xAddSSNameClick.
                if (xSSID6 == "999")
                {
                    List<SS> xLst6 = GetLst6(xID3);
                    xSSID6 = xLst6.Count == 0 ? xID3 + "101" : (Convert.ToDouble(xLst6.OrderByDescending(p => Convert.ToDouble(p.xID)).First().xID) + 1).ToString();
                }
                // An existing group with the same name, ignoring case and spaces, asks for
                // confirmation. Only "No" stops the call.
                if ((mLst.Exists(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3 && p.xName.Trim().ToLower() == xSSName.Trim().ToLower())) && MessageBox.Show("Name Already Exists ", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                xLst = xLst.Distinct().ToList();
                SS MainSS = new SS();
                MainSS.xName = xSSName;
                MainSS.xID = xSSID6;
                MainSS.xSeqNo = xGetNewSeqNo6(xID3);
                mLst.Add(MainSS);
                UL_Single(DBConn, MainSS);
                // Members are numbered 101 upward in list order after duplicates are removed,
                // without looking at existing member numbers.
                for (int i = 0; i < xLst.Count; i++)
                {
                    MainSS = new SS();
                    MainSS.xName = xSSName;
                    MainSS.xID = xSSID6 + xLst[i];
                    MainSS.xSeqNo = 101 + i;
                    mLst.Add(MainSS);
                }
                UL_ByID6(DBConn, xSSID6);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds a scratch group named "Temp" with ID type + "000", only in the cache. Any earlier
        /// Temp group and its members are removed first, so member numbers restart at 101 and rise
        /// by one.
        /// </summary>
        public static void xAddTempSubSet(List<string> xLst, string xType)
        {
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return;
                string xID6 = xID3 + "000";
                mLst.RemoveAll(p => p.xID.Length >= 6 && p.xID.Substring(0, 6) == xID6);
                xLst = xLst.Distinct().ToList();
                SS MainSS = new SS();
                MainSS.xName = "Temp";
                MainSS.xID = xID6;
                MainSS.xSeqNo = xGetNewSeqNo6(xID3);
                mLst.Add(MainSS);
                foreach (var xMem in xLst)
                {
                    MainSS = new SS();
                    MainSS.xName = "Temp";
                    MainSS.xID = xID6 + xMem;
                    MainSS.xSeqNo = xGetNewSeqNo6P(xID6);
                    mLst.Add(MainSS);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes the selected group and all its members from the table, after the user confirms,
        /// and then from the cache. The LEFT match on 6 characters catches the group row and every
        /// member row, but not the 3-character type row.
        /// </summary>
        public static bool xDeleteSS(SqlConnection DBConn, TreeView TVSS, string xType)
        {
            try
            {
                if (TVSS.SelectedNode == null)
                {
                    MessageBox.Show("Please Select the SS Name.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (MessageBox.Show("All Members of Selected SS Will Be Deleted , Do You Want To Delete ?", "", MessageBoxButtons.YesNo) == DialogResult.No) return false;
                string xID6 = TVSS.SelectedNode.Name;
                if (TVSS.SelectedNode.Level == 1) xID6 = TVSS.SelectedNode.Parent.Name;
                if (!ExeNonQueryPrm(DBConn, "DELETE FROM dbo.PTM_MyBookSS WHERE LEFT(xID,6) = @ID6 ", new SqlParameter("@ID6", xID6))) return false;
                mLst.RemoveAll(p => (p.xID.Length >= 6 && p.xID.Substring(0, 6) == xID6));
                xPopTV(TVSS, xType);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes only the members of the named group from the table. The group row and the cache
        /// are left as they are.
        /// </summary>
        public static bool xDeleteByName(SqlConnection DBConn, string xSSName, string xType)
        {
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return false;
                string xID6 = GetID6(xID3, xSSName);
                return ExeNonQueryPrm(DBConn, "DELETE FROM dbo.PTM_MyBookSS WHERE  LEN(xID) > 6 AND LEFT(xID,6) = @ID6 ", new SqlParameter("@ID6", xID6));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes one selected member. Its full ID is rebuilt from the parent's key and its own
        /// key. The cache is changed only after the table delete succeeds, and then the parent
        /// group is reselected.
        /// </summary>
        public static void xDeleteMember(SqlConnection DBConn, TreeView TVSS, string xType)
        {
            try
            {
                if (TVSS.SelectedNode == null || TVSS.SelectedNode.Level == 0) return;
                string xID = TVSS.SelectedNode.Parent.Name + TVSS.SelectedNode.Name;
                if (!ExeNonQueryPrm(DBConn, "DELETE FROM dbo.PTM_MyBookSS WHERE xID = @ID ", new SqlParameter("@ID", xID))) return;
                mLst.RemoveAll(p => p.xID == xID);
                xPopTV(TVSS, xType);
                TVSS.SelectedNode = TVSS.Nodes[xID.Substring(0, 6)];
                TVSS.SelectedNode.Expand();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Clears the sheet, writes a five-column header and reloads this cache and the other
        /// caches from the database. No data rows are written here.
        /// </summary>
        public static void xDelGarbage(DevExpress.Spreadsheet.Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.CellRange xRow = xWS.Range.FromLTRB(0, 0, 6, 0);
                xRow[0].Value = "Type";
                xRow[1].Value = "Name";
                xRow[2].Value = "MemberID";
                xRow[3].Value = "SeqNo";
                xRow[4].Value = "Remark";
                Phases.DownLoad(dbConn);
                WorkFronts.DownLoadAllAln(dbConn);
                Resources.DownLoad(dbConn);
                MyBookResS.DownLoadAll(dbConn);
                Processors.DownLoad(dbConn);
                BreakCHs.DownLoad(dbConn);
                RTFormDef36s.DownLoad(dbConn);
                DownLoad(dbConn);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Removes one member ID from every group of the type. SQL SUBSTRING is 1-based, so
        /// position 7 is C# index 6. Its length equals the member ID length, so it also matches IDs
        /// that only start with it (the member's descendants), as the match in memory does.
        /// </summary>
        public static bool xDel_ByMemberID(SqlConnection DBConn, string xType, string xID)
        {
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return false;
                mLst.RemoveAll(p => p.xID.Length > 6 && p.xID.Substring(0, 3) == xID3 && p.xID.Substring(6).StartsWith(xID));
                return ExeNonQueryPrm(DBConn, "DELETE FROM dbo.PTM_MyBookSS WHERE LEN(xID) > 6 AND LEFT(xID,3) = @ID3  AND SUBSTRING(xID,7," + xID.Length.ToString() + ") = @ID ", new SqlParameter("@ID3", xID3), new SqlParameter("@ID", xID));
            }
            catch
            {
                return false;
            }
        }

        //************************************** Read and write *************************************

        public static bool WritetoFileByType(string xType, bool xOpen)
        {
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return false;
                if (xID3 == "-") return false;
                string xFileName = "";
                xFileName = GVar.Path.DataFile + "281_" + xType + "-SS-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                StringBuilder xSB = new StringBuilder();
                xSB.AppendLine("Name,MemberName");
                List<SS> xLst6 = GetLst6(xID3);
                xLst6.RemoveAll(p => p.xName == "Temp");
                for (int i = 0; i < xLst6.Count; i++)
                {
                    List<SS> xLstIDs = GetLst6P(xLst6[i].xID);
                    for (int j = 0; j < xLstIDs.Count; j++)
                    {
                        // Member names are looked up per type, and a failed lookup skips that
                        // member. For types with no lookup here, such as "SchG", the line is
                        // written with an empty member name.
                        string xName = "";
                        if (xType == "Phase")
                            if (!Phases.xGetNameFromID(xLstIDs[j].xID.Substring(6), out xName)) continue;
                        if (xType == "Item")
                            if (!Resources.xGetNameFromID(xLstIDs[j].xID.Substring(6), out xName)) continue;
                        if (xType == "Resource")
                            if (!Resources.xGetNameFromID(xLstIDs[j].xID.Substring(6), out xName)) continue;
                        if (xType == "Processor")
                            if (!Processors.xGetNameFromID(xLstIDs[j].xID.Substring(6), out xName)) continue;
                        if (xType == "WF")
                            if (!WorkFronts.xGetNameFromID(xLstIDs[j].xID.Substring(6), out xName)) continue;
                        if (xType == "RTForms")
                            if (!RTFormDef36s.xGetNameFromID(xLstIDs[j].xID.Substring(6), out xName)) continue;
                        if (xType == "Structure")
                            if (!Structures.GetNameByID(xLstIDs[j].xID.Substring(6), out xName)) continue;
                        xSB.AppendLine(xLst6[i].xName+","+xName);
                    }
                }
                // Values are joined with commas as they are, so a name that contains a comma would
                // add a column.
                StreamWriter wr = new StreamWriter(xFileName);
                wr.Write(xSB);
                wr.Close();
                if (xOpen) System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
                return true;
            }
            catch (Exception ad)
            {
                MessageBox.Show(ad.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads a CSV like the one WritetoFileByType writes and replaces all groups and members of
        /// the type with its contents. Each line needs at least two comma-separated fields: the
        /// group name, then a member name that is turned into an ID by the type's lookup. Lines
        /// whose lookup fails are skipped.
        /// </summary>
        public static bool xReadFileByType(SqlConnection DBConn, string xFileName, string xType)
        {
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return false;
                StreamReader sr = new StreamReader(xFileName);
                string xLine = "", xMemberID="", xName = "";
                string[] xStr;
                int xIndex = 1;
                List<SS> xLst = new List<SS>();
                // The type's cached groups and members are dropped before reading, so the file
                // becomes the full new content for that type.
                mLst.RemoveAll(p => p.xID.Length > 3 && p.xID.Substring(0, 3) == xID3);
                do
                {
                    xLine = sr.ReadLine();
                    if (xLine == null) break;
                    xStr = xLine.Split(',');
                    if (xStr.Count() > 1)
                    {
                        xName = xStr[0];
                        if (xType == "Item")
                            if (!Resources.xGetIDFromName(xStr[1].Trim(), out xMemberID)) continue;
                        if (xType == "Phase")
                            if (!Phases.xGetIDFromName(xStr[1].Trim(), out xMemberID)) continue;
                        if (xType == "Resource")
                            if (!Resources.xGetIDFromName(xStr[1].Trim(), out xMemberID)) continue;
                        if (xType == "Processor")
                            if (!Processors.xGetIDFromName(xStr[1].Trim(), out xMemberID)) continue;
                        if (xType == "WF")
                            if (!WorkFronts.xGetIDFromName(xStr[1].Trim(), out xMemberID)) continue;
                        if (xType == "RTForms")
                            if (!RTFormDef36s.xGetIDFromName(xStr[1].Trim(), out xMemberID)) continue;
                        if (xType != "Item" && xType != "Phase" && xType != "Resource" && xType != "Processor" && xType != "WF" && xType != "RTForms" && xType != "SchG") continue;
                        // Repeated group and member pairs are kept once. For now xID holds only
                        // the member ID and xIndex numbers the members in file order. The group
                        // prefix is added below.
                        if (!xLst.Exists(p => p.xID == xMemberID && p.xName == xName))
                            xLst.Add(new SS(xMemberID, xName, xIndex++));
                    }
                }
                while (xLine != null);
                List<string> xSSNames = xLst.Select(p => p.xName).Distinct().ToList();
                // Groups get new IDs in first-appearance order. For type "103" the counter starts
                // at 103100, so the first group is 103101 and the next 103102, with xSeqNo 101,
                // 102 and so on.
                int xIndex3 = Convert.ToInt32(xID3 + "100");
                List<SS> xLstNames;
                for (int i = 0; i < xSSNames.Count; i++)
                {
                    xLstNames = xLst.FindAll(p => p.xName == xSSNames[i]);
                    xIndex3++;
                    xLst.Add(new SS(xIndex3.ToString(), xSSNames[i], 101 + i));
                    for (int j = 0; j < xLstNames.Count; j++)
                        xLstNames[j].xID = xIndex3.ToString() + xLstNames[j].xID;
                }
                mLst.AddRange(xLst);
                // The result of this rewrite is not checked, so the method returns true even if
                // the table write fails.
                UL_ByID3(DBConn, xID3);
                return true;
            }
            catch
            {
                return false;
            }
        }

        //**************************  Customized  ** 

        public static bool xMemberExists(string xType, string xSSName, string xMemberID)
        {
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return false;
                return GetLst6PId(GetID6(xID3, xSSName)).Exists(p => p == xMemberID);
            }
            catch
            {
                return false;
            }
        }

        //***********************************  Reorder *********************************

        public static void xUpOrDown(SqlConnection DBConn, TreeView TVSS, bool MoveUp, string xType)
        {
            try
            {
                if (TVSS.SelectedNode == null) return;
                if (TVSS.SelectedNode.Level == 0)
                    xUpOrDownSS(DBConn, TVSS, MoveUp, xType);
                else if (TVSS.SelectedNode.Level == 1)
                    xUpOrDownMember(DBConn, TVSS, MoveUp, xType);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Swaps the xSeqNo of the selected member with its neighbour and saves the group's
        /// members. Because the list holds the cache's own objects, the swap changes the cache
        /// directly. Example: A101, B102, C103, and moving C up gives C102 and B103.
        /// </summary>
        public static void xUpOrDownMember(SqlConnection DBConn, TreeView TVSS, bool MoveUp, string xType)
        {
            try
            {
                string xID6 = TVSS.SelectedNode.Parent.Name;
                string xID = xID6 + TVSS.SelectedNode.Name;
                List<SS> xLstMembers = new List<SS>();
                xLstMembers = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6).OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                if (xLstMembers.Count < 2) return;
                // If any numbers repeat, the members are first renumbered 101, 102, … in their
                // current order, so the swap really changes their order.
                if (xLstMembers.Count != xLstMembers.Select(p => p.xSeqNo).Distinct().Count())
                    for (int i = 0; i < xLstMembers.Count; i++)
                        xLstMembers[i].xSeqNo = 101 + i;
                // For a move down the list is reversed, so the "previous" neighbour is the next
                // one. A member already at the edge in that direction is left alone.
                if (!MoveUp) xLstMembers.Reverse();
                if (xLstMembers[0].xID == xID) return;
                for (int i = 1; i < xLstMembers.Count; i++)
                {
                    if (xLstMembers[i].xID == xID)
                    {
                        int xSeq = xLstMembers[i].xSeqNo;
                        xLstMembers[i].xSeqNo = xLstMembers[i - 1].xSeqNo;
                        xLstMembers[i - 1].xSeqNo = xSeq;
                        break;
                    }
                }
                if (UL_ByID6(DBConn, xID6))
                {
                    xPopTV(TVSS, xType);
                    TVSS.Nodes[xID6].Expand();
                    TVSS.SelectedNode = TVSS.Nodes[xID6].Nodes[xID.Substring(6)];
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Does the same swap for group rows under the selected group's type, then saves every
        /// group row of all types through UL_ID6.
        /// </summary>
        public static void xUpOrDownSS(SqlConnection DBConn, TreeView TVSS, bool MoveUp, string xType)
        {
            try
            {
                string xID6 = TVSS.SelectedNode.Name;
                List<SS> xLstSS6 = new List<SS>();
                xLstSS6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID6.Substring(0, 3)).OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                if (xLstSS6.Count < 2) return;
                if (xLstSS6.Count != xLstSS6.Select(p => p.xSeqNo).Distinct().Count())
                    for (int i = 0; i < xLstSS6.Count; i++)
                        xLstSS6[i].xSeqNo = 101 + i;
                if (!MoveUp) xLstSS6.Reverse();
                if (xLstSS6[0].xID == xID6) return;
                for (int i = 1; i < xLstSS6.Count; i++)
                {
                    if (xLstSS6[i].xID == xID6)
                    {
                        int xSeq = xLstSS6[i].xSeqNo;
                        xLstSS6[i].xSeqNo = xLstSS6[i - 1].xSeqNo;
                        xLstSS6[i - 1].xSeqNo = xSeq;
                        break;
                    }
                }
                if (UL_ID6(DBConn))
                {
                    xPopTV(TVSS, xType);
                    TVSS.SelectedNode = TVSS.Nodes[xID6];
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Renumbers every level from 101 in cache order, not in the old xSeqNo order: types, then
        /// each type's groups, then each group's members. Then it rewrites the whole table. For
        /// example, three groups under a type become 101, 102 and 103.
        /// </summary>
        public static void ReOrderSeqNo(SqlConnection DBConn)
        {
            try
            {
                List<SS> xLstID3 = mLst.FindAll(p => p.xID.Length == 3);
                for (int i = 0; i < xLstID3.Count; i++)
                {
                    xLstID3[i].xSeqNo = 101 + i;
                    List<SS> xLstID6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLstID3[i].xID);
                    for (int j = 0; j < xLstID6.Count; j++)
                    {
                        xLstID6[j].xSeqNo = 101 + j;
                        List<SS> xLstID12 = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xLstID6[j].xID);
                        for (int k = 0; k < xLstID12.Count; k++)
                            xLstID12[k].xSeqNo = 101 + k;
                    }
                }
                UpLoad(DBConn);
            }
            catch
            {

            }
        }

        //======================  Temp Handling ===================

        public static void xSerTemp(string xType)
        {
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return;
                string xID6 = GetID6(xID3, "Temp");
                List<SS> xLst = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6);
                string FileName = "SS_Temp_" + xType + ".cqd";
                PTMFunctions.xBinSerialize(xLst, FileName);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Drops every row named "Temp" from the cache and then reloads the saved Temp members for
        /// a fixed list of types. Member rows carry their group's name, so this removes both Temp
        /// group rows and their members.
        /// </summary>
        public static void xDeSerAllTemp()
        {
            try
            {
                mLst.RemoveAll(p => p.xName == "Temp");
                xDeSerTemp("Phase");
                xDeSerTemp("Item");
                xDeSerTemp("WF");
                xDeSerTemp("Resource");
                xDeSerTemp("Processor");
                xDeSerTemp("BreakCH");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Replaces the cached members of the type's Temp group with the members read from the
        /// saved file. When no Temp group row is cached, GetID6 gives "999" and nothing is removed
        /// before the add.
        /// </summary>
        public static void xDeSerTemp(string xType)
        {
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return;
                string xID6 = GetID6(xID3, "Temp");
                List<SS> xLst = PTMFunctions.xBinDeSerialize<SS>("SS_Temp_" + xType + ".cqd");
                mLst.RemoveAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6);
                mLst.AddRange(xLst);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Checks for a group with exactly this name under the type. Unlike the duplicate check in
        /// xAddSSNameClick, case and spaces count here.
        /// </summary>
        public static bool xSSExist(string xSSName, string xType)
        {
            try
            {
                string xID3 = "999";
                if (!GetID3(xType, out xID3)) return false;
                return mLst.Exists(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3 && p.xName == xSSName);
            }
            catch
            {
                return false;
            }
        }
    }
}
