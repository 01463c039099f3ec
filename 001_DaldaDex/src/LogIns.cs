/*
 * Manages SQL Server logins named "cq_" plus an application user name. CreateAll drops the
 * existing cq_ logins and recreates one per user, plus a guest login, with freshly generated
 * passwords. ResetPW gives a single user a new password in both the user table and the login.
 * Progress and errors go both to the caller's TreeNode and to CQLog. All login names go through
 * LoginName and all passwords through SqlStr before being placed in the statement text.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public class LogIns
    {
        /// <summary>
        /// Wraps the name in square brackets and doubles any "]" inside it, so it stays a single
        /// quoted identifier in the DDL.
        /// </summary>
        private static string LoginName(string xName)
        {
            return "[" + (xName ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Doubles single quotes so the password can sit inside a '...' literal. Null becomes
        /// empty.
        /// </summary>
        private static string SqlStr(string xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }

        #region Actual Job
        /// <summary>
        /// Drops every "cq_" login except the current user's own, then recreates one login per user
        /// plus the guest login with fresh passwords. Passwords are stored through
        /// xUpdateAllPassword only after every login has been created; a user whose login could
        /// not be created keeps its old password.
        /// </summary>
        public static bool CreateAll(SqlConnection DBServerConnMaster, SqlConnection DBCQMasterConn, TreeNode xNodeLog, bool xSendEMail)
        {
            try
            {
                List<MBUser> lstCQUsers = Users.xGetList6All().ToList();

                TreeNode NodeDropLogIn = xNodeLog.Nodes.Add("Drop LogIn");
                CQLog.xAddLine("Drop LogIn");
                DropAll(DBServerConnMaster, NodeDropLogIn);

                TreeNode NodeCreateLogIn = xNodeLog.Nodes.Add("Create LogIn");
                CQLog.xAddLine("Create LogIn");
                for (int i = 0; i < lstCQUsers.Count; i++)
                {
                    // The new password is set on the user object before Create, so both the login
                    // and the later bulk update use the same value; a user whose login is not
                    // created keeps its old password.
                    string xOldPW = lstCQUsers[i].xPassword;
                    lstCQUsers[i].xPassword = Users.xCreatePW();
                    if (!Create(DBServerConnMaster, lstCQUsers[i], NodeCreateLogIn, xSendEMail)) lstCQUsers[i].xPassword = xOldPW;

                }
                // The guest is a fresh MBUser, not part of lstCQUsers, with its password read from
                // the GuestLoginPassword app setting. Its Create result is not checked.
                MBUser xGuest = new MBUser("100", "CQGUEST", "-", "-", "-", "-", "-", System.Configuration.ConfigurationManager.AppSettings["GuestLoginPassword"]);
                Create(DBServerConnMaster, xGuest, NodeCreateLogIn, xSendEMail);

                Users.xUpdateAllPassword(DBCQMasterConn);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the CREATE LOGIN statement runs. Only then is the user logged,
        /// with the password shown in the tree, and optionally emailed.
        /// </summary>
        public static bool Create(SqlConnection DBServerConnMaster, MBUser xUser, TreeNode xNodeLog, bool xSendEMail)
        {
            string sqlComText = "";
            try
            {
                sqlComText = "Create LOGIN " + LoginName("cq_" + xUser.xName) + " WITH PASSWORD = '" + SqlStr(xUser.xPassword) + "'";
                if (CQSQL.ExeNonQuery(DBServerConnMaster, sqlComText, true))
                {
                    xNodeLog.Nodes.Add(xUser.xName + " [ " + xUser.xPassword + " ]");
                    // Lets the form repaint the log tree between logins during a long CreateAll
                    // loop.
                    System.Windows.Forms.Application.DoEvents();
                    if (xSendEMail)
                    {
                        Users.xSendMail(xUser, xNodeLog);
                    }
                    CQLog.xAddLine("Created Login : "+ xUser.xName);
                    return true;
                }
                CQLog.xAddLine("Error : Create LOGIN cq_" + xUser.xName);
                xNodeLog.Nodes.Add("Error " + sqlComText);
                return false;
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error : Create LOGIN cq_" + xUser?.xName);
                xNodeLog.Nodes.Add("Error " + sqlComText);
                xNodeLog.Nodes.Add(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs only for a non-root user node whose ID Users.xGetByID resolves and whose reset the
        /// operator confirms. The new password is stored in the user table before ALTER LOGIN runs.
        /// The ALTER result is not checked. An SMS is sent every time; email only when requested.
        /// </summary>
        public static void ResetPW(SqlConnection DBConnSerMaster, SqlConnection DBConnCQMaster, TreeView TVUser, TreeView TVLog, bool xSendEMail)
        {
            TVLog.Nodes.Clear();
            TreeNode xNodeLog = TVLog.Nodes.Add("Reset Password");

            //................Validate.........................
            if (TVUser.SelectedNode == null || TVUser.SelectedNode.Level == 0)
            {
                return;
            }
            string xUserID = TVUser.SelectedNode.Name;

            #region MBUsers xtUser Static class member

            MBUser xUser = new MBUser();
            if (!Users.xGetByID(xUserID, out xUser))
            {
                return;
            }
            #endregion


            if (MessageBox.Show("Are You Sure, You Want To Change Password For :  " + xUser.xName + " ? ","", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            try
            {
                xUser.xPassword = Users.xCreatePW();
                Users.xUpdatePassword(DBConnCQMaster, xUser.xID, xUser.xPassword, true);


                string sqlComText = "ALTER LOGIN " + LoginName("cq_" + xUser.xName) + " WITH PASSWORD = '" + SqlStr(xUser.xPassword) + "'";
                CQSQL.ExeNonQuery(DBConnSerMaster, sqlComText, false);

                System.Windows.Forms.Application.DoEvents();
                if (xSendEMail)
                {
                    Users.xSendMail(xUser, xNodeLog);
                }
                Users.xSendSMS(xUser, xNodeLog);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads all SQL-authentication login names, removes the current user's own cq_ login, and
        /// keeps only names longer than three characters that start with lowercase "cq_". For
        /// example, "cq_anna" is dropped, while "cq_" alone and "CQ_anna" are kept. Each drop has
        /// its own try, so one failure does not stop the rest.
        /// </summary>
        private static void DropAll(SqlConnection DBConnMaster, TreeNode xNodeLog)
        {
            try
            {
                SqlCommand SecCommand = new SqlCommand("Select * FROM sys.sql_logins", DBConnMaster);
                SecCommand.CommandType = System.Data.CommandType.Text;

                List<string> LstAllCQ = new List<string>();

                using (SqlDataReader oSourceReader = SecCommand.ExecuteReader())
                {
                    while (oSourceReader.Read())
                    {
                        LstAllCQ.Add(oSourceReader["name"].ToString());
                    }
                }


                LstAllCQ.RemoveAll(p => p == ("cq_" + GVar.ConnString.mUserName));

                LstAllCQ = LstAllCQ.FindAll(p => p.Length > 3 && p.Substring(0, 3) == "cq_");

                for (int i = 0; i < LstAllCQ.Count; i++)
                {
                    string sqlComText = "";
                    try
                    {
                        sqlComText = "DROP LOGIN " + LoginName(LstAllCQ[i]);
                        if (CQSQL.ExeNonQuery(DBConnMaster, sqlComText, false))
                        {
                            xNodeLog.Nodes.Add(LstAllCQ[i].ToString());
                            CQLog.xAddLine("Login Droped" + LstAllCQ[i].ToString());
                        }
                        else
                        {
                            CQLog.xAddLine("Error Login Droped : " + sqlComText);
                            xNodeLog.Nodes.Add("Error " + sqlComText);
                        }

                    }
                    catch (Exception ex)
                    {
                        CQLog.xAddLine("Error " + sqlComText);
                        xNodeLog.Nodes.Add("Error " + sqlComText);
                        xNodeLog.Nodes.Add(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error ");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Drops the login for one user name. A missing login or any other error is silently
        /// ignored.
        /// </summary>
        public static void DropSingle(SqlConnection DBConnMaster, string xUserName)
        {
            try
            {
                string sqlComText = "DROP LOGIN " + LoginName("cq_" + xUserName);
                CQSQL.ExeNonQuery(DBConnMaster, sqlComText, false);
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
