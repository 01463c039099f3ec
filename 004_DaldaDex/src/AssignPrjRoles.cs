/*
 * Keeps an in-memory list of project/user/role assignments in step with the
 * dbo.PTM_MyBookAssignRole table. DownLoad fills mLst from the table and drops rows whose project,
 * user or role is unknown, or whose user is not on the project; the query methods and xPopTV read
 * only that list. xSave and AddRange change mLst first and then rewrite the matching table rows
 * from it inside one transaction, in batched multi-row INSERTs, so the list must be edited before
 * the upload runs. The xDelete methods change only the table and leave mLst as it is until the
 * next DownLoad.
 */
#nullable disable
namespace DaldaDex
{
    public class AssignPrjRoles
    {
        /// <summary>
        /// Set true only at the end of a DownLoad that got through every filter step. A DownLoad
        /// called with xOptinal true skips the reload while it is set.
        /// </summary>
        public static bool mDataDL = false;
        /// <summary>
        /// Shared cache read by every query method. DownLoad, xSave and AddRange rebuild or edit it
        /// in place, and the upload methods write its contents back to the table.
        /// </summary>
        static List<CQBClasses.MBAssignPrjRole> mLst = new List<CQBClasses.MBAssignPrjRole>();
        #region Local Functions

        /// <summary>
        /// A null value is sent as an empty string rather than as a database NULL.
        /// </summary>
        static System.Data.SqlClient.SqlParameter xParam(string xName, string xValue)
        {
            return new System.Data.SqlClient.SqlParameter(xName, (object)xValue ?? "");
        }

        static void xExeNonQuery(System.Data.SqlClient.SqlConnection DBConn, string xCommandText, params System.Data.SqlClient.SqlParameter[] xParams)
        {
            using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(xCommandText, DBConn))
            {
                command.CommandType = System.Data.CommandType.Text;
                command.Parameters.AddRange(xParams);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs the command on the given transaction. The SqlCommand is built with xTran, so it
        /// takes part in that transaction's commit or rollback.
        /// </summary>
        static void xExeNonQueryTran(System.Data.SqlClient.SqlConnection DBConn, System.Data.SqlClient.SqlTransaction xTran, string xCommandText, params System.Data.SqlClient.SqlParameter[] xParams)
        {
            using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(xCommandText, DBConn, xTran))
            {
                command.CommandType = System.Data.CommandType.Text;
                command.Parameters.AddRange(xParams);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Replaces the table rows for one project/user pair with the pair's entries now held in
        /// mLst. If mLst has no entries for the pair, the pair ends up with no rows at all.
        /// </summary>
        public static void UpLoadSinglePrjAndUser(System.Data.SqlClient.SqlConnection DBCQMasterConn, string xPrjID, string xUserID)
        {
            System.Data.SqlClient.SqlTransaction xTran = null;
            try
            {
                xTran = DBCQMasterConn.BeginTransaction();
                xExeNonQueryTran(DBCQMasterConn, xTran, "DELETE FROM dbo.PTM_MyBookAssignRole WHERE xPrjID = @xPrjID AND xUserID = @xUserID ", xParam("@xPrjID", xPrjID), xParam("@xUserID", xUserID));

                // Only cached entries for this pair are written, so the DELETE above and this
                // INSERT cover exactly the same rows.
                List<CQBClasses.MBAssignPrjRole> mLstPrj = mLst.FindAll(p => p.xPrjID == xPrjID && p.xUserID == xUserID);
                int xRow = 0;

                int xCountOfTimes = 0;
                // Each pass writes up to 100 rows in one INSERT with 300 parameters. Parameter
                // names restart at @p0 in every batch, which works because each batch is its own
                // command. With 250 entries, pass one writes rows 0–99 and ends with xRow at 99;
                // pass two writes 100–199 with xRow at 199; pass three writes 200–249 and ends
                // with xRow at 299, so the loop stops.
                do
                {
                    bool xHadData = false;
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    List<System.Data.SqlClient.SqlParameter> xParams = new List<System.Data.SqlClient.SqlParameter>();
                    for (int i = 0; i < 100; i++)
                    {
                        // xRow keeps the value from the last i even when that row is past the end,
                        // and the while condition relies on this. With 0 entries, one pass runs,
                        // nothing is inserted, and xRow is 99.
                        xRow = xCountOfTimes * 100 + i;
                        if (xRow < mLstPrj.Count)
                        {
                            sb.Append(",(@p" + i + ",@u" + i + ",@r" + i + ")");
                            xParams.Add(xParam("@p" + i, mLstPrj[xRow].xPrjID));
                            xParams.Add(xParam("@u" + i, mLstPrj[xRow].xUserID));
                            xParams.Add(xParam("@r" + i, mLstPrj[xRow].xRoleID));
                            xHadData = true;
                        }
                    }
                    xCountOfTimes++;//next loop

                    if (xHadData)
                    {
                        // Substring(1) removes the comma placed before the first value group.
                        string CommandTextPush = @"INSERT INTO dbo.PTM_MyBookAssignRole (xPrjID,xUserID,xRoleID) VALUES" + sb.ToString().Substring(1);
                        xExeNonQueryTran(DBCQMasterConn, xTran, CommandTextPush, xParams.ToArray());
                    }

                } while (xRow < mLstPrj.Count);
                xTran.Commit();
            }
            catch
            {
                // On any failure, the delete and every batch written so far are undone together. A
                // failing rollback is ignored, and nothing is rethrown to the caller.
                if (xTran != null) { try { xTran.Rollback(); } catch { } }
            }
        }
        /// <summary>
        /// Empties the whole table and refills it from mLst in the same transaction, using the same
        /// 100-row batching as UpLoadSinglePrjAndUser.
        /// </summary>
        public static void UpLoad(System.Data.SqlClient.SqlConnection DBCQMasterConn)
        {
            System.Data.SqlClient.SqlTransaction xTran = null;
            try
            {
                xTran = DBCQMasterConn.BeginTransaction();
                xExeNonQueryTran(DBCQMasterConn, xTran, "DELETE FROM dbo.PTM_MyBookAssignRole  ");
                int xRow = 0;
                int xCountOfTimes = 0;
                do
                {
                    bool xHadData = false;
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    List<System.Data.SqlClient.SqlParameter> xParams = new List<System.Data.SqlClient.SqlParameter>();
                    for (int i = 0; i < 100; i++)
                    {
                        xRow = xCountOfTimes * 100 + i;
                        if (xRow < mLst.Count)
                        {
                            sb.Append(",(@p" + i + ",@u" + i + ",@r" + i + ")");
                            xParams.Add(xParam("@p" + i, mLst[xRow].xPrjID));
                            xParams.Add(xParam("@u" + i, mLst[xRow].xUserID));
                            xParams.Add(xParam("@r" + i, mLst[xRow].xRoleID));
                            xHadData = true;
                        }
                    }
                    xCountOfTimes++;//next loop
                    if (xHadData)
                    {
                        string CommandTextPush = @"INSERT INTO dbo.PTM_MyBookAssignRole (xPrjID,xUserID,xRoleID) VALUES" + sb.ToString().Substring(1);
                        xExeNonQueryTran(DBCQMasterConn, xTran, CommandTextPush, xParams.ToArray());
                    }

                } while (xRow < mLst.Count);
                xTran.Commit();

            }
            catch
            {
                if (xTran != null) { try { xTran.Rollback(); } catch { } }
            }
        }
        public static List<CQBClasses.MBAssignPrjRole> ActualDBDownLoad(System.Data.SqlClient.SqlDataReader oReader)
        {
            try
            {
                // If any row fails to read, the error is passed on to the caller. IDs are trimmed,
                // so padded column values still match the lookups in
                // DownLoad.
                List<CQBClasses.MBAssignPrjRole> xLst = new List<CQBClasses.MBAssignPrjRole>();
                while (oReader.Read())
                {
                    CQBClasses.MBAssignPrjRole o1 = new();
                    // A NULL column reads as DBNull, whose ToString gives an empty string.
                    o1.xPrjID = oReader["xPrjID"].ToString().Trim();
                    o1.xUserID = oReader["xUserID"].ToString().Trim();
                    o1.xRoleID = oReader["xRoleID"].ToString().Trim();
                    xLst.Add(o1);
                }
                return xLst;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// With xOptinal true, a load that has already finished is reused. With false, the table is
        /// always read again.
        /// </summary>
        public static void DownLoad(System.Data.SqlClient.SqlConnection DBCQMasterConn, bool xOptinal)
        {
            try
            {
                if (xOptinal && mDataDL) return;

                mLst = new List<CQBClasses.MBAssignPrjRole>();
                // The flag is cleared before reading, so a failure partway through leaves it false
                // and the next optional call loads again.
                mDataDL = false;

                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand("SELECT * FROM dbo.PTM_MyBookAssignRole", DBCQMasterConn);
                command.CommandType = System.Data.CommandType.Text;

                using (System.Data.SqlClient.SqlDataReader oReader = command.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(oReader);
                }

                List<string> xLstPrjIDs = Projects.xGetList6All().Select(p => p.xID).ToList();
                // This extra project ID is accepted even though the Projects list does not contain
                // it.
                xLstPrjIDs.Add("100100");
                List<string> xLstUserIDs = Users.xGetList6All().Select(p => p.xID).ToList();
                List<string> xLstRoleIDs = DBRoles.xGetList6All(false).Select(p => p.xID).ToList();

                // The three filters keep only rows whose project, user and role IDs appear in the
                // lists loaded by Projects, Users and DBRoles. Those lists must already be filled
                // for any rows to survive.
                mLst = mLst.FindAll(p => xLstPrjIDs.Contains(p.xPrjID));
                mLst = mLst.FindAll(p => xLstUserIDs.Contains(p.xUserID));
                mLst = mLst.FindAll(p => xLstRoleIDs.Contains(p.xRoleID));


                for (int i = 0; i < mLst.Count; i++)
                {
                    // A row is also dropped when its user is not among the project's users in
                    // PrjUsers.
                    if (!PrjUsers.xGetListByPrj(mLst[i].xPrjID).Exists(p => p.xUserID == mLst[i].xUserID))
                    {
                        mLst.RemoveAt(i);
                        // Stepping back after RemoveAt makes the next pass test the element that
                        // moved into this slot. Without it, that element would be skipped.
                        i--;
                    }
                }
                mDataDL = true;
            }
            catch
            {
            }
        }
        public static void xSave(System.Data.SqlClient.SqlConnection DBCQMasterConn, string xPrjID, string xUserID, List<string> xLstRoleID)
        {
            try
            {
                // Removing the pair's old entries before adding the new ones stops duplicates. The
                // upload below then copies exactly this set to the table; an empty xLstRoleID
                // clears the pair.
                mLst.RemoveAll(p => p.xPrjID == xPrjID && p.xUserID == xUserID);
                for (int i = 0; i < xLstRoleID.Count; i++)
                {
                    mLst.Add(new CQBClasses.MBAssignPrjRole(xPrjID, xUserID, xLstRoleID[i]));
                }
                UpLoadSinglePrjAndUser(DBCQMasterConn, xPrjID, xUserID);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Replaces the entire cache with xLst and then rewrites the whole table from it.
        /// </summary>
        public static void AddRange(System.Data.SqlClient.SqlConnection DBConn, List<CQBClasses.MBAssignPrjRole> xLst)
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
        public static void xDeleteUser(System.Data.SqlClient.SqlConnection DBCQMasterConn, string xPrjID, string xUserID, string xRoleID)
        {
            try
            {
                // Like the other deletes below, this runs outside any transaction and does not
                // touch mLst.
                xExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookAssignRole WHERE  xPrjID = @xPrjID AND xUserID = @xUserID AND xRoleID = @xRoleID ", xParam("@xPrjID", xPrjID), xParam("@xUserID", xUserID), xParam("@xRoleID", xRoleID));
            }
            catch
            {
            }
        }
        public static void xDeleteByPrjIDAndUserID(System.Data.SqlClient.SqlConnection DBCQMasterConn, string xPrjID, string xUserID)
        {
            try
            {
                xExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookAssignRole WHERE  xPrjID = @xPrjID AND xUserID = @xUserID  ", xParam("@xPrjID", xPrjID), xParam("@xUserID", xUserID));
            }
            catch
            {
            }
        }
        public static void xDeleteByRoleID(System.Data.SqlClient.SqlConnection DBCQMasterConn, string xRoleID)
        {
            try
            {
                xExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookAssignRole WHERE  xRoleID = @xRoleID ", xParam("@xRoleID", xRoleID));
            }
            catch
            {
            }
        }
        public static void xDeleteByPrjID(System.Data.SqlClient.SqlConnection DBCQMasterConn, string xPrjID)
        {
            try
            {
                xExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookAssignRole WHERE  xPrjID = @xPrjID  ", xParam("@xPrjID", xPrjID));
            }
            catch
            {
            }
        }
        public static void xDeleteByUserID(System.Data.SqlClient.SqlConnection DBCQMasterConn, string xUserID)
        {
            try
            {
                xExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookAssignRole WHERE xUserID = @xUserID ", xParam("@xUserID", xUserID));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the pair's roles in TV and checks the same roles in TVRoles. TVRoles is treated as
        /// two levels: group nodes keyed by the first three characters of a role ID, with role
        /// nodes keyed by the full ID beneath them.
        /// </summary>
        public static void xPopTV(System.Windows.Forms.TreeView TV, string xPrjID, string xUserID, System.Windows.Forms.TreeView TVRoles)
        {
            try
            {
                TV.BeginUpdate();
                TV.Nodes.Clear();

                // Only second-level nodes are unchecked; group nodes keep their state.
                foreach (System.Windows.Forms.TreeNode TN in TVRoles.Nodes)
                {
                    foreach (System.Windows.Forms.TreeNode _TN in TN.Nodes)
                    {
                        _TN.Checked = false;
                    }
                }

                List<CQBClasses.MBAssignPrjRole> xLst = mLst.FindAll(p => p.xPrjID == xPrjID && p.xUserID == xUserID);
                for (int i = 0; i < xLst.Count; i++)
                {
                    string xID = xLst[i].xRoleID;
                    string xName = "-";
                    // Roles that DBRoles cannot name are left out of both trees.
                    if (DBRoles.xGetNameFromID(xID, out xName))
                    {
                        TV.Nodes.Add(xID, xName);

                        // A role ID such as "ABC12" is looked up under group "ABC". If the ID is
                        // shorter than three characters or either node is missing, the exception
                        // is caught, and any roles after it are not shown.
                        TVRoles.Nodes[xID.Substring(0, 3)].Nodes[xID].Checked = true;
                        TVRoles.Nodes[xID.Substring(0, 3)].Expand();
                    }
                }

            }
            catch
            {
            }
            finally
            {
                // Runs even after an exception, so drawing of TV always resumes.
                TV.EndUpdate();
            }
        }

        public static List<CQBClasses.MBAssignPrjRole> xGetListByPrjName(string xPrjName)
        {
            try
            {
                string xPrjID = "";
                // A project name that cannot be resolved gives an empty list.
                if (!Projects.xGetIDFromName(xPrjName, out xPrjID)) { return new List<CQBClasses.MBAssignPrjRole>(); }

                return mLst.FindAll(p => p.xPrjID == xPrjID).ToList();
            }
            catch
            {
                return new List<CQBClasses.MBAssignPrjRole>();
            }
        }

        public static List<CQBClasses.MBAssignPrjRole> xGetListByPrjID(string xPrjID)
        {
            try
            {
                return mLst.FindAll(p => p.xPrjID == xPrjID).ToList();
            }
            catch
            {
                return new List<CQBClasses.MBAssignPrjRole>();
            }
        }

        public static List<CQBClasses.MBAssignPrjRole> xGetList()
        {
            try
            {
                // Callers get a separate list, so adding or removing items does not change mLst.
                return mLst.ToList();
            }
            catch
            {
                return new List<CQBClasses.MBAssignPrjRole>();
            }
        }


        #endregion
    }
}
