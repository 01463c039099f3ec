/*
 * Keeps an in-memory cache of holiday rows and keeps it in step with the dbo.PTM_PrjHoliday table
 * for a holiday maintenance form and other forms. DownLoad fills the cache from the table, and the
 * click handlers change the cache before pushing it back. Those pushes either rewrite the whole
 * table through UpLoad or replace one row through UpLoadSingle, and both insert through the
 * batched ActualDBUpLoad. PopDGV redraws a grid from the cache sorted by date, and xUpDateClick
 * relies on that order when it re-selects a row. Every method swallows its own exceptions, so
 * callers get no error signal except the bool from ActualDBUpLoad.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    public class Holidays
    {
        #region For Versions 2023 June onwards

        /// <summary>
        /// Static and shared by every caller in the process. Each entry's xDate is a yyyyMMdd key,
        /// and xAddRangeClick only adds dates that are not already present.
        /// </summary>
        private static List<CQBClasses.Holiday> mLst = new List<CQBClasses.Holiday>();

        #region For Holiday Maintenance Form - HmtHolidays

        /// <summary>
        /// Replaces one row by deleting it and then re-inserting the cached entry for the same
        /// date, outside any transaction.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, string xDate)
        {
            try
            {
                // The inner catch lets the insert still run when the delete throws.
                try
                {
                    using (SqlCommand oDbCommand = new SqlCommand("DELETE FROM dbo.PTM_PrjHoliday WHERE xDate = @xDate", DBConn))
                    {
                        oDbCommand.Parameters.AddWithValue("@xDate", xDate ?? "");
                        oDbCommand.ExecuteNonQuery();
                    }
                }
                catch (Exception)
                {
                }

                CQBClasses.Holiday xHoliday = mLst.Find(p => p.xDate == xDate);
                ActualDBUpLoad(DBConn, new List<CQBClasses.Holiday>() { xHoliday });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Replaces the whole table with mLst. The delete and the inserts run in one transaction,
        /// so a failure part way keeps the stored rows.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", bMessageDisplay: false);
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjHoliday", bMessageDisplay: false);
                bool xDone = ActualDBUpLoad(DBConn, mLst);
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", bMessageDisplay: false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Inserts xLst in multi-row INSERT statements of up to 100 rows, with one numbered
        /// parameter set per row. For 250 rows, pass 0 sends rows 0 to 99, pass 1 sends 100 to 199,
        /// and pass 2 sends 200 to 249 and leaves xRecNo at 299, which ends the loop. Exactly 200
        /// rows gives a third pass that adds nothing and sends no INSERT.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<CQBClasses.Holiday> xLst)
        {
            try
            {
                int xRecNo = 0;
                int xCnt = 0;
                // Taken once, so every row of this upload gets the same 14-digit local time stamp.
                string xTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");

                // The loop runs at least once, so an empty list makes one pass that adds no rows
                // and skips the INSERT. A failed batch stops the upload and returns false.
                do
                {
                    bool bBoolean = false;
                    StringBuilder xSb = new StringBuilder();

                    using (SqlCommand oDbCommand = new SqlCommand())
                    {
                        oDbCommand.Connection = DBConn;
                        // The user id and time stamp are bound once per command and shared by
                        // every row in the batch.
                        oDbCommand.Parameters.AddWithValue("@xUserId", "" + CQBClasses.GVar.ConnString.UserID);
                        oDbCommand.Parameters.AddWithValue("@xTimeStamp", xTime);

                        for (int i = 0; i < 100; i++)
                        {
                            // Position in xLst for slot i of batch xCnt. Slots past the end are
                            // skipped, so the last batch can be short.
                            xRecNo = xCnt * 100 + i;

                            if (xRecNo < xLst.Count)
                            {
                                // Every row is prefixed with a comma, and Substring(1) below drops
                                // the first one to form a valid VALUES list.
                                xSb.Append(",(@xDate" + i + ",@xShrtDesc" + i + ",@xLngDesc" + i + ",@xUserId,@xTimeStamp)");

                                oDbCommand.Parameters.AddWithValue("@xDate" + i, xLst[xRecNo].xDate ?? "");
                                oDbCommand.Parameters.AddWithValue("@xShrtDesc" + i, xLst[xRecNo].xShrtDesc ?? "");
                                oDbCommand.Parameters.AddWithValue("@xLngDesc" + i, xLst[xRecNo].xLngDesc ?? "");

                                bBoolean = true;
                            }
                        }

                        xCnt++;

                        if (bBoolean)
                        {
                            string xSqlString = "INSERT INTO dbo.PTM_PrjHoliday ("
                                    + "xDate,xShrtDesc,xLngDesc,xUserId,xTimeStamp"
                                    + ") VALUES " + xSb.ToString().Substring(1);

                            oDbCommand.CommandText = xSqlString;

                            try
                            {
                                oDbCommand.ExecuteNonQuery();
                            }
                            catch (Exception)
                            {
                                return false;
                            }
                        }
                    }

                } while (xRecNo < xLst.Count);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Maps rows from a reader the caller opened into a new list and leaves mLst untouched. Any
        /// error discards the rows read so far and returns an empty list.
        /// </summary>
        public static List<CQBClasses.Holiday> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<CQBClasses.Holiday> oLst = new List<CQBClasses.Holiday>();

                while (oReader.Read())
                {
                    CQBClasses.Holiday oRecord = new CQBClasses.Holiday();

                    // Values are trimmed, so padded character columns match the unpadded keys used
                    // in lookups.
                    oRecord.xDate = oReader["xDate"].ToString().Trim();
                    oRecord.xShrtDesc = oReader["xShrtDesc"].ToString().Trim();
                    oRecord.xLngDesc = oReader["xLngDesc"].ToString().Trim();

                    oLst.Add(oRecord);
                }

                return oLst;
            }
            catch (Exception)
            {
                return new List<CQBClasses.Holiday>();
            }
        }

        /// <summary>
        /// Refills the shared cache from the whole table. The cache is cleared first, so a failure
        /// part way leaves it empty or partly filled.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand oDbCommand = new SqlCommand("SELECT * FROM dbo.PTM_PrjHoliday", DBConn);

                oDbCommand.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader oReader = oDbCommand.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        CQBClasses.Holiday oRecord = new CQBClasses.Holiday();

                        oRecord.xDate = oReader["xDate"].ToString().Trim();
                        oRecord.xShrtDesc = oReader["xShrtDesc"].ToString().Trim();
                        oRecord.xLngDesc = oReader["xLngDesc"].ToString().Trim();

                        mLst.Add(oRecord);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Replaces the cache with the given list. Passing a null connection only sets the cache
        /// and skips the database write.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<CQBClasses.Holiday> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);

                if (DBConn == null)
                {
                    return;
                }

                UpLoad(DBConn);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Appends one holiday and then rewrites the whole table. A range of ten new days therefore
        /// runs ten full uploads.
        /// </summary>
        private static void xAdd(SqlConnection DBConn, string xDate, string xShortDesc, string xLongDesc)
        {
            try
            {
                CQBClasses.Holiday xHoliday = new CQBClasses.Holiday();

                xHoliday.xDate = xDate;
                xHoliday.xShrtDesc = xShortDesc;
                xHoliday.xLngDesc = xLongDesc;

                mLst.Add(xHoliday);

                UpLoad(DBConn);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Validates the description and both dd.MM.yyyy dates before adding anything. When
        /// CalenderDays.xCompareDisplayDates fails, the message says the From date is invalid.
        /// </summary>
        public static void xAddRangeClick(SqlConnection DBConn, DataGridView DGV, TextBox txtDesc, TextBox txtFromDate, TextBox txtToDate)
        {
            try
            {
                if (txtDesc.Text == "")
                {
                    MessageBox.Show("Please Enter Description");
                    return;
                }

                if (PTMFunctions.xIsddMMyyyyDotDate(txtFromDate.Text) == false)
                {
                    MessageBox.Show("Invalid From Date");
                    return;
                }

                if (PTMFunctions.xIsddMMyyyyDotDate(txtToDate.Text) == false)
                {
                    MessageBox.Show("Invalid To Date");
                    return;
                }

                if (CalenderDays.xCompareDisplayDates(txtFromDate.Text, txtToDate.Text) == false)
                {
                    MessageBox.Show("Invalid From Date");
                    return;
                }


                DateTime.TryParseExact(txtFromDate.Text, "dd.MM.yyyy",
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None, out DateTime xFromDate);


                DateTime.TryParseExact(txtToDate.Text, "dd.MM.yyyy",
                                        System.Globalization.CultureInfo.InvariantCulture,
                                        System.Globalization.DateTimeStyles.None, out DateTime xToDate);

                // Walks the range one day at a time with both ends included, so From equal to To
                // adds one day.
                for (DateTime xDt = xFromDate; xDt <= xToDate; xDt = xDt.AddDays(1))
                {
                    string xDate = xDt.ToString("yyyyMMdd");

                    // Dates already in the cache are skipped, which keeps their existing
                    // descriptions.
                    if (!mLst.Exists(p => p.xDate == xDate))
                    {
                        // The single description box supplies both the short and the long
                        // description.
                        xAdd(DBConn, xDate, txtDesc.Text, txtDesc.Text);
                    }
                }

                PopDGV(DGV);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes each day of the validated inclusive range, first from the table and then from
        /// the cache.
        /// </summary>
        public static void xDeleteRangeClick(SqlConnection DBConn, DataGridView DGV, TextBox txtFromDate, TextBox txtToDate)
        {
            try
            {
                if (PTMFunctions.xIsddMMyyyyDotDate(txtFromDate.Text) == false)
                {
                    MessageBox.Show("Invalid From Date");
                    return;
                }

                if (PTMFunctions.xIsddMMyyyyDotDate(txtToDate.Text) == false)
                {
                    MessageBox.Show("Invalid To Date");
                    return;
                }

                if (CalenderDays.xCompareDisplayDates(txtFromDate.Text, txtToDate.Text) == false)
                {
                    MessageBox.Show("Invalid From Date");
                    return;
                }


                DateTime.TryParseExact(txtFromDate.Text, "dd.MM.yyyy",
                                        System.Globalization.CultureInfo.InvariantCulture,
                                        System.Globalization.DateTimeStyles.None, out DateTime xFromDate);


                DateTime.TryParseExact(txtToDate.Text, "dd.MM.yyyy",
                                        System.Globalization.CultureInfo.InvariantCulture,
                                        System.Globalization.DateTimeStyles.None, out DateTime xToDate);

                for (DateTime xDt = xFromDate; xDt <= xToDate; xDt = xDt.AddDays(1))
                {
                    string xDate = xDt.ToString("yyyyMMdd");

                    if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjHoliday WHERE xDate = '" + xDate + "' ", bMessageDisplay: false))
                    {
                        return;
                    }

                    mLst.RemoveAll(p => p.xDate == xDate);
                }

                PopDGV(DGV);
            }
            catch (Exception)
            {
            }
        }

        public static void xUpDateClick(SqlConnection DBConn, TextBox txtShrtDesc, TextBox txtLongDesc, TextBox txtDate, DataGridView DGV)
        {
            try
            {
                // Nothing happens unless a grid row is selected.
                if (!PTMFunctions.gIsDGVSelected(DGV, out int xSelRowIndex))
                {
                    return;
                }

                // The first cell holds the display date that PopDGV wrote through DBToDotDate. It
                // is passed through DotToDBDate so it can match the cache keys.
                string xDate = DGV.Rows[xSelRowIndex].Cells[0].Value.ToString();
                xDate = CalenderDays.DotToDBDate(xDate);

                if (string.IsNullOrEmpty(txtShrtDesc.Text))
                {
                    MessageBox.Show("Please Enter Short Description");
                    return;
                }

                if (string.IsNullOrEmpty(txtLongDesc.Text))
                {
                    // An empty long description takes the short one, and the text box is updated
                    // to show it.
                    txtLongDesc.Text = txtShrtDesc.Text;
                }

                if (mLst.Exists(p => p.xDate == xDate))
                {
                    int i = mLst.FindIndex(p => p.xDate == xDate);

                    mLst[i].xShrtDesc = txtShrtDesc.Text;
                    mLst[i].xLngDesc = txtLongDesc.Text;
                }

                // Only the edited date is rewritten, not the whole table.
                UpLoadSingle(DBConn, xDate);
                PopDGV(DGV);

                // PopDGV rebuilds every row and clears the selection. Dates do not change in an
                // edit, so the sorted grid keeps the same index for this date.
                DGV.Rows[xSelRowIndex].Selected = true;
            }
            catch (Exception)
            {
            }
        }

        #endregion


        #region For Various Forms

        /// <summary>
        /// Returns the live cache list itself, so changes a caller makes to it are changes to the
        /// cache.
        /// </summary>
        public static List<CQBClasses.Holiday> GetList()
        {
            return mLst;
        }

        /// <summary>
        /// Rebuilds the columns as well as the rows, so the grid needs no setup by the caller.
        /// </summary>
        public static void PopDGV(DataGridView DGV)
        {
            try
            {
                DGV.Rows.Clear();
                DGV.Columns.Clear();

                DGV.Columns.Add("xDate", "Date");
                DGV.Columns.Add("xShrtDesc", "Description");

                DGV.Columns[0].Width = 75;
                DGV.Columns[1].Width = 200;

                // Column sorting is turned off so the grid order stays the date order, which
                // xUpDateClick depends on for row indexes.
                DGV.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;


                // Sorting the eight-digit year-month-day keys as numbers gives chronological
                // order, because a later date always forms a larger number.
                List<CQBClasses.Holiday> xLst = mLst.OrderBy(p => Convert.ToDouble(p.xDate)).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    int Index = DGV.Rows.Add();

                    DGV.Rows[Index].Cells[0].Value = CalenderDays.DBToDotDate(xLst[i].xDate);
                    DGV.Rows[Index].Cells[1].Value = xLst[i].xShrtDesc;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
        #endregion
    }
}
