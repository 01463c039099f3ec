/*
 * Keeps a static in-memory list of ActiveStretch entries and mirrors it to table
 * dbo.PTM_PrjActiveStretch. The list also moves to and from worksheets and a comma-separated text
 * file. Entries are grouped by the first three characters of xID. Worksheet saves replace the
 * entries of one such group and then rewrite only that group's rows in the table. Every upload
 * deletes the affected rows first and then inserts them again in batches through ActualDBUpLoad.
 * The merge helpers combine overlapping ranges and clip WFCH ranges against active stretches and
 * existing tasks. Most methods catch every exception and report failure only as false, an empty
 * list or nothing.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static DaldaDex.WorkFronts;
using static DaldaDex.KMs;
using System.IO;
using System.Diagnostics;

namespace DaldaDex
{
    public class ActiveStretchs
    {
        /// <summary>
        /// Shared state for every method here. DownLoad, AddRange and xReadFile replace it wholly,
        /// and the worksheet saves replace one three-character group. The upload methods read from
        /// it.
        /// </summary>
        static List<ActiveStretch> mLst = new List<ActiveStretch>();


        #region Header

        /// <summary>
        /// Runs one parameterized text command on the given connection. Any exception becomes
        /// false, so callers learn only success or failure.
        /// </summary>
        static bool ExeNonQueryParam(SqlConnection DBConn, string qry, params SqlParameter[] prms)
        {
            try
            {
                using SqlCommand oComm = new SqlCommand(qry, DBConn);
                oComm.CommandType = System.Data.CommandType.Text;
                oComm.Parameters.AddRange(prms);
                oComm.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool ActualDBUpLoad(SqlConnection DBConn, List<ActiveStretch> xLst)
        {
            try
            {
                int loop = 0;
                int cnt = 0;
                // Taken once, so every batch of this call carries the same yyyyMMddHHmmss stamp.
                string xDT = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool added = false;
                    StringBuilder stb = new StringBuilder();
                    List<SqlParameter> prms = new List<SqlParameter>();
                    // A null user id is stored as an empty string. The same fallback applies to
                    // each string column below.
                    prms.Add(new SqlParameter("@u", (object)GVar.ConnString.UserID ?? ""));
                    prms.Add(new SqlParameter("@t", xDT));
                    // i is the row's slot inside the batch. Each batch builds its own parameter
                    // list, so the names @a0..@h99 are reused safely from batch to batch.
                    for (int i = 0; i < 100; i++)
                    {
                        // After the inner loop, cnt holds loop*100+99, and that is the value the
                        // while condition tests.
                        cnt = loop * 100 + i;
                        if (cnt < xLst.Count)
                        {
                            ActiveStretch d = xLst[cnt];
                            // Each row text starts with a comma. The query below drops the first
                            // one with Substring(1).
                            stb.Append(",(" +
                                "@a" + i + "," +
                                "@b" + i + "," +
                                "@c" + i + "," +
                                "@d" + i + "," +
                                "@e" + i + "," +
                                "@f" + i + "," +
                                "@g" + i + "," +
                                "@h" + i + "," +
                                "@u," +
                                "@t" +
                                ")");
                            prms.Add(new SqlParameter("@a" + i, (object)d.xID ?? ""));
                            // The two range values are doubles and are passed as they are, with no
                            // null fallback.
                            prms.Add(new SqlParameter("@b" + i, d.xRDFrom));
                            prms.Add(new SqlParameter("@c" + i, d.xRDTo));
                            prms.Add(new SqlParameter("@d" + i, (object)d.xKMtrFrom ?? ""));
                            prms.Add(new SqlParameter("@e" + i, (object)d.xKMtrTo ?? ""));
                            prms.Add(new SqlParameter("@f" + i, (object)d.xV1 ?? ""));
                            prms.Add(new SqlParameter("@g" + i, (object)d.xRemark ?? ""));
                            prms.Add(new SqlParameter("@h" + i, (object)d.xDate ?? ""));
                            added = true;
                        }
                    }
                    loop++;
                    // A pass adds nothing when the list is empty, or when the count is an exact
                    // multiple of 100 and the previous pass took the last row. In both cases no
                    // statement is sent.
                    if (added)
                    {
                        string qry = "INSERT INTO dbo.PTM_PrjActiveStretch (" +
                          "xID,xRDFrom,xRDTo,xKMtrFrom,xKMtrTo,xV1 ,xRemark,xDate,xUserId,xTimeStamp) VALUES" + stb.ToString().Substring(1);

                        // Each batch holds at most 100 rows, so one statement uses at most 802
                        // parameters (8 per row plus @u and @t), below the SQL Server limit of
                        // 2100 per command. A failed batch stops the upload and returns false.
                        if (!ExeNonQueryParam(DBConn, qry, prms.ToArray()))
                            return false;
                    }
                } while (cnt < xLst.Count);


                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Empties the whole table and then inserts every entry of mLst. The delete and the inserts
        /// are separate commands, so a failed batch leaves only the batches written before it.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjActiveStretch", false);

                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes the table row for xID and then inserts mLst's entry with that id. When xID is
        /// not in mLst, for example after xSetSTRActive has removed it, FindIndex gives -1 and the
        /// indexer throws. The method then returns false, and the row stays deleted.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, string xID)
        {
            try
            {
                if (!ExeNonQueryParam(DBConn, "DELETE FROM dbo.PTM_PrjActiveStretch " +
                    "WHERE xID = @xID ", new SqlParameter("@xID", (object)xID ?? "")))
                    return false;

                int index = mLst.FindIndex(p => p.xID == xID);
                ActiveStretch wfch = mLst[index];

                return ActualDBUpLoad(DBConn, new List<ActiveStretch>() { wfch });
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the table rows of one three-character group with mLst's entries of that group.
        /// The delete result is not checked. An entry whose xID is shorter than three characters
        /// makes Substring throw, so the method returns false.
        /// </summary>
        public static bool UpLoadByWFID3(SqlConnection DBConn, string xWFID3)
        {
            try
            {
                ExeNonQueryParam(DBConn, "DELETE FROM dbo.PTM_PrjActiveStretch " +
                    "WHERE LEFT(xID,3) = @xWFID3 ", new SqlParameter("@xWFID3", (object)xWFID3 ?? ""));
                List<ActiveStretch> xFL = mLst.FindAll(p => p.xID.Substring(0, 3) == xWFID3);

                return ActualDBUpLoad(DBConn, xFL);
            }
            catch
            {
                return false;
            }
        }
        public static List<ActiveStretch> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<ActiveStretch> d = new List<ActiveStretch>();

                while (oReader.Read())
                {
                    ActiveStretch i = new ActiveStretch();

                    i.xID = oReader["xID"].ToString().Trim();
                    i.xRDFrom = Convert.ToDouble(oReader["xRDFrom"].ToString());
                    i.xRDTo = Convert.ToDouble(oReader["xRDTo"].ToString());
                    i.xKMtrFrom = oReader["xKMtrFrom"].ToString().Trim();
                    i.xKMtrTo = oReader["xKMtrTo"].ToString().Trim();
                    i.xV1 = oReader["xV1"].ToString().Trim();
                    i.xRemark = oReader["xRemark"].ToString().Trim();
                    i.xDate = oReader["xDate"].ToString().Trim();
                    d.Add(i);
                }

                return d;
            }
            catch
            {
                return new List<ActiveStretch>();
            }
        }
        /// <summary>
        /// Replaces mLst with the whole table. The list is cleared first, so a read that fails
        /// partway leaves only the rows read before the failure, and no error is reported.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();

                string cmd = "SELECT * FROM dbo.PTM_PrjActiveStretch";

                using SqlCommand oComm = new SqlCommand(cmd, DBConn);
                oComm.CommandType = System.Data.CommandType.Text;
                using SqlDataReader oReader = oComm.ExecuteReader();

                while (oReader.Read())
                {
                    ActiveStretch d = new ActiveStretch();

                    d.xID = oReader["xID"].ToString().Trim();
                    d.xRDFrom = Convert.ToDouble(oReader["xRDFrom"].ToString());
                    d.xRDTo = Convert.ToDouble(oReader["xRDTo"].ToString());
                    d.xKMtrFrom = oReader["xKMtrFrom"].ToString().Trim();
                    d.xKMtrTo = oReader["xKMtrTo"].ToString().Trim();
                    d.xV1 = oReader["xV1"].ToString().Trim();
                    d.xRemark = oReader["xRemark"].ToString().Trim();
                    d.xDate = oReader["xDate"].ToString().Trim();
                    mLst.Add(d);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns a new list, so adding or removing items does not change mLst. The entries
        /// themselves are the ones mLst holds.
        /// </summary>
        public static List<ActiveStretch> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<ActiveStretch>();
            }
        }
        /// <summary>
        /// Returns the group's entries sorted by xRDFrom, with overlapping or touching ranges
        /// merged into one. The merge works on new ActiveStretch objects built from each entry, and
        /// changes go to those objects. Example: [0,5], [3,8], [9,10] gives [0,8], [9,10], and
        /// [0,10], [2,4] gives [0,10]. An empty group returns an empty list.
        /// </summary>
        public static List<ActiveStretch> xGetMergedWF3(string xWFID3)
        {
            try
            {
                List<ActiveStretch> xF = mLst.FindAll(p => p.xID.Substring(0, 3) == xWFID3).OrderBy(p => p.xRDFrom).ToList();
                List<ActiveStretch> xLst = new List<ActiveStretch>();
                foreach (ActiveStretch d in xF)
                    xLst.Add(new ActiveStretch(d));

                if (xLst.Count == 1)
                    return xLst;

                for (int i = 1; i < xLst.Count; i++)
                {
                    // >= makes touching ranges merge, so [0,5] and [5,7] become [0,7].
                    if (xLst[i - 1].xRDTo >= xLst[i].xRDFrom)
                    {
                        // The earlier entry takes the later end and its KM text only when that end
                        // reaches further. A range contained in the earlier one is simply dropped.
                        if (xLst[i - 1].xRDTo < xLst[i].xRDTo)
                        {
                            xLst[i - 1].xKMtrTo = xLst[i].xKMtrTo;
                            xLst[i - 1].xRDTo = xLst[i].xRDTo;
                        }
                        // The absorbed entry is removed and i is stepped back, so the next entry
                        // is compared with the same, now extended, entry.
                        xLst.RemoveAt(i);
                        i--;
                    };
                }

                return xLst;
            }
            catch
            {
                return new List<ActiveStretch>();
            }
        }
        /// <summary>
        /// Lists the structures of work front xWF6 on the active worksheet, one row per structure
        /// that Structures.GetByID finds. Hidden column 0 holds xWF6 followed by the structure id,
        /// which SaveWSNonLin reads back. Column 5 shows True when mLst holds that id. cnt counts
        /// only written rows, so structures that are not found leave no gap.
        /// </summary>
        public static bool PopWSNonLin(IWorkbook xWB, string xWF6)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                // Clears the old contents before the header and rows are written again.
                WS.GetUsedRange().Clear();

                // First clear worksheet

                int cnt = mLst.Count;

                // Build Headers

                Row r = WS.Rows[0];
                r.Font.Bold = true;
                // Freezes row 0, which holds the headers.
                WS.FreezeRows(0);
                r[0].Value = "ID";
                r[1].Value = "WF";
                r[2].Value = "Name";
                r[3].Value = "KM";
                r[4].Value = "Remark";
                r[5].Value = "IsActive";
                r[1].ColumnWidth = 600;
                r[2].ColumnWidth = 400;
                r[3].ColumnWidth = 400;
                r[4].ColumnWidth = 600;
                WS.Columns[0].Visible = false;
                List<STWF> xLst = STWFs.xGetListByWFID9(xWF6);

                cnt = 0;
                for (int i = 0; i < xLst.Count; i++)
                {
                    Structure s = new();

                    if (Structures.GetByID(xLst[i].xSTID9, out s))
                    {
                        cnt++;
                        r = WS.Rows[cnt];
                        // Uses the same work-front-plus-structure id that xCheckSTActive and
                        // xSetSTRActive look up.
                        r[0].Value = xWF6 + xLst[i].xSTID9;
                        r[1].Value = WorkFronts.xGetNameFromID(xWF6);
                        r[2].Value = s.xName;
                        r[3].Value = s.xKMtr;

                        // Check if active

                        if (mLst.Find(p => p.xID == xWF6 + xLst[i].xSTID9) == null)
                        {
                            // Only inactive rows get an explicit white fill.
                            r[5].Value = "False";
                            WS.Rows[cnt].Fill.BackgroundColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            r[5].Value = "True";
                        }

                        WS.Rows[cnt].Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);
                    }
                }

                xWB.EndUpdate();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the group's stretches to worksheet 0, below a header row, in mLst order.
        /// SaveWSLin reads the active worksheet, so a round trip expects sheet 0 to be the active
        /// one. Hidden column 0 keeps each xID, and rows left blank there are treated as new
        /// stretches on save.
        /// </summary>
        public static bool PopWSLin(IWorkbook xWB, string xWF3)
        {
            try
            {
                xWB.BeginUpdate();

                Worksheet WS = xWB.Worksheets[0];
                WS.GetUsedRange().Clear();

                // First clear worksheet
                // Build Headers

                CellRange CR = WS.Range.FromLTRB(0, 0, 8, 0);
                // Row 0, columns 0 to 8, holds the headers and takes the bold font.
                CR = WS.Range.FromLTRB(0, 0, 8, 0);
                CR.Font.Bold = true;
                WS.FreezeRows(0);
                CR[0, 0].Value = "ID";
                CR[0, 1].Value = "KM From";
                CR[0, 2].Value = "KM To";
                CR[0, 3].Value = "Remark";
                WS.FreezeRows(0);
                WS.Columns[0].Visible = false;
                WS.Rows[0].Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);
                CR[0, 1].ColumnWidth = 600;
                CR[0, 2].ColumnWidth = 400;
                CR[0, 3].ColumnWidth = 400;

                List<ActiveStretch> xLst = mLst.FindAll(p => p.xID.Substring(0, 3) == xWF3);
                WorkFront wf = WorkFronts.xGetByID(xWF3);
                string xWFName = wf.xName;
                for (int i = 0; i < xLst.Count; i++)
                {
                    // Data starts at row 1 because row 0 is the header.
                    CR = WS.Range.FromLTRB(0, i + 1, 8, i + 1);
                    CR[0].Value = xLst[i].xID;
                    CR[1].Value = xLst[i].xKMtrFrom;
                    CR[2].Value = xLst[i].xKMtrTo;
                    CR[3].Value = xLst[i].xRemark;
                    CR.Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);
                }

                xWB.EndUpdate();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The first character picks the layout: "1" gives the stretch list and "2" gives the
        /// structure list. Any other value writes nothing but still returns true. The helpers'
        /// results are ignored. An empty id throws in Substring, so the method returns false.
        /// </summary>
        public static bool PopWS(IWorkbook xWB, string xWF3)
        {
            try
            {
                if (xWF3.Substring(0, 1) == "1")
                    PopWSLin(xWB, xWF3);
                else if (xWF3.Substring(0, 1) == "2")
                    PopWSNonLin(xWB, xWF3);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the contents of mLst with xLst rather than appending to it. With a null
        /// connection only memory changes. Otherwise the whole table is rewritten through UpLoad.
        /// </summary>
        public static bool AddRange(SqlConnection DBConn, List<ActiveStretch> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn is null) return true;

                return UpLoad(DBConn);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Requires both KM cells to have values and both to pass xCheckKM for gCur.WFID3. This is
        /// not the work front passed to SaveWS. The strings returned through ref are written back
        /// into the cells. On any failure, both outputs stay 0.
        /// </summary>
        static bool xValidateRowLin(Row xRow, out double RDFrom, out double RDTo)
        {
            RDFrom = 0;
            RDTo = 0;

            try
            {
                if (xRow[1].Value == null)
                    return false;
                if (xRow[2].Value == null)
                    return false;

                string s1 = xRow[1].Value.ToString();

                if (!xCheckKM(gCur.WFID3, ref s1, out RDFrom))
                    return false;

                string s2 = xRow[2].Value.ToString();

                if (!xCheckKM(gCur.WFID3, ref s2, out RDTo))
                    return false;

                xRow[1].Value = s1;
                xRow[2].Value = s2;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Saves the sheet into mLst and the table, then redraws it from mLst. The sheet then shows
        /// the stored state, including new ids. The results of the save and redraw calls are
        /// ignored.
        /// </summary>
        public static bool SaveWS(SqlConnection DBConn, IWorkbook xWB, string xWF3, string xDate)
        {
            try
            {
                if (xWF3.Substring(0, 1) == "1")
                {
                    SaveWSLin(DBConn, xWB, xWF3, xDate);
                    PopWSLin(xWB, xWF3);
                }
                else if (xWF3.Substring(0, 1) == "2")
                {
                    SaveWSNonLin(DBConn, xWB, xWF3, xDate);
                    PopWSNonLin(xWB, xWF3);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the group's entries from the structure sheet. A row counts as active when its
        /// structure is found and column 5 has more than one character and starts with T in any
        /// case. "True" and "TRUE" pass, but "T" alone does not. The group in mLst is then replaced
        /// and uploaded. The upload result is not checked.
        /// </summary>
        public static bool SaveWSNonLin(SqlConnection DBConn, IWorkbook xWB, string xWF3, string xDate)
        {
            try
            {
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                CellRange CR = WS.GetUsedRange();

                List<ActiveStretch> xLst = new List<ActiveStretch>();
                // Starts one row below the top of the used range to skip the header.
                for (int i = CR.TopRowIndex + 1; i <= CR.BottomRowIndex; i++)
                {
                    if (WS[i, 0].Value != null && WS[i, 0].Value.ToString() != "")
                    {
                        Structure s = new();

                        // The hidden id column holds the work-front id followed by the structure
                        // id, and the structure id part is passed to Structures.GetByID. Its result decides
                        // whether the row is kept.
                        if (Structures.GetByID(WS[i, 0].Value.ToString().Substring(xWF3.Length), out s))
                        {
                            if (WS[i, 5].Value != null && (WS[i, 5].Value.ToString()).Length > 1
                                && (WS[i, 5].Value.ToString()).Substring(0, 1).ToUpper() == "T")
                            {
                                xLst.Add(new ActiveStretch(s, xWF3, xDate));
                            }
                        }
                    }
                }

                mLst.RemoveAll(p => p.xID.Substring(0, 3) == xWF3);
                mLst.AddRange(xLst);

                UpLoadByWFID3(DBConn, xWF3);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Merges the stretch sheet into the group's entries. Rows with a blank id become new
        /// entries, rows with a known id update that entry, and rows that fail validation leave
        /// their entry unchanged. Because xLst starts from every stored entry of the group, an
        /// entry whose row is no longer on the sheet is kept.
        /// </summary>
        public static bool SaveWSLin(SqlConnection DBConn, IWorkbook xWB, string xWF3, string xDate)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                CellRange CR = xWS.GetUsedRange();

                // Default first id for a group with no entries. For "105", 105 * 1000000000 +
                // 100000001 gives 105100000001, whose first three characters are again "105".
                Int64 A9 = Convert.ToInt64(xWF3) * 1000000000 + 100000001;
                // Sorted by numeric id in descending order, so xLst[0] has the highest id and the
                // next id is one above it.
                List<ActiveStretch> xLst = mLst.FindAll(p => (p.xID).Substring(0, 3) == xWF3).OrderByDescending(p => Convert.ToDouble(p.xID)).ToList();

                if (xLst.Count > 0)
                {
                    A9 = Convert.ToInt64(xLst[0].xID) + 1;
                }

                for (int i = CR.TopRowIndex + 1; i <= CR.BottomRowIndex; i++)
                {
                    double RDFrom = 0;
                    double RDTo = 0;

                    if (xWS[i, 0].Value == null || xWS[i, 0].Value.ToString() == "") // New Assigned Task
                    {
                        if (xValidateRowLin(xWS.Rows[i], out RDFrom, out RDTo))
                        {
                            // Each new row takes the next free id, and A9 is advanced for the
                            // following row.
                            xLst.Add(new ActiveStretch((A9++).ToString(), RDFrom, RDTo,
                                   xWS[i, 1].Value.ToString(), xWS[i, 2].Value.ToString(), xWS[i, 3].Value.ToString(), "-", xDate));
                        }
                    }
                    else
                    {
                        if (xValidateRowLin(xWS.Rows[i], out RDFrom, out RDTo))
                        {
                            // An id that does not exist in the group is ignored.
                            int index = xLst.FindIndex(p => p.xID == xWS[i, 0].Value.ToString());
                            if (index != -1)
                            {
                                xLst[index].xRDFrom = RDFrom;
                                xLst[index].xRDTo = RDTo;
                                xLst[index].xKMtrFrom = xWS[i, 1].Value.ToString();
                                xLst[index].xKMtrTo = xWS[i, 2].Value.ToString();
                                xLst[index].xRemark = xWS[i, 3].Value.ToString();
                            }
                        }
                        else
                        {
                            // The entry of a row that fails validation is kept as stored. It is
                            // added only when it is not already in xLst.
                            ActiveStretch d = mLst.Find(p => p.xID == xWS[i, 0].Value.ToString());
                            if (d != null && !xLst.Contains(d))
                            {
                                xLst.Add(d);
                            }
                        }
                    }
                }

                // Replaces the whole group in memory and then in the table.
                mLst.RemoveAll(p => p.xID.Substring(0, 3) == xWF3);
                mLst.AddRange(xLst);
                UpLoadByWFID3(DBConn, xWF3);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Empties both mLst and the table. Errors are swallowed.
        /// </summary>
        public static void xClearDBTables(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjActiveStretch", false);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes the row only when xID also starts with xWF3. mLst changes only after the
        /// database delete succeeds, so the two stay in step when the delete fails.
        /// </summary>
        public static void xDeleteByID(SqlConnection DBConn, string xID, string xWF3)
        {
            try
            {
                if (!ExeNonQueryParam(DBConn, "DELETE FROM dbo.PTM_PrjActiveStretch " +
                    "WHERE xID = @xID " +
                  "AND LEFT(xID,3) = @xWF3 ",
                  new SqlParameter("@xID", (object)xID ?? ""),
                  new SqlParameter("@xWF3", (object)xWF3 ?? "")))
                    return;

                mLst.RemoveAll(p => p.xID == xID && p.xID.Substring(0, 3) == xWF3);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes the entries whose id starts with "1", from all such groups, sorted by xRDFrom,
        /// under a header line. The layout is one that xReadFile reads back. Fields are joined
        /// without quoting, so a comma inside a remark splits it, and xReadFile keeps only the part
        /// before that comma.
        /// </summary>
        public static void xWriteToFile(string xFileName, bool xOpenFile = true)
        {
            try
            {
                // Removes any existing file so that nothing is left over from it.
                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }

                var sb = new StringBuilder();

                sb.AppendLine("WF,KMtrFrom,KMtrTo,Date,Remark");

                List<ActiveStretch> xLst = mLst.FindAll(p => p.xID.Substring(0, 1) == "1").OrderBy(p => p.xRDFrom).ToList();

                for (int i = 0; i < xLst.Count; i++)
                {
                    // The work-front name is written instead of the id, and xReadFile maps it back
                    // with xGetID6FromName.
                    sb.AppendLine(WorkFronts.xGetNameFromID(xLst[i].xID.Substring(0, 3)) + "," +
                        xLst[i].xKMtrFrom + "," +
                        xLst[i].xKMtrTo + "," +
                        xLst[i].xDate + "," +
                        xLst[i].xRemark);
                }

                StreamWriter newTask = new(xFileName);
                newTask.Write(sb);
                newTask.Close();

                if (xOpenFile)
                {
                    // Opens the written file with the application the shell associates with it.
                    Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Replaces mLst with the stretches in the file and then rewrites the whole table. The
        /// first line is skipped as a header. Lines with fewer than three fields are ignored. An
        /// unknown work-front name or a failed KM check returns false at once, with no upload and
        /// with mLst holding only the lines read so far.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                StreamReader sr = new StreamReader(xFileName);

                // Cleared before the header is read, so an empty file also leaves mLst empty and
                // returns false.
                mLst.Clear();

                string? x = sr.ReadLine(); // header row
                if (x is null) return false;
                string s1 = "", s2 = "", s3 = "", s4 = "";

                do
                {
                    x = sr.ReadLine();
                    if (x == null)
                        break;

                    string[] xStr = x.Split(',');

                    // A line needs at least 3 fields. A missing date or remark is read as
                    // empty.
                    if (xStr.Length >= 3)
                    {
                        string xWFName = xStr[0].Trim();
                        if (!xGetID6FromName(xWFName, out string xWFID6))
                        {
                            return false;
                        }

                        // Ids start at the work-front id * 1000000000 + 100000001 and step up past
                        // any id already taken. Two lines for the same work front therefore get
                        // consecutive ids ending in 100000001 and 100000002.
                        Int64 A9 = Convert.ToInt64(xWFID6) * 1000000000 + 100000001;

                        while (mLst.Exists(p => p.xID == A9.ToString()))
                            A9++;

                        s1 = xStr[1].Trim();
                        s2 = xStr[2].Trim();
                        // The fourth field is the date and the fifth is the remark. The
                        // constructor call below takes them in the order remark, "-", date, as
                        // SaveWSLin does.
                        s3 = xStr.Length > 3 ? xStr[3].Trim() : "";
                        s4 = xStr.Length > 4 ? xStr[4].Trim() : "";

                        if (!xCheckKM(xWFID6, ref s1, out double A1))
                        {
                            return false;
                        }

                        if (!xCheckKM(xWFID6, ref s2, out double A2))
                        {
                            return false;
                        }

                        mLst.Add(new ActiveStretch(A9.ToString(), A1, A2, s1, s2, s4, "-", s3));

                    }
                }
                while (x != null);

                sr.Close();

                // The upload result is not checked, so a successful read returns true even if the
                // table was not updated.
                UpLoad(DBConn);

                return true;
            }

            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Turns existing tasks into a sorted list of non-overlapping ranges. Reversed ranges are
        /// flipped together with their KM labels, the ranges are sorted by start, and overlapping
        /// or touching ones are merged. Example: [5,2], [3,7], [9,10] becomes [2,5], [3,7], [9,10]
        /// and then [2,7], [9,10]. An empty input returns an empty list.
        /// </summary>
        static List<Task> xCreateMergedDummyTasks(List<Task> xLstExTask)
        {
            try
            {
                if (xLstExTask.Count == 0) return new();

                List<Task> xTasks = new();
                List<Task> xLstMergedTasks = new();

                //First Create dummy tasks for all ExTasks where RDFrom < RDTo

                for (int i = 0; i < xLstExTask.Count; i++)
                {
                    // Equal ends take the else branch, which keeps the range but swaps its two KM
                    // labels.
                    if (xLstExTask[i].xRDFrom < xLstExTask[i].xRDTo)
                    {
                        xTasks.Add(new Task(xLstExTask[i].xRDFrom, xLstExTask[i].xRDTo,
                            xLstExTask[i].xKMtrFrom, xLstExTask[i].xKMtrTo));
                    }
                    else
                    {
                        xTasks.Add(new Task(xLstExTask[i].xRDTo, xLstExTask[i].xRDFrom,
                            xLstExTask[i].xKMtrTo, xLstExTask[i].xKMtrFrom));
                    }
                }

                xTasks = xTasks.OrderBy(p => p.xRDFrom).ToList();

                if (xTasks.Count == 1)
                    return xTasks;

                double RDFrom = xTasks[0].xRDFrom;
                double RDTo = xTasks[0].xRDTo;
                string KMFr = xTasks[0].xKMtrFrom;
                string KMTo = xTasks[0].xKMtrTo;

                for (int i = 1; i < xTasks.Count; i++)
                {

                    // A new group starts only when the next range begins strictly after the
                    // current end, so [2,5] and [5,8] merge into [2,8].
                    if (RDTo < xTasks[i].xRDFrom)
                    {
                        xLstMergedTasks.Add(new Task(RDFrom, RDTo, KMFr, KMTo));
                        RDFrom = xTasks[i].xRDFrom;
                        RDTo = xTasks[i].xRDTo; ;
                        KMFr = xTasks[i].xKMtrFrom;
                        KMTo = xTasks[i].xKMtrTo;
                    }
                    else if (RDTo < xTasks[i].xRDTo)
                    {
                        KMTo = xTasks[i].xKMtrTo;
                        RDTo = xTasks[i].xRDTo;
                    }
                }

                // The last open group is added after the loop ends.
                xLstMergedTasks.Add(new Task(RDFrom, RDTo, KMFr, KMTo));

                return xLstMergedTasks;
            }
            catch
            {
                return new();
            }
        }
        /// <summary>
        /// Runs in two stages. Each WFCH is clipped to the merged active stretches of its group,
        /// and the existing tasks are then cut out of each resulting piece. The group comes from
        /// the first WFCH only, so all of them are taken from one work front. Each helper gets its
        /// own ToList copy because it removes items from the list it receives. With no WFCH the
        /// result is true and an empty list.
        /// </summary>
        public static bool xReviseWFCH(List<WFCH> xLstWF6CH, List<Task> xLstExTask, out List<WFCH> xLstRetWF6CH)
        {
            xLstRetWF6CH = new();

            try
            {
                List<Task> xECTsks = xCreateMergedDummyTasks(xLstExTask);

                if (xLstWF6CH.Count == 0) return true;

                List<ActiveStretch> xLst = xGetMergedWF3(xLstWF6CH[0].xWFId9.Substring(0, 3));

                List<WFCH> xWFCH = new();

                for (int i = 0; i < xLstWF6CH.Count; i++)
                {
                    xWFCH.AddRange(xApplyActStretchToWFCH(xLstWF6CH[i], xLst.ToList()));
                }

                for (int i = 0; i < xWFCH.Count; i++)
                {
                    xLstRetWF6CH.AddRange(xApplyExTaskToWFCH(xWFCH[i], xECTsks.ToList()));
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the parts of the WFCH range that the active stretches cover. Example: WFCH
        /// [10,20] with stretches [5,12], [14,16], [18,25] gives [10,12], [18,20], [14,16]. The
        /// edge pieces come first and the inner stretches after them. Stretches that only touch the
        /// range are dropped, and with none left the result is empty. A stretch covering the whole
        /// range returns the WFCH itself.
        /// </summary>
        public static List<WFCH> xApplyActStretchToWFCH(WFCH xWF6CH, List<ActiveStretch> xLst)
        {
            try
            {
                List<WFCH> xRetVal = new();

                // Clear all stretches outside the WFCH range

                xLst.RemoveAll(p => xWF6CH.RDTo <= p.xRDFrom || p.xRDTo <= xWF6CH.RDFrom);

                // Clear all which overlap the stretch completely
                // And split
                for (int i = 0; i < xLst.Count; i++)
                {
                    if (xLst[i].xRDFrom <= xWF6CH.RDFrom && xWF6CH.RDTo <= xLst[i].xRDTo)    // Fully inside stretch
                    {
                        // do nothing
                        return new List<WFCH>() { xWF6CH };
                    }
                    else if (xLst[i].xRDFrom <= xWF6CH.RDFrom && xLst[i].xRDTo <= xWF6CH.RDTo)    // Endings Match
                    {
                        xRetVal.Add(new WFCH(xWF6CH.KMtrFrom, xLst[i].xKMtrTo, xWF6CH.RDFrom, xLst[i].xRDTo, xWF6CH.xWFId9, "-"));
                        xLst.RemoveAt(i);
                        i--;
                    }
                    else if (xWF6CH.RDFrom <= xLst[i].xRDFrom && xWF6CH.RDTo <= xLst[i].xRDTo)    // Beginnings Match
                    {
                        xRetVal.Add(new WFCH(xLst[i].xKMtrFrom, xWF6CH.KMtrTo, xLst[i].xRDFrom, xWF6CH.RDTo, xWF6CH.xWFId9, "-"));
                        xLst.RemoveAt(i);
                        i--;
                    }
                }
                // After complete removal
                // These are breaks
                for (int i = 0; i < xLst.Count; i++)
                {
                    xRetVal.Add(new WFCH(xLst[i].xKMtrFrom, xLst[i].xKMtrTo, xLst[i].xRDFrom, xLst[i].xRDTo, xWF6CH.xWFId9, "-"));
                }

                return xRetVal;
            }
            catch
            {
                return new();
            }
        }
        /// <summary>
        /// Removes the task ranges from the WFCH range and writes the trimmed bounds into xWF6CH.
        /// The tasks must be sorted and non-overlapping, as xCreateMergedDummyTasks returns them.
        /// Example: WFCH [10,30] with tasks [5,12], [15,18], [22,24], [28,35] is trimmed to
        /// [12,28]. The result is [12,15], [24,28], [18,22]. A task covering the whole remaining
        /// range returns an empty list.
        /// </summary>
        public static List<WFCH> xApplyExTaskToWFCH(WFCH xWF6CH, List<Task> xLst)
        {
            try
            {
                List<WFCH> xLstRetVal = new();

                // Clear all stretches outside the WFCH range

                xLst.RemoveAll(p => xWF6CH.RDTo <= p.xRDFrom || p.xRDTo <= xWF6CH.RDFrom);

                // Also start by slashing the edges
                // Clear all which overlap the stretch completely
                // And split
                for (int i = 0; i < xLst.Count; i++)
                {
                    // Compared against the bounds as trimmed so far, so edge tasks found earlier
                    // can leave a remainder that a later task covers completely.
                    if (xLst[i].xRDFrom <= xWF6CH.RDFrom && xWF6CH.RDTo <= xLst[i].xRDTo)    // Fully inside Task
                    {
                        // do nothing
                        // just return nothing added
                        return new List<WFCH>();
                    }
                    else if (xLst[i].xRDFrom <= xWF6CH.RDFrom && xLst[i].xRDTo <= xWF6CH.RDTo)    // Slash the beginning edge
                    {
                        xWF6CH.RDFrom = xLst[i].xRDTo;
                        xWF6CH.KMtrFrom = xLst[i].xKMtrTo;
                        xLst.RemoveAt(i);
                        i--;
                    }
                    else if (xWF6CH.RDFrom <= xLst[i].xRDFrom && xWF6CH.RDTo <= xLst[i].xRDTo)    // Slash the ending edge
                    {
                        xWF6CH.RDTo = xLst[i].xRDFrom;
                        xWF6CH.KMtrTo = xLst[i].xKMtrFrom;
                        xLst.RemoveAt(i);
                        i--;
                    }
                }

                // If no tasks remain, then return the trimmed xWF6CH
                if (xLst.Count == 0)
                    return new List<WFCH>() { xWF6CH };

                //Now add the remaining edges to the Task Lst

                if (xWF6CH.RDFrom < xLst[0].xRDFrom)
                {
                    xLstRetVal.Add(new WFCH(xWF6CH.KMtrFrom, xLst[0].xKMtrFrom, xWF6CH.RDFrom, xLst[0].xRDFrom,
                                  xWF6CH.xWFId9, "-"));
                }

                // Reversed so that [0] is the last task, whose end bounds the trailing gap. The
                // second Reverse restores the order for the gaps between tasks.
                xLst.Reverse();

                if (xLst[0].xRDTo < xWF6CH.RDTo)
                {
                    xLstRetVal.Add(new WFCH(xLst[0].xKMtrTo, xWF6CH.KMtrTo, xLst[0].xRDTo, xWF6CH.RDTo,
                                 xWF6CH.xWFId9, "-"));
                }

                xLst.Reverse();

                //Now add the breaks

                for (int i = 1; i < xLst.Count; i++)
                {
                    xLstRetVal.Add(new WFCH(xLst[i - 1].xKMtrTo, xLst[i].xKMtrFrom, xLst[i - 1].xRDTo, xLst[i].xRDFrom,
                                  xWF6CH.xWFId9, "-"));
                }

                return xLstRetVal;
            }
            catch
            {
                return new();
            }
        }

        /// <summary>
        /// Removes any entry for xID and, when activating, adds one built from its structure. The
        /// first three characters are the group and the rest is the structure id. The change is
        /// then written through UpLoadSingle. Deactivating deletes the table row, and UpLoadSingle
        /// then fails to find the id and returns false. When the structure is not found, the entry
        /// is removed from memory only.
        /// </summary>
        public static void xSetSTRActive(SqlConnection DBConn, string xID, string xDate, bool xIsActive)
        {
            try
            {
                mLst.RemoveAll(p => p.xID == xID);

                if (xIsActive)
                {
                    Structure s = new();

                    if (Structures.GetByID(xID.Substring(3), out s))
                    {
                        mLst.Add(new ActiveStretch(s, xID.Substring(0, 3), xDate));
                    }
                    else
                        return;
                }

                UpLoadSingle(DBConn, xID);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Checks the in-memory list only, without querying the database.
        /// </summary>
        public static bool xCheckSTActive(string xWFID3, string xSTID9)
        {
            try
            {
                return mLst.Exists(p => p.xID == xWFID3 + xSTID9);
            }
            catch
            {
                return false;
            }
        }

        #endregion

    }
}
