/*
 * Keeps an in-memory list of user-to-role pairs for the PTM_MyBookAssignMBRole table and keeps it
 * in step with SQL Server. DownLoad fills the shared list mLst, keeping only users known to
 * MyBookUsers. The save, range and cleanup methods change mLst first and then rewrite the table
 * from it, either for one user or in full. The delete methods touch only the table, so mLst keeps
 * the old pairs until the next DownLoad. The tree-view methods read mLst to show and tick a user's
 * roles, and every public method catches and discards its own exceptions.
 */
using CQBClasses;
using CQOperation;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public class AssignMBRoles
    {
        /// <summary>
        /// Set true only after a DownLoad completes. While it is set, DownLoad called with xOptinal
        /// true skips the query, and nothing here resets it to false.
        /// </summary>
        public static bool mDataDL = false;
        /// <summary>
        /// Shared cache of user/role pairs that every method reads or changes. DownLoad replaces it
        /// wholesale, and AddRange clears and refills it.
        /// </summary>
        static List<MBAssignMBRole> mLst = new List<MBAssignMBRole>();

        /// <summary>
        /// Doubles each single quote so the value can sit inside a T-SQL string literal, e.g.
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string xQuoteText(string xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Runs the statements as one batch inside a transaction, so either all of them apply or none do.
        /// </summary>
        private static void xExeInTran(SqlConnection DBCQMasterConn, string xSQL)
        {
            // After the rollback, THROW re-raises the original error, so the batch still ends in
            // failure rather than completing quietly.
            CQSQL.ExeNonQuery(DBCQMasterConn, "BEGIN TRY BEGIN TRAN; " + xSQL + " COMMIT TRAN; END TRY BEGIN CATCH IF @@TRANCOUNT > 0 ROLLBACK TRAN; THROW; END CATCH;");
        }

        //Added New , Updated, Deleted
        public static void UpLoadSingleUser(SqlConnection DBCQMasterConn, string xUserID)
        {
            try
            {

                // Replaces only this user's rows: the DELETE leads the batch, the INSERTs follow,
                // and xExeInTran runs them all in one transaction. If mLst holds no pairs for the
                // user, the batch is just the DELETE, so the user's rows are removed.
                System.Text.StringBuilder xBatch = new System.Text.StringBuilder("DELETE FROM dbo.PTM_MyBookAssignMBRole WHERE  xUserID = '" + xQuoteText(xUserID) + "' ;");
                List<MBAssignMBRole> mLstUser = mLst.FindAll(p => p.xUserID == xUserID);

                // xI counts passes and xJ is the last index tried. Each pass tries indexes xI*100
                // to xI*100+99, so one INSERT carries at most 100 rows. With 250 entries the
                // passes cover 0-99, 100-199 and 200-249, and the loop ends once xJ reaches 299.
                // With exactly 200 entries a third pass runs but adds nothing, because
                // RecordsExist stays false.
                int xJ = 0;
                int xI = 0;
                do
                {

                    bool RecordsExist = false;
                    System.Text.StringBuilder sXML = new System.Text.StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        xJ = xI * 100 + i;
                        if (xJ < mLstUser.Count)
                        {
                            sXML.Append($",('{xQuoteText(mLstUser[xJ].xUserID)}','{xQuoteText(mLstUser[xJ].xRoleID)}')");
                            RecordsExist = true;
                        }
                    }

                    xI++;
                    if (RecordsExist)
                    {
                        // Substring(1) drops the comma that leads the first appended tuple.
                        string xSQL = "INSERT INTO dbo.PTM_MyBookAssignMBRole (xUserID,xRoleID) VALUES" + sXML.ToString().Substring(1);
                        xBatch.Append(xSQL + ";");

                    }
                } while (xJ < mLstUser.Count);
                xExeInTran(DBCQMasterConn, xBatch.ToString());

            }
            catch
            {

            }
        }
        /// <summary>
        /// Rewrites the whole table from mLst. The delete and all inserts run in one transaction, so
        /// if an INSERT fails the table keeps its previous rows.
        /// </summary>
        public static void UpLoad(SqlConnection DBCQMasterConn)
        {
            try
            {
                // With an empty mLst the batch holds only this DELETE, which empties the whole
                // table.
                System.Text.StringBuilder xBatch = new System.Text.StringBuilder("DELETE FROM dbo.PTM_MyBookAssignMBRole  ;");

                // Same 100-row batching as UpLoadSingleUser, applied to all of mLst.
                int xJ = 0;
                int xI = 0;
                do
                {

                    bool RecordsExist = false;
                    System.Text.StringBuilder sXML = new System.Text.StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        xJ = xI * 100 + i;
                        if (xJ < mLst.Count)
                        {
                            sXML.Append($",('{xQuoteText(mLst[xJ].xUserID)}','{xQuoteText(mLst[xJ].xRoleID)}')");
                            RecordsExist = true;
                        }
                    }

                    xI++;
                    if (RecordsExist)
                    {
                        string xSQL = "INSERT INTO dbo.PTM_MyBookAssignMBRole (xUserID,xRoleID) VALUES" + sXML.ToString().Substring(1);
                        xBatch.Append(xSQL + ";");

                    }
                } while (xJ < mLst.Count);
                xExeInTran(DBCQMasterConn, xBatch.ToString());

            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads every row left in a caller-supplied reader into a new list; it neither touches
        /// mLst nor closes the reader. On any exception the rows read so far are dropped and an
        /// empty list is returned.
        /// </summary>
        public static List<MBAssignMBRole> ActualDBDownLoad(SqlDataReader oReader)
        {

            try
            {
                List<MBAssignMBRole> xLst = new List<MBAssignMBRole>();

                while (oReader.Read())
                {
                    MBAssignMBRole voL = new MBAssignMBRole();
                    voL.xUserID = oReader["xUserID"].ToString().Trim();
                    voL.xRoleID = oReader["xRoleID"].ToString().Trim();

                    xLst.Add(voL);
                }

                return xLst;
            }
            catch
            {
                return new List<MBAssignMBRole>();
            }
        }
        public static void DownLoad(SqlConnection DBCQMasterConn, bool xOptinal)
        {
            try
            {
                // With xOptinal true a loaded cache is reused; with false the table is always
                // re-read.
                if (xOptinal && mDataDL) return;

                // The rows are read into a new list and mLst is replaced only after the read
                // succeeds. If the query throws, mLst and mDataDL keep their previous values.
                List<MBAssignMBRole> xLstNew = new List<MBAssignMBRole>();

                SqlCommand oCMD = new SqlCommand("SELECT * FROM dbo.PTM_MyBookAssignMBRole", DBCQMasterConn);

                oCMD.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader oReader = oCMD.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        MBAssignMBRole voL = new MBAssignMBRole();
                        voL.xUserID = oReader["xUserID"].ToString().Trim();
                        voL.xRoleID = oReader["xRoleID"].ToString().Trim();

                        xLstNew.Add(voL);
                    }
                }

                //Remove User belongs to other db

                List<string> xLstUserIDs = MyBookUsers.xGetList6All().Select(p => p.xID).ToList();
                // Pairs whose user ID is missing from MyBookUsers' full list never reach mLst. If
                // that lookup throws, mLst keeps its old contents and mDataDL is not set.
                mLst = xLstNew.FindAll(p => xLstUserIDs.Contains(p.xUserID));

                mDataDL = true;

            }
            catch
            {

            }
        }

        /// <summary>
        /// Leaves the user with exactly one role. Every existing pair for xUserID is removed from
        /// mLst before the new one is added, and UpLoadSingleUser then rewrites that user's rows
        /// from mLst.
        /// </summary>
        public static void xSaveSingle(SqlConnection DBCQMasterConn, string xUserID, string xRoleID)
        {
            try
            {
                mLst.RemoveAll(p => p.xUserID == xUserID);
                mLst.Add(new MBAssignMBRole(xUserID, xRoleID));
                UpLoadSingleUser(DBCQMasterConn, xUserID);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes the one matching pair from the table only. mLst still holds it until the next
        /// DownLoad, so xGetList and the tree views go on showing it.
        /// </summary>
        public static void xDeleteUser(SqlConnection DBCQMasterConn, string xUserID, string xRoleID)
        {
            try
            {
                CQSQL.ExeNonQuery(DBCQMasterConn,
                    "DELETE FROM dbo.PTM_MyBookAssignMBRole WHERE   xUserID = '" + xQuoteText(xUserID) + "' AND xRoleID = '" + xQuoteText(xRoleID)  + "' ");
          
                
            }
            catch
            {

            }

        }

        /// <summary>
        /// Removes all of the user's rows from the table; mLst is not changed.
        /// </summary>
        public static void xDeleteByUserID(SqlConnection DBCQMasterConn, string xUserID)
        {
            try
            {
                CQSQL.ExeNonQuery(DBCQMasterConn,
                    "DELETE FROM dbo.PTM_MyBookAssignMBRole WHERE   xUserID = '" + xQuoteText(xUserID) + "'  ");

            }
            catch
            {

            }

        }
        /// <summary>
        /// Removes the role from every user in the table; mLst is not changed.
        /// </summary>
        public static void xDeleteByRoleID(SqlConnection DBCQMasterConn, string xRoleID)
        {
            try
            {
                CQSQL.ExeNonQuery(DBCQMasterConn,
                    "DELETE FROM dbo.PTM_MyBookAssignMBRole WHERE  xRoleID = '" + xQuoteText(xRoleID) + "' ");


            }
            catch
            {

            }

        }

        /// <summary>
        /// Runs the same DELETE as xDeleteByUserID, and likewise leaves the user's pairs in mLst.
        /// </summary>
        public static void xClearUserRoles(SqlConnection DBCQMasterConn, string xUserID)
        {
            try
            {
                CQSQL.ExeNonQuery(DBCQMasterConn,
                    "DELETE FROM dbo.PTM_MyBookAssignMBRole WHERE   xUserID = '" + xQuoteText(xUserID) + "'  ");

            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies the items of xLst into mLst rather than keeping xLst itself, so later changes to
        /// the caller's list don't reach the cache. UpLoad then replaces the whole table with them.
        /// </summary>
        public static void AddRange(SqlConnection DBCQMasterConn, List<MBAssignMBRole> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBCQMasterConn);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Drops from mLst every pair whose user ID is not in MyBookUsers' full list. It then
        /// rewrites the whole table from what is left, so those rows leave the database too.
        /// </summary>
        public static void xClearInvalidUsers(SqlConnection DBCQMasterConn)
        {
            try
            {
                var xLstUsers = MyBookUsers.xGetList6All().ToList();
                for (int i = 0; i < mLst.Count; i++)
                {
                    mLst.RemoveAll(p => !xLstUsers.Select(q => q.xID).Contains(p.xUserID));
                }
                UpLoad(DBCQMasterConn);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fills TV with one node per project, keyed by project ID, and under each one node per
        /// project user, keyed by user ID. Project users are looked up by project name, and users
        /// whose name can't be resolved are left out. EndUpdate sits in finally, so drawing resumes
        /// even if a lookup throws, showing whatever nodes were added.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.BeginUpdate();

                TV.Nodes.Clear();
                var xLstPrj = Projects.xGetList();
                for (int i = 0; i < xLstPrj.Count; i++)
                {
                    TreeNode xPrjNode = TV.Nodes.Add(xLstPrj[i].xID, xLstPrj[i].xName);

                    var xLst = MBPrjUsers.xGetListByPrj(xLstPrj[i].xName);

                    for (int j = 0; j < xLst.Count; j++)
                    {
                        string xUserName = "-";
                        if (MyBookUsers.xGetNameFromID(xLst[j].xUserID, out xUserName))
                        {
                            xPrjNode.Nodes.Add(xLst[j].xUserID, xUserName);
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
        /// Lists in TV the roles mLst holds for xUserID and ticks the same roles in TVRoles. All
        /// second-level nodes of TVRoles are unticked first, so ticks from a previously shown user
        /// don't remain.
        /// </summary>
        public static void xPopTV(TreeView TV, string xPrjID, string xUserID, TreeView TVRoles)
        {
            try
            {
                TV.BeginUpdate();


                TV.Nodes.Clear();

                foreach (TreeNode xNode1 in TVRoles.Nodes)
                {
                    foreach (TreeNode xNode2 in xNode1.Nodes)
                    {
                        xNode2.Checked = false;
                    }
                }

                var xLstAssignMBRoles = mLst.FindAll(p => p.xUserID == xUserID);

                for (int i = 0; i < xLstAssignMBRoles.Count; i++)
                {
                    string xRoleID = xLstAssignMBRoles[i].xRoleID;
                    string xRoleName = "-";
                    // Roles whose name DBRoles can't resolve are skipped in both trees.
                    if (DBRoles.xGetNameFromID(xRoleID, out xRoleName))
                    {
                        // TVRoles must have a top-level node keyed by the first three characters
                        // of the role ID, holding a child keyed by the full ID; e.g. role ABC123
                        // sits under node ABC. If either key is missing, the indexer returns null
                        // and the resulting exception is caught, so the remaining roles are not
                        // listed.
                        TV.Nodes.Add(xRoleID, xRoleName);
                        //Check Here
                        TVRoles.Nodes[xRoleID.Substring(0, 3)].Nodes[xRoleID].Checked = true;
                        TVRoles.Nodes[xRoleID.Substring(0, 3)].Expand();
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
        /// Send Clone
        /// </summary>
        /// <returns></returns>
        public static List<MBAssignMBRole> xGetList()
        {
            try
            {
                // ToList builds a new list, so callers can add or remove items without changing
                // mLst.
                return mLst.ToList();

            }
            catch
            {
                return new List<MBAssignMBRole>();
            }
        }

        /// <summary>
        /// Colours each second-level node of TV using its Name as a user ID: dark red when mLst has
        /// that user with role ID 100100, black otherwise. Top-level nodes are left as they are.
        /// </summary>
        public static void xHighliteUserRole(TreeView TV)
        {
            try
            {
                foreach (TreeNode xNode2 in TV.Nodes)
                {
                    foreach (TreeNode xNode in xNode2.Nodes)
                    {
                        if (mLst.Exists(p => p.xUserID == xNode.Name && p.xRoleID == "100100"))
                        {
                            xNode.ForeColor = System.Drawing.Color.DarkRed;
                        }
                        else
                        {
                            xNode.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }




            }
            catch
            { 

            }
                
        }

    }
}
