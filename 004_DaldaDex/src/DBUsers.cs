/*
 * Creates and drops SQL Server database users and adds them to database roles in three kinds of
 * database: project databases, the MB database and the MoApp database. Names are bracket-quoted
 * and carry a cq_ prefix in project and MB databases but none in MoApp. Each statement runs
 * through CQSQL.ExeNonQuery. A false result is logged under xNodeLog as an error, after which most
 * methods carry on with the next user. A user must exist before ALTER ROLE can add it as a member,
 * so the AddUser methods have to run before the AssignRole methods.
 */
using CQBClasses;
using CQOperation;
using DevExpress.CodeParser;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DaldaDex
{
    public class DBUsers
    {
        /// <summary>
        /// Wraps a name as a T-SQL delimited identifier, doubling any ] inside it; e.g. cq_a]b
        /// becomes [cq_a]]b].
        /// </summary>
        private static string xQuoteName(string xName)
        {
            return "[" + (xName ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Creates a database user cq_&lt;name&gt; for each project user whose name resolves,
        /// mapped to the login of the same name, then creates the guest user. A failed statement is
        /// logged and the loop continues. True is returned whenever no exception escapes, even if
        /// some statements failed.
        /// </summary>
        public static bool AddUser_Prj(SqlConnection DBCQConn,string xPrjID,TreeNode xNodeLog)
        {
            // Declared outside the try so the catch can log the statement that was running when
            // the exception was thrown.
            string xSQL = "";
            // Runs before the try, so an exception from this lookup reaches the caller instead of
            // being logged.
            List<MBPrjUser> xPrjUsers = PrjUsers.xGetListByPrj(xPrjID);
            try
            {
                for (int i = 0; i < xPrjUsers.Count ; i++)
                {
                    string xUserName = "-";
                    if (Users.xGetNameFromID(xPrjUsers[i].xUserID, out xUserName))
                    {
                        xSQL = "Create USER " + xQuoteName("cq_" + xUserName) + " FOR LOGIN " + xQuoteName("cq_" + xUserName);
                        if (!CQSQL.ExeNonQuery(DBCQConn ,xSQL))
                        {
                            xNodeLog.Nodes.Add("Error " + xSQL);
                        }
                    }
                }
                //GUEST
                if (!CQSQL.ExeNonQuery(DBCQConn, "Create USER cq_CQGUEST FOR LOGIN cq_CQGUEST"))
                {
                    xNodeLog.Nodes.Add("Error : Create CQGUEST ");
                }

                xNodeLog.Nodes.Add("OK : Users Added To Project");
                return true;
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error " + ex.Message);
                xNodeLog.Nodes.Add("Error " + xSQL);
                return false;
            }
        }
        //Clear Project Users
        public static void DropUser_Prj(SqlConnection DBCQConn, string xPrjID,TreeNode xNodeLog)
        {
            // Reverses AddUser_Prj: drops cq_<name> for each project user whose name resolves,
            // then the guest user, logging each failure and continuing.
            string xSQL = "";
            // As in AddUser_Prj, an exception from this lookup is not caught here.
            List<MBPrjUser> xPrjUsers = PrjUsers.xGetListByPrj(xPrjID);
            try
            {
                for (int i = 0; i < xPrjUsers.Count; i++)
                {
                    string xUserName = "-";
                    if (Users.xGetNameFromID(xPrjUsers[i].xUserID, out xUserName))
                    {
                        xSQL = "DROP USER " + xQuoteName("cq_" + xUserName);
                        if (!CQSQL.ExeNonQuery(DBCQConn, xSQL))
                        {
                            xNodeLog.Nodes.Add("Error " + xSQL);
                        }
                    }
                }
                //GUEST
                if (!CQSQL.ExeNonQuery(DBCQConn, "DROP USER cq_CQGUEST"))
                {
                    xNodeLog.Nodes.Add("Error Drop CQGUEST");
                }

                xNodeLog.Nodes.Add("OK : Users Droped");
       

            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error : "+ex.Message);
                xNodeLog.Nodes.Add("Error : "+xSQL);
            }
        }


        /// <summary>
        /// Drops every SQL user of the connected database, meaning type 'S' in
        /// sys.database_principals, not only the ones this class created. The result of each DROP
        /// is ignored and nothing is logged.
        /// </summary>
        public static void DropInvalidUser_Prj(SqlConnection DBCQConn)
        {
            try
            {
                List<string> xUserNames = new List<string>();
            
                string xSQL = " SELECT [name] FROM [sys].[database_principals] WHERE [type] = 'S'";
                using (SqlCommand oCMD = new SqlCommand(xSQL, DBCQConn)) {
                   oCMD.CommandType = CommandType.Text;

                    // All names are read and the reader is closed before any DROP runs, because a
                    // connection can't run another command while a reader is open on it unless
                    // multiple active result sets are enabled.
                    using (SqlDataReader oReader = oCMD.ExecuteReader()) {

                        while (oReader.Read())
                        {
                            xUserNames.Add(oReader["name"].ToString());
                        }
                    }
                }
                for (int i = 0; i < xUserNames.Count; i++) //must continuew
                {
                        CQSQL.ExeNonQuery(DBCQConn, "DROP USER " + xQuoteName(xUserNames[i]));                   
                }
            }
            catch (Exception Ex)
            {

            }
        }
        //Create MB Users
        public static void AddUser_MB(SqlConnection DBMBConn,TreeNode xNodeLog)
        {
            // Creates cq_<name> users in the MB database for every user in Users.xGetList6All,
            // with no project filter, then the guest. Each success logs the bare name and each
            // failure logs the statement.
            string xSQL = "";
            try
            {
                var xMBUsers = Users.xGetList6All();
                for (int i = 0; i < xMBUsers.Count; i++)
                {                    
                    xSQL = "Create USER " + xQuoteName("cq_" + xMBUsers[i].xName) + " FOR LOGIN " + xQuoteName("cq_" + xMBUsers[i].xName);

                    if (CQSQL.ExeNonQuery(DBMBConn, xSQL))
                    {
                        xNodeLog.Nodes.Add(xMBUsers[i].xName);
                    }else
                    {
                        xNodeLog.Nodes.Add("Error : " + xSQL);
                    }
                }
                // CQGUEST
                if (CQSQL.ExeNonQuery(DBMBConn, "Create USER cq_CQGUEST FOR LOGIN cq_CQGUEST"))
                {
                    xNodeLog.Nodes.Add("CQGUEST" );
                }
                else
                {
                    xNodeLog.Nodes.Add("Error : CQGUEST" );
                }
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error : " + ex.Message);
            }
        }
        public static void AddUser_MoApp(SqlConnection DBMoAppConn, TreeNode xNodeLog)
        {
            // Creates users in the MoApp database under unprefixed names, each mapped to the login
            // of the same name. The guest is appended to the user list as an MBUser, so the same
            // loop creates it rather than a separate statement.
            string xSQL = "";
            try
            {
                var xMBUsers = Users.xGetList6All();
                xMBUsers.Add( new CQBClasses.MBUser("100101", "CQGUEST", "-", "-", "-", "-", "-", "12345"));
              
                for (int i = 0; i < xMBUsers.Count; i++)
                {
                    xSQL = "Create USER " + xQuoteName(xMBUsers[i].xName) + " FOR LOGIN " + xQuoteName(xMBUsers[i].xName);

                    if (CQSQL.ExeNonQuery(DBMoAppConn, xSQL ))
                    {
                        xNodeLog.Nodes.Add( xMBUsers[i].xName);
                    }
                    else
                    {
                        xNodeLog.Nodes.Add("Error " + xSQL);
                    }
                }
           
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error ");
                xNodeLog.Nodes.Add(ex.Message);

            }
        }

        public static void DropUser_MB(SqlConnection DBMBConn,TreeNode xNodeLog)
        {
            // Drops the cq_<name> users that AddUser_MB creates, then cq_CQGUEST, logging each
            // name or failing statement.
            string xSQL = "";
            try
            {
                var xMBUsers = Users.xGetList6All();
                for (int i = 0; i < xMBUsers.Count; i++)
                {
                    xSQL = "DROP USER " + xQuoteName("cq_" + xMBUsers[i].xName);

                    if (CQSQL.ExeNonQuery(DBMBConn, xSQL))
                    {
                        xNodeLog.Nodes.Add(xMBUsers[i].xName);
                    }
                    else
                    {
                        xNodeLog.Nodes.Add("Error " + xSQL);
                    }
                }
                // GUEST
                xSQL = "DROP USER cq_CQGUEST" ;

                if (CQSQL.ExeNonQuery(DBMBConn, xSQL))
                {
                    xNodeLog.Nodes.Add("CQGUEST");
                }
                else
                {
                    xNodeLog.Nodes.Add("Error : CQGUEST");
                }
       
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error ");
                xNodeLog.Nodes.Add(ex.Message);

            }
        }
        public static void DropUser_MoApp(SqlConnection DBMoAppConn, TreeNode xNodeLog)
        {
            // Drops the unprefixed users from the MoApp database for everyone in
            // Users.xGetList6All.
            string xSQL = "";
            try
            {
                var xMBUsers = Users.xGetList6All();
                for (int i = 0; i < xMBUsers.Count; i++)
                {
                    xSQL = "DROP USER " + xQuoteName(xMBUsers[i].xName);

                    if (CQSQL.ExeNonQuery(DBMoAppConn, xSQL))
                    {
                        xNodeLog.Nodes.Add(xMBUsers[i].xName);
                    }
                    else
                    {
                        xNodeLog.Nodes.Add("Error " + xSQL);
                    }
                }
             
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error ");
                xNodeLog.Nodes.Add(ex.Message);

            }
        }

        //Asign Role
        public static void AssignRole_Prj(SqlConnection DBCQConn ,string xPrjName,TreeNode xNodeLog)
        {
            // For each role assignment of the project named xPrjName, adds cq_<user> to that role.
            // An assignment is skipped when either the role name or the user name can't be
            // resolved. The guest is added to ROLE_CQGUEST afterwards, and failures are logged
            // while the loop continues.
            string xSQL = "";
            try
            {
                List<MBAssignPrjRole> xAssignPrjRoles = AssignPrjRoles.xGetListByPrjName(xPrjName);
                for (int i = 0; i < xAssignPrjRoles.Count; i++)
                {
                    string xRoleName = "-";
                    string xUserName = "-";
                    if (DBRoles.xGetNameFromID(xAssignPrjRoles[i].xRoleID, out xRoleName) && Users.xGetNameFromID(xAssignPrjRoles[i].xUserID, out xUserName))
                    {
                        xSQL = "ALTER ROLE " + xQuoteName(xRoleName) + " ADD MEMBER " + xQuoteName("cq_" + xUserName);
                        if (!CQSQL.ExeNonQuery(DBCQConn,xSQL))
                        {
                            xNodeLog.Nodes.Add("Error : "+ xSQL);
                        }
                    }
                }
                // add Guest
                if (!CQSQL.ExeNonQuery(DBCQConn, "ALTER ROLE ROLE_CQGUEST ADD MEMBER cq_CQGUEST"))
                {
                    xNodeLog.Nodes.Add("Error : Assign Role to ROLE_CQGUEST" );
                }


                xNodeLog.Nodes.Add("OK : Role Assign To Users");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error : " + ex.Message);
                xNodeLog.Nodes.Add("Error : " + xSQL);
            }

        }
        //Assign MB Roles
        public static bool AssignRole_MB(SqlConnection DBCQConn, TreeNode xNodeLog)
        {
            // Puts each user into one of two roles: MBADMIN if AssignMBRoles' cached list has any
            // pair for the user's ID, whatever its role ID, and MBREADER otherwise. For example, a
            // user with one row in PTM_MyBookAssignMBRole becomes a member of MBADMIN. Unlike the
            // other methods, it stops at the first failed statement and returns false, so later
            // users and the guest are not processed.
            string xSQL = "";
          
            try
            {
                var xLstUsers = Users.xGetList6All();
                // Reads AssignMBRoles' cache, so AssignMBRoles.DownLoad must have run for admins
                // to be recognised. With an empty cache every user goes to MBREADER.
                var xLstAssignMBRole = AssignMBRoles.xGetList();
                for (int i = 0; i < xLstUsers.Count; i++)
                {
                    if (xLstAssignMBRole.Find(p => p.xUserID == xLstUsers[i].xID) == null)
                    {
                        xSQL = "ALTER ROLE MBREADER ADD MEMBER " + xQuoteName("cq_" + xLstUsers[i].xName);
                        if (!CQSQL.ExeNonQuery(DBCQConn, xSQL))
                        {
                            xNodeLog.Nodes.Add("Error : " + xSQL);
                            return false;
                        }
                    }else
                    {
                        xSQL = "ALTER ROLE MBADMIN ADD MEMBER " + xQuoteName("cq_" + xLstUsers[i].xName);
                        if (!CQSQL.ExeNonQuery(DBCQConn, xSQL))
                        {
                            xNodeLog.Nodes.Add("Error : " + xSQL);
                            return false;
                        }

                    }
                }
                //Add Guest
                xSQL = "ALTER ROLE MBREADER ADD MEMBER cq_CQGUEST";
                // The guest always goes to MBREADER, regardless of any cached pairs.
                if (!CQSQL.ExeNonQuery(DBCQConn, xSQL))
                {
                    xNodeLog.Nodes.Add("Error : " + xSQL);
                    return false;
                }



                xNodeLog.Nodes.Add("OK : Role Assign To Users");
                return true;
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error : " + ex.Message);
                xNodeLog.Nodes.Add("Error : " + xSQL);
                return false;
            }
        }

    }
}
