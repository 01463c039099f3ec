/*
 * Keeps an in-process cache of project, user and role assignment rows and mirrors it to the
 * PTM_MyBookAssignRole table. DownLoad fills the static list from the table and drops rows whose
 * project, user or role is not listed, or whose user is not on the project, then sets mDataDL so
 * an optional reload can be skipped. xSave and AddRange change the list first and then push it
 * with the batched insert methods. The delete methods hit the table first and only then prune the
 * list. Apart from ActualDBDownLoad, every public method catches its own errors, so callers get no
 * sign of failure.
 */
using CQBClasses;
using System.Linq;
using System.Text;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public class AssignPrjRoles
    {

        /// <summary>
        /// Set only at the end of a DownLoad that got through reading and filtering. DownLoad with
        /// xOptinal true returns early while it is set, and nothing in this class clears it.
        /// </summary>
        public static bool mDataDL = false;
        /// <summary>
        /// Shared cache of assignment rows that every method here reads or replaces, with no
        /// locking. It starts empty, so readers return nothing until DownLoad or AddRange fills it.
        /// </summary>
        private static List<MBAssignPrjRole> mLst = new List<MBAssignPrjRole>();

        /// <summary>
        /// Replaces the stored roles of one project and user with those held in memory. Any failure
        /// is swallowed; the delete and inserts run in one transaction, so a failed insert leaves
        /// that pair's rows as they were.
        /// </summary>
        public static void UpLoadSinglePrjAndUser(SqlConnection DBCQMasterConn, string xPrjID, string xUserID)
        {
            try
            {
                using SqlTransaction xTran = DBCQMasterConn.BeginTransaction();
                // Clearing the pair inside the transaction first means the inserts below replace
                // its set rather than add to it. With no matching rows in memory, the pair ends up
                // with none in the table.
                using (SqlCommand xDelCmd = new SqlCommand("DELETE FROM dbo.PTM_MyBookAssignRole WHERE xPrjID = @xPrjID AND xUserID = @xUserID ", DBCQMasterConn, xTran))
                {
                    xDelCmd.Parameters.AddWithValue("@xPrjID", xPrjID ?? "");
                    xDelCmd.Parameters.AddWithValue("@xUserID", xUserID ?? "");
                    xDelCmd.ExecuteNonQuery();
                }

                // Rows to write come from the cache, so callers must update mLst before calling,
                // as xSave does.
                List<MBAssignPrjRole> xLst = mLst.FindAll(p => p.xPrjID == xPrjID && p.xUserID == xUserID);
                int i = 0;
                int j = 0;
                // Trace with 250 rows: passes j = 0, 1, 2 cover indexes 0-99, 100-199 and 200-249,
                // and i ends at 299, which stops the loop. With 0 or exactly 100 rows, the last
                // pass adds nothing, xHas stays false and no insert is sent.
                do
                {
                    bool xHas = false;
                    StringBuilder xStr = new StringBuilder();
                    SqlCommand xCmd = new SqlCommand();
                    // Each pass adds up to 100 rows with three parameters each, so one command
                    // carries at most 300 parameters, below SQL Server's limit of 2100 per
                    // request. Names restart at @p0 on every pass because each pass builds a new
                    // command.
                    for (int t = 0; t < 100; t++)
                    {
                        i = j * 100 + t;
                        if (i < xLst.Count)
                        {
                            xStr.Append(",(@p" + t + ",@u" + t + ",@r" + t + ")");
                            xCmd.Parameters.AddWithValue("@p" + t, xLst[i].xPrjID ?? "");
                            xCmd.Parameters.AddWithValue("@u" + t, xLst[i].xUserID ?? "");
                            xCmd.Parameters.AddWithValue("@r" + t, xLst[i].xRoleID ?? "");
                            xHas = true;
                        }
                    }
                    j++;
                    if (xHas)
                    {
                        // Substring(1) drops the comma that leads the first tuple.
                        string xSaveQuery = "INSERT INTO dbo.PTM_MyBookAssignRole (xPrjID,xUserID,xRoleID) VALUES" + xStr.ToString().Substring(1);
                        xCmd.CommandText = xSaveQuery;
                        xCmd.Connection = DBCQMasterConn;
                        xCmd.Transaction = xTran;
                        xCmd.ExecuteNonQuery();
                    }
                    xCmd.Dispose();
                }
                while (i < xLst.Count);
                // Commit is reached only after every batch succeeded. Any exception jumps past it,
                // and disposing the uncommitted transaction rolls it back.
                xTran.Commit();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rewrites the whole table from the in-memory list. The delete and inserts run in one
        /// transaction, so a failure part way leaves the table as it was.
        /// </summary>
        public static void UpLoad(SqlConnection DBCQMasterConn)
        {
            try
            {
                using SqlTransaction xTran = DBCQMasterConn.BeginTransaction();
                // Empties the whole table, not just the rows held in the cache, so an empty mLst
                // leaves the table empty after commit.
                new SqlCommand("DELETE FROM dbo.PTM_MyBookAssignRole  ", DBCQMasterConn, xTran).ExecuteNonQuery();
                int i = 0;
                int j = 0;
                do
                {
                    bool xHas = false;
                    StringBuilder xStr = new StringBuilder();
                    SqlCommand xCmd = new SqlCommand();
                    // Same 100-row batching as UpLoadSinglePrjAndUser, but over the whole cache.
                    for (int t = 0; t < 100; t++)
                    {
                        i = j * 100 + t;
                        if (i < mLst.Count)
                        {
                            xStr.Append(",(@p" + t + ",@u" + t + ",@r" + t + ")");
                            xCmd.Parameters.AddWithValue("@p" + t, mLst[i].xPrjID ?? "");
                            xCmd.Parameters.AddWithValue("@u" + t, mLst[i].xUserID ?? "");
                            xCmd.Parameters.AddWithValue("@r" + t, mLst[i].xRoleID ?? "");
                            xHas = true;
                        }
                    }
                    j++;
                    if (xHas)
                    {
                        string xSaveQuery = "INSERT INTO dbo.PTM_MyBookAssignRole (xPrjID,xUserID,xRoleID) VALUES" + xStr.ToString().Substring(1);
                        xCmd.CommandText = xSaveQuery;
                        xCmd.Connection = DBCQMasterConn;
                        xCmd.Transaction = xTran;
                        xCmd.ExecuteNonQuery();
                    }
                    xCmd.Dispose();
                }
                while (i < mLst.Count);
                xTran.Commit();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Values are trimmed because fixed-width columns can come back padded, and the in-memory
        /// matching uses exact string equality. A read error is passed on, so DownLoad keeps the
        /// cache it had and does not count the load as done.
        /// </summary>
        public static List<MBAssignPrjRole> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<MBAssignPrjRole> xLst = new List<MBAssignPrjRole>();
                while (oReader.Read())
                {
                    MBAssignPrjRole xItem = new MBAssignPrjRole();
                    // A NULL column reads as DBNull, whose ToString gives an empty string, so none
                    // of these fields ends up null.
                    xItem.xPrjID = oReader["xPrjID"].ToString().Trim();
                    xItem.xUserID = oReader["xUserID"].ToString().Trim();
                    xItem.xRoleID = oReader["xRoleID"].ToString().Trim();
                    xLst.Add(xItem);
                }
                return xLst;
            }
            catch
            {
                throw;
            }
        }

        public static void DownLoad(SqlConnection DBCQMasterConn, Boolean xOptinal)
        {
            try
            {
                // With xOptinal false the table is reread every time, even after an earlier load.
                if (xOptinal)
                {
                    if (mDataDL)
                    {
                        return;
                    }
                }
                SqlCommand oCommandMyBook = new SqlCommand("SELECT * FROM dbo.PTM_MyBookAssignRole", DBCQMasterConn);
                oCommandMyBook.CommandType = CommandType.Text;
                using (SqlDataReader oReader = oCommandMyBook.ExecuteReader())
                {
                    // The cache is replaced only once the reader finishes, so a read error leaves
                    // the old list in place.
                    mLst = ActualDBDownLoad(oReader);
                }

                // Rows survive only when their IDs appear in the Projects, Users and DBRoles
                // lists, so those must already be loaded before this call.
                List<string> xLstPrjIDs = Projects.xGetList6All().Select(p => p.xID).ToList();
                // This project ID is accepted even when Projects does not list it.
                xLstPrjIDs.Add("100100");
                List<string> xLstUserIDs = Users.xGetList6All().Select(p => p.xID).ToList();
                List<string> xLstRoleIDs = DBRoles.xGetList6All(false).Select(p => p.xID).ToList();
                // Contains on a List is a linear scan, so each filter costs the row count times
                // the list length.
                mLst = mLst.FindAll(p => xLstPrjIDs.Contains(p.xPrjID));
                mLst = mLst.FindAll(p => xLstUserIDs.Contains(p.xUserID));
                mLst = mLst.FindAll(p => xLstRoleIDs.Contains(p.xRoleID));
                // Drops assignments whose user PrjUsers does not list for that project. RemoveAt
                // shifts later rows down, and i-- makes the next pass check the row that moved
                // into slot i.
                for (int i = 0; i < mLst.Count; i++)
                {
                    if (PrjUsers.xGetListByPrj(mLst[i].xPrjID).Exists(p => p.xUserID == mLst[i].xUserID) == false)
                    {
                        mLst.RemoveAt(i);
                        i--;
                    }
                }
                // If a filter above throws, mLst keeps whatever it held at that point and the flag
                // stays as it was.
                mDataDL = true;
            }
            catch
            {
            }
        }

        public static void xSave(SqlConnection DBCQMasterConn, string xPrjID, string xUserID, List<string> xLstRoleID)
        {
            try {
                // The pair's old rows go first so the new list replaces them. Duplicate IDs in
                // xLstRoleID become duplicate rows, and an empty list clears the pair's roles in
                // memory and in the table.
                mLst.RemoveAll(p => p.xPrjID == xPrjID && p.xUserID == xUserID);
                for (int i = 0; i < xLstRoleID.Count; i++)
                {
                    mLst.Add(new MBAssignPrjRole(xPrjID, xUserID, xLstRoleID[i]));
                }
                // Runs after mLst has changed because the upload reads the pair's rows from it.
                UpLoadSinglePrjAndUser(DBCQMasterConn, xPrjID, xUserID);
            }
            catch
            {
            }
        }

        public static void AddRange(SqlConnection DBConn, List<MBAssignPrjRole> xLst)
        {
            try
            {
                // Replaces the cache with xLst's items and then rewrites the whole table to match.
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// These delete methods change the table and drop the matching rows from mLst.
        /// </summary>
        public static void xDeleteUser(SqlConnection DBCQMasterConn, string xPrjID, string xUserID, string xRoleID)
        {
            try
            {
                // Runs without a transaction. A failed delete throws before the cache is touched,
                // so the table and the cache both stay as they were.
                using (SqlCommand xCmd = new SqlCommand("DELETE FROM dbo.PTM_MyBookAssignRole WHERE "
                + " xPrjID = @xPrjID AND xUserID = @xUserID AND xRoleID = @xRoleID ", DBCQMasterConn))
                {
                    xCmd.Parameters.AddWithValue("@xPrjID", xPrjID ?? "");
                    xCmd.Parameters.AddWithValue("@xUserID", xUserID ?? "");
                    xCmd.Parameters.AddWithValue("@xRoleID", xRoleID ?? "");
                    xCmd.ExecuteNonQuery();
                }
                mLst.RemoveAll(p => p.xPrjID == xPrjID && p.xUserID == xUserID && p.xRoleID == xRoleID);

            }
            catch { }
        }

        public static void xDeleteByPrjIDAndUserID(SqlConnection DBCQMasterConn, string xPrjID, string xUserID)
        {
            try
            {
                using (SqlCommand xCmd = new SqlCommand("DELETE FROM dbo.PTM_MyBookAssignRole WHERE "
                + " xPrjID = @xPrjID AND xUserID = @xUserID  ", DBCQMasterConn))
                {
                    xCmd.Parameters.AddWithValue("@xPrjID", xPrjID ?? "");
                    xCmd.Parameters.AddWithValue("@xUserID", xUserID ?? "");
                    xCmd.ExecuteNonQuery();
                }
                mLst.RemoveAll(p => p.xPrjID == xPrjID && p.xUserID == xUserID);

            }
            catch { }
        }

        public static void xDeleteByRoleID(SqlConnection DBCQMasterConn, string xRoleID)
        {
            try
            {
                using (SqlCommand xCmd = new SqlCommand("DELETE FROM dbo.PTM_MyBookAssignRole WHERE "
                    + " xRoleID = @xRoleID ", DBCQMasterConn))
                {
                    xCmd.Parameters.AddWithValue("@xRoleID", xRoleID ?? "");
                    xCmd.ExecuteNonQuery();
                }
                // Removes the role from every project and user at once.
                mLst.RemoveAll(p => p.xRoleID == xRoleID);
            }
            catch { }
        }

        public static void xDeleteByPrjID(SqlConnection DBCQMasterConn, string xPrjID)
        {
            try
            {
                using (SqlCommand xCmd = new SqlCommand("DELETE FROM dbo.PTM_MyBookAssignRole WHERE "
                    + " xPrjID = @xPrjID  ", DBCQMasterConn))
                {
                    xCmd.Parameters.AddWithValue("@xPrjID", xPrjID ?? "");
                    xCmd.ExecuteNonQuery();
                }
                mLst.RemoveAll(p => p.xPrjID == xPrjID);
            }
            catch { }
        }

        public static void xDeleteByUserID(SqlConnection DBCQMasterConn, string xUserID)
        {
            try
            {
                using (SqlCommand xCmd = new SqlCommand("DELETE FROM dbo.PTM_MyBookAssignRole WHERE "
                    + "xUserID = @xUserID ", DBCQMasterConn))
                {
                    xCmd.Parameters.AddWithValue("@xUserID", xUserID ?? "");
                    xCmd.ExecuteNonQuery();
                }
                mLst.RemoveAll(p => p.xUserID == xUserID);
            }
            catch { }
        }

        public static void xPopTV(System.Windows.Forms.TreeView TV, string xPrjID, string xUserID, System.Windows.Forms.TreeView TVRoles)
        {
            try
            {
                // BeginUpdate pauses redrawing until the finally block calls EndUpdate, which runs
                // on every exit path.
                TV.BeginUpdate();
                TV.Nodes.Clear();

                // Unchecks every second-level node of TVRoles so that only this pair's roles end
                // up checked.
                foreach (System.Windows.Forms.TreeNode TVGNode in TVRoles.Nodes)
                {
                    foreach (System.Windows.Forms.TreeNode TVNode in TVGNode.Nodes)
                    {
                        TVNode.Checked = false;
                    }
                }

                List<MBAssignPrjRole> xLst = mLst.FindAll(p => p.xPrjID == xPrjID && p.xUserID == xUserID);
                for (int i = 0; i < xLst.Count; i++)
                {
                    string xRoleID = xLst[i].xRoleID;
                    string xRoleName = "-";
                    // Roles whose name DBRoles cannot find are skipped in both trees.
                    if (DBRoles.xGetNameFromID(xRoleID, out xRoleName))
                    {
                        TV.Nodes.Add(xRoleID, xRoleName);
                        // TVRoles is keyed by group, taken as the first three characters of the
                        // role ID, and by the full role ID below that; for example, role "ABC01"
                        // is looked up under group "ABC". A shorter ID or a missing key throws,
                        // which ends the fill at that row and keeps the nodes already added.
                        TVRoles.Nodes[xRoleID.Substring(0, 3)].Nodes[xRoleID].Checked = true;
                        TVRoles.Nodes[xRoleID.Substring(0, 3)].Expand();
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                TV.EndUpdate();
            }
        }

        public static List<MBAssignPrjRole> xGetListByPrjName(string xPrjName)
        {
            try
            {
                string xPrjID = "";
                // An unknown project name gives an empty list rather than null.
                if (Projects.xGetIDFromName(xPrjName, out xPrjID) == false)
                {
                    return new List<MBAssignPrjRole>();
                }
                // FindAll already returns a new list, so adding to or removing from the result
                // leaves the cache's membership unchanged.
                return mLst.FindAll(p => p.xPrjID == xPrjID).ToList();
            }
            catch
            {
                return new List<MBAssignPrjRole>();
            }
        }

        public static List<MBAssignPrjRole> xGetListByPrjID(string xPrjID)
        {
            try
            {
                return mLst.FindAll(p => p.xPrjID == xPrjID).ToList();
            }
            catch
            {
                return new List<MBAssignPrjRole>();
            }
        }
        public static List<MBAssignPrjRole> xGetList()
        {
            try
            {
                // Returns a copy, so adding or removing on the result does not change the cache.
                return mLst.ToList();
            }
            catch
            {
                return new List<MBAssignPrjRole>();
            }
        }

    }
}
