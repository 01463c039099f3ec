/*
 * Installs and maintains SQL Server helper objects: inline table-valued functions over
 * PTM_PrjTaskPlanning, PTM_PrjTask1 and PTM_ResTransfer1, and two indexes on PTM_PrjDCData1. It
 * also offers small command helpers. Each creator first calls xCheckFunctionExists, which opens
 * its own connection from GVar.ConnString.CQPrj, and runs CREATE FUNCTION only when that check
 * says the function is absent. The CREATE runs either on the caller's open connection through
 * ExeNonQuery or on a fresh connection the creator opens itself. CreateSQLFunctions and
 * CreateSQLIndex run the batches and record one outcome node in a TreeNode log. Exceptions are
 * absorbed at most levels, and CREATE runs only when the function is absent, so a function that
 * already exists keeps its current body until xDeleteFunction drops it.
 */
using Microsoft.Data.SqlClient;
using CQBClasses;
using System;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Every member is static and the class has no fields, so all shared state comes from GVar and
    /// the connections passed in.
    /// </summary>
    public class DBFunctions
    {
        /// <summary>
        /// Runs xSQL as a text command on the caller's connection, which must already be open and
        /// is left open. Returns true when the statement completes and false on any exception, such
        /// as a syntax error or a closed connection. The failing SQL is appended to the message
        /// text so it can be seen next to the error.
        /// </summary>
        public static bool ExeNonQuery(SqlConnection DBConn, string xSQL, bool xShowError = false)
        {
            try
            {
                SqlCommand nCommand = new SqlCommand(xSQL, DBConn);
                nCommand.CommandType = System.Data.CommandType.Text;
                nCommand.ExecuteNonQuery();
                nCommand.Dispose();

                return true;
            }
            catch (Exception lo_error)
            {
                // Failures stay silent unless the global GVar.xTesting flag or the caller's
                // xShowError is set; either one is enough to show the box.
                if (GVar.xTesting || xShowError == true)
                {
                    MessageBox.Show(lo_error.Message + " : " + xSQL);
                }

                return false;
            }
        }

        /// <summary>
        /// Returns the first column of the first row as an int. It returns 0 when there is no row,
        /// when the value is a database NULL, or when anything fails, so a genuine 0 and a failure
        /// look the same to the caller.
        /// </summary>
        public static int ExeScaler(SqlConnection DBConn, string xSQL, bool xShowError = false)
        {
            try
            {
                // The using block disposes the command on every path, including both early returns
                // and the exception path.
                using (SqlCommand nCommand = new SqlCommand())
                {
                    nCommand.Connection = DBConn;
                    nCommand.CommandText = xSQL;

                    object nO;
                    // ExecuteScalar yields null when the query returns no rows and DBNull.Value
                    // when the first cell is NULL; both cases map to 0 below.
                    nO = nCommand.ExecuteScalar();

                    if (nO != DBNull.Value && nO != null)
                    {
                        // The value is converted through its string form, so 42 and "42" both give
                        // 42. A decimal such as 3.7 becomes "3.7", which Convert.ToInt32 rejects
                        // with a FormatException, so the catch returns 0. A value outside the
                        // Int32 range ends the same way through an OverflowException.
                        return Convert.ToInt32(nO.ToString());
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            catch (Exception lo_error)
            {
                if (GVar.xTesting || xShowError == true)
                {
                    MessageBox.Show(lo_error.Message + " : " + xSQL);
                }
                return 0;
            }
        }

        /// <summary>
        /// Scans DT row by row for a TABLE_NAME value equal to TBName and returns at the first
        /// match. The comparison is ordinal and case-sensitive, so "Orders" does not match
        /// "orders". An empty table gives false. A DataTable without a TABLE_NAME column throws
        /// from the indexer, and this method does not catch that.
        /// </summary>
        public static bool ChkTableExists(System.Data.DataTable DT, string TBName)
        {
            foreach (System.Data.DataRow DR in DT.Rows)
            {
                if (DR["TABLE_NAME"].ToString() == TBName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Drops the named function if it exists, using its own connection to the CQPrj connection
        /// string rather than a caller connection. Errors are swallowed and the connection is
        /// closed on both paths, so the caller gets no signal about whether the drop happened.
        /// </summary>
        public static void xDeleteFunction(string xFunctionName)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                DBConn.Open();

                // The name travels only as the @FunctionName parameter and OBJECT_ID resolves it.
                // The type list limits the match to function kinds (scalar, inline and
                // multi-statement table-valued, plus the CLR scalar and table kinds), so a table
                // or view with the same name is left untouched.
                string xSQL = "IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(@FunctionName)   ";
                xSQL += " AND type in (N'FN', N'IF',N'TF', N'FS', N'FT'))";
                // DROP FUNCTION cannot take a variable, so the statement is built as dynamic SQL.
                // The resolved schema and object names are each wrapped in QUOTENAME, and the
                // result is run with EXEC.
                xSQL += "  BEGIN DECLARE @xDrop NVARCHAR(600) = N'DROP FUNCTION ' + QUOTENAME(OBJECT_SCHEMA_NAME(OBJECT_ID(@FunctionName))) + N'.' + QUOTENAME(OBJECT_NAME(OBJECT_ID(@FunctionName))); EXEC (@xDrop) END";

                using (SqlCommand nCommand = new SqlCommand(xSQL, DBConn))
                {
                    nCommand.CommandType = System.Data.CommandType.Text;
                    // A null name is replaced with an empty string, because a parameter whose
                    // value is a C# null is not sent and the batch would fail. OBJECT_ID('')
                    // returns NULL, so nothing matches and nothing is dropped.
                    nCommand.Parameters.AddWithValue("@FunctionName", xFunctionName ?? "");
                    nCommand.ExecuteNonQuery();
                }
                // The connection is created here and owned by this method, so it is closed and
                // disposed on the success path as well as in the catch.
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
        /// Reports whether an object of one of the listed function types exists under
        /// xFunctionName, checked through a fresh connection to the CQPrj connection string. Any
        /// returned row means true and no row means false. The creators below call this before
        /// CREATE FUNCTION and skip the CREATE on true.
        /// </summary>
        public static bool xCheckFunctionExists(string xFunctionName)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                DBConn.Open();

                string xSQL = "SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(@FunctionName)   ";
                xSQL += " AND type in (N'FN', N'IF',N'TF', N'FS', N'FT')";

                SqlCommand nCommand = new SqlCommand(xSQL, DBConn);
                nCommand.CommandType = System.Data.CommandType.Text;
                nCommand.Parameters.AddWithValue("@FunctionName", xFunctionName ?? "");

                // Only the presence of a first row matters; the selected columns are never read.
                using (SqlDataReader nDR = nCommand.ExecuteReader())
                {
                    if (nDR.Read())
                    {
                        // The connection is closed inside the reader's using block, and the reader
                        // itself is disposed when the block exits right after the return.
                        DBConn.Close();
                        DBConn.Dispose();
                        return true;
                    }
                    else
                    {
                        DBConn.Close();
                        DBConn.Dispose();
                        return false;
                    }
                }
            }
            catch
            {
                DBConn.Close();
                DBConn.Dispose();
            }

            // Reached only after an exception, for example when the server cannot be reached.
            // Returning true here makes every creator that relies on this check skip its CREATE.
            return true;
        }

        public static void DBFunction_SP_Plan(SqlConnection DBConn)
        {
            try
            {
                // The checked name includes the dbo schema, so OBJECT_ID resolves it regardless of
                // the login's default schema.
                if (xCheckFunctionExists("dbo.DLTaskP") == false)
                {
                    // CREATE FUNCTION must be the first statement in its batch, so the text holds
                    // nothing else. The embedded line breaks and padding only shape how the stored
                    // definition reads.
                    string xSQL = "CREATE FUNCTION dbo.DLTaskP (@PhaseId VARCHAR(20))\r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTaskPlanning AS TP WHERE TP.xPhaseID = @PhaseId)";

                    // The boolean result is discarded, so a failed CREATE leaves no trace beyond
                    // the optional message box.
                    DBFunctions.ExeNonQuery(DBConn, xSQL);
                }
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as DBFunction_SP_Plan, but dbo.DLTask reads PTM_PrjTask1 instead of
        /// PTM_PrjTaskPlanning.
        /// </summary>
        public static void DBFunction_SP_DPR(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTask") == false)
                {
                    string xSQL = "CREATE FUNCTION dbo.DLTask (@PhaseId VARCHAR(20))\r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTask1 AS TP WHERE TP.xPhaseID = @PhaseId)";

                    DBFunctions.ExeNonQuery(DBConn, xSQL);
                }
            }
            catch { }
        }

        //SI -> single Item
        //SW -> single Work
        
        public static void DBFunction_SI_SW_Plan(SqlConnection DBConn)
        {
            // Creates dbo.DLTaskP_SP_SI_SW when absent. It filters PTM_PrjTaskPlanning on one
            // phase, one exact xItemID and one exact xWFID, then keeps rows whose xRDFrom to xRDTo
            // span and whose date span both overlap the requested ranges.
            try
            {
                if (xCheckFunctionExists("dbo.DLTaskP_SP_SI_SW") == false)
                {
                    string xSQL = "CREATE FUNCTION dbo.DLTaskP_SP_SI_SW (@PhaseId VARCHAR(20),@ItemId VARCHAR(20),@WFId VARCHAR(20),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT) \r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTaskPlanning AS TP WHERE TP.xPhaseID = @PhaseId AND TP.xItemID = @ItemId AND TP.xWFID = @WFId";
                    // A row is dropped when both its ends lie at or below @RDFrom, or both lie at
                    // or above @RDTo. With @RDFrom 10 and @RDTo 20, a row from 5 to 10 is dropped
                    // because both ends are <= 10. A row from 5 to 12 is kept because 12 > 10 and
                    // 5 < 20.
                    xSQL += " AND NOT ( ( TP.xRDFrom <= @RDFrom AND TP.xRDTo <= @RDFrom )  OR ( TP.xRDFrom >= @RDTo AND TP.xRDTo >= @RDTo ) ) ";
                    // This date test uses strict < and >, so spans that only touch still count as
                    // overlapping. A row from 100 to 200 passes for @DateFrom 200 and @DateTo 300,
                    // because 200 < 200 and 100 > 300 are both false. The final parenthesis closes
                    // the RETURN ( opened above.
                    xSQL += " AND NOT ( ( TP.xDateTo < @DateFrom )  OR ( TP.xDateFrom > @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);
                }
            }
            catch { }
        }

        /// <summary>
        /// PTM_PrjTask1 counterpart of DBFunction_SI_SW_Plan, with the same phase, item, xWFID and
        /// RD filters.
        /// </summary>
        public static void DBFunction_SI_SW_DPR(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTask_SP_SI_SW") == false)
                {
                    string xSQL = "CREATE FUNCTION dbo.DLTask_SP_SI_SW (@PhaseId VARCHAR(20),@ItemId VARCHAR(20),@WFId VARCHAR(20),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT)\r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT T.* FROM dbo.PTM_PrjTask1 AS T WHERE T.xPhaseID = @PhaseId AND T.xItemID = @ItemId AND T.xWFID = @WFId ";
                    xSQL += " AND NOT ( ( T.xRDFrom <= @RDFrom AND T.xRDTo <= @RDFrom )  OR ( T.xRDFrom >= @RDTo AND T.xRDTo >= @RDTo ) ) ";
                    // Unlike DBFunction_SI_SW_Plan, the date bounds here use <= and >=, so spans
                    // that only touch are excluded. A row from 100 to 200 fails for @DateFrom 200
                    // because 200 <= 200 is true.
                    xSQL += " AND NOT ( ( T.xDateTo <= @DateFrom )  OR ( T.xDateFrom >= @DateTo ) ) )";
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
                    string xSQL = "CREATE FUNCTION dbo.DLTaskP_SP_MI_SW (@PhaseId VARCHAR(20),@LstItemId VARCHAR(200),@WFId VARCHAR(20),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT)\r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTaskPlanning AS TP WHERE TP.xPhaseID = @PhaseId AND  TP.xWFID = @WFId  AND LEFT(TP.xItemID,9) IN ( @LstItemId ) ";
                    xSQL += " AND NOT ( ( TP.xRDFrom <= @RDFrom AND TP.xRDTo <= @RDFrom )  OR ( TP.xRDFrom >= @RDTo AND TP.xRDTo >= @RDTo ) ) ";
                    // The date test here uses <= and >=, the form shared with the DPR functions
                    // rather than the strict form in DBFunction_SI_SW_Plan.
                    xSQL += " AND NOT ( ( TP.xDateTo <= @DateFrom )  OR ( TP.xDateFrom >= @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);
                }
            }
            catch { }
        }

        /// <summary>
        /// PTM_PrjTask1 counterpart of DBFunction_MI_SW_Plan, with the same nine-character item
        /// prefix, single xWFID and &lt;= / &gt;= overlap tests. The item filter comes before the
        /// xWFID filter, which does not change the rows returned.
        /// </summary>
        public static void DBFunction_MI_SW_DPR(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTask_SP_MI_SW") == false)
                {
                    string xSQL = "CREATE FUNCTION dbo.DLTask_SP_MI_SW (@PhaseId VARCHAR(20),@LstItemId VARCHAR(200),@WFId VARCHAR(20),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT)\r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT T.* FROM dbo.PTM_PrjTask1 AS T WHERE T.xPhaseID = @PhaseId AND LEFT(T.xItemID,9) IN ( @LstItemId ) AND T.xWFID = @WFId ";
                    xSQL += " AND NOT ( ( T.xRDFrom <= @RDFrom AND T.xRDTo <= @RDFrom )  OR ( T.xRDFrom >= @RDTo AND T.xRDTo >= @RDTo ) ) ";
                    xSQL += " AND NOT ( ( T.xDateTo <= @DateFrom )  OR ( T.xDateFrom >= @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);
                }
            }
            catch { }
        }

        //MI -> Multiple Items
        //MW -> Multiple Works

        public static void DBFunction_MI_MW_Plan(SqlConnection DBConn)
        {
            // Creates dbo.DLTaskP_SP_MI_MW when absent. Both the nine-character item prefix and
            // xWFID are tested against list-named parameters, each declared VARCHAR(200) instead
            // of the VARCHAR(20) used for single ids.
            try
            {
                if (xCheckFunctionExists("dbo.DLTaskP_SP_MI_MW") == false)
                {
                    string xSQL = "CREATE FUNCTION dbo.DLTaskP_SP_MI_MW (@PhaseId VARCHAR(20),@LstItemId VARCHAR(200),@LstWFId VARCHAR(200),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT)\r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTaskPlanning AS TP WHERE TP.xPhaseID = @PhaseId AND LEFT(TP.xItemID,9) IN ( @LstItemId ) AND TP.xWFID IN ( @LstWFId ) ";
                    xSQL += " AND NOT ( ( TP.xRDFrom <= @RDFrom AND TP.xRDTo <= @RDFrom )  OR ( TP.xRDFrom >= @RDTo AND TP.xRDTo >= @RDTo ) ) ";
                    xSQL += " AND NOT ( ( TP.xDateTo <= @DateFrom )  OR ( TP.xDateFrom >= @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);
                }
            }
            catch { }
        }

        /// <summary>
        /// PTM_PrjTask1 counterpart of DBFunction_MI_MW_Plan with the same filters and overlap
        /// tests.
        /// </summary>
        public static void DBFunction_MI_MW_DPR(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTask_SP_MI_MW") == false)
                {
                    string xSQL = "CREATE FUNCTION dbo.DLTask_SP_MI_MW (@PhaseId VARCHAR(20),@LstItemId VARCHAR(200),@LstWFId VARCHAR(200),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT)\r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT T.* FROM dbo.PTM_PrjTask1 AS T WHERE T.xPhaseID = @PhaseId AND LEFT(T.xItemID,9) IN ( @LstItemId ) AND T.xWFID IN ( @LstWFId) ";
                    xSQL += " AND NOT ( ( T.xRDFrom <= @RDFrom AND T.xRDTo <= @RDFrom )  OR ( T.xRDFrom >= @RDTo AND T.xRDTo >= @RDTo ) ) ";
                    xSQL += " AND NOT ( ( T.xDateTo <= @DateFrom )  OR ( T.xDateFrom >= @DateTo ) ) )";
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
                    string xSQL = "CREATE FUNCTION dbo.DLTaskP_SP_SI_MW (@PhaseId VARCHAR(20),@ItemId VARCHAR(20),@LstWFId VARCHAR(200),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT)\r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTaskPlanning AS TP WHERE TP.xPhaseID = @PhaseId AND TP.xItemID = @ItemId AND TP.xWFID IN ( @LstWFId ) ";
                    xSQL += " AND NOT ( ( TP.xRDFrom <= @RDFrom AND TP.xRDTo <= @RDFrom )  OR ( TP.xRDFrom >= @RDTo AND TP.xRDTo >= @RDTo ) ) ";
                    xSQL += " AND NOT ( ( TP.xDateTo <= @DateFrom )  OR ( TP.xDateFrom >= @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);
                }
            }
            catch { }
        }

        /// <summary>
        /// PTM_PrjTask1 counterpart of DBFunction_SI_MW_Plan: whole xItemID equality, the xWFID
        /// list and the &lt;= / &gt;= date test.
        /// </summary>
        public static void DBFunction_SI_MW_DPR(SqlConnection DBConn)
        {
            try
            {
                if (xCheckFunctionExists("dbo.DLTask_SP_SI_MW") == false)
                {
                    string xSQL = "CREATE FUNCTION dbo.DLTask_SP_SI_MW (@PhaseId VARCHAR(20),@ItemId VARCHAR(20),@LstWFId VARCHAR(200),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT)\r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT T.* FROM dbo.PTM_PrjTask1 AS T WHERE T.xPhaseID = @PhaseId AND T.xItemID = @ItemId AND T.xWFID IN ( @LstWFId ) ";
                    xSQL += " AND NOT ( ( T.xRDFrom <= @RDFrom AND T.xRDTo <= @RDFrom )  OR ( T.xRDFrom >= @RDTo AND T.xRDTo >= @RDTo ) ) ";
                    xSQL += " AND NOT ( ( T.xDateTo <= @DateFrom )  OR ( T.xDateFrom >= @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);
                }
            }
            catch { }
        }

        //MP -> Multiple Phases

        //SI -> single Item
        //SW -> single Work
        public static void DBCreateFunctionDLTaskP_MP_SI_SW(SqlConnection DBConn)
        {
            // Creates dbo.DLTaskP_MP_SI_SW when absent. Unlike the _SP_ functions, xPhaseID is
            // tested with IN against @LstPhaseId (VARCHAR(200)) rather than with equality against
            // a single @PhaseId.
            try
            {
                if (xCheckFunctionExists("dbo.DLTaskP_MP_SI_SW") == false)
                {
                    string xSQL = "CREATE FUNCTION dbo.DLTaskP_MP_SI_SW (@LstPhaseId VARCHAR(200),@ItemId VARCHAR(20),@WFId VARCHAR(20),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT) \r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTaskPlanning AS TP WHERE TP.xPhaseID IN ( @LstPhaseId ) AND TP.xItemID = @ItemId AND TP.xWFID = @WFId";
                    xSQL += " AND NOT ( ( TP.xRDFrom <= @RDFrom AND TP.xRDTo <= @RDFrom )  OR ( TP.xRDFrom >= @RDTo AND TP.xRDTo >= @RDTo ) ) ";
                    // Every _MP_ function in this class uses the strict < and > date test, so a
                    // row whose dates only touch the requested range is kept, as in
                    // DBFunction_SI_SW_Plan.
                    xSQL += " AND NOT ( ( TP.xDateTo < @DateFrom )  OR ( TP.xDateFrom > @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);
                }
            }
            catch { }
        }

        //MI -> Multiple Items
        //SW -> single Work
        public static void DBCreateFunctionDLTaskP_MP_MI_SW(SqlConnection DBConn)
        {
            // Phase list plus the nine-character xItemID prefix and a single exact xWFID, read
            // from PTM_PrjTaskPlanning.
            try
            {
                if (xCheckFunctionExists("dbo.DLTaskP_MP_MI_SW") == false)
                {
                    string xSQL = "CREATE FUNCTION dbo.DLTaskP_MP_MI_SW (@LstPhaseId VARCHAR(200),@LstItemId VARCHAR(200),@WFId VARCHAR(20),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT) \r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTaskPlanning AS TP WHERE TP.xPhaseID IN ( @LstPhaseId ) AND LEFT(TP.xItemID,9)  IN ( @LstItemId ) AND TP.xWFID = @WFId";
                    xSQL += " AND NOT ( ( TP.xRDFrom <= @RDFrom AND TP.xRDTo <= @RDFrom )  OR ( TP.xRDFrom >= @RDTo AND TP.xRDTo >= @RDTo ) ) ";
                    xSQL += " AND NOT ( ( TP.xDateTo < @DateFrom )  OR ( TP.xDateFrom > @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);
                }
            }
            catch { }
        }

        //SI -> single Item
        //MW -> Multiple Work
        public static void DBCreateFunctionDLTaskP_MP_SI_MW(SqlConnection DBConn)
        {
            // Phase list, whole xItemID and xWFID list. The RD test keeps only spans that overlap
            // by more than a shared endpoint: a row from 20 to 25 against 10 to 20 is dropped
            // because both ends are >= 20.
            try
            {
                if (xCheckFunctionExists("dbo.DLTaskP_MP_SI_MW") == false)
                {
                    string xSQL = "CREATE FUNCTION dbo.DLTaskP_MP_SI_MW (@LstPhaseId VARCHAR(200),@ItemId VARCHAR(20),@LstWFId VARCHAR(200),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT) \r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTaskPlanning AS TP WHERE TP.xPhaseID IN ( @LstPhaseId ) AND TP.xItemID =  @ItemId  AND TP.xWFID IN ( @LstWFId ) ";
                    xSQL += " AND NOT ( ( TP.xRDFrom <= @RDFrom AND TP.xRDTo <= @RDFrom )  OR ( TP.xRDFrom >= @RDTo AND TP.xRDTo >= @RDTo ) ) ";
                    xSQL += " AND NOT ( ( TP.xDateTo < @DateFrom )  OR ( TP.xDateFrom > @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);
                }
            }
            catch { }
        }

        //MI -> Multiple Items
        //MW -> Multiple Works
        public static void DBCreateFunctionDLTaskP_MP_MI_MW(SqlConnection DBConn)
        {
            // Broadest PTM_PrjTaskPlanning variant: phase, item prefix and xWFID are all tested
            // against list-named parameters, and only the RD and date ranges are single bounds.
            try
            {
                if (xCheckFunctionExists("dbo.DLTaskP_MP_MI_MW") == false)
                {
                    string xSQL = "CREATE FUNCTION dbo.DLTaskP_MP_MI_MW (@LstPhaseId VARCHAR(200),@LstItemId VARCHAR(200),@LstWFId VARCHAR(200),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT) \r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT TP.* FROM dbo.PTM_PrjTaskPlanning AS TP WHERE TP.xPhaseID IN ( @LstPhaseId ) AND LEFT(TP.xItemID,9) IN ( @LstItemId )  AND TP.xWFID IN ( @LstWFId ) ";
                    xSQL += " AND NOT ( ( TP.xRDFrom <= @RDFrom AND TP.xRDTo <= @RDFrom )  OR ( TP.xRDFrom >= @RDTo AND TP.xRDTo >= @RDTo ) ) ";
                    xSQL += " AND NOT ( ( TP.xDateTo < @DateFrom )  OR ( TP.xDateFrom > @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);
                }
            }
            catch { }
        }

        //MP -> Multiple Phases

        //SI -> single Item
        //SW -> single Work
        public static void DBCreateFunctionDLTask_MP_SI_SW(SqlConnection DBConn)
        {
            // The PTM_PrjTask1 versions of the four _MP_ functions follow. Each mirrors its
            // DLTaskP_MP_ twin with only the table and alias changed, including the strict date
            // comparison that differs from the <= and >= in the single-phase DPR functions.
            try
            {
                if (xCheckFunctionExists("dbo.DLTask_MP_SI_SW") == false)
                {
                    string xSQL = "CREATE FUNCTION dbo.DLTask_MP_SI_SW (@LstPhaseId VARCHAR(200),@ItemId VARCHAR(20),@WFId VARCHAR(20),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT) \r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT T.* FROM dbo.PTM_PrjTask1 AS T WHERE T.xPhaseID IN ( @LstPhaseId ) AND T.xItemID = @ItemId AND T.xWFID = @WFId";
                    xSQL += " AND NOT ( ( T.xRDFrom <= @RDFrom AND T.xRDTo <= @RDFrom )  OR ( T.xRDFrom >= @RDTo AND T.xRDTo >= @RDTo ) ) ";
                    xSQL += " AND NOT ( ( T.xDateTo < @DateFrom )  OR ( T.xDateFrom > @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);
                }
            }
            catch { }
        }

        //MI -> Multiple Items
        //SW -> single Work
        public static void DBCreateFunctionDLTask_MP_MI_SW(SqlConnection DBConn)
        {
            // Phase list, nine-character item prefix and one exact xWFID over PTM_PrjTask1.
            try
            {
                if (xCheckFunctionExists("dbo.DLTask_MP_MI_SW") == false)
                {
                    string xSQL = "CREATE FUNCTION dbo.DLTask_MP_MI_SW (@LstPhaseId VARCHAR(200),@LstItemId VARCHAR(200),@WFId VARCHAR(20),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT) \r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT T.* FROM dbo.PTM_PrjTask1 AS T WHERE T.xPhaseID IN ( @LstPhaseId ) AND LEFT(T.xItemID,9)  IN ( @LstItemId ) AND T.xWFID = @WFId";
                    xSQL += " AND NOT ( ( T.xRDFrom <= @RDFrom AND T.xRDTo <= @RDFrom )  OR ( T.xRDFrom >= @RDTo AND T.xRDTo >= @RDTo ) ) ";
                    xSQL += " AND NOT ( ( T.xDateTo < @DateFrom )  OR ( T.xDateFrom > @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);
                }
            }
            catch { }
        }

        //SI -> single Item
        //MW -> Multiple Works
        public static void DBCreateFunctionDLTask_MP_SI_MW(SqlConnection DBConn)
        {
            // Phase list, whole xItemID equality and xWFID list over PTM_PrjTask1.
            try
            {
                if (xCheckFunctionExists("dbo.DLTask_MP_SI_MW") == false)
                {
                    string xSQL = "CREATE FUNCTION dbo.DLTask_MP_SI_MW (@LstPhaseId VARCHAR(200),@ItemId VARCHAR(20),@LstWFId VARCHAR(200),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT) \r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT T.* FROM dbo.PTM_PrjTask1 AS T WHERE T.xPhaseID IN ( @LstPhaseId ) AND T.xItemID =  @ItemId  AND T.xWFID IN ( @LstWFId ) ";
                    xSQL += " AND NOT ( ( T.xRDFrom <= @RDFrom AND T.xRDTo <= @RDFrom )  OR ( T.xRDFrom >= @RDTo AND T.xRDTo >= @RDTo ) ) ";
                    xSQL += " AND NOT ( ( T.xDateTo < @DateFrom )  OR ( T.xDateFrom > @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);
                }
            }
            catch { }
        }

        //MI -> Multiple Items
        //MW -> Multiple Works
        public static void DBCreateFunctionDLTask_MP_MI_MW(SqlConnection DBConn)
        {
            // Phase list, item prefix and xWFID list together over PTM_PrjTask1, the widest filter
            // set in this group.
            try
            {
                if (xCheckFunctionExists("dbo.DLTask_MP_MI_MW") == false)
                {
                    string xSQL = "CREATE FUNCTION dbo.DLTask_MP_MI_MW (@LstPhaseId VARCHAR(200),@LstItemId VARCHAR(200),@LstWFId VARCHAR(200),@RDFrom FLOAT,@RDTo FLOAT,@DateFrom FLOAT ,@DateTo FLOAT) \r\n" +
                                 "                              RETURNS TABLE  \r\n" +
                                 "                            AS  \r\n" +
                                 "                            RETURN (SELECT T.* FROM dbo.PTM_PrjTask1 AS T WHERE T.xPhaseID IN ( @LstPhaseId ) AND LEFT(T.xItemID,9) IN ( @LstItemId )  AND T.xWFID IN ( @LstWFId ) ";
                    xSQL += " AND NOT ( ( T.xRDFrom <= @RDFrom AND T.xRDTo <= @RDFrom )  OR ( T.xRDFrom >= @RDTo AND T.xRDTo >= @RDTo ) ) ";
                    xSQL += " AND NOT ( ( T.xDateTo < @DateFrom )  OR ( T.xDateFrom > @DateTo ) ) )";
                    DBFunctions.ExeNonQuery(DBConn, xSQL);
                }
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds two indexes on PTM_PrjDCData1, one on xDate and one on xDCDefID6, then adds one
        /// child node under xNodeLog. DBCreateIndex catches its own errors and ExeNonQuery reports
        /// failure only through its return value, so the OK node is added even when a statement
        /// fails. The error branch runs only for exceptions outside those catches.
        /// </summary>
        public static void CreateSQLIndex(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBCreateIndex(DBConn, "DCDate", "PTM_PrjDCData1", "xDate");
                DBCreateIndex(DBConn, "DCDCDefID6", "PTM_PrjDCData1", "xDCDefID6");
                xNodeLog.Nodes.Add("OK Index Creation");
            }
            catch (Exception lErr)
            {
                xNodeLog.Nodes.Add("Error Inedex Creation");
                xNodeLog.Nodes.Add(lErr.Message);
            }

        }

        /// <summary>
        /// Drops and then recreates a single-column index on DBConn, which must be open. The names
        /// are concatenated into the SQL without quoting, so they must be plain identifiers.
        /// </summary>
        public static void DBCreateIndex(SqlConnection DBConn, string xIndexName, string xTbName, string xColName)
        {
            try
            {
                string xSQL = "DROP INDEX " + xIndexName + " ON " + xTbName;
                // On a first run the index does not exist, so DROP fails and ExeNonQuery returns
                // false, yet execution still goes on to the CREATE. Without the DROP, a second run
                // would fail because the index name is already taken.
                ExeNonQuery(DBConn, xSQL);

                xSQL = "Create INDEX " + xIndexName + " ON " + xTbName + "(" + xColName + ")";
                ExeNonQuery(DBConn, xSQL);
            }
            catch { }
        }

        /// <summary>
        /// Creates on DBConn whichever of the listed functions are missing, in four groups:
        /// single-phase ones over PTM_PrjTaskPlanning, single-phase ones over PTM_PrjTask1, then
        /// multiple-phase ones over each table. Each function references only its base table, so
        /// the order carries no dependency. Functions that already exist are skipped, so a repeat
        /// run leaves them unchanged.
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

                // Logged whenever the calls return, which they do even after individual failures,
                // because each creator catches its own exceptions.
                xNodeLog.Nodes.Add("OK Function Creation");
            }
            catch (Exception lErr)
            {
                xNodeLog.Nodes.Add("Error Function Creation");
                xNodeLog.Nodes.Add(lErr.Message);
            }

        }

        public static void xCreateFunctionToDLRTByDayAndFormID()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (xCheckFunctionExists("dbo.DLRTByDayAndFormID") == false)
                {
                    // The connection is opened only once the check says a CREATE is needed, so
                    // when the function already exists this method opens nothing beyond the
                    // connection inside xCheckFunctionExists.
                    DBConn.Open();
                    string xSQL = "CREATE FUNCTION dbo.DLRTByDayAndFormID (@RTFormID VARCHAR(20), @Date VARCHAR(20))\r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT RT.* FROM dbo.PTM_ResTransfer1 AS RT WHERE RT.xRTFormID = @RTFormID AND RT.xDate = @Date ) ";

                    // ExeNonQuery absorbs a failed CREATE, so the Close and Dispose that follow
                    // still run on that path.
                    DBFunctions.ExeNonQuery(DBConn, xSQL);
                    DBConn.Close();
                    DBConn.Dispose();
                }
            }
            catch
            {
                // Reached when Open or the existence check throws. Calling Close on a
                // SqlConnection that never opened is allowed, so this cleanup does not throw
                // again.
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
                    string xSQL = "CREATE FUNCTION dbo.DLRTByMonthAndFormID (@RTFormID VARCHAR(20), @Month VARCHAR(20))\r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT RT.* FROM dbo.PTM_ResTransfer1 AS RT WHERE RT.xRTFormID = @RTFormID AND Left(RT.xDate,6) = @Month ) ";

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
        /// Creates dbo.DLRTAll when absent: a parameterless function returning every row of
        /// PTM_ResTransfer1, using the same own-connection pattern as the other DLRT creators.
        /// </summary>
        public static void xCreateFunctionToDLRTAll()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (xCheckFunctionExists("dbo.DLRTAll") == false)
                {
                    DBConn.Open();
                    string xSQL = "CREATE FUNCTION dbo.DLRTAll ()\r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT RT.* FROM dbo.PTM_ResTransfer1 AS RT )";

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
        /// Creates dbo.DLRTForResAndRPFrom when absent, filtering PTM_ResTransfer1 on xResID and
        /// xRProByID. The SQL name contains For while the method name does not, so search for the
        /// quoted string when looking for its users.
        /// </summary>
        public static void xCreateFunctionToDLRTResAndRPFrom()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (xCheckFunctionExists("dbo.DLRTForResAndRPFrom") == false)
                {
                    DBConn.Open();
                    string xSQL = "CREATE FUNCTION dbo.DLRTForResAndRPFrom (@ResID VARCHAR(20), @RProByID VARCHAR(20))\r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT RT.* FROM dbo.PTM_ResTransfer1 AS RT WHERE RT.xResID = @ResID AND RT.xRProByID = @RProByID ) ";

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
        /// Adds an xRTFormID match to the DLRTForResAndRPFrom filters; all three parameters are
        /// VARCHAR(20) and all must match.
        /// </summary>
        public static void xCreateFunctionToDLRTResAndRPFromAndFormID()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (xCheckFunctionExists("dbo.DLRTForResAndRPFromAndFormID") == false)
                {
                    DBConn.Open();
                    string xSQL = "CREATE FUNCTION dbo.DLRTForResAndRPFromAndFormID (@ResID VARCHAR(20), @RProByID VARCHAR(20), @FormID VARCHAR(20))\r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT RT.* FROM dbo.PTM_ResTransfer1 AS RT WHERE RT.xResID = @ResID AND RT.xRProByID = @RProByID AND RT.xRTFormID = @FormID )";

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
        /// Same shape as DLRTForResAndRPFrom, but filters on xRProToID instead of xRProByID.
        /// </summary>
        public static void xCreateFunctionToDLRTResAndRPTo()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (xCheckFunctionExists("dbo.DLRTForResAndRPTo") == false)
                {
                    DBConn.Open();
                    string xSQL = "CREATE FUNCTION dbo.DLRTForResAndRPTo (@ResID VARCHAR(20), @RProToID VARCHAR(20))\r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT RT.* FROM dbo.PTM_ResTransfer1 AS RT WHERE RT.xResID = @ResID AND RT.xRProToID = @RProToID ) ";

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
        /// xRProToID counterpart of DLRTForResAndRPFromAndFormID, adding the xRTFormID match to the
        /// resource and xRProToID filters.
        /// </summary>
        public static void xCreateFunctionToDLRTResAndRPToAndFormID()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (xCheckFunctionExists("dbo.DLRTForResAndRPToAndFormID") == false)
                {
                    DBConn.Open();
                    string xSQL = "CREATE FUNCTION dbo.DLRTForResAndRPToAndFormID (@ResID VARCHAR(20), @RProToID VARCHAR(20), @FormID VARCHAR(20))\r\n" +
                                  "                              RETURNS TABLE  \r\n" +
                                  "                            AS  \r\n" +
                                  "                            RETURN (SELECT RT.* FROM dbo.PTM_ResTransfer1 AS RT WHERE RT.xResID = @ResID AND RT.xRProToID = @RProToID AND RT.xRTFormID = @FormID ) ";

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
