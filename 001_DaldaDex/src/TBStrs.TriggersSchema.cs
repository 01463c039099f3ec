/*
 * Creates and refreshes database objects over an open SQL Server connection. It drops and
 * recreates stored procedures from SQL text, and builds delete triggers that copy each removed row
 * into a matching xDel_ table. It also reads the column schema, fills a TreeView with table names,
 * and returns a fixed list of tables keyed by six-character codes. The procedure builders add
 * their name to the shared mLstProcNames list and report as child nodes under the log node passed
 * in; the trigger code reports through CQLog and message boxes. CheckDelTriggers reads the
 * existing trigger names once and hands that list to CreateTrigger for every table, which drops a
 * same-named trigger before creating its own.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using System.Net.Mail;
using System.Data.Common;

namespace DaldaDex
{
    public partial class TBStrs
    {

        public static void CreateProc_GetHistoryForUserRT(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                // The name is recorded before any SQL runs, so it stays in mLstProcNames even when
                // the drop or create below throws.
                mLstProcNames.Add("GetHistoryForUserRT");
                StringBuilder sbQry = new StringBuilder();
                // The drop runs first because CREATE PROCEDURE fails when a procedure with that
                // name already exists.
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  GetHistoryForUserRT ", false);
                // The procedure returns the 20 newest PTM_ResTransfer1 rows for user @xId, each
                // with its form name from PTM_RTFormDef912. Because this is an inner join, entries
                // whose xStyleID has no matching definition are left out.
                sbQry.AppendLine(" CREATE PROCEDURE[dbo].[GetHistoryForUserRT](@xId VARCHAR(10)) AS");
                sbQry.AppendLine(" BEGIN");
                sbQry.AppendLine(" SET NOCOUNT ON");
                // The aliases EntryId, FormId, LastUpdated and FormName match the output of
                // GetHistoryForUserDC, so both procedures return the same column shape.
                sbQry.AppendLine(" SELECT TOP 20  A.xID [EntryId],");
                sbQry.AppendLine(" A.xStyleID[FormId], ");
                sbQry.AppendLine(" A.xTimeStamp[LastUpdated],");
                sbQry.AppendLine(" B.xStyleName[FormName]");
                sbQry.AppendLine(" FROM dbo.PTM_ResTransfer1 A");
                sbQry.AppendLine(" JOIN dbo.PTM_RTFormDef912 B ON A.xStyleID = B.xID");
                sbQry.AppendLine(" WHERE A.xUserId = @xId");
                // The descending sort together with TOP 20 is what keeps only the most recent
                // entries rather than an arbitrary 20.
                sbQry.AppendLine(" ORDER BY A.xTimeStamp DESC");
                sbQry.AppendLine(" END");
                DBFunctions.ExeNonQuery(DBConn, sbQry.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetHistoryForUserRT  Creation");
            }
            catch (Exception ex)
            {
                // Failures are only logged under the node, not rethrown, so the caller goes on to
                // the next object regardless.
                xNodeLog.Nodes.Add("Error Procedure Creation GetHistoryForUserRT");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        public static void CreateProc_GetHistoryForUserDC(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                mLstProcNames.Add("GetHistoryForUserDC");
                StringBuilder sbQry = new StringBuilder();
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  GetHistoryForUserDC ", false);
                // This has the same shape as GetHistoryForUserRT but reads PTM_PrjDCData1 and
                // PTM_PrjDCDef. The form id comes from xDCDefID6 and the name from xName.
                sbQry.AppendLine(" CREATE PROCEDURE [dbo].[GetHistoryForUserDC](@xId VARCHAR(10)) AS");
                sbQry.AppendLine(" BEGIN");
                sbQry.AppendLine(" SET NOCOUNT ON");
                sbQry.AppendLine(" SELECT TOP 20 A.xID[EntryId],");
                sbQry.AppendLine(" A.xDCDefID6[FormId], ");
                sbQry.AppendLine(" A.xTimeStamp[LastUpdated],");
                sbQry.AppendLine(" B.xName[FormName]");
                sbQry.AppendLine(" FROM dbo.PTM_PrjDCData1 A");
                sbQry.AppendLine(" JOIN dbo.PTM_PrjDCDef B ON A.xDCDefID6 = B.xID");
                sbQry.AppendLine(" WHERE A.xUserId = @xId");
                sbQry.AppendLine(" ORDER BY A.xTimeStamp DESC");
                sbQry.AppendLine(" END");
                DBFunctions.ExeNonQuery(DBConn, sbQry.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetHistoryForUserDC  Creation");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation GetHistoryForUserDC");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        public static void CreateProc_AddToSS(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                // The recorded name carries the sp_mo_ prefix, while the log lines below call it
                // MO_AddToSS.
                mLstProcNames.Add("sp_mo_AddToSS");
                StringBuilder sbQry = new StringBuilder();
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  sp_mo_AddToSS", false);
                // The procedure inserts a row only when no PTM_PrjSS row has xID = @SSId. An
                // existing row is left untouched, not updated, so calling it twice with the same
                // id adds one row.
                sbQry.AppendLine("CREATE PROC [dbo].[sp_mo_AddToSS] (@SSId VARCHAR(50), @SSName VARCHAR(50), @UserId varchar(40), @TimeStamp varchar(40))");
                sbQry.AppendLine("AS");
                sbQry.AppendLine("BEGIN");
                sbQry.AppendLine("SET NOCOUNT ON");
                sbQry.AppendLine("DECLARE @xxID varchar(50);");
                // When no row matches, the SELECT assigns nothing, so @xxID stays NULL and the
                // insert branch runs.
                sbQry.AppendLine("SELECT @xxID = xID FROM dbo.PTM_PrjSS WHERE xID = @SSID;");
                sbQry.AppendLine("IF @xxID IS NULL");
                sbQry.AppendLine("BEGIN");
                sbQry.AppendLine("DECLARE @MaxSeqNo INT;");
                // Sequence numbers are counted per six-character id prefix. For example, if rows
                // sharing the first six characters of @SSId hold xSeqNo 3 and 5, the new row gets
                // 6.
                sbQry.AppendLine("SELECT @MaxSeqNo = MAX(xSeqNo) FROM dbo.PTM_PrjSS WHERE Left(xID,6) = LEFT(@SSId,6);");
                // MAX over no rows yields NULL, so the first id with a given prefix starts at 0 +
                // 1 = 1.
                sbQry.AppendLine("IF @MaxSeqNo IS NULL");
                sbQry.AppendLine("BEGIN");
                sbQry.AppendLine("SET @MaxSeqNo = 0;");
                sbQry.AppendLine("END");
                sbQry.AppendLine("SET @MaxSeqNo = @MaxSeqNo + 1;");
                sbQry.AppendLine("INSERT INTO dbo.PTM_PrjSS (xID, xName, xSeqNo, xUserId, xTimeStamp)");
                sbQry.AppendLine("VALUES (@SSID, @SSName, @MaxSeqNo, @UserId, @TimeStamp);");
                sbQry.AppendLine("END");
                sbQry.AppendLine("END");

                DBFunctions.ExeNonQuery(DBConn, sbQry.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : MO_AddToSS");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation : MO_AddToSS");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Creates a trigger named AfterDel_&lt;table&gt; that copies every deleted row into
        /// [xDel_&lt;table&gt;]. That table must hold the same column names plus MCName,
        /// ServerName, DelTimeStamp and DelUserID. Returns true on success; on failure it shows a
        /// message box and returns false.
        /// </summary>
        public static bool CreateTrigger(SqlConnection dbConn, string xTBName, List<string> xLstSQLServerExTrigger)
        {
            try
            {
                string xTriggerName = "AfterDel_" + xTBName;
                // The list passed in is a snapshot taken before the loop in CheckDelTriggers, so a
                // matching trigger is dropped only if it existed at that moment.
                if (xLstSQLServerExTrigger.Contains(xTriggerName))
                {
                    DropTrigger(dbConn, xTriggerName);
                }

                // If this returns no columns, the Substring(1) calls below throw on the empty
                // strings, which lands in the catch and returns false.
                List<TBStr> lstST = xGetTBColumns(xTBName);
                string xTriggerQry = "CREATE TRIGGER " + xTriggerName + " ON  [" + xTBName + "]  FOR DELETE AS ";
                string xCols = "";
                string xVals = "";
                for (int i = 0; i < lstST.Count; i++)
                {
                    // Each column is written as ",[name]" and the leading comma is cut off below.
                    // For example, columns xID and xName give ",[xID],[xName]" and then
                    // "[xID],[xName]".
                    xCols += ",[" + lstST[i].xColName + "]";
                    xVals += ",[" + lstST[i].xColName + "]";
                }
                // The extra audit columns are appended after the table's own columns, in the same
                // order as the four values added to the SELECT list.
                xCols = " INSERT INTO [xDel_" + xTBName + "]( " + xCols.Substring(1) + ", [MCName],[ServerName],[DelTimeStamp],[DelUserID]) ";
                xVals = " SELECT " + xVals.Substring(1);
                // MCName and ServerName are stored as '-'. CONVERT style 126 gives an ISO 8601
                // text timestamp such as 2000-01-31T13:45:00.000, and User_Name() gives the
                // database user who ran the delete.
                xVals += ",'-','-',CONVERT(varchar, GETDATE(), 126),User_Name() ";
                // For table T with columns xID and xName, the final text is: CREATE TRIGGER
                // AfterDel_T ON [T] FOR DELETE AS INSERT INTO [xDel_T]( [xID],[xName],
                // [MCName],[ServerName],[DelTimeStamp],[DelUserID]) SELECT
                // [xID],[xName],'-','-',CONVERT(varchar, GETDATE(), 126),User_Name() FROM DELETED
                // ;
                xTriggerQry = xTriggerQry + xCols + xVals + " FROM DELETED ;";
                SqlCommand xSqlCommand = new SqlCommand(xTriggerQry, dbConn);
                xSqlCommand.CommandType = CommandType.Text;
                xSqlCommand.ExecuteNonQuery();
                xSqlCommand.Dispose();
                return true;
            }
            catch(Exception ex)
            {
                // The table name is put before the error text so the message shows which table
                // failed.
                MessageBox.Show(xTBName + " : " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds delete triggers for each named table in list order. A failure for one table is
        /// logged and shown, but the loop carries on to the rest.
        /// </summary>
        public static bool CheckDelTriggers(SqlConnection dbConn, List<string> xTBNames)
        {
            try
            {
                // If reading trigger names fails, this gets an empty list, so no existing trigger
                // is dropped and CREATE TRIGGER fails for any table that already has one.
                List<string> xLstSQLServerExTrigger = xGetSQLDBTriggers(dbConn);
                for (int i = 0; i < xTBNames.Count; i++)
                {
                    // CreateTrigger catches its own exceptions, so a failing table returns false
                    // here instead of ending the loop.
                    if (CreateTrigger(dbConn, xTBNames[i], xLstSQLServerExTrigger))
                    {
                        CQLog.xAddLine("Trigger Created : " + xTBNames[i]);
                    }
                    else
                    {
                        CQLog.xAddLine("Error Creating Trigger : " + xTBNames[i]);
                        MessageBox.Show("Error");
                    }
                }
                // True is returned once the loop finishes, even when some tables failed; those
                // failures show up only in the log and message boxes.
                return true;
            }
            catch (Exception ex)
            {
                // This branch is reached only by exceptions thrown outside CreateTrigger, for
                // example when the name list is null.
                CQLog.xAddLine("Error Creating Trigger");
                MessageBox.Show(ex.Message );
                return false;
            }
        }

        /// <summary>
        /// Returns the names of DML triggers in the connection's current database, across all
        /// tables, in the order the server returns them.
        /// </summary>
        public static List<string> xGetSQLDBTriggers(SqlConnection DBConn)
        {
            try
            {
                List<string> xLstNames = new List<string>();
                // Type 'TR' limits the result to SQL DML triggers, which is the kind CreateTrigger
                // makes.
                SqlCommand xCmd = new SqlCommand("Select name from sys.triggers WHERE [type] = 'TR' ", DBConn);
                xCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader sdr = xCmd.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        xLstNames.Add(sdr["name"].ToString() );
                    }
                }
                return xLstNames;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // After showing the error it returns an empty list, which callers cannot tell
                // apart from a database with no triggers.
                return new List<string>();
            }
        }

        /// <summary>
        /// Every exception is swallowed so that a failed drop does not stop the CREATE TRIGGER that
        /// follows.
        /// </summary>
        private static void DropTrigger(SqlConnection DBConn, string xTriggerName)
        {
            try
            {
                string xSQLDropTrigger = "DROP TRIGGER " + xTriggerName;
                DBFunctions.ExeNonQuery(DBConn, xSQLDropTrigger, false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads every column row from INFORMATION_SCHEMA.COLUMNS of the connection's current
        /// database and returns one TBSchema per row, sorted by table name.
        /// </summary>
        public static List<TBSchema> GetTBStr_Schema(SqlConnection dbConn)
        {
            try
            {
                List<TBSchema> lstST = new List<TBSchema>();
                // The database name is bracket-quoted with any ] doubled. For example, a database
                // named A]B is written as [A]]B].
                SqlCommand xCmd = new SqlCommand("SELECT * FROM [" + dbConn.Database.Replace("]", "]]") + "].INFORMATION_SCHEMA.COLUMNS", dbConn);
                xCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader sdr = xCmd.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        TBSchema xTBStr = new TBSchema();
                        // Each field is taken with ToString(), so a NULL such as a missing
                        // COLUMN_DEFAULT or CHARACTER_MAXIMUM_LENGTH becomes an empty string.
                        xTBStr.TABLE_CATALOG = sdr["TABLE_CATALOG"].ToString();
                        xTBStr.TABLE_SCHEMA = sdr["TABLE_SCHEMA"].ToString();
                        xTBStr.TABLE_NAME = sdr["TABLE_NAME"].ToString();
                        xTBStr.COLUMN_NAME = sdr["COLUMN_NAME"].ToString();
                        xTBStr.ORDINAL_POSITION = sdr["ORDINAL_POSITION"].ToString();
                        xTBStr.COLUMN_DEFAULT = sdr["COLUMN_DEFAULT"].ToString();
                        xTBStr.IS_NULLABLE = sdr["IS_NULLABLE"].ToString();
                        xTBStr.DATA_TYPE = sdr["DATA_TYPE"].ToString();
                        xTBStr.CHARACTER_MAXIMUM_LENGTH = sdr["CHARACTER_MAXIMUM_LENGTH"].ToString();
                        xTBStr.CHARACTER_OCTET_LENGTH = sdr["CHARACTER_OCTET_LENGTH"].ToString();
                        xTBStr.NUMERIC_PRECISION = sdr["NUMERIC_PRECISION"].ToString();
                        xTBStr.NUMERIC_PRECISION_RADIX = sdr["NUMERIC_PRECISION_RADIX"].ToString();
                        xTBStr.NUMERIC_SCALE = sdr["NUMERIC_SCALE"].ToString();
                        xTBStr.DATETIME_PRECISION = sdr["DATETIME_PRECISION"].ToString();
                        xTBStr.DOMAIN_NAME = sdr["DOMAIN_NAME"].ToString();
                        lstST.Add(xTBStr);
                    }
                }

                // OrderBy is stable and sorts only by TABLE_NAME. Columns of one table keep the
                // order the reader returned them in, and the query does not fix that order.
                return lstST.OrderBy(p=> p.TABLE_NAME).ToList();
            }
            catch
            {
                // Any failure returns an empty list, which looks the same as a database with no
                // columns.
                return new List<TBSchema>();
            }
        }

        /// <summary>
        /// Refills the tree with one top-level node per table name from GetTables_MB, using each
        /// name as both key and label.
        /// </summary>
        public static void PopTVPTMTables(TreeView TV)
        {
            try
            {
                // BeginUpdate stops repainting during the refill; the finally block always calls
                // EndUpdate, so the tree repaints even when loading throws.
                TV.BeginUpdate();
                TV.Nodes.Clear();
                List<string> lstTBNames = GetTables_MB().Select(p=> p.xV2).ToList();
                for (int i = 0; i < lstTBNames.Count; i++) 
                {
                    TV.Nodes.Add(lstTBNames[i], lstTBNames[i]);
                }
                // Sort orders the nodes by label, so the order of the source list does not matter.
                TV.Sort();
                return;
            }
            catch
            {
                // On an exception the tree is left cleared or only partly filled, with no message.
                return;
            }
            finally
            {
                TV.EndUpdate();
            }

        }
        /// <summary>
        /// Returns the fixed table catalog, filtered by the first character of each six-character
        /// code. An empty filter list returns every entry; a null list throws inside the try and
        /// returns an empty list.
        /// </summary>
        public static List<V1V2V3> GetTables(List<string> xLst)
        {
            List<V1V2V3> Lst = new List<V1V2V3>();
            try
            {
                // Entries take a code, a table name, a number and true, in that order. Every code
                // here is six characters long, so the Substring(0, 1) filter below always finds a
                // first character.
                Lst.Add(new V1V2V3("101140", "PTM_PrjPhase", 101, true));
                Lst.Add(new V1V2V3("101141", "PTM_PrjPhaseDetail", 102, true));
                Lst.Add(new V1V2V3("101144", "PTM_PrjPhDEFormDef", 102, true));
                Lst.Add(new V1V2V3("101142", "PTM_PrjWorkFront1", 104, true));
                Lst.Add(new V1V2V3("101143", "PTM_PrjWFItem1", 105, true));
                Lst.Add(new V1V2V3("101150", "PTM_PrjWFCH1", 110, true));
                Lst.Add(new V1V2V3("101139", "PTM_PrjUnit", 111, true));
                Lst.Add(new V1V2V3("101138", "PTM_PrjSS", 112, true));
                Lst.Add(new V1V2V3("101114", "PTM_PrjHoliday", 113, true));
                Lst.Add(new V1V2V3("101115", "PTM_PrjShift", 114, true));
                Lst.Add(new V1V2V3("101116", "PTM_PrjIDC", 115, true));
                Lst.Add(new V1V2V3("101117", "PTM_PrjIDCMonthly", 116, true));
                Lst.Add(new V1V2V3("101125", "PTM_PrjSelList", 117, true));
                Lst.Add(new V1V2V3("101126", "PTM_PrjAutoGenNo", 126, true));
                Lst.Add(new V1V2V3("101158", "PTM_PlannerLogIns", 119, true));
                Lst.Add(new V1V2V3("101160", "PTM_PrjRFIItem", 121, true));
                Lst.Add(new V1V2V3("101161", "PTM_PrjCompliance", 122, true));

                // Codes are not unique: 101126 is already used by PTM_PrjAutoGenNo above, and
                // several other codes repeat further down.
                Lst.Add(new V1V2V3("101126", "PTM_PrjSTType", 150, true));
                Lst.Add(new V1V2V3("101127", "PTM_PrjStrWF1", 151, true));
                Lst.Add(new V1V2V3("101128", "PTM_PrjStructure1", 152, true));
                Lst.Add(new V1V2V3("101129", "PTM_PrjBuilding", 150, true));
                Lst.Add(new V1V2V3("101130", "PTM_PrjBldFloors", 150, true));
                Lst.Add(new V1V2V3("101131", "PTM_PrjBldFloorWF", 151, true));
                Lst.Add(new V1V2V3("101132", "PTM_PrjBldLBD1", 151, true));

                Lst.Add(new V1V2V3("101108", "PTM_PrjBaseCH1", 201, true));
                Lst.Add(new V1V2V3("101111", "PTM_PrjCalenderDay", 202, true));
                Lst.Add(new V1V2V3("101118", "PTM_PrjKM1", 203, true));
                Lst.Add(new V1V2V3("101119", "PTM_PrjProperty", 204, true));
                Lst.Add(new V1V2V3("101147", "PTM_PrjKMRange", 205, true));
                Lst.Add(new V1V2V3("101148", "PTM_PrjDateRange", 206, true));
                Lst.Add(new V1V2V3("101104", "PTM_PrjBreakCH", 207, true));
                Lst.Add(new V1V2V3("101105", "PTM_PrjActiveStretch", 208, true));

                Lst.Add(new V1V2V3("101123", "PTM_PrjResource", 251, true));
                Lst.Add(new V1V2V3("101113", "PTM_PrjResComposition", 252, true));
                Lst.Add(new V1V2V3("101156", "PTM_PrjCompByRange", 253, true));
                Lst.Add(new V1V2V3("101175", "PTM_PrjResRate", 254, true));
                Lst.Add(new V1V2V3("101176", "PTM_PrjResTransporter", 256, true));
                Lst.Add(new V1V2V3("101124", "PTM_PrjProcessor", 271, true));
                Lst.Add(new V1V2V3("101153", "PTM_PrjLocation", 272, true));
                Lst.Add(new V1V2V3("101154", "PTM_PrjSYRes", 273, true));
                Lst.Add(new V1V2V3("101169", "PTM_PrjProcLBD", 274, true));
                Lst.Add(new V1V2V3("101170", "PTM_PrjResProcessor", 275, true));
                Lst.Add(new V1V2V3("101171", "PTM_PrjResQtyMo", 276, true));

                Lst.Add(new V1V2V3("101149", "PTM_PrjQtByLBD", 301, true));
                Lst.Add(new V1V2V3("101151", "PTM_PrjItemQuantity1", 302, true));
                Lst.Add(new V1V2V3("101155", "PTM_PrjItemRate", 303, true));
                Lst.Add(new V1V2V3("101133", "PTM_PrjStQuant1", 304, true));
                Lst.Add(new V1V2V3("101157", "PTM_PrjWFItemQty", 302, true));

                Lst.Add(new V1V2V3("101129", "PTM_PrjSTDefaultLink", 321, true));
                Lst.Add(new V1V2V3("101130", "PTM_PrjSTParam", 322, true));
                Lst.Add(new V1V2V3("101131", "PTM_PrjSTItemDef", 323, true));
                Lst.Add(new V1V2V3("101132", "PTM_PrjSTParamEqDef", 324, true));
                Lst.Add(new V1V2V3("101135", "PTM_PrjStFD", 325, true));
                Lst.Add(new V1V2V3("101136", "PTM_PrjSTLookUpDef", 326, true));
                Lst.Add(new V1V2V3("101137", "PTM_PrjSTPreProcDef", 327, true));
                Lst.Add(new V1V2V3("101134", "PTM_PrjSTData", 328, true));

                Lst.Add(new V1V2V3("101179", "PTM_PrjTaskPlanning", 351, true));
                Lst.Add(new V1V2V3("101180", "PTM_PrjLinkTask", 352, true));
                Lst.Add(new V1V2V3("101191", "PTM_PrjMoPlanWeekDist", 600, true));
                Lst.Add(new V1V2V3("101192", "PTM_PrjMoPlan", 601, true));
                Lst.Add(new V1V2V3("101193", "PTM_PrjMoPlanWFItem1", 602, true));
                Lst.Add(new V1V2V3("101194", "PTM_PrjMonthlyPlanning1", 603, true));
                Lst.Add(new V1V2V3("101195", "PTM_PrjRepQSDef", 604, true));
                Lst.Add(new V1V2V3("101196", "PTM_PrjTargetDate", 603, true));
                Lst.Add(new V1V2V3("201101", "PTM_PrjTask1", 353, true));
                Lst.Add(new V1V2V3("201102", "PTM_PrjWorkComplete1", 354, true));
                Lst.Add(new V1V2V3("201103", "PTM_PrjTaskC", 355, true));

                Lst.Add(new V1V2V3("101101", "PTM_PrjAnnoContentSetup", 501, true));
                Lst.Add(new V1V2V3("101102", "PTM_PrjAnnoSetup", 502, true));
                Lst.Add(new V1V2V3("101103", "PTM_PrjLineProp", 503, true));
                Lst.Add(new V1V2V3("101112", "PTM_PrjDwgSetup", 504, true));
                Lst.Add(new V1V2V3("101186", "PTM_PrjItemMajorMinor", 521, true));
                Lst.Add(new V1V2V3("101189", "PTM_PrjPlanningMajorMinor", 521, true));

                Lst.Add(new V1V2V3("101152", "PTM_PrjStripChartSetting", 601, true));
                Lst.Add(new V1V2V3("101161", "PTM_PrjDPRFormat", 603, true));
                Lst.Add(new V1V2V3("101162", "PTM_PrjSelectionSet", 604, true));
                Lst.Add(new V1V2V3("101163", "PTM_Loading", 605, true));
                Lst.Add(new V1V2V3("101166", "PTM_SendEMailReq", 606, true));
                Lst.Add(new V1V2V3("101106", "PTM_PrjBarChartDef1", 607, true));
                Lst.Add(new V1V2V3("101107", "PTM_PrjBarChartDefDtl", 608, true));

                Lst.Add(new V1V2V3("101174", "PTM_RTFormDef36", 614, true));
                Lst.Add(new V1V2V3("101170", "PTM_RTFormDef912", 610, true));
                Lst.Add(new V1V2V3("101177", "PTM_RTFormDefDPR", 610, true));
                Lst.Add(new V1V2V3("101171", "PTM_RTRepDef1", 611, true));
                Lst.Add(new V1V2V3("101172", "PTM_RTGenRepDef", 612, true));
                Lst.Add(new V1V2V3("101173", "PTM_PrjRFIStatus", 613, true));
                Lst.Add(new V1V2V3("101176", "PTM_PrjThreeDDwg", 615, true));
                Lst.Add(new V1V2V3("101178", "PTM_PrjKX3DBuildDef", 617, true));
                Lst.Add(new V1V2V3("101181", "PTM_PrjFileReadFormat", 618, true));
                Lst.Add(new V1V2V3("101182", "PTM_PrjFileReadFormatMap", 619, true));
                Lst.Add(new V1V2V3("101185", "PTM_PrjRepScheduleG", 620, true));
                Lst.Add(new V1V2V3("101120", "PTM_PrjReportDef", 621, true));
                Lst.Add(new V1V2V3("101123", "PTM_PrjStripChartDef", 621, true));
                Lst.Add(new V1V2V3("101121", "PTM_PrjRepDefCustom", 622, true));
                Lst.Add(new V1V2V3("101122", "PTM_PrjRepSchGH", 623, true));
                Lst.Add(new V1V2V3("101187", "PTM_PrjSGItemMinor", 624, true));
                Lst.Add(new V1V2V3("101188", "PTM_PrjRepSchGMonthly", 625, true));
                Lst.Add(new V1V2V3("101191", "PTM_PrjMoIPC", 651, true));
                Lst.Add(new V1V2V3("101192", "PTM_PrjRepCustDef", 652, true));
                Lst.Add(new V1V2V3("101109", "PTM_PrjParamDate", 654, true));
                
                Lst.Add(new V1V2V3("101200", "PTM_PrjCHNE", 625, true));

                Lst.Add(new V1V2V3("201204", "PTM_ResTransfer1", 704, true));
                Lst.Add(new V1V2V3("201206", "PTM_ResStock", 706, true));
                Lst.Add(new V1V2V3("201207", "PTM_ResReCon", 707, true));
                Lst.Add(new V1V2V3("201208", "PTM_PrjProcessDef", 708, true));
                Lst.Add(new V1V2V3("201209", "PTM_ResStockFormDef", 709, true));
                Lst.Add(new V1V2V3("201210", "PTM_ProcProcAssign", 710, true));
                Lst.Add(new V1V2V3("201211", "PTM_PrjDCDef2", 711, true));
                Lst.Add(new V1V2V3("201212", "PTM_PrjLabTestDef", 711, true));
                Lst.Add(new V1V2V3("201301", "PTM_LabComFElongation", 712, true));
                Lst.Add(new V1V2V3("201302", "PTM_LabComFElongationDetail", 712, true));
                Lst.Add(new V1V2V3("201303", "PTM_LabAIVFinal", 712, true));
                Lst.Add(new V1V2V3("201304", "PTM_LabAIVFinalDetail", 712, true));
                Lst.Add(new V1V2V3("201305", "PTM_LabSpGWAforCAgg", 712, true));
                Lst.Add(new V1V2V3("201306", "PTM_LabSpGWAforCAggDetail", 712, true));
                Lst.Add(new V1V2V3("201307", "PTM_LabSpGWAforCAggByPicometr", 712, true));
                Lst.Add(new V1V2V3("201308", "PTM_LabSpGWAforCAggByPicometrDetail", 712, true));
                Lst.Add(new V1V2V3("201309", "PTM_LabFSIFinal", 712, true));
                Lst.Add(new V1V2V3("201310", "PTM_LabFSIFinalDetail", 712, true));
                Lst.Add(new V1V2V3("201311", "PTM_LabGSAFinal", 712, true));
                Lst.Add(new V1V2V3("201312", "PTM_LabGSAFinalDetail", 712, true));
                Lst.Add(new V1V2V3("201313", "PTM_LabLLCFinal", 712, true));
                Lst.Add(new V1V2V3("201314", "PTM_LabLLCFinalDetail", 712, true));
                Lst.Add(new V1V2V3("201315", "PTM_LabMDDFinal", 712, true));
                Lst.Add(new V1V2V3("201316", "PTM_LabMDDFinalDetail", 712, true));
                Lst.Add(new V1V2V3("201317", "PTM_LabSandGradetion", 712, true));
                Lst.Add(new V1V2V3("201318", "PTM_LabSandGradetionDetail", 712, true));
                Lst.Add(new V1V2V3("201319", "PTM_LabConcreteDelivery", 712, true));
                Lst.Add(new V1V2V3("201320", "PTM_LabConcreteDeliveryDetail", 712, true));
                Lst.Add(new V1V2V3("201321", "PTM_LabSoundnessofCement", 712, true));
                Lst.Add(new V1V2V3("201322", "PTM_LabSoundnessofCementDetail", 712, true));
                Lst.Add(new V1V2V3("201323", "PTM_LabSieveAnaDetail", 712, true));
                Lst.Add(new V1V2V3("201324", "PTM_LabSieveAna", 712, true));
                Lst.Add(new V1V2V3("201325", "PTM_LabCubeTest", 712, true));
                Lst.Add(new V1V2V3("201326", "PTM_LabCubeTestDetail", 712, true));
                Lst.Add(new V1V2V3("201327", "PTM_LabFlexuralBeam", 712, true));
                Lst.Add(new V1V2V3("201328", "PTM_LabFlexuralBeamDetail", 712, true));
                Lst.Add(new V1V2V3("201329", "PTM_LabFDT", 712, true));
                Lst.Add(new V1V2V3("201330", "PTM_LabFDTDetail", 712, true));
                Lst.Add(new V1V2V3("201331", "PTM_LabComStrengthCC", 712, true));
                Lst.Add(new V1V2V3("201332", "PTM_LabComStrengthCCDetail", 712, true));
                Lst.Add(new V1V2V3("201333", "PTM_LabClientDetails", 712, true));
                Lst.Add(new V1V2V3("201213", "PTM_PrjHGQtySch", 713, true));
                Lst.Add(new V1V2V3("201213", "PTM_PrjFieldBook", 713, true));
                Lst.Add(new V1V2V3("201214", "PTM_PrjThreeDStr", 714, true));
                Lst.Add(new V1V2V3("201215", "PTM_PrjDashBoardDef", 715, true));
                Lst.Add(new V1V2V3("201216", "PTM_PrjDashBoard_Reports", 715, true));
                Lst.Add(new V1V2V3("201217", "PTM_PrjFonts", 715, true));

                Lst.Add(new V1V2V3("201216", "PTM_DPRResTransfer", 704, true));

                Lst.Add(new V1V2V3("401152", "PTM_MoApp_DLImage", 733, true));
                Lst.Add(new V1V2V3("401153", "PTM_MoApp_Message", 734, true));
                Lst.Add(new V1V2V3("401163", "PTM_MoApp_UserForm", 737, true));
                Lst.Add(new V1V2V3("401166", "PTM_MoApp_UserInActive", 740, true));
                Lst.Add(new V1V2V3("401167", "PTM_MoApp_IniMsg", 740, true));
                Lst.Add(new V1V2V3("401168", "PTM_PrjRainFallData", 740, true));

                Lst.Add(new V1V2V3("801101", "PTM_SAPCQPK", 851, true));
                Lst.Add(new V1V2V3("801102", "PTM_SAPMchLogWBS", 852, true));

                Lst.Add(new V1V2V3("301101", "PTM_ManDocType", 711, true));
                Lst.Add(new V1V2V3("301102", "PTM_ManDocStatusTypes", 712, true));
                Lst.Add(new V1V2V3("301103", "PTM_ManDocs", 713, true));
                Lst.Add(new V1V2V3("301104", "PTM_ManDocStatus", 714, true));
                Lst.Add(new V1V2V3("301105", "PTM_ManDocRel", 715, true));
                Lst.Add(new V1V2V3("301106", "PTM_Email", 716, true));
                Lst.Add(new V1V2V3("301107", "PTM_ComposeMail", 717, true));
                Lst.Add(new V1V2V3("301108", "PTM_ManDocTypeDtls", 717, true));

                Lst.Add(new V1V2V3("701101", "PTM_MyBookComposition", 801, true));
                Lst.Add(new V1V2V3("701104", "PTM_MyBookIDC", 804, true));
                Lst.Add(new V1V2V3("701105", "PTM_MyBookProcessor", 805, true));
                Lst.Add(new V1V2V3("701106", "PTM_MyBookUnit", 806, true));
                Lst.Add(new V1V2V3("701107", "PTM_SAPResMap", 807, true));
                Lst.Add(new V1V2V3("701108", "PTM_MyBookResource", 808, true));
                Lst.Add(new V1V2V3("701116", "PTM_MyBookRPResMap", 814, true));
                Lst.Add(new V1V2V3("701117", "PTM_MyBookPlannerLogIns", 815, true));

                Lst.Add(new V1V2V3("701121", "PTM_MyBookMeeting", 821, true));
                Lst.Add(new V1V2V3("701122", "PTM_MyBookMeetingParticipants", 822, true));
                Lst.Add(new V1V2V3("701123", "PTM_MyBookMeetingAttendees", 823, true));
                Lst.Add(new V1V2V3("701124", "PTM_MyBookMeetingSentMails", 824, true));
                Lst.Add(new V1V2V3("701126", "PTM_MyBookMeetingAgenda", 826, true));
                Lst.Add(new V1V2V3("701127", "PTM_MyBookMeetingMinutes", 827, true));
                Lst.Add(new V1V2V3("701128", "PTM_MyBookAssignments", 828, true));
                Lst.Add(new V1V2V3("701129", "PTM_MyBookAssignRemarks", 829, true));

                Lst.Add(new V1V2V3("701151", "PTM_MyBookRelDate", 851, true));
                Lst.Add(new V1V2V3("701152", "PTM_MyBookMoAppPrjUser", 852, true));

                Lst.Add(new V1V2V3("705101", "PTM_MyBookProject", 901, true));
                Lst.Add(new V1V2V3("705102", "PTM_MyBookUser", 902, true));
                Lst.Add(new V1V2V3("705103", "PTM_MyBookPrjUser", 903, true));
                Lst.Add(new V1V2V3("705108", "PTM_MyBookSS", 908, true));
                Lst.Add(new V1V2V3("705109", "PTM_MyBookPrjReCon", 909, true));
                Lst.Add(new V1V2V3("705110", "PTM_MyBookAssignRole", 910, true));

                // This block repeats table names from the 705 block under 999 codes. A filter of
                // {"7","9"} therefore returns PTM_MyBookProject twice, once as 705101 and once as
                // 999101.
                Lst.Add(new V1V2V3("999101", "PTM_MyBookProject", 901, true));
                Lst.Add(new V1V2V3("999102", "PTM_MyBookUser", 902, true));
                Lst.Add(new V1V2V3("999103", "PTM_MyBookPrjUser", 903, true));
                Lst.Add(new V1V2V3("999104", "PTM_MyBookRole", 904, true));
                Lst.Add(new V1V2V3("999105", "PTM_MyBookAssignRole", 905, true));
                Lst.Add(new V1V2V3("999106", "PTM_MyBookRoleRight", 906, true));
                Lst.Add(new V1V2V3("999107", "PTM_MyBookAssignMBRole", 907, true));

                Lst.Add(new V1V2V3("999108", "PTM_MyBookSS", 908, true));

                // An empty filter means no filtering, so all entries come back, duplicates
                // included.
                if (xLst.Count == 0)
                {
                    return Lst;
                }

                // The filter holds whole strings compared with Contains, so its entries must be
                // single characters. For example, {"1"} keeps codes starting with 1 such as
                // 101140, while "10" matches nothing.
                return Lst.FindAll(p => xLst.Contains(p.xV1.Substring(0, 1)));


            }
            catch
            {
                // Any exception while building or filtering yields an empty list rather than a
                // partial one.
                return new List<V1V2V3>();
            }
        }
    }
}
