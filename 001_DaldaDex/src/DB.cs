/*
 * Builds and maintains SQL Server databases behind a WinForms admin screen: the MyBook database,
 * per-project databases, MyBook role membership, and backups and restores. Most methods open their
 * own connections from the shared `CQBClasses.GVar.ConnString` settings. Several of them write
 * `DBName` or `TimeOut` on those settings first, so the value in place when a connection is built
 * decides which database it targets. Progress and errors are reported as nodes added to a
 * `TreeView` or as message boxes. Failures are mostly caught and logged rather than thrown to the
 * caller.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    class DB
    {
        #region MyBook Admin

        /// <summary>
        /// xCheckServerName, Database, Tables, Users, TableRoles, Assign Roles in DB
        /// </summary>
        /// <param name="TVLog"></param>
        /// <param name="xSendEMail"></param>
        public static void CheckMyBook(TreeView TVLog, bool xSendEMail)
        {
            // The master connection is only used to check for or create the MyBook database. It is
            // closed before the MyBook connection opens, so at most one of the two is open at a
            // time.
            SqlConnection DBMasterConn = new SqlConnection(CQBClasses.GVar.ConnString.ServerMaster);
            SqlConnection DBMBConn = new SqlConnection(CQBClasses.GVar.ConnString.MB);
            // Clears any previous run's log tree; every step below hangs its results under this
            // single root node.
            TVLog.Nodes.Clear();
            TreeNode NodeRoot2 = TVLog.Nodes.Add("MyBook");

            try
            {
                CQLog.xStartNew("MyBook_" + DateTime.Now.ToString("yyyyMMddHHmmss_CQL"));
                DBMasterConn.Open();
                // Creating the database comes before everything else because every later step runs
                // against the MyBook connection. If creation fails, the method returns here and
                // the finally block still closes both connections and writes the log.
                if (TBStrs.CheckDBExists(DBMasterConn, CQBClasses.GVar.mDBName_MyBook) == false)
                {
                    //If no DB, create DB
                    if (TBStrs.CreateDB_MB(DBMasterConn, CQBClasses.GVar.Path.ServerDrive) == false)
                    {
                        NodeRoot2.Nodes.Add("Error Creating MyBook");
                        DBMasterConn.Close();
                        return;
                    }
                }
                DBMasterConn.Close();

                // Only the `xV2` value of each table definition is kept. The same name list drives
                // both table creation and trigger creation, so the two steps cover the same
                // tables.
                var TableNames = TBStrs.GetTables_MB().Select(p => p.xV2).ToList();

                // Tables must exist before triggers and procedures are created on them. Roles must
                // exist before users are assigned to them, so the order of the steps below
                // matters.
                DBMBConn.Open();
                //Create Tables if not Exist
                TBStrs.CheckAndCreateTables_MB(DBMBConn, TableNames, NodeRoot2);

                //If No Delete() in MyBook, Create Delete()
                TBStrs.CheckDelTriggers(DBMBConn, TableNames);

                //Create Procedures
                CQLog.xAddLine("Create Procedures");
                TreeNode NodeProc01 = NodeRoot2.Nodes.Add("Create Procedures");
                TBStrs.CreateProc_MBPlannerLogIns(DBMBConn, NodeProc01);
                TBStrs.CreateProc_CheckRelDate(DBMBConn, NodeProc01);
                TBStrs.CreateFun_GetMeetingMaxID12(DBMBConn, NodeProc01);
                TBStrs.CreateFun_GetMeetingMaxID9(DBMBConn, NodeProc01);
                TBStrs.CreateFun_GetMeetingAgendaMaxID15(DBMBConn, NodeProc01);
                TBStrs.CreateFun_GetMeetingMinutesMaxID15(DBMBConn, NodeProc01);
                TBStrs.CreateFun_GetMeetingSendMailMaxID18(DBMBConn, NodeProc01);
                TBStrs.CreateFun_GetMeetingTasksMaxID15(DBMBConn, NodeProc01);

                //Create Role 
                CQLog.xAddLine("Create Role MBADMIN");
                TreeNode NodeMBAdmin = NodeRoot2.Nodes.Add("Create Role MBADMIN");
                DBRoles.Create_Role_MBAdmin(DBMBConn, NodeMBAdmin);
                CQLog.xAddLine("Create Role MBREADER");
                TreeNode NodeMBReader = NodeRoot2.Nodes.Add("Create Role MBREADER");
                DBRoles.Create_Role_MBReader(DBMBConn, NodeMBReader);

                //Add User
                CQLog.xAddLine("Drop Users");
                // Users are dropped before being re-added, so membership is rebuilt from scratch
                // on each run rather than patched.
                TreeNode NodeDropUser = NodeRoot2.Nodes.Add("Drop Users");
                DBUsers.DropUser_MB(DBMBConn, NodeDropUser);
                CQLog.xAddLine("Add Users To MyBook");
                TreeNode NodeAddUser = NodeRoot2.Nodes.Add("Add Users To MyBook");
                DBUsers.AddUser_MB(DBMBConn, NodeAddUser);

                //Assign Role
                CQLog.xAddLine("Assign MyBook Role");
                TreeNode NodeAssignRoles = NodeRoot2.Nodes.Add("Assign MyBook Role");
                DBUsers.AssignRole_MB(DBMBConn, NodeAssignRoles);

                //Check PrjIDs To Enforce Non Negative
                MyBookSSs.CheckID3(DBMBConn);
                // Lets the form process pending messages so the tree nodes added above are painted
                // before the method returns.
                Application.DoEvents();

                return;
            }
            catch (Exception ex)
            {
                // Any failure in a step stops all later steps. The exception text is shown under
                // the root so the failing step can be matched to its last log node.
                CQLog.xAddLine("Error In MyBook");
                NodeRoot2.Nodes.Add("Error In MyBook");
                NodeRoot2.Nodes.Add(ex.Message);

            }
            finally
            {
                // Runs on every path, including the early return and the exception. Closing a
                // connection that is already closed does nothing, so closing both here is
                // harmless.
                DBMasterConn.Close();
                DBMBConn.Close();
                CQLog.xWriteToFile();
            }
        }

        #endregion

        #region Projects

        /// <summary>
        /// xCheckServerName, Database, Tables, Users, TableRoles, Assign Roles in DB
        /// </summary>
        /// <param name="xPrjName"></param>
        /// <param name="xNodeLog"></param>
        public static void CheckProject(string xPrjName, TreeNode xNodeLog)
        {
            // This connection is opened here and closed in the finally block on every path.
            SqlConnection DBMasterConn = new SqlConnection(CQBClasses.GVar.ConnString.ServerMaster);
            try
            {
                DBMasterConn.Open();

                // Stores the project name in the shared settings before anything else reads it.
                // `CheckDBSchema` later sets the same value again from the project record.
                CQBClasses.GVar.ConnString.DBName = xPrjName;
                CQLog.xStartNew("Check Project_" + DateTime.Now.ToString("yyyyMMddHHmmss_CQL"));

                // Check Database
                if (TBStrs.CheckDBExists(DBMasterConn, xPrjName) == true)
                {
                    CQLog.xAddLine("Database Exists " + xPrjName.ToUpper());
                    xNodeLog.Nodes.Add("Database Exists " + xPrjName.ToUpper());

                }
                else
                {
                    //If No DB, Create DB
                    TBStrs.CreateDB_Prj(DBMasterConn, xPrjName, xNodeLog);
                }

                DrareRel.MBProject MyModject = new DrareRel.MBProject();
                // The instance created on the line above is replaced by the `out` argument. If no
                // project with this name is found, the schema check is skipped silently and only
                // the existence message is logged.
                if (Projects.xGetByName(xPrjName, out MyModject) == true)
                {
                    CheckDBSchema(MyModject, xNodeLog);
                }
                return;
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Creating Projects");
                xNodeLog.Nodes.Add("Error Creating Projects").Nodes.Add(ex.Message);
            }
            finally
            {
                DBMasterConn.Close();
                DBMasterConn.Dispose();
                CQLog.xWriteToFile();
            }
        }

        /// <summary>
        /// Brings an existing project database up to the current schema, procedures, roles and
        /// users. Any exception is logged and returns false, and the connection is left open.
        /// </summary>
        public static bool CheckDBSchema(DrareRel.MBProject xPrj, TreeNode xNodeLog)
        {
            try
            {
                /*For Every Processes after DB creation, Probably ChkSchema Etc.*/
                CQBClasses.GVar.ConnString.DBName = xPrj.xName;
                // The project connection is built after `DBName` is set, so it targets this
                // project's database.
                SqlConnection DBPrjConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
                DBPrjConn.Open();

                // Create Tables if Not Exists
                TBStrs.CheckAndCreateTables_Prj(DBPrjConn, xNodeLog);
                TBStrs.DropCols_Prj(DBPrjConn, xNodeLog);

                //Create Procedures
                TBStrs.CreateProc_ULDocument(DBPrjConn, xNodeLog);
                TBStrs.CreateFun_GetLstDocFileNames(DBPrjConn, xNodeLog);
                TBStrs.CreateFun_GetDocMaxID12(DBPrjConn, xNodeLog);
                TBStrs.CreateProc_PlannerLogIns(DBPrjConn, xNodeLog);
                TBStrs.CreateProc_WebAPI(DBPrjConn, xNodeLog);

                TBStrs.CreateFun_DLLstDPRPhase(DBPrjConn, xNodeLog);
                // `RDCs` and `LabTests` check their own table columns here, after the core tables
                // exist. Their roles are checked after the predefined and user-defined roles.
                RDCs.CheckTbCols(DBPrjConn, xNodeLog);
                LabTests.CheckTbCols(DBPrjConn, xNodeLog);

                //UDFns
                DBFunctions.CreateSQLIndex(DBPrjConn, xNodeLog);
                DBFunctions.CreateSQLFunctions(DBPrjConn, xNodeLog);

                //Create Role
                DBRoles.Create_Role_PreDefined(DBPrjConn, xNodeLog);
                DBRoles.Create_Role_UserDefined(DBPrjConn, xNodeLog);
                RDCs.ChkRoles(DBPrjConn);
                LabTests.ChkRoles(DBPrjConn);

                //Drop User No In Project
                DBUsers.DropUser_Prj(DBPrjConn, xPrj.xID, xNodeLog);
                DBUsers.DropInvalidUser_Prj(DBPrjConn);
                //Add New User If Not Exist
                DBUsers.AddUser_Prj(DBPrjConn, xPrj.xID, xNodeLog);
                //Assign Role
                DBUsers.AssignRole_Prj(DBPrjConn, xPrj.xName, xNodeLog);

                //Update Legacy Data, Data that might cause Null Error.
                UpDateLegacyData(DBPrjConn, xNodeLog);

                DBPrjConn.Close();
                return true;
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Checking DB Schema " + ex.Message);
                xNodeLog.Nodes.Add("Error Checking DB Schema").Nodes.Add(ex.Message);
                return false;
            }
        }
        //LEGACY DATA
        public static bool UpDateLegacyData(SqlConnection DBPrjConn, TreeNode xNodeLog)
        {
            try
            {
                // Each statement replaces nulls, or specific stored codes, with fixed defaults.
                // Running the method again changes nothing further, because the rewritten rows no
                // longer match their WHERE clauses.
                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_MoApp_UserForm SET xUserType = 0 WHERE  xUserType is null", false);

                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjTask1 SET xApproval = 0 WHERE  xApproval is null", false);
                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjTask1 SET xAppRemark1 = '-' WHERE  xAppRemark1 is null", false);
                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjTask1 SET xAppRemark2 = '-' WHERE  xAppRemark2 is null", false);
                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjTask1 SET xAppRemark3 = '-' WHERE  xAppRemark3 is null", false);
                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjTask1 SET xSTId = '-' WHERE  xSTId = '-9999' ", false);

                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjTask1 SET xRefDPRId = 0 WHERE  xRefDPRId IS NULL", false);

                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjSTType SET xCode = '-' WHERE  xCode IS NULL", false);

                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_ResTransfer1 SET xTranResID = '-' WHERE  xTranResID IS NULL", false);

                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjDashBoardDef SET Formula = '-' WHERE  Formula IS NULL", false);

                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjMoPlan SET xPhLin = '102101' WHERE  xPhLin IS NULL", false);
                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjMoPlan SET xPhNonLin = '102102' WHERE  xPhNonLin IS NULL", false);
                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjMoPlan SET xPhIDC = '000000' WHERE  xPhIDC IS NULL", false);
                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjStripChartSetting SET xShowDesQty = 'false' WHERE  xShowDesQty IS NULL", false);
                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjStripChartSetting SET xPrefixDesQty = '' WHERE  xPrefixDesQty IS NULL", false);
                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjStripChartSetting SET xSuffixDesQty = '' WHERE  xSuffixDesQty IS NULL", false);

                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjProcessor SET xRefCode1 = '-' WHERE  xRefCode1 IS NULL", false);
                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjProcessor SET xRefCode2 = '-' WHERE  xRefCode2 IS NULL", false);

                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjPhase SET xPlanMonth = '000000' WHERE  xPlanMonth IS NULL", false);

                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjMoPlanWFItem1 SET xItemMajor = 'false' WHERE  xItemMajor IS NULL", false);

                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjReportDef SET xMonth = '-' WHERE  xMonth IS NULL", false);

                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjReportDef SET xID = '102' WHERE xID = '171'", false);
                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjReportDef SET xID = '102101' WHERE xID = '171101'", false);

                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjDashBoardDef SET TopLeft = '-' WHERE  TopLeft IS NULL", false);
                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjDashBoardDef SET BotRight = '-' WHERE  BotRight IS NULL", false);

                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjLocation SET xWFID3 = '101' WHERE  xWFID3 IS NULL", false);

                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjPhaseDetail SET xSeqNo = 0 WHERE  xSeqNo IS NULL", false);

                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjPhDEFormDef SET xShowItemGrp = 0 WHERE  xShowItemGrp IS NULL", false);

                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjTask1 SET xRFIRemark = '-' WHERE  xRFIRemark IS NULL", false);
                // Covers the columns `V10` through `V20` inclusive, eleven in all. For i = 10 it
                // builds "UPDATE dbo.PTM_PrjTask1 SET V10 = '-' WHERE  V10 IS NULL".
                for (int i = 10; i <= 20; i++)
                {
                    string cStr = "UPDATE dbo.PTM_PrjTask1 SET V" + i.ToString() + " = '-' WHERE  V" + i.ToString() + " IS NULL";
                    CQSQL.ExeNonQuery(DBPrjConn, cStr, false);
                }
                // Uses the row's own `xName` as the missing description instead of a constant.
                CQSQL.ExeNonQuery(DBPrjConn, "UPDATE dbo.PTM_PrjPhaseDetail SET xDesc = xName WHERE  xDesc IS NULL", false);
                return true;
            }
            catch
            {
                // The first statement that throws ends the run, so the statements after it are not
                // applied. The caller only sees false, with no message.
                return false;
            }
        }
        #endregion

        #region Properties

        //Get DB Names
        public static List<string> GetDBNames(SqlConnection DBConn)
        {
            List<string> xLst = new List<string>();
            try
            {
                // Names are returned in upper case so callers can compare them with upper-cased
                // node text and match regardless of case.
                using (SqlCommand Command = new SqlCommand("SELECT name from sys.databases", DBConn))
                using (var reader = Command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string cPN = reader[0].ToString();
                        xLst.Add(cPN.ToUpper());
                    }
                }
            }
            catch (System.Exception ex)
            {
                // On error, the user sees the message and the method returns whatever names were
                // read before the failure.
                MessageBox.Show(ex.Message);
            }
            return xLst;
        }

        #endregion

        #region Users Roles

        /// <summary>
        /// Bracket-quotes an identifier and doubles any `]` inside it, so "a]b" becomes "[a]]b]"
        /// and the name cannot end the quoting early. A null value is treated as empty.
        /// </summary>
        private static string QuoteName(string xName)
        {
            return "[" + (xName ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Single-quotes a string literal and doubles embedded quotes, so "it's" becomes "'it''s'".
        /// </summary>
        private static string QuoteLiteral(string xValue)
        {
            return "'" + (xValue ?? "").Replace("'", "''") + "'";
        }

        //No Module
        public static void DeleteMBAdmin(TreeView TVMBUsers)
        {
            SqlConnection DBCQMasterConn = new SqlConnection(CQBClasses.GVar.ConnString.CQMaster);
            SqlConnection DBMBConn = new SqlConnection(CQBClasses.GVar.ConnString.MB);

            try
            {
                DBCQMasterConn.Open();
                DBMBConn.Open();
                // Walks two levels only: group nodes and their user nodes. A checked group applies
                // to all of its users, whether or not each user node is checked.
                foreach (TreeNode NodeRoot1 in TVMBUsers.Nodes)
                {
                    foreach (TreeNode NodeRoot6 in NodeRoot1.Nodes)
                    {
                        if (NodeRoot1.Checked || NodeRoot6.Checked)
                        {
                            // The stored role record is keyed by the node's `Name`, while the
                            // database user is "cq_" plus the node's `Text`. Both must follow this
                            // convention for the two changes to affect the same person.
                            string cUserID = NodeRoot6.Name;
                            //Delete Role PermanentByUserID
                            AssignMBRoles.xDeleteByUserID(DBCQMasterConn, cUserID);
                            // Moves the user from MBADMIN to MBREADER, so a demoted user keeps
                            // read access rather than losing all access.
                            string cStr = "ALTER ROLE MBADMIN DROP MEMBER " + QuoteName("cq_" + NodeRoot6.Text);
                            CQSQL.ExeNonQuery(DBMBConn, cStr, false);
                            cStr = "ALTER ROLE MBREADER ADD MEMBER " + QuoteName("cq_" + NodeRoot6.Text);
                            CQSQL.ExeNonQuery(DBMBConn, cStr, false);
                        }
                    }
                }

                //Down Load Role AssignMBRoles Highlight Node
                AssignMBRoles.DownLoad(DBCQMasterConn, false);
                AssignMBRoles.xHighliteUserRole(TVMBUsers);
            }
            catch (System.Exception ex)
            {
                // An exception stops the loop, so users after the failing one are left unchanged
                // until the next run.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBCQMasterConn.Close();
                DBMBConn.Close();
            }
            return;
        }
        //Module
        public static void AssignRoleMBAdmin(TreeView TVMBUsers)
        {
            SqlConnection DBCQMasterConn = new SqlConnection(CQBClasses.GVar.ConnString.CQMaster);
            SqlConnection DBMBConn = new SqlConnection(CQBClasses.GVar.ConnString.MB);

            try
            {
                DBCQMasterConn.Open();
                DBMBConn.Open();
                foreach (TreeNode NodeRoot1 in TVMBUsers.Nodes)
                {
                    foreach (TreeNode NodeRoot6 in NodeRoot1.Nodes)
                    {
                        //-Either Module Node or Checked
                        if (NodeRoot1.Checked || NodeRoot6.Checked)
                        {
                            AssignRoleMBAdmin(DBCQMasterConn, DBMBConn, NodeRoot6);
                        }
                    }
                }

                //Down Load Role AssignMBRoles Highlight Node
                AssignMBRoles.DownLoad(DBCQMasterConn, false);
                AssignMBRoles.xHighliteUserRole(TVMBUsers);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBCQMasterConn.Close();
                DBMBConn.Close();
            }
            return;
        }

        /// <summary>
        /// Promotes one user. Exceptions are swallowed here so that a failure for one node lets the
        /// caller's loop continue with the next.
        /// </summary>
        public static void AssignRoleMBAdmin(SqlConnection DBCQMasterConn, SqlConnection DBMBConn, TreeNode xNode6)
        {
            try
            {
                string cUserID = xNode6.Name;
                //Save Role
                AssignMBRoles.xSaveSingle(DBCQMasterConn, cUserID, "100100"); //MyBook Admin
                //Drop READER
                string cStr = "ALTER ROLE MBREADER DROP MEMBER " + QuoteName("cq_" + xNode6.Text);
                CQSQL.ExeNonQuery(DBMBConn, cStr, false);
                //ADD
                cStr = "ALTER ROLE MBADMIN ADD MEMBER " + QuoteName("cq_" + xNode6.Text);
                CQSQL.ExeNonQuery(DBMBConn, cStr, false);
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region Back Up, Restore and Refresh
        //TreeViewName DBPrj
        public static void xHighlightDB(TreeView TV)
        {
            SqlConnection DBMasterConn = new SqlConnection(CQBClasses.GVar.ConnString.ServerMaster);

            try
            {
                // `BeginUpdate` suppresses repainting while colours change. The finally block
                // always pairs it with `EndUpdate`, including on the early return and after an
                // exception.
                TV.BeginUpdate();
                DBMasterConn.Open();
                List<string> xLst = GetDBNames(DBMasterConn);
                foreach (TreeNode NodeRoot2 in TV.Nodes)
                {
                    foreach (TreeNode NodeRoot4 in NodeRoot2.Nodes)
                    {
                        // Project database names are read from second-level node text. Black marks
                        // an existing database and red marks a missing one.
                        string cDBName = NodeRoot4.Text.Trim().ToUpper();
                        bool b = xLst.Contains(cDBName);
                        if (b == true)
                        {
                            NodeRoot4.ForeColor = System.Drawing.Color.Black; ;
                        }
                        else
                        {
                            NodeRoot4.ForeColor = System.Drawing.Color.Red;
                        }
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
                DBMasterConn.Close();
            }
        }

        public static void xHighlightDemoDB(TreeView TV)
        {
            SqlConnection DBMasterConn = new SqlConnection(CQBClasses.GVar.ConnString.ServerMaster);

            try
            {
                TV.BeginUpdate();
                DBMasterConn.Open();
                List<string> xLst = GetDBNames(DBMasterConn);
                foreach (TreeNode NodeRoot2 in TV.Nodes)
                {
                    foreach (TreeNode NodeRoot3 in NodeRoot2.Nodes)
                    {
                        // Demo nodes have four leading characters that are not part of the
                        // database name and are cut off first. Text shorter than four characters
                        // throws, which ends the loop through the catch and leaves later nodes
                        // uncoloured.
                        string cDBName = NodeRoot3.Text.Trim().Substring(4).ToUpper();
                        bool b = xLst.Contains(cDBName);
                        if (b == true)
                        {
                            NodeRoot3.ForeColor = System.Drawing.Color.Black; ;
                        }
                        else
                        {
                            NodeRoot3.ForeColor = System.Drawing.Color.Red;
                        }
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
                DBMasterConn.Close();
            }
        }

        public static void Restore(string xPrjName, TreeView TVBUFiles, ComboBox cmbBURestDrive)
        {
            // The timeout is raised before the connection is created and restored to "30" in
            // finally on every path. Any connection built while this method runs uses the longer
            // value.
            CQBClasses.GVar.ConnString.TimeOut = "100";
            SqlConnection DBMasterConn = new SqlConnection(CQBClasses.GVar.ConnString.ServerMaster);
            try
            {
                DBMasterConn.Open();

                // With no file selected the method returns without restoring; the finally block
                // still resets the timeout and closes the connection.
                if (TVBUFiles.SelectedNode == null) { return; }
                string cFileNameOnly = TVBUFiles.SelectedNode.Name;
                // No separator is added between the drive text and "BackUp", so the drive must end
                // with a backslash. For example, "D:\" and file "P1.bak" give "D:\BackUp\P1.bak".
                string cFileNameWiPath = cmbBURestDrive.Text.Trim() + "BackUp" + "\\" + cFileNameOnly;

                SqlCommand cmd = new SqlCommand("RESTORE DATABASE " + QuoteName(xPrjName.ToUpper()) + " FROM DISK= " + QuoteLiteral(cFileNameWiPath) + " ", DBMasterConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                return;
            }
            catch (System.Exception ex)
            {
                // Only when the exception's HResult equals this value does the user get the
                // instruction to delete the database before restoring. Any other error is shown as
                // its code and message.
                if (ex.HResult == -2146232060)
                {
                    MessageBox.Show("Using SQL Management Studio, Delete the Data Base, DO NOT Delete the Project in Admin, Then Restore this Back-Up File");
                }
                else
                {
                    MessageBox.Show(ex.HResult.ToString() + " : " + ex.Message);
                }
            }
            finally
            {
                CQBClasses.GVar.ConnString.TimeOut = "30";
                DBMasterConn.Close();
            }
        }
        public static void BackUp(string xPrjName, TreeView TVBUFiles, ComboBox cmbBURestDrive)
        {
            // The connection uses whatever `DBName` the shared settings currently hold. This
            // method does not set it, unlike `BackUpSingle`.
            SqlConnection DBPrjConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                DBPrjConn.Open();
                string filePath = cmbBURestDrive.Text.Trim() + "BackUp";
                // The file is named project_yyyyMMddHHmmss.bak with a seconds-level timestamp, so
                // backups of one project never overwrite each other unless they are taken within
                // the same second.
                filePath = filePath + "\\" + xPrjName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";

                string cStrBackUp = "BACKUP DATABASE " + QuoteName(xPrjName.ToUpper()) + " TO DISK = " + QuoteLiteral(filePath);
                CQSQL.ExeNonQuery(DBPrjConn, cStrBackUp, true);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Runs after the catch on both paths, so the connection is closed whether or not the
            // backup succeeded.
            DBPrjConn.Close();
        }

        public static List<string> BackUp(TreeView TVPrj, TreeView TVBUFiles, ComboBox cmbBURestDrive)
        {
            List<string> xLst = new List<string>();
            try
            {
                string filePath = cmbBURestDrive.Text.Trim() + "BackUp";
                bool checker = false;
                foreach (TreeNode NodeRoot2 in TVPrj.Nodes)
                {
                    foreach (TreeNode NodeRoot3 in NodeRoot2.Nodes)
                    {
                        // A checked group backs up every project under it. Each project adds one
                        // line to the returned list: either the saved path or the error text.
                        if (NodeRoot2.Checked || NodeRoot3.Checked == true)
                        {
                            xLst.Add(BackUpSingle(filePath, NodeRoot3.Text.Trim()));
                            checker = true;
                        }
                    }
                }
                if (checker == false)
                {
                    // Shown only when no project was selected; an empty list is returned in that
                    // case.
                    MessageBox.Show("Plese Check Select a Project or Group.");
                }
                return xLst;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                xLst.Add(ex.Message);
                return xLst;
            }
        }

        /// <summary>
        /// Sets the shared `DBName` before building the connection, so it connects to the project
        /// being backed up. The setting is left pointing at this project afterwards.
        /// </summary>
        public static string BackUpSingle(string xPath, string xPrjName)
        {
            CQBClasses.GVar.ConnString.DBName = xPrjName;
            SqlConnection DBPrjConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                DBPrjConn.Open();

                xPath = xPath + "\\" + xPrjName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";

                SqlCommand myCommand2 = new SqlCommand("BACKUP DATABASE " + QuoteName(xPrjName.ToUpper()) + " TO DISK = " + QuoteLiteral(xPath), DBPrjConn);
                myCommand2.CommandType = System.Data.CommandType.Text;
                myCommand2.ExecuteNonQuery();
                myCommand2.Dispose();
                return "Back Up Saved to Server : " + xPath;
            }
            catch (System.Exception ex)
            {
                // Failures are returned as text instead of thrown, so one failed project does not
                // stop a batch backup.
                return ex.Message;
            }
            finally
            {
                DBPrjConn.Close();
            }
        }
        #endregion

        #region Validate Connections
        /// <summary>
        /// Upper-cases the name, then keeps only A–Z, 0–9, `_`, `@`, `$` and `#`. For example,
        /// "my-db 1" becomes "MYDB1" and the method returns true. Accented letters are dropped
        /// because only the ASCII range is kept.
        /// </summary>
        public static bool ReviseDBName(ref string xDBName)
        {
            try
            {
                xDBName = xDBName.ToUpper();
                string temp = "";
                foreach (char n in xDBName)
                {
                    if ((n >= 'A' && n <= 'Z') || (n >= '0' && n <= '9') || n == '_' || n == '@' || n == '$' || n == '#')
                        temp += n;
                }
                xDBName = temp;
                // A name with no allowed characters becomes empty and returns false. A null name
                // throws on `ToUpper` and also returns false through the catch.
                if (xDBName.Length == 0)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
