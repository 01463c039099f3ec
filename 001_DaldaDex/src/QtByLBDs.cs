/*
 * Keeps one process-wide list of QtByLBD rows in memory and mirrors it to the dbo.PTM_PrjQtByLBD
 * table, to a CSV file and to the active DevExpress worksheet. DL_All and DL_ByAln fill the list
 * by three-character xWFID9 prefix, which DL_ByAln takes from gCur.WFID3. The worksheet, CSV and
 * AddRange paths edit the list and then write it back by deleting table rows and inserting
 * parameterized batches of 100 rows. xGetForRD interpolates the row dimensions at one RD value
 * from the list. xGetQtyForRDRange clips a range to WFCH stretches and sums xGetLBDQtyForRDRange1,
 * which applies a trapezoid rule to the products of each row's paired dimensions and uses the
 * WFItems default area where no row covers the range.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System.Data;
using System.Text;

namespace DaldaDex
{
    public class QtByLBDs
    {
        /// <summary>
        /// The single shared cache that every method reads or changes. ActualDBUpLoad's parameter
        /// of the same name hides it inside that method, so that method writes whichever list it is
        /// given.
        /// </summary>
        private static List<QtByLBD> mLst = new List<QtByLBD>();

        /// <summary>
        /// Every value is sent as NVarChar, so numbers reach the server as their ToString() text
        /// and the server converts them to the column type. A null string is sent as an empty
        /// string.
        /// </summary>
        private static SqlParameter xParam(string xName, string xValue)
        {
            return new SqlParameter(xName, SqlDbType.NVarChar) { Value = xValue ?? "" };
        }

        /// <summary>
        /// Opens the connection only if it is not already open and leaves it open afterwards. Any
        /// exception, from opening or from the command, is reduced to false.
        /// </summary>
        private static bool ExeNonQuery(SqlConnection DBConn, string sql, params SqlParameter[] xParams)
        {
            try
            {
                if (DBConn.State != ConnectionState.Open) { DBConn.Open(); }

                using (SqlCommand oCmd = new SqlCommand(sql, DBConn))
                {
                    oCmd.CommandType = CommandType.Text;
                    oCmd.Parameters.AddRange(xParams);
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
        /// Builds one multi-row INSERT per batch of at most 100 rows. Each row uses 10 parameters,
        /// so a batch has at most 1000, which stays under SQL Server's 2100-parameter limit per
        /// command. With 250 rows the batches cover indexes 0–99, 100–199 and 200–249. An empty
        /// list runs the loop once without inserting anything and returns true.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<QtByLBD> mLst)
        {
            try
            {
                // k keeps the last index the inner loop computed, and the do-while stops once that
                // index reaches the list count.
                int k = 0;
                int k9 = 0;
                bool xOk = true;
                do
                {
                    bool xSave = false;
                    StringBuilder sb = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    for (int i = 0; i < 100; i++)
                    {
                        // k9 numbers the batch and i is the slot within it. k is computed even
                        // past the end of the list, because the loop condition depends on it:
                        // after the third batch of 250 rows, k is 299.
                        k = k9 * 100 + i;
                        if (k < mLst.Count)
                        {
                            // The order of these values must match the column list in the INSERT
                            // text below; moving one of them would store it in the wrong column.
                            string[] xValues = { mLst[k].xItemID,
                                                 mLst[k].xWFID9,
                                                 mLst[k].KMtrFrom,
                                                 mLst[k].KMtrTo,
                                                 mLst[k].RDFrom.ToString(),
                                                 mLst[k].RDTo.ToString(),
                                                 mLst[k].xWFrom.ToString(),
                                                 mLst[k].xDFrom.ToString(),
                                                 mLst[k].xWTo.ToString(),
                                                 mLst[k].xDTo.ToString() };

                            // Each tuple starts with a comma, and Substring(1) removes the first
                            // one, giving "(@p0_0,…),(@p1_0,…)".
                            sb.Append(",(");
                            for (int j = 0; j < xValues.Length; j++)
                            {
                                // A name such as @p3_7 means slot 3, column 7. Names only need to
                                // be unique within one batch, because each batch is its own
                                // command.
                                string xName = "@p" + i + "_" + j;
                                if (j > 0) { sb.Append(","); }
                                sb.Append(xName);
                                xParams.Add(xParam(xName, xValues[j]));
                            }
                            sb.Append(")");
                            xSave = true;
                        }
                    }
                    k9++;
                    if (xSave == true)
                    {
                        string sql = "INSERT INTO dbo.PTM_PrjQtByLBD (xItemID,xWFID9,KMtrFrom,KMtrTo,RDFrom,RDTo,xWFrom,xDFrom,xWTo,xDTo) VALUES"
                                        + sb.ToString().Substring(1);
                        // Every batch is sent; a failed one makes the result false.
                        if (ExeNonQuery(DBConn, sql, xParams.ToArray()) == false) { xOk = false; }
                    }
                }
                while (k < mLst.Count);

                return xOk;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole table with the cached list. If the delete fails, nothing is inserted
        /// and the method returns false. The delete and the inserts do not share a transaction, so
        /// a failed batch leaves the table holding only the batches that succeeded.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                // Delete FirstOne then Upload ALL
                string sql = "DELETE FROM dbo.PTM_PrjQtByLBD";
                if (CQSQL.ExeNonQuery(DBConn, sql) == false) { return false; }

                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces only the table rows for one xItemID and xWFID9 pair with the cached rows for
        /// that pair. Any failure is swallowed, and the caller gets no result.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn, string xWFID9, string xItemID)
        {
            try
            {
                string sql = "DELETE FROM dbo.PTM_PrjQtByLBD WHERE  xItemID = @xItemID AND xWFID9 = @xWFID9 ";
                if (ExeNonQuery(DBConn, sql, xParam("@xItemID", xItemID), xParam("@xWFID9", xWFID9)) == false) { return; }

                // Matching uses exact, case-sensitive string equality, the same as the SQL WHERE
                // clause under a case-sensitive collation.
                List<QtByLBD> xLst = mLst.FindAll(p => p.xItemID == xItemID && p.xWFID9==xWFID9);
                 
                ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Performs the same full-table replace as the parameterless UpLoad, but inserts from a
        /// copy of the list and reports no result.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                // Delete FirstOne then Upload ALL
                string sql = $"DELETE FROM dbo.PTM_PrjQtByLBD  ";
                if (CQSQL.ExeNonQuery(DBConn, sql) == false) { return; }

                // ToList makes a new list, so the insert works on a snapshot of the cache rather
                // than on mLst itself.
                List<QtByLBD> xLst = mLst.ToList();

                ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns reader rows into QtByLBD objects. The RDFrom and RDTo columns are not read: they
        /// are recomputed from the KMtr strings with KMs.xGetRD for each row's three-character
        /// prefix. A NULL in any of the four dimension columns, or an xWFID9 shorter than three
        /// characters, throws, and the catch then returns an empty list that drops every row
        /// already read.
        /// </summary>
        public static List<QtByLBD> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<QtByLBD> xLst = new List<QtByLBD>();

                while (oReader.Read())
                {
                    QtByLBD m = new QtByLBD();

                    m.xItemID = oReader["xItemID"].ToString().Trim();
                    m.xWFID9 = oReader["xWFID9"].ToString().Trim();
                    m.KMtrFrom = oReader["KMtrFrom"].ToString().Trim();
                    m.KMtrTo = oReader["KMtrTo"].ToString().Trim();

                    m.xWFrom = Convert.ToDouble(oReader["xWFrom"].ToString());
                    m.xDFrom = Convert.ToDouble(oReader["xDFrom"].ToString());
                    m.xWTo = Convert.ToDouble(oReader["xWTo"].ToString());
                    m.xDTo = Convert.ToDouble(oReader["xDTo"].ToString());

                    xLst.Add(m);
                }

                // This list has one prefix per row and is not made distinct. A prefix shared by
                // three rows is processed three times, but each pass writes the same RD values, so
                // the result equals one pass per prefix.
                List<string> xLstWF3 = xLst.Select(p => p.xWFID9.Substring(0, 3)).ToList();
                for (int i = 0; i < xLstWF3.Count; i++)
                {
                    List<QtByLBD> xLstByWF3 = xLst.FindAll(p => p.xWFID9.Substring(0, 3) == xLstWF3[i]);
                    for (int j = 0; j < xLstByWF3.Count; j++)
                    {
                        double xRD = 0;
                        // The same xRD variable is reused for both ends. Each call overwrites it
                        // before its value is assigned.
                        KMs.xGetRD(xLstWF3[i], xLstByWF3[j].KMtrFrom, out xRD);
                        xLstByWF3[j].RDFrom = xRD;
                        KMs.xGetRD(xLstWF3[i], xLstByWF3[j].KMtrTo, out xRD);
                        xLstByWF3[j].RDTo = xRD;
                    }
                }

                return xLst;
            }
            catch
            {
                return new List<QtByLBD>();
            }
        }

        /// <summary>
        /// Reloads every prefix returned by WorkFronts.xGetList3. The boolean from DL_ByAln is
        /// ignored, so a prefix that fails is left missing while the method still returns true.
        /// Afterwards, gCur.WFID3 holds the last prefix loaded.
        /// </summary>
        public static bool DL_All(SqlConnection DBConn)
        {
            try
            {
                // All of the project's alignments replace the list, rows of an earlier project included.
                mLst.Clear();
                List<WorkFront> xLstWF = WorkFronts.xGetList3();
                for (int i = 0; i < xLstWF.Count; i++)
                {
                    // DL_ByAln takes its prefix from this global rather than from a parameter, so
                    // the global must be set before each call.
                    gCur.WFID3 = xLstWF[i].xID;

                    DL_ByAln(DBConn);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reloads the cached rows for the prefix in gCur.WFID3. The cached rows for that prefix
        /// are removed first, so a reload replaces them instead of duplicating them. The connection
        /// must already be open, because ExecuteReader does not open it. If the query throws after
        /// the removal, that prefix stays empty in the cache and the method returns false.
        /// </summary>
        public static bool DL_ByAln(SqlConnection DBConn)
        {
            try
            {
                mLst.RemoveAll(p => p.xWFID9.Substring(0, 3) == gCur.WFID3);

                // LEFT(xWFID9,3) selects the same rows that Substring(0, 3) removed from the cache
                // above.
                string sql = "SELECT * FROM dbo.PTM_PrjQtByLBD WHERE LEFT (xWFID9,3) = @WFID3";

                SqlCommand oCmd = new SqlCommand(sql, DBConn);
                oCmd.CommandType = CommandType.Text;
                oCmd.Parameters.Add(xParam("@WFID3", gCur.WFID3));

                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the rows stamped with xDelTimeStamp from dbo.xDel_PTM_PrjQtByLBD back into the
        /// table. mLst is not changed, so the restored rows appear only after DL_All or DL_ByAln
        /// reloads them.
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                string sql = "INSERT INTO dbo.PTM_PrjQtByLBD "
                       + "(xItemID,xWFID9,KMtrFrom,KMtrTo,RDFrom,RDTo,xWFrom,xDFrom,xWTo,xDTo)"
                       + "SELECT xItemID,xWFID9,KMtrFrom,KMtrTo,RDFrom,RDTo,xWFrom,xDFrom,xWTo,xDTo FROM dbo.xDel_PTM_PrjQtByLBD "
                       + "WHERE DelTimeStamp = @DelTimeStamp";

                return ExeNonQuery(DBConn, sql, xParam("@DelTimeStamp", xDelTimeStamp));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Despite the name, this clears the cache before copying xLst into it, and then replaces
        /// the whole table through UpLoad.
        /// </summary>
        public static bool AddRange(SqlConnection DBConn,List<QtByLBD> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);

                return UpLoad(DBConn);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the active worksheet in the layout that xPopWB writes. Row 0 holds headers.
        /// Columns A and B hold KMtr strings, and columns C to F hold xWFrom, xDFrom, xWTo and
        /// xDTo. Those rows then replace every cached row and table row for this item and xWFID9.
        /// </summary>
        public static void xSaveWBFroLBD(SqlConnection DBConn,IWorkbook xWB,string ItemID,string WFID9)
        {
            try
            {
                // The cached rows for this pair are dropped before the sheet is read, so the sheet
                // becomes the complete set. A sheet with no valid rows clears the pair from both
                // the list and the table.
                mLst.RemoveAll(p => p.xItemID == ItemID && p.xWFID9 == WFID9);

                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // BottomRowIndex is zero-based, and the loop includes it, so the last used row is
                // read.
                int MRw = xWS.GetUsedRange().BottomRowIndex;

                string WF3 = WFID9.Substring(0, 3);
                for (int i = 1; i <= MRw; i++)
                {
                    double xWFrom = 0;
                    double xDFrom = 0;
                    double xWTo = 0;
                    double xDTo = 0;

                    CellRange xRng = xWS.Rows[i];
                    // A row is skipped without any message if either KMtr fails KMs.xCheckKM for
                    // the prefix or if either From dimension is blank or not a number.
                    if (xRng[0].Value == null || KMs.xCheckKM(WFID9.Substring(0, 3), xRng[0].Value.ToString()) == false) { continue; }
                    if (xRng[1].Value == null || KMs.xCheckKM(WFID9.Substring(0, 3), xRng[1].Value.ToString()) == false) { continue; }
                    if (xRng[2].Value == null || double.TryParse(xRng[2].Value.ToString(), out xWFrom) == false) { continue; }
                    if (xRng[3].Value == null || double.TryParse(xRng[3].Value.ToString(), out xDFrom) == false) { continue; }
                    
                    // A blank or non-numeric To dimension takes the From value. For example, B
                    // From 2.5 and D From 1.2 with empty E and F give a row with 2.5 and 1.2 at
                    // both ends.
                    if (xRng[4].Value == null || double.TryParse(xRng[4].Value.ToString(), out xWTo) == false) { xWTo = xWFrom; }
                    if (xRng[5].Value == null || double.TryParse(xRng[5].Value.ToString(), out xDTo) == false) { xDTo = xDFrom; }

                    double xRDFrom = KMs.xGetRD(WF3, xRng[0].Value.ToString());
                    double xRDTo = KMs.xGetRD(WF3, xRng[1].Value.ToString());

                    mLst.Add(new QtByLBD(ItemID, WFID9,
                                         xRng[0].Value.ToString(), xRng[1].Value.ToString(),
                                         xRDFrom, xRDTo,
                                         xWFrom, xDFrom, xWTo, xDTo));
                }

                UpLoad(DBConn, WFID9, ItemID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns a new list holding the same QtByLBD objects. Adding to or removing from the copy
        /// leaves mLst unchanged, but changing an object's fields changes the cached row.
        /// </summary>
        public static List<QtByLBD> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<QtByLBD>();
            }
        }

        /// <summary>
        /// Fills xQtByLBD with the dimensions at one RD value. It takes the first cached row for
        /// the pair whose inclusive RDFrom–RDTo range contains RD and interpolates linearly. For a
        /// row from 100 to 200 with xWFrom 2 and xWTo 4, an RD of 150 gives 2 + 50 × 2 / 100 = 3.
        /// If no row matches, it uses the work-front item's B and D. xQtByLBD must not be null.
        /// </summary>
        public static bool xGetForRD(double RD,string xItemID,string xWFID9,ref QtByLBD xQtByLBD)
        {
            try
            {
                QtByLBD xRec = mLst.Find(p => p.xItemID == xItemID && p.xWFID9 == xWFID9 && p.RDFrom <= RD && RD <= p.RDTo);
                if (xRec == null)
                {
                    WFItem xWFi = WFItems.GetByWFIDItemID(xWFID9, xItemID);
                    if (xWFi == null) { return false; }
                    xQtByLBD.xWFrom = xWFi.B;
                    xQtByLBD.xDFrom = xWFi.D;
                    xQtByLBD.xWTo = xWFi.B;
                    xQtByLBD.xDTo = xWFi.D;
                    return true;
                }
                // For a row with RDFrom equal to RDTo, this is 0/0 in double arithmetic, which
                // gives NaN and does not throw.
                xQtByLBD.xWFrom = xRec.xWFrom + (RD - xRec.RDFrom) * (xRec.xWTo - xRec.xWFrom) / (xRec.RDTo - xRec.RDFrom);
                xQtByLBD.xDFrom = xRec.xDFrom + (RD - xRec.RDFrom) * (xRec.xDTo - xRec.xDFrom) / (xRec.RDTo - xRec.RDFrom);
                // The From and To fields are given the same values because the result describes a
                // single point.
                xQtByLBD.xWTo = xQtByLBD.xWFrom;
                xQtByLBD.xDTo = xQtByLBD.xDFrom;
                
                return true;
            }
            catch(Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sums quantities over an RD range, split by the WFCH stretches of this exact xWFID9. The
        /// range is put in order first, so 150..50 becomes 50..150. With stretches 0–100 and
        /// 100–200, the parts are 50–100 and 100–150. Each part's quantity is added as an absolute
        /// value, and its ItemQuantity entries are collected. If no stretch overlaps, the result is
        /// 0 and true.
        /// </summary>
        public static bool xGetQtyForRDRange(double RDFrom, double RDTo, string xItemID, string xWFID9,out double xQty, out List<ItemQuantity> xLstIQ)
        {
            // The out values are set before the try block, so they are defined even when the
            // method returns false.
            xQty = 0; double xQty1 = 0;
            xLstIQ = new List<ItemQuantity>();

            try
            {
                double xRDFrom = RDFrom;
                double xRDTo = RDTo;

                if(xRDFrom > xRDTo)
                {
                    double xRD = xRDFrom;
                    xRDFrom = xRDTo;
                    xRDTo = xRD;
                }
                string xWF3 = xWFID9.Substring(0, 3);
                List<WFCH> xLstCH = WFCHs.xGetListByAln(xWF3).FindAll(p => p.xWFId9 == xWFID9);
                // Stretches that only touch the range at an endpoint are dropped along with those
                // lying wholly outside it.
                xLstCH.RemoveAll(p => p.RDTo <= xRDFrom || xRDTo <= p.RDFrom);

                for (int i = 0; i < xLstCH.Count; i++)
                {
                    double CHRDFrom = xLstCH[i].RDFrom;
                    double CHRDTo = xLstCH[i].RDTo;

                    if (CHRDFrom < xRDFrom)
                    {
                        CHRDFrom = xRDFrom;
                    }

                    if( CHRDTo > xRDTo)
                    {
                        CHRDTo = xRDTo;
                    }

                    List<ItemQuantity> xLstIQ1 = new List<ItemQuantity>();
                    // The boolean result is not checked. On failure, xQty1 is 0 and xLstIQ1 is
                    // empty, because the callee sets both before its try block, so that part adds
                    // nothing.
                    xGetLBDQtyForRDRange1(CHRDFrom, CHRDTo, xItemID, xLstCH[i].xWFId9, out xQty1, out xLstIQ1);

                    xQty += Math.Abs( xQty1);
                    xLstIQ.AddRange(xLstIQ1);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Computes a quantity over one RD range from the cached rows for the pair. Uncovered
        /// lengths use xBD per unit of RD. Covered lengths use the trapezoid rule on W×D at each
        /// end. A partly overlapping first or last row is clipped by interpolating its dimensions
        /// at the range end. Each segment adds one ItemQuantity with its KMtr ends, taken from
        /// KMs.xGetKMtrFromRD.
        /// </summary>
        public static bool xGetLBDQtyForRDRange1(double xRDFrom, double xRDTo, string xItemID, string xWFID9, out double xQty,out List<ItemQuantity> xLstIQ)
        {
            xLstIQ = new List<ItemQuantity>();  
            xQty = 0;

            try
            {
                // xBD is the default area that WFItems.GetDefaultArea gives for the pair. It is
                // multiplied by the length of RD that no row covers.
                double xBD = WFItems.GetDefaultArea(xWFID9, xItemID);
                

                double xTotal = 0;
                string xKmFr = "";
                string xKmTo = "";

                string xWF3 = xWFID9.Substring(0, 3);

                List<QtByLBD> xLst = mLst.FindAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID9);
                // Rows that do not overlap are dropped. A row ending exactly at xRDFrom is kept,
                // while a row starting exactly at xRDTo is dropped.
                xLst.RemoveAll(p => p.RDTo < xRDFrom || xRDTo <= p.RDFrom);

                if (xLst.Count == 0)
                {
                    // When no row overlaps, the whole range uses the default area. For example, a
                    // range from 10 to 30 with xBD 4 gives 80.
                    xTotal = (xRDTo - xRDFrom) * xBD;

                    xQty = xTotal;

                    xKmFr = KMs.xGetKMtrFromRD(xWF3, xRDFrom);
                    xKmTo = KMs.xGetKMtrFromRD(xWF3, xRDTo);
                    xLstIQ.Add(new ItemQuantity(xItemID, xWFID9, xKmFr, xKmTo, xRDFrom, xRDTo, xQty, xRDTo - xRDFrom));

                    return true;
                }

                // Sorting by RDFrom puts the earliest-starting row at index 0, which the clipping
                // steps below depend on.
                xLst = xLst.OrderBy(p => p.RDFrom).ToList();

                QtByLBD xRow = xLst[0];
                // This handles a single row that extends past both ends of the range. For a row
                // from 0 to 100 with W going from 2 to 4 and D equal to 1, a range from 25 to 75
                // gives end products 2.5 and 3.5, so the quantity is 50 × 3 = 150.
                if (xRow.RDFrom < xRDFrom && xRDTo < xRow.RDTo)
                {// in range
                    double xWFrom = xRow.xWFrom + (xRDFrom - xRow.RDFrom) * (xRow.xWTo - xRow.xWFrom) / (xRow.RDTo - xRow.RDFrom);
                    double xDFrom = xRow.xDFrom + (xRDFrom - xRow.RDFrom) * (xRow.xDTo - xRow.xDFrom) / (xRow.RDTo - xRow.RDFrom);

                    double xWTo = xRow.xWFrom + (xRDTo - xRow.RDFrom) * (xRow.xWTo - xRow.xWFrom) / (xRow.RDTo - xRow.RDFrom);
                    double xDTo = xRow.xDFrom + (xRDTo - xRow.RDFrom) * (xRow.xDTo - xRow.xDFrom) / (xRow.RDTo - xRow.RDFrom);

                    xTotal = (xRDTo - xRDFrom) * (xWFrom * xDFrom + xWTo * xDTo) / 2;

                    xQty = xTotal;

                    xKmFr = KMs.xGetKMtrFromRD(xWF3, xRDFrom);
                    xKmTo = KMs.xGetKMtrFromRD(xWF3, xRDTo);
                    xLstIQ.Add(new ItemQuantity(xItemID, xWFID9, xKmFr, xKmTo, xRDFrom, xRDTo, xQty, xRDTo - xRDFrom));


                    return true;
                }

                // The first row starts before the range, so only the part from xRDFrom to the
                // row's end is counted, using the interpolated start and the row's own To
                // dimensions.
                if (xRow.RDFrom < xRDFrom)
                {
                    double xWFrom = xRow.xWFrom + (xRDFrom - xRow.RDFrom) * (xRow.xWTo - xRow.xWFrom) / (xRow.RDTo - xRow.RDFrom);
                    double xDFrom = xRow.xDFrom + (xRDFrom - xRow.RDFrom) * (xRow.xDTo - xRow.xDFrom) / (xRow.RDTo - xRow.RDFrom);

                    double xWTo = xRow.xWTo;
                    double xDTo = xRow.xDTo;


                    xTotal = (xRow.RDTo - xRDFrom) * (xWFrom * xDFrom + xWTo * xDTo) / 2;
                    xQty += xTotal;

                    xKmFr = KMs.xGetKMtrFromRD(xWF3, xRDFrom);
                    xKmTo = KMs.xGetKMtrFromRD(xWF3, xRow.RDTo);
                    xLstIQ.Add(new ItemQuantity(xItemID, xWFID9, xKmFr, xKmTo, xRDFrom, xRow.RDTo, xQty, xRow.RDTo - xRDFrom));

                    // xRDFrom moves to the end of the clipped row, so later gaps and the tail are
                    // measured from there.
                    xRDFrom = xLst[0].RDTo;

                    xLst.RemoveAt(0);
                    // If no row remains, the rest of the range up to xRDTo is charged at the
                    // default area.
                    if (xLst.Count == 0)
                    {
                        xTotal = xBD * (xRDTo - xRDFrom);
                        xQty += xTotal;

                        xKmFr = KMs.xGetKMtrFromRD(xWF3, xRDFrom);
                        xKmTo = KMs.xGetKMtrFromRD(xWF3, xRDTo);
                        xLstIQ.Add(new ItemQuantity(xItemID, xWFID9, xKmFr, xKmTo, xRDFrom, xRDTo, xQty, xRDTo - xRDFrom));

                        return true;
                    }
                }

                // After the reverse, index 0 is the row with the latest RDFrom. It is the row
                // checked for running past xRDTo.
                xLst.Reverse();
                xRow = xLst[0];
                // The last row ends after the range, so only the part from its RDFrom to xRDTo is
                // counted, using the interpolated end dimensions.
                if (xRDTo < xRow.RDTo)
                {
                    double xWFrom = xRow.xWFrom;
                    double xDFrom = xRow.xDFrom;

                    double xWTo = xRow.xWFrom + (xRDTo - xRow.RDFrom) * (xRow.xWTo - xRow.xWFrom) / (xRow.RDTo - xRow.RDFrom);
                    double xDTo = xRow.xDFrom + (xRDTo - xRow.RDFrom) * (xRow.xDTo - xRow.xDFrom) / (xRow.RDTo - xRow.RDFrom);


                    xTotal = (xRDTo - xRow.RDFrom) * (xWFrom * xDFrom + xWTo * xDTo) / 2;
                    xQty += xTotal;

                    xKmFr = KMs.xGetKMtrFromRD(xWF3, xRow.RDFrom);
                    xKmTo = KMs.xGetKMtrFromRD(xWF3, xRDTo);
                    xLstIQ.Add(new ItemQuantity(xItemID, xWFID9, xKmFr, xKmTo, xRow.RDFrom, xRDTo, xQty, xRDTo - xRow.RDFrom));

                    // xRDTo moves back to that row's start, so the loop and the tail below stop
                    // there.
                    xRDTo = xRow.RDFrom;

                    xLst.RemoveAt(0);
                    if (xLst.Count == 0)
                    {
                        xTotal = xBD * (xRDTo - xRDFrom);
                        xQty += xTotal;

                        xKmFr = KMs.xGetKMtrFromRD(xWF3, xRDFrom);
                        xKmTo = KMs.xGetKMtrFromRD(xWF3, xRDTo);
                        xLstIQ.Add(new ItemQuantity(xItemID, xWFID9, xKmFr, xKmTo, xRDFrom, xRDTo, xQty, xRDTo - xRDFrom));

                        return true;
                    }
                }

                // This restores ascending RDFrom order for the walk through the whole rows that
                // remain.
                xLst.Reverse();
                for (int i = 0; i < xLst.Count; i++)
                {
                    xRow = xLst[i];
                    // The gap before this row is charged at the default area.
                    if (xRDFrom < xLst[i].RDFrom)
                    {
                        xTotal = (xRow.RDFrom - xRDFrom) * xBD;
                        xQty += xTotal;

                        xKmFr = KMs.xGetKMtrFromRD(xWF3, xRDFrom);
                        xKmTo = KMs.xGetKMtrFromRD(xWF3, xRow.RDFrom);
                        xLstIQ.Add(new ItemQuantity(xItemID, xWFID9, xKmFr, xKmTo, xRDFrom, xRow.RDFrom, xQty, xRow.RDFrom - xRDFrom));
                    }

                    // A row lying wholly inside the range adds its length times the average of its
                    // two end products W×D.
                    xTotal = (xRow.RDTo - xRow.RDFrom) * (xRow.xDFrom * xRow.xWFrom + xRow.xDTo * xRow.xWTo) / 2;
                    xQty += xTotal;

                    xKmFr = KMs.xGetKMtrFromRD(xWF3, xRow.RDFrom);
                    xKmTo = KMs.xGetKMtrFromRD(xWF3, xRow.RDTo);
                    xLstIQ.Add(new ItemQuantity(xItemID, xWFID9, xKmFr, xKmTo, xRow.RDFrom, xRow.RDTo, xQty, xRow.RDTo - xRow.RDFrom));

                    xRDFrom = xLst[i].RDTo;
                }

                // The tail after the last row is charged at the default area. It is zero when the
                // last row ends at xRDTo.
                xTotal = (xRDTo - xRDFrom) * xBD;
                xQty += xTotal;

                xKmFr = KMs.xGetKMtrFromRD(xWF3, xRDFrom);
                xKmTo = KMs.xGetKMtrFromRD(xWF3, xRDTo);
                xLstIQ.Add(new ItemQuantity(xItemID, xWFID9, xKmFr, xKmTo, xRDFrom, xRDTo, xQty, xRDTo - xRDFrom));

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The table is deleted first, and the cache is cleared only if that delete succeeded.
        /// </summary>
        public static void xDelAll(SqlConnection DBConn)
        {
            try
            {
                string sql = $"DELETE FROM dbo.PTM_PrjQtByLBD";
                if (CQSQL.ExeNonQuery(DBConn, sql) == false) { return; }

                mLst.Clear();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the rows for one exact xWFID9 from the table and, if that succeeds, from the
        /// cache.
        /// </summary>
        public static void xDelAllForWFID(SqlConnection DBConn, string xWFID9)
        {
            try
            {
                string sql = "DELETE FROM dbo.PTM_PrjQtByLBD WHERE xWFID9 = @xWFID9 ";
                if (ExeNonQuery(DBConn, sql, xParam("@xWFID9", xWFID9)) == false) { return; }

                if (mLst.Count == 0) { return; }
                mLst.RemoveAll(p => p.xWFID9 == xWFID9);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends one sheet row per QtByLBD below the used range, starting on the first empty row.
        /// Columns C to N hold the item ID and name, the xWFID9 and its name, the KMtr and RD pairs
        /// and the four dimensions. Column O holds xRemark on every row, and columns A and B are
        /// left empty.
        /// </summary>
        private static void PopInValidQtByLBD(Worksheet xWS, List<QtByLBD> xLst, string xRemark)
        {
            try
            {
                int MRw = xWS.GetUsedRange().BottomRowIndex + 1;
                
                for (int i = 0; i < xLst.Count; i++)
                {
                    // FromLTRB(0, r, 15, r) spans the 16 cells from A to P of one row, which xRng
                    // then indexes from 0.
                    CellRange xRng = xWS.Range.FromLTRB(0, MRw+i, 15, MRw + i);
                    xRng[2].Value = xLst[i].xItemID;
                    xRng[3].Value = Resources.xGetNameFromID(xLst[i].xItemID);

                    xRng[4].Value = xLst[i].xWFID9;
                    xRng[5].Value = WorkFronts.xGetNameFromID(xLst[i].xWFID9);

                    xRng[6].Value = xLst[i].KMtrFrom;
                    xRng[7].Value = xLst[i].KMtrTo;

                    xRng[8].Value = xLst[i].RDFrom;
                    xRng[9].Value = xLst[i].RDTo;

                    xRng[10].Value = xLst[i].xWFrom;
                    xRng[11].Value = xLst[i].xDFrom;
                    xRng[12].Value = xLst[i].xWTo;
                    xRng[13].Value = xLst[i].xDTo;

                    xRng[14].Value = xRemark;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes one xWFID9 and xItemID pair from the table and, if that succeeds, from the
        /// cache.
        /// </summary>
        public static void xDelAllForItemID(SqlConnection DBConn, string WFID9, string ItemID)
        {
            try
            {
                string sql = "DELETE FROM dbo.PTM_PrjQtByLBD WHERE xWFID9 =@WFID9 AND xItemID = @ItemID ";
                if (ExeNonQuery(DBConn, sql, xParam("@WFID9", WFID9), xParam("@ItemID", ItemID)) == false) { return; }
                mLst.RemoveAll(p => p.xWFID9 == WFID9 && p.xItemID == ItemID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the pair's cached rows, sorted by RDFrom, in the six-column layout that
        /// xSaveWBFroLBD reads back. The header is in row 0, and the data starts in row 1.
        /// </summary>
        public static void xPopWB(IWorkbook xWB, string xItemID, string xWFID9)
        {
            try
            {
                // EndUpdate is in the finally block, so the workbook leaves update mode even when
                // something throws.
                xWB.BeginUpdate();
           
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // Clearing the used range removes any earlier data, so a shorter list leaves no
                // leftover rows.
                xWS.GetUsedRange().Clear();

                DevExp.CheckWBStyle(xWB, "BOLD");

                Row xRw = xWS.Rows[0];
                xRw[0].Value = "KMtr From";
                xRw[1].Value = "KMtr To";
                xRw[2].Value = "B From";
                xRw[3].Value = "D From";
                xRw[4].Value = "B To";
                xRw[5].Value = "D To";

                List<QtByLBD> xLst = mLst.FindAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID9).OrderBy(p=>p.RDFrom).ToList();

                int MRw = 0;
                foreach (QtByLBD m in xLst)
                {
                    MRw++;

                    xRw = xWS.Rows[MRw];
                    xRw[0].Value = m.KMtrFrom;
                    xRw[1].Value = m.KMtrTo;
                    xRw[2].Value = m.xWFrom;
                    xRw[3].Value = m.xDFrom;
                    xRw[4].Value = m.xWTo;
                    xRw[5].Value = m.xDTo;
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Writes the same header as xPopWB, but fills only the KMtr columns, one row per WFCH
        /// stretch of the xWFID9. Until B From and D From are filled in, xSaveWBFroLBD skips these
        /// rows.
        /// </summary>
        public static void xPopByStretches(IWorkbook xWB, string xWFID9)
        {
            try
            {
                xWB.BeginUpdate();

                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();

                DevExp.CheckWBStyle(xWB, "BOLD");

                // FreezeRows(0) freezes the first row, keeping the header visible while scrolling.
                xWS.FreezeRows(0);
                // This style lookup comes after the DevExp.CheckWBStyle call above that uses the
                // same style name.
                xWS.Rows[0].Style = xWB.Styles["BOLD"];



                Row xRw = xWS.Rows[0];
                xRw[0].Value = "KMtr From";
                xRw[1].Value = "KMtr To";
                xRw[2].Value = "B From";
                xRw[3].Value = "D From";
                xRw[4].Value = "B To";
                xRw[5].Value = "D To";

                List<WFCH> xLst = WFCHs.xGetListByWFId9(xWFID9);

                int MRw = 0;
                foreach (var m in xLst)
                {
                    MRw++;

                    xRw = xWS.Rows[MRw];
                    xRw[0].Value = m.KMtrFrom;
                    xRw[1].Value = m.KMtrTo;
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Writes the whole cache as CSV with item and work-front names instead of IDs, which
        /// xReadAll maps back to IDs. RD values are not written, because xReadAll recomputes them
        /// from the KMtr text. Any existing file is deleted first. Errors are shown in a message
        /// box.
        /// </summary>
        public static void WritetoFile(string xFileName, bool xOpenFile = true)
        {
            try
            {
                if (System.IO.File.Exists(xFileName) == true)
                {
                    System.IO.File.Delete(xFileName);
                }

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Item,WF6,KMFrom,KMTo,W From,D From,W To,D To");
                for (int i = 0; i < mLst.Count; i++)
                {
                    string xFr = mLst[i].KMtrFrom;
                    string xTo = mLst[i].KMtrTo;
                    // A KMtr starting with "-0" is written inside parentheses. xReadAll removes
                    // the parentheses before checking the value.
                    if (xFr.StartsWith("-0")) { xFr = "(" + xFr + ")"; }
                    if (xTo.StartsWith("-0")) { xTo = "(" + xTo + ")"; }

                    sb.AppendLine(Resources.xGetNameFromID(mLst[i].xItemID) + "," 
                                + WorkFronts.xGetNameFromID(mLst[i].xWFID9) + "," 
                                + xFr + ","
                                + xTo + ","
                                + mLst[i].xWFrom.ToString() + ","
                                + mLst[i].xDFrom.ToString() + "," 
                                + mLst[i].xWTo.ToString() + "," 
                                + mLst[i].xDTo.ToString());
                }


                // Create a new StreamWriter.
                System.IO.StreamWriter outputFile = new System.IO.StreamWriter(xFileName);
                // Write the StringBuilder to it.
                outputFile.Write(sb);
                // Close outputFile
                outputFile.Close();

                // With UseShellExecute, the file opens in whatever program the shell associates
                // with its extension.
                if (xOpenFile == true)
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// After a Yes answer, replaces the cache and then the whole table with the valid rows of a
        /// CSV in the WritetoFile layout. The cache is cleared before the file is opened, so a file
        /// that cannot be read leaves the cache empty while the table is unchanged.
        /// </summary>
        public static void xReadAll(SqlConnection DBConn, string xFileName)
        {
            try
            {
                if (System.Windows.Forms.MessageBox.Show("All Data Will Be Deleted, Are You Sure ?", "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    return;

                mLst.Clear();

                System.IO.StreamReader sr = new System.IO.StreamReader(xFileName);
                string xLine = "";
                do
                {
                    xLine = sr.ReadLine();
                    if(xLine==null) { break; }

                    string[] xArrStr = xLine.Split(',');
                    // A line is used only if it has at least six fields and both names resolve to
                    // IDs. Any other line, including one that fails these checks, is skipped.
                    if (xArrStr.Length >= 6 && Resources.xGetIDFromName(xArrStr[0], out string xItemID) && WorkFronts.xGetIDFromName(xArrStr[1], out string xWFID9))
                    {
                        xArrStr[2] = xArrStr[2].Replace("(", "").Replace(")", "");
                        xArrStr[3] = xArrStr[3].Replace("(", "").Replace(")", "");

                        if (KMs.xCheckKM(xWFID9.Substring(0, 3), xArrStr[2]) && KMs.xCheckKM(xWFID9.Substring(0, 3), xArrStr[3]) && double.TryParse(xArrStr[4], out double xFr) && double.TryParse(xArrStr[5], out double xD))
                        {
                            double xTo = xFr;
                            double xDTo = xD;

                            // A missing seventh or eighth field keeps the From value. A field that
                            // is present but not a number becomes 0, because TryParse sets its out
                            // value to 0 on failure.
                            if (xArrStr.Length > 6)
                                double.TryParse(xArrStr[6], out xTo);

                            if (xArrStr.Length > 7)
                                double.TryParse(xArrStr[7], out xDTo);

                            double xRDFrom = KMs.xGetRD(xWFID9.Substring(0, 3), xArrStr[2]);
                            double xRDTo = KMs.xGetRD(xWFID9.Substring(0, 3), xArrStr[3]);

                            mLst.Add(new QtByLBD(xItemID, xWFID9, xArrStr[2], xArrStr[3], 
                                                    xRDFrom, xRDTo, xFr, xD, xTo, xDTo));

                        }

                    }
                }
                while (xLine != null);

                // UpLoad deletes every table row and inserts the rows that were just read.
                UpLoad(DBConn);
            }
            catch
            {

            }
        }
    
        /// <summary>
        /// Colors item nodes under each work-front node: blue if the cache holds any row for that
        /// xWFID9 node name and item node name, and black otherwise. The tree is expected to have
        /// three levels, with alignment nodes, then work-front nodes, then item nodes.
        /// </summary>
        public static void xHighliteTV(System.Windows.Forms.TreeView TV)
        {
            try
            {
                foreach (System.Windows.Forms.TreeNode xNodeAln in TV.Nodes)
                {
                    foreach (System.Windows.Forms.TreeNode xNodeWF9 in xNodeAln.Nodes)
                    {

                        List<string> xLst = mLst.FindAll(p => p.xWFID9 == xNodeWF9.Name).Select(p => p.xItemID).Distinct().ToList();

                        foreach (System.Windows.Forms.TreeNode xNodeItem in xNodeWF9.Nodes)
                        {
                            if (xLst.Contains(xNodeItem.Name) == true)
                                xNodeItem.ForeColor = System.Drawing.Color.Blue;
                            else
                                xNodeItem.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    
                }
            }
            catch
            {
            }
        }

    }
}
