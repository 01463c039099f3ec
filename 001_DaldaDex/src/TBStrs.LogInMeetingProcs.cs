using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using System.Text;
using CQ_PTM_DLL;

namespace DaldaDex
{
    public partial class TBStrs
    {
        /// <summary>
        /// Installs a stored procedure that finds the highest three-digit document counter under a
        /// nine-character parent ID in PTM_ManDocs. The result is reported both as a child node
        /// under xNodeLog and as a line in CQLog, and the same pattern is used by every creator
        /// below.
        /// </summary>
        public static void CreateFun_GetDocMaxID12(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                // The old procedure is dropped first because CREATE PROC fails when an object of
                // that name already exists, so calling this method again rebuilds the procedure
                // from the text below.
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE xGetDocMaxID12 ", false);
                StringBuilder xSB = new StringBuilder();
                xSB.AppendLine(" CREATE  PROC dbo.xGetDocMaxID12  @xID9 varchar(20),@xxID12 INT OUTPUT ");
                xSB.AppendLine(" AS BEGIN ");
                // SUBSTRING is 1-based, so characters 10 to 12 are the counter after the
                // nine-character prefix. For example, with @xID9 '123456789' and rows
                // '123456789104' and '123456789107', MAX gives 107. A non-digit in those three
                // places makes the CAST raise an error when the procedure runs.
                xSB.AppendLine(" SELECT @xxID12 =  MAX(CAST(SUBSTRING( A.xID12,10,3) AS INT)) FROM [PTM_ManDocs] AS A  WHERE LEFT(xID12,9) = @xID9   ");
                // MAX over no matching rows yields NULL, so this branch turns "no documents yet"
                // into the fixed value 100 and callers always get an integer back.
                xSB.AppendLine(" IF @xxID12 IS NULL ");
                xSB.AppendLine(" SET @xxID12 = 100 ");
                xSB.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);

                // The success lines are written only after both statements return without
                // throwing, so an "OK" entry means the CREATE batch was accepted.
                xNodeLog.Nodes.Add("OK Procedure : xGetDocMaxID12  Creation");
                CQLog.xAddLine("OK Procedure : xGetDocMaxID12  Creation");

            }
            catch (Exception e)
            {
                // Any exception from the drop or the create ends up here. Only the tree node gets
                // e.Message; CQLog gets just the fixed line.
                CQLog.xAddLine("Error Procedure : xGetDocMaxID12  Creation");
                xNodeLog.Nodes.Add("Error Procedure : xGetDocMaxID12  Creation");
                xNodeLog.Nodes.Add(e.Message);
            }
        }
        /// <summary>
        /// Installs a table-valued function with no parameters that lists project phase IDs. It
        /// follows the same drop, create and log sequence as the procedure creators, but drops with
        /// DROP FUNCTION because the object is a function.
        /// </summary>
        public static void CreateFun_DLLstDPRPhase(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {

                // The drop and create must use the same object kind; a DROP PROCEDURE here would
                // not remove an existing function.
                DBFunctions.ExeNonQuery(DBConn, "DROP FUNCTION xDLLstDPRPhase ", false);
                StringBuilder xSB = new StringBuilder();
                xSB.AppendLine(" CREATE FUNCTION xDLLstDPRPhase ( ) ");
                xSB.AppendLine(" RETURNS @xRetTB TABLE (xPhaseID varchar(10)) ");
                xSB.AppendLine(" AS ");
                xSB.AppendLine(" BEGIN ");
                xSB.AppendLine(" INSERT INTO @xRetTB ");
                // Rows are kept only when the first three characters of xID differ from '101'. A
                // NULL xID fails the != test and is left out as well.
                xSB.AppendLine(" SELECT xPhaseID FROM [PTM_PrjPhase] WHERE LEFT(xID,3) != '101'  ");
                xSB.AppendLine(" RETURN ");
                xSB.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);

                xNodeLog.Nodes.Add("OK Function : xDLLstDPRPhase  Creation");
                CQLog.xAddLine("OK Function : xDLLstDPRPhase  Creation");

            }
            catch (Exception e)
            {
                CQLog.xAddLine("Error Function : xDLLstDPRPhase  Creation");
                xNodeLog.Nodes.Add("Error Function : xDLLstDPRPhase  Creation");
                xNodeLog.Nodes.Add(e.Message);
            }
        }
        /// <summary>
        /// Installs ULDocument, which inserts one document row, with its binary content, into
        /// PTM_ManDocs. The procedure makes no IDs of its own, so the caller must supply a complete
        /// xID12.
        /// </summary>
        public static void CreateProc_ULDocument(SqlConnection dbConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(dbConn, "DROP PROCEDURE ULDocument", false);
                StringBuilder xSB = new StringBuilder();
                // All seven values are passed in as parameters and stored unchanged. @xDocData is
                // varbinary(max), so the file bytes go into the row itself.
                xSB.AppendLine("CREATE Proc dbo.ULDocument (@xDocType varchar(20),@xID12 varchar(20),@xFileName varchar(100),@xDocData varbinary(max), @xTimeStamp varchar(20),@xUserName varchar(200),@xRevisionNo varchar(20) ) ");
                xSB.AppendLine(" as Begin ");
                // No existence check is made, so calling ULDocument twice with the same arguments
                // inserts two rows. The counter in characters 10 to 12 of the stored xID12 is what
                // xGetDocMaxID12 later reads back.
                xSB.AppendLine(" Insert into dbo.PTM_ManDocs(xDocType,xID12,xFileName,xDocData, xTimeStamp,xUserName,xRevisionNo) ");
                xSB.AppendLine(" values(@xDocType,@xID12,@xFileName,@xDocData,@xTimeStamp,@xUserName,@xRevisionNo) ");
                xSB.AppendLine(" End");

                DBFunctions.ExeNonQuery(dbConn, xSB.ToString(), false);

                CQLog.xAddLine("OK Procedure : ULDocument  Creation");
                xNodeLog.Nodes.Add("OK Procedure : ULDocument  Creation");

            }
            catch (Exception e)
            {

                xNodeLog.Nodes.Add("Error Procedure : ULDocument  Creation");
                CQLog.xAddLine("Error Procedure : ULDocument  Creation");
                xNodeLog.Nodes.Add(e.Message);
            }
        }

        /// <summary>
        /// Installs GetMeetingMaxID12, which returns the highest three-digit child counter under a
        /// nine-character meeting ID. It reads PTM_MyBookMeeting, whose xID9or12 column holds both
        /// nine- and twelve-character IDs.
        /// </summary>
        public static void CreateFun_GetMeetingMaxID12(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetMeetingMaxID12 ", false);
                StringBuilder xSB = new StringBuilder();
                xSB.AppendLine(" CREATE  PROC dbo.GetMeetingMaxID12  @xID9 varchar(20),@xxID12 INT OUTPUT ");
                xSB.AppendLine(" AS BEGIN ");
                // The LEN = 12 filter leaves out the nine-character parent rows. For those rows
                // SUBSTRING from position 10 is empty and would cast to 0. Example: @xID9
                // 'ABCDEF101' with rows 'ABCDEF101' and 'ABCDEF101103' gives 103.
                xSB.AppendLine(" SELECT @xxID12 =  MAX(CAST(SUBSTRING( xID9or12,10,3) AS INT)) FROM [PTM_MyBookMeeting]   WHERE LEN (xID9or12) = 12 AND  LEFT(xID9or12,9) = @xID9   ");
                xSB.AppendLine(" IF @xxID12 IS NULL ");
                xSB.AppendLine(" SET @xxID12 =  100 ");
                xSB.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);

                xNodeLog.Nodes.Add("OK Procedure : GetMeetingMaxID12  Creation");
                CQLog.xAddLine("OK Procedure : GetMeetingMaxID12  Creation");

            }
            catch (Exception e)
            {
                CQLog.xAddLine("Error Function : GetMeetingMaxID12  Creation");
                xNodeLog.Nodes.Add("Error Function : GetMeetingMaxID12  Creation");
                xNodeLog.Nodes.Add(e.Message);
            }


        }
        /// <summary>
        /// Installs GetMeetingMaxID9, which returns the highest three-digit counter in characters 7
        /// to 9 among IDs that share a six-character prefix. It reads the same mixed-length column
        /// as GetMeetingMaxID12.
        /// </summary>
        public static void CreateFun_GetMeetingMaxID9(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {

                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetMeetingMaxID9 ", false);
                StringBuilder xSB = new StringBuilder();
                xSB.AppendLine(" CREATE  PROC dbo.GetMeetingMaxID9  @xID6 varchar(20),@xxID9 INT OUTPUT ");
                xSB.AppendLine(" AS BEGIN ");
                // There is no length filter here, so twelve-character rows match too. Their
                // characters 7 to 9 are their parent's counter, so MAX still comes out the same. A
                // prefix with no rows returns 100, as in the other counters.
                xSB.AppendLine(" SELECT @xxID9 =  MAX(CAST(SUBSTRING( xID9or12,7,3) AS INT)) FROM [PTM_MyBookMeeting]   WHERE LEFT(xID9or12,6) = @xID6   ");
                xSB.AppendLine(" IF @xxID9 IS NULL ");
                xSB.AppendLine(" SET @xxID9 =  100 ");
                xSB.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);

                xNodeLog.Nodes.Add("OK Procedure : GetMeetingMaxID9  Creation");
                CQLog.xAddLine("OK Procedure : GetMeetingMaxID9  Creation");

            }
            catch (Exception e)
            {
                CQLog.xAddLine("Error Function : GetMeetingMaxID9  Creation");
                xNodeLog.Nodes.Add("Error Function : GetMeetingMaxID9  Creation");
                xNodeLog.Nodes.Add(e.Message);
            }


        }

        public static void CreateFun_GetMeetingAgendaMaxID15(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetMeetingAgendaMaxID15 ", false);
                StringBuilder xSB = new StringBuilder();
                xSB.AppendLine(" CREATE  PROC dbo.GetMeetingAgendaMaxID15  @xID12 varchar(20),@xxID15 INT OUTPUT ");
                xSB.AppendLine(" AS BEGIN ");
                // Example: @xID12 'ABCDEF101103' with agenda rows ending in 101 and 102 returns
                // 102. An agenda ID shorter than 15 characters gives a shorter or empty substring,
                // and the CAST then reads that fragment.
                xSB.AppendLine(" SELECT @xxID15 =  MAX(CAST(SUBSTRING( xID15,13,3) AS INT)) FROM [PTM_MyBookMeetingAgenda]   WHERE LEFT(xID15,12) = @xID12   ");
                xSB.AppendLine(" IF @xxID15 IS NULL ");
                xSB.AppendLine(" SET @xxID15 =  100 ");
                xSB.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);

                xNodeLog.Nodes.Add("OK Procedure : GetMeetingAgendaMaxID15  Creation");
                CQLog.xAddLine("OK Procedure : GetMeetingAgendaMaxID15  Creation");
            }
            catch (Exception e)
            {
                CQLog.xAddLine("Error Procedure : GetMeetingAgendaMaxID15  Creation");
                xNodeLog.Nodes.Add("Error Procedure : GetMeetingAgendaMaxID15  Creation");
                xNodeLog.Nodes.Add(e.Message);
            }

        }
        /// <summary>
        /// Installs GetMeetingMinutesMaxID15, which works like the agenda counter but reads
        /// PTM_MyBookMeetingMinutes. Agenda and minutes therefore keep separate counters even under
        /// the same twelve-character meeting ID.
        /// </summary>
        public static void CreateFun_GetMeetingMinutesMaxID15(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {


                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetMeetingMinutesMaxID15 ", false);
                StringBuilder xSB = new StringBuilder();
                xSB.AppendLine(" CREATE  PROC dbo.GetMeetingMinutesMaxID15  @xID12 varchar(20),@xxID15 INT OUTPUT ");
                xSB.AppendLine(" AS BEGIN ");
                // Returns 100 when no minutes exist under @xID12. Otherwise it returns the largest
                // value found in characters 13 to 15.
                xSB.AppendLine(" SELECT @xxID15 =  MAX(CAST(SUBSTRING( xID15,13,3) AS INT)) FROM [PTM_MyBookMeetingMinutes]   WHERE LEFT(xID15,12) = @xID12   ");
                xSB.AppendLine(" IF @xxID15 IS NULL ");
                xSB.AppendLine(" SET @xxID15 =  100 ");
                xSB.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);

                xNodeLog.Nodes.Add("OK Procedure : GetMeetingMinutesMaxID15  Creation");
                CQLog.xAddLine("OK Procedure : GetMeetingMinutesMaxID15  Creation");

            }
            catch (Exception e)
            {
                CQLog.xAddLine("Error Function : GetMeetingMinutesMaxID15  Creation");
                xNodeLog.Nodes.Add("Error Function : GetMeetingMinutesMaxID15  Creation");
                xNodeLog.Nodes.Add(e.Message);
            }


        }
        public static void CreateFun_GetMeetingSendMailMaxID18(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {


                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetMeetingSendMailMaxID18 ", false);
                StringBuilder xSB = new StringBuilder();
                xSB.AppendLine(" CREATE  PROC dbo.GetMeetingSendMailMaxID18  @xID15 varchar(20),@xxID18 INT OUTPUT ");
                xSB.AppendLine(" AS BEGIN ");
                // Example: @xID15 ending in '104', with sent-mail rows '<that prefix>101' and
                // '<that prefix>105', gives 105. No rows gives 100.
                xSB.AppendLine(" SELECT @xxID18 =  MAX(CAST(SUBSTRING( xID18,16,3) AS INT)) FROM [PTM_MyBookMeetingSentMails]   WHERE LEFT(xID18,15) = @xID15   ");
                xSB.AppendLine(" IF @xxID18 IS NULL ");
                xSB.AppendLine(" SET @xxID18 =  100 ");
                xSB.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);

                CQLog.xAddLine("OK Procedure : GetMeetingSendMailMaxID18  Creation");

                xNodeLog.Nodes.Add("OK Procedure : GetMeetingSendMailMaxID18  Creation");
            }
            catch (Exception e)
            {

                CQLog.xAddLine("Error Function : GetMeetingSendMailMaxID18  Creation");
                xNodeLog.Nodes.Add("Error Function : GetMeetingSendMailMaxID18  Creation");
                xNodeLog.Nodes.Add(e.Message);
            }
        }
        /// <summary>
        /// Installs GetMeetingTasksMaxID15, a fifteen-character counter kept in
        /// PTM_MyBookAssignments under a twelve-character meeting ID. Its counter is separate from
        /// the agenda and minutes counters.
        /// </summary>
        public static void CreateFun_GetMeetingTasksMaxID15(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {


                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE GetMeetingTasksMaxID15 ", false);
                StringBuilder xSB = new StringBuilder();
                xSB.AppendLine(" CREATE  PROC dbo.GetMeetingTasksMaxID15  @xID12 varchar(20),@xxID15 INT OUTPUT ");
                xSB.AppendLine(" AS BEGIN ");
                // Same extraction as the agenda counter: characters 13 to 15 of rows whose first
                // twelve characters equal @xID12.
                xSB.AppendLine(" SELECT @xxID15 =  MAX(CAST(SUBSTRING( xID15,13,3) AS INT)) FROM [PTM_MyBookAssignments]   WHERE LEFT(xID15,12) = @xID12   ");
                xSB.AppendLine(" IF @xxID15 IS NULL ");
                xSB.AppendLine(" SET @xxID15 =  100 ");
                xSB.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);

                CQLog.xAddLine("OK Procedure : GetMeetingTasksMaxID15  Creation");

                xNodeLog.Nodes.Add("OK Procedure : GetMeetingTasksMaxID15  Creation");
            }
            catch (Exception e)
            {

                CQLog.xAddLine("Error Function : GetMeetingTasksMaxID15  Creation");
                xNodeLog.Nodes.Add("Error Function : GetMeetingTasksMaxID15  Creation");
                xNodeLog.Nodes.Add(e.Message);
            }


        }

        /// <summary>
        /// Installs xGetRelDate, which reads one xRelDate value from PTM_MyBookRelDate into an
        /// output parameter. The procedure has no inputs.
        /// </summary>
        public static void CreateProc_CheckRelDate(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE xGetRelDate ", false);
                StringBuilder xSB = new StringBuilder();
                xSB.AppendLine(" CREATE  PROC dbo.xGetRelDate  @xRelDate varchar(20) OUTPUT ");
                xSB.AppendLine(" AS BEGIN ");
                // Only rows whose xEndTimestamp string equals '99991231' qualify. If none match,
                // the output parameter is not assigned. If several match, a SELECT assignment
                // keeps the value from whichever row is read last, so the result is not fixed.
                xSB.AppendLine(" SELECT @xRelDate = A.xRelDate FROM [PTM_MyBookRelDate] AS A WHERE  A.xEndTimestamp = '99991231' ");
                xSB.AppendLine(" END ");
                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);
                CQLog.xAddLine("OK Procedure : xGetRelDate  Creation");

                xNodeLog.Nodes.Add("OK Procedure : xGetRelDate  Creation");
            }
            catch (Exception e)
            {

                CQLog.xAddLine("Error Procedure : xGetRelDate  Creation");
                xNodeLog.Nodes.Add("Error Procedure : xGetRelDate  Creation");
                xNodeLog.Nodes.Add(e.Message);
            }

        }


        /// <summary>
        /// Installs xLogOut, which closes the open login rows for one user on one machine in
        /// PTM_PlannerLogIns.
        /// </summary>
        private static void CreateProc_LogOut(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  xLogOut ", false);
                String xProc = " CREATE  PROC dbo.xLogOut @xUserIn varchar(20) , @xDateTime varchar(20), @MachineID varchar(50) ";
                xProc += " AS BEGIN ";
                // An open session is a row whose UserOut is '-', the marker that xLogIN inserts.
                // Closing writes the user's own name into UserOut. Because the update matches on
                // user, machine and '-', it can close more than one row, and it changes nothing if
                // no open row exists.
                xProc += " UPDATE  [PTM_PlannerLogIns] SET UserOut =  @xUserIn,DateTimeOut = @xDateTime   WHERE UserIn = @xUserIn  AND MachineID = @MachineID AND UserOut = '-' ";
                xProc += " END ";
                DBFunctions.ExeNonQuery(DBConn, xProc, false);
                CQLog.xAddLine("OK Procedure : xLogOut  Creation");
                xNodeLog.Nodes.Add("OK Procedure : xLogOut  Creation");

            }
            catch (Exception e)
            {

                CQLog.xAddLine("Error Procedure : xLogOut  Creation");
                xNodeLog.Nodes.Add("Error Procedure : xLogOut  Creation");
                xNodeLog.Nodes.Add(e.Message);
            }
        }

        /// <summary>
        /// Installs xMBLogOut with the same closing logic as xLogOut, aimed at
        /// PTM_MyBookPlannerLogIns. It is run over the connection passed to
        /// CreateProc_MBPlannerLogIns.
        /// </summary>
        private static void CreateProc_MBLogOut(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE  xMBLogOut ", false);
                String xProc = " CREATE  PROC dbo.xMBLogOut @xUserIn varchar(20) , @xDateTime varchar(20), @MachineID varchar(50) ";
                xProc += " AS BEGIN ";
                // Closes every open row for this user and machine. The '-' marker matches the one
                // inserted by the login procedure created in CreateProc_MBLogIn.
                xProc += " UPDATE  [PTM_MyBookPlannerLogIns] SET UserOut =  @xUserIn,DateTimeOut = @xDateTime   WHERE UserIn = @xUserIn  AND MachineID = @MachineID AND UserOut = '-' ";
                xProc += " END ";
                DBFunctions.ExeNonQuery(DBConn, xProc, false);
                CQLog.xAddLine("OK Procedure : xMBLogOut  Creation");
                xNodeLog.Nodes.Add("OK Procedure : xMBLogOut  Creation");

            }
            catch (Exception e)
            {

                CQLog.xAddLine("Error Procedure : xMBLogOut  Creation");
                xNodeLog.Nodes.Add("Error Procedure : xMBLogOut  Creation");
                xNodeLog.Nodes.Add(e.Message);
            }
        }

        private static void CreateProc_LogIn(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE xLogIN ", false);
                String xProc = " CREATE PROC dbo.xLogIN @xUserIn varchar(20) , @xDateTime varchar(20),@MachineID varchar(50), @xCurUserIfAny varchar(20) OUT ";
                xProc += " AS BEGIN ";
                // This check does not filter by user or machine, so an open row belonging to
                // anyone blocks the insert. The caller can read the output to see whose session is
                // open. With several open rows, the last one read supplies the name.
                xProc += " SELECT @xCurUserIfAny = UserIn  FROM [PTM_PlannerLogIns]  WHERE UserOut = '-'";
                // When the output is still NULL, no open row was found, so a row is inserted with
                // '-' in UserOut and DateTimeOut. That marks it open for the logout and alive
                // procedures.
                xProc += " IF @xCurUserIfAny IS NULL  ";
                xProc += " INSERT INTO [PTM_PlannerLogIns](UserIn, DateTimeIn, UserOut, DateTimeOut,MachineID) ";
                xProc += " VALUES(@xUserIn, @xDateTime, '-', '-',@MachineID) ";
                xProc += " END ";
                DBFunctions.ExeNonQuery(DBConn, xProc, false);
                CQLog.xAddLine("OK Procedure : xLogIN  Creation");

                xNodeLog.Nodes.Add("OK Procedure : xLogIN  Creation");
            }
            catch (Exception e)
            {

                CQLog.xAddLine("Error Procedure : xLogIN  Creation");

                xNodeLog.Nodes.Add("Error Procedure : xLogIN  Creation");
                xNodeLog.Nodes.Add(e.Message);
            }
        }

        /// <summary>
        /// Drops and creates a procedure named xLogIN on the connection it receives. The body reads
        /// and writes PTM_MyBookPlannerLogIns, while the log lines use the name xMBLogIN.
        /// </summary>
        private static void CreateProc_MBLogIn(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE xLogIN ", false);
                String xProc = " CREATE PROC dbo.xLogIN @xUserIn varchar(20) , @xDateTime varchar(20),@MachineID varchar(50), @xCurUserIfAny varchar(20) OUT ";
                xProc += " AS BEGIN ";
                // This is the same single-open-session check as xLogIN, against the MyBook login
                // table. Any row whose UserOut is '-' stops the insert.
                xProc += " SELECT @xCurUserIfAny = UserIn  FROM [PTM_MyBookPlannerLogIns]  WHERE UserOut = '-'";
                xProc += " IF @xCurUserIfAny IS NULL  ";
                xProc += " INSERT INTO [PTM_MyBookPlannerLogIns](UserIn, DateTimeIn, UserOut, DateTimeOut,MachineID) ";
                xProc += " VALUES(@xUserIn, @xDateTime, '-', '-',@MachineID) ";
                xProc += " END ";
                DBFunctions.ExeNonQuery(DBConn, xProc, false);
                CQLog.xAddLine("OK Procedure : xMBLogIN  Creation");

                xNodeLog.Nodes.Add("OK Procedure : xMBLogIN  Creation");
            }
            catch (Exception e)
            {

                CQLog.xAddLine("Error Procedure : xMBLogIN  Creation");

                xNodeLog.Nodes.Add("Error Procedure : xMBLogIN  Creation");
                xNodeLog.Nodes.Add(e.Message);
            }
        }
        /// <summary>
        /// Installs xForceLogOut, which closes every open session in PTM_PlannerLogIns at once,
        /// whatever user or machine owns it.
        /// </summary>
        private static void CreateProc_ForceLogOut(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE xForceLogOut ", false);
                String xProc = " CREATE PROC dbo.xForceLogOut @xUserIn varchar(20) , @xDateTime varchar(20), @MachineID varchar(50) ";
                xProc += " AS BEGIN ";
                // UserOut receives the caller's @xUserIn, not the session owner's name. A closed
                // row whose UserOut differs from its UserIn therefore shows that someone else
                // ended it, which xLogInIsAlive can report.
                xProc += " UPDATE  [PTM_PlannerLogIns] SET UserOut =  @xUserIn,DateTimeOut = @xDateTime   WHERE UserOut = '-' ";
                xProc += " END ";
                DBFunctions.ExeNonQuery(DBConn, xProc, false);
                CQLog.xAddLine("OK Procedure : xForceLogOut  Creation");
                xNodeLog.Nodes.Add("OK Procedure : xForceLogOut  Creation");

            }
            catch (Exception e)
            {
                CQLog.xAddLine("Error Procedure : xForceLogOut  Creation");
                xNodeLog.Nodes.Add("Error Procedure : xForceLogOut  Creation");
                xNodeLog.Nodes.Add(e.Message);
            }
        }

        /// <summary>
        /// Installs xMBForceLogOut, the MyBook counterpart of xForceLogOut. It closes every open
        /// row in PTM_MyBookPlannerLogIns.
        /// </summary>
        private static void CreateProc_MBForceLogOut(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE xMBForceLogOut ", false);
                String xProc = " CREATE PROC dbo.xMBForceLogOut @xUserIn varchar(20) , @xDateTime varchar(20), @MachineID varchar(50) ";
                xProc += " AS BEGIN ";
                // Every row still holding '-' is stamped with the caller's name and time, so
                // afterwards the login check in the MyBook xLogIN finds no open session.
                xProc += " UPDATE  [PTM_MyBookPlannerLogIns] SET UserOut =  @xUserIn,DateTimeOut = @xDateTime   WHERE UserOut = '-' ";
                xProc += " END ";
                DBFunctions.ExeNonQuery(DBConn, xProc, false);
                CQLog.xAddLine("OK Procedure : xMBForceLogOut  Creation");
                xNodeLog.Nodes.Add("OK Procedure : xMBForceLogOut  Creation");

            }
            catch (Exception e)
            {
                CQLog.xAddLine("Error Procedure : xMBForceLogOut  Creation");
                xNodeLog.Nodes.Add("Error Procedure : xMBForceLogOut  Creation");
                xNodeLog.Nodes.Add(e.Message);
            }
        }

        /// <summary>
        /// Installs xLogInIsAlive. It reports whether a user still has an open session on a machine
        /// and, if not, who closed the most recent one.
        /// </summary>
        private static void CreateProc_LogInIsAlive(SqlConnection DBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(DBConn, "DROP PROCEDURE xLogInIsAlive ", false);
                StringBuilder xSB = new StringBuilder();
                xSB.AppendLine(" CREATE  PROC dbo.xLogInIsAlive  @xUserIn varchar(20),@MachineID varchar(50) ,@xUserIsAlive INT OUTPUT,@xUserOut varchar(20) OUTPUT ");
                xSB.AppendLine(" AS BEGIN ");
                // COUNT returns 0 rather than NULL when nothing matches, so @xUserIsAlive always
                // gets a value: 0 for no open session, 1 or more otherwise.
                xSB.AppendLine(" SELECT @xUserIsAlive = COUNT(UserIn)  FROM [PTM_PlannerLogIns]  WHERE UserIn = @xUserIn AND MachineID = @MachineID AND  UserOut = '-'");
                xSB.AppendLine(" IF @xUserIsAlive = 0 ");
                // This branch runs only when no session is open. The newest row by DateTimeOut,
                // compared as a varchar string, supplies @xUserOut. Equal to the user means a
                // normal logout; another name means a forced one. With no rows at all, @xUserOut
                // is left unassigned.
                xSB.AppendLine(" SELECT TOP 1 @xUserOut = UserOut  FROM [PTM_PlannerLogIns]  WHERE UserIn = @xUserIn AND MachineID = @MachineID ORDER BY DateTimeOut DESC ");
                xSB.AppendLine(" END ");

                DBFunctions.ExeNonQuery(DBConn, xSB.ToString(), false);
                CQLog.xAddLine("OK Procedure : xLogInIsAlive  Creation");

                xNodeLog.Nodes.Add("OK Procedure : xLogInIsAlive  Creation");
            }
            catch (Exception e)
            {
                CQLog.xAddLine("Error Procedure : xLogInIsAlive  Creation");
                xNodeLog.Nodes.Add("Error Procedure : xLogInIsAlive  Creation");
                xNodeLog.Nodes.Add(e.Message);
            }
        }
        /// <summary>
        /// Installs xMBLogInIsAlive, the alive check against PTM_MyBookPlannerLogIns, using the
        /// connection passed in as MBConn.
        /// </summary>
        private static void CreateProc_MBLogInIsAlive(SqlConnection MBConn, TreeNode xNodeLog)
        {
            try
            {
                DBFunctions.ExeNonQuery(MBConn, "DROP PROCEDURE xMBLogInIsAlive ", false);
                StringBuilder xSB = new StringBuilder();
                xSB.AppendLine(" CREATE  PROC dbo.xMBLogInIsAlive  @xUserIn varchar(20),@MachineID varchar(50) ,@xUserIsAlive INT OUTPUT,@xUserOut varchar(20) OUTPUT ");
                xSB.AppendLine(" AS BEGIN ");
                // Same two-step result as xLogInIsAlive: first a count of open rows for this user
                // and machine, then the closer's name from the latest closed row when the count is
                // 0.
                xSB.AppendLine(" SELECT @xUserIsAlive = COUNT(UserIn)  FROM [PTM_MyBookPlannerLogIns]  WHERE UserIn = @xUserIn AND MachineID = @MachineID AND  UserOut = '-'");
                xSB.AppendLine(" IF @xUserIsAlive = 0 ");
                xSB.AppendLine(" SELECT TOP 1 @xUserOut = UserOut  FROM [PTM_MyBookPlannerLogIns]  WHERE UserIn = @xUserIn AND MachineID = @MachineID ORDER BY DateTimeOut DESC ");
                xSB.AppendLine(" END ");

                DBFunctions.ExeNonQuery(MBConn, xSB.ToString(), false);
                CQLog.xAddLine("OK Procedure : xMBLogInIsAlive  Creation");
                xNodeLog.Nodes.Add("OK Procedure : xMBLogInIsAlive  Creation");
            }
            catch (Exception e)
            {
                CQLog.xAddLine("Error Procedure : xMBLogInIsAlive  Creation");
                xNodeLog.Nodes.Add("Error Procedure : xMBLogInIsAlive  Creation");
                xNodeLog.Nodes.Add(e.Message);
            }
        }
        /// <summary>
        /// Installs the four login procedures for PTM_PlannerLogIns on one connection.
        /// </summary>
        public static void CreateProc_PlannerLogIns(SqlConnection dbConn, TreeNode xNodeLog)
        {
            try
            {
                // Each creator catches and logs its own exceptions, so one failing object does not
                // stop the ones after it. The outer catch here only sees errors thrown outside
                // those inner handlers.
                CreateProc_LogIn(dbConn, xNodeLog);
                CreateProc_ForceLogOut(dbConn, xNodeLog);
                CreateProc_LogOut(dbConn, xNodeLog);
                CreateProc_LogInIsAlive(dbConn, xNodeLog);
            }
            catch (Exception e)
            {
                CQLog.xAddLine("Error Procedure Creation");
                xNodeLog.Nodes.Add("Error Procedure Creation");
                xNodeLog.Nodes.Add(e.Message);

            }
        }
        /// <summary>
        /// Installs the four MyBook login procedures on the given connection, in the same order and
        /// with the same error handling as CreateProc_PlannerLogIns.
        /// </summary>
        public static void CreateProc_MBPlannerLogIns(SqlConnection MBConn, TreeNode xNodeLog)
        {
            try
            {
                // Because each helper handles its own failure, the tree can show a mix of OK and
                // Error lines from one call.
                CreateProc_MBLogIn(MBConn, xNodeLog);
                CreateProc_MBForceLogOut(MBConn, xNodeLog);
                CreateProc_MBLogOut(MBConn, xNodeLog);
                CreateProc_MBLogInIsAlive(MBConn, xNodeLog);
            }
            catch (Exception e)
            {
                CQLog.xAddLine("Error Procedure Creation");
                xNodeLog.Nodes.Add("Error Procedure Creation");
                xNodeLog.Nodes.Add(e.Message);

            }
        }

        /// <summary>
        /// Runs a fixed list of further creators on one connection. A failure escaping any of them
        /// is added to the tree here, with no CQLog line.
        /// </summary>
        public static void CreateProc_WebAPI(SqlConnection dbConn, TreeNode xNodeLog)
        {
            try
            {
                // mLstProcNames is emptied before any creator runs, so this batch starts from an
                // empty list.
                mLstProcNames.Clear();
                
                // The creators run in the order listed. An exception that escapes one of them
                // jumps to the catch below and skips every creator after it.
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
            catch (Exception e)
            {
                xNodeLog.Nodes.Add("Error Procedure Creation");
                xNodeLog.Nodes.Add(e.Message);

            }
        }
    }
}
