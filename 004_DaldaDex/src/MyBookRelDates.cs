/*
 * Records a new release date and checks the program's own release date against the one stored in
 * the database. SetRelDate first closes the currently open PTM_MyBookRelDate row, which is the row
 * whose end stamp is '99991231'. It then inserts the new date as the next open row. xCheckRelDate
 * reads the stored date through xGetRelDate and compares the two dates as numbers.
 */
namespace DaldaDex
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using CQBClasses;

    public class MyBookRelDates
    {
        private static List<MBRelDate> mLst = new List<MBRelDate>();

        public static bool SetRelDate(SqlConnection DBConn, string xRelDate, string xRemark)
        {
            try
            {
                // Sixteen digits from year down to hundredths of a second. Using one value makes
                // the closing end stamp equal to the new row's start stamp.
                string xCurDate = DateTime.Now.ToString("yyyyMMddHHmmssff");
                string xSql = "UPDATE dbo.PTM_MyBookRelDate SET xEndTimestamp = '" + xCurDate + "' WHERE xEndTimestamp = '99991231' ";

                // If the update reports failure, no row is inserted.
                if (!CQSQL.ExeNonQuery(DBConn, xSql, false))
                {
                    return false;
                }
                else
                {
                    xSql = "INSERT INTO dbo.PTM_MyBookRelDate (xRelDate,xStartTimestamp,xEndTimestamp,xUserID,xRemark)";
                    xSql += " VALUES( '" + SqlText(xRelDate) + "','" + xCurDate + "','99991231','" + SqlText(GVar.ConnString.mUserName) + "','" + SqlText(xRemark) + "' )";

                    return CQSQL.ExeNonQuery(DBConn, xSql, false);
                }

            }
            catch
            {
                return false;
            }
        }

        private static string SqlText(string xValue)
        {
            // Null becomes empty, and each single quote is doubled, so O'Neil becomes O''Neil.
            return (xValue ?? string.Empty).Replace("'", "''");
        }

        public static bool xCheckRelDate(SqlConnection DBConn, string xSWRelDate)
        {
            try
            {
                double xRelDate = 0;

                // If the read fails, the method still returns true. Only a stored date greater
                // than the program's returns false: a stored value of 120 against 110 gives false.
                if (xGetRelDate(DBConn, out xRelDate))
                {
                    if (xRelDate > Convert.ToDouble(xSWRelDate))  // 資料庫日期 > 程式版本
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }

        }


        public static bool xGetRelDate(SqlConnection DBConn, out double xRelDate)
        {
            xRelDate = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.xGetRelDate", DBConn);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter outputIdParam = cmd.Parameters.Add("@xRelDate", SqlDbType.VarChar, 100);
                cmd.Parameters["@xRelDate"].Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                // A null output arrives as DBNull, whose text is empty, so TryParse fails and the
                // method returns false.
                if (double.TryParse(outputIdParam.Value.ToString(), out xRelDate) == false)
                {
                    return false;
                }

                return true;

            }
            catch (System.Exception ex)
            {
                // The error is shown to the user and then reported as false.
                MessageBox.Show(ex.Message);
                return false;
            }

        }


    }
}
