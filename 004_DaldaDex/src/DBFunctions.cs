/*
 * Sets up SQL Server objects that the application reads through. These are inline table-valued
 * functions over the task, planning and resource-transfer tables, plus two indexes, along with
 * small helpers that run one statement and report success or a single integer. The helpers and
 * task creators take a SqlConnection the caller has already opened, while the delete,
 * existence-check and resource-transfer methods open their own connection from
 * GVar.ConnString.CQPrj. Every creator asks xCheckFunctionExists first and sends CREATE FUNCTION
 * only when it returns false, so an existing function keeps its current definition; changing one
 * means dropping it with xDeleteFunction before the creators run again. CreateSQLFunctions and
 * CreateSQLIndex drive the batches and write an outcome line into a TreeNode log, while individual
 * errors surface only as return values or, under GVar.xTesting, a message box.
 */
#region Using

using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using CQBClasses;

#endregion

namespace DaldaDex
{
    /// <summary>
    /// All members are static and the class keeps no state of its own; every connection it opens
    /// with Open is closed again in the same method.
    /// </summary>
    public class DBFunctions
    {
        /// <summary>
        /// Runs xSQL as a text command on DBConn and returns true when the statement completes.
        /// DBConn must already be open, because this method never opens it. Any exception, such as
        /// a closed connection or a SQL error, becomes false. The message and the failing statement
        /// are shown only when GVar.xTesting is set or the caller passes xShowError true. Every
        /// caller in this class ignores the result, so a failed DROP or CREATE passes unnoticed.
        /// </summary>
        public static bool ExeNonQuery(SqlConnection DBConn, string xSQL, bool xShowError = false)
        {
            try
            {
                SqlCommand cmd = new SqlCommand(xSQL, DBConn);
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                if (GVar.xTesting || xShowError == true)
                {
                    MessageBox.Show(ex.Message + " : " + xSQL);
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the first column of the first row of xSQL as an int, converting it through its
        /// string form. No row, a SQL NULL and any failure all give 0. A value whose text is not a
        /// whole number also gives 0: "42" yields 42, but "4.5" makes Convert.ToInt32 throw
        /// FormatException, which the catch turns into 0. A caller therefore cannot tell a real
        /// zero from a missing value or an error by the result alone. The connection must already
        /// be open.
        /// </summary>
        public static int ExeScaler(SqlConnection DBConn, string xSQL, bool xShowError = false)
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.Connection = DBConn;
                    cmd.CommandText = xSQL;
                    object obj = (object)cmd.ExecuteScalar();
                    // Both checks are needed: ExecuteScalar gives null when the query returns no
                    // rows and DBNull.Value when the first cell holds NULL.
                    if (obj != (object)System.DBNull.Value && obj != null)
                    {
                        return Convert.ToInt32(obj.ToString());
                    }
                    return 0;
                }
            }
            catch (Exception ex)
            {
                if (GVar.xTesting || xShowError == true)
                {
                    MessageBox.Show(ex.Message + " : " + xSQL);
                }
                return 0;
            }
        }

        /// <summary>
        /// Scans DT row by row for a TABLE_NAME cell equal to TBName and stops at the first match.
        /// The comparison is C# string equality, so it is exact and case-sensitive: "Orders" does
        /// not match "orders". An empty table returns false. DT must have a TABLE_NAME column, or
        /// the indexer throws, and nothing here catches that.
        /// </summary>
        public static bool ChkTableExists(DataTable DT, string TBName)
        {

            foreach (DataRow row in DT.Rows)
            {
                if (row["TABLE_NAME"].ToString() == TBName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts only non-empty names made entirely of regex word characters (letters, digits,
        /// underscore), dots and square brackets. Schema-qualified names such as "dbo.DLTask" or
        /// "[dbo].[DLTask]" pass, while a name containing a space, quote, semicolon or hyphen
        /// fails. Names that pass are pasted straight into SQL text by xDeleteFunction and
        /// DBCreateIndex. Null and empty return false before the regex runs.
        /// </summary>
        private static bool IsSafeSqlName(string xName)
        {
            return !string.IsNullOrEmpty(xName) && Regex.IsMatch(xName, @"^[\w\.\[\]]+$");
        }

        #region Delete Store Procedure

        /// <summary>
        /// Opens its own connection and drops xFunctionName only when sys.objects holds a function
        /// of that name, so a missing function is a no-op rather than an error. The type codes FN,
        /// IF, TF, FS and FT are SQL Server's scalar, inline table-valued, multi-statement
        /// table-valued, CLR scalar and CLR table-valued functions, so a view or procedure with the
        /// same name is left alone. A name that fails IsSafeSqlName sends nothing, yet the
        /// connection is still opened and closed. Open failures and statement errors are both
        /// absorbed.
        /// </summary>
        public static void xDeleteFunction(string xFunctionName)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                DBConn.Open();
                // The raw name is concatenated twice, once inside the N-prefixed literal given to
                // OBJECT_ID and once as the bare DROP target, so it must pass the character check
                // first.
                if (IsSafeSqlName(xFunctionName))
                {
                    string xSQL = "IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'" + xFunctionName + "')   ";
                    xSQL += " AND type in (N'FN', N'IF',N'TF', N'FS', N'FT'))";
                    xSQL += "  DROP FUNCTION " + xFunctionName;
                    DBFunctions.ExeNonQuery(DBConn, xSQL);
                }

                DBConn.Close();
                DBConn.Dispose();

            }
            catch
            {
                DBConn.Close();
                DBConn.Dispose();
            }
        }

        /// <summary>
        /// Looks the name up with a parameterized OBJECT_ID query and returns true when any row
        /// comes back. It uses a separate connection, not the one the creators later use. Null is
        /// sent as an empty string, for which OBJECT_ID yields NULL, so no row matches and the
        /// result is false. When the connection or query throws, the catch falls through to the
        /// final return true. The creators therefore treat an unreachable database as one where the
        /// function already exists and skip their CREATE.
        /// </summary>
        public static bool xCheckFunctionExists(string xFunctionName)
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                xConn.Open();
                // Same function-type filter as xDeleteFunction, so a table or view with the
                // requested name reads as absent here, and the CREATE FUNCTION that follows then
                // fails inside ExeNonQuery.
                string xSQL = "SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(@FunctionName)   ";
                xSQL += " AND type in (N'FN', N'IF',N'TF', N'FS', N'FT')";
                SqlCommand xCodeCmd = new SqlCommand(xSQL, xConn);
                xCodeCmd.CommandType = CommandType.Text;
                xCodeCmd.Parameters.AddWithValue("@FunctionName", (object)xFunctionName ?? string.Empty);
                using (SqlDataReader CodeActRdr = xCodeCmd.ExecuteReader())
                {
                    // Only whether a row exists matters; its columns are never read.
                    if (CodeActRdr.Read())
                    {
                        xConn.Close();
                        xConn.Dispose();
                        return true;
                    }
                    else
                    {
                        xConn.Close();
                        xConn.Dispose();
                        return false;
                    }
                }

            }
            catch
            {
                xConn.Close();
                xConn.Dispose();
            }
            // Reached only after the catch, since both reader branches return earlier.
            return true;
        }



        /// <summary>
        /// Creates dbo.DLTaskP, which returns every PTM_PrjTaskPlanning row for one xPhaseID,
        /// unless the function already exists. DBConn must be open, while the existence check uses
        /// its own connection. The empty catch plus ExeNonQuery's own catch mean a failed creation
        /// leaves no trace unless GVar.xTesting is set.
        /// </summary>
        public static void DBFunction_SP_Plan(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTaskP") == false)
                {
                    string xSQL = @"CREATE FUNCTION dbo.DLTaskP (@PhaseId VARCHAR(20))
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTaskPlanning AS TP WHERE TP.xPhaseID = @PhaseId)";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                }

            }
            catch { }
        }

        /// <summary>
        /// Same pattern as DBFunction_SP_Plan, except that the created dbo.DLTask reads
        /// PTM_PrjTask1 instead of the planning table.
        /// </summary>
        public static void DBFunction_SP_DPR(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTask") == false)
                {
                    string xSQL = @"CREATE FUNCTION dbo.DLTask (@PhaseId VARCHAR(20))
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTask1 AS TP WHERE TP.xPhaseID = @PhaseId)";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                }

            }
            catch { }
        }

        public static void DBFunction_SI_SW_Plan(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTaskP_SP_SI_SW") == false)
                {
                    string xSQL = @"CREATE FUNCTION dbo.DLTaskP_SP_SI_SW (@PhaseId VARCHAR(20),@ItemId VARCHAR(20),@WFId VARCHAR(20),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT) 
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTaskPlanning AS TP WHERE TP.xPhaseID = @PhaseId AND TP.xItemID = @ItemId AND TP.xWFID = @WFId";
                    // The RD test drops a row only when its range lies wholly at or below @RDFrom
                    // or wholly at or above @RDTo. With @RDFrom 10 and @RDTo 20, a row of 5..10 is
                    // dropped (both ends are 10 or less), 5..12 is kept, 18..30 is kept and 20..25
                    // is dropped. A range that only touches an end counts as not overlapping.
                    xSQL += @" AND NOT ( ( TP.xRDFrom <= @RDFrom AND TP.xRDTo <= @RDFrom )  OR ( TP.xRDFrom >= @RDTo AND TP.xRDTo >= @RDTo ) ) ";
                    // The date test uses strict < and >, so a range that only touches a bound
                    // still counts as overlapping. With @DateFrom 100 and @DateTo 200, a row
                    // ending at exactly 100 is kept here. Every multi-phase function uses this
                    // strict form, while the other single-phase functions use <= and >= and drop
                    // that row.
                    xSQL += @" AND NOT ( ( TP.xDateTo < @DateFrom )  OR ( TP.xDateFrom > @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                }

            }
            catch { }
        }

        /// <summary>
        /// Creates dbo.DLTask_SP_SI_SW, which applies the same phase, item, xWFID and RD filters as
        /// dbo.DLTaskP_SP_SI_SW but over PTM_PrjTask1.
        /// </summary>
        public static void DBFunction_SI_SW_DPR(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTask_SP_SI_SW") == false)
                {
                    string xSQL = @"CREATE FUNCTION dbo.DLTask_SP_SI_SW (@PhaseId VARCHAR(20),@ItemId VARCHAR(20),@WFId VARCHAR(20),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT)
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT T.* FROM dbo.PTM_PrjTask1 AS T WHERE T.xPhaseID = @PhaseId AND T.xItemID = @ItemId AND T.xWFID = @WFId ";
                    xSQL += @" AND NOT ( ( T.xRDFrom <= @RDFrom AND T.xRDTo <= @RDFrom )  OR ( T.xRDFrom >= @RDTo AND T.xRDTo >= @RDTo ) ) ";
                    // The date bounds are inclusive on the drop side. With @DateFrom 100, a row
                    // whose xDateTo is exactly 100 is excluded, and so is a row whose xDateFrom
                    // equals @DateTo.
                    xSQL += @" AND NOT ( ( T.xDateTo <= @DateFrom )  OR ( T.xDateFrom >= @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                }

            }
            catch { }
        }

        public static void DBFunction_MI_SW_Plan(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTaskP_SP_MI_SW") == false)
                {
                    // CHARINDEX wraps both sides in commas, so the first nine characters of
                    // xItemID must equal one whole list entry. With @LstItemId
                    // "ITEM00001,ITEM00002" the searched text becomes ",ITEM00001,ITEM00002,". An
                    // xItemID starting with ITEM00001 gives ",ITEM00001," and is found, while the
                    // eight-character ID ITEM0000 gives ",ITEM0000," and is not. Spaces around the
                    // commas would prevent a match.
                    string xSQL = @"CREATE FUNCTION dbo.DLTaskP_SP_MI_SW (@PhaseId VARCHAR(20),@LstItemId VARCHAR(200),@WFId VARCHAR(20),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT)
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTaskPlanning AS TP WHERE TP.xPhaseID = @PhaseId AND  TP.xWFID = @WFId  AND CHARINDEX(',' + LEFT(TP.xItemID,9) + ',', ',' + @LstItemId + ',') > 0 ";
                    xSQL += @" AND NOT ( ( TP.xRDFrom <= @RDFrom AND TP.xRDTo <= @RDFrom )  OR ( TP.xRDFrom >= @RDTo AND TP.xRDTo >= @RDTo ) ) ";
                    xSQL += @" AND NOT ( ( TP.xDateTo <= @DateFrom )  OR ( TP.xDateFrom >= @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                }

            }
            catch { }
        }

        public static void DBFunction_MI_SW_DPR(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTask_SP_MI_SW") == false)
                {
                    string xSQL = @"CREATE FUNCTION dbo.DLTask_SP_MI_SW (@PhaseId VARCHAR(20),@LstItemId VARCHAR(200),@WFId VARCHAR(20),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT)
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT T.* FROM dbo.PTM_PrjTask1 AS T WHERE T.xPhaseID = @PhaseId AND LEFT(T.xItemID,9) IN ( @LstItemId ) AND T.xWFID = @WFId ";
                    xSQL += @" AND NOT ( ( T.xRDFrom <= @RDFrom AND T.xRDTo <= @RDFrom )  OR ( T.xRDFrom >= @RDTo AND T.xRDTo >= @RDTo ) ) ";
                    xSQL += @" AND NOT ( ( T.xDateTo <= @DateFrom )  OR ( T.xDateFrom >= @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                }

            }
            catch { }
        }

        public static void DBFunction_MI_MW_Plan(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTaskP_SP_MI_MW") == false)
                {
                    string xSQL = @"CREATE FUNCTION dbo.DLTaskP_SP_MI_MW (@PhaseId VARCHAR(20),@LstItemId VARCHAR(200),@LstWFId VARCHAR(200),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT)
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTaskPlanning AS TP WHERE TP.xPhaseID = @PhaseId AND LEFT(TP.xItemID,9) IN ( @LstItemId ) AND TP.xWFID IN ( @LstWFId ) ";
                    xSQL += @" AND NOT ( ( TP.xRDFrom <= @RDFrom AND TP.xRDTo <= @RDFrom )  OR ( TP.xRDFrom >= @RDTo AND TP.xRDTo >= @RDTo ) ) ";
                    xSQL += @" AND NOT ( ( TP.xDateTo <= @DateFrom )  OR ( TP.xDateFrom >= @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                }

            }
            catch { }
        }

        /// <summary>
        /// Creates dbo.DLTask_SP_MI_MW, the PTM_PrjTask1 counterpart of dbo.DLTaskP_SP_MI_MW, with
        /// the same single-parameter IN comparisons and inclusive date bounds.
        /// </summary>
        public static void DBFunction_MI_MW_DPR(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTask_SP_MI_MW") == false)
                {
                    string xSQL = @"CREATE FUNCTION dbo.DLTask_SP_MI_MW (@PhaseId VARCHAR(20),@LstItemId VARCHAR(200),@LstWFId VARCHAR(200),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT)
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT T.* FROM dbo.PTM_PrjTask1 AS T WHERE T.xPhaseID = @PhaseId AND LEFT(T.xItemID,9) IN ( @LstItemId ) AND T.xWFID IN ( @LstWFId) ";
                    xSQL += @" AND NOT ( ( T.xRDFrom <= @RDFrom AND T.xRDTo <= @RDFrom )  OR ( T.xRDFrom >= @RDTo AND T.xRDTo >= @RDTo ) ) ";
                    xSQL += @" AND NOT ( ( T.xDateTo <= @DateFrom )  OR ( T.xDateFrom >= @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                }

            }
            catch { }
        }



        public static void DBFunction_SI_MW_Plan(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTaskP_SP_SI_MW") == false)
                {
                    string xSQL = @"CREATE FUNCTION dbo.DLTaskP_SP_SI_MW (@PhaseId VARCHAR(20),@ItemId VARCHAR(20),@LstWFId VARCHAR(200),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT)
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTaskPlanning AS TP WHERE TP.xPhaseID = @PhaseId AND TP.xItemID = @ItemId AND TP.xWFID IN ( @LstWFId ) ";
                    xSQL += @" AND NOT ( ( TP.xRDFrom <= @RDFrom AND TP.xRDTo <= @RDFrom )  OR ( TP.xRDFrom >= @RDTo AND TP.xRDTo >= @RDTo ) ) ";
                    xSQL += @" AND NOT ( ( TP.xDateTo <= @DateFrom )  OR ( TP.xDateFrom >= @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                }

            }
            catch { }
        }

        /// <summary>
        /// Creates dbo.DLTask_SP_SI_MW, the PTM_PrjTask1 counterpart of dbo.DLTaskP_SP_SI_MW with
        /// the same filters.
        /// </summary>
        public static void DBFunction_SI_MW_DPR(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTask_SP_SI_MW") == false)
                {
                    string xSQL = @"CREATE FUNCTION dbo.DLTask_SP_SI_MW (@PhaseId VARCHAR(20),@ItemId VARCHAR(20),@LstWFId VARCHAR(200),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT)
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT T.* FROM dbo.PTM_PrjTask1 AS T WHERE T.xPhaseID = @PhaseId AND T.xItemID = @ItemId AND T.xWFID IN ( @LstWFId ) ";
                    xSQL += @" AND NOT ( ( T.xRDFrom <= @RDFrom AND T.xRDTo <= @RDFrom )  OR ( T.xRDFrom >= @RDTo AND T.xRDTo >= @RDTo ) ) ";
                    xSQL += @" AND NOT ( ( T.xDateTo <= @DateFrom )  OR ( T.xDateFrom >= @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                }

            }
            catch { }
        }



        public static void DBCreateFunctionDLTaskP_MP_SI_SW(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTaskP_MP_SI_SW") == false)
                {
                    string xSQL = @"CREATE FUNCTION dbo.DLTaskP_MP_SI_SW (@LstPhaseId VARCHAR(200),@ItemId VARCHAR(20),@WFId VARCHAR(20),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT) 
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTaskPlanning AS TP WHERE TP.xPhaseID IN ( @LstPhaseId ) AND TP.xItemID = @ItemId AND TP.xWFID = @WFId";
                    xSQL += @" AND NOT ( ( TP.xRDFrom <= @RDFrom AND TP.xRDTo <= @RDFrom )  OR ( TP.xRDFrom >= @RDTo AND TP.xRDTo >= @RDTo ) ) ";
                    xSQL += @" AND NOT ( ( TP.xDateTo < @DateFrom )  OR ( TP.xDateFrom > @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                }

            }
            catch { }
        }

        public static void DBCreateFunctionDLTaskP_MP_MI_SW(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTaskP_MP_MI_SW") == false)
                {
                    string xSQL = @"CREATE FUNCTION dbo.DLTaskP_MP_MI_SW (@LstPhaseId VARCHAR(200),@LstItemId VARCHAR(200),@WFId VARCHAR(20),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT) 
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTaskPlanning AS TP WHERE TP.xPhaseID IN ( @LstPhaseId ) AND LEFT(TP.xItemID,9)  IN ( @LstItemId ) AND TP.xWFID = @WFId";
                    xSQL += @" AND NOT ( ( TP.xRDFrom <= @RDFrom AND TP.xRDTo <= @RDFrom )  OR ( TP.xRDFrom >= @RDTo AND TP.xRDTo >= @RDTo ) ) ";
                    xSQL += @" AND NOT ( ( TP.xDateTo < @DateFrom )  OR ( TP.xDateFrom > @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                }

            }
            catch { }
        }

        /// <summary>
        /// Creates dbo.DLTaskP_MP_SI_MW over the planning table. Phase and xWFID go through IN,
        /// xItemID must match exactly, and the strict date test applies.
        /// </summary>
        public static void DBCreateFunctionDLTaskP_MP_SI_MW(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTaskP_MP_SI_MW") == false)
                {
                    string xSQL = @"CREATE FUNCTION dbo.DLTaskP_MP_SI_MW (@LstPhaseId VARCHAR(200),@ItemId VARCHAR(20),@LstWFId VARCHAR(200),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT) 
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTaskPlanning AS TP WHERE TP.xPhaseID IN ( @LstPhaseId ) AND TP.xItemID =  @ItemId  AND TP.xWFID IN ( @LstWFId ) ";
                    xSQL += @" AND NOT ( ( TP.xRDFrom <= @RDFrom AND TP.xRDTo <= @RDFrom )  OR ( TP.xRDFrom >= @RDTo AND TP.xRDTo >= @RDTo ) ) ";
                    xSQL += @" AND NOT ( ( TP.xDateTo < @DateFrom )  OR ( TP.xDateFrom > @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                }

            }
            catch { }
        }

        /// <summary>
        /// Creates dbo.DLTaskP_MP_MI_MW over the planning table, with phase, item prefix and xWFID
        /// all compared through IN against their list parameters, plus the strict date test.
        /// </summary>
        public static void DBCreateFunctionDLTaskP_MP_MI_MW(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTaskP_MP_MI_MW") == false)
                {
                    string xSQL = @"CREATE FUNCTION dbo.DLTaskP_MP_MI_MW (@LstPhaseId VARCHAR(200),@LstItemId VARCHAR(200),@LstWFId VARCHAR(200),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT) 
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTaskPlanning AS TP WHERE TP.xPhaseID IN ( @LstPhaseId ) AND LEFT(TP.xItemID,9) IN ( @LstItemId )  AND TP.xWFID IN ( @LstWFId ) ";
                    xSQL += @" AND NOT ( ( TP.xRDFrom <= @RDFrom AND TP.xRDTo <= @RDFrom )  OR ( TP.xRDFrom >= @RDTo AND TP.xRDTo >= @RDTo ) ) ";
                    xSQL += @" AND NOT ( ( TP.xDateTo < @DateFrom )  OR ( TP.xDateFrom > @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                }

            }
            catch { }
        }


        /// <summary>
        /// Creates dbo.DLTask_MP_SI_SW, the PTM_PrjTask1 counterpart of dbo.DLTaskP_MP_SI_SW, with
        /// the same strict date bounds.
        /// </summary>
        public static void DBCreateFunctionDLTask_MP_SI_SW(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTask_MP_SI_SW") == false)
                {
                    string xSQL = @"CREATE FUNCTION dbo.DLTask_MP_SI_SW (@LstPhaseId VARCHAR(200),@ItemId VARCHAR(20),@WFId VARCHAR(20),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT) 
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT T.* FROM dbo.PTM_PrjTask1 AS T WHERE T.xPhaseID IN ( @LstPhaseId ) AND T.xItemID = @ItemId AND T.xWFID = @WFId";
                    xSQL += @" AND NOT ( ( T.xRDFrom <= @RDFrom AND T.xRDTo <= @RDFrom )  OR ( T.xRDFrom >= @RDTo AND T.xRDTo >= @RDTo ) ) ";
                    xSQL += @" AND NOT ( ( T.xDateTo < @DateFrom )  OR ( T.xDateFrom > @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                }

            }
            catch { }
        }

        /// <summary>
        /// Creates dbo.DLTask_MP_MI_SW, the PTM_PrjTask1 counterpart of dbo.DLTaskP_MP_MI_SW.
        /// </summary>
        public static void DBCreateFunctionDLTask_MP_MI_SW(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTask_MP_MI_SW") == false)
                {
                    string xSQL = @"CREATE FUNCTION dbo.DLTask_MP_MI_SW (@LstPhaseId VARCHAR(200),@LstItemId VARCHAR(200),@WFId VARCHAR(20),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT) 
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT T.* FROM dbo.PTM_PrjTask1 AS T WHERE T.xPhaseID IN ( @LstPhaseId ) AND LEFT(T.xItemID,9)  IN ( @LstItemId ) AND T.xWFID = @WFId";
                    xSQL += @" AND NOT ( ( T.xRDFrom <= @RDFrom AND T.xRDTo <= @RDFrom )  OR ( T.xRDFrom >= @RDTo AND T.xRDTo >= @RDTo ) ) ";
                    xSQL += @" AND NOT ( ( T.xDateTo < @DateFrom )  OR ( T.xDateFrom > @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                }

            }
            catch { }
        }


        /// <summary>
        /// Creates dbo.DLTask_MP_SI_MW, the PTM_PrjTask1 counterpart of dbo.DLTaskP_MP_SI_MW.
        /// </summary>
        public static void DBCreateFunctionDLTask_MP_SI_MW(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTask_MP_SI_MW") == false)
                {
                    string xSQL = @"CREATE FUNCTION dbo.DLTask_MP_SI_MW (@LstPhaseId VARCHAR(200),@ItemId VARCHAR(20),@LstWFId VARCHAR(200),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT) 
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT T.* FROM dbo.PTM_PrjTask1 AS T WHERE T.xPhaseID IN ( @LstPhaseId ) AND T.xItemID =  @ItemId  AND T.xWFID IN ( @LstWFId ) ";
                    xSQL += @" AND NOT ( ( T.xRDFrom <= @RDFrom AND T.xRDTo <= @RDFrom )  OR ( T.xRDFrom >= @RDTo AND T.xRDTo >= @RDTo ) ) ";
                    xSQL += @" AND NOT ( ( T.xDateTo < @DateFrom )  OR ( T.xDateFrom > @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                }

            }
            catch { }
        }

        /// <summary>
        /// Creates dbo.DLTask_MP_MI_MW, the PTM_PrjTask1 counterpart of dbo.DLTaskP_MP_MI_MW.
        /// </summary>
        public static void DBCreateFunctionDLTask_MP_MI_MW(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTask_MP_MI_MW") == false)
                {
                    string xSQL = @"CREATE FUNCTION dbo.DLTask_MP_MI_MW (@LstPhaseId VARCHAR(200),@LstItemId VARCHAR(200),@LstWFId VARCHAR(200),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT) 
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT T.* FROM dbo.PTM_PrjTask1 AS T WHERE T.xPhaseID IN ( @LstPhaseId ) AND LEFT(T.xItemID,9) IN ( @LstItemId )  AND T.xWFID IN ( @LstWFId ) ";
                    xSQL += @" AND NOT ( ( T.xRDFrom <= @RDFrom AND T.xRDTo <= @RDFrom )  OR ( T.xRDFrom >= @RDTo AND T.xRDTo >= @RDTo ) ) ";
                    xSQL += @" AND NOT ( ( T.xDateTo < @DateFrom )  OR ( T.xDateFrom > @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                }

            }
            catch { }
        }


        #endregion


        /// <summary>
        /// Rebuilds two single-column indexes on PTM_PrjDCData1, on xDate and on xDCDefID6, then
        /// logs a line under xNodeLog. DBCreateIndex and ExeNonQuery absorb their own errors, so
        /// "OK Index Creation" is added even when a statement fails. The error branch runs only
        /// when something outside those calls throws.
        /// </summary>
        public static void CreateSQLIndex(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBCreateIndex(DBConn, "DCDate", "PTM_PrjDCData1", "xDate");
                DBCreateIndex(DBConn, "DCDCDefID6", "PTM_PrjDCData1", "xDCDefID6");

                xNodeLog.Nodes.Add("OK Index Creation");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Inedex Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Drops and then recreates an index on one column, so each call rebuilds it from scratch.
        /// When the index does not exist yet, the DROP fails inside ExeNonQuery, its false result
        /// goes unseen, and the CREATE still runs. For example, ("DCDate", "PTM_PrjDCData1",
        /// "xDate") sends DROP INDEX DCDate ON PTM_PrjDCData1 and then Create INDEX DCDate ON
        /// PTM_PrjDCData1(xDate). Any name failing IsSafeSqlName stops the method before either
        /// statement.
        /// </summary>
        public static void DBCreateIndex(SqlConnection DBConn, string xIndexName , string  xTbName , string xColName)
        {
            try
            {
               if (!IsSafeSqlName(xIndexName) || !IsSafeSqlName(xTbName) || !IsSafeSqlName(xColName))
               {
                   return;
               }
               string xSQL = "DROP INDEX " + xIndexName + " ON " + xTbName;
               DBFunctions.ExeNonQuery(DBConn, xSQL);
               xSQL = "Create INDEX " + xIndexName + " ON " + xTbName + "(" + xColName + ")";
               DBFunctions.ExeNonQuery(DBConn, xSQL);

            }
            catch
            { }
        }

        /// <summary>
        /// Runs the creators on the open DBConn in four groups: single-phase planning, single-phase
        /// PTM_PrjTask1, multi-phase planning and multi-phase PTM_PrjTask1. None of the created
        /// functions refers to another, and each creator checks existence on its own connection and
        /// catches its own errors. Order therefore matters only for which functions exist if the
        /// run stops partway, and "OK Function Creation" is logged regardless of individual
        /// failures.
        /// </summary>
        public static void CreateSQLFunctions(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunction_SP_Plan(DBConn);
                DBFunction_SI_SW_Plan(DBConn);
                DBFunction_MI_SW_Plan(DBConn);
                DBFunction_SI_MW_Plan(DBConn);
                DBFunction_MI_MW_Plan(DBConn);

                DBFunction_SI_SW_DPR(DBConn);
                DBFunction_MI_SW_DPR(DBConn);
                DBFunction_SI_MW_DPR(DBConn);
                DBFunction_MI_MW_DPR(DBConn);

                DBCreateFunctionDLTaskP_MP_SI_SW(DBConn);
                DBCreateFunctionDLTaskP_MP_MI_SW(DBConn);
                DBCreateFunctionDLTaskP_MP_SI_MW(DBConn);
                DBCreateFunctionDLTaskP_MP_MI_MW(DBConn);

                DBCreateFunctionDLTask_MP_SI_SW(DBConn);
                DBCreateFunctionDLTask_MP_MI_SW(DBConn);
                DBCreateFunctionDLTask_MP_SI_MW(DBConn);
                DBCreateFunctionDLTask_MP_MI_MW(DBConn);

                xNodeLog.Nodes.Add("OK Function Creation");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Function Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }

            
        }

        /// <summary>
        /// Creates dbo.DLRTByDayAndFormID, which returns PTM_ResTransfer1 rows for one xRTFormID
        /// and an exactly equal xDate string. Unlike the task creators it uses its own connection,
        /// opening it only when the function is missing and closing it after the CREATE.
        /// </summary>
        public static void xCreateFunctionToDLRTByDayAndFormID()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (xCheckFunctionExists("dbo.DLRTByDayAndFormID") == false)
                {
                    DBConn.Open();
                    string xSQL = @"CREATE FUNCTION dbo.DLRTByDayAndFormID (@RTFormID VARCHAR(20), @Date VARCHAR(20))
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT RT.* FROM dbo.PTM_ResTransfer1 AS RT WHERE RT.xRTFormID = @RTFormID AND RT.xDate = @Date ) ";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                    DBConn.Close();
                    DBConn.Dispose();
                }
            }
            catch
            {
                DBConn.Close();
                DBConn.Dispose();
            }
        }

        public static void xCreateFunctionToDLRTByMonthAndFormID()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (xCheckFunctionExists("dbo.DLRTByMonthAndFormID") == false)
                {
                    DBConn.Open();
                    string xSQL = @"CREATE FUNCTION dbo.DLRTByMonthAndFormID (@RTFormID VARCHAR(20), @Month VARCHAR(20))
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT RT.* FROM dbo.PTM_ResTransfer1 AS RT WHERE RT.xRTFormID = @RTFormID AND Left(RT.xDate,6) = @Month ) ";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                    DBConn.Close();
                    DBConn.Dispose();
                }
            }
            catch
            {
                DBConn.Close();
                DBConn.Dispose();
            }
        }

        /// <summary>
        /// Creates the parameterless dbo.DLRTAll, which returns every row of PTM_ResTransfer1. It
        /// uses the same open-only-when-missing connection handling as the other resource-transfer
        /// creators.
        /// </summary>
        public static void xCreateFunctionToDLRTAll()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (xCheckFunctionExists("dbo.DLRTAll") == false)
                {
                    DBConn.Open();
                    string xSQL = @"CREATE FUNCTION dbo.DLRTAll ()
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT RT.* FROM dbo.PTM_ResTransfer1 AS RT )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                    DBConn.Close();
                    DBConn.Dispose();
                }
            }
            catch
            {
                DBConn.Close();
                DBConn.Dispose();
            }
        }
        /// <summary>
        /// Creates dbo.DLRTForResAndRPFrom, which filters PTM_ResTransfer1 on an exact xResID and
        /// xRProByID.
        /// </summary>
        public static void xCreateFunctionToDLRTResAndRPFrom()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (xCheckFunctionExists("dbo.DLRTForResAndRPFrom") == false)
                {
                    DBConn.Open();
                    string xSQL = @"CREATE FUNCTION dbo.DLRTForResAndRPFrom (@ResID VARCHAR(20), @RProByID VARCHAR(20))
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT RT.* FROM dbo.PTM_ResTransfer1 AS RT WHERE RT.xResID = @ResID AND RT.xRProByID = @RProByID ) ";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                    DBConn.Close();
                    DBConn.Dispose();
                }
            }
            catch
            {
                DBConn.Close();
                DBConn.Dispose();
            }
        }

        public static void xCreateFunctionToDLRTResAndRPFromAndFormID()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (xCheckFunctionExists("dbo.DLRTForResAndRPFromAndFormID") == false)
                {
                    DBConn.Open();
                    string xSQL = @"CREATE FUNCTION dbo.DLRTForResAndRPFromAndFormID (@ResID VARCHAR(20), @RProByID VARCHAR(20), @FormID VARCHAR(20))
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT RT.* FROM dbo.PTM_ResTransfer1 AS RT WHERE RT.xResID = @ResID AND RT.xRProByID = @RProByID AND RT.xRTFormID = @FormID )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);


                    DBConn.Close();
                    DBConn.Dispose();
                }
            }
            catch
            {
                DBConn.Close();
                DBConn.Dispose();
            }
        }

        /// <summary>
        /// Creates dbo.DLRTForResAndRPTo, which filters PTM_ResTransfer1 on an exact xResID and
        /// xRProToID.
        /// </summary>
        public static void xCreateFunctionToDLRTResAndRPTo()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (xCheckFunctionExists("dbo.DLRTForResAndRPTo") == false)
                {
                    DBConn.Open();
                    string xSQL = @"CREATE FUNCTION dbo.DLRTForResAndRPTo (@ResID VARCHAR(20), @RProToID VARCHAR(20))
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT RT.* FROM dbo.PTM_ResTransfer1 AS RT WHERE RT.xResID = @ResID AND RT.xRProToID = @RProToID ) ";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                    DBConn.Close();
                    DBConn.Dispose();
                }
            }
            catch
            {
                DBConn.Close();
                DBConn.Dispose();
            }
        }
        public static void xCreateFunctionToDLRTResAndRPToAndFormID()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (xCheckFunctionExists("dbo.DLRTForResAndRPToAndFormID") == false)
                {
                    DBConn.Open();
                    string xSQL = @"CREATE FUNCTION dbo.DLRTForResAndRPToAndFormID (@ResID VARCHAR(20), @RProToID VARCHAR(20), @FormID VARCHAR(20))
                              RETURNS TABLE  
                            AS  
                            RETURN (SELECT RT.* FROM dbo.PTM_ResTransfer1 AS RT WHERE RT.xResID = @ResID AND RT.xRProToID = @RProToID AND RT.xRTFormID = @FormID ) ";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);

                    DBConn.Close();
                    DBConn.Dispose();
                }
            }
            catch
            {
                DBConn.Close();
                DBConn.Dispose();
            }
        }


    }
}
