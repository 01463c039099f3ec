/*
 * Reads Task rows from two SQL Server tables: planning rows from PTM_PrjTaskPlanning and progress
 * rows from PTM_PrjTask1. The planning queries build their SQL as text, pass every value through
 * xSqlStr, and hand the finished statement with the phase id to DBDL. The PTM_PrjTask1 queries
 * bind values as SqlCommand parameters and turn each row into a Task through CreateTaskDPR. Each
 * method catches every exception and returns an empty list, or null for the single-row read, so a
 * failed read looks the same as no rows. DBConn must already be open, because ExecuteReader throws
 * on a closed connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    // Moved from the 004 copy (004_DaldaDex/src/MultiTasks.DBReads.cs): the DBDL_* downloads that the 001 pieces call.
    public partial class MultiTasks     //090724
    {
        // PRIVATE METHODS MULTI TASKS //
        private static string xSqlStr(string xValue)
        {
            // Doubling single quotes keeps a value inside its quoted SQL literal, so "O'K" becomes
            // "O''K"; null becomes "", so the concatenations never see null.
            return xValue == null ? "" : xValue.Replace("'", "''");
        }
        //_PTM_PrjTaskPlanning
        private static List<Task> DBDL_Plan_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID69, string xSTID9) //202505160
        {
            // Matches rows where xSTId equals xSTID9 exactly, the first nine characters of xItemID
            // are in xLstItemId9, and xWFID9 is in xLstWFID69; both lists must be non-empty.
            try
            {
                // Each value is added as ,'value', so ["A","B"] builds ",'A','B'" and Substring(1)
                // drops the leading comma. With an empty list the string stays empty, Substring(1)
                // throws, and the catch returns an empty list without running a query.
                string xS1 = "";
                for (int i = 0; i < xLstItemId9.Count; i++)
                {
                    xS1 += ",'" + xSqlStr(xLstItemId9[i]) + "'";
                }
                string xS2 = "";
                for (int i = 0; i < xLstWFID69.Count; i++)
                {
                    xS2 += ",'" + xSqlStr(xLstWFID69[i]) + "'";
                }
                string xSql = "SELECT * FROM dbo.PTM_PrjTaskPlanning " +
                              "WHERE xPhaseID = '" + xSqlStr(xPhaseID) + "' AND LEFT(xItemID,9) IN " + "(" + xS1.Substring(1) + ") AND xWFID9 IN " + "(" + xS2.Substring(1) +
                              ") AND xSTId ='" + xSqlStr(xSTID9) + "'";
                // DBDL receives the complete SQL and the phase id; anything it throws is caught
                // below as well.
                return DBDL(DBConn, xSql, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Same as the query above but with no xWFID9 filter: every work front of the listed item
        /// prefixes for the exact xSTId. An empty item list gives an empty result.
        /// </summary>
        private static List<Task> DBDL_Plan_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xSTID9)  //200929   
                                                                                                                                            //202505160
        {
            try
            {
                string xS1 = "";
                for (int i = 0; i < xLstItemId9.Count; i++)
                {
                    xS1 += ",'" + xSqlStr(xLstItemId9[i]) + "'";
                }
                string xSql = "SELECT * FROM dbo.PTM_PrjTaskPlanning " +
                              "WHERE xPhaseID = '" + xSqlStr(xPhaseID) + "' AND LEFT(xItemID,9) IN " + "(" + xS1.Substring(1) + ") AND xSTId ='" + xSqlStr(xSTID9) + "'";

                return DBDL(DBConn, xSql, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Needs no list: one xWFID9 matched exactly, every item, exact xSTId.
        /// </summary>
        private static List<Task> DBDL_Plan_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID9, string xSTID9) //160531
                                                                                                                               //202505181
        {
            try
            {
                string xSql = "SELECT * FROM dbo.PTM_PrjTaskPlanning " +
                              "WHERE xPhaseID = '" + xSqlStr(xPhaseID) + "' AND xWFID9 = '" + xSqlStr(xWFID9) + "' AND xSTId ='" + xSqlStr(xSTID9) + "'";
                return DBDL(DBConn, xSql, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Every item, with xWFID9 taken from the list; an empty list returns an empty result
        /// through the Substring failure.
        /// </summary>
        private static List<Task> DBDL_Plan_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID69, string xSTID9) //202505181
        {
            try
            {
                string xS1 = "";
                for (int i = 0; i < xLstWFID69.Count; i++)
                {
                    xS1 += ",'" + xSqlStr(xLstWFID69[i]) + "'";
                }
                string xSql = "SELECT * FROM dbo.PTM_PrjTaskPlanning " +
                              "WHERE xPhaseID = '" + xSqlStr(xPhaseID) + "' AND xWFID9 IN " + "(" + xS1.Substring(1) + ") AND  xSTId ='" + xSqlStr(xSTID9) + "'";
                return DBDL(DBConn, xSql, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// The widest exact-xSTId read: only the phase and xSTId are filtered.
        /// </summary>
        private static List<Task> DBDL_Plan_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTID9)  //170428   //202505181
        {
            try
            {
                string xSql = "SELECT * FROM dbo.PTM_PrjTaskPlanning WHERE xPhaseID = '" + xSqlStr(xPhaseID) + "' AND  xSTId ='" + xSqlStr(xSTID9) + "'";
                return DBDL(DBConn, xSql, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// This method and all the planning reads below compare only the first three characters of
        /// xSTId with the first three of xSTID3. An xSTID3 shorter than three characters makes
        /// Substring throw, and the method returns an empty list. This one selects a single xID.
        /// </summary>
        private static List<Task> DBDL_Plan_STID3_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTID3)  //170428 //202505181
        {
            try
            {
                string xSql = "SELECT * FROM dbo.PTM_PrjTaskPlanning WHERE xPhaseID = '" + xSqlStr(xPhaseID) + "' AND xID = '" + xSqlStr(xID) + "' AND LEFT(xSTId,3) ='" + xSqlStr(xSTID3.Substring(0, 3)) + "'";
                return DBDL(DBConn, xSql, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// One item prefix and one xWFID9, both matched exactly.
        /// </summary>
        private static List<Task> DBDL_Plan_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID9, string xSTID3)  //170428   //202505181
        {
            try
            {
                string xSql = "SELECT * FROM dbo.PTM_PrjTaskPlanning " +
                              "WHERE xPhaseID = '" + xSqlStr(xPhaseID) + "' AND LEFT(xItemID,9) = '" + xSqlStr(xItemId9) + "' AND xWFID9 = '" + xSqlStr(xWFID9) + "'  AND LEFT(xSTId,3) ='" + xSqlStr(xSTID3.Substring(0, 3)) + "'";

                return DBDL(DBConn, xSql, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// One item prefix; xWFID9 from the list, which must not be empty.
        /// </summary>
        private static List<Task> DBDL_Plan_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID69, string xSTID3)  //202505181
        {
            try
            {
                string xS2 = "";
                for (int i = 0; i < xLstWFID69.Count; i++)
                {
                    xS2 += ",'" + xSqlStr(xLstWFID69[i]) + "'";
                }
                string xSql = "SELECT * FROM dbo.PTM_PrjTaskPlanning " +
                              "WHERE xPhaseID = '" + xSqlStr(xPhaseID) + "' AND LEFT(xItemID,9)  = '" + xSqlStr(xItemId9) + "' AND xWFID9 IN " + "(" + xS2.Substring(1) +
                              ") AND LEFT(xSTId,3) ='" + xSqlStr(xSTID3.Substring(0, 3)) + "'";
                return DBDL(DBConn, xSql, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// One item prefix across every work front.
        /// </summary>
        private static List<Task> DBDL_Plan_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xSTID3) //200929   //202505160
        {
            try
            {
                string xSql = "SELECT * FROM dbo.PTM_PrjTaskPlanning " +
                              "WHERE xPhaseID = '" + xSqlStr(xPhaseID) + "' AND LEFT(xItemID,9) = '" + xSqlStr(xItemId9) + "' AND LEFT(xSTId,3) ='" + xSqlStr(xSTID3.Substring(0, 3)) + "'";

                return DBDL(DBConn, xSql, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Item prefixes from the list and a single xWFID9.
        /// </summary>
        private static List<Task> DBDL_Plan_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID9, string xSTID3)  //170428     //202505160
        {
            try
            {
                string xS = "";
                for (int i = 0; i < xLstItemId9.Count; i++)
                {
                    xS += ",'" + xSqlStr(xLstItemId9[i]) + "'";
                }
                string xSql = "SELECT * FROM dbo.PTM_PrjTaskPlanning " +
                              "WHERE xPhaseID = '" + xSqlStr(xPhaseID) + "' AND LEFT(xItemID,9) IN " + "(" + xS.Substring(1) + ") AND xWFID9 = '" + xSqlStr(xWFID9) + "' AND LEFT(xSTId,3) ='" +
                              xSqlStr(xSTID3.Substring(0, 3)) + "'";
                return DBDL(DBConn, xSql, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Both lists are inlined, so either list being empty returns an empty result.
        /// </summary>
        private static List<Task> DBDL_Plan_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID69, string xSTID3) //202505160
        {
            try
            {
                string xS1 = "";
                for (int i = 0; i < xLstItemId9.Count; i++)
                {
                    xS1 += ",'" + xSqlStr(xLstItemId9[i]) + "'";
                }
                string xS2 = "";
                for (int i = 0; i < xLstWFID69.Count; i++)
                {
                    xS2 += ",'" + xSqlStr(xLstWFID69[i]) + "'";
                }
                string xSql = "SELECT * FROM dbo.PTM_PrjTaskPlanning " +
                              "WHERE xPhaseID = '" + xSqlStr(xPhaseID) + "' AND LEFT(xItemID,9) IN " + "(" + xS1.Substring(1) + ") AND xWFID9 IN " + "(" + xS2.Substring(1) +
                              ") AND LEFT(xSTId,3) ='" + xSqlStr(xSTID3.Substring(0, 3)) + "'";
                return DBDL(DBConn, xSql, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Item prefixes from the list across every work front.
        /// </summary>
        private static List<Task> DBDL_Plan_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xSTID3) //200929   //202505160
        {
            try
            {
                string xS1 = "";
                for (int i = 0; i < xLstItemId9.Count; i++)
                {
                    xS1 += ",'" + xSqlStr(xLstItemId9[i]) + "'";
                }
                string xSql = "SELECT * FROM dbo.PTM_PrjTaskPlanning " +
                              "WHERE xPhaseID = '" + xSqlStr(xPhaseID) + "' AND LEFT(xItemID,9) IN " + "(" + xS1.Substring(1) + ") AND LEFT(xSTId,3) ='" + xSqlStr(xSTID3.Substring(0, 3)) + "'";

                return DBDL(DBConn, xSql, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Every item for one xWFID9.
        /// </summary>
        private static List<Task> DBDL_Plan_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID9, string xSTID3) //170428 //202505181
        {
            try
            {
                string xSql = "SELECT * FROM dbo.PTM_PrjTaskPlanning " +
                              "WHERE xPhaseID = '" + xSqlStr(xPhaseID) + "' AND xWFID9 = '" + xSqlStr(xWFID9) + "' AND LEFT(xSTId,3) ='" + xSqlStr(xSTID3.Substring(0, 3)) + "'";

                return DBDL(DBConn, xSql, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Every item with xWFID9 from the list.
        /// </summary>
        private static List<Task> DBDL_Plan_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID69, string xSTID3) //202505181
        {
            try
            {
                string xS2 = "";
                for (int i = 0; i < xLstWFID69.Count; i++)
                {
                    xS2 += ",'" + xSqlStr(xLstWFID69[i]) + "'";
                }
                string xSql = "SELECT * FROM dbo.PTM_PrjTaskPlanning " +
                              "WHERE xPhaseID = '" + xSqlStr(xPhaseID) + "' AND xWFID9 IN " + "(" + xS2.Substring(1) + ") AND LEFT(xSTId,3) ='" + xSqlStr(xSTID3.Substring(0, 3)) + "'";
                return DBDL(DBConn, xSql, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// The widest three-character read: every row of the phase whose xSTId begins with those
        /// three characters.
        /// </summary>
        private static List<Task> DBDL_Plan_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTID3)   //170428    //202505181
        {
            try
            {
                string xSql = "SELECT * FROM dbo.PTM_PrjTaskPlanning " +
                              "WHERE xPhaseID = '" + xSqlStr(xPhaseID) + "' AND LEFT(xSTId,3) ='" + xSqlStr(xSTID3.Substring(0, 3)) + "'";

                return DBDL(DBConn, xSql, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }
        //_PTM_PrjTask1  (DPR)
        private static Task DBDL_DPR_Single(SqlConnection DBConn, string xPhaseID, string xID)  //202505181
        {
            // Null ids are bound as "" because AddWithValue cannot take null. The first row that
            // CreateTaskDPR accepts is returned and rejected rows are skipped. The method returns
            // null when no row is accepted, when the reader is empty, or when anything throws.
            try
            {
                string xSql = "SELECT * FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @xPhaseID AND xID = @xID";

                SqlCommand xCommand = new SqlCommand(xSql, DBConn) { CommandType = System.Data.CommandType.Text };
                xCommand.Parameters.AddWithValue("@xPhaseID", xPhaseID ?? "");
                xCommand.Parameters.AddWithValue("@xID", xID ?? "");
                // The using statement also disposes the reader when return leaves the loop early,
                // which frees the connection for its next command.
                using (SqlDataReader Rd = xCommand.ExecuteReader())
                    while (Rd.Read())
                    {
                        Task xCurTask = new Task();
                        if (CreateTaskDPR(Rd, out xCurTask)) return xCurTask;
                    }
                return null;
            }
            catch
            {
                return null;
            }
        }
        private static List<Task> DBDL_DPR_Lst(SqlConnection DBConn, string xPhaseID, List<string> xLstID)  //202505160
        {
            List<Task> xRes = new List<Task>();
            try
            {
                return xRes;
            }
            catch
            {
                return new List<Task>();
            }
        }
        private static List<Task> DBDL_DPR_Range(SqlConnection DBConn, string xPhaseID, string xDateFrom, string xDateTo, double RDFrom, double RDTo)    //202505160
        {
            List<Task> xRes = new List<Task>();
            try
            {
                string xSql = "SELECT * FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @xPhaseID";

                SqlCommand xCommand = new SqlCommand(xSql, DBConn) { CommandType = System.Data.CommandType.Text };
                xCommand.Parameters.AddWithValue("@xPhaseID", xPhaseID ?? "");
                using (SqlDataReader Rd = xCommand.ExecuteReader())
                    while (Rd.Read())
                    {
                        Task xCurTask = new Task();
                        // Rows that CreateTaskDPR rejects are left out; the list keeps the
                        // accepted rows in reader order.
                        if (CreateTaskDPR(Rd, out xCurTask)) xRes.Add(xCurTask);
                    }
                return xRes;
            }
            catch
            {
                return new List<Task>();
            }
        }
        private static List<Task> DBDL_DPR_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin)    //202505160
        {
            List<Task> xRes = new List<Task>();
            try
            {
                // A null connection returns an empty list before any command is built.
                if (DBConn == null) return new List<Task>();
                // xLinOrNonLin is compared with the first character of xItemID only.
                string xSql = "SELECT * FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @xPhaseID AND LEFT(xItemID,1)  = @xLinOrNonLin";

                SqlCommand xCommand = new SqlCommand(xSql, DBConn) { CommandType = System.Data.CommandType.Text };
                xCommand.Parameters.AddWithValue("@xPhaseID", xPhaseID ?? "");
                xCommand.Parameters.AddWithValue("@xLinOrNonLin", xLinOrNonLin ?? "");
                using (SqlDataReader Rd = xCommand.ExecuteReader())
                    while (Rd.Read())
                    {
                        Task xCurTask = new Task();
                        if (CreateTaskDPR(Rd, out xCurTask)) xRes.Add(xCurTask);
                    }
                return xRes;
            }
            catch
            {
                return new List<Task>();
            }
        }
        private static List<Task> DBDL_DPR_Phase_User(SqlConnection DBConn, string xPhaseID, string xUserID)  //202505160
        {
            List<Task> xRes = new List<Task>();
            try
            {
                if (DBConn == null) return new List<Task>();
                // Keeps the phase's rows whose xUserId equals xUserID, with null bound as "".
                string xSql = "SELECT * FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @xPhaseID AND xUserId = @xUserID";

                SqlCommand xCommand = new SqlCommand(xSql, DBConn) { CommandType = System.Data.CommandType.Text };
                xCommand.Parameters.AddWithValue("@xPhaseID", xPhaseID ?? "");
                xCommand.Parameters.AddWithValue("@xUserID", xUserID ?? "");
                using (SqlDataReader Rd = xCommand.ExecuteReader())
                    while (Rd.Read())
                    {
                        Task xCurTask = new Task();
                        if (CreateTaskDPR(Rd, out xCurTask)) xRes.Add(xCurTask);
                    }
                return xRes;
            }
            catch
            {
                return new List<Task>();
            }
        }
        private static List<Task> DBDL_DPR_Phase(SqlConnection DBConn, string xPhaseID) //202505160
        {
            List<Task> xRes = new List<Task>();
            try
            {
                if (DBConn == null) return new List<Task>();
                // DBDL_DPR_All calls this method once for each phase and joins the results.
                string xSql = "SELECT * FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @xPhaseID";

                SqlCommand xCommand = new SqlCommand(xSql, DBConn) { CommandType = System.Data.CommandType.Text };
                xCommand.Parameters.AddWithValue("@xPhaseID", xPhaseID ?? "");
                using (SqlDataReader Rd = xCommand.ExecuteReader())
                    while (Rd.Read())
                    {
                        Task xCurTask = new Task();
                        if (CreateTaskDPR(Rd, out xCurTask)) xRes.Add(xCurTask);
                    }
                return xRes;
            }
            catch
            {
                return new List<Task>();
            }
        }
        private static List<Task> DBDL_DPR_All(SqlConnection DBConn)    //202505160
        {
            List<Task> xRes = new List<Task>();
            try
            {
                // Phases whose id begins with "101" are skipped. An id shorter than three
                // characters throws inside FindAll, and the whole download then returns an empty
                // list.
                List<Phase> xLstPhases = Phases.xGetList6().FindAll(new Predicate<Phase>(p => p.xID.Substring(0, 3) != "101"));
                for (int i = 0; i < xLstPhases.Count; i++)
                {
                    // DBDL_DPR_Phase catches its own errors, so a failing phase adds nothing and
                    // the loop moves on to the next phase.
                    xRes.AddRange(DBDL_DPR_Phase(DBConn, xLstPhases[i].xID));
                }
                return xRes;
            }
            catch
            {
                return new List<Task>();
            }
        }
        private static List<Task> DBDL_DPR_TimeStamp(SqlConnection DBConn, string xPhaseID, string xTimeStamp12)    //28/07/2019    //202505160
        {
            List<Task> xRes = new List<Task>();
            try
            {
                // Converting xTimeStamp12 to a number first means only numeric text reaches the
                // SQL; a non-numeric value throws and the method returns an empty list.
                double dTimeStamp = Convert.ToDouble(xTimeStamp12);
                // Returns the phase's rows whose xTimeStamp is greater than the given value.
                string xSql = "SELECT * FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @xPhaseID AND  xTimeStamp  > '" + dTimeStamp.ToString() + "'";

                SqlCommand xCommand = new SqlCommand(xSql, DBConn) { CommandType = System.Data.CommandType.Text };
                xCommand.Parameters.AddWithValue("@xPhaseID", xPhaseID ?? "");
                using (SqlDataReader Rd = xCommand.ExecuteReader())
                    while (Rd.Read())
                    {
                        Task xCurTask = new Task();
                        if (CreateTaskDPR(Rd, out xCurTask)) xRes.Add(xCurTask);
                    }
                return xRes;
            }
            catch
            {
                return new List<Task>();
            }
        }
        private static List<Task> DBDL_DPR_Day_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xDate, string xLinOrNonLin)    //02/08/2019    //202505160
        {
            List<Task> xRes = new List<Task>();
            try
            {
                // Rows whose xDateFrom equals xDate exactly, within one phase.
                string xSql = "SELECT * FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @xPhaseID AND xDateFrom = @xDate ";

                SqlCommand xCommand = new SqlCommand(xSql, DBConn) { CommandType = System.Data.CommandType.Text };
                xCommand.Parameters.AddWithValue("@xPhaseID", xPhaseID ?? "");
                xCommand.Parameters.AddWithValue("@xDate", xDate ?? "");
                using (SqlDataReader Rd = xCommand.ExecuteReader())
                    while (Rd.Read())
                    {
                        Task xCurTask = new Task();
                        if (CreateTaskDPR(Rd, out xCurTask)) xRes.Add(xCurTask);
                    }
                return xRes;
            }
            catch
            {
                return new List<Task>();
            }
        }
        private static List<Task> DBDL_DPR_Day_AllPhase(SqlConnection DBConn, string xDate)    //02/08/2019   //202505160
        {
            List<Task> xRes = new List<Task>();
            try
            {
                // Same exact-day match with no phase filter, so every phase's rows for that day
                // come back together.
                string xSql = "SELECT * FROM dbo.PTM_PrjTask1 WHERE  xDateFrom = @xDate ";

                SqlCommand xCommand = new SqlCommand(xSql, DBConn) { CommandType = System.Data.CommandType.Text };
                xCommand.Parameters.AddWithValue("@xDate", xDate ?? "");
                using (SqlDataReader Rd = xCommand.ExecuteReader())
                    while (Rd.Read())
                    {
                        Task xCurTask = new Task();
                        if (CreateTaskDPR(Rd, out xCurTask)) xRes.Add(xCurTask);
                    }
                return xRes;
            }
            catch
            {
                return new List<Task>();
            }
        }
        private static List<Task> DBDL_DPR_Month_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xDate, string xLinOrNonLin) //02/08/2019 //202505181
        {
            List<Task> xRes = new List<Task>();
            try
            {
                // The first six characters of xDate give the month number: a value starting with
                // 123456 gives 123456 and 123457, then 12345600 and 12345700 after scaling. A
                // xDate shorter than six characters throws and returns an empty list.
                double dTmp1 = Convert.ToDouble(xDate.Substring(0, 6));
                double dTmp2 = dTmp1 + 1.0;

                dTmp1 *= 100.0;
                dTmp2 *= 100.0;
                // Both bounds are strict, so every xDateFrom from day 01 to day 99 of that month
                // matches. For a twelfth month the upper bound is month 13 of the same year, which
                // is still above every day of that month.
                string xSql = "SELECT * FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @xPhaseID AND xDateFrom > " + dTmp1.ToString() + "  AND xDateFrom < " + dTmp2.ToString() + " ";
                SqlCommand xCommand = new SqlCommand(xSql, DBConn) { CommandType = System.Data.CommandType.Text };
                xCommand.Parameters.AddWithValue("@xPhaseID", xPhaseID ?? "");
                using (SqlDataReader Rd = xCommand.ExecuteReader())
                    while (Rd.Read())
                    {
                        Task xCurTask = new Task();
                        if (CreateTaskDPR(Rd, out xCurTask)) xRes.Add(xCurTask);
                    }
                return xRes;
            }
            catch
            {
                return new List<Task>();
            }
        }
    }
}
