/*
 * Replaces the stored cell grid of produced dashboard reports in one table: UpLoadSingle first
 * clears every report name and date pair that occurs in the list, then inserts each cell with the
 * current user id and one shared time stamp.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using DaldaDex;

namespace CQBClasses
{
    /// <summary>
    /// Stored output of produced dashboards (table PTM_PrjDashBoard_Reports).
    /// </summary>
    public class DashBoardReports
    {
        private const string mTBName = "PTM_PrjDashBoard_Reports";

        /// <summary>
        /// Replaces the stored cells of one produced report: the rows of every report name and date
        /// found in xLst are deleted, then the cells of xLst are inserted.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, List<DashBoardReport> xLst)
        {
            try
            {
                // Null or empty input returns false before any statement runs, so nothing is
                // deleted.
                if (xLst == null || xLst.Count == 0) return false;
                List<string> xDone = new List<string>();
                foreach (DashBoardReport aR in xLst)
                {
                    string aKey = aR.xReportName + "\u0001" + aR.xDate;
                    if (xDone.Contains(aKey)) continue;
                    xDone.Add(aKey);
                    CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo." + mTBName + " WHERE xReportName = @N AND xDate = @D", false,
                        new SqlParameter("@N", aR.xReportName), new SqlParameter("@D", aR.xDate));
                }

                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                bool xOk = true;
                foreach (DashBoardReport aR in xLst)
                {
                    // With &= the loop keeps going after a failed insert, so later cells are still
                    // written and the result is false if any insert failed.
                    xOk &= CQSQL.ExeNonQuery(DBConn, "INSERT INTO dbo." + mTBName
                        + " (xReportName,xDate,xRowNo,xColumnNo,xText,xMergeRowCount,xMergeColumnCount,xFont,xUserID,xTimeStamp)"
                        + " VALUES (@N,@D,@R,@C,@T,@MR,@MC,@F,@U,@S)", false,
                        new SqlParameter("@N", aR.xReportName), new SqlParameter("@D", aR.xDate),
                        new SqlParameter("@R", aR.xRowNo), new SqlParameter("@C", aR.xColumnNo),
                        new SqlParameter("@T", aR.xText ?? ""), new SqlParameter("@MR", aR.xMergeRowCount),
                        new SqlParameter("@MC", aR.xMergeColumnCount), new SqlParameter("@F", aR.xFont ?? "-"),
                        new SqlParameter("@U", GVar.ConnString.UserID ?? ""), new SqlParameter("@S", xTimeStamp));
                }
                return xOk;
            }
            catch
            {
                // Rows that were already deleted or inserted before the exception stay as they
                // are.
                return false;
            }
        }
    }
}
