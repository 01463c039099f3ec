/*
 * Keeps a static in-memory list of RFI status rows and keeps it in step with the
 * dbo.PTM_PrjRFIStatus table. DownLoad fills the list from the table, and the query helpers filter
 * that list. The add, set and reset helpers change the list, and some of them then push it back.
 * Every upload first deletes the matching table rows and then re-inserts the cached rows through
 * ActualUpLoad, so the cache is what the table ends up holding. Errors are mostly swallowed, so
 * callers learn of failure only through a false return or an empty list.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using CQBClasses;
using System.Linq;

namespace DaldaDex
{
    public class RFIStatuss
    {
        /// <summary>
        /// Replaces the one table row for this ID and phase with its cached copy. If no cached row
        /// matches, the list holds null, reading its fields throws inside ActualUpLoad, and that
        /// returns false after the delete has already run.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, string xID, string xPhaseID)
        {
            try
            {
                bool xResult = CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRFIStatus" +
                                                     " WHERE xID = '" + xSqlText(xID) + "'" +
                                                     " AND xPhaseId = '" + xSqlText(xPhaseID) + "' ");
                if (!xResult) { return; }
                List<RFIStatus> xList = new List<RFIStatus> { RFIStatuss.mLst.Find(p => p.xID == xID && p.xPhaseId == xPhaseID) };
                ActualUpLoad(DBConn, xList);
            }
            catch { }
        }
        /// <summary>
        /// Inserts rows in multi-row INSERT batches of 100, with 12 parameters per row, which is
        /// 1200 per command and under SQL Server's 2100-parameter limit. It returns false on the
        /// first failing batch, and batches already sent stay inserted.
        /// </summary>
        public static bool ActualUpLoad(SqlConnection DBConn, List<RFIStatus> xLst)
        {
            try
            {
                // xIndex ends each pass at xLoop*100+99, and the do-while uses it to stop. With
                // 250 rows, pass 2 adds rows 200 to 249 and ends at 299. With 0 rows, pass 0 adds
                // nothing and ends at 99.
                int xIndex = 0;
                int xLoop = 0;
                // One timestamp per call, so every row inserted by the same upload shares the same
                // xTimeStamp.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool xAdded = false;
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    using SqlCommand xCmd = new SqlCommand();
                    xCmd.Connection = DBConn;
                    xCmd.CommandType = System.Data.CommandType.Text;
                    for (int i = 0; i < 100; i++)
                    {
                        // The absolute row index across all batches, while i alone is the slot
                        // within the current batch.
                        xIndex = xLoop * 100 + i;
                        if (xIndex < xLst.Count)
                        {
                            RFIStatus xRFI = xLst[xIndex];
                            // The order must match the column list in the INSERT below. A null
                            // date becomes DBNull, other null strings become empty strings, and
                            // status and quantity are sent as text.
                            object[] xValues = new object[]
                            {
                                xRFI.xID ?? "",
                                xRFI.xTaskID ?? "",
                                xRFI.xPhaseId ?? "",
                                xRFI.xStatus.ToString(),
                                (object)xRFI.xDate ?? DBNull.Value,
                                xRFI.xRemark ?? "",
                                xRFI.xTime ?? "",
                                xRFI.xKMFrom ?? "",
                                xRFI.xKMTo ?? "",
                                xRFI.xQty.ToString(),
                                GVar.ConnString.UserID ?? "",
                                xTimeStamp
                            };
                            // Each row group starts with a comma, including the first. The
                            // Substring(1) in the INSERT strips that leading comma.
                            sb.Append(",(");
                            for (int j = 0; j < xValues.Length; j++)
                            {
                                // Parameter names use the batch slot, for example @p3_5, and each
                                // batch builds a fresh command, so names never clash across
                                // batches.
                                string xName = "@p" + i.ToString() + "_" + j.ToString();
                                sb.Append((j == 0 ? "" : ",") + xName);
                                xCmd.Parameters.AddWithValue(xName, xValues[j]);
                            }
                            sb.Append(")");
                            xAdded = true;
                        }
                    }
                    xLoop++;
                    // A pass can add no rows when the count is an exact multiple of 100, as with
                    // 200 rows in pass 2. That empty pass must not run an INSERT with no VALUES.
                    if (xAdded)
                    {
                        string xSQL = "INSERT INTO dbo.PTM_PrjRFIStatus (xID,xTaskID,xPhaseId,xStatus,xDate,xRemark,xTime,xKMFrom,xKMTo,xQty,xUserId,xTimeStamp) VALUES" + sb.ToString().Substring(1);
                        xCmd.CommandText = xSQL;
                        xCmd.ExecuteNonQuery();
                    }
                }
                while (xIndex < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Rewrites the whole table from the cache. The returned value reflects only the delete
        /// step, because the result of ActualUpLoad is not checked.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                bool xResult = CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRFIStatus");
                if (!xResult) { return false; }
                ActualUpLoad(DBConn, RFIStatuss.mLst);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same delete-then-insert as UpLoadSingle, but it covers every cached row of one task in
        /// one phase. This lets a task whose rows were removed from the cache also disappear from
        /// the table.
        /// </summary>
        public static void UpLoad_TaskID(SqlConnection DBConn, string xTaskID, string xPhaseID)
        {
            try
            {
                bool xResult = CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRFIStatus" +
                                                     " WHERE xTaskID = '" + xSqlText(xTaskID) + "'" +
                                                     " AND xPhaseId = '" + xSqlText(xPhaseID) + "' ");
                if (!xResult) { return; }
                List<RFIStatus> xList = RFIStatuss.mLst.FindAll(p => p.xTaskID == xTaskID && p.xPhaseId == xPhaseID);
                ActualUpLoad(DBConn, xList);
            }
            catch { }
        }
        /// <summary>
        /// Maps each reader row onto an RFIStatus, trimming the text columns. Any conversion error,
        /// such as a DBNull in xStatus or xQty, discards rows already read and returns an empty
        /// list.
        /// </summary>
        public static List<RFIStatus> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<RFIStatus> xLstUser = new List<RFIStatus>();
                while (oReader.Read())
                {
                    RFIStatus xRFI = new RFIStatus();
                    xRFI.xID = oReader["xID"].ToString().Trim();
                    xRFI.xTaskID = oReader["xTaskID"].ToString().Trim();
                    xRFI.xPhaseId = oReader["xPhaseId"].ToString().Trim();
                    xRFI.xStatus = Convert.ToInt32(oReader["xStatus"]);
                    xRFI.xDate = oReader["xDate"].ToString().Trim();
                    xRFI.xRemark = oReader["xRemark"].ToString().Trim();
                    xRFI.xTime = oReader["xTime"].ToString().Trim();
                    xRFI.xKMFrom = oReader["xKMFrom"].ToString().Trim();
                    xRFI.xKMTo = oReader["xKMTo"].ToString().Trim();
                    xRFI.xQty = Convert.ToDouble(oReader["xQty"]);
                    xLstUser.Add(xRFI);
                }
                return xLstUser;
            }
            catch
            {
                return new List<RFIStatus>();
            }
        }
        /// <summary>
        /// Clearing first means a failed query leaves the cache empty rather than stale.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                RFIStatuss.mLst.Clear();
                SqlCommand xCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjRFIStatus", DBConn);
                xCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = xCmd.ExecuteReader())
                {
                    RFIStatuss.mLst = RFIStatuss.ActualDBDownLoad(oReader);
                }
            }
            catch
            {
            }
        }
        public static List<RFIStatus> DL_Lst_TaskID(SqlConnection DBConn, List<string> xLstTaskID)
        {
            List<RFIStatus> xLst = new List<RFIStatus>();
            try
            {
                string xStr = "";
                for (int i = 0; i < xLstTaskID.Count; i++)
                {
                    xStr = xStr + ",@p" + i.ToString();
                }
                SqlCommand xCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjRFIStatus WHERE xTaskID IN (" + xStr.Substring(1) + ") " , DBConn);
                xCmd.CommandType = System.Data.CommandType.Text;
                for (int i = 0; i < xLstTaskID.Count; i++)
                {
                    xCmd.Parameters.AddWithValue("@p" + i.ToString(), (object)xLstTaskID[i] ?? DBNull.Value);
                }
                using (SqlDataReader oReader = xCmd.ExecuteReader())
                {
                    return RFIStatuss.ActualDBDownLoad(oReader);
                }
            }
            catch
            {
                return new List<RFIStatus>();
            }
        }
        /// <summary>
        /// Deletes from the table first and touches the cache only if that succeeds, so a failed
        /// delete leaves both sides unchanged.
        /// </summary>
        public static void Delete_ID(SqlConnection DBConn, string xID, string xPhaseID)
        {
            try
            {
                bool xResult = CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRFIStatus" +
                                                     " WHERE xID = '" + xSqlText(xID) + "'" +
                                                     " AND xPhaseId = '" + xSqlText(xPhaseID) + "' ");
                if (!xResult) { return; }
                RFIStatuss.mLst.RemoveAll(p => p.xID == xID && p.xPhaseId == xPhaseID);
            }
            catch { }
        }
        #region 附加该组的划分                                                                              xAddXX
        /// <summary>
        /// Replaces the whole cache with the given rows, then rewrites the whole table to match.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<RFIStatus> xLst)
        {
            try
            {
                RFIStatuss.mLst.Clear();
                RFIStatuss.mLst.AddRange(xLst);
                RFIStatuss.UpLoad(DBConn);
            }
            catch { }
        }
        /// <summary>
        /// Adds to the cache only, with no database write. It returns false when the quantity is
        /// not a number. The date is converted with DotToDBDate before storing.
        /// </summary>
        public static bool xAddRoad(string xPhaseId, string xTaskID, string xDate, int xstatus, string xRemark, string xTime, string xKMFrom, string xKMTo, string xQty)
        {
            try
            {
                double xValue = 0;
                bool xResult = Double.TryParse(xQty, out xValue);
                if (!xResult) { return false; }
                string xID = xGetNewID3();
                xDate = CalenderDays.DotToDBDate(xDate);
                mLst.Add(new RFIStatus(xID, xTaskID, xPhaseId, xstatus, xDate, xRemark, xTime, xKMFrom, xKMTo, xValue));
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static void xSpliRFI(string xPhaseId, CQBClasses.Task xTask, string xDate, string xKMFrom, string xKMTo, double xRDFrom, double xRDTo, string xQty)
        {
            try
            {
            }
            catch
            {
            }
        }
        /// <summary>
        /// Stores a single-point record with KM from and KM to set to the same value. Any existing
        /// cached rows for this task and phase are dropped first. UpLoad_TaskID then makes the
        /// table match that task's new single row.
        /// </summary>
        public static void xAddSTR(SqlConnection DBConn,string xTaskID, string xPhaseId, string xDate, int xstatus, string xRemark, string xTime, string xKM, string xQty)
        {
            try
            {
                double xValue = 0;
                bool xResult = Double.TryParse(xQty, out xValue);
                if (!xResult) { return; }

                // An invalid KM stops the method before the cache is changed.
                if (!KMs.xCheckKM(gCur.WFID3, xKM)) { return; }
                mLst.RemoveAll(p => p.xTaskID == xTaskID && p.xPhaseId == xPhaseId);
                string xID = xGetNewID3();
                xDate = CalenderDays.DotToDBDate(xDate);
                mLst.Add(new RFIStatus(xID, xTaskID, xPhaseId, xstatus, xDate, xRemark, xTime, xKM, xKM, xValue));
                UpLoad_TaskID(DBConn, xTaskID, xPhaseId);
            }
            catch { }
        }
        /// <summary>
        /// Appends a new range record and rewrites the entire table, not just this task. An invalid
        /// end KM falls back to the start KM, so the range collapses to one point, while an invalid
        /// start KM aborts.
        /// </summary>
        public static void xAddPartial(SqlConnection DBConn, string xTaskID, string xPhaseId, string xDate, int xstatus, string xRemark, string xTime, string xKMFrom, string xKMTo, string xQty)
        {
            try
            {
                double xValue = 0;
                bool xResult = Double.TryParse(xQty, out xValue);
                if (!xResult) { return; }
                if (!KMs.xCheckKM(gCur.WFID3, xKMFrom)) { return; }
                if (!KMs.xCheckKM(gCur.WFID3, xKMTo)) { xKMTo = xKMFrom; }
                string xID = xGetNewID3();
                xDate = CalenderDays.DotToDBDate(xDate);
                mLst.Add(new RFIStatus(xID, xTaskID, xPhaseId, xstatus, xDate, xRemark, xTime, xKMFrom, xKMTo, xValue));
                UpLoad(DBConn);
            }
            catch { }
        }
        #endregion
        #region 取消划分                                                 Get取消
        /// <summary>
        /// Cache-only removal. The table keeps these rows until a later upload that deletes them.
        /// </summary>
        public static void xReSet(string xTaskID, string xPhaseId)
        {
            try
            {
                RFIStatuss.mLst.RemoveAll(p => p.xTaskID == xTaskID && p.xPhaseId == xPhaseId);
            }
            catch { }
        }
        #endregion
        #region 选择RFI划分                                             Get读取
        /// <summary>
        /// Filters by the current phase held in gCur.PhID. The returned list is new, but its items
        /// are the cached objects, so editing them changes the cache.
        /// </summary>
        public static List<RFIStatus> xGetList(int xStatus)
        {
            try
            {
                return RFIStatuss.mLst.FindAll(p => p.xStatus == xStatus && p.xPhaseId == gCur.PhID).ToList();
            }
            catch
            {
                return new List<RFIStatus>();
            }
        }
        public static List<RFIStatus> xGetList(int xStatus, string xPhaseId)
        {
            try
            {
                return RFIStatuss.mLst.FindAll(p => p.xStatus == xStatus && p.xPhaseId == xPhaseId).ToList();
            }
            catch
            {
                return new List<RFIStatus>();
            }
        }
        /// <summary>
        /// A shallow copy, so callers can add or remove items without affecting the cache.
        /// </summary>
        public static List<RFIStatus> xGetList()
        {
            try
            {
                return RFIStatuss.mLst.ToList();
            }
            catch
            {
                return new List<RFIStatus>();
            }
        }
        public static List<RFIStatus> xGetByTaskID(string xTaskID)
        {
            try
            {
                return RFIStatuss.mLst.FindAll(p => p.xTaskID == xTaskID).ToList();
            }
            catch
            {
                return new List<RFIStatus>();
            }
        }
        /// <summary>
        /// Compares the date as a string, so the argument must use the same format that DotToDBDate
        /// stored.
        /// </summary>
        public static List<RFIStatus> xGetByDay(string xDate)
        {
            try
            {
                return RFIStatuss.mLst.FindAll(p => p.xDate == xDate).ToList();
            }
            catch
            {
                return new List<RFIStatus>();
            }
        }
        /// <summary>
        /// Reports 0 both when no row matches and when an exception occurs, so 0 cannot be told
        /// apart from a stored status of 0.
        /// </summary>
        public static void xGetRFIStatus(string xID, string xPhaseID, out int xStatus)
        {
            xStatus = 0;
            try
            {
                RFIStatus xRFI = RFIStatuss.mLst.Find(p => p.xID == xID && p.xPhaseId == xPhaseID);
                if (xRFI == null)
                {
                    xStatus = 0;
                    return;
                }
                xStatus = xRFI.xStatus;
            }
            catch { }
        }
        #endregion
        #region 基础模块                                             Get更新
        /// <summary>
        /// Returns the highest numeric ID plus one. IDs 101, 105 and 102 give "106", and an empty
        /// cache gives "101". As a side effect it reorders the cache by descending ID. A
        /// non-numeric ID makes it return an empty string.
        /// </summary>
        private static string xGetNewID3()
        {
            try
            {
                if (mLst.Count == 0) { return "101"; }
                mLst = mLst.OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                return Convert.ToString(Convert.ToInt32(mLst[0].xID) + 1);
            }
            catch { return ""; }
        }
        /// <summary>
        /// Changes only the first cached match and writes nothing to the database.
        /// </summary>
        public static void xSetRFIStatus(string xID, string xPhaseID, int xStatus)
        {
            try
            {
                int xIndex = RFIStatuss.mLst.FindIndex(p => p.xID == xID && p.xPhaseId == xPhaseID);
                if (xIndex == -1) { return; }
                mLst[xIndex].xStatus = xStatus;
            }
            catch { }
        }
        /// <summary>
        /// Turns null into an empty string and doubles single quotes so the value fits inside a
        /// quoted SQL literal. For example, a'b becomes a''b.
        /// </summary>
        private static string xSqlText(string xValue)
        {
            return xValue == null ? "" : xValue.Replace("'", "''");
        }
        #endregion
        #region 地图模块删除
        public static void xDeleteByID(SqlConnection DBConn, string xID, string xPhaseID)
        {
            try
            {
                bool xResult = CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRFIStatus" +
                                                     " WHERE xID = '" + xSqlText(xID) + "'" +
                                                     " AND xPhaseId = '" + xSqlText(xPhaseID) + "' ");
                if (!xResult) { return; }
                mLst.RemoveAll(p => p.xID == xID && p.xPhaseId == xPhaseID);
            }
            catch { }
        }
        /// <summary>
        /// Removes every row of one phase from the table, and from the cache only after the delete
        /// succeeds.
        /// </summary>
        public static void xDeleteAll(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                bool xResult = CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjRFIStatus" +
                                                     " WHERE xPhaseId = '" + xSqlText(xPhaseID) + "' ");
                if (!xResult) { return; }
                RFIStatuss.mLst.RemoveAll(p => p.xPhaseId == xPhaseID);
            }
            catch { }
        }
        #endregion
        #region 全局数据
        /// <summary>
        /// The shared cache read and written by every method here. Several methods reassign it
        /// rather than change it in place, so a reference taken earlier can go stale.
        /// </summary>
        private static List<RFIStatus> mLst = new List<RFIStatus>();
        #endregion
    }
}
