/*
 * Keeps one shared, static list of named date ranges and keeps it in step with the
 * dbo.PTM_PrjDateRange table, a TreeView and CSV files. Most edits change the list first and then
 * write it out: either the whole table is emptied and refilled in batched inserts, or a single row
 * is deleted by xID and inserted again from the list. Tree nodes are keyed by xID, so the selected
 * node's Name is read back as the ID for delete, update, reorder and form filling. DownLoad,
 * ReadFile, AddRange or xAddDefault fill the list that the lookups read. The file also holds
 * MyFlags, a set of static click and link flags with a reset method.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace DaldaDex
{
    public class DateRanges
    {
        /// <summary>
        /// The one list every method here reads and changes; lookups return its own DateRange
        /// objects, so edits to them change this cache directly.
        /// </summary>
        private static List<DateRange> mLst = new List<DateRange>();

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, and turns null
        /// into an empty string; for example O'Neil becomes O''Neil.
        /// </summary>
        private static string xSqlText(string xValue)
        {
            return xValue == null ? "" : xValue.Replace("'", "''");
        }

        /// <summary>
        /// The row is deleted first and inserted again from the list. If the delete fails, nothing
        /// else happens. If the ID is not in the list, the row stays deleted.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, string xID)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjDateRange WHERE xID = '" + xSqlText(xID) + "' "))
                {
                    return;
                }

                DateRange oDtRange = mLst.Find(p => p.xID == xID);
                if (oDtRange == null)
                {
                    return;
                }
                ActualDBUpLoad(DBConn, new List<DateRange> { oDtRange });
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Replaces the whole table with the list: every row is deleted first and the list is then
        /// inserted in batches, so rows that are only in the table are lost.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjDateRange");
                ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Inserts the given ranges in multi-row INSERT statements of up to 100 rows each. Every
        /// row in one call shares one timestamp and the current user ID. Returns true when all
        /// batches succeed, including when the list is empty.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<DateRange> xLst)
        {
            try
            {
                int xLoc = 0;
                int j = 0;
                string xTimeStamp = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool xFound = false;
                    StringBuilder oSb = new StringBuilder();
                    // Each pass reads slots j*100 to j*100+99. With 250 items the passes cover
                    // 0-99, 100-199 and 200-249. The last pass ends with xLoc at 299, which stops
                    // the outer loop.
                    for (int i = 0; i < 100; i++)
                    {
                        xLoc = j * 100 + i;
                        if (xLoc < xLst.Count)
                        {
                            // Construct DB Upload
                            DateRange p = xLst[xLoc];
                            oSb.Append(",('" + xSqlText(p.xID) + "','" + xSqlText(p.xName) + "','" + xSqlText(p.xDBDateFrom) + "','" + xSqlText(p.xDBDateTo) + "','" + p.xSeqNo.ToString() + "','" + GVar.ConnString.UserID + "','" + xTimeStamp + "')");
                            xFound = true;
                        }
                    }
                    // With an empty list the first pass finds nothing and leaves xLoc at 99, so no
                    // INSERT is sent. With exactly 100 items a second, empty pass runs before the
                    // loop ends.
                    j++;
                    if (xFound)
                    {
                        // Insert the batch into the database
                        string xSQL = "INSERT INTO dbo.PTM_PrjDateRange (xID,xName,xDBDateFrom,xDBDateTo,xSeqNo,xUserId,xTimeStamp) VALUES" + oSb.ToString().Substring(1);
                        // A failed batch shows its error, stops the upload and returns false.
                        if (!CQSQL.ExeNonQuery(DBConn, xSQL, true))
                        {
                            return false;
                        }
                    }
                }
                while (xLoc < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the reader's rows into a new list with trimmed text and an integer sequence
        /// number, and does not touch the shared list. Any read or conversion error returns an
        /// empty list, so rows already read are dropped too.
        /// </summary>
        public static List<DateRange> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<DateRange> xLst = new List<DateRange>();
                while (oReader.Read())
                {
                    DateRange p = new DateRange();
                    p.xID = oReader["xID"].ToString().Trim();
                    p.xName = oReader["xName"].ToString().Trim();
                    p.xDBDateFrom = oReader["xDBDateFrom"].ToString().Trim();
                    p.xDBDateTo = oReader["xDBDateTo"].ToString().Trim();
                    p.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                    xLst.Add(p);
                }
                return xLst;
            }
            catch
            {
                return new List<DateRange>();
            }
        }

        /// <summary>
        /// Clears the cache before querying, so a failed query or a bad row leaves it empty or only
        /// partly filled, with no error shown.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand DBComm = new SqlCommand("SELECT * FROM dbo.PTM_PrjDateRange", DBConn);
                DBComm.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = DBComm.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        DateRange p = new DateRange();
                        p.xID = oReader["xID"].ToString().Trim();
                        p.xName = oReader["xName"].ToString().Trim();
                        p.xDBDateFrom = oReader["xDBDateFrom"].ToString().Trim();
                        p.xDBDateTo = oReader["xDBDateTo"].ToString().Trim();
                        p.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                        mLst.Add(p);
                    }
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Gives the largest ID, compared as a number, plus one, or 101 when the list is empty;
        /// with IDs 101, 102 and 105 it returns 106. If any ID is not numeric, the conversion
        /// throws and an empty string is returned.
        /// </summary>
        private static string xGetNewID()
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return "101";
                }
                return (Convert.ToInt32(mLst.OrderByDescending(p => Convert.ToInt32(p.xID)).ToList()[0].xID) + 1).ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Gives the largest sequence number plus one, or 1 for an empty list; with 1, 2 and 4 it
        /// returns 5.
        /// </summary>
        private static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return 1;
                }
                return mLst.OrderByDescending(p => p.xSeqNo).ToList()[0].xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns null when no range has the ID, because List.Find returns the default value.
        /// </summary>
        public static DateRange xGetByID(string xID)
        {
            try
            {
                return mLst.Find(p => p.xID == xID);
            }
            catch
            {
                return new DateRange();
            }
        }

        /// <summary>
        /// Returns the cache itself, not a copy, so callers that change it change the shared list.
        /// </summary>
        public static List<DateRange> xGetList()
        {
            try
            {
                return mLst;
            }
            catch
            {
                return new List<DateRange>();
            }
        }

        /// <summary>
        /// The name must match exactly, letter case included; null means no match.
        /// </summary>
        public static DateRange xGetByName(string xName)
        {
            return mLst.Find(p => p.xName == xName);
        }

        /// <summary>
        /// The name match ignores letter case. Both dates stay "0" and false is returned when the
        /// list is empty or no name matches.
        /// </summary>
        public static bool xGetDateFromName(string xName, out string xFromDate, out string xToDate)
        {
            xFromDate = "0"; xToDate = "0";
            try
            {
                if (mLst.Count == 0)
                {
                    return false;
                }
                DateRange oDtRange = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
                if (oDtRange == null)
                {
                    return false;
                }
                xFromDate = oDtRange.xDBDateFrom;
                xToDate = oDtRange.xDBDateTo;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the cache with the given ranges. A null connection keeps the change in memory
        /// only; otherwise the whole table is rewritten.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<DateRange> xLst)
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
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Rebuilds the "All" range from the project's start and end dates. It gets a new ID and
        /// the next sequence number, so it moves to the end of the order.
        /// </summary>
        public static void xAddFullRange(SqlConnection DBConn)
        {
            try
            {
                mLst.RemoveAll(p => p.xName == "All");
                string xRange = "All";
                string xFromDate = GVar.PTM.Prj.StartDate;
                string xToDate = GVar.PTM.Prj.EndDate;
                xAdd(DBConn, xRange, xFromDate, xToDate);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Replaces the cache with four fixed ranges that have IDs 101 to 104 and sequence numbers
        /// 1 to 4. Returns true even when the upload fails, because UpLoad does not report failure.
        /// </summary>
        public static bool xAddDefault(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                mLst.Add(new DateRange("101", "Jan-Mar-2018", "20180101", "20180331", 1));
                mLst.Add(new DateRange("102", "Apr-Jun-2018", "20180401", "20180630", 2));
                mLst.Add(new DateRange("103", "Jul-Sep-2018", "20180701", "20180930", 3));
                mLst.Add(new DateRange("104", "Oct-Dec-2018", "20181001", "20181231", 4));
                if (DBConn == null)
                {
                    return true;
                }
                UpLoad(DBConn);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The new range replaces any range of the same name in any letter case. Its ID and
        /// sequence number are worked out after that range is removed. A null connection keeps the
        /// change in memory only.
        /// </summary>
        public static void xAdd(SqlConnection DBConn, string xName, string xFrom, string xTo)
        {
            try
            {
                mLst.RemoveAll(p => p.xName.ToLower() == xName.ToLower());
                string xID = xGetNewID();
                int xSeqNo = xGetNewSeqNo();
                mLst.Add(new DateRange(xID, xName, xFrom, xTo, xSeqNo));
                if (DBConn == null)
                {
                    return;
                }
                // Rows with the same name, in any letter case, are deleted from the table before
                // the new row is written.
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjDateRange WHERE LOWER(xName) = @xName", false, new SqlParameter("@xName", xName.ToLower()));
                // The row for the new ID does not exist yet, so this call's delete removes nothing
                // and it just inserts the new range from the list.
                UpLoadSingle(DBConn, xID);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// The table row goes first; the cache and tree change only if that delete succeeds.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TV.SelectedNode is null)
                {
                    return;
                }
                string xID = TV.SelectedNode.Name;
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjDateRange WHERE xID = '" + xSqlText(xID) + "' "))
                {
                    return;
                }
                mLst.RemoveAll(p => p.xID == xID);
                xPopTV(TV);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// The selected node's Name is the xID set by xPopTV. The tree is rebuilt after the update,
        /// so the selection is cleared.
        /// </summary>
        public static void xUpdateClick(SqlConnection DBConn, TreeView TV, string xName, string xFromDate, string xToDate)
        {
            if (!xValidationUpdate(TV, xName, xFromDate, xToDate))
            {
                return;
            }
            string xID = TV.SelectedNode.Name;
            xUpdate(DBConn, xID, xName, xFromDate, xToDate);
            xPopTV(TV);
        }

        /// <summary>
        /// Shows a message and returns false when no node is selected, the trimmed name is empty,
        /// or another range already has the name in any letter case. The selected range may keep
        /// its own name.
        /// </summary>
        private static bool xValidationUpdate(TreeView TV, string xName, string xFromDate, string xToDate)
        {
            try
            {
                if (TV.SelectedNode is null)
                {
                    MessageBox.Show("Please select Range Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                xName = xName.Trim();
                if (xName == "")
                {
                    MessageBox.Show("Invalid Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                string xSelID = TV.SelectedNode.Name;
                // The selected range is left out of the check, so renaming it to its own name, or
                // to the same name with a different letter case, passes.
                if (mLst.Find(p => p.xName.ToLower() == xName.ToLower() && p.xID != xSelID) != null)
                {
                    MessageBox.Show("Range  already exist.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Changes the cached object in place, then rewrites only that row. Dates are stored
        /// exactly as passed, with no format check.
        /// </summary>
        private static void xUpdate(SqlConnection DBConn, string xID, string xName, string xFrom, string xTo)
        {
            try
            {
                DateRange oDtRange = mLst.Find(p => p.xID == xID);
                if (oDtRange == null)
                {
                    return;
                }
                oDtRange.xName = xName;
                oDtRange.xDBDateFrom = xFrom;
                oDtRange.xDBDateTo = xTo;
                UpLoadSingle(DBConn, xID);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Fills the edit boxes from the selected range and turns the stored dates into dot format
        /// for display.
        /// </summary>
        public static void xPopInRev(TreeView TV, TextBox txtName, TextBox txtFrom, TextBox txtTo)
        {
            try
            {
                if (TV.SelectedNode is null)
                {
                    return;
                }
                DateRange oDtRe = xGetByID(TV.SelectedNode.Name);
                if (oDtRe == null)
                {
                    return;
                }
                txtName.Text = oDtRe.xName;
                txtFrom.Text = CalenderDays.DBToDotDate(oDtRe.xDBDateFrom);
                txtTo.Text = CalenderDays.DBToDotDate(oDtRe.xDBDateTo);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Swaps the sequence number of the selected range with its neighbour in the chosen
        /// direction. It then rewrites the whole table, rebuilds the tree and selects the node at
        /// the moved position.
        /// </summary>
        public static void UpOrDown(SqlConnection DBConn, TreeView TV, bool MoveUp)
        {
            try
            {
                if (TV.SelectedNode is null)
                {
                    return;
                }
                int xLoc = TV.SelectedNode.Index;
                List<DateRange> xLst = new List<DateRange>();
                xLst = mLst.ToList();
                if (xLst.Count < 2)
                {
                    return;
                }
                string xID = TV.SelectedNode.Name;
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                // Reversing the list lets one loop serve both directions. With sequence numbers 1,
                // 2 and 3, moving the range with 2 down gives the order 3, 2, 1; it is at index 1
                // and swaps with the range that has 3.
                if (!MoveUp)
                {
                    xLst.Reverse();
                }
                // Nothing moves when the range is already first in the chosen direction.
                if (xLst[0].xID == xID)
                {
                    return;
                }
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID)
                    {
                        int xTemp = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xTemp;
                    }
                }
                // The cache is replaced by the sorted copy, which holds the same objects with the
                // swapped numbers.
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);
                xPopTV(TV);
                // The tree index only moves within 0 and Count-1, so moving the first node up or
                // the last node down keeps that index.
                if (MoveUp)
                {
                    xLoc--;
                    if (xLoc == -1)
                    {
                        xLoc = 0;
                    }
                }
                else
                {
                    xLoc++;
                    if (xLoc == mLst.Count)
                    {
                        xLoc--;
                    }
                }
                TV.SelectedNode = TV.Nodes[xLoc];
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Lists ranges in sequence order and uses each xID as the node key, which is what other
        /// methods read back from SelectedNode.Name. Ranges with the ID -9999 are left out.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                List<DateRange> lstDateRange = mLst.FindAll(p => p.xID != "-9999").OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < lstDateRange.Count; i++)
                {
                    string dtFrom = CalenderDays.DBToDotDate(lstDateRange[i].xDBDateFrom);
                    string dtTo = CalenderDays.DBToDotDate(lstDateRange[i].xDBDateTo);
                    TV.Nodes.Add(lstDateRange[i].xID, lstDateRange[i].xName + " ( " + dtFrom + "   :  " + dtTo + " )");
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Reads comma-separated lines with at least five fields: ID, name and two dd.MM.yyyy dot
        /// dates. A line whose dates fail the check is skipped, so the header written by
        /// WritetoFile is ignored.
        /// </summary>
        public static void ReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                List<DateRange> dtOutput = new List<DateRange>();
                using StreamReader oReader = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));
                string xID = "";
                string xName = "";
                string xFromDate = "";
                string xToDate = "";
                // Sequence numbers are given again from 1 in file order, and the file's own fifth
                // column is not used.
                int xSeqNo = 1;
                while (!oReader.EndOfStream)
                {
                    string[] oLines = oReader.ReadLine().Trim().Split(',');
                    if (oLines.Length >= 5)
                    {
                        xID = oLines[0].Trim();
                        xName = oLines[1].Trim();
                        if (PTMFunctions.xIsddMMyyyyDotDate(oLines[2].Trim()))
                        {
                            xFromDate = CalenderDays.DotToDBDate(oLines[2].Trim());
                            if (PTMFunctions.xIsddMMyyyyDotDate(oLines[3].Trim()))
                            {
                                xToDate = CalenderDays.DotToDBDate(oLines[3].Trim());
                                dtOutput.Add(new DateRange(xID, xName, xFromDate, xToDate, xSeqNo++));
                            }
                        }
                    }
                }
                // The cache and the table are replaced only after the whole file has been read; a
                // read error shows a message and leaves both unchanged.
                mLst.Clear();
                mLst.AddRange(dtOutput);
                UpLoad(DBConn);
            }
            catch (Exception)
            {
                MessageBox.Show("Error File Imported From" + Environment.NewLine + xFileName, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Writes the cache to a CSV file whose name carries a timestamp to the second, with dates
        /// in dot format so ReadFile can load it again, and opens it with the shell when xOpen is
        /// true.
        /// </summary>
        public static void WritetoFile(bool xOpen = true)
        {
            string xFile = GVar.Path.DataFile + "DateRange-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

            try
            {
                // If the file exists then delete it
                if (File.Exists(xFile))
                {
                    File.Delete(xFile);
                }

                // Load all the lines to be written
                StringBuilder oSb = new StringBuilder();
                oSb.AppendLine("xID,xName,xDBDateFrom,xDBDateTo,xSeqNo");
                // This reassigns the shared list, sorted by xID as text, so the cache keeps this
                // new order after the export; for example "99" comes after "101".
                mLst = mLst.OrderBy(p => p.xID).ToList();
                for (int i = 0; i < mLst.Count; i++)
                {
                    oSb.AppendLine(mLst[i].xID + "," + mLst[i].xName + "," + CalenderDays.DBToDotDate(mLst[i].xDBDateFrom) + "," + CalenderDays.DBToDotDate(mLst[i].xDBDateTo) + "," + mLst[i].xSeqNo.ToString());
                }
                // Write the File
                StreamWriter oWriter = new StreamWriter(xFile);
                oWriter.Write(oSb);
                oWriter.Close();
                // Open the File
                if (xOpen)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFile) { UseShellExecute = true });
                }
            }
            catch (Exception oE)
            {
                MessageBox.Show(oE.Message);
            }
        }
    }

    /// <summary>
    /// Static flags and click coordinates that every caller shares.
    /// </summary>
    public static class MyFlags
    {
        public static bool xFirstClick = false, xShowDetails = false, xSecondClick = false, xLinkAdd = false, xLinkEdit = false, xLinkDelete = false, xTaskEdit = false, xShowClubbed = false;
        public static bool xZoomWindow = false;
        public static bool xApplyStLink = false;
        public static string xEntityID = "";
        public static string xTaskID1 = "", xTaskID2 = "";
        public static double xFirstClickX = 0d, xFirstClickY = 0d, xSecondClickX = 0d, xSecondClickY = 0d, xClickX = 0d, xClickY = 0d;
        /// <summary>
        /// Clears the click, link, edit, zoom and clubbed flags and both task IDs. xShowDetails,
        /// xEntityID and all click coordinates keep their values.
        /// </summary>
        public static void xResetFlags()
        {
            xFirstClick = false;
            xSecondClick = false;
            xLinkAdd = false;
            xLinkEdit = false;
            xLinkDelete = false;
            xShowClubbed = false;
            xTaskEdit = false;
            xZoomWindow = false;
            xApplyStLink = false;
            xTaskID1 = "";
            xTaskID2 = "";
        }
    }
}
