/*
 * Installs SQL Server stored procedures that report the highest three-digit numeric segment
 * already used in one table's ID column. Each method follows the same order on the given
 * connection via DBFunctions.ExeNonQuery. It drops the procedure by name, builds CREATE PROC text
 * in a StringBuilder, executes it, and then adds an OK node under xNodeLog; if anything throws, it
 * adds an error node followed by the exception message. The methods share no state and each call
 * is independent. The ...3 procedures cast the whole ID. The ...6, ...9 and ...12 ones read
 * positions 4, 7 or 10 among rows whose first 3, 6 or 9 characters equal the input, returning 100
 * when nothing matches.
 */
using System;
using System.Windows.Forms;

using Microsoft.Data.SqlClient;
using System.Text;

namespace DaldaDex {
    //--------------------------------------------
    public class Procedure_GetNewID {
        
        //--------------------------------------------
        private static void CreateFun_GetIDC12(SqlConnection DBConn, TreeNode xNodeLog) {
            // Exceptions raised inside this block are caught below and reported as child nodes of
            // xNodeLog instead of being rethrown, so the caller learns of a failure only through
            // the log tree.
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetIDCMaxID12 ", false);
                // The DROP comes first because CREATE PROC fails when a procedure of that name
                // already exists. If the DROP call itself throws, control jumps straight to the
                // catch and the CREATE below is never sent.
                StringBuilder xSQL = new StringBuilder();
                // @xID9 is declared varchar(20), yet it is compared with LEFT(xID,9), so only a
                // nine-character value can match. A ten-digit argument matches no row and the
                // result falls back to 100.
                xSQL.AppendLine(" CREATE  PROC dbo.GetIDCMaxID12  @xID9 varchar(20),@xxID12 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // SUBSTRING is 1-based, so positions 10-12 are the fourth three-character level.
                // Example: rows '123456789105' and '123456789107' with @xID9 = '123456789' yield
                // 105 and 107, so @xxID12 = 107. A matched segment that cannot convert to INT
                // makes the procedure raise an error when executed.
                xSQL.AppendLine(" SELECT @xxID12 =  MAX(CAST(SUBSTRING( xID,10,3) AS INT)) FROM [PTM_MyBookIDC]   WHERE LEFT(xID,9) = @xID9");
                xSQL.AppendLine(" IF @xxID12 IS NULL ");
                // MAX over zero matching rows yields NULL, so an unused prefix returns 100 instead
                // of NULL.
                xSQL.AppendLine(" SET @xxID12 =  100 ");
                xSQL.AppendLine(" END ");
                // CREATE PROC must be the first statement of its batch, which is why it is sent
                // through its own ExeNonQuery call, separate from the DROP.
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                // Reached only when both the DROP and the CREATE calls returned without throwing.
                xNodeLog.Nodes.Add("OK Procedure : GetIDCMaxID12  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetIDCMaxID12  Creation");
                // The exception text is added as a second sibling node directly after the error
                // line, not nested under it.
                xNodeLog.Nodes.Add(ex.Message);
            }
        }        
        //--------------------------------------
        private static void CreateFun_GetProjectMAXID3(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetProjectMaxID3 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Takes no input: the result covers every row of PTM_MyBookProject, with the whole
                // xID cast to INT rather than one three-character segment.
                xSQL.AppendLine("CREATE PROC dbo.GetProjectMaxID3 @xxId3 INT OUTPUT");
                xSQL.AppendLine(" AS BEGIN ");
                // Every xID in the table must convert to INT, or executing the procedure raises a
                // conversion error. Example: IDs '101', '102' and '115' give @xxID3 = 115; an
                // empty table gives NULL here and 100 on the next lines.
                xSQL.AppendLine(" SELECT @xxID3 =  MAX(CAST(xID AS INT)) FROM [PTM_MyBookProject]");
                xSQL.AppendLine(" IF @xxID3 IS NULL ");
                xSQL.AppendLine(" SET @xxID3 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetProjectMaxID3  Creation");
            } catch (Exception ex) {
                // The failure is only logged; execution returns normally to the caller.
                xNodeLog.Nodes.Add("Error Function : GetProjectMaxID3  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //-----------------------------------------
        private static void CreateFun_GetProjectMAXID6(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetProjectMaxID6 ", false);
                StringBuilder xSQL = new StringBuilder();
                // The first level is passed in as @xID3, and the procedure returns the largest
                // second-level number found beneath it.
                xSQL.AppendLine("CREATE PROC dbo.GetProjectMaxID6 @xID3 varchar(20),@xxID6 INT OUTPUT");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: xIDs '101103', '101109' and '102150' with @xID3 = '101' keep the first
                // two, read '103' and '109' from positions 4-6, and set @xxID6 = 109. A prefix
                // with no rows gives 100.
                xSQL.AppendLine(" SELECT @xxID6 =  MAX(CAST(SUBSTRING( xID,4,3) AS INT)) FROM [PTM_MyBookProject]   WHERE LEFT(xID,3) = @xID3   ");
                xSQL.AppendLine(" IF @xxID6 IS NULL ");
                xSQL.AppendLine(" SET @xxID6 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetProjectMaxID6  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetProjectMaxID6  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //-----------------------------------------
        public static void CreateFun_GetResourceMaxID6(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetResourceMaxID6 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Same shape as GetProjectMaxID6 but over PTM_MyBookResource: a three-character
                // prefix in, the largest second-level number out.
                xSQL.AppendLine(" CREATE  PROC dbo.GetResourceMaxID6  @xID3 varchar(20),@xxID6 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Characters 4-6 are compared as integers after the cast, so '007' counts as 7 and
                // '120' as 120. With @xID3 = '300', IDs '300007' and '300120' give 120.
                xSQL.AppendLine(" SELECT @xxID6 =  MAX(CAST(SUBSTRING( xID,4,3) AS INT)) FROM [PTM_MyBookResource]   WHERE LEFT(xID,3) = @xID3 ");
                xSQL.AppendLine(" IF @xxID6 IS NULL ");
                xSQL.AppendLine(" SET @xxID6 =  100 ");
                xSQL.AppendLine(" END ");
                // Runs only after the DROP call returned without throwing.
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetResourceMaxID6  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetResourceMaxID6 Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //-----------------------------------------
        public static void CreateFun_GetResourceMaxID9(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetResourceMaxID9 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Third level: the caller supplies the first six characters, and the procedure
                // inspects characters 7-9 of each matching PTM_MyBookResource row.
                xSQL.AppendLine(" CREATE  PROC dbo.GetResourceMaxID9  @xID6 varchar(20),@xxID9 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: with @xID6 = '101102', IDs '101102105' and '101102110' give 105 and
                // 110, so @xxID9 = 110, while '101103120' is excluded by its prefix.
                xSQL.AppendLine(" SELECT @xxID9 =  MAX(CAST(SUBSTRING( xID,7,3) AS INT)) FROM [PTM_MyBookResource]   WHERE LEFT(xID,6) = @xID6 ");
                xSQL.AppendLine(" IF @xxID9 IS NULL ");
                xSQL.AppendLine(" SET @xxID9 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetResourceMaxID9  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetResourceMaxID9 Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //-----------------------------------------
        public static void CreateFun_GetResourceMaxID12(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetResourceMaxID12 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Fourth level over PTM_MyBookResource: nine leading characters are matched, and
                // positions 10-12 supply the number.
                xSQL.AppendLine(" CREATE  PROC dbo.GetResourceMaxID12  @xID9 varchar(20),@xxID12 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: '101102103104' and '101102103111' under @xID9 = '101102103' contribute
                // 104 and 111, so @xxID12 = 111; no matching row leaves NULL and then 100.
                xSQL.AppendLine(" SELECT @xxID12 =  MAX(CAST(SUBSTRING( xID,10,3) AS INT)) FROM [PTM_MyBookResource]   WHERE LEFT(xID,9) = @xID9 ");
                xSQL.AppendLine(" IF @xxID12 IS NULL ");
                xSQL.AppendLine(" SET @xxID12 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetResourceMaxID12  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetResourceMaxID12 Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        //--------------------------------------
        public static void CreateFun_GetProcessorMax6(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetProcessorMax6 ", false);
                StringBuilder xSQL = new StringBuilder();
                // This procedure name lacks "ID" and reads PTM_MyBookProcessor.
                // GetProcessorMaxID6, created further down from PTM_PrjProcessor, has a different
                // name, so both procedures can exist at once.
                xSQL.AppendLine(" CREATE  PROC dbo.GetProcessorMax6  @xID3 varchar(20),@xxID6 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID3 = '200' with xIDs '200101' and '200104' gives @xxID6 = 104;
                // '201150' is skipped because LEFT(xID,3) is '201'.
                xSQL.AppendLine(" SELECT @xxID6 =  MAX(CAST(SUBSTRING( xID,4,3) AS INT)) FROM [PTM_MyBookProcessor]   WHERE LEFT(xID,3) = @xID3 ");
                xSQL.AppendLine(" IF @xxID6 IS NULL ");
                xSQL.AppendLine(" SET @xxID6 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetProcessorMax6  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetProcessorMax6  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //-----------------------------------
        public static void CreateFun_GetProcessorMax9(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetProcessorMax9 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Third-level counterpart of GetProcessorMax6 over the same PTM_MyBookProcessor
                // table, keyed by a six-character prefix.
                xSQL.AppendLine(" CREATE  PROC dbo.GetProcessorMax9  @xID6 varchar(20),@xxID9 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID6 = '200101' with '200101102' and '200101109' present gives 109,
                // read from characters 7-9.
                xSQL.AppendLine(" SELECT @xxID9 =  MAX(CAST(SUBSTRING( xID,7,3) AS INT)) FROM [PTM_MyBookProcessor]   WHERE LEFT(xID,6) = @xID6 ");
                xSQL.AppendLine(" IF @xxID9 IS NULL ");
                xSQL.AppendLine(" SET @xxID9 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetProcessorMax9  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetProcessorMax9  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //--------------------------------------------
        private static void CreateFun_GetRoleMaxID3(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetRoleMaxID3 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Whole-table variant: no prefix argument, only the OUTPUT parameter.
                xSQL.AppendLine(" CREATE  PROC dbo.GetRoleMaxID3 @xxID3 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Every xID in PTM_MyBookRole is cast in full, so each must convert to INT.
                // Example: '101' and '104' give @xxID3 = 104.
                xSQL.AppendLine(" SELECT @xxID3 =   MAX(CAST(xID AS INT)) FROM [PTM_MyBookRole] ");
                xSQL.AppendLine(" IF @xxID3 IS NULL ");
                xSQL.AppendLine(" SET @xxID3 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetRoleMaxID3  Creation");
            } catch (Exception ex) {
                // Logged with the same two-node pattern as every other method here: a fixed error
                // line, then ex.Message.
                xNodeLog.Nodes.Add("Error Function : GetRoleMaxID3  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //----------------------------------------
        private static void CreateFun_GetRoleMaxID6(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetRoleMaxID6 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Second level of PTM_MyBookRole, matched on the first three characters passed as
                // @xID3.
                xSQL.AppendLine(" CREATE  PROC dbo.GetRoleMaxID6  @xID3 varchar(20),@xxID6 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID3 = '104' with '104101' and '104103' present gives 103; with no row
                // starting '104' the result is 100.
                xSQL.AppendLine(" SELECT @xxID6 =  MAX(CAST(SUBSTRING( xID,4,3) AS INT)) FROM [PTM_MyBookRole]  WHERE LEFT(xID,3) = @xID3   ");
                xSQL.AppendLine(" IF @xxID6 IS NULL ");
                xSQL.AppendLine(" SET @xxID6 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetRoleMaxID6  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetRoleMaxID6  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //-------------------------------------------
        private static void CreateFun_GetMBUnitMaxID3(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetUnitMaxID3 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Produces the procedure GetUnitMaxID3 from PTM_MyBookUnit, taking no argument and
                // scanning the whole table.
                xSQL.AppendLine(" CREATE  PROC dbo.GetUnitMaxID3 @xxID3 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // The full xID is cast, so a table holding only '101' yields 101, and an empty
                // table yields 100 after the NULL check.
                xSQL.AppendLine(" SELECT @xxID3 =  MAX(CAST(xID AS INT)) FROM [PTM_MyBookUnit] ");
                xSQL.AppendLine(" IF @xxID3 IS NULL ");
                xSQL.AppendLine(" SET @xxID3 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetUnitMaxID3  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetUnitMaxID3  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //-----------------------------------------
        public static void CreateFun_GetMBUnitMaxID6(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetUnitMaxID6 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Produces GetUnitMaxID6 over PTM_MyBookUnit, taking a three-character prefix as
                // its input.
                xSQL.AppendLine(" CREATE  PROC dbo.GetUnitMaxID6  @xID3 varchar(20),@xxID6 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID3 = '101' with '101101' and '101106' gives @xxID6 = 106.
                xSQL.AppendLine(" SELECT @xxID6 =  MAX(CAST(SUBSTRING( xID,4,3) AS INT)) FROM [PTM_MyBookUnit] WHERE LEFT(xID,3) = @xID3   ");
                xSQL.AppendLine(" IF @xxID6 IS NULL ");
                xSQL.AppendLine(" SET @xxID6 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetUnitMaxID6  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetUnitMaxID6  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //----------------------------------
        private static void CreateFun_GetUserMaxID3(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetUserMaxID3 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Whole-table maximum for PTM_MyBookUser, returned through the single OUTPUT
                // parameter.
                xSQL.AppendLine(" CREATE  PROC dbo.GetUserMaxID3  @xxID3 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Every xID in PTM_MyBookUser must convert to INT. Example: '101', '102' and '103'
                // give 103.
                xSQL.AppendLine(" SELECT @xxID3 =  MAX(CAST(xID AS INT)) FROM [PTM_MyBookUser] ");
                xSQL.AppendLine(" IF @xxID3 IS NULL ");
                xSQL.AppendLine(" SET @xxID3 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetUserMaxID3  Creation");
            } catch (Exception ex) {
                // The caller sees no exception; only these two nodes record that creation failed.
                xNodeLog.Nodes.Add("Error Function : GetUserMaxID3  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //------------------------------------------
        private static void CreateFun_GetUserMaxID6(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetUserMaxID6 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Second level for PTM_MyBookUser, keyed by a three-character prefix.
                xSQL.AppendLine(" CREATE  PROC dbo.GetUserMaxID6 @xID3 varchar(20),@xxID6 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID3 = '102' with '102101' and '102104' present gives @xxID6 = 104; an
                // unknown prefix gives 100.
                xSQL.AppendLine(" SELECT @xxID6 =  MAX(CAST(SUBSTRING( xID,4,3) AS INT)) FROM [PTM_MyBookUser] WHERE LEFT(xID,3) = @xID3  ");
                xSQL.AppendLine(" IF @xxID6 IS NULL ");
                xSQL.AppendLine(" SET @xxID6 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetUserMaxID6  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetUserMaxID6  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //------------------------------------
        public static void CreateFun_GetItemMaxID3(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetItemMaxID3 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Whole-table maximum over PTM_PrjItem, with no input parameter.
                xSQL.AppendLine(" CREATE  PROC dbo.GetItemMaxID3  @xxID3 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // The entire xID is cast, so each row in PTM_PrjItem must hold a value convertible
                // to INT. Example: '101' and '120' give 120.
                xSQL.AppendLine(" SELECT @xxID3 =  MAX(CAST(xID AS INT)) FROM [PTM_PrjItem] ");
                xSQL.AppendLine(" IF @xxID3 IS NULL ");
                xSQL.AppendLine(" SET @xxID3 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetItemMaxID3  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetItemMaxID3  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //-----------------------------------
        public static void CreateFun_GetItemMaxID6(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetItemMaxID6 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Second level of PTM_PrjItem: the rows considered are those whose first three
                // characters equal @xID3.
                xSQL.AppendLine(" CREATE  PROC dbo.GetItemMaxID6  @xID3 varchar(20),@xxID6 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID3 = '120' with '120101' and '120115' gives 115 from positions 4-6.
                xSQL.AppendLine(" SELECT @xxID6 =  MAX(CAST(SUBSTRING( xID,4,3) AS INT)) FROM [PTM_PrjItem] WHERE LEFT(xID,3) = @xID3");
                xSQL.AppendLine(" IF @xxID6 IS NULL ");
                xSQL.AppendLine(" SET @xxID6 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetItemMaxID6  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetItemMaxID6  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //-------------------------------------
        public static void CreateFun_GetItemMaxID9(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetItemMaxID9 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Third level of PTM_PrjItem, keyed by a six-character prefix.
                xSQL.AppendLine(" CREATE  PROC dbo.GetItemMaxID9  @xID6 varchar(20),@xxID9 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID6 = '120115' with '120115101' and '120115102' present gives @xxID9
                // = 102.
                xSQL.AppendLine(" SELECT @xxID9 =  MAX(CAST(SUBSTRING( xID,7,3) AS INT)) FROM [PTM_PrjItem] WHERE LEFT(xID,6) = @xID6");
                xSQL.AppendLine(" IF @xxID9 IS NULL ");
                xSQL.AppendLine(" SET @xxID9 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetItemMaxID9  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetItemMaxID9  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        // --------------------------------------------
        public static void CreateFun_GetBreakCHMaxID3(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetBreakCHMaxID3 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Whole-table maximum over PTM_PrjBreakCH, taking no argument.
                xSQL.AppendLine(" CREATE  PROC dbo.GetBreakCHMaxID3 @xxID3 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: IDs '101' and '107' give 107; a value that cannot convert to INT makes
                // the procedure fail when it is run.
                xSQL.AppendLine(" SELECT @xxID3 =  MAX(CAST( xID AS INT)) FROM [PTM_PrjBreakCH]");
                xSQL.AppendLine(" IF @xxID3 IS NULL ");
                xSQL.AppendLine(" SET @xxID3 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetBreakCHMaxID3  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetBreakCHMaxID3  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        // ----------------------------------------
        public static void CreateFun_GetBreakCHMaxID9(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetBreakCHMaxID9 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Third-level lookup on PTM_PrjBreakCH: six leading characters are matched, and
                // characters 7-9 are compared.
                xSQL.AppendLine(" CREATE  PROC dbo.GetBreakCHMaxID9  @xID6 varchar(20),@xxID9 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID6 = '107101' with '107101101' and '107101105' gives 105; no match
                // gives 100.
                xSQL.AppendLine(" SELECT @xxID9 =  MAX(CAST(SUBSTRING( xID,7,3) AS INT)) FROM [PTM_PrjBreakCH] WHERE LEFT(xID,6) = @xID6   ");
                xSQL.AppendLine(" IF @xxID9 IS NULL ");
                xSQL.AppendLine(" SET @xxID9 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetBreakCHMaxID9  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetBreakCHMaxID9  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //-------------------------------------
        private static void CreateFun_GetPhaseMaxID3(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetPhaseMaxID3 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Whole-table maximum over PTM_PrjPhase.
                xSQL.AppendLine(" CREATE  PROC dbo.GetPhaseMaxID3 @xxID3 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: '101', '102' and '110' give @xxID3 = 110.
                xSQL.AppendLine(" SELECT @xxID3 =  MAX(CAST(xID AS INT)) FROM [PTM_PrjPhase]");
                xSQL.AppendLine(" IF @xxID3 IS NULL ");
                xSQL.AppendLine(" SET @xxID3 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetPhaseMaxID3  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetPhaseMaxID3  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //--------------------------------
        private static void CreateFun_GetPhaseMaxID6(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetPhaseMaxID6 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Second level of PTM_PrjPhase under a three-character prefix.
                xSQL.AppendLine(" CREATE  PROC dbo.GetPhaseMaxID6  @xID3 varchar(20),@xxID6 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID3 = '110' with '110101' and '110103' gives 103.
                xSQL.AppendLine(" SELECT @xxID6 =  MAX(CAST(SUBSTRING( xID,4,3) AS INT)) FROM [PTM_PrjPhase] WHERE LEFT(xID,3) = @xID3  ");
                xSQL.AppendLine(" IF @xxID6 IS NULL ");
                xSQL.AppendLine(" SET @xxID6 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetPhaseMaxID6  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetPhaseMaxID6  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //--------------------------------------
        private static void CreateFun_GetUnitMaxID3(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetUnitMaxID3 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Builds GetUnitMaxID3 over PTM_PrjUnit with no input; the whole table is scanned.
                xSQL.AppendLine(" CREATE  PROC dbo.GetUnitMaxID3  @xxID3 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Each xID is cast whole, so '101' and '105' give 105, and an empty PTM_PrjUnit
                // gives 100.
                xSQL.AppendLine(" SELECT @xxID3 =  MAX(CAST(xID AS INT)) FROM [PTM_PrjUnit] ");
                xSQL.AppendLine(" IF @xxID3 IS NULL ");
                xSQL.AppendLine(" SET @xxID3 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetUnitMaxID3  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetUnitMaxID3  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //----------------------------------
        public static void CreateFun_GetUnitMaxID6(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetUnitMaxID6 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Builds GetUnitMaxID6 over PTM_PrjUnit, keyed by the first three characters.
                xSQL.AppendLine(" CREATE  PROC dbo.GetUnitMaxID6 @xID3 varchar(20),@xxID6 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID3 = '105' with '105101' and '105102' gives @xxID6 = 102.
                xSQL.AppendLine(" SELECT @xxID6 =  MAX(CAST(SUBSTRING( xID,4,3) AS INT)) FROM [PTM_PrjUnit] WHERE LEFT(xID,3) = @xID3");
                xSQL.AppendLine(" IF @xxID6 IS NULL ");
                xSQL.AppendLine(" SET @xxID6 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetUnitMaxID6  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetUnitMaxID6  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //-----------------------------------
        private static void CreateFun_GetWorkFrontMaxID3(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetWorkFrontMaxID3 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Whole-table maximum over PTM_PrjWorkFront, with no prefix argument.
                xSQL.AppendLine(" CREATE  PROC dbo.GetWorkFrontMaxID3 @xxID3 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: '101' and '103' give 103; the result is NULL only when the table has no
                // rows, and the NULL check then turns it into 100.
                xSQL.AppendLine(" SELECT @xxID3 =  MAX(CAST(xID AS INT)) FROM [PTM_PrjWorkFront] ");
                xSQL.AppendLine(" IF @xxID3 IS NULL ");
                xSQL.AppendLine(" SET @xxID3 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetWorkFrontMaxID3  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetWorkFrontMaxID3  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //--------------------------------
        private static void CreateFun_GetWorkFrontMaxID6(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetWorkFrontMaxID6 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Second level of PTM_PrjWorkFront under a three-character prefix.
                xSQL.AppendLine(" CREATE  PROC dbo.GetWorkFrontMaxID6  @xID3 varchar(20),@xxID6 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID3 = '103' with '103101' and '103108' gives 108.
                xSQL.AppendLine(" SELECT @xxID6 =  MAX(CAST(SUBSTRING( xID,4,3) AS INT)) FROM [PTM_PrjWorkFront] WHERE LEFT(xID,3) = @xID3   ");
                xSQL.AppendLine(" IF @xxID6 IS NULL ");
                xSQL.AppendLine(" SET @xxID6 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetWorkFrontMaxID6  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetWorkFrontMaxID6  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        // ---------------------------------------
        public static void CreateFun_GetReportDefMaxID6(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetReportDefMaxID6 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Second level of PTM_PrjReportDef under a three-character prefix; the procedure
                // has no whole-table variant here.
                xSQL.AppendLine(" CREATE  PROC dbo.GetReportDefMaxID6  @xID3 varchar(20),@xxID6 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID3 = '101' with '101101' and '101112' gives @xxID6 = 112; no
                // matching row gives 100.
                xSQL.AppendLine(" SELECT @xxID6 =  MAX(CAST(SUBSTRING( xID,4,3) AS INT)) FROM [PTM_PrjReportDef] WHERE LEFT(xID,3) = @xID3 ");
                xSQL.AppendLine(" IF @xxID6 IS NULL ");
                xSQL.AppendLine(" SET @xxID6 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetReportDefMaxID6  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetReportDefMaxID6  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //---------------------------------------
        public static void CreateFun_GetRepDefCustomMaxID6(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetRepDefCustomMaxID6 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Second level of PTM_PrjRepDefCustom, taking the first three characters as input.
                xSQL.AppendLine(" CREATE  PROC dbo.GetRepDefCustomMaxID6  @xID3 varchar(20),@xxID6 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID3 = '101' with '101104' present gives 104.
                xSQL.AppendLine(" SELECT @xxID6 =  MAX(CAST(SUBSTRING( xID,4,3) AS INT)) FROM [PTM_PrjRepDefCustom] WHERE LEFT(xID,3) = @xID3 ");
                xSQL.AppendLine(" IF @xxID6 IS NULL ");
                xSQL.AppendLine(" SET @xxID6 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetRepDefCustomMaxID6  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetRepDefCustomMaxID6  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //--------------------------------------
        public static void CreateFun_GetRepDefCustomMaxID9(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetRepDefCustomMaxID9 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Third level of PTM_PrjRepDefCustom, keyed by six characters, reading characters
                // 7-9.
                xSQL.AppendLine(" CREATE  PROC dbo.GetRepDefCustomMaxID9  @xID6 varchar(20),@xxID9 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID6 = '101104' with '101104101' and '101104103' gives 103.
                xSQL.AppendLine(" SELECT @xxID9 =  MAX(CAST(SUBSTRING( xID,7,3) AS INT)) FROM [PTM_PrjRepDefCustom] WHERE LEFT(xID,6) = @xID6   ");
                xSQL.AppendLine(" IF @xxID9 IS NULL ");
                xSQL.AppendLine(" SET @xxID9 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetRepDefCustomMaxID9  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetRepDefCustomMaxID9  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //--------------------------------
        //--------------------------------------------
        private static void CreateFun_GetResMainMaxID9(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetResourceMaxID9 ", false);
                // Produces the procedure named GetResourceMaxID9, reading PTM_PrjResource and
                // keyed by a six-character prefix.
                StringBuilder xSQL = new StringBuilder();
                xSQL.AppendLine(" CREATE  PROC dbo.GetResourceMaxID9  @xID6 varchar(20),@xxID9 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID6 = '101102' with '101102101' and '101102106' gives @xxID9 = 106.
                xSQL.AppendLine(" SELECT @xxID9 =  MAX(CAST(SUBSTRING( xID,7,3) AS INT)) FROM [PTM_PrjResource] WHERE LEFT(xID,6) = @xID6   ");
                xSQL.AppendLine(" IF @xxID9 IS NULL ");
                xSQL.AppendLine(" SET @xxID9 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetResourceMaxID9  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetResourceMaxID9  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //--------------------------------------
        private static void CreateFun_GetResMainMaxID12(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetResourceMaxID12 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Produces the procedure named GetResourceMaxID12 over PTM_PrjResource, matching
                // nine leading characters.
                xSQL.AppendLine(" CREATE  PROC dbo.GetResourceMaxID12  @xID9 varchar(20),@xxID12 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID9 = '101102106' with '101102106101' present gives 101; no matching
                // row gives 100.
                xSQL.AppendLine(" SELECT @xxID12 =  MAX(CAST(SUBSTRING( xID,10,3) AS INT)) FROM [PTM_PrjResource] WHERE LEFT(xID,9) = @xID9   ");
                xSQL.AppendLine(" IF @xxID12 IS NULL ");
                xSQL.AppendLine(" SET @xxID12 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetResourceMaxID12  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetResourceMaxID12  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //--------------------------------
        public static void CreateFun_GetResMainMaxID6(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetResourceMaxID6 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Produces the procedure named GetResourceMaxID6 over PTM_PrjResource, keyed by
                // three characters.
                xSQL.AppendLine(" CREATE  PROC dbo.GetResourceMaxID6  @xID3 varchar(20),@xxID6 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID3 = '101' with '101102' and '101105' gives 105.
                xSQL.AppendLine(" SELECT @xxID6 =  MAX(CAST(SUBSTRING( xID,4,3) AS INT)) FROM [PTM_PrjResource] WHERE LEFT(xID,3) = @xID3  ");
                xSQL.AppendLine(" IF @xxID6 IS NULL ");
                xSQL.AppendLine(" SET @xxID6 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetResourceMaxID6  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetResourceMaxID6  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        // ---------------------------------------
        public static void CreateFun_GetProcessorMaxID3(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetProcessorMaxID3 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Whole-table maximum over PTM_PrjProcessor, with no input parameter.
                xSQL.AppendLine(" CREATE  PROC dbo.GetProcessorMaxID3  @xxID3 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Every xID must convert to INT. Example: '101' and '104' give @xxID3 = 104.
                xSQL.AppendLine(" SELECT @xxID3 =  MAX(CAST( xID AS INT)) FROM [PTM_PrjProcessor] ");
                xSQL.AppendLine(" IF @xxID3 IS NULL ");
                xSQL.AppendLine(" SET @xxID3 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetProcessorMaxID3  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetProcessorMaxID3  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //-------------------------------------
        public static void CreateFun_GetProcessorMaxID6(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetProcessorMaxID6 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Second level of PTM_PrjProcessor under a three-character prefix.
                xSQL.AppendLine(" CREATE  PROC dbo.GetProcessorMaxID6  @xID3 varchar(20),@xxID6 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID3 = '104' with '104101' and '104110' gives 110.
                xSQL.AppendLine(" SELECT @xxID6 =  MAX(CAST(SUBSTRING( xID,4,3) AS INT)) FROM [PTM_PrjProcessor] WHERE LEFT(xID,3) = @xID3   ");
                xSQL.AppendLine(" IF @xxID6 IS NULL ");
                xSQL.AppendLine(" SET @xxID6 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetProcessorMaxID6  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetProcessorMaxID6  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //----------------------------------------
        public static void CreateFun_GetProcessorMaxID9(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetProcessorMaxID9 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Third level of PTM_PrjProcessor, keyed by six characters.
                xSQL.AppendLine(" CREATE  PROC dbo.GetProcessorMaxID9  @xID6 varchar(20),@xxID9 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID6 = '104110' with '104110101' and '104110102' gives 102.
                xSQL.AppendLine(" SELECT @xxID9 =  MAX(CAST(SUBSTRING( xID,7,3) AS INT)) FROM [PTM_PrjProcessor] WHERE LEFT(xID,6) = @xID6  ");
                xSQL.AppendLine(" IF @xxID9 IS NULL ");
                xSQL.AppendLine(" SET @xxID9 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetProcessorMaxID9  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetProcessorMaxID9  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //--------------------------------
        private static void CreateFun_GetRTFormMaxID3(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetRTFormMaxID3 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Whole-table maximum over PTM_RTFormDef36, with no input parameter.
                xSQL.AppendLine(" CREATE  PROC dbo.GetRTFormMaxID3 @xxID3 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: '101' and '102' give 102; an empty table gives 100.
                xSQL.AppendLine(" SELECT @xxID3 =  MAX(CAST( xID AS INT)) FROM [PTM_RTFormDef36] ");
                xSQL.AppendLine(" IF @xxID3 IS NULL ");
                xSQL.AppendLine(" SET @xxID3 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetRTFormMaxID3  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetRTFormMaxID3  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //----------------------------------
        private static void CreateFun_GetRTFormMaxID6(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetRTFormMaxID6 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Second level of PTM_RTFormDef36 under a three-character prefix; the column is
                // written xId in this text.
                xSQL.AppendLine(" CREATE  PROC dbo.GetRTFormMaxID6  @xID3 varchar(20),@xxID6 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID3 = '102' with '102101' and '102107' gives 107.
                xSQL.AppendLine(" SELECT @xxID6 =  MAX(CAST(SUBSTRING( xId,4,3) AS INT)) FROM [PTM_RTFormDef36] WHERE LEFT(xId,3) = @xID3   ");
                xSQL.AppendLine(" IF @xxID6 IS NULL ");
                xSQL.AppendLine(" SET @xxID6 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetRTFormMaxID6  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetRTFormMaxID6  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //----------------------------------
        private static void CreateFun_GetRTRepDefMaxID6(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetRTRepDefMaxID6 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Second level of PTM_RTRepDef1 under a three-character prefix.
                xSQL.AppendLine(" CREATE  PROC dbo.GetRTRepDefMaxID6  @xID3 varchar(20),@xxID6 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: @xID3 = '101' with '101103' present gives @xxID6 = 103; no match gives
                // 100.
                xSQL.AppendLine(" SELECT @xxID6 =  MAX(CAST(SUBSTRING( xID,4,3) AS INT)) FROM [PTM_RTRepDef1] WHERE LEFT(xID,3) = @xID3");
                xSQL.AppendLine(" IF @xxID6 IS NULL ");
                xSQL.AppendLine(" SET @xxID6 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetRTRepDefMaxID6  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetRTRepDefMaxID6  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        // ----------------------------------------
        public static void CreateFun_GetSTTypeMaxID3(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetSTTypeMaxID3 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Whole-table maximum over PTM_PrjSTType, with no input parameter.
                xSQL.AppendLine(" CREATE  PROC dbo.GetSTTypeMaxID3  @xxID3 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // Example: '101' and '109' give 109; each xID must convert to INT.
                xSQL.AppendLine(" SELECT @xxID3 =  MAX(CAST( xID AS INT)) FROM [PTM_PrjSTType] ");
                xSQL.AppendLine(" IF @xxID3 IS NULL ");
                xSQL.AppendLine(" SET @xxID3 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetSTTypeMaxID3  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetSTTypeMaxID3  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
        //-----------------------------------
        private static void CreateFun_GetDPRMaxID9(SqlConnection DBConn, TreeNode xNodeLog) {
            try {
                //--Exec DROP-----------------
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetDPRMaxID9 ", false);
                StringBuilder xSQL = new StringBuilder();
                // Third-level lookup on PTM_PrjDPRFormat, keyed by a six-character prefix.
                xSQL.AppendLine(" CREATE  PROC dbo.GetDPRMaxID9  @xID6 varchar(20),@xxID9 INT OUTPUT ");
                xSQL.AppendLine(" AS BEGIN ");
                // This procedure reads the column xID9 instead of xID, for both the prefix match
                // and the extracted digits. Example: @xID6 = '101102' with xID9 values '101102101'
                // and '101102104' gives 104.
                xSQL.AppendLine(" SELECT @xxID9 =  MAX(CAST(SUBSTRING( xID9,7,3) AS INT)) FROM [PTM_PrjDPRFormat] WHERE LEFT(xID9,6) = @xID6");
                xSQL.AppendLine(" IF @xxID9 IS NULL ");
                xSQL.AppendLine(" SET @xxID9 =  100 ");
                xSQL.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSQL.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetDPRMaxID9  Creation");
            } catch (Exception ex) {
                xNodeLog.Nodes.Add("Error Function : GetDPRMaxID9  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
    }
}
