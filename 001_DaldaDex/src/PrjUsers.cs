/*
 * Keeps an in-memory list of project-to-user assignments, each holding a project ID, user ID and
 * grade ID, and mirrors it to the dbo.PTM_MyBookPrjUser table. DownLoad fills the list from the
 * table and drops rows whose project or user is not known to Projects and Users. The save and add
 * methods change the list first and then rewrite the table rows for one project, or for all
 * projects, through ActualDBUpLoad. The delete methods work on the table directly, and deleting by
 * user also removes that login from database roles and users. The tree-view and combo-box methods
 * only read the list to fill or check WinForms controls, and most methods catch and discard
 * exceptions, so a failure gives the caller no signal.
 */
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public class PrjUsers
    {
        //==============================================================
        private static List<DrareRel.MBPrjUser> mLst = new List<DrareRel.MBPrjUser>();
        //==============================================================
        private static string xSqlStr(string xValue)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. a'b
            // becomes a''b; a null input gives null, which concatenates as an empty string.
            return xValue?.Replace("'", "''");
        }
        private static string xSqlName(string xName)
        {
            // Wraps a name in square brackets and doubles any closing bracket inside it, so a]b
            // becomes [a]]b]; it is used where a role or user name appears as an identifier rather
            // than as a literal.
            return "[" + xName?.Replace("]", "]]") + "]";
        }
        public static void UpLoadSinglePrj(Microsoft.Data.SqlClient.SqlConnection DBCQMasterConn, string xPrjID)
        {
            try
            {
                //Clear Record
                CQSQL.ExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookPrjUser WHERE xPrjID = '" + xSqlStr(xPrjID) + "' ", false);
                // After the delete, the cached rows for this project are inserted again, so the
                // table matches the cache for that one project; the delete and the inserts run as
                // separate commands with no transaction around them.
                List<DrareRel.MBPrjUser> lst2Save = mLst.FindAll(p => p.xPrjID == xPrjID);
                ActualDBUpLoad(DBCQMasterConn, lst2Save);
            }
            catch
            {
            }
        }
        public static void UpLoadAll(Microsoft.Data.SqlClient.SqlConnection DBCQMasterConn)
        {
            try
            {
                //Clear Data
                int xCount = mLst.Count;
                // The transaction is opened inside this command and stays open on the connection,
                // so the delete and every insert batch sent on the same connection belong to it
                // until the closing IF statement ends it; xCount, taken beforehand, is the row
                // count the table must reach.
                CQSQL.ExeNonQuery(DBCQMasterConn, "BEGIN TRANSACTION DELETE FROM dbo.PTM_MyBookPrjUser ", false);
                // ActualDBUpLoad discards its own errors, so a failed batch shows up only as a
                // lower row count in the check that follows. For example, with 250 cached rows all
                // three batches must land for a commit.
                ActualDBUpLoad(DBCQMasterConn, mLst);
                // keep the new rows only if every row was inserted, else restore the old rows
                CQSQL.ExeNonQuery(DBCQMasterConn, "IF (SELECT COUNT(*) FROM dbo.PTM_MyBookPrjUser) = @xCount"
                    + " COMMIT TRANSACTION ELSE ROLLBACK TRANSACTION", false, new Microsoft.Data.SqlClient.SqlParameter("@xCount", xCount));
            }
            catch
            {
            }
        }
        public static void ActualDBUpLoad(Microsoft.Data.SqlClient.SqlConnection DBCQMasterConn, List<DrareRel.MBPrjUser> xLst)
        {
            try
            {
                // k counts batches of 100 rows and i is the last list index tried; the loop
                // repeats while that index is still inside the list.
                int i = 0;
                int k = 0;
                do
                {
                    bool Added = false;
                    const string xSqlIns = "INSERT INTO dbo.PTM_MyBookPrjUser (xPrjID,xUserID,xGradeID)";
                    System.Text.StringBuilder strVals = new();
                    for (int j = 0; j < 100; j++)
                    {
                        // Worked example for 250 rows: k=0 covers i 0..99, k=1 covers 100..199,
                        // k=2 covers 200..299, of which only 200..249 exist, so i ends at 299 and
                        // the loop stops. With exactly 100 rows a second pass runs with nothing to
                        // add; with an empty list one pass runs and sends nothing.
                        i = k * 100 + j;
                        if (i < xLst.Count)
                        {
                            // Each tuple begins with a comma, and the first comma is cut off below
                            // with [1..]; all three values are quoted as string literals.
                            strVals.Append(",('" + xSqlStr(xLst[i].xPrjID) + "','" + xSqlStr(xLst[i].xUserID) + "', '" + xSqlStr(xLst[i].xGradeID) + "')");
                            Added = true;
                        }
                    }
                    k = k + 1;
                    // Added guards an empty batch, for which strVals.ToString()[1..] would throw
                    // on the empty string and no INSERT would make sense.
                    if (Added)
                    {
                        string wSql = xSqlIns + " VALUES" + strVals.ToString()[1..];
                        CQSQL.ExeNonQuery(DBCQMasterConn, wSql, false);
                    }
                } while (i < xLst.Count);
            }
            catch
            {
            }
        }
        private static List<DrareRel.MBPrjUser> ActualDBDownLoad(Microsoft.Data.SqlClient.SqlDataReader oReader)
        {
            try
            {
                List<DrareRel.MBPrjUser> xList = new();
                DrareRel.MBPrjUser oDox;
                while (oReader.Read())
                {
                    // Columns are read by name and trimmed, so padding in stored values does not
                    // reach the cache; a DBNull value becomes an empty string through ToString.
                    oDox = new()
                    {
                        xPrjID = oReader["xPrjID"].ToString().Trim(),
                        xUserID = oReader["xUserID"].ToString().Trim(),
                        xGradeID = oReader["xGradeID"].ToString().Trim()
                    };
                    xList.Add(oDox);
                }
                return xList;
            }
            catch
            {
                // Any read error discards the rows gathered so far and yields an empty list.
                return new List<DrareRel.MBPrjUser>();
            }
        }
        public static void DownLoad(Microsoft.Data.SqlClient.SqlConnection DBCQMasterConn)
        {
            try
            {
                // The cache is emptied before the query, so if the query fails the cache stays
                // empty instead of keeping its old rows.
                mLst = new List<DrareRel.MBPrjUser>();
                //Load Data
                Microsoft.Data.SqlClient.SqlCommand oCmd = new("SELECT * FROM dbo.PTM_MyBookPrjUser", DBCQMasterConn) { CommandType = System.Data.CommandType.Text };
                using (Microsoft.Data.SqlClient.SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(oReader);
                }
                // Rows are kept only when both their project ID and their user ID appear in the
                // full lists from Projects and Users; the cleaned list is not written back to the
                // table.
                List<string> xLstPrjIDs = Projects.xGetList6All().Select(p => p.xID).ToList();
                List<string> xLstUserIDs = Users.xGetList6All().Select(p => p.xID).ToList();
                //Data Auto Cleaning
                mLst = mLst.FindAll(p => xLstPrjIDs.Contains(p.xPrjID));
                mLst = mLst.FindAll(p => xLstUserIDs.Contains(p.xUserID));
            }
            catch
            {
            }
        }
        public static void AddRange(Microsoft.Data.SqlClient.SqlConnection DBCQMasterConn, List<DrareRel.MBPrjUser> xLst)
        {
            try
            {
                // Replaces the whole cache with the given rows, and UpLoadAll then rewrites the
                // whole table from it. Passing the list returned by xGetList, which is this same
                // instance, empties it at Clear before AddRange copies anything.
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoadAll(DBCQMasterConn);
            }
            catch
            {
            }
        }
        //====================================================
        //SaveData
        public static void xSavePrjUsers(Microsoft.Data.SqlClient.SqlConnection DBCQMasterConn, string xPrjID, System.Windows.Forms.TreeView TVUser, string xGradeID = "9")
        {
            try
            {
                // Walks a two-level user tree: top nodes are groups, and their child nodes are
                // users whose Name is the user ID.
                foreach (System.Windows.Forms.TreeNode xNode5 in TVUser.Nodes)
                {
                    foreach (System.Windows.Forms.TreeNode xNode6 in xNode5.Nodes)
                    {
                        // A user is taken when its group node is checked, its own node is checked,
                        // or it is the tree's selected node.
                        if (xNode5.Checked || xNode6.Checked || !(TVUser.SelectedNode != xNode6))
                        {
                            // Only missing pairs are added: users already assigned keep their old
                            // grade, and unchecked users are not removed from the cache.
                            if (!mLst.Exists(p => p.xPrjID == xPrjID && p.xUserID == xNode6.Name))
                            {
                                mLst.Add(new DrareRel.MBPrjUser(xPrjID, xNode6.Name, xGradeID));
                            }
                        }
                    }
                }
                // Writes the project's full cached set back, replacing its rows in the table.
                UpLoadSinglePrj(DBCQMasterConn, xPrjID);
            }
            catch
            {
            }
        }
        public static void xAdd(Microsoft.Data.SqlClient.SqlConnection DBCQMasterConn, string xPrjID, string xUserID)
        {
            try
            {
                if (!mLst.Exists(p => p.xPrjID == xPrjID && p.xUserID == xUserID))
                {
                    // Uses the two-argument constructor, so the grade is whatever MBPrjUser sets
                    // itself. The project's rows are rewritten even when the pair was already
                    // present.
                    mLst.Add(new DrareRel.MBPrjUser(xPrjID, xUserID));
                }
                UpLoadSinglePrj(DBCQMasterConn, xPrjID);
            }
            catch
            {
            }
        }
        public static void xDeleteUser(Microsoft.Data.SqlClient.SqlConnection DBCQMasterConn, string xPrjID, string xUserID)
        {
            try
            {
                // Removes the row from the table only. The cache keeps the pair until the next
                // DownLoad, and a later UpLoadSinglePrj for this project writes it back.
                CQSQL.ExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookPrjUser WHERE " +
                            " xPrjID = '" + xSqlStr(xPrjID) + "'" +
                            " AND xUserID = '" + xSqlStr(xUserID) + "' ", false);
            }
            catch
            {
            }
        }
        public static void xDeleteByPrjID(Microsoft.Data.SqlClient.SqlConnection DBCQMasterConn, string xPrjID)
        {
            try
            {
                // Deletes every row of the project from the table; as in xDeleteUser, the cache is
                // left unchanged.
                CQSQL.ExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookPrjUser WHERE " +
                            " xPrjID = '" + xSqlStr(xPrjID) + "' ", false);
            }
            catch
            {
            }
        }
        public static void xDeleteByUserID(Microsoft.Data.SqlClient.SqlConnection DBCQMasterConn, string xUserID)
        {
            try
            {
                //Clear Online Project User Account
                CQSQL.ExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookPrjUser WHERE " +
                            " xUserID = '" + xSqlStr(xUserID) + "' ", false);
                //By User ID Find Project IDs
                List<string> xLstPrjIDs = mLst.FindAll(p => p.xUserID == xUserID).Select(p => p.xPrjID).ToList();
                //By UserID Find LoginName
                string xUserLoginName = "";
                // The project IDs come from the cache, which the table delete above does not
                // touch, so they still list every project of the user. Without a login name no
                // role or user can be dropped, and the method stops after the table delete.
                if (Users.xGetNameFromID(xUserID, out xUserLoginName) == false) return;
                //Delete User Account From DaldaDex11 Online
                string SqlStr = "ALTER ROLE MBADMIN DROP MEMBER " + xSqlName(xUserLoginName);
                // The role and user drops run on a separate connection built from the MB
                // connection string; the passed connection is used only for the table delete.
                Microsoft.Data.SqlClient.SqlConnection DBCQMasterConn2 = new(CQBClasses.GVar.ConnString.MB);
                DBCQMasterConn2.Open();
                // The login name goes through xSqlName because it is an identifier here, not a
                // string literal.
                CQSQL.ExeNonQuery(DBCQMasterConn2, SqlStr, false);
                SqlStr = "ALTER ROLE MBREADER DROP MEMBER " + xSqlName(xUserLoginName);
                CQSQL.ExeNonQuery(DBCQMasterConn2, SqlStr, false);
                CQSQL.ExeNonQuery(DBCQMasterConn2, "DROP USER " + xSqlName(xUserLoginName), false);
                DBCQMasterConn2.Close();
                //Delete User Account From Project DB
                for (int i = 0; i < xLstPrjIDs.Count; i++)
                {
                    string xPrjDBName = "-";
                    // Projects whose name lookup fails are skipped, and the name that is found is
                    // used as the database name.
                    if (Projects.xGetNameFromID(xLstPrjIDs[i], out xPrjDBName) == false) continue;
                    //Change Connection to Project
                    CQBClasses.GVar.ConnString.DBName = xPrjDBName;
                    Microsoft.Data.SqlClient.SqlConnection DBCQMasterConn3 = new(CQBClasses.GVar.ConnString.CQPrj);
                    DBCQMasterConn3.Open();
                    //Find Roles
                    List<string> xLstUserRoles = AssignPrjRoles.xGetListByPrjID(xLstPrjIDs[i]).FindAll(p => p.xUserID == xUserID).Select(p => p.xRoleID).ToList();
                    for (int j = 0; j < xLstUserRoles.Count; j++)
                    {
                        string xRoleName = "";
                        if (DBRoles.xGetNameFromID(xLstUserRoles[j], out xRoleName) == false) continue;
                        //Delete User Para
                        CQSQL.ExeNonQuery(DBCQMasterConn3, "ALTER ROLE " + xSqlName(xRoleName) + " DROP MEMBER " + xSqlName(xUserLoginName), false);
                    }
                    //Delete User Account From Data Base
                    CQSQL.ExeNonQuery(DBCQMasterConn3, "DROP USER " + xSqlName(xUserLoginName), false);
                    DBCQMasterConn3.Close();
                }
            }
            catch
            {
            }
        }
        public static void xClearInvalidUsers(Microsoft.Data.SqlClient.SqlConnection DBCQMasterConn)
        {
            try
            {
                // Keeps only the cache rows whose user ID is among all users from
                // Users.xGetList6All, then rewrites the whole table from the cache through
                // UpLoadAll.
                List<DrareRel.MBUser> xLstUsers = Users.xGetList6All().ToList();
                for (int i = 0; i < mLst.Count; i++)
                {
                    mLst.RemoveAll(p => xLstUsers.Select(q => q.xID).Contains(p.xUserID) == false);
                }
                UpLoadAll(DBCQMasterConn);
            }
            catch
            {
            }
        }
        //====================================================
        //Treeview
        public static void xPopTV(System.Windows.Forms.TreeView TV, System.Windows.Forms.TreeView TVUsers, string xPrjID)
        {
            try
            {
                TV.BeginUpdate();
                TV.Nodes.Clear();
                // Every user node on the second level of TVUsers is unchecked first, so the checks
                // set below show only this project's users.
                foreach (System.Windows.Forms.TreeNode xNode6 in TVUsers.Nodes)
                {
                    foreach (System.Windows.Forms.TreeNode xNode7 in xNode6.Nodes)
                    {
                        xNode7.Checked = false;
                    }
                }
                List<DrareRel.MBPrjUser> xLst = mLst.FindAll(p => p.xPrjID == xPrjID);
                for (int i = 0; i < xLst.Count; i++)
                {
                    string xUserID = xLst[i].xUserID;
                    DrareRel.MBUser oDox = new();
                    // Users unknown to Users are left out of both trees.
                    if (Users.xGetByID(xUserID, out oDox))
                    {
                        TV.Nodes.Add(xUserID, oDox.xName);
                        // The group node in TVUsers is keyed by the first three characters of the
                        // user ID, so a user ID starting ABC is looked up under node ABC. An ID
                        // shorter than three characters, or a missing group or user node, throws
                        // and ends the fill, and EndUpdate still runs in finally.
                        TVUsers.Nodes[xUserID[..3]].Nodes[xUserID].Checked = true;
                        TVUsers.Nodes[xUserID[..3]].Expand();
                    }
                }
                // Both trees are sorted by node text after filling.
                TV.Sort();
                TVUsers.Sort();
            }
            catch
            {
            }
            finally
            {
                TV.EndUpdate();
            }
        }
        public static void xPopTV(string xPrjID, System.Windows.Forms.TreeView TV)
        {
            try
            {
                TV.BeginUpdate();
                TV.Nodes.Clear();
                List<DrareRel.MBPrjUser> xLst = mLst.FindAll(p => p.xPrjID == xPrjID);
                var xLstXClass = xLst.Select(p => p.xUserID[..3]).Distinct().ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    string xUserID = xLst[i].xUserID;
                    DrareRel.MBUser oDox = new();
                    if (Users.xGetByID(xUserID, out oDox))
                    {
                        // Group nodes are created on demand: the first user whose ID starts with a
                        // given three characters creates a node keyed by that prefix and labelled
                        // with Users.xGetNameFromID of the prefix, and later users with the same
                        // prefix reuse it.
                        string xXClassID = xUserID[..3];
                        System.Windows.Forms.TreeNode xNode = TV.Nodes[xXClassID];
                        if (xNode is null) xNode = TV.Nodes.Add(xXClassID, Users.xGetNameFromID(xXClassID));
                        xNode.Nodes.Add(xUserID, oDox.xName);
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
        public static void xPopTVPrjAndUser(System.Windows.Forms.TreeView TV)
        {
            try
            {
                TV.BeginUpdate();
                TV.Nodes.Clear();
                // Builds three levels: projects from Projects.xGetList3 at the top, projects from
                // Projects.xGetList6 under each of them, and the cached users of each lower
                // project under that. Node keys are the IDs.
                List<DrareRel.MBProject> xLst3 = Projects.xGetList3();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    System.Windows.Forms.TreeNode xNode3 = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    List<DrareRel.MBProject> oDoxs2 = Projects.xGetList6(xLst3[i].xID);
                    for (int j = 0; j < oDoxs2.Count; j++)
                    {
                        System.Windows.Forms.TreeNode xNode6 = xNode3.Nodes.Add(oDoxs2[j].xID, oDoxs2[j].xName);
                        List<DrareRel.MBPrjUser> xLst = mLst.FindAll(p => p.xPrjID == oDoxs2[j].xID);
                        for (int i2 = 0; i2 < xLst.Count; i2++)
                        {
                            DrareRel.MBUser oDox = new();
                            // Cached users that Users cannot find get no node.
                            if (Users.xGetByID(xLst[i2].xUserID, out oDox))
                            {
                                xNode6.Nodes.Add(xLst[i2].xUserID, oDox.xName);
                            }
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
        public static void xPopInRev(System.Windows.Forms.TreeView TVPrj, System.Windows.Forms.TreeView TVUser)
        {
            try
            {
                if (TVPrj.SelectedNode is null) return;
                string xPrjID = TVPrj.SelectedNode.Name;
                // A selected node on level 1 is a child, so its parent's name is taken as the
                // project ID; on level 0 the node's own name is used.
                if (TVPrj.SelectedNode.Level == 1)
                {
                    xPrjID = TVPrj.SelectedNode.Parent.Name;
                }
                List<DrareRel.MBPrjUser> oX = mLst.FindAll(p => p.xPrjID == xPrjID);
                // Only top-level nodes of TVUser are unchecked and rechecked here, matched by user
                // ID as key, and a user ID with no top-level node is skipped.
                foreach (System.Windows.Forms.TreeNode xNode5 in TVUser.Nodes)
                {
                    xNode5.Checked = false;
                }
                for (int i = 0; i < oX.Count; i++)
                {
                    if (TVUser.Nodes.ContainsKey(oX[i].xUserID))
                    {
                        TVUser.Nodes[oX[i].xUserID].Checked = true;
                    }
                }
            }
            catch
            {
            }
        }
        //==================================================
        public static List<DrareRel.MBPrjUser> xGetListByPrj(string xPrjID)
        {
            try
            {
                return mLst.FindAll(p => p.xPrjID == xPrjID);
            }
            catch 
            {
                return new List<DrareRel.MBPrjUser>();
            }
        }
        public static List<DrareRel.MBPrjUser> xGetList()
        {
            try
            {
                // Returns the cache itself, not a copy, so any change the caller makes alters the
                // shared list.
                return mLst;
            }
            catch
            {
                return new List<DrareRel.MBPrjUser>();
            }
        }
        public static List<string> xGetListPrjIDsByUser(string xUserName)
        {
            try
            {
                // The user name is turned into an ID first, and the result holds one project ID
                // for each cached row with that user ID.
                string xUserID = Users.xGetIDFromName(new Microsoft.Data.SqlClient.SqlConnection(), xUserName);
                return mLst.FindAll(p => p.xUserID == xUserID).Select(p => p.xPrjID).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }
        public static bool xCheckPrjUser(string xPrjID, string xUserID)
        {
            try
            {
                // Checks the cache only, not the table.
                return mLst.Exists(p => p.xPrjID == xPrjID && p.xUserID == xUserID);
            }
            catch
            {
                return false;
            }
        }
        //Grade
        public static void xPopGrades(System.Windows.Forms.ComboBox cmb)
        {
            try
            {
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";
                cmb.Items.Clear();
                cmb.Text = "";
                List<DrareRel.MBPrjUserGrade> xLst = xGetGrades();
                for (int i = 0; i < xLst.Count; i++)
                {
                    cmb.Items.Add(new KeyValuePair<string, string>(xLst[i].xID, xLst[i].xName));
                }
                // KeyValuePair compares by value, so this new pair selects the matching item added
                // above and makes grade "9" the default, the same as the default grade of
                // xSavePrjUsers.
                cmb.SelectedItem = new KeyValuePair<string, string>("9", "Site Staff");
            }
            catch
            {
            }
        }
        public static List<DrareRel.MBPrjUserGrade> xGetGrades()
        {
            try
            {
                // The list is built anew on each call in a fixed order, with IDs and names kept as
                // strings.
                return new List<DrareRel.MBPrjUserGrade>
                    {
                        new DrareRel.MBPrjUserGrade("9", "Site Staff"),
                        new DrareRel.MBPrjUserGrade("2", "Project Management"),
                        new DrareRel.MBPrjUserGrade("1", "Top Management")
                    };
            }
            catch
            {
                return new List<DrareRel.MBPrjUserGrade>();
            }
        }
        public static string xGetGradeName(string xID)
        {
            try
            {
                // Find returns null for an unknown ID such as "5", and reading xName then throws,
                // which the catch turns into an empty string.
                return xGetGrades().Find(p => p.xID == xID).xName;
            }
            catch
            {
                return "";
            }
        }
    }
}
