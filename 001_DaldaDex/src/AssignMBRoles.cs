/*
 * Keeps a process-wide cache of user-to-role pairs and mirrors it to the PTM_MyBookAssignMBRole
 * table. DownLoad fills the cache from the table and keeps only rows whose xUserID matches an xID
 * from MyBookUsers.xGetList6All. The save, add and clean-up methods change the cache first and
 * then rewrite table rows from it through UpLoad or UpLoadSingleUser, while the delete methods run
 * a DELETE and drop the same rows from the cache. The TreeView methods and xGetList read only the
 * cache. Every public method catches all exceptions and either returns normally or returns an
 * empty list.
 */
namespace DaldaDex
{
    using CQBClasses;
    using Microsoft.Data.SqlClient;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public class AssignMBRoles
    {
        /// <summary>
        /// Shared cache that the other methods read and edit in place. It starts empty, and
        /// DownLoad replaces it with a new list object.
        /// </summary>
        static List<MBAssignMBRole> mLst = new List<MBAssignMBRole>();
        /// <summary>
        /// Set to true only after a full DownLoad succeeds. Once it is true, a DownLoad call with
        /// xOptinal true skips the database read, and nothing here sets it back to false.
        /// </summary>
        public static bool mDataDL = false;
        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted SQL literal it is joined
        /// into, and turns null into an empty string; for example a'b becomes a''b.
        /// </summary>
        private static string xSqlStr(string xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }
        /// <summary>
        /// Makes one user's table rows match the cache by deleting all of that user's rows and
        /// inserting the user's cached pairs. The cache must already hold the new state, as
        /// xSaveSingle arranges. BeginTransaction throws on a closed connection, and the catch then
        /// ends the call.
        /// </summary>
        public static void UpLoadSingleUser(SqlConnection DBCQMasterConn, string xUserID)
        {
            try
            {
                // The delete and inserts run in one transaction, so a failure leaves the user's rows as
                // they were.
                using SqlTransaction xTran = DBCQMasterConn.BeginTransaction();
                new SqlCommand("DELETE FROM dbo.PTM_MyBookAssignMBRole WHERE  xUserID = '" + xSqlStr(xUserID) + "' ", DBCQMasterConn, xTran).ExecuteNonQuery();


                // The user's cached rows, which are inserted below. If the user has none, the user
                // is left with no rows in the table.
                List<MBAssignMBRole> xLstToDelete = mLst.FindAll(p => p.xUserID == xUserID);
                int i = 0;
                int xCount = 0;
                // Each pass builds one multi-row INSERT from slots xCount*100 to xCount*100+99,
                // and afterwards i holds the last slot tried. With 150 rows, pass 0 sends rows
                // 0-99 and ends with i=99, then pass 1 sends rows 100-149 and ends with i=199,
                // which stops the loop. With exactly 100 rows, a second pass finds nothing and
                // sends no INSERT.
                do
                {
                    bool xFound = false;
                    System.Text.StringBuilder mSB = new System.Text.StringBuilder();
                    for (int k = 0; k < 100; k++)
                    {
                        i = (xCount * 100) + k;
                        if (i < xLstToDelete.Count)
                        {
                            mSB.Append(",('" + xSqlStr(xLstToDelete[i].xUserID) + "','" + xSqlStr(xLstToDelete[i].xRoleID) + "')" );
                            xFound = true;
                        }
                    }
                    xCount += 1;
                    if (xFound)
                    {
                        // Substring(1) drops the comma in front of the first tuple, giving VALUES
                        // ('u','r1'),('u','r2'). The xFound check matters because Substring(1) on
                        // an empty builder would throw.
                        string xQry = "INSERT INTO dbo.PTM_MyBookAssignMBRole (xUserID,xRoleID) VALUES" + (mSB).ToString().Substring(1);
                        new SqlCommand(xQry, DBCQMasterConn, xTran).ExecuteNonQuery();
                    }
                } while (i < xLstToDelete.Count);
                xTran.Commit();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Deletes every row in the table, then inserts the whole cache in batches of 100 as in
        /// UpLoadSingleUser. An empty cache gives one pass with no INSERT and leaves the table
        /// empty. The delete and inserts run as one transaction, so any failure leaves the table as it was.
        /// </summary>
        public static void UpLoad(SqlConnection DBCQMasterConn)
        {
            try
            {
                using SqlTransaction xTran = DBCQMasterConn.BeginTransaction();
                new SqlCommand("DELETE FROM dbo.PTM_MyBookAssignMBRole  ", DBCQMasterConn, xTran).ExecuteNonQuery();

                int i = 0;
                int xCount = 0;
                do
                {
                    bool xFound = false;
                    System.Text.StringBuilder mSB = new System.Text.StringBuilder();
                    for (int k = 0; k < 100; k++)
                    {
                        i = (xCount * 100) + k;
                        if (i < mLst.Count)
                        {
                            mSB.Append(",('" + xSqlStr(mLst[i].xUserID) + "','" + xSqlStr(mLst[i].xRoleID) + "')" );
                            xFound = true;
                        }
                    }
                    xCount += 1;
                    if (xFound)
                    {
                        string xQry = "INSERT INTO dbo.PTM_MyBookAssignMBRole (xUserID,xRoleID) VALUES" + (mSB).ToString().Substring(1);
                        new SqlCommand(xQry, DBCQMasterConn, xTran).ExecuteNonQuery();
                    }
                } while (i < mLst.Count);
                xTran.Commit();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Reads every row from a reader that the caller opened and returns the rows as a new list,
        /// without touching or filtering the cache. DBNull values become empty strings. If a read
        /// throws, the rows gathered so far are discarded and an empty list is returned; the caller
        /// closes the reader.
        /// </summary>
        public static List<MBAssignMBRole> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<MBAssignMBRole> rLst = new List<MBAssignMBRole>();
                while (oReader.Read())
                {
                    MBAssignMBRole xRow = new MBAssignMBRole();
                    xRow.xUserID = oReader["xUserID"].ToString().Trim();
                    xRow.xRoleID = oReader["xRoleID"].ToString().Trim();
                    rLst.Add(xRow);
                }
                return rLst;
            }
            catch (Exception)
            {
                return new List<MBAssignMBRole>();
            }
        }
        /// <summary>
        /// Pass xOptinal false to force a fresh read even after an earlier successful load.
        /// </summary>
        public static void DownLoad(SqlConnection DBCQMasterConn, bool xOptinal)
        {
            try
            {
                if (xOptinal && mDataDL)
                {
                    return;
                }

                // Rows are read into a new list first, so a failed read leaves the earlier cache
                // as it was while mDataDL keeps its earlier value.
                List<MBAssignMBRole> xLst = new List<MBAssignMBRole>();
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookAssignMBRole", DBCQMasterConn);
                oCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader xReader = oCmd.ExecuteReader())
                {
                    while (xReader.Read())
                    {
                        MBAssignMBRole xRow = new MBAssignMBRole();
                        xRow.xUserID = xReader["xUserID"].ToString().Trim();
                        xRow.xRoleID = xReader["xRoleID"].ToString().Trim();
                        xLst.Add(xRow);
                    }
                }
                // Rows for users missing from the user list never reach the cache. The table keeps
                // those rows until an upload rewrites it from the cache.
                List<string> xLstUserIDs = MyBookUsers.xGetList6All().Select(p => p.xID).ToList();
                mLst = xLst.FindAll(p => xLstUserIDs.Contains(p.xUserID));
                mDataDL = true;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Leaves the user with exactly one role in the cache, replacing any others, then rewrites
        /// that user's table rows from the cache. If the upload fails, the cache holds the new role
        /// while the table keeps the old rows.
        /// </summary>
        public static void xSaveSingle(SqlConnection DBCQMasterConn, string xUserID, string xRoleID)
        {
            try
            {
                mLst.RemoveAll(p => p.xUserID == xUserID);
                mLst.Add(new MBAssignMBRole(xUserID, xRoleID));
                UpLoadSingleUser(DBCQMasterConn, xUserID);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// These deletes act on the table and drop the matching rows from the cache.
        /// </summary>
        public static void xDeleteUser(SqlConnection DBCQMasterConn, string xUserID, string xRoleID)
        {
            try
            {
                CQSQL.ExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookAssignMBRole WHERE   xUserID = '" + xSqlStr(xUserID) + "' AND xRoleID = '" + xSqlStr(xRoleID) + "' ", false);
                // The cache row is removed whatever ExeNonQuery returns; only an exception skips
                // this step.
                mLst.RemoveAll(p => p.xUserID == xUserID && p.xRoleID == xRoleID);

            }
            catch (Exception)
            {
            }
        }
        public static void xDeleteByUserID(SqlConnection DBCQMasterConn, string xUserID)
        {
            try
            {
                CQSQL.ExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookAssignMBRole WHERE   xUserID = '" + xSqlStr(xUserID) + "'  ", false);
                mLst.RemoveAll(p => p.xUserID == xUserID);
            }
            catch (Exception)
            {
            }
        }
        public static void xDeleteByRoleID(SqlConnection DBCQMasterConn, string xRoleID)
        {
            try
            {
                CQSQL.ExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookAssignMBRole WHERE  xRoleID = '" + xSqlStr(xRoleID) + "' ", false);
                mLst.RemoveAll(p => p.xRoleID == xRoleID);

            }
            catch (Exception)
            {
            }
        }
        public static void xClearUserRoles(SqlConnection DBCQMasterConn, string xUserID)
        {
            try
            {
                CQSQL.ExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookAssignMBRole WHERE   xUserID = '" + xSqlStr(xUserID) + "'  ", false);
                mLst.RemoveAll(p => p.xUserID == xUserID);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Replaces the whole cache with the given rows and rewrites the full table to match. The
        /// items are copied into the cache list, so later edits to the caller's list do not reach
        /// the cache, though both lists hold the same row objects.
        /// </summary>
        public static void AddRange(SqlConnection DBCQMasterConn, List<MBAssignMBRole> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBCQMasterConn);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Drops cached rows whose xUserID is not the xID of any current user, then rewrites the
        /// table so that it holds only the rows that remain.
        /// </summary>
        public static void xClearInvalidUsers(SqlConnection DBCQMasterConn)
        {
            try
            {
                List<MBUser> xLstUsers = MyBookUsers.xGetList6All().ToList();
                for (int i = 0; i < mLst.Count; i++)
                {
                    mLst.RemoveAll(p => !xLstUsers.Select(q => q.xID).Contains(p.xUserID));
                }
                UpLoad(DBCQMasterConn);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Builds one node per project, keyed by project xID, with a child node for each project
        /// user whose name lookup succeeds, keyed by user ID. Because EndUpdate sits in finally,
        /// drawing resumes even when an exception cuts the rebuild short.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.BeginUpdate();
                TV.Nodes.Clear();
                List<MBProject> oTAMPLst = Projects.xGetList();
                for (int i = 0; i < oTAMPLst.Count; i++)
                {
                    TreeNode xNode6 = TV.Nodes.Add(oTAMPLst[i].xID, oTAMPLst[i].xName);
                    List<MBPrjUser> xLstPrjUsers = MBPrjUsers.xGetListByPrj(oTAMPLst[i].xName);
                    for (int j = 0; j < xLstPrjUsers.Count; j++)
                    {
                        string xName = "-";
                        if (MyBookUsers.xGetNameFromID(xLstPrjUsers[j].xUserID, out xName))
                        {
                            xNode6.Nodes.Add(xLstPrjUsers[j].xUserID, xName);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                TV.EndUpdate();
            }
        }
        /// <summary>
        /// Lists the user's cached roles in TV and mirrors them as checks in TVRoles, after first
        /// clearing every second-level check there.
        /// </summary>
        public static void xPopTV(TreeView TV, string xPrjID, string xUserID, TreeView TVRoles)
        {
            try
            {
                TV.BeginUpdate();
                TV.Nodes.Clear();

                foreach (TreeNode xNode in TVRoles.Nodes)
                {
                    foreach (TreeNode xNode2 in xNode.Nodes)
                    {
                        xNode2.Checked = false;
                    }
                }
                List<MBAssignMBRole> oTAMPLst = mLst.FindAll(p => p.xUserID == xUserID);
                for (int i = 0; i < oTAMPLst.Count; i++)
                {
                    string xRoleID = oTAMPLst[i].xRoleID;
                    string xRoleName = "-";
                    if (DBRoles.xGetNameFromID(xRoleID, out xRoleName))
                    {
                        TV.Nodes.Add(xRoleID, xRoleName);
                        // TVRoles must hold group nodes keyed by the first three characters of a
                        // role ID, each containing role nodes keyed by the full ID; for role
                        // 123456 the node is Nodes["123"].Nodes["123456"]. If either node is
                        // missing, the indexer returns null, and the exception that follows ends
                        // the loop, so later roles are not listed.
                        TVRoles.Nodes[xRoleID.Substring(0, 3)].Nodes[xRoleID].Checked = true;
                        TVRoles.Nodes[xRoleID.Substring(0, 3)].Expand();
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                TV.EndUpdate();
            }
        }
        /// <summary>
        /// Returns a new list, so callers can add or remove items without changing the cache,
        /// although the row objects are shared with it.
        /// </summary>
        public static List<MBAssignMBRole> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch (Exception)
            {
                return new List<MBAssignMBRole>();
            }
        }
        /// <summary>
        /// Colors each second-level node dark red when the cache pairs the node's Name, read as a
        /// user ID, with role ID 100100, and black otherwise; top-level nodes are not changed.
        /// </summary>
        public static void xHighliteUserRole(TreeView TV)
        {
            try
            {
                foreach (TreeNode xNode in TV.Nodes)
                {
                    foreach (TreeNode xNode2 in xNode.Nodes)
                    {
                        if (mLst.Exists(p => p.xUserID == xNode2.Name && p.xRoleID == "100100"))
                            xNode2.ForeColor = System.Drawing.Color.DarkRed;
                        else
                            xNode2.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
