/*
 * Keeps a fixed in-memory catalogue of role ids and names, shows it as a two-level tree, and
 * rebuilds SQL Server database roles with their grants over a caller-supplied connection. DownLoad
 * fills the static list that xPopTV, xGetNameFromID, xGetList6All, xGetList and
 * Create_Role_UserDefined read, so it has to run before any of them. The named Create_Role_
 * methods first call Drop_RoleAndMembers to remove the role and its members, then issue CREATE
 * ROLE and a series of GRANT statements. Results are written as child nodes of the log TreeNode
 * passed in, and exceptions are caught and logged rather than thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Data.SqlClient;
using CQBClasses;
using System.Windows.Forms;
using System.Windows;

namespace DaldaDex
{
    public class DBRoles    
    {
        public static bool mDataDL = false;
        /// <summary>
        /// Shared catalogue read by every lookup method. A three-character id is a group; a
        /// six-character id is a role whose first three characters name its group, e.g. "101131"
        /// belongs under "101".
        /// </summary>
        private static List<MBRole> mLst = new List<MBRole>();
        /// <summary>
        /// Rebuilds the catalogue from the fixed entries below, not from the database. Clearing
        /// first keeps repeated calls from adding duplicate entries.
        /// </summary>
        public static void DownLoad()
        {
            try
            {
                mLst.Clear();

                mLst.Add(new MBRole("101", "PreDefined"));
                mLst.Add(new MBRole("101101", "PLANNER"));
                mLst.Add(new MBRole("101111", "SITESTAFF"));
                mLst.Add(new MBRole("101131", "DWGManager"));
                mLst.Add(new MBRole("101181", "db_owner"));
                mLst.Add(new MBRole("101182", "db_accessadmin"));
                mLst.Add(new MBRole("101183", "db_securityadmin"));
                mLst.Add(new MBRole("101184", "db_ddladmin"));
                mLst.Add(new MBRole("101185", "db_backupoperator"));
                mLst.Add(new MBRole("101186", "db_datareader"));
                mLst.Add(new MBRole("101187", "db_datawriter"));
                mLst.Add(new MBRole("101190", "public"));

            }
            catch { }
        }
        /// <summary>
        /// Replaces the tree's nodes with one top-level node per group and one child per role in
        /// that group, both sorted by id. Each node's key is the id and its text is the name. Ids
        /// of any other length are not shown. BeginUpdate is paired with EndUpdate in finally, so
        /// drawing resumes even when the loop throws.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                List<MBRole> xLst3;
                int i;
                List<MBRole> xLst6;
                TreeNode xNode3, xNode6;
                TV.BeginUpdate();
                TV.Nodes.Clear();
                // With the entries DownLoad adds, only "101" has three characters, so the tree
                // gets one root, "PreDefined", with eleven children.
                xLst3 = mLst.FindAll(r => { return r.xID.Length == 3; }).OrderBy(r => r.xID).ToList();

                for (i = 0; i < xLst3.Count; i++)
                {
                    xNode3 = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    // The && checks the length first, so Substring(0, 3) only runs on
                    // six-character ids. The lambda reads the loop variable i, which is safe
                    // because FindAll runs at once, inside the same iteration.
                    xLst6 = mLst.FindAll(r => { return r.xID.Length == 6 && r.xID.Substring(0, 3) == xLst3[i].xID; }).OrderBy(r => r.xID).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        xNode6 = xNode3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                    }
                }
            }
            catch { }
            finally { TV.EndUpdate(); }
        }
        /// <summary>
        /// Looks up an exact, case-sensitive id match. It returns false and leaves xName as "-"
        /// when the id is not in the catalogue or the lookup throws.
        /// </summary>
        public static bool xGetNameFromID(string xID, out string xName)
        {
            xName = "-";
            try
            {
                MBRole yClass = mLst.Find(p => { return p.xID == xID; });
                if (yClass == null)
                { return false; }
                xName = yClass.xName;
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Returns a new list holding only the six-character roles. When xRemoveSysRoles is true,
        /// it also drops every name starting with "db_" and the name "public". With the DownLoad
        /// entries, that leaves PLANNER, SITESTAFF and DWGManager. A name shorter than three
        /// characters makes Substring throw, and the catch then returns an empty list.
        /// </summary>
        public static List<MBRole> xGetList6All(bool xRemoveSysRoles)
        {
            try
            {
                List<MBRole> xLst = mLst.FindAll(new Predicate<MBRole>(p => { return p.xID.Length == 6; })).ToList();

                if (xRemoveSysRoles)
                {
                    xLst.RemoveAll(new Predicate<MBRole>(p => p.xName.Substring(0, 3) == "db_"));
                    xLst.RemoveAll(new Predicate<MBRole>(p => p.xName == "public"));
                }
                return xLst;
            }
            catch { return new List<MBRole>(); }
        }
        /// <summary>
        /// Returns a new list over the same MBRole objects. Callers can add or remove items without
        /// changing the catalogue, but edits to an item are seen by everyone.
        /// </summary>
        public static List<MBRole> xGetList()
        {

            try
            {
                return mLst.ToList();
            }
            catch { return new List<MBRole>(); }
        }

        /// <summary>
        /// Removes every member from the role and then drops the role. SQL Server refuses to drop a
        /// role that still has members, so the order matters. Member names are read into a list and
        /// the reader is closed before any ALTER runs, because the same connection is reused by
        /// ExeNonQuery. If the role does not exist, the query returns no rows and only the DROP is
        /// attempted. Any failure it reports is logged, never thrown.
        /// </summary>
        public static void Drop_RoleAndMembers(SqlConnection DBConn, string xRole, TreeNode xNodeLog)
        {
            String Sql = "";
            try
            {
                SqlCommand SqlC;
                SqlDataReader mSQLDR;
                List<string> mMembers = new List<string>();
                SqlC = new SqlCommand(" SELECT members.[name] FROM sys.database_role_members AS rolemembers  JOIN sys.database_principals AS roles   ON roles.[principal_id] = rolemembers.[role_principal_id]  JOIN sys.database_principals AS members    ON members.[principal_id] = rolemembers.[member_principal_id]  WHERE roles.[name]= @RoleName", DBConn);
                SqlC.CommandType = CommandType.Text;
                // A null role name is sent as an empty string, which matches no role, so no
                // members are read.
                SqlC.Parameters.AddWithValue("@RoleName", xRole ?? "");
                using (mSQLDR = SqlC.ExecuteReader())
                {
                    while (mSQLDR.Read())
                    {
                        mMembers.Add(mSQLDR["name"].ToString());
                    }
                }
                foreach (string xMember in mMembers)
                {
                    // Each member name is bracket-quoted, with any "]" doubled so it stays inside
                    // the brackets. The role name is inserted as given.
                    Sql = "ALTER ROLE " + xRole + " DROP MEMBER [" + xMember.Replace("]", "]]") + "]";
                    if (!CQSQL.ExeNonQuery(DBConn, Sql, false)) { xNodeLog.Nodes.Add("Error : " + Sql); }
                }

                Sql = "DROP ROLE " + xRole;
                if (!CQSQL.ExeNonQuery(DBConn, Sql, false)) { xNodeLog.Nodes.Add("Error " + Sql); }
            }
            catch (Exception ex)
            {
                // Sql holds the last statement attempted, so the log shows which step the
                // exception interrupted.
                xNodeLog.Nodes.Add("Error " + Sql);
                xNodeLog.Nodes.Add("Error " + ex.Message);
            }
        }
        /// <summary>
        /// Recreates ROLE_CQGUEST with SELECT on the project tables and EXECUTE on xGetRelDate. The
        /// return values of ExeNonQuery are not checked here, so the OK line is written even if
        /// some grants fail. Only an exception produces the ERROR lines.
        /// </summary>
        public static void Create_Role_CQGUEST(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                Drop_RoleAndMembers(DBConn, "ROLE_CQGUEST", xNodeLog);
                String Sql = "CREATE ROLE ROLE_CQGUEST";
                CQSQL.ExeNonQuery(DBConn, Sql, false);
                // Keeps the project tables whose xV1 does not start with "701" or "999" and takes
                // xV2 as the table name. An xV1 shorter than three characters throws, which skips
                // every grant after it and logs an error.
                List<string> xLstNames = TBStrs.GetTables_Prj().FindAll(p => { return p.xV1.Substring(0, 3) != "701" && p.xV1.Substring(0, 3) != "999"; }).Select(p => p.xV2).ToList();
                foreach (string xTBName in xLstNames)
                {
                    Sql = "GRANT SELECT ON " + xTBName + " TO ROLE_CQGUEST";
                    CQSQL.ExeNonQuery(DBConn, Sql, false);
                }


                Sql = "GRANT EXECUTE ON xGetRelDate TO ROLE_CQGUEST";
                CQSQL.ExeNonQuery(DBConn, Sql, false);

                xNodeLog.Nodes.Add("OK : Role Created ROLE_CQGUEST");
            }
            catch (Exception Ex)
            {
                xNodeLog.Nodes.Add("ERROR : CREATE ROLE ROLE_CQGUEST");
                xNodeLog.Nodes.Add(Ex.Message);
            }
        }
        /// <summary>
        /// Recreates SITESTAFF with the same SELECT set as ROLE_CQGUEST, plus full rights on the
        /// four tables listed after the loop. As in the other Create_Role_ methods, grant results
        /// are not checked.
        /// </summary>
        public static void Create_Role_SITESTAFF(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                Drop_RoleAndMembers(DBConn, "SITESTAFF", xNodeLog);
                String Sql = "CREATE ROLE SITESTAFF";
                CQSQL.ExeNonQuery(DBConn, Sql, false);
                List<string> xLstNames = TBStrs.GetTables_Prj().FindAll(p => { return p.xV1.Substring(0, 3) != "701" && p.xV1.Substring(0, 3) != "999"; }).Select(p => p.xV2).ToList();
                foreach (string xTBName in xLstNames)
                {
                    Sql = "GRANT SELECT ON " + xTBName + " TO SITESTAFF";
                    CQSQL.ExeNonQuery(DBConn, Sql, false);
                }
                Sql = "GRANT ALL ON PTM_PrjTask1 TO SITESTAFF";
                CQSQL.ExeNonQuery(DBConn, Sql, false);
                Sql = "GRANT ALL ON PTM_PrjWorkComplete1 TO SITESTAFF";
                CQSQL.ExeNonQuery(DBConn, Sql, false);
                Sql = "GRANT ALL ON PTM_ResTransfer1 TO SITESTAFF";
                CQSQL.ExeNonQuery(DBConn, Sql, false);
                Sql = "GRANT ALL ON PTM_Loading TO SITESTAFF";
                CQSQL.ExeNonQuery(DBConn, Sql, false);

                xNodeLog.Nodes.Add("OK Role Created SITESTAFF");
            }
            catch (Exception Ex)
            {
                xNodeLog.Nodes.Add("ERROR CREATE ROLE SITESTAFF");
                xNodeLog.Nodes.Add(Ex.Message);
            }
        }
        /// <summary>
        /// Recreates PLANNER. It gets full rights on every project table and its xDel_ companion,
        /// SELECT on the tables of group "3", and EXECUTE on each procedure in TBStrs.mLstProcNames
        /// and on the login and date routines.
        /// </summary>
        public static void Create_Role_PLANNER(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                Drop_RoleAndMembers(DBConn, "PLANNER", xNodeLog);
                List<string> xLstNames;
                String Sql;
                Sql = "CREATE ROLE PLANNER";
                // CREATE ROLE runs through a plain SqlCommand rather than ExeNonQuery. If it
                // fails, the exception goes to the catch and no grants are attempted.
                new SqlCommand(Sql, DBConn).ExecuteNonQuery();
                xLstNames = TBStrs.GetTables_Prj().Select(p => p.xV2).ToList();
                foreach (string xTBName in xLstNames)
                {
                    Sql = "GRANT ALL ON " + xTBName + " TO PLANNER";
                    CQSQL.ExeNonQuery(DBConn, Sql, false);
                }
                // Grants the same rights on the companion table named "xDel_" plus the table name,
                // one per project table.
                foreach (string xTBName in xLstNames)
                {
                    Sql = "GRANT ALL ON xDel_" + xTBName + " TO PLANNER";
                    CQSQL.ExeNonQuery(DBConn, Sql, false);
                }
                // The tables of group "3" get SELECT here, while DWGManager gets full rights on
                // the same set.
                List<V1V2V3> xLst3 = TBStrs.GetTables(new List<string>() { "3" });
                xLstNames = xLst3.Select(p => p.xV2).ToList();
                foreach (string xTBName in xLstNames)
                {
                    Sql = "GRANT SELECT ON " + xTBName + " TO PLANNER";
                    CQSQL.ExeNonQuery(DBConn, Sql, false);
                }

                foreach (string xPName in TBStrs.mLstProcNames)
                {
                    Sql = "GRANT EXECUTE ON " + xPName + " TO PLANNER";
                    CQSQL.ExeNonQuery(DBConn, Sql, false);
                }

                Sql = "GRANT EXECUTE ON xLogIN TO PLANNER";
                CQSQL.ExeNonQuery(DBConn, Sql, false);
                Sql = "GRANT EXECUTE ON xSuperseedLogIn TO PLANNER";
                CQSQL.ExeNonQuery(DBConn, Sql, false);
                Sql = "GRANT EXECUTE ON xLogOut TO PLANNER";
                CQSQL.ExeNonQuery(DBConn, Sql, false);
                Sql = "GRANT EXECUTE ON xLogInIsAlive TO PLANNER";
                CQSQL.ExeNonQuery(DBConn, Sql, false);
                Sql = "GRANT EXECUTE ON xGetRelDate TO PLANNER";
                CQSQL.ExeNonQuery(DBConn, Sql, false);

                xNodeLog.Nodes.Add("OK Role Created PLANNER");
            }
            catch (Exception Ex)
            {
                xNodeLog.Nodes.Add("ERROR CREATE ROLE PLANNER");
                xNodeLog.Nodes.Add(Ex.Message);
            }
        }
        /// <summary>
        /// Recreates DWGManager. It gets full rights on the group "3" tables, SELECT on five
        /// project tables, and full rights on ULDocument and three named routines.
        /// </summary>
        public static void Create_Role_DWGManager(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                Drop_RoleAndMembers(DBConn, "DWGManager", xNodeLog);
                String Sql = "CREATE ROLE DWGManager";
                CQSQL.ExeNonQuery(DBConn, Sql, false);

                List<V1V2V3> xLst3 = TBStrs.GetTables(new List<string>() { "3" });
                List<string> xLstNames = xLst3.Select(p => p.xV2).ToList();
                foreach (string xTBName in xLstNames)
                {
                    Sql = "GRANT ALL ON " + xTBName + " TO DWGManager";
                    CQSQL.ExeNonQuery(DBConn, Sql, false);
                }

                Sql = "GRANT SELECT  ON PTM_PrjBaseCH1 TO DWGManager";
                CQSQL.ExeNonQuery(DBConn, Sql, false);
                Sql = "GRANT SELECT  ON PTM_PrjKM1 TO DWGManager";
                CQSQL.ExeNonQuery(DBConn, Sql, false);
                Sql = "GRANT SELECT  ON PTM_PrjStructure1 TO DWGManager";
                CQSQL.ExeNonQuery(DBConn, Sql, false);
                Sql = "GRANT SELECT  ON PTM_PrjSTType TO DWGManager";
                CQSQL.ExeNonQuery(DBConn, Sql, false);
                Sql = "GRANT SELECT  ON PTM_PrjProcessor TO DWGManager";
                CQSQL.ExeNonQuery(DBConn, Sql, false);

                Sql = "GRANT ALL ON  ULDocument TO DWGManager";
                CQSQL.ExeNonQuery(DBConn, Sql, false);

                Sql = "GRANT ALL ON  xGetLstDocFileNamesForID6or9 TO DWGManager";
                CQSQL.ExeNonQuery(DBConn, Sql, false);

                Sql = "GRANT ALL ON  xGetDocMaxID12 TO DWGManager";
                CQSQL.ExeNonQuery(DBConn, Sql, false);

                Sql = "GRANT ALL ON  xGetRelDate TO DWGManager";
                CQSQL.ExeNonQuery(DBConn, Sql, false);

                xNodeLog.Nodes.Add("OK Role Created DWGManager");
            }
            catch (Exception Ex)
            {
                xNodeLog.Nodes.Add("ERROR CREATE ROLE DWGManager");
                xNodeLog.Nodes.Add(Ex.Message);
            }
        }
        /// <summary>
        /// Recreates MBADMIN on the connection passed in, using the table list from GetTables_MB
        /// rather than the project tables. It gets full rights on each of those tables and its
        /// xDel_ companion, EXECUTE on the login and date routines, and full rights on the meeting
        /// id routines.
        /// </summary>
        public static void Create_Role_MBAdmin(SqlConnection DBMBConn, TreeNode xNodeLog)
        {
            try
            {
                Drop_RoleAndMembers(DBMBConn, "MBADMIN", xNodeLog);
                String Sql = "CREATE ROLE MBADMIN";
                CQSQL.ExeNonQuery(DBMBConn, Sql, false);

                List<string> xLstNames = TBStrs.GetTables_MB().Select(p => p.xV2).ToList();
                foreach (string xTBName in xLstNames)
                {
                    Sql = "GRANT ALL ON " + xTBName + " TO MBADMIN";
                    CQSQL.ExeNonQuery(DBMBConn, Sql, false);
                }
                foreach (string xTBName in xLstNames)
                {
                    Sql = "GRANT ALL ON xDel_" + xTBName + " TO MBADMIN";
                    CQSQL.ExeNonQuery(DBMBConn, Sql, false);
                }
                Sql = "GRANT EXECUTE ON xLogIN TO MBADMIN";
                CQSQL.ExeNonQuery(DBMBConn, Sql, false);
                Sql = "GRANT EXECUTE ON xSuperseedLogIn TO MBADMIN";
                CQSQL.ExeNonQuery(DBMBConn, Sql, false);
                Sql = "GRANT EXECUTE ON xLogOut TO MBADMIN";
                CQSQL.ExeNonQuery(DBMBConn, Sql, false);
                Sql = "GRANT EXECUTE ON xLogInIsAlive TO MBADMIN";
                CQSQL.ExeNonQuery(DBMBConn, Sql, false);
                Sql = "GRANT EXECUTE ON xGetRelDate TO MBADMIN";
                CQSQL.ExeNonQuery(DBMBConn, Sql, false);
                Sql = "GRANT ALL ON  GetMeetingMaxID12 TO MBADMIN";
                CQSQL.ExeNonQuery(DBMBConn, Sql, false);
                Sql = "GRANT ALL ON  GetMeetingMaxID9 TO MBADMIN";
                CQSQL.ExeNonQuery(DBMBConn, Sql, false);
                Sql = "GRANT ALL ON  GetMeetingAgendaMaxID15 TO MBADMIN";
                CQSQL.ExeNonQuery(DBMBConn, Sql, false);
                Sql = "GRANT ALL ON  GetMeetingMinutesMaxID15 TO MBADMIN";
                CQSQL.ExeNonQuery(DBMBConn, Sql, false);
                Sql = "GRANT ALL ON  GetMeetingSendMailMaxID18 TO MBADMIN";
                CQSQL.ExeNonQuery(DBMBConn, Sql, false);
                Sql = "GRANT ALL ON  GetMeetingTasksMaxID15 TO MBADMIN";
                CQSQL.ExeNonQuery(DBMBConn, Sql, false);
                xNodeLog.Nodes.Add("OK CREATE ROLE MBADMIN");
            }
            catch (Exception Ex)
            {
                xNodeLog.Nodes.Add("Error CREATE ROLE MBADMIN");
                xNodeLog.Nodes.Add(Ex.Message);
            }
        }
        /// <summary>
        /// Recreates MBREADER. It gets SELECT on each GetTables_MB table and its xDel_ companion,
        /// UPDATE on the assignment tables, and full rights on the assignment remark tables.
        /// </summary>
        public static void Create_Role_MBReader(SqlConnection DBMBConn, TreeNode xNodeLog)
        {
            try
            {
                Drop_RoleAndMembers(DBMBConn, "MBREADER", xNodeLog);
                String Sql = "CREATE ROLE MBREADER";
                CQSQL.ExeNonQuery(DBMBConn, Sql, false);

                List<string> xLstNames = TBStrs.GetTables_MB().Select(p => p.xV2).ToList();

                foreach (string xTBName in xLstNames)
                {
                    // This try sits inside the loop, so an exception on one table is swallowed and
                    // the remaining tables are still granted.
                    try
                    {
                        Sql = "GRANT SELECT ON " + xTBName + " TO MBREADER";
                        CQSQL.ExeNonQuery(DBMBConn, Sql, false);
                        Sql = "GRANT SELECT ON xDel_" + xTBName + " TO MBREADER";
                        CQSQL.ExeNonQuery(DBMBConn, Sql, false);
                    }
                    catch { }
                }

                try
                {
                    Sql = "GRANT UPDATE ON PTM_MyBookAssignments TO MBREADER";
                    CQSQL.ExeNonQuery(DBMBConn, Sql, false);
                    Sql = "GRANT UPDATE ON xDel_PTM_MyBookAssignments TO MBREADER";
                    CQSQL.ExeNonQuery(DBMBConn, Sql, false);

                }
                catch { }
                try
                {
                    Sql = "GRANT ALL ON PTM_MyBookAssignRemarks TO MBREADER";
                    CQSQL.ExeNonQuery(DBMBConn, Sql, false);
                    Sql = "GRANT ALL ON xDel_PTM_MyBookAssignRemarks TO MBREADER";
                    CQSQL.ExeNonQuery(DBMBConn, Sql, false);
                }
                catch { }

                // The OK line is added before the xGetRelDate grant runs. An exception from that
                // grant therefore appears after the OK line.
                xNodeLog.Nodes.Add("OK CREATE ROLE MBREADER");
                Sql = "GRANT EXECUTE ON xGetRelDate TO MBREADER";
                CQSQL.ExeNonQuery(DBMBConn, Sql, false);

            }
            catch (Exception Ex)
            {
                xNodeLog.Nodes.Add("Error CREATE ROLE MBREADER");
                xNodeLog.Nodes.Add(Ex.Message);
            }
        }
        /// <summary>
        /// Recreates the roles in the catalogue whose six-character id starts with "2", skipping
        /// the db_ roles and public. A role that already exists in the database is dropped with its
        /// members first, so CREATE ROLE can succeed. Rights then come from Assign_RoleRights,
        /// keyed by the catalogue id.
        /// </summary>
        public static void Create_Role_UserDefined(SqlConnection DBCQConn, TreeNode xNodeLog)
        {
            String Sql = "";
            try
            {
                // System roles are removed here as well, so the Contains check compares only
                // non-system role names. If reading the roles fails, this list is empty and no
                // existing role is dropped first.
                List<string> xLstRoles = Get_SQLDB_Roles(DBCQConn, true);

                List<MBRole> mLst6 = xGetList6All(true).FindAll(p => { return p.xID.Substring(0, 1) == "2"; });
                for (int i = 0; i < mLst6.Count; i++)
                {
                    string xRoleName = mLst6[i].xName;
                    if (xLstRoles.Contains(mLst6[i].xName)) { Drop_RoleAndMembers(DBCQConn, xRoleName, xNodeLog); }

                    Sql = "CREATE ROLE " + xRoleName;
                    if (!CQSQL.ExeNonQuery(DBCQConn, Sql, false)) { xNodeLog.Nodes.Add("Error " + Sql); }
                    Assign_RoleRights(DBCQConn, xRoleName, mLst6[i].xID, xNodeLog);
                }
                xNodeLog.Nodes.Add("OK Create Roles");

            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error " + Sql);
                xNodeLog.Nodes.Add("Error " + ex.Message);
            }
        }

        /// <summary>
        /// Runs the four predefined role builders in a fixed order. Each one catches and logs its
        /// own exceptions, so a failure in one does not stop the rest.
        /// </summary>
        public static void Create_Role_PreDefined(SqlConnection DBCQConn, TreeNode xNodeLog)
        {
            try
            {
                Create_Role_SITESTAFF(DBCQConn, xNodeLog);
                Create_Role_PLANNER(DBCQConn, xNodeLog);
                Create_Role_DWGManager(DBCQConn, xNodeLog);
                Create_Role_CQGUEST(DBCQConn, xNodeLog);
            }
            catch (Exception Ex)
            {
                xNodeLog.Nodes.Add("Error PreDefined Role Creation");
                xNodeLog.Nodes.Add("Error " + Ex.Message);
            }
        }
        /// <summary>
        /// Reads the names of all database roles from sys.database_principals, where type 'R' marks
        /// a role. It can optionally drop names starting with "db_" and the name "public". On an
        /// exception it shows a message box and returns an empty list.
        /// </summary>
        public static List<string> Get_SQLDB_Roles(SqlConnection DBConn, bool xRemoveSysRoles = false)
        {
            try
            {
                List<string> vList = new List<string>();

                SqlCommand SqlC;
                SqlDataReader mSQLDR;

                SqlC = new SqlCommand("Select name from sys.database_principals WHERE [type] = 'R'", DBConn);
                SqlC.CommandType = CommandType.Text;
                using (mSQLDR = SqlC.ExecuteReader())
                {
                    while (mSQLDR.Read())
                    {
                        vList.Add(mSQLDR["name"].ToString());
                    }
                }
                if (xRemoveSysRoles)
                {
                    // A role name shorter than three characters makes Substring throw, which goes
                    // to the message box and the empty-list return.
                    vList.RemoveAll(new Predicate<string>(p => p.Substring(0, 3) == "db_"));
                    vList.RemoveAll(new Predicate<string>(p => p == "public"));
                }
                return vList;
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message);
                return new List<string>();
            }
        }
        /// <summary>
        /// Grants table rights for one role from the rights list that DBRoleRights returns for the
        /// role id. Read takes precedence: an entry with xRead set gets only SELECT on its table,
        /// even if xWrite is also set. An entry with only xWrite gets full rights on the table and
        /// its xDel_ companion. An entry with neither flag gets nothing. Failed grants are logged
        /// and the loop goes on. The method returns false only when an exception stops it.
        /// </summary>
        public static bool Assign_RoleRights(SqlConnection DBCQConn, string xRoleName, string xRoleID, TreeNode xNodeLog)
        {
            string Sql = "";
            try
            {
                List<MBRoleRight> xLst = DBRoleRights.xGetListByRoleID6(xRoleID);
                for (int i = 0; i < xLst.Count; i++)
                {
                    if (xLst[i].xRead)
                    {
                        Sql = "GRANT SELECT ON " + xLst[i].xTBName + " TO " + xRoleName;
                        if (!CQSQL.ExeNonQuery(DBCQConn, Sql, false)) { xNodeLog.Nodes.Add("Error " + Sql); }
                        continue;
                    }
                    else if (xLst[i].xWrite)
                    {
                        Sql = "GRANT ALL ON " + xLst[i].xTBName + " TO " + xRoleName;
                        if (!CQSQL.ExeNonQuery(DBCQConn, Sql, false)) { xNodeLog.Nodes.Add("Error " + Sql); }
                        Sql = "GRANT ALL ON xDel_" + xLst[i].xTBName + " TO " + xRoleName;
                        if (!CQSQL.ExeNonQuery(DBCQConn, Sql, false)) { xNodeLog.Nodes.Add("Error " + Sql); }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error " + Sql);
                xNodeLog.Nodes.Add("Error " + ex.Message);
                return false;

            }
        }


    }

}
