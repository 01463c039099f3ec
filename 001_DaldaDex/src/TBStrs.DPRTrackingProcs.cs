/*
 * Builds and installs SQL Server stored procedures, plus one scalar function, for chainage lookup,
 * range-overlap checks, numbering, form lists, tracking phase key/value lists and per-user entry
 * history. Each builder follows the same steps: record the object name in the shared
 * mLstProcNames, drop any existing object of that name, assemble the CREATE text line by line in a
 * StringBuilder, and run it through DBFunctions.ExeNonQuery on the caller's connection. Every step
 * sits inside one try block, so a failure at any point adds an error child node and the exception
 * message under xNodeLog, and a success adds an OK node. No builder calls another, so they can run
 * in any order. They share only mLstProcNames and the caller's connection and log node.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Xml.Serialization;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class TBStrs
    {
        public static void CreateProc_ValidateCH(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                // The name is added before any SQL runs, so it is recorded even when the drop or
                // the create later fails.
                mLstProcNames.Add("sp_ValidateChainage");
                StringBuilder xSB = new StringBuilder();
                // SQL Server rejects CREATE PROCEDURE when an object of that name already exists,
                // so dropping first lets the builder be run again to replace the procedure.
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  sp_ValidateChainage", false);
                // CREATE PROC must be the first statement in its batch, which is why the drop is
                // sent as a separate ExeNonQuery call rather than being prefixed to this text.
                xSB.AppendLine("CREATE PROC [dbo].[sp_ValidateChainage] (@ChFromKm INT, @ChFromMtr INT, @ChToKm INT , @ChToMtr INT)");
                xSB.AppendLine("AS");
                xSB.AppendLine("BEGIN");
                // NOCOUNT suppresses the row-count messages, so a client reading the result sees
                // only the single-column result set.
                xSB.AppendLine("SET NOCOUNT ON");

                // Only the km part of the end chainage is tested. An end of km 0 with any metre
                // value is treated the same as no end, and the start pair is used.
                xSB.AppendLine("IF (@ChToKm = 0 OR @ChToKm IS NULL)");
                xSB.AppendLine("BEGIN");
                // The existence check decides between the exact lookup and the nearest-value
                // fallback. A COUNT above zero means at least one row matches both xKM and xMTR
                // exactly.
                xSB.AppendLine("IF((SELECT COUNT(1) FROM[dbo].[PTM_PrjBaseCH] WHERE xKM = @ChFromKm AND xMTR = @ChFromMtr) > 0)");
                xSB.AppendLine("BEGIN");
                // TOP 1 keeps the result to one row even if several base rows share the same km
                // and metre.
                xSB.AppendLine("SELECT	TOP 1 xKMtr");
                xSB.AppendLine("FROM	[dbo].[PTM_PrjBaseCH]");
                xSB.AppendLine("WHERE xKM = @ChFromKm AND xMTR = @ChFromMtr");
                xSB.AppendLine("END");
                xSB.AppendLine("ELSE");
                xSB.AppendLine("BEGIN");
                // The fallback has no WHERE clause, so it ranks the whole table. It returns
                // nothing only when PTM_PrjBaseCH is empty, and a stored xKMtr that cannot be cast
                // to float makes the query fail.
                xSB.AppendLine("SELECT	TOP 1 xKMtr");
                xSB.AppendLine("FROM	[dbo].[PTM_PrjBaseCH]");
                // Nearest match turns the stored "km+m" text into a decimal and compares it with
                // km + m/1000 built from the inputs. For example, '12+340' becomes 12.340, and inputs
                // 12 and 345 give 12.345, a distance of 0.005.
                xSB.AppendLine("ORDER BY ABS(CAST(REPLACE(xKMtr, '+', '.') AS float) -(@ChFromKm + @ChFromMtr / 1000.0))");
                xSB.AppendLine("END");
                xSB.AppendLine("END");
                xSB.AppendLine("ELSE");
                xSB.AppendLine("BEGIN");
                // Mirror of the start branch, using the end pair for both the exact check and the
                // nearest search.
                xSB.AppendLine("IF ((SELECT COUNT(1) FROM[dbo].[PTM_PrjBaseCH] WHERE xKM = @ChToKm AND xMTR = @ChToMtr) > 0)");
                xSB.AppendLine("BEGIN");
                xSB.AppendLine("SELECT	TOP 1 xKMtr");
                xSB.AppendLine("FROM	[dbo].[PTM_PrjBaseCH]");
                xSB.AppendLine("WHERE xKM = @ChToKm AND xMTR = @ChToMtr");
                xSB.AppendLine("END");
                xSB.AppendLine("ELSE");
                xSB.AppendLine("BEGIN");
                xSB.AppendLine("SELECT	TOP 1 xKMtr");
                xSB.AppendLine("FROM	[dbo].[PTM_PrjBaseCH]");
                // Same distance rule as the start branch. For example, inputs 7 and 50 give 7.050,
                // so a stored '7+040' (7.040) is ranked ahead of '7+100' (7.100).
                xSB.AppendLine("ORDER BY ABS(CAST(REPLACE(xKMtr, '+', '.') AS float) -(@ChToKm + @ChToMtr / 1000.0))");
                xSB.AppendLine("END");
                xSB.AppendLine("END");

                xSB.AppendLine("END");


                // The whole procedure body goes to the server as one batch; a syntax error in any
                // appended line fails the create and is reported by the catch block.
                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : ValidateCH  Creation");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation ValidateCH");
                xNodeLog.Nodes.Add(ex.Message);
            }



        }


        public static void CreateProc_ValidateCH_OverLapStart(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                mLstProcNames.Add("sp_ValidateChainageOverLapStart");
                StringBuilder xSB = new StringBuilder();
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  sp_ValidateChainageOverLapStart", false);
                xSB.AppendLine("CREATE PROCEDURE[dbo].[sp_ValidateChainageOverLapStart]  @PhaseID varchar(20), @WFID9 varchar(20), @ItemID912 varchar(20), @RD int");
                xSB.AppendLine("AS");
                xSB.AppendLine("BEGIN");
                xSB.AppendLine("SET NOCOUNT ON");
                // The lower bound uses <= and the upper bound uses <; swapping either operator
                // changes whether touching ranges count as overlapping.
                xSB.AppendLine("SELECT xKMtrTo  FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @PhaseID AND xWFID9 = @WFID9 AND xItemID = @ItemID912 AND xRDFrom <= @RD AND @RD<xRDTo;");
                xSB.AppendLine("END");
 
                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : ValidateCHOverLap Start Creation");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation ValidateCHOverLap Start");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Installs sp_ValidateChainageOverLapEnd. It finds PTM_PrjTask1 rows of the same phase,
        /// work front and item whose range intersects the new range. Both comparisons are strict,
        /// so ranges that only touch do not count. With an existing row 100–200, a new range
        /// 200–300 gives 200 &lt; 200, which is false, so there is no match. A new range 150–250
        /// gives 150 &lt; 200 and 100 &lt; 250, so the existing row is returned.
        /// </summary>
        public static void CreateProc_ValidateCH_OverLapEnd(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                mLstProcNames.Add("sp_ValidateChainageOverLapEnd");
                StringBuilder xSB = new StringBuilder();
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  sp_ValidateChainageOverLapEnd", false);
                xSB.AppendLine("CREATE PROCEDURE[dbo].[sp_ValidateChainageOverLapEnd] @PhaseID varchar(20), @WFID9 varchar(20), @ItemID912 varchar(20), @RDFrom int, @RDTo int");
                xSB.AppendLine("AS");
                xSB.AppendLine("BEGIN");
                xSB.AppendLine("SET NOCOUNT ON");
                // ORDER BY xRDFrom puts the earliest overlapping row first, so a caller reading
                // only the first row gets the xKMtrFrom of the lowest conflicting range.
                xSB.AppendLine("SELECT xKMtrFrom  FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @PhaseID AND xWFID9 = @WFID9 AND xItemID = @ItemID912 AND @RDFrom < xRDTo AND xRDFrom <  @RDTo  ORDER BY xRDFrom;");
                xSB.AppendLine("END");
  
                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : ValidateCHOverLap END  Creation");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation ValidateCHOverLap END");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        public static void CreateProc_ValidateST_OverLap(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                mLstProcNames.Add("sp_ValidateOverLapST");
                StringBuilder xSB = new StringBuilder();
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  sp_ValidateOverLapST", false);
                xSB.AppendLine("CREATE PROCEDURE[dbo].[sp_ValidateOverLapST] @PhaseID varchar(20), @WFID9 varchar(20), @ItemID912 varchar(20),  @xSTId varchar(20)");
                xSB.AppendLine("AS");
                xSB.AppendLine("BEGIN");
                xSB.AppendLine("SET NOCOUNT ON");
                xSB.AppendLine("SELECT xSTId  FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @PhaseID AND xWFID9 = @WFID9 AND xItemID = @ItemID912 AND xSTId  = @xSTId;");
                xSB.AppendLine("END");

                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : ValidateOverLap ST  Creation");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation ValidateOverLap ST ");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        public static void CreateProc_GetAutoGenNo(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                mLstProcNames.Add("sp_GetAutoGenNo");
                StringBuilder xSB = new StringBuilder();
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  sp_GetAutoGenNo ", false);
                xSB.AppendLine(" CREATE PROCEDURE[dbo].[sp_GetAutoGenNo]");
                xSB.AppendLine(" @ColumnName NVARCHAR(100), @PHID NVARCHAR(100), @StartNo INT, @RetVal INT Output");
                xSB.AppendLine(" AS");
                xSB.AppendLine(" BEGIN");
                xSB.AppendLine(" SET NOCOUNT ON;");
                // @MaxValue starts as NULL, and the dynamic query leaves it NULL when no row
                // matches, which is what selects the @StartNo branch below.
                xSB.AppendLine(" DECLARE @MaxValue INT;");
                xSB.AppendLine(" DECLARE @SQL NVARCHAR(MAX);");
                // A column name cannot be passed as a parameter, so it is spliced into dynamic
                // SQL; QUOTENAME wraps it in brackets so it is read as a single identifier. The
                // CAST to INT makes MAX compare numbers: for values '7' and '12' it returns 12,
                // whereas a text MAX would return '7'.
                xSB.AppendLine(" SET @SQL = 'SELECT @MaxValue = MAX(CAST(' + QUOTENAME(@ColumnName) + ' AS INT)) FROM [dbo].[PTM_PrjTask1] WHERE xPhaseID = @PHID';");
                // sp_executesql runs in its own scope, so @MaxValue is declared as an OUTPUT
                // parameter to carry the result back out. @PHID is bound as a parameter rather
                // than concatenated into the text.
                xSB.AppendLine(" EXEC sp_executesql @SQL, N'@MaxValue INT OUTPUT, @PHID NVARCHAR(100)', @MaxValue OUTPUT, @PHID;");
                // NULL covers both the case of no rows for the phase and the case where the column
                // is NULL in every matching row.
                xSB.AppendLine(" if(@MaxValue is null)");
                xSB.AppendLine(" SET @RetVal = @StartNo");
                xSB.AppendLine(" ELSE");
                xSB.AppendLine(" SET @RetVal = @MaxValue");
                xSB.AppendLine(" END");


                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetAutoGenNo  Creation");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation GetAutoGenNo");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }


        /// <summary>
        /// Installs a scalar function named GetAutoGenNo that returns INT from PTM_PrjTask1. Unlike
        /// the procedure builders, it adds no name to mLstProcNames, and its log lines say
        /// "Function".
        /// </summary>
        public static void CreateFun_GetAutoGenNo(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                // CREATE FUNCTION also has to start its own batch, so the drop goes out as a
                // separate call.
                DBFunctions.ExeNonQuery(DBConn, "DROP FUNCTION TALSALIA.GetAutoGenNo ", false);
                StringBuilder xSB = new StringBuilder();
                xSB.AppendLine(" CREATE FUNCTION GetAutoGenNo (@xPhaseID VARCHAR(6), @xColName VARCHAR(20)) ");
                xSB.AppendLine(" RETURNS   INT  ");
                xSB.AppendLine(" AS ");
                xSB.AppendLine(" BEGIN ");
                xSB.AppendLine(" DECLARE @AutoGenNo INT;");
                xSB.AppendLine("SELECT @AutoGenNo = MAX(CAST(@xColName AS int))");
                xSB.AppendLine("FROM [dbo].[PTM_PrjTask1]");
                xSB.AppendLine("WHERE xPhaseID = '@xPhaseID'");
                xSB.AppendLine(" RETURN @AutoGenNo; ");
                xSB.AppendLine(" END ");

                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);
                xNodeLog.Nodes.Add("OK Function : GetAutoGenNo  Creation");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Function : GetAutoGenNo  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }

        }

        public static void CreateProc_GetItems(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                mLstProcNames.Add("sp_GetItems");
                StringBuilder xSB = new StringBuilder();
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  sp_GetItems ", false);
                xSB.AppendLine("CREATE PROC [dbo].[sp_GetItems] ( @workfront VARCHAR(6))");
                xSB.AppendLine("AS");
                xSB.AppendLine("BEGIN");
                xSB.AppendLine("SET NOCOUNT ON");
                xSB.AppendLine("SELECT  xID, xName");
                xSB.AppendLine("FROM    dbo.PTM_PrjItem");
                // @workfront is declared VARCHAR(6), so a longer argument is cut to its first 6
                // characters before the LIKE prefix is built.
                xSB.AppendLine("WHERE   LEN(xID) = 9 AND xID LIKE @workfront +'%'");
                xSB.AppendLine("END");

                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetItems  Creation");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation GetItems");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        public static void CreateProc_GetWF(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                // Only an OK node is added here; no name is recorded and no SQL is sent.
                xNodeLog.Nodes.Add("OK Procedure : GetIWF  Creation");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation GetWF");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        public static void CreateProc_GetTrackingPhase(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                mLstProcNames.Add("GetTrackingPhases");
                StringBuilder xSB = new StringBuilder();
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  GetTrackingPhases ", false);
                xSB.AppendLine(" CREATE PROC [dbo].[GetTrackingPhases](@xId VARCHAR(6))");
                xSB.AppendLine(" AS");
                xSB.AppendLine(" BEGIN");
                xSB.AppendLine(" SET NOCOUNT ON");
                // The drop removes a #TempTable left over in the same session, so SELECT INTO,
                // which creates the table, does not fail because the table already exists.
                xSB.AppendLine(" IF OBJECT_ID('tempdb..#TempTable') IS NOT NULL");
                xSB.AppendLine(" DROP TABLE #TempTable");
                xSB.AppendLine(" SELECT * ");
                // SELECT INTO takes every column of the matching rows; any column named in the
                // union below has to exist in PTM_RTFormDef36, or the procedure fails when it
                // runs.
                xSB.AppendLine(" INTO #TempTable FROM [dbo].[PTM_RTFormDef36] WHERE xId = @xId");
                xSB.AppendLine(" SELECT * FROM(");
                // UNION, not UNION ALL, removes identical Key/Value pairs. Because each branch has
                // a different Key, duplicates only appear when several rows share the same xId and
                // values. All Value columns must convert to one common type for the union to
                // succeed.
                xSB.AppendLine(" SELECT 'xProc1'[Key], [xProc1][Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xProc2'[Key], [xProc2][Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xProc3'[Key],  [xProc3][Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xResID'[Key], [xResID][Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xResComp'[Key], [xResComp][Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xQuantity'[Key], [xQuantity][Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xItemID'[Key], [xItemID][Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xItemComp'[Key], [xItemComp][Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xWFID'[Key],[xWFID][Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xSTID'[Key], xSTID[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xTransQty'[Key], xTransQty[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xProc11'[Key], xProc11[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xProc12'[Key], xProc12[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xProc13'[Key], xProc13[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xRate'[Key], xRate[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xWBExtention'[Key], xWBExtention[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xVehicleNo'[Key], xVehicleNo[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xSecQty'[Key], xSecQty[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xSrcQty'[Key], xSrcQty[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xGrossWt'[Key], xGrossWt[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xTareWt'[Key], xTareWt[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xODFrom'[Key], xODFrom[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xODTo'[Key], xODTo[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xTimeFrom'[Key], xTimeFrom[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xTimeTo'[Key], xTimeTo[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xBatchNo'[Key], xBatchNo[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xTime'[Key], xTime[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xInvoiceNo'[Key], xInvoiceNo[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xRoyaltyNo'[Key], xRoyaltyNo[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xChallanNo'[Key], xChallanNo[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xTicketNo'[Key], xTicketNo[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xL'[Key], xL[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xB'[Key], xB[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xD'[Key], xD[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xRemark1'[Key], xRemark1[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'xRemark2'[Key], xRemark2[Value] FROM #TempTable UNION");
                // The xNo column is exposed under the key 'xTrips', so callers see 'xTrips' rather
                // than the column name.
                xSB.AppendLine(" SELECT 'xTrips'[Key], xNo[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'V1'[Key], V1[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'V2'[Key], V2[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'V3'[Key], V3[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'V4'[Key], V4[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'V5'[Key], V5[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'V6'[Key], V6[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'V7'[Key], V7[Value] FROM #TempTable UNION");
                xSB.AppendLine(" SELECT 'V8'[Key], V8[Value] FROM #TempTable");
                xSB.AppendLine(" ) tbl");
                // With no wildcard, NOT LIKE '-' filters only the exact value '-'. NULL values are
                // also left out, because NOT LIKE on NULL is not true.
                xSB.AppendLine(" WHERE[Value] NOT LIKE '-' ORDER BY[Value]");
                xSB.AppendLine(" END");


                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetTrackingPhase Creation");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation GetTrackingPhase");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Installs GetDPRForms, which lists phases (id, name, type) that a user may open. A phase
        /// is included only when its 6-character xID starts with '102', its name does not end in
        /// 'ReCon', and PTM_MoApp_UserForm holds a row for that user with xType 'P'.
        /// </summary>
        public static void CreateProc_GetDPRForms(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                mLstProcNames.Add("GetDPRForms");
                StringBuilder xSB = new StringBuilder();
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  GetDPRForms ", false);
                xSB.AppendLine(" CREATE PROC [dbo].[GetDPRForms](@userId VARCHAR(20))");
                xSB.AppendLine(" AS");
                xSB.AppendLine(" BEGIN");
                xSB.AppendLine(" SET NOCOUNT ON");
                xSB.AppendLine(" SELECT  P.xID, P.xName, P.xType");
                xSB.AppendLine(" FROM    PTM_PrjPhase P");
                // The inner join drops phases that have no grant row for the user. A phase granted
                // by two matching rows appears twice.
                xSB.AppendLine(" INNER JOIN  dbo.PTM_MoApp_UserForm UF ON P.xID = UF.xFormId");
                xSB.AppendLine(" WHERE LEN(P.xID) = 6 AND P.xID LIKE '102%' AND P.xName NOT LIKE '%ReCon'");
                xSB.AppendLine("  AND UF.xType = 'P' AND UF.xUserId = @userId");
                xSB.AppendLine("END");
                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetDPRForms  Creation");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation GetDPRForms");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        public static void CreateProc_GetDPRForms_Review(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                mLstProcNames.Add("GetDPRForms_Review");
                StringBuilder xSB = new StringBuilder();
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  GetDPRForms_Review ", false);
                xSB.AppendLine(" CREATE PROC [dbo].[GetDPRForms_Review](@userIds NVARCHAR(4000))");
                xSB.AppendLine(" AS");
                xSB.AppendLine(" BEGIN");
                xSB.AppendLine(" SET NOCOUNT ON");
                xSB.AppendLine(" SELECT  TOP 10 P.xID[Id], P.xName[Name], P.xType[Type], T.xID[EntryId], T.xUserId[SubmittedBy]");
                // STRING_SPLIT turns the list into rows, and entries that are empty or only spaces
                // are dropped. For example, '12,34, ,' yields '12' and '34'.
                xSB.AppendLine(" FROM(SELECT * FROM PTM_PrjTask1 WHERE xUserId IN(SELECT value FROM STRING_SPLIT(@userIds, ',')  WHERE RTRIM(value) <> '')) T");
                xSB.AppendLine(" INNER JOIN dbo.PTM_PrjPhase P ON P.xID = T.xPhaseID");
                // The same phase filter as GetDPRForms is applied, so only 6-character '102'
                // phases whose names do not end in 'ReCon' appear.
                xSB.AppendLine(" WHERE LEN(P.xID) = 6 AND P.xID LIKE '102%' AND P.xName NOT LIKE '%ReCon'");
                // TOP 10 is applied after this ordering, so the newest entries by xTimeStamp are
                // the ones kept.
                xSB.AppendLine(" ORDER BY    T.xTimeStamp DESC");
                xSB.AppendLine(" END");

                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetDPRForms_Review  Creation");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation GetDPRForms_Review");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Installs GetHistoryForUser, which merges two lists for one user and sorts them by
        /// LastUpdated, newest first. The first list holds up to 20 DPR entries with TypeId 1 and
        /// Status taken from xIsComplete. The second holds up to 20 tracking transfers with TypeId
        /// 2 and Status fixed at 1, so the result has at most 40 rows.
        /// </summary>
        public static void CreateProc_GetHistoryForUser(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                mLstProcNames.Add("GetHistoryForUser");
                StringBuilder xSB = new StringBuilder();
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  GetHistoryForUser ", false);
                xSB.AppendLine(" CREATE PROCEDURE[dbo].[GetHistoryForUser](@xId VARCHAR(10)) AS");
                xSB.AppendLine(" BEGIN");
                xSB.AppendLine(" SET NOCOUNT ON");
                xSB.AppendLine(" SELECT * FROM ");
                xSB.AppendLine(" ( ");
                xSB.AppendLine(" ( ");
                xSB.AppendLine(" SELECT  TOP 20 A.xID[EntryId],");
                xSB.AppendLine(" xPhaseID[FormId], ");
                // Both branches CONVERT their constants and status to smallint, so the UNION ALL
                // columns line up in type.
                xSB.AppendLine(" CONVERT(smallint, 1)[TypeId], ");
                xSB.AppendLine(" CONVERT(smallint, xIsComplete)[Status], ");
                xSB.AppendLine(" A.xTimeStamp[LastUpdated],");
                xSB.AppendLine(" B.xName[FormName]");
                xSB.AppendLine(" FROM PTM_PrjTask1 AS A");
                xSB.AppendLine(" JOIN PTM_PrjPhase AS B ON A.xPhaseID = B.xID");
                xSB.AppendLine(" WHERE A.xUserId = @xId");
                // This inner ORDER BY only picks which 20 rows TOP keeps; the final order comes
                // from the outer ORDER BY.
                xSB.AppendLine(" ORDER BY A.xTimeStamp DESC");
                xSB.AppendLine(" ) ");
                xSB.AppendLine(" UNION ALL");
                xSB.AppendLine(" ( ");
                xSB.AppendLine(" SELECT TOP 20 rt.xID[EntryId],");
                xSB.AppendLine(" rt.xStyleID[FormId], ");
                xSB.AppendLine(" convert(smallint, 2)[TypeId],");
                xSB.AppendLine(" convert(smallint, 1)[Status], ");
                xSB.AppendLine(" rt.xTimeStamp[LastUpdated],");
                // Concatenation with + yields NULL if either name is NULL, so a style with no
                // matching form row under the LEFT JOIN gets a NULL FormName.
                xSB.AppendLine(" form.xName + ' - ' + st.xStyleName[FormName]");
                xSB.AppendLine(" FROM dbo.PTM_ResTransfer1 rt");
                xSB.AppendLine(" JOIN dbo.PTM_RTFormDef912 st ON rt.xStyleID = st.xID");
                // The form is matched on the first 6 characters of the style id, so each style
                // belongs to the form whose xID is its prefix.
                xSB.AppendLine(" LEFT JOIN dbo.PTM_RTFormDef36 form ON LEFT(st.xID, 6) = form.xID");
                // In this branch the user filter and the top-20 ranking use the columns of
                // PTM_RTFormDef912 (st), while LastUpdated is taken from the transfer row.
                xSB.AppendLine(" WHERE st.xUserId = @xId");
                xSB.AppendLine(" ORDER BY st.xTimeStamp DESC");
                xSB.AppendLine(" ) ");
                xSB.AppendLine(" ) t order by [LastUpdated] DESC ");
                xSB.AppendLine(" END");


                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetHistoryForUser  Creation");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation GetHistoryForUser");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        public static void CreateProc_GetTrackingForms_Review(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                mLstProcNames.Add("GetTrackingForms_Review");
                StringBuilder xSB = new StringBuilder();
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  GetTrackingForms_Review ", false);
                xSB.AppendLine(" CREATE PROCEDURE[dbo].[GetTrackingForms_Review](@userIds NVARCHAR(4000)) AS");
                xSB.AppendLine(" BEGIN");
                xSB.AppendLine(" SET NOCOUNT ON");
                xSB.AppendLine(" SELECT      TOP 10 S.xID[Id], F.xName[Name], S.xStyleName[Type], T.xID[EntryId], T.xUserId[SubmittedBy]");
                // The user list is split and blank entries are dropped the same way as in
                // GetDPRForms_Review.
                xSB.AppendLine(" FROM(SELECT * FROM PTM_ResTransfer1  WHERE xUserId IN(SELECT value FROM STRING_SPLIT(@userIds, ',')  WHERE RTRIM(value) <> '')) T");
                // Both joins are inner, so a transfer whose style or parent form row is missing is
                // left out.
                xSB.AppendLine(" JOIN PTM_RTFormDef912 S ON T.xStyleID = S.xID JOIN PTM_RTFormDef36 F ON SUBSTRING(S.xID, 1, 6) = F.xId");
                xSB.AppendLine(" ORDER BY    T.xID DESC");
                xSB.AppendLine(" END");

                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetTrackingForms_Review  Creation");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation GetTrackingForms_Review");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        public static void CreateProc_GetTrackingResourcesByItem(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                mLstProcNames.Add("GetTrackingResourcesByItem");
                StringBuilder xSB = new StringBuilder();
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  GetTrackingResourcesByItem ", false);
                xSB.AppendLine(" CREATE PROCEDURE[dbo].[GetTrackingResourcesByItem]");
                xSB.AppendLine("(");
                xSB.AppendLine(" @itemComp NVARCHAR(100),");
                xSB.AppendLine(" @itemId NVARCHAR(16)");
                xSB.AppendLine(" )");
                xSB.AppendLine(" AS");
                xSB.AppendLine(" BEGIN");
                // The semicolon ends SET NOCOUNT ON, because a statement that begins with WITH
                // must follow a terminated statement.
                xSB.AppendLine(" SET NOCOUNT ON;");
                xSB.AppendLine(" WITH item_resource AS(");
                xSB.AppendLine(" SELECT  xCResID");
                xSB.AppendLine(" FROM    PTM_PrjResComposition");
                // Only composition rows whose parent resource is mapped to the item in
                // PTM_PrjItemResMap count, so the same composition name under an unrelated
                // resource is ignored.
                xSB.AppendLine("  WHERE   xPCompName = @itemComp AND xPResID IN");
                xSB.AppendLine(" (SELECT xResID FROM PTM_PrjItemResMap WHERE xItemID = @itemId)");
                xSB.AppendLine(")");
                xSB.AppendLine("  SELECT r.xID[Key], r.xName + ' (' + u.xName + ')'[Value]");
                xSB.AppendLine("  FROM(SELECT * FROM PTM_PrjResource WHERE xID IN(SELECT xCResId FROM item_resource)) r JOIN");
                // The inner join to PTM_PrjUnit drops any resource whose xUnitID has no unit row.
                xSB.AppendLine("  PTM_PrjUnit u ON r.xUnitID = u.xID");
                xSB.AppendLine(" END");

                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetTrackingResourcesByItem  Creation");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation GetTrackingResourcesByItem");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Installs GetHistoryForUserDPR, which returns the 20 newest PTM_PrjTask1 entries for one
        /// user with entry id, form id, timestamp and phase name. It is the DPR part of
        /// GetHistoryForUser without the TypeId and Status columns.
        /// </summary>
        public static void CreateProc_GetHistoryForUserDPR(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                mLstProcNames.Add("GetHistoryForUserDPR");
                StringBuilder xSB = new StringBuilder();
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  GetHistoryForUserDPR ", false);
                xSB.AppendLine(" CREATE PROCEDURE[dbo].[GetHistoryForUserDPR](@xId VARCHAR(10)) AS");
                xSB.AppendLine(" BEGIN");
                xSB.AppendLine(" SET NOCOUNT ON");
                xSB.AppendLine(" SELECT  TOP 20 A.xID [EntryId],");
                xSB.AppendLine(" xPhaseID[FormId], ");
                xSB.AppendLine(" A.xTimeStamp[LastUpdated],");
                xSB.AppendLine(" B.xName[FormName]");
                xSB.AppendLine(" FROM PTM_PrjTask1 AS A");
                // The inner join to PTM_PrjPhase drops entries whose xPhaseID has no phase row, so
                // fewer than 20 rows can be returned even when the user has more entries.
                xSB.AppendLine(" JOIN PTM_PrjPhase AS B ON A.xPhaseID = B.xID");
                xSB.AppendLine(" WHERE A.xUserId = @xId");
                xSB.AppendLine(" ORDER BY A.xTimeStamp DESC");
                xSB.AppendLine(" END");
                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : GetHistoryForUserDPR  Creation");
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation GetHistoryForUser DPR");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }


    }

}
