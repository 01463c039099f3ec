/*
 * Keeps a history of release dates in which the current row carries the end timestamp '99991231',
 * and compares the stored date with a caller's date. SetRelDate first closes the current row and
 * then inserts a new current row, so at most one row stays open. xCheckRelDate reads the stored
 * date through xGetRelDate, which calls a stored procedure.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DaldaDex
{
    public class MyBookRelDates
    {
        private static List<MBRelDate> mLst = new();

        #region Set - Get Current Par Release Date

        public static bool SetRelDate(SqlConnection DBConn, string xRelDate, string xRemark)
        {
            try
            {
                // The same 16-digit value ends the old row and starts the new one, so the two rows
                // meet without a gap.
                string xTimestamp = DateTime.Now.ToString("yyyyMMddHHmmssff");

                // (1) - close current date
                string SQL = "UPDATE dbo.PTM_MyBookRelDate SET xEndTimestamp = '" + xTimestamp + "' WHERE xEndTimestamp = '99991231' ";
                // If closing fails, no insert runs and the old row stays current.
                if (!CQSQL.ExeNonQuery(DBConn, SQL, false)) { return false; }

                // (2) - open new date
                SQL = "INSERT INTO dbo.PTM_MyBookRelDate (xRelDate,xStartTimestamp,xEndTimestamp,xUserID,xRemark)";
                SQL += " VALUES( '" + xRelDate?.Replace("'", "''") + "','" + xTimestamp + "','99991231','" + GVar.ConnString.mUserName?.Replace("'", "''") + "','" + xRemark?.Replace("'", "''") + "' )";

                return CQSQL.ExeNonQuery(DBConn, SQL, false);
            }
            catch { return false; }
        }

        public static bool xCheckRelDate(SqlConnection DBConn, string xSWRelDate)
        {
            try
            {
                double xnPTMRelDate = 0;
                if (xGetRelDate(DBConn, out xnPTMRelDate))
                {
                    // Passes when the stored value is at most the caller's, e.g. 5 against 7 gives
                    // true; a non-numeric xSWRelDate throws and yields false.
                    if (xnPTMRelDate <= Convert.ToDouble(xSWRelDate)) { return true; } else { return false; }
                }
                // A failed read or parse lets the check pass.
                return true;
            }
            catch (System.Exception) { return false; }
        }
        public static bool xGetRelDate(SqlConnection DBConn, out double xRelDate)
        {
            xRelDate = 0;
            try
            {
                using SqlCommand cmd = new ("dbo.xGetRelDate", DBConn);
                cmd.CommandType = CommandType.StoredProcedure;
                var xReldate = cmd.Parameters.Add("@xRelDate", SqlDbType.VarChar, 100);
                cmd.Parameters[@"@xRelDate"].Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();
                // An empty or non-numeric output string returns false with xRelDate left at 0.
                if (!double.TryParse(xReldate.Value.ToString(), out xRelDate)) { return false; }
                return true;
            }
            catch (Exception a) { MessageBox.Show(a.Message); return false; }
        }

        #endregion

    }
}
