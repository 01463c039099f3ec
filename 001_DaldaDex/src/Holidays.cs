/*
 * Keeps a shared in-memory list of holidays in step with the dbo.PTM_PrjHoliday table and shows
 * that list in a WinForms grid. Each holiday has a yyyyMMdd date key, a short description and a
 * long description. DownLoad refills the list from the table. The click handlers change the list
 * first and then write it back, either as a whole through UpLoad, which deletes all rows and
 * reinserts them in batches through ActualDBUpLoad, or for one date through UpLoadSingle. PopDGV
 * rebuilds the grid from the list after each change, and every method swallows exceptions, so a
 * failure shows only as data left unchanged.
 */
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
   public class Holidays
   {
      #region Variable Declaration

      /// <summary>
      /// Static and shared by every caller; GetList hands out this same instance, so changes a
      /// caller makes to the returned list change it here too.
      /// </summary>
      private static List<DrareRel.Holiday> mLst = [];

      #endregion // Variable Declaration

      #region Methods

      /// <summary>
      /// Doubles single quotes so the value can sit inside a SQL string literal, e.g. New Year's
      /// becomes New Year''s; null stays null.
      /// </summary>
      private static string xSqlText(string xValue)
      {
         return xValue?.Replace("'", "''");
      }

      /// <summary>
      /// Replaces the table row for one date with the current list entry for that date, by deleting
      /// the row and then inserting the entry again.
      /// </summary>
      public static void UpLoadSingle(SqlConnection DBConn, string xDate)
      {
         try
         {
            CQSQL.ExeNonQuery(DBConn, @"DELETE FROM dbo.PTM_PrjHoliday WHERE xDate = '" + xSqlText(xDate) + "' ", false);
            // If no holiday with this date is in mLst, H is null and ActualDBUpLoad returns false,
            // which is not checked, after the delete has already run.
            DrareRel.Holiday H = mLst.Find(p => p.xDate == xDate);
            ActualDBUpLoad(DBConn, [H]);
         }
         catch
         {
         }
      }

      /// <summary>
      /// Called by AddRange and by xAdd after the list changes.
      /// </summary>
      public static void UpLoad(SqlConnection DBConn)
      {
         try
         {
            // A full upload replaces the whole table with mLst; any row written by another user
            // since the last download is lost. The delete and the inserts run in one transaction,
            // so a refused insert keeps the stored rows.
            CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
            CQSQL.ExeNonQuery(DBConn, @"DELETE FROM dbo.PTM_PrjHoliday", false);
            bool xDone = ActualDBUpLoad(DBConn, mLst);
            CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
         }
         catch
         {
         }
      }

      /// <summary>
      /// Sends the list as multi-row INSERTs of at most 100 rows each, all stamped with the same
      /// user id and time. With 250 items, pass 0 covers indexes 0 to 99, pass 1 covers 100 to 199,
      /// and pass 2 covers 200 to 249; that pass ends at xIndex 299, which is not below 250, so the
      /// loop stops. An empty list runs one pass, inserts nothing and returns true.
      /// </summary>
      public static bool ActualDBUpLoad(SqlConnection DBConn, List<DrareRel.Holiday> xLst)
      {
         try
         {
            {
               int xIndex = 0;
               int xLoop = 0;
               // Local time, taken once so that every batch of one upload shares the same stamp.
               string xDT = DateTime.Now.ToString("yyyyMMddHHmmss");

               do
               {
                  bool RowsInserted = false;
                  System.Text.StringBuilder sb = new();
                  for (int i = 0; i < 100; i++)
                  {
                     // After the inner loop, xIndex is always xLoop*100+99, the last slot of the
                     // batch. With exactly 100 items it is 99 after pass 0, so one more pass runs
                     // that adds nothing.
                     xIndex = xLoop * 100 + i;
                     if (xIndex < xLst.Count)
                     {
                        sb.Append(",('" + xSqlText(xLst[xIndex].xDate) + "','" + xSqlText(xLst[xIndex].xShrtDesc) + "','" + xSqlText(xLst[xIndex].xLngDesc) + "','" + xSqlText(CQBClasses.GVar.ConnString.UserID) + "','" + xDT + "')");
                        RowsInserted = true;
                     }
                  }

                  xLoop++;

                  if (RowsInserted)
                  {
                     // The range [1..] drops the leading comma of the first appended tuple.
                     string xInsert = @"INSERT INTO dbo.PTM_PrjHoliday (xDate,xShrtDesc,xLngDesc,xUserId,xTimeStamp) VALUES " + sb.ToString()[1..];
                     // A refused batch stops the upload, and the method returns false.
                     if (!CQSQL.ExeNonQuery(DBConn, xInsert, false)) return false;
                  }

               } while (xIndex < xLst.Count);
            }
            return true;
         }
         catch
         {
            return false;
         }
      }

      /// <summary>
      /// Reads the caller's open reader into a new list and leaves mLst alone. Closing the reader
      /// is left to the caller. If an exception is thrown, rows already read are dropped and an
      /// empty list is returned.
      /// </summary>
      public static List<DrareRel.Holiday> ActualDBDownLoad(SqlDataReader oReader)
      {
         try
         {
            List<DrareRel.Holiday> xLst = [];
            while (oReader.Read())
            {
               DrareRel.Holiday H = new()
               {
                  xDate = oReader["xDate"].ToString().Trim(),
                  xShrtDesc = oReader["xShrtDesc"].ToString().Trim(),
                  xLngDesc = oReader["xLngDesc"].ToString().Trim()
               };

               xLst.Add(H);
            }

            return xLst;
         }
         catch
         {
            return [];
         }
      }

      public static void DownLoad(SqlConnection DBConn)
      {
         try
         {
            // The list is cleared before the query, so a failed query or read leaves it empty or
            // only partly filled.
            mLst.Clear();
            SqlCommand cmd = new("SELECT * FROM dbo.PTM_PrjHoliday", DBConn)
            {
               CommandType = System.Data.CommandType.Text
            };
            using SqlDataReader oReader = cmd.ExecuteReader();
            while (oReader.Read())
            {
               DrareRel.Holiday H = new()
               {
                  xDate = oReader["xDate"].ToString().Trim(),
                  xShrtDesc = oReader["xShrtDesc"].ToString().Trim(),
                  xLngDesc = oReader["xLngDesc"].ToString().Trim()
               };

               mLst.Add(H);
            }
         }
         catch
         {
         }
      }

      /// <summary>
      /// Replaces the whole list. With a null connection the change stays in memory only; otherwise
      /// the table is rewritten to match.
      /// </summary>
      public static void AddRange(SqlConnection DBConn, List<DrareRel.Holiday> xLst)
      {
         try
         {
            mLst.Clear();
            mLst.AddRange(xLst);

            if (DBConn == null) return;

            UpLoad(DBConn);
         }
         catch
         {
         }
      }

      /// <summary>
      /// Each call rewrites the whole table, so adding N days through xAddRangeClick runs N full
      /// uploads.
      /// </summary>
      private static void xAdd(SqlConnection DBConn, string xDate, string xShortDesc, string xLongDesc)
      {
         try
         {
            DrareRel.Holiday H = new()
            {
               xDate = xDate,
               xShrtDesc = xShortDesc,
               xLngDesc = xLongDesc
            };

            mLst.Add(H);

            UpLoad(DBConn);
         }
         catch
         {
         }
      }

      public static void xAddRangeClick(SqlConnection DBConn,
                              System.Windows.Forms.DataGridView DGV,
                              System.Windows.Forms.TextBox txtDesc,
                              System.Windows.Forms.TextBox txtFromDate,
                              System.Windows.Forms.TextBox txtToDate)
      {
         try
         {
            if (txtDesc.Text == "")
            {
               System.Windows.Forms.MessageBox.Show("Please Enter Description");
               return;
            }

            if (!PTMFunctions.xIsddMMyyyyDotDate(txtFromDate.Text))
            {
               System.Windows.Forms.MessageBox.Show("Invalid From Date");
               return;
            }

            if (!PTMFunctions.xIsddMMyyyyDotDate(txtToDate.Text))
            {
               System.Windows.Forms.MessageBox.Show("Invalid To Date");
               return;
            }

            if (!CalenderDays.xCompareDisplayDates(txtFromDate.Text, txtToDate.Text))
            {
               System.Windows.Forms.MessageBox.Show("Invalid From Date");
               return;
            }

            DateTime dtFromDate;
            // The parse result is not checked here; if parsing fails, the out value is
            // DateTime.MinValue.
            DateTime.TryParseExact(txtFromDate.Text, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtFromDate);

            DateTime dtToDate;
            DateTime.TryParseExact(txtToDate.Text, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtToDate);

            // Both ends are included, so a three-day range gives three yyyyMMdd keys.
            for (DateTime date = dtFromDate; date <= dtToDate; date = date.AddDays(1))
            {
               string xDate = date.ToString("yyyyMMdd");
               // Dates already in the list are skipped, so a range add never overwrites existing
               // descriptions. The one description box fills both the short and the long text.
               if (!mLst.Exists(p => p.xDate == xDate))
               {
                  xAdd(DBConn, xDate, txtDesc.Text, txtDesc.Text);
               }
            }

            PopDGV(DGV);
         }
         catch
         {
         }
      }

      public static void xDeleteRangeClick(SqlConnection DBConn,
                                       System.Windows.Forms.DataGridView DGV,
                                       System.Windows.Forms.TextBox txtFromDate,
                                       System.Windows.Forms.TextBox txtToDate)
      {
         try
         {
            if (!PTMFunctions.xIsddMMyyyyDotDate(txtFromDate.Text))
            {
               System.Windows.Forms.MessageBox.Show("Invalid From Date");
               return;
            }

            if (!PTMFunctions.xIsddMMyyyyDotDate(txtToDate.Text))
            {
               System.Windows.Forms.MessageBox.Show("Invalid To Date");
               return;
            }

            if (!CalenderDays.xCompareDisplayDates(txtFromDate.Text, txtToDate.Text))
            {
               System.Windows.Forms.MessageBox.Show("Invalid From Date");
               return;
            }

            DateTime dtFromDate;
            DateTime.TryParseExact(txtFromDate.Text, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtFromDate);

            DateTime dtToDate;
            DateTime.TryParseExact(txtToDate.Text, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtToDate);

            for (DateTime date = dtFromDate; date <= dtToDate; date = date.AddDays(1))
            {
               string xDate = date.ToString("yyyyMMdd");
               // Days are removed one at a time. A refused delete stops the loop, leaving the
               // earlier days already removed from both the table and the list, with the grid not
               // refreshed.
               if (!CQSQL.ExeNonQuery(DBConn, @"DELETE FROM dbo.PTM_PrjHoliday WHERE xDate = '" + xDate + "' ", false)) return;
               mLst.RemoveAll(p => p.xDate == xDate);
            }

            PopDGV(DGV);
         }
         catch
         {
         }
      }

      /// <summary>
      /// Takes the date from the first cell of the selected row and turns it from dd.MM.yyyy
      /// display form into the table key before any check on the text boxes.
      /// </summary>
      public static void xUpDateClick(SqlConnection DBConn,
                              System.Windows.Forms.TextBox txtShrtDesc,
                              System.Windows.Forms.TextBox txtLongDesc,
                              System.Windows.Forms.TextBox txtDate,
                              System.Windows.Forms.DataGridView DGV)
      {
         try
         {
            if (!PTMFunctions.gIsDGVSelected(DGV, out int xSelectedRow)) return;

            string xDate = DGV.Rows[xSelectedRow].Cells[0].Value.ToString();
            xDate = CalenderDays.DotToDBDate(xDate);

            if (string.IsNullOrEmpty(txtShrtDesc.Text))
            {
               System.Windows.Forms.MessageBox.Show("Please Enter Short Description");
               return;
            }

            if (string.IsNullOrEmpty(txtLongDesc.Text))
            {
               // An empty long description takes the short one, and the text box is updated to
               // show it.
               txtLongDesc.Text = txtShrtDesc.Text;
            }

            // If the date is not in the list, nothing changes in memory, but UpLoadSingle still
            // runs.
            if (mLst.Exists(p => p.xDate == xDate))
            {
               int i = mLst.FindIndex(p => p.xDate == xDate);
               mLst[i].xShrtDesc = txtShrtDesc.Text;
               mLst[i].xLngDesc = txtLongDesc.Text;
            }

            UpLoadSingle(DBConn, xDate);

            PopDGV(DGV);
            // Reselects by index; PopDGV rebuilds the rows sorted by date, so the edited row keeps
            // its position only because editing does not change its date.
            DGV.Rows[xSelectedRow].Selected = true;
         }
         catch
         {
         }
      }

      public static List<DrareRel.Holiday> GetList()
      {
         return mLst;
      }

      public static void PopDGV(System.Windows.Forms.DataGridView DGV)
      {
         try
         {
            // Columns are cleared as well, so any layout set by a caller is replaced on each
            // refresh.
            DGV.Rows.Clear();
            DGV.Columns.Clear();

            DGV.Columns.Add("xDate", "Date");
            DGV.Columns.Add("xShrtDesc", "Description");

            DGV.Columns[0].Width = 75;
            DGV.Columns[1].Width = 200;

            DGV.Columns[0].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            DGV.Columns[1].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            // Sorting by the numeric value of a yyyyMMdd key matches date order. A key that is not
            // numeric throws and is caught, leaving the grid with its columns but only part of its
            // rows.
            List<DrareRel.Holiday> tLst = mLst.OrderBy(p => Convert.ToDouble(p.xDate)).ToList();
            for (int i = 0; i < tLst.Count; i++)
            {
               int r = DGV.Rows.Add();
               DGV.Rows[r].Cells[0].Value = CalenderDays.DBToDotDate(tLst[i].xDate);
               DGV.Rows[r].Cells[1].Value = tLst[i].xShrtDesc;
            }
         }
         catch
         {
         }
      }

      #endregion // Methods
   }
}
