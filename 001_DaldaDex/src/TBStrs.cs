/*
 * Creates SQL Server databases and brings their tables into line with the column definitions
 * returned by xGetTBColumns. The CreateDB_ methods run CREATE DATABASE on an already open server
 * connection. The CheckAndCreateTables_ methods each load one schema snapshot into a shared static
 * list. For each table name they then either create the table or reconcile its columns through
 * CheckColumns and CheckColDetails, build or check an xDel_ archive copy, and give that copy four
 * extra columns through CheckDelTBColumns. The snapshot is taken once, before the loop, so tables
 * created during the loop are not in it; the remaining methods purge rows, drop columns, test for
 * a database and create a lookup function.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    public partial class TBStrs
    {

        /// <summary>
        /// Builds and runs CREATE DATABASE for GVar.mDBName_MyBook with a 1000 MB data file and a
        /// 500 MB log, both unbounded and growing by 10%. xDir is joined straight onto the name, so
        /// it must end with a path separator: a folder given as C:\Data\ yields
        /// C:\Data\&lt;name&gt;.mdf. The connection must already be open. Success logs the event,
        /// closes the connection and returns true; an exception is logged and returns false,
        /// leaving the connection open.
        /// </summary>
        public static bool CreateDB_MB(SqlConnection dbSerMasterConn, string xDir)
        {
            try
            {
                // The data file's logical name is the database name, but the log's logical name is
                // the fixed MyDataBase_Log in every CREATE DATABASE built in this class.
                string str = " CREATE DATABASE " + GVar.mDBName_MyBook + " ON PRIMARY " +
                      " (NAME = " + GVar.mDBName_MyBook + ", FILENAME = '" + xDir + GVar.mDBName_MyBook + ".mdf', " +
                      "SIZE = 1000MB," +
                      "MAXSIZE = UNLIMITED," +        // sirf Disk size par limited hai
                      " FILEGROWTH =10%) " +       // increment of 10%
                      " LOG ON (NAME =MyDataBase_Log, FILENAME = '" + xDir + GVar.mDBName_MyBook + ".ldf', SIZE = 500MB," +
                      " MAXSIZE = UNLIMITED," +        // sirf Disk size par limited hai
                      " FILEGROWTH =10%) ";        // increment of 10%
                SqlCommand cmd = new SqlCommand(str, dbSerMasterConn);
                // Raised above the 30-second default because the server allocates the full initial
                // 1000 MB and 500 MB files before the statement returns.
                cmd.CommandTimeout = 100;
                cmd.ExecuteNonQuery();
                dbSerMasterConn.Close();
                CQLog.xAddLine("DataBase Created : " + GVar.mDBName_MyBook);
                return true;
            }
            catch
            {
                CQLog.xAddLine("Error Creating DataBase : " + GVar.mDBName_MyBook);
                return false;
            }
        }

        /// <summary>
        /// Reconciles each listed table in the database behind dbMBConn and rebuilds its xDel_
        /// archive copy from scratch. It stops at the first failure, shows a message and returns
        /// false, and tables handled before that keep their changes. Any exception is shown in a
        /// message box and also returns false.
        /// </summary>
        public static bool CheckAndCreateTables_MB(SqlConnection dbMBConn, List<string> xTBNames, TreeNode xNodeLog)
        {
            try
            {
                // One snapshot of the database's columns, stored in the shared mLst_Schema_MB and
                // used by every existence and column check in the loop below.
                mLst_Schema_MB = GetTBStr_Schema(dbMBConn);
                for (int I = 0; I < xTBNames.Count; I++)
                {
                    if (!CheckTableExists(xTBNames[I], mLst_Schema_MB))
                    {
                        CQLog.xAddLine("Table Does Not Exist : " + xTBNames[I]);
                        // A missing main table is created from its full definition, so it needs no
                        // column check afterwards.
                        if (!CreateTable(dbMBConn, "", xTBNames[I], xNodeLog))
                        {
                            CQLog.xAddLine("Error Creating Table : " + xTBNames[I]);
                            MessageBox.Show("Error Creating MB Table " + xTBNames[I]);
                            return false;
                        }
                        else
                            CQLog.xAddLine("Table Created : " + xTBNames[I]);
                    }
                    else
                    {
                        // An existing table gets any defined columns it lacks, and has existing
                        // columns retyped or widened.
                        if (!CheckColumns(dbMBConn, "", xTBNames[I], mLst_Schema_MB))
                        {
                            CQLog.xAddLine("Error Checking Coloumns in MB Table " + GVar.mDBName_MyBook);
                            MessageBox.Show("Error Checking Coloumns in MB Table " + xTBNames[I]);
                            return false;
                        }
                    }
                    // Drops the archive copy unconditionally, and its result is not checked, so a
                    // copy that does not exist yet does not stop the loop; rows already held in
                    // the copy are removed with it.
                    DBFunctions.ExeNonQuery(dbMBConn, "DROP TABLE xDel_" + xTBNames[I], false);

                    // Recreates the archive copy with the main table's columns; because the prefix
                    // is not empty, CreateTable leaves out the IDENTITY, PRIMARY KEY and UNIQUE
                    // clauses.
                    if (!CreateTable(dbMBConn, "xDel_", xTBNames[I], xNodeLog))
                    {
                        CQLog.xAddLine("Error Creating MB Table : xDel_" + xTBNames[I]);
                        MessageBox.Show("Error Creating MB Table xDel_" + xTBNames[I]);
                        return false;
                    }
                    else
                        CQLog.xAddLine("Table Created : " + xTBNames[I]);

                    // The archive table was rebuilt just above, so it has none of the add-on
                    // columns that mLst_Schema_MB may still list for it.
                    if (!CheckDelTBColumns(dbMBConn, "xDel_" + xTBNames[I], new List<TBSchema>()))
                    {
                        CQLog.xAddLine("Error Checking AddOn Coloumns in MB Table xDel_" + xTBNames[I]);
                        MessageBox.Show("Error Checking AddOn Coloumns in MB Table xDel_" + xTBNames[I]);
                        return false;
                    }
                    else
                        CQLog.xAddLine("Checked AddOn Coloumns in MB Table : xDel_" + xTBNames[I]);
                }

                return true;
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
                return false;
            }
        }

        //Master
        public static bool CreateDB_CQMaster(SqlConnection dbSerMasterConn, string xDir)
        {
            // Same statement and timeout as CreateDB_MB, built for GVar.mDBName_Master. On failure
            // it shows the exception message instead of writing to CQLog, and on success it logs
            // nothing.
            try
            {
                string str = " CREATE DATABASE " + GVar.mDBName_Master + " ON PRIMARY " +
                          " (NAME = " + GVar.mDBName_Master + ", FILENAME = '" + xDir + GVar.mDBName_Master + ".mdf', " +
                          "SIZE = 1000MB," +
                          "MAXSIZE = UNLIMITED," +        // sirf Disk size par limited hai
                          " FILEGROWTH =10%) " +       // increment of 10%
                          " LOG ON (NAME =MyDataBase_Log, FILENAME = '" + xDir + GVar.mDBName_Master + ".ldf', SIZE = 500MB," +
                          " MAXSIZE = UNLIMITED," +        // sirf Disk size par limited hai
                          " FILEGROWTH =10%) ";        // increment of 10%
                SqlCommand cmd = new SqlCommand(str, dbSerMasterConn);
                cmd.CommandTimeout = 100;
                cmd.ExecuteNonQuery();
                dbSerMasterConn.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Works like CheckAndCreateTables_MB for the database behind dbCQMasterConn, with its
        /// snapshot kept in mLst_Schema_Master and xGetSQLDBTriggers run first. Here the archive
        /// copy is not dropped. CreateTable is called for it on every pass, its columns are then
        /// checked against the snapshot, and the four extra columns are added. The first failing
        /// step shows a message and returns false.
        /// </summary>
        public static bool CheckAndCreateTables_CQMaster(SqlConnection dbCQMasterConn, List<string> xTBNames, TreeNode xNodeLog)
        {
            try
            {
                mLst_Schema_Master = GetTBStr_Schema(dbCQMasterConn);
                xGetSQLDBTriggers(dbCQMasterConn);
                for (int I = 0; I < xTBNames.Count; I++)
                {
                    if (!CheckTableExists(xTBNames[I], mLst_Schema_Master))
                    {
                        if (!CreateTable(dbCQMasterConn, "", xTBNames[I], xNodeLog))
                        {
                            MessageBox.Show("Error Creating Master DB Table " + xTBNames[I]);
                            return false;
                        }
                    }
                    else
                    {
                        if (!CheckColumns(dbCQMasterConn, "", xTBNames[I], mLst_Schema_Master))
                        {
                            MessageBox.Show("Error Checking Coloumns in MB Table " + xTBNames[I]);
                            return false;
                        }
                    }
                    // Called whether or not the archive copy is already listed in the snapshot.
                    if (!CreateTable(dbCQMasterConn, "xDel_", xTBNames[I], xNodeLog))
                    {
                        MessageBox.Show("Error Creating MB Table xDel_" + xTBNames[I]);
                        return false;
                    }
                    else
                    {
                        if (!CheckColumns(dbCQMasterConn, "xDel_", xTBNames[I], mLst_Schema_Master))
                        {
                            MessageBox.Show("Error Checking Coloumns in MB Table xDel_" + xTBNames[I]);
                            return false;
                        }
                    }
                    // Adds or widens MCName, ServerName, DelTimeStamp and DelUserID on the archive
                    // copy, matched against the snapshot loaded at the start.
                    if (!CheckDelTBColumns(dbCQMasterConn, "xDel_" + xTBNames[I], mLst_Schema_Master))
                    {
                        MessageBox.Show("Error Checking AddOn Coloumns in MB Table xDel_" + xTBNames[I]);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        //MoApp
        public static bool CreateDB_MoApp(SqlConnection dbSerMasterConn, string xDir)
        {
            // Same statement and timeout as CreateDB_MB, built for GVar.mDBName_MoApp, with
            // failures reported in a message box.
            try
            {
                string str = " CREATE DATABASE " + GVar.mDBName_MoApp + " ON PRIMARY " +
                          " (NAME = " + GVar.mDBName_MoApp + ", FILENAME = '" + xDir + GVar.mDBName_MoApp + ".mdf', " +
                          "SIZE = 1000MB," +
                          "MAXSIZE = UNLIMITED," +        // sirf Disk size par limited hai
                          " FILEGROWTH =10%) " +       // increment of 10%
                          " LOG ON (NAME =MyDataBase_Log, FILENAME = '" + xDir + GVar.mDBName_MoApp + ".ldf', SIZE = 500MB," +
                          " MAXSIZE = UNLIMITED," +        // sirf Disk size par limited hai
                          " FILEGROWTH =10%) ";        // increment of 10%
                SqlCommand cmd = new SqlCommand(str, dbSerMasterConn);
                cmd.CommandTimeout = 100;
                cmd.ExecuteNonQuery();
                dbSerMasterConn.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Works like the Master version with mLst_Schema_MoApp. The difference is that the archive
        /// copy is created only when the snapshot does not list it, and is otherwise reconciled
        /// column by column, so it is never dropped and its rows stay.
        /// </summary>
        public static bool CheckAndCreateTables_MoApp(SqlConnection dbMoAppConn, List<string> xTBNames, TreeNode xNodeLog)
        {
            try
            {
                mLst_Schema_MoApp = GetTBStr_Schema(dbMoAppConn);
                xGetSQLDBTriggers(dbMoAppConn);
                for (int I = 0; I < xTBNames.Count; I++)
                {
                    if (!CheckTableExists(xTBNames[I], mLst_Schema_MoApp))
                    {
                        if (!CreateTable(dbMoAppConn, "", xTBNames[I], xNodeLog))
                        {
                            MessageBox.Show("Error Creating MoApp Table " + xTBNames[I]);
                            return false;
                        }
                    }
                    else
                    {
                        if (!CheckColumns(dbMoAppConn, "", xTBNames[I], mLst_Schema_MoApp))
                        {
                            MessageBox.Show("Error Checking Coloumns in MoApp Table " + xTBNames[I]);
                            return false;
                        }
                    }

                    // Looked up with the prefix, because the snapshot lists archive tables under
                    // their full names.
                    if (!CheckTableExists("xDel_" + xTBNames[I], mLst_Schema_MoApp))
                    {
                        if (!CreateTable(dbMoAppConn, "xDel_", xTBNames[I], xNodeLog))
                        {
                            MessageBox.Show("Error Creating MoApp Table Del_" + xTBNames[I]);
                            return false;
                        }
                    }
                    else
                    {
                        if (!CheckColumns(dbMoAppConn, "xDel_", xTBNames[I], mLst_Schema_MoApp))
                        {
                            MessageBox.Show("Error Checking Coloumns in MoApp Table xDel_" + xTBNames[I]);
                            return false;
                        }
                    }

                    if (!CheckDelTBColumns(dbMoAppConn, "xDel_" + xTBNames[I], mLst_Schema_MoApp))
                    {
                        MessageBox.Show("Error Checking AddOn Coloumns in MoApp Table Del_" + xTBNames[I]);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Creates a database whose name is first reduced to a safe identifier, with its files
        /// placed under GVar.Path.ServerDrive. It adds progress and errors as child nodes of
        /// xNodeLog. Unlike the other CreateDB_ methods it leaves the server connection open. On
        /// success it records the new name for later connections.
        /// </summary>
        public static bool CreateDB_Prj(SqlConnection dbSerMasterConn, string xDBName, TreeNode xNodeLog)
        {
            string str = "";
            try
            {
                // Upper-casing first means lower-case letters survive the A–Z filter below.
                // Letters that stay outside A–Z after upper-casing are dropped.
                xDBName = xDBName.ToUpper();
                string xNewDBName = "";
                // Keeps A–Z (codes 65–90), 0–9 (48–57), underscore, @, $ and #, and drops
                // everything else: "my-db 1" becomes "MY-DB 1" and then "MYDB1".
                foreach (char CH in xDBName)
                {
                    if ((CH > 64 && CH < 91) || (CH > 47 && CH < 58) || CH == '_')
                        xNewDBName += CH;
                    if ((CH == '@') || (CH == '$') || (CH == '#'))
                        xNewDBName += CH;
                }
                // A name with no allowed characters, such as "--", is rejected before any SQL is
                // sent.
                if (xNewDBName.Trim().Length == 0)
                {
                    xNodeLog.Nodes.Add("Error In DB Name");
                    CQLog.xAddLine("Error In DB Name");
                    return false;
                }
                // ServerDrive is concatenated directly with the name, so it must end with a path
                // separator.
                str = " CREATE DATABASE " + xNewDBName + " ON PRIMARY " +
                        " (NAME = " + xNewDBName + ", FILENAME = '" + GVar.Path.ServerDrive + xNewDBName + ".mdf', " +
                        "SIZE = 1000MB," +       // 1GB
                        "MAXSIZE = UNLIMITED," +
                        " FILEGROWTH =10%) " +
                        " LOG ON (NAME = MyDataBase_Log, FILENAME = '" + GVar.Path.ServerDrive + xNewDBName + ".ldf', SIZE = 500MB," +  // 500MB
                        " MAXSIZE = UNLIMITED," +
                        " FILEGROWTH =10%) ";

                SqlCommand cmd = new SqlCommand(str, dbSerMasterConn);
                cmd.CommandTimeout = 100;
                cmd.ExecuteNonQuery();
                xNodeLog.Nodes.Add("DB Created " + xNewDBName);
                CQLog.xAddLine("DB Created " + xNewDBName);
                // Stores the sanitized name rather than the one passed in, so later connections
                // use the name the server actually has.
                GVar.ConnString.DBName = xNewDBName;
                return true;
            }
            catch (Exception ex)
            {
                // str is still empty if the failure happened before the statement was built, for
                // example in the name handling.
                CQLog.xAddLine("Error " + str);
                xNodeLog.Nodes.Add("Error " + str);
                xNodeLog.Nodes.Add(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Brings every project table and its xDel_ archive copy up to date and then calls
        /// CheckDelTriggers. It keeps the snapshot in mLst_Schema_Prj. Unlike the other
        /// CheckAndCreateTables_ methods it ignores every boolean result and keeps going, so one
        /// bad table does not stop the rest. It only reports overall success or an exception
        /// message under xNodeLog.
        /// </summary>
        public static void CheckAndCreateTables_Prj(SqlConnection dbConn, TreeNode xNodeLog)
        {
            try
            {
                mLst_Schema_Prj = GetTBStr_Schema(dbConn);

                // Table names come from the xV2 value of each entry that GetTables_Prj returns.
                List<string> T1 = GetTables_Prj().Select(p => p.xV2).ToList();
                for (int I = 0; I < T1.Count; I++)
                {
                    if (!CheckTableExists(T1[I], mLst_Schema_Prj))
                    {
                        CreateTable(dbConn, "", T1[I], xNodeLog);
                    }
                    else
                    {
                        CheckColumns(dbConn, "", T1[I], mLst_Schema_Prj);
                    }

                    if (!CheckTableExists("xDel_" + T1[I], mLst_Schema_Prj))
                    {
                        CreateTable(dbConn, "xDel_", T1[I], xNodeLog);
                    }
                    else
                    {
                        CheckColumns(dbConn, "xDel_", T1[I], mLst_Schema_Prj);
                    }

                    // Runs for every table, whatever the create and check calls above returned.
                    CheckDelTBColumns(dbConn, "xDel_" + T1[I], mLst_Schema_Prj);
                }

                // Called once with the whole list, after every main and archive table has been
                // handled.
                CheckDelTriggers(dbConn, T1);

                // Added whenever no exception escaped, even if individual creates or checks
                // returned false.
                xNodeLog.Nodes.Add("OK Table Creation");
            }
            catch (Exception e)
            {
                xNodeLog.Nodes.Add("Error Table Creation");
                xNodeLog.Nodes.Add(e.Message);
            }
            finally
            {
                // Processes pending window messages, so the form can repaint after a long run of
                // synchronous SQL, whether the work succeeded or failed.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Moves values out of old workflow-ID columns on fixed project tables and then drops those
        /// columns. Each statement goes through DBFunctions.ExeNonQuery on its own, so a table or
        /// column that is already gone affects only that statement.
        /// </summary>
        public static void DropCols_Prj(SqlConnection dbConn, TreeNode xNodeLog)
        {
            try
            {
                // The old column is dropped only when the copying UPDATE reports success; a failed
                // copy leaves the old column and its values in place.
                if (DBFunctions.ExeNonQuery(dbConn, "UPDATE  dbo.PTM_PrjWFCH SET xWFID9 = xWFID", false))
                    DBFunctions.ExeNonQuery(dbConn, "ALTER TABLE dbo.PTM_PrjWFCH DROP COLUMN xWFID", false);
                if (DBFunctions.ExeNonQuery(dbConn, "UPDATE  dbo.PTM_PrjWFItem SET WFId9 = WFId", false))
                    DBFunctions.ExeNonQuery(dbConn, "ALTER TABLE dbo.PTM_PrjWFItem DROP COLUMN WFId", false);
                if (DBFunctions.ExeNonQuery(dbConn, "UPDATE  dbo.PTM_PrjItemQuantity SET xWFID9 = xWFID", false))
                    DBFunctions.ExeNonQuery(dbConn, "ALTER TABLE dbo.PTM_PrjItemQuantity DROP COLUMN xWFID", false);
                if (DBFunctions.ExeNonQuery(dbConn, "UPDATE  dbo.PTM_PrjQtByLBD SET xWFID9 = xWFID", false))
                    DBFunctions.ExeNonQuery(dbConn, "ALTER TABLE dbo.PTM_PrjQtByLBD DROP COLUMN xWFID", false);
                if (DBFunctions.ExeNonQuery(dbConn, "UPDATE  dbo.PTM_RTFormDef36 SET xWFID9 = xWFID", false))
                    DBFunctions.ExeNonQuery(dbConn, "ALTER TABLE dbo.PTM_RTFormDef36 DROP COLUMN xWFID", false);
                if (DBFunctions.ExeNonQuery(dbConn, "UPDATE  dbo.PTM_ResTransfer1 SET xWFID9 = xWFID", false))
                    DBFunctions.ExeNonQuery(dbConn, "ALTER TABLE dbo.PTM_ResTransfer1 DROP COLUMN xWFID", false);
                if (DBFunctions.ExeNonQuery(dbConn, "UPDATE  dbo.PTM_PrjTask1 SET xWFId9 = xWFID", false))
                    DBFunctions.ExeNonQuery(dbConn, "ALTER TABLE dbo.PTM_PrjTask1 DROP COLUMN xWFID", false);
                // For this table the copy reads xWFID3 while the drop removes xWFID.
                if (DBFunctions.ExeNonQuery(dbConn, "UPDATE  dbo.PTM_PrjStQuant SET xWFID9 = xWFID3", false))
                    DBFunctions.ExeNonQuery(dbConn, "ALTER TABLE dbo.PTM_PrjStQuant DROP COLUMN xWFID", false);

                // These six columns are dropped without their values being copied anywhere first,
                // and the results are not checked.
                DBFunctions.ExeNonQuery(dbConn, "ALTER TABLE dbo.PTM_PrjSTPreProcDef DROP COLUMN xWFID3", false);
                DBFunctions.ExeNonQuery(dbConn, "ALTER TABLE dbo.PTM_PrjStFD DROP COLUMN xWFID3", false);
                DBFunctions.ExeNonQuery(dbConn, "ALTER TABLE dbo.PTM_PrjSTItemDef DROP COLUMN xWFID3", false);
                DBFunctions.ExeNonQuery(dbConn, "ALTER TABLE dbo.PTM_PrjWFItemQty DROP COLUMN xWFId", false);
                DBFunctions.ExeNonQuery(dbConn, "ALTER TABLE dbo.PTM_PrjWorkComplete DROP COLUMN xWFID", false);
                DBFunctions.ExeNonQuery(dbConn, "ALTER TABLE dbo.PTM_PrjBarChartDef1 DROP COLUMN xWFID", false);

                xNodeLog.Nodes.Add("OK Drop UnWanted Col ");
            }
            catch (Exception e)
            {
                xNodeLog.Nodes.Add("Error Table Creation");
                xNodeLog.Nodes.Add(e.Message);
            }
            finally
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Empties every table GetTables_Prj lists, one DELETE per table in alphabetical order. It
        /// also refreshes the shared mLst_Schema_Prj. Statement results are not checked and
        /// exceptions are swallowed, so a failed delete leaves that table's rows and gives no
        /// signal to the caller.
        /// </summary>
        public static void DeleteTableDataAll(SqlConnection dbConn)
        {
            try
            {
                mLst_Schema_Prj = GetTBStr_Schema(dbConn);
                List<string> T1 = GetTables_Prj().Select(p => p.xV2).ToList();

                T1.Sort();
                for (int I = 0; I < T1.Count; I++)
                {
                    string xStr = "DELETE FROM dbo." + T1[I];
                    DBFunctions.ExeNonQuery(dbConn, xStr, false);
                }
            }
            catch
            {
            }
            finally
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Removes archived rows whose DelTimeStamp date falls on or before a cutoff, from the
        /// xDel_ copy of every project table. xDate must parse as a whole number; otherwise the
        /// method returns before deleting anything.
        /// </summary>
        public static void Delete_DelTableDataAll(SqlConnection dbConn, string xDate)
        {
            try
            {
                mLst_Schema_Prj = GetTBStr_Schema(dbConn);
                List<string> T1 = GetTables_Prj().Select(p => p.xV2).ToList();

                T1.Sort();
                long xDateNo;
                if (!long.TryParse(xDate, out xDateNo))
                    return;
                for (int I = 0; I < T1.Count; I++)
                {
                    // LEFT(...,10) takes the date part of the stamp and REPLACE removes its
                    // dashes. A stamp in yyyy-MM-dd... form thus becomes the eight digits
                    // yyyyMMdd, so xDate must be given in that same digit form. SQL Server
                    // converts the string to bigint for the <= test, so the cutoff includes the
                    // whole of that day.
                    string xStr = "DELETE FROM dbo. xDel_" + T1[I] + "  WHERE REPLACE(LEFT(DelTimeStamp,10),'-','') <= " + xDateNo;
                    DBFunctions.ExeNonQuery(dbConn, xStr, false);
                }
            }
            catch
            {
            }
            finally
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Same cutoff deletion as the overload above, but for the caller's table names, which are
        /// passed without the xDel_ prefix. The list is sorted in place, so the caller sees its
        /// order changed.
        /// </summary>
        public static void Delete_DelTableDataAll(SqlConnection dbConn, List<string> xTBNames, string xDate)
        {
            try
            {
                xTBNames.Sort();
                long xDateNo;
                if (!long.TryParse(xDate, out xDateNo))
                    return;
                for (int I = 0; I < xTBNames.Count; I++)
                {
                    string xStr = "DELETE FROM dbo. xDel_" + xTBNames[I] + "  WHERE REPLACE(LEFT(DelTimeStamp,10),'-','') <= " + xDateNo;
                    DBFunctions.ExeNonQuery(dbConn, xStr, false);
                }
            }
            catch
            {
            }
            finally
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Builds and runs CREATE TABLE dbo.&lt;PreFix&gt;&lt;xTBName&gt; from the definitions that
        /// xGetTBColumns returns for the unprefixed name. Main and archive tables therefore share
        /// column names and types. The result of the statement is not checked, so once the text is
        /// built the method returns true; only an exception while building it returns false.
        /// </summary>
        public static bool CreateTable(SqlConnection dbConn, string PreFix, string xTBName, TreeNode xNodeLog)
        {
            try
            {
                string str1 = "CREATE TABLE dbo." + PreFix + xTBName;
                List<TBStr> T1 = xGetTBColumns(xTBName);
                // A table with no definitions is logged and skipped but still reports true, so
                // callers carry on to the next step.
                if (T1.Count == 0)
                {
                    xNodeLog.Nodes.Add("Error Create Table , No Cols Detected" + xTBName);
                    CQLog.xAddLine("Error Create Table, No Cols Detected " + xTBName);

                    return true;
                }
                string str2 = "";
                for (int I = 0; I < T1.Count; I++)
                {
                    // Each column is appended with a leading comma, and Substring(1) later removes
                    // the first one.
                    str2 += "," + T1[I].xColName + " " + T1[I].xColType;
                    // nvarchar gets (MAX), while varchar and varbinary take their defined size.
                    // Only on an unprefixed table does varchar marked UNIQUE become NOT NULL
                    // UNIQUE, and int marked PK become IDENTITY(1,1) PRIMARY KEY. bigint and every
                    // other type are written bare.
                    if (T1[I].xColType == "nvarchar")
                        str2 += "(MAX)";
                    else if (T1[I].xColType == "varchar")
                    {
                        str2 += "(" + T1[I].xColSize + ")";
                        if (PreFix == "" && T1[I].xV1 == "UNIQUE")
                        {
                            str2 += " NOT NULL UNIQUE ";
                        }
                    }
                    else if (T1[I].xColType == "varbinary")
                        str2 += "(" + T1[I].xColSize + ")";
                    else if (T1[I].xColType == "bigint")
                    { }//Bigint Identity Does Not Work
                    else if (T1[I].xColType == "int" && PreFix == "" && T1[I].xV1 == "PK")
                        str2 += " IDENTITY(1,1) PRIMARY KEY";
                }
                // For columns xID int marked PK and Name varchar 50 on an unprefixed table, this
                // gives CREATE TABLE dbo.T(xID int IDENTITY(1,1) PRIMARY KEY,Name varchar(50)).
                string commandText = str1 + "(" + str2.Substring(1) + ")";
                DBFunctions.ExeNonQuery(dbConn, commandText, false);
                CQLog.xAddLine("Created Table " + xTBName);
                return true;
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Create Table " + xTBName);
                CQLog.xAddLine("Error Create Table " + xTBName);
                xNodeLog.Nodes.Add(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Compares each defined column of xTBName with the snapshot rows for
        /// &lt;xPrefix&gt;&lt;xTBName&gt;. Columns the table lacks are added with ALTER TABLE ADD,
        /// and columns it has are passed to CheckColDetails. It returns false as soon as
        /// CheckColDetails does, or after showing the failing column when an exception occurs.
        /// Columns present in the database but not in the definitions are left alone.
        /// </summary>
        public static bool CheckColumns(SqlConnection dbConn, string xPrefix, string xTBName,
            List<TBSchema> xLst_Schema)
        {
            int i = 0;
            List<TBStr> xLstCQTBColumns = new List<TBStr>();
            try
            {
                xLstCQTBColumns = xGetTBColumns(xTBName);
                // Columns on the SQL side come from the xLst_Schema argument, which the caller
                // loads for the database being checked.
                List<TBSchema> SQLColumns = xLst_Schema.FindAll(p => p.TABLE_NAME == xPrefix + xTBName);
                for (i = 0; i < xLstCQTBColumns.Count; i++)
                {
                    // Column names are matched exactly as stored, so a case difference counts as a
                    // missing column.
                    TBSchema xSQLcol = SQLColumns.Find(p => p.COLUMN_NAME == xLstCQTBColumns[i].xColName);
                    if (xSQLcol == null)
                    {
                        string xColsize = "";
                        if (xLstCQTBColumns[i].xColType == "varchar")
                        {
                            xColsize = " (" + xLstCQTBColumns[i].xColSize + ")";
                        }
                        string str = "";
                        // For these two tables an added column named xid, in any case, becomes an
                        // identity primary key. The test uses the unprefixed name, so their xDel_
                        // copies get the same treatment.
                        if (xTBName == "PTM_PrjTask1" || xTBName == "PTM_ResTransfer1")
                        {
                            if (xLstCQTBColumns[i].xColName.ToLower() == "xid")
                            {
                                str = " ALTER TABLE " + xPrefix + xTBName + " ADD " +
                                                       xLstCQTBColumns[i].xColName + " " +
                                                       xLstCQTBColumns[i].xColType + xColsize + " IDENTITY(1,1) PRIMARY KEY";
                            }
                            else
                            {
                                str = " ALTER TABLE " + xPrefix + xTBName + " ADD " +
                                                        xLstCQTBColumns[i].xColName + " " +
                                                        xLstCQTBColumns[i].xColType + xColsize;
                            }
                        }
                        else
                        {
                            str = " ALTER TABLE " + xPrefix + xTBName + " ADD " +
                                   xLstCQTBColumns[i].xColName + " " +
                                   xLstCQTBColumns[i].xColType + xColsize;
                        }
                        DBFunctions.ExeNonQuery(dbConn, str, false);
                    }
                    else
                    {
                        // Stops the whole check at the first column that could not be altered.
                        if (!CheckColDetails(dbConn, xPrefix + xTBName, xLstCQTBColumns[i], xSQLcol))
                            return false;
                    }
                }
                return true;
            }
            catch
            {
                // Reports the index and names of the column being processed when the exception
                // occurred.
                MessageBox.Show(i + " " + xLstCQTBColumns[i].xName + " " + xLstCQTBColumns[i].xColName);
                return false;
            }
        }

        /// <summary>
        /// Brings one existing column up to its definition in two independent steps. First, a
        /// different data type is changed with ALTER COLUMN. Second, a varchar whose defined size
        /// exceeds the snapshot's length is widened. Columns are only ever widened here, never
        /// narrowed. Any exception, including a size that does not convert to a number, returns
        /// false.
        /// </summary>
        public static bool CheckColDetails(SqlConnection dbConn, string xTBName, TBStr CQCol, TBSchema SQLCol)
        {
            try
            {
                // Type names are compared exactly as the definition and the snapshot hold them.
                if (CQCol.xColType != SQLCol.DATA_TYPE)
                {
                    string xColsize = "";
                    if (CQCol.xColType == "varchar")
                    {
                        xColsize = " (" + CQCol.xColSize + ")";
                    }
                    string str = "ALTER TABLE " + xTBName + " ALTER COLUMN " + CQCol.xColName + " " +
                                                       CQCol.xColType + xColsize;
                    DBFunctions.ExeNonQuery(dbConn, str, false);
                }

                // Defined 100 against an existing 50 gives ALTER COLUMN ... varchar (100); defined
                // 20 against an existing 50 changes nothing. The comparison uses the snapshot
                // length taken before any retype in the step above.
                if (CQCol.xColType == "varchar" && Convert.ToDouble(CQCol.xColSize) > Convert.ToDouble(SQLCol.CHARACTER_MAXIMUM_LENGTH))
                {
                    string xColsize = " (" + CQCol.xColSize + ")";
                    string str = "ALTER TABLE " + xTBName + " ALTER COLUMN " + CQCol.xColName + " " +
                                                       CQCol.xColType + xColsize;
                    DBFunctions.ExeNonQuery(dbConn, str, false);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gives a table the four columns that record where, when and by whom a row was archived.
        /// It adds those that are missing and passes existing ones to CheckColDetails, which can
        /// only widen them. It returns false on the first failed detail check or on an exception.
        /// </summary>
        public static bool CheckDelTBColumns(SqlConnection dbConn, string xTBName, List<TBSchema> xLst_Schema)
        {
            int i = 0;
            List<TBStr> xLstCQTBColumns = new List<TBStr>();
            try
            {
                // Reads the schema list the caller loaded for the database the connection points
                // at, so the four archive columns are matched against that list; a column missing
                // from it is added with ALTER TABLE ADD.
                List<TBSchema> SQLColumns = xLst_Schema.FindAll(p => p.TABLE_NAME == xTBName);

                // MCName and ServerName are varchar(20), while DelTimeStamp and DelUserID are
                // varchar(50). DelTimeStamp is the column the Delete_DelTableDataAll cutoff reads.
                xLstCQTBColumns.Add(new TBStr("-", "MCName", "varchar", "20", "-"));
                xLstCQTBColumns.Add(new TBStr("-", "ServerName", "varchar", "20", "-"));
                xLstCQTBColumns.Add(new TBStr("-", "DelTimeStamp", "varchar", "50", "-"));
                xLstCQTBColumns.Add(new TBStr("-", "DelUserID", "varchar", "50", "-"));

                for (i = 0; i < xLstCQTBColumns.Count; i++)
                {
                    TBSchema xSQLcol = SQLColumns.Find(p => p.COLUMN_NAME == xLstCQTBColumns[i].xColName);
                    if (xSQLcol == null)
                    {
                        string xColsize = "";
                        if (xLstCQTBColumns[i].xColType == "varchar")
                        {
                            xColsize = " (" + xLstCQTBColumns[i].xColSize + ")";
                        }
                        string str = "";
                        str = " ALTER TABLE " + xTBName + " ADD " +
                                               xLstCQTBColumns[i].xColName + " " +
                                               xLstCQTBColumns[i].xColType + xColsize;
                        DBFunctions.ExeNonQuery(dbConn, str, false);
                    }
                    else
                    {
                        if (!CheckColDetails(dbConn, xTBName, xLstCQTBColumns[i], xSQLcol))
                            return false;
                    }
                }
                return true;
            }
            catch
            {
                MessageBox.Show(i + " " + xLstCQTBColumns[i].xName + " " + xLstCQTBColumns[i].xColName);
                return false;
            }
        }

        /// <summary>
        /// Reports whether the server behind the open dbMasterConn has a database called dbName,
        /// comparing names without regard to case. A failed query is logged and also returns false,
        /// so the caller cannot tell an error from a missing database.
        /// </summary>
        public static bool CheckDBExists(SqlConnection dbMasterConn, string dbName)
        {
            try
            {
                using (SqlCommand st = new SqlCommand("SELECT name from sys.databases", dbMasterConn))
                {
                    using (var reader = st.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The loop returns on the first match, and the using blocks close the
                            // reader and dispose the command on that early exit too.
                            if (reader[0].ToString().ToLower() == dbName.ToLower())
                            {
                                CQLog.xAddLine("Data Base Exists. : " + dbName);
                                return true;
                            }
                        }
                    }
                }
                CQLog.xAddLine("Data Base Does Not Exist. : " + dbName);
                return false;
            }
            catch
            {
                CQLog.xAddLine("Error : Data Base Check. : " + dbName);
                return false;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against the given snapshot. A table created after the
        /// snapshot was loaded is reported as missing.
        /// </summary>
        private static bool CheckTableExists(string TBName, List<TBSchema> xLst_Schema)
        {
            if (xLst_Schema.FindAll(p => p.TABLE_NAME == TBName).Count() > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Replaces the table-valued function dbo.xGetLstDocFileNamesForID6or9, which lists xID12
        /// and xFileName from PTM_ManDocs for every xID12 starting with the given value. Progress
        /// goes to CQLog and to xNodeLog, and exceptions are caught and reported there.
        /// </summary>
        public static void CreateFun_GetLstDocFileNames(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                // Sent as its own call because CREATE FUNCTION must be the first statement in a
                // batch. Its result is ignored, so the first run, when the function does not exist
                // yet, still goes on to the create.
                DBFunctions.ExeNonQuery(DBConn, "DROP FUNCTION xGetLstDocFileNamesForID6or9 ", false);

                System.Text.StringBuilder SB = new System.Text.StringBuilder();
                SB.AppendLine(" CREATE FUNCTION dbo.xGetLstDocFileNamesForID6or9 (@xID6or9 varchar(20) ) ");
                SB.AppendLine(" RETURNS @xRetTB TABLE (xID12 varchar(20),xFileName varchar(500)) ");
                SB.AppendLine(" AS ");
                SB.AppendLine(" BEGIN ");
                SB.AppendLine(" DECLARE @N INT ");
                // LEN ignores trailing spaces, so a parameter of 'AB12 ' gives @N = 4.
                SB.AppendLine(" SET @N = LEN(@xID6or9) ");
                SB.AppendLine(" INSERT INTO @xRetTB ");
                // With @N = 4 and parameter 'AB12', a row whose xID12 is 'AB12xyz' matches. An
                // empty parameter gives @N = 0, LEFT returns '' and every row is returned.
                SB.AppendLine(" SELECT xID12,xFileName FROM [PTM_ManDocs] WHERE LEFT(xID12,@N) = @xID6or9  ");

                SB.AppendLine(" RETURN ");
                SB.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, SB.ToString(), false);
                CQLog.xAddLine("OK Function: xGetLstDocFileNamesForID6or9  Creation");
                xNodeLog.Nodes.Add("OK Function : xGetLstDocFileNamesForID6or9  Creation");
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Function : xGetLstDocFileNamesForID6or9  Creation");
                xNodeLog.Nodes.Add("Error Function : xGetLstDocFileNamesForID6or9  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
    }

}
