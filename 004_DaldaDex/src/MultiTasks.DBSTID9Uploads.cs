/*
 * Rewrites planning and progress-report rows for a phase. Each wrapper first calls the DBDel_
 * method that shares its suffix, then bulk-inserts the new tasks. Plan wrappers upload through
 * DBULActual_Plan. It inserts tasks into dbo.PTM_PrjTaskPlanning in multi-row batches of 100, then
 * calls DBUL_Links to replace the phase's rows in dbo.PTM_PrjLinkTask inside one transaction. DPR
 * wrappers upload through DBULActual_DPR instead. AddParam numbers parameters per command, and
 * ExeParamCommand opens a connection only when it is closed, so the same helpers work inside an
 * open transaction and on a closed connection. The upload runs only when the delete step returns
 * true, and every wrapper reports failure as false rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using static CQBClasses.CQE;
using CQSQL = CQBClasses.ModCQSQL;
using CQ = CQBClasses.ModuleCQ;
using CQBClasses;
using CQDTL15T;
using CQK;
using CQCustControl;

namespace DaldaDex
{
	public partial class MultiTasks
	{
		private static string AddParam(SqlCommand cmd, object value)
		{
			string name = "@p" + cmd.Parameters.Count.ToString();
			cmd.Parameters.AddWithValue(name, Convert.ToString(value));
			return name;
		}

		/// <summary>
		/// Leaves the connection as it found it: it opens, and later closes, only a connection that
		/// was closed on entry. This matters inside DBUL_Links, where the connection is already
		/// open with a live transaction. Closing it there would end the transaction before Commit
		/// is reached.
		/// </summary>
		private static void ExeParamCommand(SqlCommand cmd)
		{
			bool opened = cmd.Connection.State != ConnectionState.Open;
			if (opened) cmd.Connection.Open();
			try
			{
				cmd.ExecuteNonQuery();
			}
			finally
			{
				if (opened) cmd.Connection.Close();
			}
		}

		/// <summary>
		/// Replaces every link row of the phase with the parents of the given tasks, all in one
		/// transaction. It deletes the phase's rows, then sends multi-row INSERTs of up to 100 rows
		/// each. Each parent LinkTask's TaskID is overwritten with its owning task's xID, so the
		/// caller's objects change as a side effect. An empty task list still commits the delete,
		/// which leaves the phase with no link rows.
		/// </summary>
		private static void DBUL_Links(SqlConnection DBConn, string xPhaseID, List<CQBClasses.Task> LstPhTasks)
		{
			bool opened = DBConn.State != ConnectionState.Open;
			SqlTransaction tran = null;
			try
			{
				if (opened) DBConn.Open();
				tran = DBConn.BeginTransaction();
				using (SqlCommand delCmd = new SqlCommand())
				{
					delCmd.Connection = DBConn;
					delCmd.Transaction = tran;
					delCmd.CommandText = "DELETE FROM dbo.PTM_PrjLinkTask Where PhaseID =" + AddParam(delCmd, xPhaseID);
					ExeParamCommand(delCmd);
				}
				if (LstPhTasks.Count == 0) { tran.Commit(); return; }
				// Flattens all parents into one list so rows can be batched by position, whichever
				// task they came from.
				List<CQBClasses.LinkTask> lstLinkTasks = new List<CQBClasses.LinkTask>();
				foreach (CQBClasses.Task task1 in LstPhTasks)
				{
					foreach (CQBClasses.LinkTask xParent in task1.xParents)
						xParent.TaskID = task1.xID;
					lstLinkTasks.AddRange((IEnumerable<CQBClasses.LinkTask>)task1.xParents);
				}
				// index is the absolute position in lstLinkTasks and num1 is the batch number; the
				// loop condition below reads index after each pass.
				int index = 0;
				int num1 = 0;
				// A single fourteen-digit timestamp, from year down to second, is written
				// unchanged into xTimeStamp of every row in this call, so all batches carry the
				// same value.
				string str1 = DateTime.Now.ToString("yyyyMMddHHmmss");
				// Each pass fills one command with up to 100 rows, taken from positions num1*100
				// to num1*100+99. With 250 links, pass 0 writes 0–99 and leaves index at 99. Pass
				// 1 writes 100–199. Pass 2 writes 200–249 and leaves index at 299, which ends the
				// loop. With exactly 100 links a second pass runs, finds no rows and leaves flag
				// false, so no empty INSERT is sent.
				do
				{
					bool flag = false;
					StringBuilder stringBuilder = new StringBuilder();
					using (SqlCommand cmd = new SqlCommand())
					{
						cmd.Connection = DBConn;
						// Every batch must join the transaction, because SqlClient rejects a
						// command without it on a connection that has a pending local transaction.
						cmd.Transaction = tran;
						for (int index1 = 0; index1 < 100; ++index1)
						{
							index = num1 * 100 + index1;
							if (index < lstLinkTasks.Count)
							{
								CQBClasses.LinkTask linkTask = lstLinkTasks[index];
								// Seven values per row go through AddParam: phase, task, parent
								// task, link style, both required dates and the current user. A
								// full batch therefore binds 700 parameters, below SQL Server's
								// limit of 2100 per request. The other fields are written into the
								// text directly. xID and the delay and flag fields sit inside
								// quotes, while the two working-day numbers are unquoted, so their
								// ToString output has to be a valid SQL literal.
								stringBuilder.Append(",(" + AddParam(cmd, xPhaseID) + "," + AddParam(cmd, linkTask.TaskID) + ",'" + linkTask.xID.ToString() + "'," + AddParam(cmd, linkTask.xParentTaskID) + "," + AddParam(cmd, linkTask.xLinkStyle) + ",'" + linkTask.xDelayDays.ToString() + "','" + linkTask.xPerDelayDays.ToString() + "'," + AddParam(cmd, linkTask.xReqdStartDate) + "," + AddParam(cmd, linkTask.xReqdEndDate) + ",'" + linkTask.xReady.ToString() + "','" + linkTask.xLayerLinkCH.ToString() + "','" + linkTask.ExtLink.ToString() + "','" + linkTask.ParentType.ToString() + "'," + linkTask.xReqdStartWDNo.ToString() + "," + linkTask.xReqdEndWDNo.ToString() + "," + AddParam(cmd, CQBClasses.GVar.ConnString.UserID) + ",'" + str1 + "')");
								flag = true;
							}
						}
						++num1;
						if (flag)
						{
							// Substring(1) drops the comma that each row fragment starts with, so
							// the VALUES list begins at the first row.
							string str2 = "INSERT INTO dbo.PTM_PrjLinkTask (PhaseID, TaskID, xID,xParentTaskID,xLinkStyle,xDelayDays,xPerDelayDays,xReqdStartDate,xReqdEndDate,xReady,xLayerLinkCH,ExtLink,ParentType,xReqdStartWDNo,xReqdEndWDNo,xUserId,xTimeStamp) \r\n                          VALUES" + stringBuilder.ToString().Substring(1);
							cmd.CommandText = str2;
							ExeParamCommand(cmd);
						}
					}
				}
				while (index < lstLinkTasks.Count);
				// Commit is reached only after the delete and every batch have succeeded.
				tran.Commit();
			}
			catch
			{
				// The exception is rethrown unchanged; DBULActual_Plan turns it into a message and
				// a false result.
				throw;
			}
			finally
			{
				// Disposing an uncommitted transaction rolls it back. A failure anywhere above
				// therefore undoes the delete and any batches already sent, and leaves the phase's
				// links as they were.
				if (tran != null) tran.Dispose();
				if (opened) DBConn.Close();
			}
		}

		/// <summary>
		/// Inserts the tasks into dbo.PTM_PrjTaskPlanning in batches of 100, then rebuilds the
		/// phase's links from the same list through DBUL_Links. Unlike DBUL_Links, the task inserts
		/// run without a transaction. If a later batch fails, the batches sent before it stay in
		/// the table while this method shows the error and returns false. DBUL_Links deletes all
		/// links of xPhaseID before inserting, so afterwards the phase holds only the links of the
		/// tasks passed here. An empty list inserts no tasks and clears the phase's links.
		/// </summary>
		private static bool DBULActual_Plan(SqlConnection DBConn, string xPhaseID, List<CQBClasses.Task> xLstNew)
		{
			try
			{
				int index1 = 0;
				int num1 = 0;
				string str1 = DateTime.Now.ToString("yyyyMMddHHmmss");
				// Batching follows the same index scheme as DBUL_Links. Pass num1 covers positions
				// num1*100 to num1*100+99, and the loop ends once the last index tried reaches the
				// list's count.
				do
				{
					bool flag = false;
					StringBuilder stringBuilder = new StringBuilder();
					using (SqlCommand cmd = new SqlCommand())
					{
						cmd.Connection = DBConn;
						for (int index2 = 0; index2 < 100; ++index2)
						{
							index1 = num1 * 100 + index2;
							if (index1 < xLstNew.Count)
							{
								CQBClasses.Task task = xLstNew[index1];
								// Eighteen values per row are bound through AddParam: xPhaseID,
								// xWFID9, xItemID, both KMtr values, xCompositionName, xSTId,
								// xUserId, xRemark and V1 to V9. A 100-row batch thus uses @p0 to
								// @p1799. Under the limit of 2100 parameters, a batch of this
								// shape can hold at most 116 rows. xID, the plan and actual dates
								// and the numeric fields go into the text unquoted, and the flag
								// fields are quoted, so their ToString output must already read as
								// SQL.
								stringBuilder.Append(",(" + task.xID + "," + AddParam(cmd, task.xPhaseID) + "," + AddParam(cmd, task.xWFID9) + "," + AddParam(cmd, task.xItemID) + "," + task.xDateFrom + "," + task.xDateTo + "," + task.xRDFrom.ToString() + "," + task.xRDTo.ToString() + "," + AddParam(cmd, task.xKMtrFrom) + "," + AddParam(cmd, task.xKMtrTo) + "," + task.xQuantity.ToString() + "," + AddParam(cmd, task.xCompositionName) + "," + task.xDir.ToString() + "," + task.xSeqNo.ToString() + "," + task.xRateOfExec.ToString() + "," + AddParam(cmd, task.xSTId) + "," + task.xL.ToString() + "," + task.xW.ToString() + "," + task.xD.ToString() + "," + task.xNo.ToString() + ",'" + task.xActive.ToString() + "','" + task.xTReady.ToString() + "'," + task.xADateFrom.ToString() + "," + task.xADateTo.ToString() + "," + task.xAQuantity.ToString() + "," + task.xALength.ToString() + "," + task.xFixedDuration.ToString() + ",'" + task.xIsComplete.ToString() + "','" + task.xHasStarted.ToString() + "'," + AddParam(cmd, task.xUserId) + "," + AddParam(cmd, task.xRemark) + "," + AddParam(cmd, task.V1) + "," + AddParam(cmd, task.V2) + "," + AddParam(cmd, task.V3) + "," + AddParam(cmd, task.V4) + "," + AddParam(cmd, task.V5) + "," + AddParam(cmd, task.V6) + "," + AddParam(cmd, task.V7) + "," + AddParam(cmd, task.V8) + "," + AddParam(cmd, task.V9) + "," + task.xWDFrom.ToString() + "," + task.xWDTo.ToString() + ",'" + task.xMajor.ToString() + "','" + str1 + "' )");
								flag = true;
							}
						}
						++num1;
						if (flag)
						{
							string str2 = "INSERT INTO dbo.PTM_PrjTaskPlanning (xID, xPhaseID, xWFID9,xItemID,xDateFrom,xDateTo,xRDFrom,xRDTo,xKMtrFrom,xKMtrTo,xQuantity,xCompositionName,xDir,xSeqNo,xRateOfExec,xSTId,xL,xW,xD,xNo,xActive,xTReady,xADateFrom,xADateTo,xAQuantity,xALength,xFixedDuration,\r\n                   xIsComplete,xHasStarted,xUserId,xRemark,V1,V2,V3,V4,V5,V6,V7,V8,V9,xWDFrom,xWDTo,xMajor,xTimeStamp) VALUES" + stringBuilder.ToString().Substring(1);
							cmd.CommandText = str2;
							// When the caller passed DBConn closed, ExeParamCommand opens and
							// closes it around each batch separately.
							ExeParamCommand(cmd);
						}
					}
				}
				while (index1 < xLstNew.Count);
				// Links are written only after all task rows are in. DBUL_Links copies each task's
				// xID into its parents' TaskID, so those ids must be final by now.
				DBUL_Links(DBConn, xPhaseID, xLstNew);
				return true;
			}
			catch (Exception ex)
			{
				// Every failure, including one rethrown from DBUL_Links, is shown to the user here
				// and reported as false, so the wrappers below never see it.
				MessageBox.Show(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Replaces one task. The DBDel_ call receives the task's xID, and the task is uploaded as
		/// a one-element list. DBULActual_Plan rebuilds the phase's links from that list alone, so
		/// on this path the phase keeps only xNew's parent links.
		/// </summary>
		private static bool DBUL_Plan_STID9_Single(SqlConnection DBConn, string xPhaseID, CQBClasses.Task xNew, string xSTID9)
		{
			try
			{
				// The && short-circuits: a false from the DBDel_ step skips the upload and becomes
				// the result.
				return DBDel_Plan_STID9_Single(DBConn, xPhaseID, xNew.xID, xSTID9) && DBULActual_Plan(DBConn, xPhaseID, new List<CQBClasses.Task>()
		  {
			xNew
		  });
			}
			catch
			{
				// DBULActual_Plan handles its own errors, so what lands here comes from the DBDel_
				// step or from a null xNew. It is discarded and reported only as false.
				return false;
			}
		}

		/// <summary>
		/// The suffixes follow the parameters. SI and MI take one item id or a list of them, SWF
		/// and MWF take one WFID36 value or a list, and AllI and AllWF pass no item or no workflow
		/// to the delete step. xLstNew is inserted as given and is not checked against that scope
		/// here.
		/// </summary>
		private static bool DBUL_Plan_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID69, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew, string xSTID9)
		{
			try
			{
				return DBDel_Plan_STID9_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36, xSTID9) && DBULActual_Plan(DBConn, xPhaseID, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_Plan_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId69, string xWFID36, List<CQBClasses.Task> xLstNew, string xSTID9)
		{
			try
			{
				return DBDel_Plan_STID9_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36, xSTID9) && DBULActual_Plan(DBConn, xPhaseID, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_Plan_STID9_SI_AllWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xItemId69,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_Plan_STID9_SI_AllWF(DBConn, xPhaseID, xItemId69, xSTID9) && DBULActual_Plan(DBConn, xPhaseID, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_Plan_STID9_MI_MWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<string> xLstItemId69,
		  List<string> xLstWFID36,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_Plan_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID9) && DBULActual_Plan(DBConn, xPhaseID, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_Plan_STID9_MI_SWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<string> xLstItemId69,
		  string xWFID36,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_Plan_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID9) && DBULActual_Plan(DBConn, xPhaseID, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_Plan_STID9_MI_AllWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<string> xLstItemId69,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_Plan_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xSTID9) && DBULActual_Plan(DBConn, xPhaseID, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_Plan_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID36, List<CQBClasses.Task> xLstNew, string xSTID9)
		{
			try
			{
				return DBDel_Plan_STID9_AllI_SWF(DBConn, xPhaseID, xWFID36, xSTID9) && DBULActual_Plan(DBConn, xPhaseID, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_Plan_STID9_AllI_MWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<string> xLstWFID36,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_Plan_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID9) && DBULActual_Plan(DBConn, xPhaseID, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_Plan_STID9_AllI_AllWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_Plan_STID9_AllI_AllWF(DBConn, xPhaseID, xSTID9) && DBULActual_Plan(DBConn, xPhaseID, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// The phase-wide variant gives the delete step only xPhaseID and xSTID9, then uploads the
		/// whole list.
		/// </summary>
		private static bool DBUL_Plan_STID9_Phase(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_Plan_STID9_Phase(DBConn, xPhaseID, xSTID9) && DBULActual_Plan(DBConn, xPhaseID, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// DPR wrappers follow the same delete-then-upload order but upload through DBULActual_DPR.
		/// That method receives only the connection and the tasks, so xPhaseID is passed to the
		/// delete step alone.
		/// </summary>
		private static bool DBUL_DPR_STID9_Single(SqlConnection DBConn, string xPhaseID, CQBClasses.Task xNew, string xSTID9)
		{
			try
			{
				return DBDel_DPR_STID9_Single(DBConn, xPhaseID, xNew.xID, xSTID9) && DBULActual_DPR(DBConn, new List<CQBClasses.Task>()
		  {
			xNew
		  });
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_STID9_SI_SWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xItemId9,
		  string xWFID36,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_STID9_SI_MWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xItemId9,
		  List<string> xLstWFID36,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_STID9_SI_AllWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xItemId9,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// The item list is forwarded to the DBDel_ method as given; an empty list is not treated
		/// specially here.
		/// </summary>
		private static bool DBUL_DPR_STID9_MI_SWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<string> xLstItemId69,
		  string xWFID36,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_STID9_MI_MWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<string> xLstItemId69,
		  List<string> xLstWFID36,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_STID9_MI_AllWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<string> xLstItemId69,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_STID9_AllI_SWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xWFID3,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_STID9_AllI_SWF(DBConn, xPhaseID, xWFID3, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_STID9_AllI_MWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<string> xLstWFID36,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_STID9_AllI_AllWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_STID9_AllI_AllWF(DBConn, xPhaseID, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_STID9_Phase(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_STID9_Phase(DBConn, xPhaseID, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Day variants add xDate, which is passed only to the delete step. The tasks in xLstNew
		/// are uploaded without being filtered by that date.
		/// </summary>
		private static bool DBUL_DPR_Day_STID9_SI_SWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xItemId9,
		  string xWFID36,
		  string xDate,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Day_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xDate, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_Day_STID9_SI_MWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xItemId9,
		  List<string> xLstWFID36,
		  string xDate,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Day_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_Day_STID9_SI_AllWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xItemId9,
		  string xDate,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Day_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xDate, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_Day_STID9_MI_SWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<string> xLstItemId69,
		  string xWFID36,
		  string xDate,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Day_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xDate, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_Day_STID9_MI_MWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<string> xLstItemId69,
		  List<string> xLstWFID36,
		  string xDate,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Day_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xDate, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_Day_STID9_MI_AllWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<string> xLstItemId69,
		  string xDate,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Day_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xDate, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_Day_STID9_AllI_SWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xWFID3,
		  string xDate,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Day_STID9_AllI_SWF(DBConn, xPhaseID, xWFID3, xDate, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_Day_STID9_AllI_MWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<string> xLstWFID36,
		  string xDate,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Day_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_Day_STID9_AllI_AllWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xDate,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Day_STID9_AllI_AllWF(DBConn, xPhaseID, xDate, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_Day_STID9_Phase(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xDate,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Day_STID9_Phase(DBConn, xPhaseID, xDate, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch (Exception ex)
			{
				// Unlike the other Day wrappers, this phase-wide one shows the exception text
				// before returning false, so a failure in the delete step is visible to the user.
				MessageBox.Show(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Month variants mirror the Day ones, with xMonth in place of xDate. xMonth likewise
		/// reaches only the delete step.
		/// </summary>
		private static bool DBUL_DPR_Month_STID9_SI_SWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xItemId9,
		  string xWFID36,
		  string xMonth,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Month_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xMonth, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_Month_STID9_SI_MWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xItemId9,
		  List<string> xLstWFID36,
		  string xMonth,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Month_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_Month_STID9_SI_AllWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xItemId9,
		  string xMonth,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Month_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xMonth, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_Month_STID9_MI_SWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<string> xLstItemId69,
		  string xWFID36,
		  string xMonth,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Month_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xMonth, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_Month_STID9_MI_MWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<string> xLstItemId69,
		  List<string> xLstWFID36,
		  string xMonth,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Month_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xMonth, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_Month_STID9_MI_AllWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<string> xLstItemId69,
		  string xMonth,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Month_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xMonth, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_Month_STID9_AllI_SWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xWFID3,
		  string xMonth,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Month_STID9_AllI_SWF(DBConn, xPhaseID, xWFID3, xMonth, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_Month_STID9_AllI_MWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<string> xLstWFID36,
		  string xMonth,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Month_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_DPR_Month_STID9_AllI_AllWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xMonth,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Month_STID9_AllI_AllWF(DBConn, xPhaseID, xMonth, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// The month value here is named xDate but is handed to the delete step in the same
		/// position that xMonth takes in the other Month wrappers.
		/// </summary>
		private static bool DBUL_DPR_Month_STID9_Phase(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xDate,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID9)
		{
			try
			{
				return DBDel_DPR_Month_STID9_Phase(DBConn, xPhaseID, xDate, xSTID9) && DBULActual_DPR(DBConn, xLstNew);
			}
			catch (Exception ex)
			{
				// Like DBUL_DPR_Day_STID9_Phase, this wrapper reports the error to the user before
				// returning false.
				MessageBox.Show(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// STID3 variants repeat the Plan pattern with an xSTID3 argument and the DBDel_Plan_STID3_
		/// methods. They upload through the same DBULActual_Plan, so they rebuild the phase's links
		/// the same way.
		/// </summary>
		private static bool DBUL_Plan_STID3_Single(SqlConnection DBConn, string xPhaseID, CQBClasses.Task xNew, string xSTID3)
		{
			try
			{
				return DBDel_Plan_STID3_Single(DBConn, xPhaseID, xNew.xID, xSTID3) && DBULActual_Plan(DBConn, xPhaseID, new List<CQBClasses.Task>()
		  {
			xNew
		  });
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_Plan_STID3_SI_MWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xItemID69,
		  List<string> xLstWFID36,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID3)
		{
			try
			{
				return DBDel_Plan_STID3_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36, xSTID3) && DBULActual_Plan(DBConn, xPhaseID, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_Plan_STID3_SI_SWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xItemId69,
		  string xWFID36,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID3)
		{
			try
			{
				return DBDel_Plan_STID3_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36, xSTID3) && DBULActual_Plan(DBConn, xPhaseID, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		private static bool DBUL_Plan_STID3_SI_AllWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  string xItemId69,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID3)
		{
			try
			{
				return DBDel_Plan_STID3_SI_AllWF(DBConn, xPhaseID, xItemId69, xSTID3) && DBULActual_Plan(DBConn, xPhaseID, xLstNew);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Both lists go only to the delete step. If the DBDel_ call throws, the exception is
		/// swallowed and false is returned without any message.
		/// </summary>
		private static bool DBUL_Plan_STID3_MI_MWF(
		  SqlConnection DBConn,
		  string xPhaseID,
		  List<string> xLstItemId69,
		  List<string> xLstWFID36,
		  List<CQBClasses.Task> xLstNew,
		  string xSTID3)
		{
			try
			{
				return DBDel_Plan_STID3_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID3) && DBULActual_Plan(DBConn, xPhaseID, xLstNew);
			}
			catch
			{
				return false;
			}
		}
	}
}
