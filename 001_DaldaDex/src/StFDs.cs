/*
 * Keeps a process-wide list of fixed durations keyed by workflow, structure and item, and moves it
 * between the dbo.PTM_PrjStFD table, CSV files and a DevExpress worksheet. DownLoad fills the list
 * from the table. xAdd, DelSingle, xReadFDForWFID6 and xSaveGrid change the list. The upload
 * methods delete the matching table rows and then reinsert list entries through ActualDBUpLoad in
 * batched, parameterized INSERTs. xPopDGV lays out one workflow's durations in a sheet whose
 * hidden first column holds structure ids, and xSaveGrid reads such a sheet back by resolving
 * header names to resources and first-column values to structures. Nearly every method swallows
 * its errors, so a failure shows only as missing rows or unchanged data.
 */
using System;
using System.Collections.Generic;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System.Data;
using System.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

using CQBClasses;

namespace DaldaDex
{
    public class StFDs
    {
        /// <summary>
        /// The single in-memory cache that every method here uses. Entries are kept unique on
        /// (xWFID9, xStId9, xItemId): both xAdd overloads remove any entry with the same triple
        /// before adding. Changes reach the database only when an upload method runs.
        /// </summary>
        private static List<StFD> mLst = new List<StFD>();

        /// <summary>
        /// Replaces the whole cache with the given entries and then rewrites the entire table from
        /// them through UpLoad. The entries are copied into mLst, so later changes to the caller's
        /// list do not touch the cache, but the StFD objects are shared.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<StFD> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);
            }
            catch { }
        }

        private static SqlParameter SqlPar(string xName, object xValue)
        {
            // Null values are sent as an empty string rather than DBNull, so a missing field is
            // stored as '' instead of NULL.
            return new SqlParameter(xName, xValue ?? string.Empty);
        }

        /// <summary>
        /// Runs one parameterized statement on the already-open connection. Any exception becomes
        /// false, which lets callers skip the insert step when the delete before it failed.
        /// </summary>
        private static bool ExeParamNonQuery(SqlConnection DBConn, string xSql, List<SqlParameter> xParams)
        {
            try
            {
                using (SqlCommand oCmd = new SqlCommand(xSql, DBConn))
                {
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddRange(xParams.ToArray());
                    oCmd.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts the given entries in blocks of up to 100 rows, one multi-row INSERT per block,
        /// with six parameters per row (600 at most, under SQL Server's parameter cap). All rows of
        /// one call share the same yyyyMMddHHmmss stamp and the current connection's user id. It
        /// only inserts, so callers delete the matching rows first.
        /// </summary>
        public static void ActualDBUpLoad(SqlConnection DBConn, List<StFD> xLst)
        {
            try
            {
                int i = 0;
                int BlockCount = 0;
                var xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");

                do
                {
                    bool DataFound = false;
                    var ComLst = new StringBuilder();
                    var xParams = new List<SqlParameter>();
                    for (int j = 0; j < 100; j++)
                    {
                        // i is the absolute list index for slot j of the current block; after the
                        // inner loop it holds the block's last index, which the loop condition
                        // tests. For 250 entries, block 0 ends at 99 and block 1 at 199; block 2
                        // adds rows 200..249 and ends at 299, so the loop stops.
                        i = BlockCount * 100 + j;
                        if (i < xLst.Count)
                        {
                            // Parameter names reuse the slot number j, so they repeat across
                            // blocks but stay unique within each command.
                            ComLst.Append(",(@w" + j + ",@s" + j + ",@i" + j + ",@d" + j + ",@u" + j + ",@t" + j + ")");
                            xParams.Add(SqlPar("@w" + j, xLst[i].xWFID9));
                            xParams.Add(SqlPar("@s" + j, xLst[i].xStId9));
                            xParams.Add(SqlPar("@i" + j, xLst[i].xItemId));
                            xParams.Add(SqlPar("@d" + j, xLst[i].xDuration));
                            xParams.Add(SqlPar("@u" + j, GVar.ConnString.UserID));
                            xParams.Add(SqlPar("@t" + j, xTimeStamp));
                            DataFound = true;
                        }
                    }
                    BlockCount = BlockCount + 1;
                    // An empty list, or a count that is an exact multiple of 100, ends with a
                    // block that found nothing. This guard keeps that block from issuing an INSERT
                    // with no VALUES rows.
                    if (DataFound)
                    {
                        // Substring(1) drops the leading comma before the first row tuple. The
                        // xStId column is filled from the xStId9 property.
                        string OneCommand = "INSERT INTO dbo.PTM_PrjStFD (xWFID9,xStId,xItemId,xDuration,xUserId,xTimeStamp) VALUES" + ComLst.ToString().Substring(1);
                        ExeParamNonQuery(DBConn, OneCommand, xParams);
                    }
                } while (i < xLst.Count);
            }
            catch
            {
            }
        }

        public static void UpLoad(SqlConnection DBConn)
        {
            try
            {
                // Clears the entire table before reinserting the full cache. If the delete reports
                // failure nothing is inserted, so the rows are not doubled.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStFD", false)) return;
                ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
            }
        }

        public static void UpLoadForWFID6(SqlConnection DBConn, string xWFID9)
        {
            try
            {
                // Only this workflow's rows are replaced; rows of other workflows in the table are
                // left as they are.
                if (!ExeParamNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStFD WHERE xWFID9 = @WFID9 ", new List<SqlParameter> { SqlPar("@WFID9", xWFID9) })) return;

                List<StFD> temp = mLst.FindAll(p => p.xWFID9 == xWFID9);

                ActualDBUpLoad(DBConn, temp);
            }
            catch
            {
            }
        }

        public static void UpLoadSingle(SqlConnection DBConn, StFD xT)
        {
            try
            {
                // Deletes the row with the same key triple, so the insert that follows replaces it
                // rather than duplicating it. The cache is not changed here.
                if (!ExeParamNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStFD WHERE xWFID9 = @WFID9 AND xStId = @StId AND xItemId = @ItemId  ",
                    new List<SqlParameter> { SqlPar("@WFID9", xT.xWFID9), SqlPar("@StId", xT.xStId9), SqlPar("@ItemId", xT.xItemId) })) return;


                ActualDBUpLoad(DBConn, new List<StFD>() { xT });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a list from a reader the caller has already executed, without touching the cache.
        /// Any failure, such as an xDuration that is NULL or outside the short range, throws away
        /// the rows read so far and returns an empty list.
        /// </summary>
        public static List<StFD> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                var LcLst = new List<StFD>();
                while (oReader.Read())
                {
                    var LcI = new StFD();
                    LcI.xWFID9 = oReader["xWFID9"].ToString().Trim();
                    LcI.xStId9 = oReader["xStId"].ToString().Trim();
                    LcI.xItemId = oReader["xItemId"].ToString().Trim();
                    LcI.xDuration = Convert.ToInt16(oReader["xDuration"].ToString());
                    LcLst.Add(LcI);
                }
                return LcLst;
            }
            catch
            {
                return new List<StFD>();
            }
        }

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The cache is cleared before reading, so if a row fails to convert, the cache
                // keeps only the rows read before it.
                mLst.Clear();
                string cmd = "SELECT * FROM dbo.PTM_PrjStFD";
                SqlCommand oCmd = new SqlCommand(cmd, DBConn);
                oCmd.CommandType = CommandType.Text;
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        var LcI = new StFD();
                        LcI.xWFID9 = oReader["xWFID9"].ToString().Trim();
                        LcI.xStId9 = oReader["xStId"].ToString().Trim();
                        LcI.xItemId = oReader["xItemId"].ToString().Trim();
                        LcI.xDuration = Convert.ToInt16(oReader["xDuration"].ToString());
                        mLst.Add(LcI);
                    }
                }
            }
            catch
            {
            }
        }

        public static List<StFD> GetListAll()
        {
            try
            {
                // Returns a new list, so adding to or removing from the result leaves the cache
                // alone. The StFD objects are the same instances, so editing them changes the
                // cached data.
                return mLst.ToList();
            }
            catch
            {
                return new List<StFD>();
            }
        }
        internal static List<StFD> GetListByWFID9(string xWFID9)
        {
            try
            {
                return mLst.FindAll(p => p.xWFID9 == xWFID9).ToList();
            }
            catch
            {
                return new List<StFD>();
            }
        }
        public static void xAdd(StFD xTemp)
        {
            try
            {
                // Replaces any cached entry with the same workflow, structure and item, which
                // keeps the triple unique. The database is not updated until an upload call.
                mLst.RemoveAll(p => p.xWFID9 == xTemp.xWFID9 && p.xStId9 == xTemp.xStId9 && p.xItemId == xTemp.xItemId);
                mLst.Add(xTemp);
            }
            catch { }
        }

        public static void DelSingle(string xSTID9, string xItemID9, string xWFID9)
        {
            try
            {
                // Changes the cache only. The matching table row stays until the next upload for
                // its workflow or a full UpLoad.
                mLst.RemoveAll(p => p.xStId9 == xSTID9 && p.xItemId == xItemID9 && p.xWFID9 == xWFID9);
            }
            catch { }
        }

        public static void xSaveGrid(SqlConnection DBConn, IWorkbook xWB, string xWFID9)
        {
            try
            {
                Worksheet worksheet = xWB.Worksheets.ActiveWorksheet;
                List<string> xLstItmID = new List<string>();
                CellRange CURange = worksheet.GetUsedRange();
                // Row 0, across the used width, is the header row. Each header text is looked up
                // as a resource name, and the resource id is stored at the same column index; '-'
                // marks columns whose header names no resource, and those columns are skipped
                // below.
                CellRange LcRange = worksheet.Range.FromLTRB(0, 0, CURange.RightColumnIndex, 0);

                for (int j = 0; j <= LcRange.RightColumnIndex; j++)
                {
                    Resource WFI = new Resource();
                    if (Resources.xGetByName(LcRange[j].Value.ToString(), out WFI))
                    {
                        xLstItmID.Add(WFI.xID);
                    }
                    else
                    {
                        xLstItmID.Add("-");
                    }
                }

                // Data rows start at 1. Column 0 must hold a structure id, which xPopDGV writes in
                // its hidden first column; a row whose id is not found is skipped entirely.
                for (int i = 1; i <= CURange.BottomRowIndex; i++)
                {
                    string xStrName = CURange[i, 0].Value.ToString();
                    Structure Str = new Structure();
                    if (Structures.GetByID(xStrName, out Str))
                    {
                        for (int j = 0; j < xLstItmID.Count; j++)
                        {
                            if (xLstItmID[j] != "-")
                            {
                                short value = 0;
                                // A blank or non-numeric cell fails TryParse and is stored as 0
                                // rather than skipped, so clearing a cell records a zero duration.
                                // Example: headers 'xStID', 'KMtr', 'Res A' map to '-', '-' and
                                // the id of Res A, and a row 'S1', 'Name', '12' stores only (S1,
                                // Res A, 12).
                                short.TryParse(CURange[i, j].Value.ToString(), out value);
                                xAdd(xWFID9, Str.xId9, xLstItmID[j], value);
                            }
                        }
                    }
                }
                // Writes the cache back for this workflow only once every row has been processed.
                UpLoadForWFID6(DBConn, xWFID9);
            }
            catch { }
        }

        /// <summary>
        /// Follows the same replace-by-triple rule as the public xAdd, but builds the entry from
        /// separate values.
        /// </summary>
        private static void xAdd(string xWFID9, string xStrID, string xItemID, short xDuration)
        {
            try
            {
                mLst.RemoveAll(p => p.xWFID9 == xWFID9 && p.xStId9 == xStrID && p.xItemId == xItemID);
                StFD LcTemp = new StFD();
                LcTemp.xWFID9 = xWFID9;
                LcTemp.xStId9 = xStrID;
                LcTemp.xItemId = xItemID;
                LcTemp.xDuration = xDuration;
                mLst.Add(LcTemp);
            }
            catch { }
        }

        public static void xDelAllForWFID6(SqlConnection DBConn, string xWFID9)
        {
            try
            {
                // Removes this workflow from both the table and the cache. The cache removal runs
                // whatever the delete returns.
                ExeParamNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStFD WHERE xWFID9 = @WFID9    ", new List<SqlParameter> { SqlPar("@WFID9", xWFID9) });
                mLst.RemoveAll(p => p.xWFID9 == xWFID9);
            }
            catch { }
        }

        public static void xReadFDForWFID6(SqlConnection DBConn, string xWFID9, string xFileName)
        {
            try
            {
                List<StQuant> xLst;
                // On a read failure the cache and the table stay as they were.
                if (!StQuants.xReadForWFID9(xWFID9, xFileName, out xLst))
                {
                    MessageBox.Show("Error");
                    return;
                }

                // Drops all of the workflow's cached entries first, so entries missing from the
                // file disappear after the upload below.
                mLst.RemoveAll(p => p.xWFID9 == xWFID9);

                foreach (var itm in xLst)
                {
                    short value = 0;
                    // Quantities whose text is not a whole number within the short range, such as
                    // 2.5 or 40000, are skipped instead of stored.
                    if (!short.TryParse(itm.xQuant.ToString(), out value)) continue;
                    mLst.Add(new StFD(xWFID9, itm.xStId9, itm.xItemId9Or12, value));
                }

                UpLoadForWFID6(DBConn, xWFID9);
            }
            catch { }
        }

        /// <summary>
        /// Writes one workflow's durations as CSV to the given path. The header is KMtr plus the
        /// item names; then comes one row per structure of gCur.WFID3 that has an STWF link to the
        /// workflow, with an empty field wherever no duration is cached.
        /// </summary>
        public static void xWriteQtyToFileH1(string xFName, string xWFID9, bool xOpen = true)
        {
            try
            {
                var xLstItemA = WFItems.GetLstItemForWFID9(xWFID9).OrderBy(p => p.xSeqNo).ToList();

                StreamWriter CW = new StreamWriter(xFName);
                string xtrH = "KMtr";

                var xLst = new List<Resource>();
                // Summary items are removed and their resources are appended at the end, not in
                // place; j-- stops the next item from being skipped after RemoveAt. Example: A
                // (seq 1), S (summary of R1 and R2, seq 2) and B (seq 3) give the columns A, B,
                // R1, R2.
                for (int j = 0; j < xLstItemA.Count; j++)
                {
                    if (xLstItemA[j].xSumActivity)
                    {
                        xLst.AddRange(Resources.xGetList12(xLstItemA[j].xID));
                        xLstItemA.RemoveAt(j);
                        j--;
                    }
                }
                xLstItemA.AddRange(xLst);

                for (int i = 0; i < xLstItemA.Count; i++)
                {
                    xtrH = xtrH + "," + xLstItemA[i].xName;
                }
                CW.WriteLine(xtrH);

                var xLstStr = Structures.GetList(gCur.WFID3);

                for (int i = 0; i < xLstStr.Count; i++)
                {
                    STWF temp = new STWF();
                    if (STWFs.xGetBySTID9WFID9(xLstStr[i].xId9, xWFID9, out temp))
                    {
                        // xtrH is reused: from here on it holds the current structure's row,
                        // starting with its KMtr value.
                        xtrH = xLstStr[i].xKMtr;
                        var LcQunt = mLst.FindAll(p => p.xWFID9 == xWFID9 && p.xStId9 == xLstStr[i].xId9);
                        for (int j = 0; j < xLstItemA.Count; j++)
                        {
                            var q = LcQunt.Find(p => p.xItemId == xLstItemA[j].xID);
                            if (q == null)
                            {
                                xtrH = xtrH + ",";
                            }
                            else
                            {
                                xtrH = xtrH + "," + q.xDuration.ToString();
                            }
                        }
                        CW.WriteLine(xtrH);
                    }
                }

                CW.Close();
                CW.Dispose();
                // UseShellExecute lets the operating system open the CSV with its associated
                // application.
                if (xOpen) Process.Start(new ProcessStartInfo(xFName) { UseShellExecute = true });
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }


        /// <summary>
        /// Uses the same CSV layout as xWriteQtyToFileH1, but builds the path under
        /// GVar.Path.DataFile from the current phase name, the workflow name and a timestamp, so
        /// each call writes a new file.
        /// </summary>
        public static void xWriteQtyToFileH(string xWFName, string xWFID9, bool xOpen = true)
        {
            try
            {
                string xFName = GVar.Path.DataFile + @"\" + "STFixedDuration -" + Phases.xGetNameFromID(gCur.PhID) + "-" + xWFName + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                var xLstItemA = WFItems.GetLstItemForWFID9(xWFID9).OrderBy(p => p.xSeqNo).ToList();



                StreamWriter CW = new StreamWriter(xFName);
                string xtrH = "KMtr";

                var xLst = new List<Resource>();
                for (int j = 0; j < xLstItemA.Count; j++)
                {
                    if (xLstItemA[j].xSumActivity)
                    {
                        xLst.AddRange(Resources.xGetList12(xLstItemA[j].xID));
                        xLstItemA.RemoveAt(j);
                        j--;
                    }
                }
                xLstItemA.AddRange(xLst);
                for (int i = 0; i < xLstItemA.Count; i++)
                {
                    xtrH = xtrH + "," + xLstItemA[i].xName;
                }
                CW.WriteLine(xtrH);

                var xLstStr = Structures.GetList(gCur.WFID3);

                for (int i = 0; i < xLstStr.Count; i++)
                {
                    STWF temp = new STWF();
                    if (STWFs.xGetBySTID9WFID9(xLstStr[i].xId9, xWFID9, out temp))
                    {
                        xtrH = xLstStr[i].xKMtr;
                        var LcQunt = mLst.FindAll(p => p.xWFID9 == xWFID9 && p.xStId9 == xLstStr[i].xId9);
                        for (int j = 0; j < xLstItemA.Count; j++)
                        {
                            var q = LcQunt.Find(p => p.xItemId == xLstItemA[j].xID);
                            if (q == null)
                            {
                                xtrH = xtrH + ",";
                            }
                            else
                            {
                                xtrH = xtrH + "," + q.xDuration.ToString();
                            }
                        }
                        CW.WriteLine(xtrH);
                    }
                }

                CW.Close();
                CW.Dispose();
                if (xOpen) Process.Start(new ProcessStartInfo(xFName) { UseShellExecute = true });
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Fills the active worksheet with one workflow's cached durations in the layout xSaveGrid
        /// reads back. Hidden column 0 holds structure ids and column 1 holds structure names under
        /// a KMtr header. When xParamID is not '-', column 2 holds the parameter value. One column
        /// per item follows. Unlike the CSV writers, the items are not sorted by xSeqNo before the
        /// summary items are expanded.
        /// </summary>
        public static void xPopDGV(IWorkbook xWB, string xWFID9, string xParamID)
        {
            try
            {
                xWB.BeginUpdate();


                DevExp.CheckWBStyle(xWB, "BOLD");

                Worksheet worksheet = xWB.Worksheets.ActiveWorksheet;
                worksheet.DefaultColumnWidth = 500;

                // Clears the old used range first, so no leftover cells remain from a previous
                // workflow that had more rows or items.
                worksheet.GetUsedRange().Clear();

                worksheet.Rows[0].Style = xWB.Styles["BOLD"];

                worksheet.FreezePanes(0, 2);
                worksheet.Columns[0].Visible = false;

                var xLstItemA = WFItems.GetLstItemForWFID9(xWFID9);
                List<Resource> temp1 = new List<Resource>();
                for (int j = 0; j < xLstItemA.Count; j++)
                {
                    if (xLstItemA[j].xSumActivity)
                    {
                        temp1.AddRange(Resources.xGetList12(xLstItemA[j].xID));
                        xLstItemA.RemoveAt(j);
                        j--;
                    }
                }
                xLstItemA.AddRange(temp1);

                // All item columns shift right by one when a parameter column is shown; the same
                // +2/+3 offset applies to the headers, the row ranges and the duration cells.
                CellRange LcRange = worksheet.Range.FromLTRB(0, 0, xLstItemA.Count + 2, 0);
                if (xParamID != "-")
                {
                    LcRange = worksheet.Range.FromLTRB(0, 0, xLstItemA.Count + 3, 0);
                }

                LcRange[0].Value = "xStID";
                LcRange[1].Value = "KMtr";
                if (xParamID != "-")
                {
                    LcRange[2].Value = STParams.GetNameByID(xParamID);
                }
                for (int i = 0; i < xLstItemA.Count; i++)
                {
                    if (xParamID == "-")
                    {
                        LcRange[i + 2].Value = xLstItemA[i].xName;
                    }
                    else
                    {
                        LcRange[i + 3].Value = xLstItemA[i].xName;
                    }
                }

                // The rows are the distinct structures linked to the workflow through STWFs, not
                // all structures of gCur.WFID3 as in the CSV export.
                List<string> xLst = STWFs.xGetListByWFID9(xWFID9).Select(p => p.xSTID9).Distinct().ToList();

                var xLstStr = Structures.xGetLstFromIDLst(xLst);
                for (int i = 0; i < xLstStr.Count; i++)
                {
                    LcRange = worksheet.Range.FromLTRB(0, i + 1, xLstItemA.Count + 2, i + 1);
                    if (xParamID != "-")
                    {
                        LcRange = worksheet.Range.FromLTRB(0, i + 1, xLstItemA.Count + 3, i + 1);
                    }
                    double xLen = 0;
                    // Falls back to the parameter's own value from STParams when STDatas has no
                    // structure-specific value; the value is rounded to three decimals for
                    // display.
                    if (!STDatas.xGetValueForIQ(xLstStr[i].xId9, xParamID, out xLen))
                    {
                        xLen = STParams.GetValByID(xParamID);
                    }

                    LcRange[0].Value = xLstStr[i].xId9;
                    LcRange[1].Value = xLstStr[i].xName;
                    if (xParamID != "-")
                    {
                        LcRange[2].Value = Math.Round(xLen, 3);
                    }

                    for (int j = 0; j < xLstItemA.Count; j++)
                    {
                        // Cells with no cached entry stay empty, and xSaveGrid later reads such a
                        // cell as 0.
                        var LcFD = mLst.Find(p => p.xWFID9 == xWFID9 && p.xStId9 == xLstStr[i].xId9 && p.xItemId == xLstItemA[j].xID);
                        if (LcFD != null)
                        {
                            if (xParamID == "-")
                            {
                                LcRange[j + 2].Value = (int)LcFD.xDuration;
                            }
                            else
                            {
                                LcRange[j + 3].Value = (int)LcFD.xDuration;
                            }
                        }
                    }
                }

            }
            catch { }
            finally
            {
                // Placed in finally so that the BeginUpdate above is always balanced, even when
                // filling the sheet fails.
                xWB.EndUpdate();
            }
        }


    }
}
