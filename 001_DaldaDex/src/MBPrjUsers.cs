/*
 * Keeps a static in-memory list of project-to-user assignments (project ID, user ID, grade ID)
 * that mirrors dbo.PTM_MyBookPrjUser. DownLoad fills the list from the server. It then keeps only
 * rows whose project and user appear in the MBProjects and MyBookUsers six-character lists, so
 * those caches must be loaded first or every row is dropped. AddRange replaces the list, and
 * UpLoadAll rewrites the whole table from it inside one server transaction, inserting in batches
 * through ActualDBUpLoad. The other methods read the list to fill tree views, answer per-project
 * or per-user queries, and drop a user's database users.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Data;
using Microsoft.Data.SqlClient;
using CQBClasses;


namespace DaldaDex
{
    public class MBPrjUsers
    {
        /// <summary>
        /// Shared by every method here. DownLoad replaces it with a new list, AddRange clears and
        /// refills the same instance, and xGetList hands it out directly.
        /// </summary>
        private static List<MBPrjUser> mLst = new List<MBPrjUser>();

        //................................................................................
        // UpLoad
        // Upload mLst to Server
        //....................
        public static void UpLoadAll(SqlConnection DBMBConn)
        {
            try
            {
                // delete all Project Users from MB
                int xCount = mLst.Count;
                // The transaction opened with this delete stays open on the connection across the
                // separate insert commands, so the delete is kept only if the final statement
                // commits. xCount is read beforehand as the number of rows the table should hold
                // afterwards.
                CQSQL.ExeNonQuery(DBMBConn, "BEGIN TRANSACTION DELETE FROM dbo.PTM_MyBookPrjUser ");
                // ActualDBUpLoad swallows its own errors, so a failed batch shows up only as a row
                // count below xCount in the next statement, which then rolls back.
                ActualDBUpLoad(DBMBConn, mLst);
                // keep the new rows only if every row was inserted, else restore the old rows
                CQSQL.ExeNonQuery(DBMBConn, "IF (SELECT COUNT(*) FROM dbo.PTM_MyBookPrjUser) = @xCount"
                    + " COMMIT TRANSACTION ELSE ROLLBACK TRANSACTION", false, new SqlParameter("@xCount", xCount));
            }
            catch
            {
                // Reached when a statement throws. Rolling back only when @@TRANCOUNT shows an
                // open transaction avoids a second error if the failure came before BEGIN
                // TRANSACTION ran, and a failed rollback is ignored.
                try
                {
                    CQSQL.ExeNonQuery(DBMBConn, "IF @@TRANCOUNT > 0 ROLLBACK TRANSACTION");
                }
                catch
                {
                }
            }
        }

        //..........................................
        // ActualDBUpLoad
        // Upload  List
        //.........................
        public static void ActualDBUpLoad(SqlConnection DBMBConn, List<MBPrjUser> xLst)
        {
            try
            {
                // xi ends each pass at the last index tried, not the last row inserted, and the
                // do-while test reads that value. With 250 rows the passes cover indices 0-99,
                // 100-199 and 200-299; the third inserts 50 rows and leaves xi at 299, which ends
                // the loop. With exactly 100 rows a second pass finds nothing and sends no
                // command. With 0 rows one empty pass runs and nothing is sent. An exception stops
                // the remaining batches, but earlier batches stay inserted.
                int xi = 0;
                int xFactor = 0;
                int xc = xLst.Count;
                do
                {
                    bool xAny = false;
                    // add max 100 rows per command
                    StringBuilder sb = new StringBuilder();
                    // A fresh command per batch lets parameter names @PrjID0..@PrjID99 restart at
                    // 0 without clashing. 100 rows stays under SQL Server's 1000-row VALUES limit,
                    // and 300 parameters stays under its 2100-parameter limit.
                    SqlCommand xComm = new SqlCommand { Connection = DBMBConn, CommandType = CommandType.Text };
                    for (int xj = 0; xj < 100; xj++)
                    {
                        xi = (xFactor * 100) + xj;
                        if (xi < xc)
                        {
                            sb.Append(",(@PrjID" + xj + ",@UserID" + xj
                                        + ", @GradeID" + xj + ")"
                                        );
                            // Null fields are sent as empty strings, since AddWithValue with null
                            // would leave the parameter without a value.
                            xComm.Parameters.AddWithValue("@PrjID" + xj, xLst[xi].xPrjID ?? "");
                            xComm.Parameters.AddWithValue("@UserID" + xj, xLst[xi].xUserID ?? "");
                            xComm.Parameters.AddWithValue("@GradeID" + xj, xLst[xi].xGradeID ?? "");
                            xAny = true;
                        }
                    } //xj

                    // increase no. by 100
                    xFactor += 1;
                    if (xAny)
                    {
                        // remove 1st comma in sb.
                        String xcmd = "INSERT INTO dbo.PTM_MyBookPrjUser (xPrjID,xUserID,xGradeID) VALUES" + sb.ToString().Substring(1);
                        xComm.CommandText = xcmd;
                        xComm.ExecuteNonQuery();
                    }
                } while (xi < xc);
            }
            catch
            {
            }
        }
        //..........................................
        // xActual DL
        //.........................
        private static List<MBPrjUser> ActualDBDownLoad(SqlDataReader oReader)
        {
            // Each column is converted with ToString and trimmed, so a database NULL becomes an
            // empty string. Any read error discards the rows read so far and yields an empty list.
            try
            {
                List<MBPrjUser> xLst = new List<MBPrjUser>();
                while (oReader.Read())
                {
                    MBPrjUser xTrans = new MBPrjUser();
                    xTrans.xPrjID = oReader["xPrjID"].ToString().Trim();
                    xTrans.xUserID = oReader["xUserID"].ToString().Trim();
                    xTrans.xGradeID = oReader["xGradeID"].ToString().Trim();
                    xLst.Add(xTrans);
                } //while
                return xLst;
            }
            catch
            {
                return new List<MBPrjUser>();
            }
        }

        //..........................................
        // DownLoad
        // Down Load from MyBook
        //.........................
        public static void DownLoad(SqlConnection DBMBConn)
        {
            try
            {
                // Reset first, so a failed query leaves an empty list rather than the previous
                // contents.
                mLst = new List<MBPrjUser>();
                // fill mLst with Server values 
                SqlCommand SComm01 = new SqlCommand("SELECT * FROM dbo.PTM_MyBookPrjUser", DBMBConn)
                {
                    CommandType = CommandType.Text
                };

                using (SqlDataReader oReader = SComm01.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(oReader);
                } //using

                // Filter values
                List<String> xLstPrjIDs = MBProjects.xGetList6All().Select(p => p.xID).ToList();
                List<String> xLstUserIDs = MyBookUsers.xGetList6All().Select(p => p.xID).ToList();
                // A row survives only if its project ID is in MBProjects.xGetList6All and its user
                // ID is in MyBookUsers.xGetList6All, which holds live users with six-character
                // IDs. If MyBookUsers has not been downloaded, that list is empty and this removes
                // every row.
                mLst = mLst.FindAll(p => xLstPrjIDs.Contains(p.xPrjID));
                mLst = mLst.FindAll(p => xLstUserIDs.Contains(p.xUserID));

            }
            catch
            {
            }
        }

        //..........................................
        // Add List 
        //.........................
        public static void AddRange(SqlConnection DBMBConn, List<MBPrjUser> xLst)
        {
            try
            {
                // The cache is replaced before uploading, so it holds xLst even when the upload
                // fails.
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoadAll(DBMBConn);
            }
            catch
            {
            }
        }

        //..........................................
        // xDeleteByUserID
        //......................
        public static void xDeleteByUserID(String xUserID,String xUserName)
        {
            try
            {
                // The bracketed name is concatenated into each DDL statement below as one
                // identifier.
                String xQuotedUserName = xQuoteName(xUserName);
                // From MB Server
                SqlConnection DBMBConn = new SqlConnection(GVar.ConnString.MB);
                DBMBConn.Open();
                string xcmd = "ALTER ROLE MBADMIN DROP MEMBER " + xQuotedUserName;
                CQSQL.ExeNonQuery(DBMBConn, xcmd);
                xcmd = "ALTER ROLE MBREADER DROP MEMBER " + xQuotedUserName;
                CQSQL.ExeNonQuery(DBMBConn, xcmd);

                xcmd = "DROP USER " + xQuotedUserName;
                CQSQL.ExeNonQuery(DBMBConn, xcmd);
                DBMBConn.Close();

                // Project IDs come from the cached assignments, which this method leaves
                // unchanged, so the user's rows stay in mLst.
                var xLst = mLst.FindAll(p => p.xUserID == xUserID).Select(p => p.xPrjID).ToList();

                for (int xi = 0; xi < xLst.Count(); xi++)
                {
                    String xPrjName = "-";
                    // Projects whose name cannot be found are skipped.
                    if (MBProjects.xGetNameFromID(xLst[xi], out xPrjName))
                    {
                        // change project connStr
                        GVar.ConnString.DBName = xPrjName;
                        // CQPrj is built from the shared DBName just set, and DBName stays at the
                        // last processed project's name after the loop.
                        SqlConnection DBPrjConn = new SqlConnection(GVar.ConnString.CQPrj);
                        DBPrjConn.Open();
                        xcmd = "DROP USER " + xQuotedUserName;
                        CQSQL.ExeNonQuery(DBPrjConn, xcmd);
                        DBPrjConn.Close();
                    }
                }
            }
            catch
            {
            }
        }

        private static String xQuoteName(String xName)
        {
            // Doubles each closing bracket, as SQL Server bracket quoting requires: 'a]b' becomes
            // '[a]]b]', and null becomes '[]'.
            return "[" + (xName ?? "").Replace("]", "]]") + "]";
        }

        //..........................................
        // xPopTV
        //.........................
        public static void xPopTV(TreeView TV, TreeView TVUsers, String xPrjID)
        {
            try
            {
                // TVUsers must already be built by MyBookUsers.xPopTV, with top-level nodes keyed
                // by three-character group IDs and child nodes keyed by six-character user IDs.
                TV.BeginUpdate();
                TV.Nodes.Clear();
                // Uncheck All items in TVUsers
                foreach (TreeNode xTNY3 in TVUsers.Nodes)
                {
                    // Only the second-level nodes are unchecked, matching the two levels
                    // MyBookUsers.xPopTV creates.
                    foreach (TreeNode xTNY6 in xTNY3.Nodes)
                    {
                        xTNY6.Checked = false;
                    }
                }
                // Get List of All Prj Users
                List<MBPrjUser> xLst = mLst.FindAll(p => p.xPrjID == xPrjID);
                for (int xi = 0; xi < xLst.Count; xi++)
                {
                    string xUserID = xLst[xi].xUserID;
                    MBUser xT = new();
                    // Users missing from the MyBookUsers cache are left out of TV.
                    if (MyBookUsers.xGetByID(xUserID, out xT))
                    {
                        TV.Nodes.Add(xUserID, xT.xName);
                        // The group node is found by the first three characters of the user ID,
                        // e.g. 'ABC001' under 'ABC'. If either key is absent the indexer yields
                        // null, the exception ends the loop in the catch, and later users are not
                        // added.
                        TVUsers.Nodes[xUserID.Substring(0, 3)].Nodes[xUserID].Checked = true;
                        TVUsers.Nodes[xUserID.Substring(0, 3)].Expand();
                    }
                }
                TV.Sort();
                TVUsers.Sort();
            }
            catch
            {
            }
            finally
            {
                // Runs even after an error, so TV resumes painting.
                TV.EndUpdate();
            }
        }

        //..........................................
        // xGetList By Prj
        //......................
        public static List<MBPrjUser> xGetListByPrj(string xPrjID)
        {
            try
            {
                // FindAll returns a new list, so callers can change it without touching the cache.
                return mLst.FindAll(p => p.xPrjID == xPrjID);
            }
            catch
            {
                return new List<MBPrjUser>();
            }
        }

        //..........................................
        // xGetList
        //......................
        public static List<MBPrjUser> xGetList()
        {
            try
            {
                // Returns the cached list itself, not a copy, so a caller that changes it changes
                // what every other method here sees.
                return mLst;
            }
            catch
            {
                return new List<MBPrjUser>();
            }
        }

        //..........................................
        // xGetListPrjIDsByUser
        //......................
        public static List<String> xGetListPrjIDsByUser(String xUserName)
        {
            try
            {
                // The name is resolved through the MyBookUsers cache, and this new connection is
                // used only if that cache is empty. An unknown name yields '-', which matches no
                // row and gives an empty list.
                String xUserID = MyBookUsers.xGetIDFromName(new SqlConnection(), xUserName);
                return mLst.FindAll(p => p.xUserID == xUserID).Select(p => p.xPrjID).ToList();
            }
            catch
            {
                return new List<String>();
            }
        }


    } //c
}
