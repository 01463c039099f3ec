/*
 * Rebuilds a set of SQL Server stored procedures and one table-valued function by sending DDL text
 * over a SqlConnection the caller supplies. Each builder drops its object by name, then builds the
 * CREATE text with a StringBuilder or string concatenation and runs it through
 * DBFunctions.ExeNonQuery. It then records an OK or Error line under the TreeNode log, and in most
 * builders also through CQLog. CreateProc_PlannerLogIns, CreateProc_MBPlannerLogIns and
 * CreateProc_WebAPI call their builders in a fixed order. mLstProcNames is static state shared
 * between CreateProc_WebAPI, which clears it, and CreateProc_ValidateCH, which appends to it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class TBStrs
    {
        /// <summary>
        /// Collects the names of procedures recorded during a CreateProc_WebAPI run. It is never
        /// assigned here, so it must be set before CreateProc_WebAPI or CreateProc_ValidateCH runs.
        /// Otherwise Clear or Add throws NullReferenceException and the surrounding catch logs it.
        /// </summary>
        public static List<string> mLstProcNames;

        public static void CreateFun_GetDocMaxID12(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                // The old procedure is dropped first because CREATE PROC fails when a procedure of
                // that name already exists. If ExeNonQuery throws here, the CREATE below is
                // skipped and the catch logs the error.
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE xGetDocMaxID12 ", false);

                System.Text.StringBuilder pSB = new System.Text.StringBuilder();

                pSB.AppendLine(" CREATE  PROC dbo.xGetDocMaxID12  @xID9 varchar(20),@xxID12 INT OUTPUT ");

                pSB.AppendLine(" AS BEGIN ");

                // SUBSTRING is 1-based, so characters 10 to 12 are read and LEFT(...,9) supplies
                // the prefix. Example: with @xID9 '123456789' and rows '123456789105' and
                // '123456789117', @xxID12 becomes 117. If a matching ID has non-digits in those
                // three places, the CAST fails when the procedure runs.
                pSB.AppendLine(" SELECT @xxID12 =  MAX(CAST(SUBSTRING( A.xID12,10,3) AS INT)) FROM [PTM_ManDocs] AS A  WHERE LEFT(xID12,9) = @xID9   ");

                // MAX over zero matching rows still yields one row holding NULL, so with no match
                // @xxID12 is NULL here and is replaced by 100.
                pSB.AppendLine(" IF @xxID12 IS NULL ");

                pSB.AppendLine(" SET @xxID12 = 100 ");

                pSB.AppendLine(" END ");

                // The CREATE text goes through the same helper as the DROP, so any failure at this
                // point also lands in the catch below.
                DBFunctions.ExeNonQuery(DBConn, pSB.ToString(), false);

                xNodeLog.Nodes.Add("OK Procedure : xGetDocMaxID12  Creation");
                CQLog.xAddLine("OK Procedure : xGetDocMaxID12  Creation");
            }
            catch (Exception ex)
            {
                // Failures are only logged, not rethrown, so callers continue with the next
                // builder.
                CQLog.xAddLine("Error Procedure : xGetDocMaxID12  Creation");
                xNodeLog.Nodes.Add("Error Procedure : xGetDocMaxID12  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Creates the table-valued function xDLLstDPRPhase, which takes no arguments and returns
        /// phase IDs from PTM_PrjPhase.
        /// </summary>
        public static void CreateFun_DLLstDPRPhase(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP FUNCTION xDLLstDPRPhase ", false);
                System.Text.StringBuilder pSB = new System.Text.StringBuilder();

                pSB.AppendLine(" CREATE FUNCTION xDLLstDPRPhase ( ) ");
                pSB.AppendLine(" RETURNS @xRetTB TABLE (xPhaseID varchar(10)) ");
                pSB.AppendLine(" AS ");
                pSB.AppendLine(" BEGIN ");
                pSB.AppendLine(" INSERT INTO @xRetTB ");
                // Keeps rows whose xID does not start with '101'. Rows with a NULL xID are also
                // dropped, because a comparison with NULL is never true.
                pSB.AppendLine(" SELECT xPhaseID FROM [PTM_PrjPhase] WHERE LEFT(xID,3) != '101'  ");
                pSB.AppendLine(" RETURN ");
                pSB.AppendLine(" END ");

                DBFunctions.ExeNonQuery(DBConn, pSB.ToString(), false);

                xNodeLog.Nodes.Add("OK Function : xDLLstDPRPhase  Creation");
                CQLog.xAddLine("OK Function : xDLLstDPRPhase  Creation");
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Function : xDLLstDPRPhase  Creation");
                xNodeLog.Nodes.Add("Error Function : xDLLstDPRPhase  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Creates ULDocument, which inserts one row into PTM_ManDocs from its seven parameters.
        /// Nothing in it checks for an existing row with the same xID12.
        /// </summary>
        public static void CreateProc_ULDocument(SqlConnection dbConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(dbConn, "DROP PROCEDURE ULDocument", false);
                System.Text.StringBuilder pSB = new System.Text.StringBuilder();

                // The document body arrives as varbinary(max), and the other fields are passed as
                // plain varchar values, timestamp included.
                pSB.AppendLine("CREATE Proc dbo.ULDocument (@xDocType varchar(20),@xID12 varchar(20),@xFileName varchar(100),@xDocData varbinary(max), @xTimeStamp varchar(20),@xUserName varchar(200),@xRevisionNo varchar(20) ) ");
                pSB.AppendLine(" as Begin ");
                pSB.AppendLine(" Insert into dbo.PTM_ManDocs(xDocType,xID12,xFileName,xDocData, xTimeStamp,xUserName,xRevisionNo) ");
                pSB.AppendLine(" values(@xDocType,@xID12,@xFileName,@xDocData,@xTimeStamp,@xUserName,@xRevisionNo) ");

                pSB.AppendLine(" End");

                DBFunctions.ExeNonQuery(dbConn, pSB.ToString(), false);

                CQLog.xAddLine("OK Procedure : ULDocument  Creation");
                xNodeLog.Nodes.Add("OK Procedure : ULDocument  Creation");

            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure : ULDocument  Creation");
                CQLog.xAddLine("Error Procedure : ULDocument  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Creates GetMeetingMaxID12, which reads the highest counter among twelve-character IDs in
        /// PTM_MyBookMeeting under a nine-character prefix, defaulting to 100.
        /// </summary>
        public static void CreateFun_GetMeetingMaxID12(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetMeetingMaxID12 ", false);

                System.Text.StringBuilder pSB = new System.Text.StringBuilder();

                pSB.AppendLine(" CREATE  PROC dbo.GetMeetingMaxID12  @xID9 varchar(20),@xxID12 INT OUTPUT ");

                pSB.AppendLine(" AS BEGIN ");

                // xID9or12 holds IDs of both lengths, and the LEN filter keeps only the
                // 12-character ones. Without it, a 9-character row matching the prefix would give
                // SUBSTRING(...,10,3) an empty string, and CAST('' AS INT) yields 0.
                pSB.AppendLine(" SELECT @xxID12 =  MAX(CAST(SUBSTRING( xID9or12,10,3) AS INT)) FROM [PTM_MyBookMeeting]   WHERE LEN (xID9or12) = 12 AND  LEFT(xID9or12,9) = @xID9   ");

                pSB.AppendLine(" IF @xxID12 IS NULL ");
                pSB.AppendLine(" SET @xxID12 =  100 ");

                pSB.AppendLine(" END ");

                DBFunctions.ExeNonQuery(DBConn, pSB.ToString(), false);

                xNodeLog.Nodes.Add("OK Procedure : GetMeetingMaxID12  Creation");
                CQLog.xAddLine("OK Procedure : GetMeetingMaxID12  Creation");
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Function : GetMeetingMaxID12  Creation");
                xNodeLog.Nodes.Add("Error Function : GetMeetingMaxID12  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        public static void CreateFun_GetMeetingMaxID9(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetMeetingMaxID9 ", false);

                System.Text.StringBuilder pSB = new System.Text.StringBuilder();

                pSB.AppendLine(" CREATE  PROC dbo.GetMeetingMaxID9  @xID6 varchar(20),@xxID9 INT OUTPUT ");

                pSB.AppendLine(" AS BEGIN ");

                // No length filter here, so 12-character IDs with the same first six characters
                // also count their characters 7 to 9. Example: '123456105' and '123456107999'
                // under '123456' give 107.
                pSB.AppendLine(" SELECT @xxID9 =  MAX(CAST(SUBSTRING( xID9or12,7,3) AS INT)) FROM [PTM_MyBookMeeting]   WHERE LEFT(xID9or12,6) = @xID6   ");

                pSB.AppendLine(" IF @xxID9 IS NULL ");
                pSB.AppendLine(" SET @xxID9 =  100 ");

                pSB.AppendLine(" END ");

                DBFunctions.ExeNonQuery(DBConn, pSB.ToString(), false);

                xNodeLog.Nodes.Add("OK Procedure : GetMeetingMaxID9  Creation");
                CQLog.xAddLine("OK Procedure : GetMeetingMaxID9  Creation");
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Function : GetMeetingMaxID9  Creation");
                xNodeLog.Nodes.Add("Error Function : GetMeetingMaxID9  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Creates GetMeetingAgendaMaxID15 for PTM_MyBookMeetingAgenda, the same max-counter
        /// pattern one level deeper: a twelve-character prefix and characters 13 to 15.
        /// </summary>
        public static void CreateFun_GetMeetingAgendaMaxID15(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetMeetingAgendaMaxID15 ", false);

                System.Text.StringBuilder pSB = new System.Text.StringBuilder();

                pSB.AppendLine(" CREATE  PROC dbo.GetMeetingAgendaMaxID15  @xID12 varchar(20),@xxID15 INT OUTPUT ");

                pSB.AppendLine(" AS BEGIN ");

                // Example: @xID12 '123456789105' with rows '123456789105103' and '123456789105110'
                // yields 110. No match yields 100.
                pSB.AppendLine(" SELECT @xxID15 =  MAX(CAST(SUBSTRING( xID15,13,3) AS INT)) FROM [PTM_MyBookMeetingAgenda]   WHERE LEFT(xID15,12) = @xID12   ");

                pSB.AppendLine(" IF @xxID15 IS NULL ");
                pSB.AppendLine(" SET @xxID15 =  100 ");

                pSB.AppendLine(" END ");

                DBFunctions.ExeNonQuery(DBConn, pSB.ToString(), false);

                xNodeLog.Nodes.Add("OK Procedure : GetMeetingAgendaMaxID15  Creation");
                CQLog.xAddLine("OK Procedure : GetMeetingAgendaMaxID15  Creation");
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Procedure : GetMeetingAgendaMaxID15  Creation");
                xNodeLog.Nodes.Add("Error Procedure : GetMeetingAgendaMaxID15  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Creates GetMeetingMinutesMaxID15, which has the same shape as the agenda procedure but
        /// reads xID15 from PTM_MyBookMeetingMinutes.
        /// </summary>
        public static void CreateFun_GetMeetingMinutesMaxID15(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetMeetingMinutesMaxID15 ", false);

                System.Text.StringBuilder pSB = new System.Text.StringBuilder();

                pSB.AppendLine(" CREATE  PROC dbo.GetMeetingMinutesMaxID15  @xID12 varchar(20),@xxID15 INT OUTPUT ");

                pSB.AppendLine(" AS BEGIN ");

                pSB.AppendLine(" SELECT @xxID15 =  MAX(CAST(SUBSTRING( xID15,13,3) AS INT)) FROM [PTM_MyBookMeetingMinutes]   WHERE LEFT(xID15,12) = @xID12   ");

                pSB.AppendLine(" IF @xxID15 IS NULL ");
                pSB.AppendLine(" SET @xxID15 =  100 ");

                pSB.AppendLine(" END ");

                DBFunctions.ExeNonQuery(DBConn, pSB.ToString(), false);

                xNodeLog.Nodes.Add("OK Procedure : GetMeetingMinutesMaxID15  Creation");
                CQLog.xAddLine("OK Procedure : GetMeetingMinutesMaxID15  Creation");
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Function : GetMeetingMinutesMaxID15  Creation");
                xNodeLog.Nodes.Add("Error Function : GetMeetingMinutesMaxID15  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Creates GetMeetingSendMailMaxID18 over PTM_MyBookMeetingSentMails: a fifteen-character
        /// prefix and a counter in characters 16 to 18, defaulting to 100.
        /// </summary>
        public static void CreateFun_GetMeetingSendMailMaxID18(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetMeetingSendMailMaxID18 ", false);

                System.Text.StringBuilder pSB = new System.Text.StringBuilder();

                pSB.AppendLine(" CREATE  PROC dbo.GetMeetingSendMailMaxID18  @xID15 varchar(20),@xxID18 INT OUTPUT ");

                pSB.AppendLine(" AS BEGIN ");

                // Example: @xID15 'AAAAAAAAAAAAAAA' with a row 'AAAAAAAAAAAAAAA104' gives 104. The
                // @xID15 value is compared against LEFT(xID18,15) as a whole string.
                pSB.AppendLine(" SELECT @xxID18 =  MAX(CAST(SUBSTRING( xID18,16,3) AS INT)) FROM [PTM_MyBookMeetingSentMails]   WHERE LEFT(xID18,15) = @xID15   ");

                pSB.AppendLine(" IF @xxID18 IS NULL ");
                pSB.AppendLine(" SET @xxID18 =  100 ");

                pSB.AppendLine(" END ");

                DBFunctions.ExeNonQuery(DBConn, pSB.ToString(), false);

                CQLog.xAddLine("OK Procedure : GetMeetingSendMailMaxID18  Creation");
                xNodeLog.Nodes.Add("OK Procedure : GetMeetingSendMailMaxID18  Creation");
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Function : GetMeetingSendMailMaxID18  Creation");
                xNodeLog.Nodes.Add("Error Function : GetMeetingSendMailMaxID18  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Creates GetMeetingTasksMaxID15, the same fifteen-character max-counter pattern applied
        /// to PTM_MyBookAssignments.
        /// </summary>
        public static void CreateFun_GetMeetingTasksMaxID15(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetMeetingTasksMaxID15 ", false);

                System.Text.StringBuilder pSB = new System.Text.StringBuilder();

                pSB.AppendLine(" CREATE  PROC dbo.GetMeetingTasksMaxID15  @xID12 varchar(20),@xxID15 INT OUTPUT ");

                pSB.AppendLine(" AS BEGIN ");

                pSB.AppendLine(" SELECT @xxID15 =  MAX(CAST(SUBSTRING( xID15,13,3) AS INT)) FROM [PTM_MyBookAssignments]   WHERE LEFT(xID15,12) = @xID12   ");

                pSB.AppendLine(" IF @xxID15 IS NULL ");
                pSB.AppendLine(" SET @xxID15 =  100 ");

                pSB.AppendLine(" END ");

                DBFunctions.ExeNonQuery(DBConn, pSB.ToString(), false);

                CQLog.xAddLine("OK Procedure : GetMeetingTasksMaxID15  Creation");
                xNodeLog.Nodes.Add("OK Procedure : GetMeetingTasksMaxID15  Creation");
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Function : GetMeetingTasksMaxID15  Creation");
                xNodeLog.Nodes.Add("Error Function : GetMeetingTasksMaxID15  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Creates xGetRelDate, which returns through its only parameter the xRelDate of the row in
        /// PTM_MyBookRelDate whose xEndTimestamp is the text '99991231'.
        /// </summary>
        public static void CreateProc_CheckRelDate(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE xGetRelDate ", false);

                System.Text.StringBuilder pSB = new System.Text.StringBuilder();

                pSB.AppendLine(" CREATE  PROC dbo.xGetRelDate  @xRelDate varchar(20) OUTPUT ");

                pSB.AppendLine(" AS BEGIN ");

                // With no such row, the SELECT assigns nothing and @xRelDate keeps the value the
                // caller passed in. With several such rows, one of them ends up in the variable,
                // and which one is not defined by this query.
                pSB.AppendLine(" SELECT @xRelDate = A.xRelDate FROM [PTM_MyBookRelDate] AS A WHERE  A.xEndTimestamp = '99991231' ");

                pSB.AppendLine(" END ");

                DBFunctions.ExeNonQuery(DBConn, pSB.ToString(), false);

                CQLog.xAddLine("OK Procedure : xGetRelDate  Creation");
                xNodeLog.Nodes.Add("OK Procedure : xGetRelDate  Creation");
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Procedure : xGetRelDate  Creation");
                xNodeLog.Nodes.Add("Error Procedure : xGetRelDate  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Creates xLogOut, which closes the open PTM_PlannerLogIns rows for one user on one
        /// machine.
        /// </summary>
        private static void CreateProc_LogOut(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  xLogOut ", false);

                string pSB = " CREATE  PROC dbo.xLogOut @xUserIn varchar(20) , @xDateTime varchar(20), @MachineID varchar(50) ";

                pSB += " AS BEGIN ";

                // An open session is a row whose UserOut is '-'. Closing one writes the user name
                // into UserOut and the caller's timestamp text into DateTimeOut, and if that user
                // and machine have several open rows, all of them are updated.
                pSB += " UPDATE  [PTM_PlannerLogIns] SET UserOut =  @xUserIn,DateTimeOut = @xDateTime   WHERE UserIn = @xUserIn  AND MachineID = @MachineID AND UserOut = '-' ";
                pSB += " END ";

                DBFunctions.ExeNonQuery(DBConn, pSB, false);

                CQLog.xAddLine("OK Procedure : xLogOut  Creation");
                xNodeLog.Nodes.Add("OK Procedure : xLogOut  Creation");
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Procedure : xLogOut  Creation");
                xNodeLog.Nodes.Add("Error Procedure : xLogOut  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Creates xMBLogOut, the same close-session update applied to PTM_MyBookPlannerLogIns.
        /// </summary>
        private static void CreateProc_MBLogOut(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  xMBLogOut ", false);

                string pSB = " CREATE  PROC dbo.xMBLogOut @xUserIn varchar(20) , @xDateTime varchar(20), @MachineID varchar(50) ";

                pSB += " AS BEGIN ";

                pSB += " UPDATE  [PTM_MyBookPlannerLogIns] SET UserOut =  @xUserIn,DateTimeOut = @xDateTime   WHERE UserIn = @xUserIn  AND MachineID = @MachineID AND UserOut = '-' ";
                pSB += " END ";

                DBFunctions.ExeNonQuery(DBConn, pSB, false);

                CQLog.xAddLine("OK Procedure : xMBLogOut  Creation");
                xNodeLog.Nodes.Add("OK Procedure : xMBLogOut  Creation");
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Procedure : xMBLogOut  Creation");
                xNodeLog.Nodes.Add("Error Procedure : xMBLogOut  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Creates xLogIN, which opens a session row in PTM_PlannerLogIns unless any session is
        /// already open and reports who holds it.
        /// </summary>
        private static void CreateProc_LogIn(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE xLogIN ", false);

                string pSB = " CREATE PROC dbo.xLogIN @xUserIn varchar(20) , @xDateTime varchar(20),@MachineID varchar(50), @xCurUserIfAny varchar(20) OUT ";
                pSB += " AS BEGIN ";
                // This looks at every open row, whatever the user or machine, so one open session
                // anywhere in the table blocks a new login. With several open rows, one of their
                // UserIn values is returned.
                pSB += " SELECT @xCurUserIfAny = UserIn  FROM [PTM_PlannerLogIns]  WHERE UserOut = '-'";

                // The insert runs only when @xCurUserIfAny is still NULL. That requires no open
                // row to be found and the caller's input value to be NULL, since an OUTPUT
                // parameter starts with what the caller passed.
                pSB += " IF @xCurUserIfAny IS NULL  ";
                pSB += " INSERT INTO [PTM_PlannerLogIns](UserIn, DateTimeIn, UserOut, DateTimeOut,MachineID) ";
                // '-' in UserOut and DateTimeOut marks the row as open. The logout, force-logout
                // and is-alive procedures all search for exactly that marker.
                pSB += " VALUES(@xUserIn, @xDateTime, '-', '-',@MachineID) ";
                pSB += " END ";

                DBFunctions.ExeNonQuery(DBConn, pSB, false);

                CQLog.xAddLine("OK Procedure : xLogIN  Creation");
                xNodeLog.Nodes.Add("OK Procedure : xLogIN  Creation");
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Procedure : xLogIN  Creation");
                xNodeLog.Nodes.Add("Error Procedure : xLogIN  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Builds a login procedure with the same logic as CreateProc_LogIn, but it reads and
        /// inserts into PTM_MyBookPlannerLogIns on the connection given.
        /// </summary>
        private static void CreateProc_MBLogIn(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE xLogIN ", false);

                string pSB = " CREATE PROC dbo.xLogIN @xUserIn varchar(20) , @xDateTime varchar(20),@MachineID varchar(50), @xCurUserIfAny varchar(20) OUT ";
                pSB += " AS BEGIN ";
                pSB += " SELECT @xCurUserIfAny = UserIn  FROM [PTM_MyBookPlannerLogIns]  WHERE UserOut = '-'";

                pSB += " IF @xCurUserIfAny IS NULL  ";
                pSB += " INSERT INTO [PTM_MyBookPlannerLogIns](UserIn, DateTimeIn, UserOut, DateTimeOut,MachineID) ";
                pSB += " VALUES(@xUserIn, @xDateTime, '-', '-',@MachineID) ";
                pSB += " END ";

                DBFunctions.ExeNonQuery(DBConn, pSB, false);

                CQLog.xAddLine("OK Procedure : xMBLogIN  Creation");
                xNodeLog.Nodes.Add("OK Procedure : xMBLogIN  Creation");
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Procedure : xMBLogIN  Creation");
                xNodeLog.Nodes.Add("Error Procedure : xMBLogIN  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Creates xForceLogOut, which closes every open session in PTM_PlannerLogIns at once, so
        /// the single-session check in xLogIN passes again.
        /// </summary>
        private static void CreateProc_ForceLogOut(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE xForceLogOut ", false);

                string pSB = " CREATE PROC dbo.xForceLogOut @xUserIn varchar(20) , @xDateTime varchar(20), @MachineID varchar(50) ";

                pSB += " AS BEGIN ";
                // The WHERE clause tests only UserOut = '-', so open rows of any user and machine
                // are closed, each stamped with the caller's @xUserIn and @xDateTime.
                pSB += " UPDATE  [PTM_PlannerLogIns] SET UserOut =  @xUserIn,DateTimeOut = @xDateTime   WHERE UserOut = '-' ";
                pSB += " END ";

                DBFunctions.ExeNonQuery(DBConn, pSB, false);

                CQLog.xAddLine("OK Procedure : xForceLogOut  Creation");
                xNodeLog.Nodes.Add("OK Procedure : xForceLogOut  Creation");
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Procedure : xForceLogOut  Creation");
                xNodeLog.Nodes.Add("Error Procedure : xForceLogOut  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Creates xMBForceLogOut, which closes every open row in PTM_MyBookPlannerLogIns in the
        /// same way.
        /// </summary>
        private static void CreateProc_MBForceLogOut(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE xMBForceLogOut ", false);

                string pSB = " CREATE PROC dbo.xMBForceLogOut @xUserIn varchar(20) , @xDateTime varchar(20), @MachineID varchar(50) ";

                pSB += " AS BEGIN ";
                pSB += " UPDATE  [PTM_MyBookPlannerLogIns] SET UserOut =  @xUserIn,DateTimeOut = @xDateTime   WHERE UserOut = '-' ";
                pSB += " END ";

                DBFunctions.ExeNonQuery(DBConn, pSB, false);

                CQLog.xAddLine("OK Procedure : xMBForceLogOut  Creation");
                xNodeLog.Nodes.Add("OK Procedure : xMBForceLogOut  Creation");
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Procedure : xMBForceLogOut  Creation");
                xNodeLog.Nodes.Add("Error Procedure : xMBForceLogOut  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Creates xLogInIsAlive, which reports whether a user has an open session on a given
        /// machine. When there is none, it also returns the UserOut of that user's latest row
        /// there.
        /// </summary>
        private static void CreateProc_LogInIsAlive(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE xLogInIsAlive ", false);

                System.Text.StringBuilder pSB = new System.Text.StringBuilder();

                pSB.AppendLine(" CREATE  PROC dbo.xLogInIsAlive  @xUserIn varchar(20),@MachineID varchar(50) ,@xUserIsAlive INT OUTPUT,@xUserOut varchar(20) OUTPUT ");

                pSB.AppendLine(" AS BEGIN ");

                // COUNT over the open rows always yields a number, so @xUserIsAlive is 0 when the
                // user has no open session on that machine, and otherwise the count of such rows.
                pSB.AppendLine(" SELECT @xUserIsAlive = COUNT(UserIn)  FROM [PTM_PlannerLogIns]  WHERE UserIn = @xUserIn AND MachineID = @MachineID AND  UserOut = '-'");

                // When the count is non-zero, @xUserOut is not assigned and keeps whatever the
                // caller passed.
                pSB.AppendLine(" IF @xUserIsAlive = 0 ");
                // TOP 1 keeps the first row of this ordering, the latest DateTimeOut. DateTimeOut
                // is varchar, so it sorts as text, not as a date. With no rows at all, @xUserOut
                // stays NULL.
                pSB.AppendLine(" SELECT TOP 1 @xUserOut = UserOut  FROM [PTM_PlannerLogIns]  WHERE UserIn = @xUserIn AND MachineID = @MachineID ORDER BY DateTimeOut DESC ");

                pSB.AppendLine(" END ");

                DBFunctions.ExeNonQuery(DBConn, pSB.ToString(), false);

                CQLog.xAddLine("OK Procedure : xLogInIsAlive  Creation");
                xNodeLog.Nodes.Add("OK Procedure : xLogInIsAlive  Creation");
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Procedure : xLogInIsAlive  Creation");
                xNodeLog.Nodes.Add("Error Procedure : xLogInIsAlive  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Creates xMBLogInIsAlive, the same open-session check run against PTM_MyBookPlannerLogIns
        /// on the connection passed as MBConn.
        /// </summary>
        private static void CreateProc_MBLogInIsAlive(SqlConnection MBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(MBConn, "DROP PROCEDURE xMBLogInIsAlive ", false);

                System.Text.StringBuilder pSB = new System.Text.StringBuilder();

                pSB.AppendLine(" CREATE  PROC dbo.xMBLogInIsAlive  @xUserIn varchar(20),@MachineID varchar(50) ,@xUserIsAlive INT OUTPUT,@xUserOut varchar(20) OUTPUT ");

                pSB.AppendLine(" AS BEGIN ");

                pSB.AppendLine(" SELECT @xUserIsAlive = COUNT(UserIn)  FROM [PTM_MyBookPlannerLogIns]  WHERE UserIn = @xUserIn AND MachineID = @MachineID AND  UserOut = '-'");

                pSB.AppendLine(" IF @xUserIsAlive = 0 ");
                pSB.AppendLine(" SELECT TOP 1 @xUserOut = UserOut  FROM [PTM_MyBookPlannerLogIns]  WHERE UserIn = @xUserIn AND MachineID = @MachineID ORDER BY DateTimeOut DESC ");

                pSB.AppendLine(" END ");

                DBFunctions.ExeNonQuery(MBConn, pSB.ToString(), false);

                CQLog.xAddLine("OK Procedure : xMBLogInIsAlive  Creation");
                xNodeLog.Nodes.Add("OK Procedure : xMBLogInIsAlive  Creation");
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Procedure : xMBLogInIsAlive  Creation");
                xNodeLog.Nodes.Add("Error Procedure : xMBLogInIsAlive  Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the four session procedures for PTM_PlannerLogIns in order: login, force
        /// logout, logout, is-alive. Each builder logs its own failure, so one failing does not
        /// stop the others, and the order carries no dependency between them.
        /// </summary>
        public static void CreateProc_PlannerLogIns(SqlConnection dbConn, TreeNode xNodeLog)
        {
            try
            {
                CreateProc_LogIn(dbConn, xNodeLog);
                CreateProc_ForceLogOut(dbConn, xNodeLog);
                CreateProc_LogOut(dbConn, xNodeLog);
                CreateProc_LogInIsAlive(dbConn, xNodeLog);
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Procedure Creation");
                xNodeLog.Nodes.Add("Error Procedure Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the four session procedures for PTM_MyBookPlannerLogIns, using the same order
        /// and error handling as CreateProc_PlannerLogIns.
        /// </summary>
        public static void CreateProc_MBPlannerLogIns(SqlConnection MBConn, TreeNode xNodeLog)
        {
            try
            {

                CreateProc_MBLogIn(MBConn, xNodeLog);
                CreateProc_MBForceLogOut(MBConn, xNodeLog);
                CreateProc_MBLogOut(MBConn, xNodeLog);
                CreateProc_MBLogInIsAlive(MBConn, xNodeLog);
            }
            catch (Exception ex)
            {
                CQLog.xAddLine("Error Procedure Creation");
                xNodeLog.Nodes.Add("Error Procedure Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the procedures listed below in sequence, on one connection and one log node.
        /// </summary>
        public static void CreateProc_WebAPI(SqlConnection dbConn, TreeNode xNodeLog)
        {
            try
            {
                // Clearing first means the list holds only names recorded during this run, and
                // each builder appends its own name. If mLstProcNames is null, this throws before
                // any builder runs.
                mLstProcNames.Clear();
                CreateProc_ValidateCH(dbConn, xNodeLog);
                CreateProc_ValidateCH_OverLapStart(dbConn, xNodeLog);
                CreateProc_ValidateCH_OverLapEnd(dbConn, xNodeLog);
                CreateProc_ValidateST_OverLap(dbConn, xNodeLog);
                CreateProc_GetItems(dbConn, xNodeLog);
                CreateProc_GetTrackingPhase(dbConn, xNodeLog);

                CreateProc_GetDPRForms(dbConn, xNodeLog);
                CreateProc_GetDPRForms_Review(dbConn, xNodeLog);
                CreateProc_GetHistoryForUser(dbConn, xNodeLog);
                CreateProc_GetHistoryForUserDPR(dbConn, xNodeLog);
                CreateProc_GetHistoryForUserRT(dbConn, xNodeLog);
                CreateProc_GetHistoryForUserDC(dbConn, xNodeLog);

                CreateProc_GetTrackingForms_Review(dbConn, xNodeLog);
                CreateProc_GetTrackingResourcesByItem(dbConn, xNodeLog);
                CreateProc_AddToSS(dbConn, xNodeLog);
                CreateProc_GetAutoGenNo(dbConn, xNodeLog);
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Creates sp_ValidateChainage, which maps a km/metre chainage to an xKMtr value from
        /// PTM_PrjBaseCH. It returns the exact match when one exists, and otherwise the nearest
        /// stored value.
        /// </summary>
        public static void CreateProc_ValidateCH(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                // The name is recorded before the drop and create, so it stays in the list even if
                // creation then fails.
                mLstProcNames.Add("sp_ValidateChainage");

                System.Text.StringBuilder pSB = new System.Text.StringBuilder();
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  sp_ValidateChainage", false);

                pSB.AppendLine("CREATE PROC [dbo].[sp_ValidateChainage] (@ChFromKm INT, @ChFromMtr INT, @ChToKm INT , @ChToMtr INT)");

                pSB.AppendLine("AS");
                pSB.AppendLine("BEGIN");
                // SET NOCOUNT ON stops row-count messages, so the caller receives just the single
                // xKMtr result set.
                pSB.AppendLine("SET NOCOUNT ON");

                // A To km of 0 or NULL selects the From chainage; any other To km selects the To
                // chainage, and the From values are ignored in that case.
                pSB.AppendLine("IF (@ChToKm = 0 OR @ChToKm IS NULL)");
                pSB.AppendLine("BEGIN");

                // An exact match on both xKM and xMTR returns that row's xKMtr. If several rows
                // match, TOP 1 without ORDER BY returns any one of them.
                pSB.AppendLine("IF((SELECT COUNT(1) FROM[dbo].[PTM_PrjBaseCH] WHERE xKM = @ChFromKm AND xMTR = @ChFromMtr) > 0)");
                pSB.AppendLine("BEGIN");

                pSB.AppendLine("SELECT\tTOP 1 xKMtr");
                pSB.AppendLine("FROM\t[dbo].[PTM_PrjBaseCH]");
                pSB.AppendLine("WHERE xKM = @ChFromKm AND xMTR = @ChFromMtr");

                pSB.AppendLine("END");

                pSB.AppendLine("ELSE");
                pSB.AppendLine("BEGIN");

                pSB.AppendLine("SELECT\tTOP 1 xKMtr");
                pSB.AppendLine("FROM\t[dbo].[PTM_PrjBaseCH]");
                // Both sides become floats: xKMtr has '+' turned into '.', and the input becomes
                // km + '.' + metres padded to three digits. Example: 12 km 5 m gives 12.005, and a
                // stored '12+010' gives 12.010, a distance of 0.005. Metres above 999 keep only
                // their last three digits, so 1234 becomes 12.234. Ties return an arbitrary row,
                // and an empty table returns no row.
                pSB.AppendLine("ORDER BY ABS(CAST(REPLACE(xKMtr, '+', '.') AS float) -CAST(cast(@ChFromKm as varchar) + '.' + RIGHT('000' + cast(@ChFromMtr as varchar), 3) AS float))");

                pSB.AppendLine("END");

                pSB.AppendLine("END");

                pSB.AppendLine("ELSE");
                pSB.AppendLine("BEGIN");

                // This branch repeats the exact-then-nearest search for the To chainage, with the
                // same padding and tie rules as the From branch.
                pSB.AppendLine("IF ((SELECT COUNT(1) FROM[dbo].[PTM_PrjBaseCH] WHERE xKM = @ChToKm AND xMTR = @ChToMtr) > 0)");
                pSB.AppendLine("BEGIN");

                pSB.AppendLine("SELECT\tTOP 1 xKMtr");
                pSB.AppendLine("FROM\t[dbo].[PTM_PrjBaseCH]");
                pSB.AppendLine("WHERE xKM = @ChToKm AND xMTR = @ChToMtr");

                pSB.AppendLine("END");

                pSB.AppendLine("ELSE");
                pSB.AppendLine("BEGIN");

                pSB.AppendLine("SELECT\tTOP 1 xKMtr");
                pSB.AppendLine("FROM\t[dbo].[PTM_PrjBaseCH]");
                pSB.AppendLine("ORDER BY ABS(CAST(REPLACE(xKMtr, '+', '.') AS float) -CAST(cast(@ChToKm as varchar) + '.' + RIGHT('000' + cast(@ChToMtr as varchar), 3) AS float))");

                pSB.AppendLine("END");

                pSB.AppendLine("END");

                pSB.AppendLine("END");

                // Unlike the other builders, ValidateCH writes its OK and Error lines only to the
                // tree node, not to CQLog.
                DBFunctions.ExeNonQuery(DBConn, pSB.ToString(), false);
                xNodeLog.Nodes.Add("OK Procedure : ValidateCH  Creation");

            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation ValidateCH");
                xNodeLog.Nodes.Add(ex.Message);
            }
        }
    }
}
