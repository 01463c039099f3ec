/*
 * Reads task rows from two tables, PTM_PrjTaskPlanning and PTM_PrjTask1, and writes planning rows
 * back. The reads filter by phase, task ID, sub-task ID (full or its first three characters) and
 * date, and each returns a List of Task. The writes replace planning rows by running a delete
 * helper first and an upload helper second. Every method works on the caller's SqlConnection
 * without opening or closing it. Each catches every exception and returns an empty list or false,
 * so a failed call can look the same as one that found no rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using CQValue;
using CQBParameters;
using CQLibraries;
using CQData;
using CQBClasses;

namespace DaldaDex
{
    public partial class MultiTasks     //090724
    {

        /// <summary>
        /// Matches the exact phase and the first three characters of xSTId, then passes the SQL
        /// text and phase to DBDL, which builds the list. If xSTID3 is null or shorter than three
        /// characters, Substring throws, the catch handles it and an empty list comes back.
        /// </summary>
        private static List<Task> DBDL_Plan_STID3_Phase(SqlConnection DBConn, string xPhaseID, string xSTID3)   //201305 //202505181
        {
            try
            {
                string xSql = "SELECT * FROM dbo.PTM_PrjTaskPlanning WHERE xPhaseID = '" + xSqlStr(xPhaseID) + "' AND LEFT(xSTId,3) ='" + xSqlStr(xSTID3.Substring(0, 3)) + "'";
                return DBDL(DBConn, xSql, xPhaseID);
            }
            catch
            {
                return new List<Task>();
            }
        }

        private static List<Task> DBDL_DPR_Month_AllPhase(SqlConnection DBConn, string xDate)   //02/08/2019    //202505160
        {
            List<Task> xRes = new List<Task>();
            try
            {
                // The first six characters of xDate are read as a number, for example "20250517"
                // gives 202505 and 202506. Multiplied by 100 these become 20250500 and 20250600,
                // which bound the month.
                double dTmp1 = Convert.ToDouble(xDate.Substring(0, 6));
                double dTmp2 = dTmp1 + 1.0;

                dTmp1 *= 100.0;
                dTmp2 *= 100.0;
                // Both bounds are exclusive, so with the example above the query keeps rows whose
                // xDateFrom lies strictly between 20250500 and 20250600, which takes in every day
                // of May 2025. December also works: 202412 becomes 20241200 and 20241300, and all
                // its days fall in between.
                string xSql = "SELECT * FROM dbo.PTM_PrjTask1 WHERE xDateFrom > " + dTmp1.ToString() + "  AND xDateFrom < " + dTmp2.ToString() + " ";
                SqlCommand xCommand = new SqlCommand(xSql, DBConn) { CommandType = System.Data.CommandType.Text };
                using (SqlDataReader Rd = xCommand.ExecuteReader())
                    while (Rd.Read())
                    {
                        Task xCurTask = new Task();
                        // A row is added only when CreateTaskDPR returns true, so the list can
                        // hold fewer tasks than the rows read.
                        if (CreateTaskDPR(Rd, out xCurTask)) xRes.Add(xCurTask);
                    }
                return xRes;
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Matches phase, task ID and the full sub-task ID exactly. A null argument is sent as an
        /// empty string, so the query still runs and only matches rows holding an empty value in
        /// that column.
        /// </summary>
        private static List<Task> DBDL_DPR_STID9_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTID9)  //06/08/2019 //202505160
        {
            List<Task> xRes = new List<Task>();
            try
            {
                string xSql = "SELECT * FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @xPhaseID AND xID = @xID AND xSTId = @xSTID9";

                SqlCommand xCommand = new SqlCommand(xSql, DBConn) { CommandType = System.Data.CommandType.Text };
                xCommand.Parameters.AddWithValue("@xPhaseID", xPhaseID ?? "");
                xCommand.Parameters.AddWithValue("@xID", xID ?? "");
                xCommand.Parameters.AddWithValue("@xSTID9", xSTID9 ?? "");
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
        /// <summary>
        /// Does the same as the full sub-task lookup, with an extra exact match of xDateFrom
        /// against xDate. xDate is sent as a string parameter.
        /// </summary>
        private static List<Task> DBDL_DPR_Day_STID9_Single(SqlConnection DBConn, string xPhaseID, string xID, string xDate, string xSTID9)    //202505160
        {
            List<Task> xRes = new List<Task>();
            try
            {
                string xSql = "SELECT * FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @xPhaseID " +
                              "AND xID = @xID AND xSTId = @xSTID9 AND xDateFrom = @xDate ";

                SqlCommand xCommand = new SqlCommand(xSql, DBConn) { CommandType = System.Data.CommandType.Text };
                xCommand.Parameters.AddWithValue("@xPhaseID", xPhaseID ?? "");
                xCommand.Parameters.AddWithValue("@xID", xID ?? "");
                xCommand.Parameters.AddWithValue("@xSTID9", xSTID9 ?? "");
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
        /// <summary>
        /// Uses a three-character prefix match on xSTId. Unlike the other arguments, xSTID3 has no
        /// null fallback, so a null or short value throws inside the try and an empty list is
        /// returned.
        /// </summary>
        private static List<Task> DBDL_DPR_STID3_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTID3)   //06/08/2019 //202505160
        {
            List<Task> xRes = new List<Task>();
            try
            {
                string xSql = "SELECT * FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @xPhaseID AND xID = @xID AND LEFT(xSTId,3) = @xSTID3";

                SqlCommand xCommand = new SqlCommand(xSql, DBConn) { CommandType = System.Data.CommandType.Text };
                xCommand.Parameters.AddWithValue("@xPhaseID", xPhaseID ?? "");
                xCommand.Parameters.AddWithValue("@xID", xID ?? "");
                xCommand.Parameters.AddWithValue("@xSTID3", xSTID3.Substring(0, 3));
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
        /// <summary>
        /// Is the single-day form of the prefix lookup. It adds a filter on xDateFrom to the phase,
        /// ID and three-character sub-task match.
        /// </summary>
        private static List<Task> DBDL_DPR_Day_STID3_Single(SqlConnection DBConn, string xPhaseID, string xID, string xDate, string xSTID3)    //202505160
        {
            List<Task> xRes = new List<Task>();
            try
            {
                string xSql = "SELECT * FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @xPhaseID AND xID = @xID AND LEFT(xSTId,3) = @xSTID3 AND xDateFrom = @xDate";

                SqlCommand xCommand = new SqlCommand(xSql, DBConn) { CommandType = System.Data.CommandType.Text };
                xCommand.Parameters.AddWithValue("@xPhaseID", xPhaseID ?? "");
                xCommand.Parameters.AddWithValue("@xID", xID ?? "");
                xCommand.Parameters.AddWithValue("@xSTID3", xSTID3.Substring(0, 3));
                xCommand.Parameters.AddWithValue("@xDate", " " + xDate + " ");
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

        /// <summary>
        /// Deletes the planning row for xNew.xID first, then uploads xNew wrapped in a one-item
        /// list. The upload's result becomes the method's result.
        /// </summary>
        private static bool DBUL_Plan_Single(SqlConnection DBConn, string xPhaseID, Task xNew)                                  //170428                
        {
            try
            {
                if (DBDel_Plan_Single(DBConn, xPhaseID, xNew.xID))
                {
                    return DBULActual_Plan(DBConn, xPhaseID, new List<Task>() { xNew });
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Collects the xID of every task in xLstNew and deletes those rows. It uploads the list
        /// only when the delete reports success and otherwise returns false without writing.
        /// </summary>
        private static bool DBUL_Plan_Lst(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew)                          //160608
        {
            try
            {
                if (DBDel_Plan_Lst(DBConn, xPhaseID, xLstNew.Select(p => p.xID).ToList()))
                {
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Chooses the rows to remove by xItemId69 and xWFID36, not by the IDs in xLstNew. It then
        /// uploads xLstNew only if that delete succeeds.
        /// </summary>
        private static bool DBUL_Plan_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId69, string xWFID36, List<Task> xLstNew)     //160608
        {
            try
            {
                if (DBDel_Plan_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36))
                {
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
