/*
 * Creates and drops SQL Server database users and role memberships for the application's users.
 * Each statement is built from cached user, project and role lists and run through
 * CQSQL.ExeNonQuery. Users in the project and MB databases are named cq_ plus the user name, users
 * in the MoApp database get the bare name, and most methods also handle a CQGUEST account. In the
 * methods that take xNodeLog, failed statements and thrown exceptions are added as child nodes,
 * and the loops go on to the next user. AssignRole_MB is the one method that stops at the first
 * failed statement.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace DaldaDex
{
    using CQBClasses;
    public class DBUsers
    {
        /// <summary>
        /// Wraps a name in square brackets and doubles any ] inside it, so the whole string is read
        /// as one identifier; for example ab]c becomes [ab]]c].
        /// </summary>
        private static string xQuoteName(string xName)
        {
            return "[" + (xName ?? "").Replace("]", "]]") + "]";
        }
        /// <summary>
        /// Creates a cq_ user for each project user whose name resolves, then the guest user. The
        /// method returns true whenever no exception is thrown, even if some CREATE statements
        /// failed and were logged. The project list is fetched before the try block, so an
        /// exception from that call reaches the caller.
        /// </summary>
        public static bool AddUser_Prj(SqlConnection DBCQConn, string xPrjID, TreeNode xNodeLog)
        {
            // Holds the statement built last, so the catch can log which statement was in
            // progress.
            string string_ = "";
            List<MBPrjUser> oTAMPLst = PrjUsers.xGetListByPrj(xPrjID);

            try
            {
                for (int i = 0; i < oTAMPLst.Count; i++)
                {
                    string xUserName = "-";
                    if (Users.xGetNameFromID(oTAMPLst[i].xUserID, out xUserName))
                    {
                        // For the user name ab this gives Create USER [cq_ab] FOR LOGIN [cq_ab].
                        string_ = "Create USER " + xQuoteName("cq_" + xUserName) + " FOR LOGIN " + xQuoteName("cq_" + xUserName);
                        if (!CQSQL.ExeNonQuery(DBCQConn, string_, false))
                        {
                            xNodeLog.Nodes.Add("Error " + string_);
                        }
                    }
                }
                if (!CQSQL.ExeNonQuery(DBCQConn, "Create USER cq_CQGUEST FOR LOGIN cq_CQGUEST", false))
                {
                    xNodeLog.Nodes.Add("Error : Create CQGUEST ");
                }
                // This line is logged after every run that completes, including runs that logged
                // errors above.
                xNodeLog.Nodes.Add("OK : Users Added To Project");
                return true;
            }
            catch (Exception THeEXc)
            {
                xNodeLog.Nodes.Add("Error " + THeEXc.Message);
                xNodeLog.Nodes.Add("Error " + string_);
                return false;
            }
        }
        /// <summary>
        /// Drops the same users that AddUser_Prj creates, then the guest user, and returns nothing,
        /// so failures show only in xNodeLog.
        /// </summary>
        public static void DropUser_Prj(SqlConnection DBCQConn, string xPrjID, TreeNode xNodeLog)
        {
            string string_ = "";
            List<MBPrjUser> oTAMPLst = PrjUsers.xGetListByPrj(xPrjID);
            try
            {
                for (int i = 0; i < oTAMPLst.Count; i++)
                {
                    string xUserName = "-";
                    if (Users.xGetNameFromID(oTAMPLst[i].xUserID, out xUserName))
                    {
                        string_ = "DROP USER " + xQuoteName("cq_" + xUserName);
                        if (!CQSQL.ExeNonQuery(DBCQConn, string_, false))
                        {
                            xNodeLog.Nodes.Add("Error " + string_);
                        }
                    }
                }

                if (!CQSQL.ExeNonQuery(DBCQConn, "DROP USER cq_CQGUEST", false))
                {
                    xNodeLog.Nodes.Add("Error Drop CQGUEST");
                }
                xNodeLog.Nodes.Add("OK : Users Droped");
            }
            catch (Exception THeEXc)
            {
                xNodeLog.Nodes.Add("Error : " + THeEXc.Message);
                xNodeLog.Nodes.Add("Error : " + string_);
            }
        }
        /// <summary>
        /// Drops every database principal of type S (a SQL user) in the connected database. All
        /// names are read and the reader is closed before the first DROP, because a connection
        /// without MARS cannot run another command while a reader is open. DROP results are not
        /// checked, and nothing is logged.
        /// </summary>
        public static void DropInvalidUser_Prj(SqlConnection DBCQConn)
        {
            try
            {
                List<string> xLst = new List<string>();
                SqlCommand oCmd = new SqlCommand(" SELECT [name] FROM [sys].[database_principals] WHERE [type] = 'S'", DBCQConn);
                oCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        xLst.Add(oReader["name"].ToString());
                    }
                }
                for (int i = 0; i < xLst.Count; i++)
                {
                    CQSQL.ExeNonQuery(DBCQConn, "DROP USER " + xQuoteName(xLst[i]), false);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Creates a cq_ user for every user and then for the guest, logging each created name or
        /// the statement that failed.
        /// </summary>
        public static void AddUser_MB(SqlConnection DBMBConn, TreeNode xNodeLog)
        {
            string string_ = "";
            try
            {
                List<MBUser> oTAMPLst = Users.xGetList6All();
                for (int i = 0; i < oTAMPLst.Count; i++)
                {
                    string_ = "Create USER " + xQuoteName("cq_" + oTAMPLst[i].xName) + " FOR LOGIN " + xQuoteName("cq_" + oTAMPLst[i].xName);
                    if (CQSQL.ExeNonQuery(DBMBConn, string_, false))
                    {
                        xNodeLog.Nodes.Add(oTAMPLst[i].xName);
                    }
                    else
                    {
                        xNodeLog.Nodes.Add("Error : " + string_);
                    }
                }
                if (CQSQL.ExeNonQuery(DBMBConn, "Create USER cq_CQGUEST FOR LOGIN cq_CQGUEST", false))
                {
                    xNodeLog.Nodes.Add("CQGUEST");
                }
                else
                {
                    xNodeLog.Nodes.Add("Error : CQGUEST");
                }
            }
            catch (Exception THeEXc)
            {
                xNodeLog.Nodes.Add("Error : " + THeEXc.Message);
            }
        }
        public static void AddUser_MoApp(SqlConnection DBMoAppConn, TreeNode xNodeLog)
        {
            string string_ = "";
            try
            {
                List<MBUser> oTAMPLst = Users.xGetList6All();
                // The CQGUEST entry makes the guest user get created in the same loop as the
                // others.
                oTAMPLst.Add(new MBUser("100101", "CQGUEST", "-", "-", "-", "-", "-", "12345"));
                for (int i = 0; i < oTAMPLst.Count; i++)
                {
                    // No cq_ prefix is used here, so user ab becomes Create USER [ab] FOR LOGIN
                    // [ab].
                    string_ = "Create USER " + xQuoteName(oTAMPLst[i].xName) + " FOR LOGIN " + xQuoteName(oTAMPLst[i].xName);
                    if (CQSQL.ExeNonQuery(DBMoAppConn, string_, false))
                    {
                        xNodeLog.Nodes.Add(oTAMPLst[i].xName);
                    }
                    else
                    {
                        xNodeLog.Nodes.Add("Error " + string_);
                    }
                }
            }
            catch (Exception THeEXc)
            {
                xNodeLog.Nodes.Add("Error ");
                xNodeLog.Nodes.Add(THeEXc.Message);
            }
        }
        /// <summary>
        /// Drops the cq_ users that AddUser_MB creates, then cq_CQGUEST, logging each result the
        /// same way.
        /// </summary>
        public static void DropUser_MB(SqlConnection DBMBConn, TreeNode xNodeLog)
        {
            string string_ = "";
            try
            {
                List<MBUser> oTAMPLst = Users.xGetList6All();
                for (int i = 0; i < oTAMPLst.Count; i++)
                {
                    string_ = "DROP USER " + xQuoteName("cq_" + oTAMPLst[i].xName);
                    if (CQSQL.ExeNonQuery(DBMBConn, string_, false))
                    {
                        xNodeLog.Nodes.Add(oTAMPLst[i].xName);
                    }
                    else
                    {
                        xNodeLog.Nodes.Add("Error " + string_);
                    }
                }

                string_ = "DROP USER cq_CQGUEST";
                if (CQSQL.ExeNonQuery(DBMBConn, string_, false))
                {
                    xNodeLog.Nodes.Add("CQGUEST");
                }
                else
                {
                    xNodeLog.Nodes.Add("Error : CQGUEST");
                }
            }
            catch (Exception THeEXc)
            {
                xNodeLog.Nodes.Add("Error ");
                xNodeLog.Nodes.Add(THeEXc.Message);
            }
        }
        /// <summary>
        /// Drops the users with bare names that AddUser_MoApp creates for the listed users.
        /// </summary>
        public static void DropUser_MoApp(SqlConnection DBMoAppConn, TreeNode xNodeLog)
        {
            string string_ = "";
            try
            {
                List<MBUser> oTAMPLst = Users.xGetList6All();
                for (int i = 0; i < oTAMPLst.Count; i++)
                {
                    string_ = "DROP USER " + xQuoteName(oTAMPLst[i].xName);
                    if (CQSQL.ExeNonQuery(DBMoAppConn, string_, false))
                    {
                        xNodeLog.Nodes.Add(oTAMPLst[i].xName);
                    }
                    else
                    {
                        xNodeLog.Nodes.Add("Error " + string_);
                    }
                }
            }
            catch (Exception THeEXc)
            {
                xNodeLog.Nodes.Add("Error ");
                xNodeLog.Nodes.Add(THeEXc.Message);
            }
        }
        /// <summary>
        /// Turns each project role assignment into a role membership such as ALTER ROLE [r] ADD
        /// MEMBER [cq_ab], and skips pairs whose role or user name does not resolve. The guest then
        /// joins ROLE_CQGUEST, and the OK line is logged even when some statements failed.
        /// </summary>
        public static void AssignRole_Prj(SqlConnection DBCQConn, string xPrjName, TreeNode xNodeLog)
        {
            string string_ = "";

            try
            {
                List<MBAssignPrjRole> oTAMPLst = AssignPrjRoles.xGetListByPrjName(xPrjName);
                for (int i = 0; i < oTAMPLst.Count; i++)
                {
                    string xRoleName = "-";
                    string xUserName = "-";
                    if (DBRoles.xGetNameFromID(oTAMPLst[i].xRoleID, out xRoleName) && Users.xGetNameFromID(oTAMPLst[i].xUserID, out xUserName))
                    {
                        string_ = "ALTER ROLE " + xQuoteName(xRoleName) + " ADD MEMBER " + xQuoteName("cq_" + xUserName);
                        if (!CQSQL.ExeNonQuery(DBCQConn, string_, false))
                        {
                            xNodeLog.Nodes.Add("Error : " + string_);
                        }
                    }
                }

                if (!CQSQL.ExeNonQuery(DBCQConn, "ALTER ROLE ROLE_CQGUEST ADD MEMBER cq_CQGUEST", false))
                {
                    xNodeLog.Nodes.Add("Error : Assign Role to ROLE_CQGUEST");
                }
                xNodeLog.Nodes.Add("OK : Role Assign To Users");
            }
            catch (Exception THeEXc)
            {
                xNodeLog.Nodes.Add("Error : " + THeEXc.Message);
                xNodeLog.Nodes.Add("Error : " + string_);
            }
        }
        /// <summary>
        /// Puts a user in MBADMIN when the AssignMBRoles cache holds any row for that user,
        /// whatever the role, and in MBREADER otherwise, then adds the guest to MBREADER. The cache
        /// is read as it stands, so if AssignMBRoles.DownLoad has not filled it, every user goes to
        /// MBREADER. The method returns false at the first failed statement, which leaves later
        /// users unassigned, and returns true only when every statement succeeds.
        /// </summary>
        public static bool AssignRole_MB(SqlConnection DBCQConn, TreeNode xNodeLog)
        {
            string string_ = "";

            try
            {
                List<MBUser> xLstUsers = Users.xGetList6All();
                List<MBAssignMBRole> oLst = AssignMBRoles.xGetList();

                for (int i = 0; i < xLstUsers.Count; i++)
                {
                    if (oLst.Find(p => p.xUserID == xLstUsers[i].xID) == null)
                    {
                        string_ = "ALTER ROLE MBREADER ADD MEMBER " + xQuoteName("cq_" + xLstUsers[i].xName);
                        if (!CQSQL.ExeNonQuery(DBCQConn, string_, false))
                        {
                            xNodeLog.Nodes.Add("Error : " + string_);
                            return false;
                        }
                    }
                    else
                    {
                        string_ = "ALTER ROLE MBADMIN ADD MEMBER " + xQuoteName("cq_" + xLstUsers[i].xName);
                        if (!CQSQL.ExeNonQuery(DBCQConn, string_, false))
                        {
                            xNodeLog.Nodes.Add("Error : " + string_);
                            return false;
                        }
                    }
                }
                string_ = "ALTER ROLE MBREADER ADD MEMBER cq_CQGUEST";
                if (!CQSQL.ExeNonQuery(DBCQConn, string_, false))
                {
                    xNodeLog.Nodes.Add("Error : " + string_);
                    return false;
                }

                xNodeLog.Nodes.Add("OK : Role Assign To Users");
                return true;
            }
            catch (Exception THeEXc)
            {
                xNodeLog.Nodes.Add("Error : " + THeEXc.Message);
                xNodeLog.Nodes.Add("Error : " + string_);
                return false;
            }
        }
    }
}
