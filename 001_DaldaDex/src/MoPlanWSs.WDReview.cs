/*
 * Moves the monthly planning table dbo.PTM_PrjMonthlyPlanning1 to and from a CSV file, and fills
 * DevExpress worksheets with work-done review figures. xWriteTableToFile writes one nine-field
 * line per table row. xReadFileToTable reads those lines back, rebuilds nine fields and replaces
 * the table's contents through xInsertPlanRows inside one transaction. The review methods walk the
 * major items as a hierarchy of 3-, 6- and 9-character IDs, write a heading row for each
 * 6-character group, then item rows below it. A row counter n is passed by reference so each item
 * writer picks the next free row. Errors are shown in a message box and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class MoPlanWSs
    {
        /// <summary>
        /// Returns true once the file is written and false after showing the error message. The
        /// whole table is collected in memory before the file is opened, so a failed query leaves
        /// no partial file.
        /// </summary>
        public static bool xWriteTableToFile(SqlConnection DBConn)
        {
            try
            {
                // The file goes into the configured data folder with a fixed prefix and the
                // current time in its name, so each export creates a new file rather than
                // overwriting an earlier one.
                string xFileName = CQBClasses.GVar.Path.DataFile + "301_Monthly Planning-" + DateTime.Now.ToString("yyyMMddHHmmffss") + ".csv";
                SqlCommand DBCmd1 = new SqlCommand("SELECT * FROM dbo.PTM_PrjMonthlyPlanning1 ", DBConn);
                DBCmd1.CommandType = CommandType.Text;
                StringBuilder sb = new StringBuilder();
                // One timestamp is taken before the loop, so every exported line carries the same
                // xTimeStamp value together with the connection's user ID.
                string xTS = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                using (SqlDataReader rdr = DBCmd1.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        // Quotes are placed so that the first field carries only a closing quote;
                        // the reader trims quotes from both ends of every field, so the imbalance
                        // is harmless on import.
                        string xLine = rdr["xMonthExec"].ToString().Trim() + "','" + rdr["xPlanID"].ToString().Trim() + "','" + rdr["xWFID9"].ToString().Trim() + "','" + rdr["xItemID"].ToString().Trim() + "'";
                        // Text values are written without escaping; the reader rejoins extra
                        // fields into xCompName, but a comma inside any other field changes the
                        // field count and the reader will skip that line.
                        xLine += "," + rdr["xWDQty"].ToString().Trim() + "," + rdr["xPlanQty"].ToString().Trim() + ",'" + rdr["xCompName"].ToString().Trim() + "'";
                        // These two fields bring each line to nine fields, the count
                        // xReadFileToTable requires.
                        xLine += ",'" + CQBClasses.GVar.ConnString.UserID + "','" + xTS + "'";
                        sb.AppendLine(xLine);
                    }
                }

                // The writer is opened only after all rows are read, and it is closed right after
                // the single Write call.
                StreamWriter sw = new StreamWriter(xFileName);
                sw.Write(sb);
                sw.Close();

                return true;
            }
            catch (Exception ex)
            {
                // Any failure, in the query or in the file write, ends here and is reported to the
                // user rather than thrown.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Returns false without touching the table when the file does not exist. It returns true
        /// after commit, or false after rollback and an error message.
        /// </summary>
        public static bool xReadFileToTable(SqlConnection DBConn, string xFileName)
        {

            try
            {
                if (!File.Exists(xFileName))
                {
                    return false;
                }

                // The table is emptied before the file is read; the delete and the inserts run in
                // one transaction, so if reading or inserting fails later the deleted rows are
                // restored.
                using (SqlCommand xTranCmd = new SqlCommand("BEGIN TRANSACTION", DBConn)) { xTranCmd.ExecuteNonQuery(); }
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjMonthlyPlanning1", false);
                StreamReader sr = new StreamReader(xFileName);
                string xLine = "";
                int n = 0;
                var xRows = new List<string[]>();
                bool xGotOne = false;
                do
                {
                    xLine = sr.ReadLine();
                    if (xLine == null)
                    {
                        break;
                    }
                    // Fields are split on every comma with no quote handling, so a comma inside a
                    // quoted value yields extra fields.
                    string[] xFields = xLine.Split(',');
                    if (xFields.Length > 9)
                    {
                        // Keeps the first six fields and the last two, and joins everything in
                        // between back into xCompName. For example, with 10 fields, fields 6 and 7
                        // are joined with a comma, and fields 8 and 9 stay last, giving 9 fields.
                        xFields = xFields.Take(6).Concat(new[] { string.Join(",", xFields, 6, xFields.Length - 8) }).Concat(xFields.Skip(xFields.Length - 2)).ToArray();
                    }
                    // Extra fields are rejoined into xCompName; lines with fewer than nine fields,
                    // including a blank line, are dropped silently.
                    if (xFields.Length != 9) continue;

                    xRows.Add(xFields);
                    xGotOne = true;
                    n++;
                    // Once the running count passes 900, the collected rows are inserted and the
                    // list is cleared, so memory stays bounded on large files.
                    if (n > 900)
                    {
                        xInsertPlanRows(DBConn, xRows);
                        xGotOne = false;
                        xRows.Clear();
                    }

                } while (xLine != null);
                // Inserts whatever rows remain after the last flush; xGotOne is false when the
                // last read line triggered a flush or no valid line was found.
                if (xGotOne)
                {
                    xInsertPlanRows(DBConn, xRows);

                }
                sr.Close();
                // Commit happens only after every batch is inserted, so the delete and all inserts
                // become visible together.
                using (SqlCommand xTranCmd = new SqlCommand("COMMIT TRANSACTION", DBConn)) { xTranCmd.ExecuteNonQuery(); }
                return true;

            }
            catch (Exception ex)
            {
                // Runs for any exception after the existence check, undoing the delete and any
                // batches already inserted.
                CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false);
                System.Windows.Forms.MessageBox.Show(ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Inserts the given rows with multi-row INSERT statements of up to 200 rows each. Each row
        /// must hold at least nine fields; a 901-row list, for example, becomes five statements of
        /// 200, 200, 200, 200 and 101 rows.
        /// </summary>
        private static void xInsertPlanRows(SqlConnection DBConn, List<string[]> xRows)
        {
            // 200 rows at nine parameters each gives 1800 parameters per command, below SQL
            // Server's limit of 2100 parameters per request.
            const int xBatchSize = 200;
            for (int r = 0; r < xRows.Count; r += xBatchSize)
            {
                using (SqlCommand DBCmd = new SqlCommand())
                {
                    DBCmd.Connection = DBConn;
                    DBCmd.CommandType = CommandType.Text;
                    var sb = new StringBuilder("INSERT INTO dbo.PTM_PrjMonthlyPlanning1 (xMonthExec,xPlanID,xWFID9,xItemID,xWDQty,xPlanQty,xCompName,xUserId,xTimeStamp) VALUES");
                    int xEnd = Math.Min(r + xBatchSize, xRows.Count);
                    for (int i = r; i < xEnd; i++)
                    {
                        sb.Append(i == r ? "(" : ",(");
                        for (int f = 0; f < 9; f++)
                        {
                            // Parameter names use the row's index in the whole list plus the field
                            // index, for example @p205_3 in the second batch, so names are unique
                            // within each command.
                            string xParam = "@p" + i.ToString() + "_" + f.ToString();
                            sb.Append(f == 0 ? xParam : "," + xParam);
                            // Values are trimmed of spaces and then of surrounding single quotes,
                            // removing the quoting added by the writer. They are sent as strings,
                            // leaving conversion to the column types to SQL Server.
                            DBCmd.Parameters.AddWithValue(xParam, xRows[i][f].Trim().Trim('\''));
                        }
                        sb.Append(")");
                    }
                    DBCmd.CommandText = sb.ToString();
                    DBCmd.ExecuteNonQuery();
                }
            }
        }


        /// <summary>
        /// Clears the sheet and writes a 14-column header. It then writes a bold dark-blue heading
        /// row for each 6-character major-item group under every 3-character group, in sequence
        /// order. If xPlanID is not in mLst, only the header is left.
        /// </summary>
        public static void xPopWBWDReview(Worksheet xWS, string xPhPID, string xPhAID, string xDate, StyleCollection xStyles, List<CQBClasses.Resource> xLstMajorItems, string xPlanID, string xFlagPorQ, bool xShowMinor, bool xShowFTD)
        {
            try
            {
                string xFromMonth = "";
                CalenderDays.xGetPrevMonth(xPlanID, out xFromMonth);
                // The previous-month ID must have at least six characters; characters 4-5 go to
                // xGetMonthFromID and characters 2-3 are appended after a dash to form the column
                // label. A shorter ID throws and is reported by the catch.
                xFromMonth = CalenderDays.xGetMonthFromID(xFromMonth.Substring(4, 2)) + "-" + xFromMonth.Substring(2, 2);

                // Clearing the used range first removes rows left from an earlier fill, since
                // later rows are written by index from row 1.
                xWS.Clear(xWS.GetUsedRange());

                Row xRow = xWS.Rows[0];
                xRow[0].Value = "Sr No";
                xRow[1].Value = "Code";
                xRow[2].Value = "Description";
                xRow[3].Value = "Composition";
                xRow[4].Value = "Unit";
                xRow[5].Value = "Rate";
                xRow[6].Value = "Des Qty";

                xRow[7].Value = "WD Qty (" + xFromMonth + ")";
                xRow[8].Value = "Plan FTM";
                xRow[9].Value = "WD FTD";
                xRow[10].Value = "WD FTM";
                xRow[11].Value = "WD Total";
                xRow[12].Value = "WD %";
                xRow[13].Value = "Bal Qty";


                xRow.Font.Bold = true;
                xWS.DefaultColumnWidth = 200;
                xWS.Columns[2].Width = 500;
                xWS.Columns[3].Width = 400;
                xWS.Columns[7].Width = 500;

                xWS.FreezeColumns(0);

                int n = 0;
                //Getting current plan
                DrareRel.MoPlanWS xPlanWS = mLst.Find(p => p.xPlanID == xPlanID);
                // Without a matching plan the method stops after the header, leaving the column
                // hiding and freezing steps at the end unapplied.
                if (xPlanWS == null) { return; }


                List<DrareRel.MoWFItemRow> xLstMoWFItemRows = xPlanWS.xLstWFItemRows;

                // Only IDs of exact length 3 form the top level; each level below is selected by
                // ID length and by matching the parent ID as a prefix.
                List<CQBClasses.Resource> xLstMajItem3 = (from p in xLstMajorItems
                                                          where p.xID.Length == 3
                                                          orderby p.xSeqNo
                                                          select p).ToList();
                for (int i = 0; i < xLstMajItem3.Count; i++)
                {
                    List<CQBClasses.Resource> xLstMajItem6 = (from p in xLstMajorItems
                                                              where p.xID.Length == 6 && p.xID.Substring(0, 3) == xLstMajItem3[i].xID
                                                              orderby p.xSeqNo
                                                              select p).ToList();
                    for (int j = 0; j < xLstMajItem6.Count; j++)
                    {
                        List<CQBClasses.Resource> xLstMajItem9 = (from p in xLstMajorItems
                                                                  where p.xID.Length == 9 && p.xID.Substring(0, 6) == xLstMajItem6[j].xID
                                                                  orderby p.xSeqNo
                                                                  select p).ToList();

                        // n starts at 0 for the header, so the first group heading lands in row 1.
                        n++;
                        xRow = xWS.Rows[n];

                        xRow[0].Value = xLstMajItem6[j].xID;
                        xRow[1].Value = xLstMajItem6[j].xCode;
                        xRow[2].Value = xLstMajItem6[j].xDescription;
                        xRow.Font.Bold = true;
                        xRow.Font.Color = Color.DarkBlue;

                        for (int ml = 0; ml < xLstMajItem9.Count; ml++)
                        {

                            CQBClasses.Resource xItem = xLstMajItem9[ml];

                            DrareRel.MoWFItemRow xMoRow = xLstMoWFItemRows.Find(p => p.xItemID == xItem.xID);

                            if (xShowMinor)
                            {
                                List<string> xLstMinors = ItemMajorMinors.xGetListMinorIDByMajorItemID("102", xItem.xID);

                                List<CQBClasses.Resource> xLstMinorItems = Resources.xGetListAll().FindAll(p => xLstMinors.Contains(p.xID)).ToList();
                                for (int mi = 0; mi < xLstMinorItems.Count; mi++)
                                {
                                    DrareRel.MoWFItemRow xMoRowM = xLstMoWFItemRows.Find(p => p.xItemID == xLstMinorItems[mi].xID);
                                }

                            }

                        }
                    }
                }

                // Columns 0 and 1 hold the ID and code used for identification, and are hidden
                // once all rows are written.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Visible = false;
                xWS.FreezePanes(0, 3);
            }
            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Builds a review sheet grouped by work front. For each work front it repeats the
        /// 3/6/9-character item hierarchy, but keeps only 9-character items linked to that front.
        /// Item rows are written by xPopWBWDByReviewByWF1, which receives n by reference and moves
        /// it forward.
        /// </summary>
        public static void xPopWBWDReviewByWF(Worksheet xWS, string xPhPID, string xPhAID, string xDate, List<CQBClasses.Resource> xLstMajorItems, string xLinOrNonLin, string xPlanID, bool xShowMinor, bool xShowFTD)
        {
            try
            {
                string xFromMonth = "";
                CalenderDays.xGetPrevMonth(xPlanID, out xFromMonth);
                xFromMonth = CalenderDays.xGetMonthFromID(xFromMonth.Substring(4, 2)) + "-" + xFromMonth.Substring(2, 2);

                xWS.Clear(xWS.GetUsedRange());

                Row xRow = xWS.Rows[0];
                xRow[0].Value = "Sr No";
                xRow[1].Value = "Code";
                xRow[2].Value = "WorkFront";
                xRow[3].Value = "Description";
                xRow[4].Value = "Unit";
                xRow[5].Value = "Des Qty";
                xRow[6].Value = "WD Qty(" + xFromMonth + ")";
                xRow[7].Value = "WD FTD";
                xRow[8].Value = "WD FTM";
                xRow[9].Value = "WD Total";
                xRow[10].Value = "WD %";
                xRow[11].Value = "Bal Qty";

                xRow.Font.Bold = true;
                xWS.DefaultColumnWidth = 300;
                xWS.Columns[2].Width = 600;
                xWS.Columns[3].Width = 600;
                xWS.Columns[6].Width = 500;
                xWS.FreezeColumns(0);


                int n = 0;
                //Getting current plan
                DrareRel.MoPlanWS xPlanWS = mLst.Find(p => p.xPlanID == xPlanID);
                if (xPlanWS == null) { return; }


                // The same heading for a 6-character group can appear once under each work front
                // that has linked items, so the sheet repeats groups per front.
                List<DrareRel.WorkFront> xLstWF = WorkFronts.xGetList6();
                for (int m = 0; m < xLstWF.Count; m++)
                {
                    List<CQBClasses.Resource> xLstMajItem3 = (from p in xLstMajorItems
                                                              where p.xID.Length == 3
                                                              orderby p.xSeqNo
                                                              select p).ToList();
                    // Item IDs linked to the current work front are collected once per front and
                    // used to filter every 9-character list below.
                    List<string> xLstWFI = (from p in WFItems.GetListByWFID6(xLstWF[m].xID)
                                            select p.ItemId).ToList();

                    for (int i = 0; i < xLstMajItem3.Count; i++)
                    {
                        List<CQBClasses.Resource> xLstMajItem6 = (from p in xLstMajorItems
                                                                  where p.xID.Length == 6 && p.xID.Substring(0, 3) == xLstMajItem3[i].xID
                                                                  orderby p.xSeqNo
                                                                  select p).ToList();
                        for (int j = 0; j < xLstMajItem6.Count; j++)
                        {
                            List<CQBClasses.Resource> xLstMajItem9 = (from p in xLstMajorItems
                                                                      where p.xID.Length == 9 && p.xID.Substring(0, 6) == xLstMajItem6[j].xID
                                                                      orderby p.xSeqNo
                                                                      select p).ToList();

                            List<CQBClasses.Resource> xLstItems = (from p in xLstMajItem9
                                                                   where xLstWFI.Contains(p.xID)
                                                                   select p).ToList();

                            // Groups with no item linked to this front are skipped, so no empty
                            // heading row is written and n is not advanced.
                            if (xLstItems.Count == 0) { continue; }

                            n++;
                            xRow = xWS.Rows[n];

                            xRow[0].Value = xLstMajItem6[j].xID;
                            xRow[1].Value = xLstMajItem6[j].xCode;
                            xRow[2].Value = xLstMajItem6[j].xDescription;
                            xRow.Font.Bold = true;
                            xRow.Font.Color = Color.DarkBlue;

                            for (int ml = 0; ml < xLstItems.Count; ml++)
                            {

                                CQBClasses.Resource xItem = xLstItems[ml];

                                // The heading row for the group was written at row n; the item
                                // writer is expected to advance n before writing its own rows.
                                xPopWBWDByReviewByWF1(xWS, xPhPID, xPhAID, xDate, ref n, xItem, xLstWF[m].xID, xShowFTD, false);

                                if (xShowMinor)
                                {
                                    List<string> xLstMinors = ItemMajorMinors.xGetListMinorIDByMajorItemID("102", xItem.xID);

                                    List<CQBClasses.Resource> xLstMinorItems = Resources.xGetListAll().FindAll(p => xLstMinors.Contains(p.xID)).ToList();
                                    for (int mi = 0; mi < xLstMinorItems.Count; mi++)
                                    {
                                        // A minor item is written only if it can be read back by
                                        // ID, and only if its first nine characters (its major
                                        // prefix) are linked to the current work front.
                                        if (Resources.xGetByID(xLstMinorItems[mi].xID, out CQBClasses.Resource xItemMi))
                                        {
                                            if (WFItems.xExists(xLstWF[m].xID, xLstMinorItems[mi].xID.Substring(0, 9)))
                                            {
                                                xPopWBWDByReviewByWF1(xWS, xPhPID, xPhAID, xDate, ref n, xItemMi, xLstWF[m].xID, xShowFTD, true);
                                            }

                                        }

                                    }
                                }
                            }
                            // These settings are reapplied after each written group; a sheet with
                            // no written group keeps its columns visible.
                            xWS.Columns[0].Visible = false;
                            xWS.Columns[1].Visible = false;
                            xWS.FreezePanes(0, 3);
                        }

                    }

                }
            }
            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns whether mLst holds a plan with this ID; any exception, such as an unset list, is
        /// reported as false.
        /// </summary>
        public static bool Exists(string xPlanID)
        {
            try
            {
                return mLst.Exists(p => p.xPlanID == xPlanID);
            }
            catch { return false; }
        }
        /// <summary>
        /// Writes one item row at the given row index without moving any counter. ID, code, name
        /// and composition are always written. The figure columns are filled only when a plan row
        /// is supplied.
        /// </summary>
        public static void xPopWBWDReviewByWF1(Worksheet xWS, string xPhID, string xDate, int n, DrareRel.MoWFItemRow xMoRow, CQBClasses.Resource xItem, string xCompName, StyleCollection xStyles, string xPlanID, string xFlagPorQ, bool xShowMinor = false)
        {
            try
            {


                Row xRow = xWS.Rows[n];

                xRow[0].Value = xItem.xID;
                xRow[1].Value = xItem.xCode;
                xRow[2].Value = xItem.xName;
                xRow[3].Value = xCompName;

                // With no plan row, only the four identity cells are written, and the rest of the
                // row stays empty.
                if (xMoRow == null) { return; }

                double xTotPlanQty = 0;
                string xUnit = Units.xGetNameFromID(xItem.xUnitID);

                xRow[4].Value = xUnit;
                xRow[5].Value = 0;
                xRow[6].Value = Math.Round(xTotPlanQty, 2);


                // Sums work done from every plan cell whose month ID is numerically before
                // xPlanID, so both IDs must parse as numbers; month IDs 5 and 6 would count
                // towards plan 7.
                double xWDQtyToMonth = xMoRow.xLstPlanCells.FindAll(p => Convert.ToDouble(p.xMonthExec) < Convert.ToDouble(xPlanID)).Select(p => p.xWDQty).Sum();
                // Work done before the month is capped at the total plan quantity, keeping the
                // balance at zero or above.
                if (xWDQtyToMonth > xTotPlanQty)
                {
                    xWDQtyToMonth = xTotPlanQty;
                }
                double xBalQty = xTotPlanQty - xWDQtyToMonth;
                xRow[7].Value = Math.Round(xWDQtyToMonth, 2);


                // Column 8 shows "-" when the plan row has no cell for the current plan month;
                // otherwise it shows the cell's plan quantity scaled by the total.
                var xPlanCell = xMoRow.xLstPlanCells.Find(p => Convert.ToDouble(p.xMonthExec) == Convert.ToDouble(xPlanID));
                if (xPlanCell == null)
                {
                    xRow[8].Value = "-";
                }
                else
                {
                    xRow[8].Value = xPlanCell.xPlanQty * xTotPlanQty;
                }



                // Tasks are fetched for the month given by the first six characters of xDate, so
                // xDate must start with that month ID.
                var xListTasks = MultiTasks.DL_Month_SI_AllWF(null, xPhID, xDate.Substring(0, 6), xItem.xID);
                // Only tasks whose start date equals xDate exactly count as today's quantity; the
                // month total below includes every returned task.
                double xdblTodayTotal = xListTasks.FindAll(p => p.xDateFrom == xDate).Select(p => p.xQuantity).Sum();

                xRow[9].Value = xdblTodayTotal;

                double dblMonthTotal = xListTasks.Select(p => p.xQuantity).Sum();

                xRow[10].Value = dblMonthTotal;


                // The running total adds this month's tasks to the capped earlier work done.
                double dblRevisedWithDecQty = xWDQtyToMonth + dblMonthTotal;
                xRow[11].Value = dblRevisedWithDecQty;
                xRow[12].Value = Math.Round(dblRevisedWithDecQty / xTotPlanQty * 100, 2);
                xRow[13].Value = Math.Round(xBalQty, 2);

                // Rows with any quantity recorded for xDate are shown in green.
                if (xdblTodayTotal != 0)
                {
                    xRow.Font.Color = Color.Green;
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes one item row at n+1, raises n to match, and skips the row entirely when xShowFTD
        /// is set and nothing was done on xDate. Tasks are looked up by the first nine characters
        /// of the item ID, so a minor item is reported against its major prefix.
        /// </summary>
        public static void xPopWBWDReview1(Worksheet xWS, string xPhPID, string xPhAID, string xDate,
            ref int n, DrareRel.MoWFItemRow xMoRow, CQBClasses.Resource xItem, StyleCollection xStyles, string xPlanID, string xFlagPorQ, bool xIsMinor, bool xShowFTD)
        {
            try
            {

                var xTskList = MultiTasks.DL_Month_SI_AllWF(null, xPhAID, xDate.Substring(0, 6), xItem.xID.Substring(0, 9));
                // Tasks dated after xDate are dropped, so the month total below is a month-to-date
                // figure. Both dates are compared as numbers.
                xTskList = xTskList.FindAll(p => Convert.ToDouble(p.xDateFrom) <= Convert.ToDouble(xDate));
                var xListTasks = xTskList.FindAll(p => p.xDateFrom == xDate);
                double xdblTodayTotal = xListTasks.Select(p => p.xQuantity).Sum();
                // Returning before n is raised means a filtered-out item leaves no blank row and
                // the caller's next row stays the same.
                if (xShowFTD && xdblTodayTotal == 0) { return; }
                double dblMonthTotal = xTskList.Select(p => p.xQuantity).Sum();

                double xTotPlanQty = 0;

                // Prior work done comes from plan cells with a month ID numerically before
                // xPlanID, capped below at the total plan quantity.
                double xWDQtyToMonth = xMoRow.xLstPlanCells.FindAll(p => Convert.ToDouble(p.xMonthExec) < Convert.ToDouble(xPlanID)).Select(p => p.xWDQty).Sum();
                if (xWDQtyToMonth > xTotPlanQty)
                {
                    xWDQtyToMonth = xTotPlanQty;
                }
                // n is raised before writing, so after the call it points at the row just written
                // and the caller can continue from it.
                n = n + 1;

                Row xRow = xWS.Rows[n];

                xRow[0].Value = xItem.xID;
                xRow[1].Value = xItem.xCode;
                xRow[2].Value = xItem.xName;
                xRow[3].Value = Units.xGetNameFromID(xItem.xUnitID);
                xRow[4].Value = xItem.xRate;

                xRow[5].Value = Math.Round(xTotPlanQty, 2);

                double xBalQty = xTotPlanQty - xWDQtyToMonth;
                xRow[6].Value = Math.Round(xWDQtyToMonth, 2);
                xRow[8].Value = Math.Round(xdblTodayTotal, 2);
                xRow[9].Value = Math.Round(dblMonthTotal, 2);
                double dblRev = xWDQtyToMonth + dblMonthTotal;

                xRow[10].Value = Math.Round(dblRev, 2);

                xRow[11].Value = Math.Round((dblRev / xTotPlanQty) * 100, 2);

                xRow[12].Value = Math.Round(xBalQty, 2);

                // Items with work on xDate are green. Minor items without it are blue, and other
                // major items keep the sheet's default color.
                if (xdblTodayTotal == 0)
                {
                    if (xIsMinor)
                    {
                        xRow.Font.Color = Color.Blue;
                    }
                }
                else
                {
                    xRow.Font.Color = Color.Green;
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }


        }
    }
}
