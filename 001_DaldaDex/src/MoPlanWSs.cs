/*
 * Keeps a shared in-memory list of monthly plans (mLst) in step with the PTM_PrjMonthlyPlanning1
 * table and with a spreadsheet the user edits. DownLoad reads each phase's rows and rebuilds plans
 * shaped by the item map. The sheet methods turn month columns into shares per row and hand them
 * to PCDist1, which changes the plans in memory. UpLoadSiPlan then replaces a plan's table rows by
 * deleting them and batch-inserting from memory. Sheet saves zero the plan first, then
 * redistribute, then upload, and PCDistEqually uploads everything and downloads again to refresh
 * memory. Most methods swallow exceptions or show them in a message box, so callers see failure
 * only through the bool results some of them return.
 */
namespace DaldaDex
{
    using CQBClasses;
    using Microsoft.Data.SqlClient;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public partial class MoPlanWSs
    {
        /// <summary>
        /// Every string value spliced into the SQL text passes through here. Single quotes are
        /// doubled, so ab'c becomes ab''c and stays inside its literal, and null becomes an empty
        /// string.
        /// </summary>
        private static string xSqlStr(string xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Replaces or extends the shared plan list. With xClear false, plans already present stay,
        /// so two plans with the same ID can coexist and later Find calls return the first one. Any
        /// exception is swallowed.
        /// </summary>
        public static void AddRange(List<MoPlanWS> xLst, bool xClear)
        {
            try
            {
                if (xClear)
                {
                    mLst.Clear();
                }
                mLst.AddRange(xLst);
            }
            catch
            {
            }
        }

        public static void DeleteMonth(SqlConnection DBConn, string xPlanID)
        {
            try
            {
                // Memory is cleared before the table, so the plan disappears locally even if the
                // delete throws; the exception is swallowed either way.
                mLst.RemoveAll(p => p.xPlanID == xPlanID);

                string EQDel;
                EQDel = "DELETE FROM dbo.PTM_PrjMonthlyPlanning1 WHERE xPlanID = '" + xSqlStr(xPlanID) + "'  ";
                CQSQL.ExeNonQuery(DBConn, EQDel, false);
            }
            catch
            {
            }
        }

        public static void DeleteSIAll(SqlConnection DBConn, string xItemID)
        {
            try
            {
                string EQDel;
                // Deletes the item's rows across every plan in the table and leaves the in-memory
                // list unchanged, so a later upload of a plan that still holds the item writes
                // those rows back.
                EQDel = "DELETE FROM dbo.PTM_PrjMonthlyPlanning1 WHERE xItemID = '" + xSqlStr(xItemID) + "'  ";

                CQSQL.ExeNonQuery(DBConn, EQDel, false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// UpLoadSiPlan's false result is not checked, so this reports true whenever no exception
        /// escapes the loop; UpLoadSiPlan catches its own exceptions.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                foreach (var xMoWS in mLst)
                {
                    UpLoadSiPlan(DBConn, xMoWS.xPlanID);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool UpDateWDTo0(SqlConnection DBConn, string xMonth6)
        {
            try
            {
                // Sets xWDQty to 0 on every row of the table, whatever plan it belongs to, and
                // returns whatever ExeNonQuery reports.
                var EQy = "UPDATE dbo.PTM_PrjMonthlyPlanning1 SET xWDQty = 0 ";
                return CQSQL.ExeNonQuery(DBConn, EQy, false);
            }
            catch
            {
                return false;
            }
        }

        public static bool UpLoadSiPlan(SqlConnection DBConn, string xPlanID)
        {
            try
            {
                // Only the first plan with this ID is written. A missing plan returns false before
                // the table is touched, so its existing rows stay.
                var xMoWS = mLst.Find(p => p.xPlanID == xPlanID);
                if (xMoWS == null)
                {
                    return false;
                }
                {
                    // Rows are deleted first and then re-inserted from memory, so the table ends
                    // up holding exactly what the plan holds in memory.
                    string EQDel;
                    EQDel = "DELETE FROM dbo.PTM_PrjMonthlyPlanning1 WHERE xPlanID = '" + xSqlStr(xPlanID) + "' ";
                    CQSQL.ExeNonQuery(DBConn, EQDel, false);
                }
                var xLst = xMoWS.xLstWFItemRows;

                for (int i = 0; i < xLst.Count; i++)
                {
                    UpLoadSMoSIRow(DBConn, xLst[i]);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes one row's month cells as multi-row INSERT statements of at most 100 value tuples
        /// each. The plan ID comes from the row's xID, not from the cells, and every tuple shares
        /// one timestamp and the current user ID.
        /// </summary>
        public static void UpLoadSMoSIRow(SqlConnection DBConn, MoWFItemRow xMoRow)
        {
            try
            {
                var xPlanID = xMoRow.xID;
                var xWFID9 = xMoRow.xWFID9;
                var xItemID = xMoRow.xItemID;
                var xCompName = xMoRow.xCompName;
                var xLst = xMoRow.xLstPlanCells;
                int i = 0;
                int j = 0;
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                // These filters change the row's own cell list in place. After an upload, the
                // in-memory row keeps only cells that match its item, component and plan ID and
                // have a non-zero plan or WD quantity.
                xLst.RemoveAll(p => p.xItemID != xItemID);
                xLst.RemoveAll(p => p.xCompName != xCompName);
                xLst.RemoveAll(p => p.xPlanID != xPlanID);
                xLst.RemoveAll(p => p.xPlanQty == 0 && p.xWDQty == 0);
                // j counts batches, and after each pass i is left at j*100+99. With 250 cells the
                // passes cover 0–99, 100–199 and 200–249, and the loop stops once i is 299. With
                // 100 cells a second pass runs, appends nothing and sends no statement because XYY
                // stays false. With 0 cells nothing is sent.
                do
                {
                    bool XYY = false;
                    StringBuilder EQRow = new StringBuilder();

                    for (int K = 0; K < 100; K++)
                    {
                        i = j * 100 + K;
                        if (i < xLst.Count)
                        {
                            EQRow.Append(",('" + xSqlStr(xLst[i].xMonthExec) + "','"
                                + xSqlStr(xPlanID) + "','"
                                + xSqlStr(xWFID9) + "','"
                                + xSqlStr(xItemID) + "',"
                                + xLst[i].xWDQty + ","
                                + xLst[i].xPlanQty + ",'"
                                + xSqlStr(xLst[i].xCompName) + "','"
                                + xSqlStr(GVar.ConnString.UserID) + "','"
                                + xTimeStamp + "')"
                            );
                            XYY = true;
                        }
                    }
                    j++;
                    if (XYY)
                    {
                        // Substring(1) drops the comma that starts the first tuple.
                        string xEQRow = "INSERT INTO dbo.PTM_PrjMonthlyPlanning1 ("
                            + "xMonthExec,xPlanID,xWFID9,"
                            + "xItemID,xWDQty,xPlanQty,"
                            + "xCompName,xUserId,xTimeStamp"
                            + ") VALUES" + EQRow.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, xEQRow, false);
                    }
                } while (i < xLst.Count);
            }
            catch (Exception EE)
            {
                // A failure shows a message box and returns normally, so UpLoadSiPlan still
                // reports true.
                System.Windows.Forms.MessageBox.Show(EE.Message);
            }
        }

        public static void ResetSetToZeroByPlanMonth(SqlConnection DBConn, string xPlanMonth)
        {
            try
            {
                // The plan's xPlanQty becomes 0 and each row gets the current user and timestamp;
                // xPercent and xWDQty keep their values.
                string EQu = "UPDATE dbo.PTM_PrjMonthlyPlanning1 SET xPlanQty = '0',xUserId = '" + xSqlStr(GVar.ConnString.UserID) + "',xTimeStamp ='" + DateTime.Now.ToString("yyyyMMddHHmmss") + "'  WHERE xPlanID = '" + xSqlStr(xPlanMonth) + "'  ";
                CQSQL.ExeNonQuery(DBConn, EQu, false);
            }
            catch (Exception EE)
            {
                System.Windows.Forms.MessageBox.Show(EE.Message);
            }
        }

        public static void SetDistToZeroByPlanMonthAndIemID(SqlConnection DBConn, string xPlanMonth, string xItemID)
        {
            try
            {
                // Only rows that match both plan and item change: their xPercent becomes 0, along
                // with a new user and timestamp.
                string EQu = "UPDATE dbo.PTM_PrjMonthlyPlanning1 SET xPercent = '0',xUserId = '" + xSqlStr(GVar.ConnString.UserID) + "',xTimeStamp ='" + DateTime.Now.ToString("yyyyMMddHHmmss") + "'  WHERE xPlanID = '" + xSqlStr(xPlanMonth) + "' AND xItemID = '" + xSqlStr(xItemID) + "' ";
                CQSQL.ExeNonQuery(DBConn, EQu, false);
            }
            catch (Exception EE)
            {
                System.Windows.Forms.MessageBox.Show(EE.Message);
            }
        }

        public static bool DownLoad(SqlConnection DBConn)
        {
            try
            {
                // Plans are reloaded for each ID from Phases.xGetList6("101"), and plans in memory
                // whose ID is not in that list are left as they are. The result is true unless
                // building the list or the loop throws, since each single download catches its own
                // errors.
                var PhaseIDs = Phases.xGetList6("101").Select(p => p.xID).ToList();
                for (int i = 0; i < PhaseIDs.Count; i++)
                {
                    DownLoadMISPlan(DBConn, PhaseIDs[i]);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void DownLoadMISPlan(SqlConnection DBConn, string xPlanID)
        {
            try
            {
                string EQuery;
                // Unlike the writes, this query passes the plan ID as a parameter, so no quoting
                // is needed.
                EQuery = "SELECT * FROM dbo.PTM_PrjMonthlyPlanning1 WHERE xPlanID = @xPlanID ";
                SqlCommand cmd = new SqlCommand(EQuery, DBConn);

                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@xPlanID", xPlanID ?? "");
                var xLstDLCells = new List<MoPlanCell>();

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var xCell = new MoPlanCell()
                        {
                            xMonthExec = reader["xMonthExec"].ToString().Trim(),
                            xPlanID = xPlanID,
                            xWFID9 = reader["xWFID9"].ToString().Trim(),
                            xItemID = reader["xItemID"].ToString().Trim(),
                            xWDQty = Convert.ToDouble(reader["xWDQty"].ToString()),
                            xPlanQty = Convert.ToDouble(reader["xPlanQty"].ToString()),
                            xCompName = reader["xCompName"].ToString().Trim(),
                        };
                        xLstDLCells.Add(xCell);
                    }
                }
                // The old copy is dropped only after every row was read. When the table has no
                // rows, the plan stays absent from memory rather than becoming an empty plan.
                mLst.RemoveAll(p => p.xPlanID == xPlanID);
                if (xLstDLCells.Count == 0)
                {
                    return;
                }
                DownLoadMISMo1(xLstDLCells, xPlanID);
            }
            catch
            {
            }
        }

        public static void DownLoadMISMo1(List<MoPlanCell> xLstDLCells, string xPlanID)
        {
            try
            {
                var xMoWS = new MoPlanWS(xPlanID);
                var xLstMap = MoPlanWFItems.xGetLstByID(xPlanID);

                var xLstWFID3 = xLstMap.Select(p => p.xWFID9).Distinct().ToList();
                for (int i = 0; i < xLstWFID3.Count; i++)
                {
                    var xLstCell1 = xLstDLCells.FindAll(p => p.xWFID9 == xLstWFID3[i]);
                    var xLstItemID = xLstMap.FindAll(p => p.xWFID9 == xLstWFID3[i]).Select(p => p.xItemID).Distinct().ToList();
                    for (int j = 0; j < xLstItemID.Count; j++)
                    {
                        var xLstCells = xLstCell1.FindAll(p => p.xItemID == xLstItemID[j]);

                        var xLstComp = xLstMap.FindAll(p => p.xWFID9 == xLstWFID3[i] && p.xItemID == xLstItemID[j]).Select(p => p.xCompName).Distinct().ToList();
                        for (int k = 0; k < xLstComp.Count; k++)
                        {
                            var xMoSIRow = new MoWFItemRow(xPlanID, xLstWFID3[i], xLstItemID[j], xLstComp[k]);
                            var xLstCell = xLstCells.FindAll(p => p.xCompName == xLstComp[k]);
                            if (xLstCell.Count > 0)
                            {
                                xMoSIRow.xLstPlanCells = xLstCell;
                                xMoSIRow.xTWDQty = xLstCell.Select(p => p.xWDQty).Sum();
                            }
                            xMoWS.xLstWFItemRows.Add(xMoSIRow);
                        }
                    }
                }
                // The plan is added without removing any earlier copy; DownLoadMISPlan removes
                // that copy before calling here.
                mLst.Add(xMoWS);
            }
            catch (Exception EE)
            {
                MessageBox.Show(EE.Message);
            }
        }

        /// <summary>
        /// Splits the selected columns evenly: each month column in the selection gets a share of 1
        /// divided by the column count, so four selected months get 0.25 each. Each selected row
        /// with a known resource then goes through PCDist1 with those shares, and the whole list is
        /// uploaded and downloaded again.
        /// </summary>
        public static bool PCDistEqually(SqlConnection DBCQConn, DevExpress.Spreadsheet.IWorkbook xWB, string xPlanID)
        {
            try
            {
                // Finds the plan or creates an empty one; the second null check trips only if the
                // new plan cannot be found again.
                var xMoWS = mLst.Find(p => p.xPlanID == xPlanID);
                if (xMoWS == null)
                {
                    mLst.Add(new MoPlanWS(xPlanID, new List<MoWFItemRow>()));
                    xMoWS = mLst.Find(p => p.xPlanID == xPlanID);
                }
                if (xMoWS == null)
                {
                    return false;
                }
                var xWS = xWB.Worksheets.ActiveWorksheet;
                // Only the first selected range is used. With no selection, indexing throws and
                // the catch returns false.
                var xSelection = xWS.GetSelectedRanges().ToList()[0];
                var xLstMonth = new List<V1V2V3>();
                double xPropDist = xSelection.ColumnCount;
                for (int i = xSelection.LeftColumnIndex; i <= xSelection.RightColumnIndex; i++)
                {
                    // Every selected column needs a month header in row 0. An empty header returns
                    // false without a message, and one that DashToDBMonth rejects shows "Invalid
                    // Selection".
                    if (xWS.Rows[0][i].Value == null)
                    {
                        return false;
                    }
                    string sMonth = "-";
                    if (!CalenderDays.DashToDBMonth(xWS.Rows[0][i].Value.ToString(), out sMonth))
                    {
                        
                        MessageBox.Show("Invalid Selection");
                        return false;
                    }
                    xLstMonth.Add(new V1V2V3(sMonth, (1 / xPropDist).ToString(), i, true));
                }
                for (int i = xSelection.TopRowIndex; i <= xSelection.BottomRowIndex; i++)
                {
                    var xRow = xWS.Rows[i];

                    // A row is skipped when both key cells are empty, or when column 0 is shorter
                    // than 3 characters and column 1 is shorter than 9. Otherwise its column 1
                    // must name a resource known to Resources.
                    if (xRow[0].Value == null && xRow[1].Value == null)
                    {
                        continue;
                    }

                    if (xRow[0].Value.ToString().Length < 3 && xRow[1].Value.ToString().Length < 9)
                    {
                        continue;
                    }

                    var xWFID9 = xRow[0].Value.ToString();
                    var xItemID = xRow[1].Value.ToString();

                    var xProj = new Resource();
                    if (!Resources.xGetByID(xItemID, out xProj))
                    {
                        continue;
                    }
                    // Column 3 is read as text and passed to PCDist1 unchanged.
                    var xFactor = xRow[3].Value.ToString();

                    // The first row that PCDist1 rejects is tinted light pink and stops the run.
                    // Rows handled before it are changed in memory but not uploaded.
                    if (!PCDist1(xMoWS, xLstMonth, xWFID9, xItemID, xFactor))
                    {
                        xRow.Fill.BackgroundColor = Color.LightPink;
                        return false;
                    }
                }

                // After a successful upload, plans are reloaded from the table so memory matches
                // what was stored. If UpLoad reports false, the method still returns true.
                if (UpLoad(DBCQConn))
                {
                    return DownLoad(DBCQConn);
                }
                return true;
            }
            catch (Exception EE)
            {
                MessageBox.Show(EE.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces any plan with this ID by one built from the given rows, without touching the
        /// table.
        /// </summary>
        public static void xAddDemoData(string MonthPlan, List<MoWFItemRow> xLstItemRows)
        {
            try
            {
                mLst.RemoveAll(p => p.xPlanID == MonthPlan);
                mLst.Add(new MoPlanWS(MonthPlan, xLstItemRows));

            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves what was typed into the sheet. First it zeroes xPlanQty for the plan in the table
        /// and every plan quantity in memory. Then it spreads each valid row's entries as shares of
        /// that row's total, and writes the whole plan back.
        /// </summary>
        public static void xSaveWS(SqlConnection DBCQConn, DevExpress.Spreadsheet.Worksheet xWS, string xPlanID, bool CalcMinor)
        {
            try
            {
                // Because the table and memory are zeroed before the sheet is read, a plan row
                // that the sheet does not fill keeps a plan quantity of 0.
                ResetSetToZeroByPlanMonth(DBCQConn, xPlanID);

                var xMoWS = mLst.Find(p => p.xPlanID == xPlanID);
                if (xMoWS == null)
                {
                    mLst.Add(new MoPlanWS(xPlanID, new List<MoWFItemRow>()));
                    xMoWS = mLst.Find(p => p.xPlanID == xPlanID);
                }
                if (xMoWS == null)
                {
                    return;
                }
                foreach (var xItemRow in xMoWS.xLstWFItemRows)
                {
                    foreach (var xCell in xItemRow.xLstPlanCells)
                    {
                        xCell.xPlanQty = 0;
                    }
                }
                var xDBMonths = CalenderDays.xGetMonths();
                var xMonthRow = xWS.Rows[0];

                // Bounds come from the used range, so cells outside it are never read. Row 0 is
                // both the month header row and the first row scanned; it is processed only if its
                // first two cells name a known work front and resource.
                var xExcelSize = xWS.GetUsedRange();
                int xLColIndex = xExcelSize.LeftColumnIndex;
                int xRColIndex = xExcelSize.RightColumnIndex;
                int xLastRowIndex = xExcelSize.BottomRowIndex;

                var xProj = new WorkFront();
                var xItem = new Resource();
                for (int i = 0; i <= xLastRowIndex; i++)
                {
                    var xRow = xWS.Rows[i];

                    if (xRow[0].Value == null)
                        continue;
                    if (xRow[1].Value == null)
                        continue;

                    if (xRow[0].Value.ToString() == "")
                        continue;
                    if (xRow[1].Value.ToString() == "")
                        continue;

                    var xWFID9 = xRow[0].Value.ToString();
                    // A row is used only when column 0 names a work front known to WorkFronts and
                    // column 1 a resource known to Resources; other rows are skipped silently.
                    if (!WorkFronts.xGetByID(xWFID9, out xProj))
                        continue;

                    var xItemID = xRow[1].Value.ToString();
                    if (!Resources.xGetByID(xItemID, out xItem))
                        continue;
                    xSaveWSRow(xMoWS, xMonthRow, xLColIndex, xRColIndex, xRow, xWFID9, xItemID, CalcMinor);
                }

                // The same object is removed and added back, which moves it to the end of the list
                // before the upload.
                mLst.RemoveAll(p => p.xPlanID == xPlanID);
                mLst.Add(xMoWS);
                UpLoadSiPlan(DBCQConn, xPlanID);
            }
            catch (Exception v)
            {
                MessageBox.Show(v.Message);
            }
        }

        /// <summary>
        /// Reads one sheet row. Each column whose row-0 header parses as a month and whose value
        /// parses as a positive number becomes an entry holding the month, the value and the column
        /// index, and the values are summed into xTotal. Blank, text, zero and negative cells are
        /// skipped.
        /// </summary>
        public static void xSaveWSRow(MoPlanWS xMoWS, DevExpress.Spreadsheet.Row xMonthRow, int xLColIndex, int xRColIndex, DevExpress.Spreadsheet.Row xDataRow, string xWFID9, string xItemID, bool CalcMinor)
        {
            try
            {
                var xFactor = xDataRow[3].Value.ToString();
                Double xTotal = 0;
                var xLstFactors = new List<V1V2V3>();
                for (int j = xLColIndex; j <= xRColIndex; j++)
                {
                    if (xMonthRow[j].Value == null)
                    {
                        continue;
                    }
                    string xMonth = "-";
                    if (!CalenderDays.DashToDBMonth(xMonthRow[j].Value.ToString(), out xMonth))
                    {
                        continue;
                    }
                    if (xDataRow[j].Value == null)
                    {
                        continue;
                    }
                    Double xCell = 0;
                    if (!double.TryParse(xDataRow[j].Value.ToString(), out xCell))
                    {
                        continue;
                    }
                    if (xCell <= 0)
                    {
                        continue;
                    }
                    
                    xLstFactors.Add(new V1V2V3(xMonth, xCell.ToString(), j, true));
                    xTotal += xCell;

                }
                // An entry's value becomes its share of the row total, so 30 out of a total of 40
                // becomes 0.75. The list is then ordered by numeric month value before PCDist1
                // uses it and, when CalcMinor is set, xReDistMinorAndAct.
                for (int j = 0; j < xLstFactors.Count; j++)
                {
                    if (xTotal > 0)
                    {
                        xLstFactors[j].xV2 = (Convert.ToDouble(xLstFactors[j].xV2) / xTotal).ToString();
                    }
                    else
                    {
                        xLstFactors[j].xV2 = "0";
                    }
                    xLstFactors = xLstFactors.OrderBy(p => Convert.ToDouble(p.xV1)).ToList();
                    PCDist1(xMoWS, xLstFactors, xWFID9, xItemID, xFactor);
                    if (CalcMinor)
                    {
                        xReDistMinorAndAct(xMoWS, xWFID9, xItemID, xFactor);
                    }
                }
            }
            catch (Exception EE)
            {
                MessageBox.Show(EE.Message);
            }

        }

        /// <summary>
        /// For each major item and each of its compositions from ResCompositions, re-spreads the
        /// dependent items in the given plan. If no plan with this ID exists, an empty one is
        /// created first.
        /// </summary>
        public static void xReDistMinorAndAct(string xPlanID, string WFID9, List<string> xLstMajorItemID9)
        {
            try
            {
                var xMoWS = mLst.Find(p => p.xPlanID == xPlanID);
                if (xMoWS == null)
                {
                    mLst.Add(new MoPlanWS(xPlanID, new List<MoWFItemRow>()));
                    xMoWS = mLst.Find(p => p.xPlanID == xPlanID);
                }
                if (xMoWS == null)
                {
                    return;
                }
                for (int i = 0; i < xLstMajorItemID9.Count; i++)
                {
                    var xLstMajItemComp = ResCompositions.xGetListCompByItemID9Or12(xLstMajorItemID9[i]);
                    for (int j = 0; j < xLstMajItemComp.Count; j++)
                    {
                        xReDistMinorAndAct(xMoWS, WFID9, xLstMajorItemID9[i], xLstMajItemComp[j]);
                    }
                }                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Spreads a major row's month shares onto its minor items. The row is looked up by item
        /// and component only; WFID9 plays no part in that lookup and is passed to PCDist1 for the
        /// minors.
        /// </summary>
        public static void xReDistMinorAndAct(MoPlanWS xMoWS, string WFID9, string xMajorItemID9, string xCompName)
        {
            try
            {
                var xPlanRow = xMoWS.xLstWFItemRows.Find(p => p.xItemID == xMajorItemID9 && p.xCompName == xCompName);
                if (xPlanRow == null)
                {
                    return;
                }

                // xGetMajorFactors gives a share for every calendar month, with 0 for months the
                // row lacks.
                var xLstFactors = xGetMajorFactors(xPlanRow);

                var xLstItemMajMins = ItemMajorMinors.xGetListMinorByMajorItemID("102", xMajorItemID9);

                var xItem = new Resource();
                if (Resources.xGetByID(xMajorItemID9, out xItem))
                {
                    // A major resource that has entries in Resources.xGetList12 and has
                    // xSumActivity set is added as its own minor, so its own activity entries are
                    // spread as well.
                    if (Resources.xGetList12(xItem.xID).Count > 0 && xItem.xSumActivity)
                    {
                        xLstItemMajMins.Add(new ItemMajorMinor("102", xMajorItemID9, xItem.xID, "-", 0, 0, 0, "-"));
                    }
                }
                for (int i = 0; i < xLstItemMajMins.Count; i++)
                {
                    var xItemMinor = new Resource();
                    if (!Resources.xGetByID(xLstItemMajMins[i].xItemIDMinor, out xItemMinor))
                    {
                        continue;
                    }
                    var xLstActs = Resources.xGetList12(xItemMinor.xID);
                    // A minor with a 9-character ID, xSumActivity set and at least one xGetList12
                    // entry is spread through those entries, once for each composition of each
                    // entry. Any other minor is spread once for each of its own compositions. In
                    // both cases the shares are those xModifyFactorsForMinor returns for the major
                    // shares and this major–minor pair.
                    if (xItemMinor.xID.Length == 9 && xLstActs.Count > 0 && xItemMinor.xSumActivity)
                    {
                        for (int j = 0; j < xLstActs.Count; j++)
                        {
                            var xAct = new Resource();
                            if (!Resources.xGetByID(xLstActs[j].xID, out xAct))
                            {
                                continue;
                            }
                            var xLstMajItemComp = ResCompositions.xGetListCompByItemID9Or12(xAct.xID);
                            for (int z = 0; z < xLstMajItemComp.Count; z++)
                            {
                                var xLstFactors1 = xModifyFactorsForMinor(xLstFactors, xLstItemMajMins[i]);
                                PCDist1(xMoWS, xLstFactors1, WFID9, xLstActs[j].xID, xLstMajItemComp[z]);
                            }
                        }
                    }
                    else
                    {
                        var xLstMinItemComp = ResCompositions.xGetListCompByItemID9Or12(xItemMinor.xID);
                        for (int j = 0; j < xLstMinItemComp.Count; j++)
                        {
                            var xLstFactors1 = xModifyFactorsForMinor(xLstFactors, xLstItemMajMins[i]);
                            PCDist1(xMoWS, xLstFactors1, WFID9, xItemMinor.xID, xLstMinItemComp[j]);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns the main row's plan quantities into shares that add up to 1. Every calendar month
        /// missing from the row gets a share of "0", and the list is returned in month order. If
        /// the quantities add up to 0, every share is "0".
        /// </summary>
        private static List<V1V2V3> xGetMajorFactors(MoWFItemRow xRow)
        {
            try
            {
                var xLstFactors = new List<V1V2V3>();
                for (int j = 0; j < xRow.xLstPlanCells.Count; j++)
                {
                    var xCell = xRow.xLstPlanCells[j];
                    // The division by 100 cancels in the next step: quantities 20 and 60 give 0.2
                    // and 0.6, which sum to 0.8, so the shares are 0.25 and 0.75. The third value
                    // is the cell's position in the list; added months get 0.
                    xLstFactors.Add(new V1V2V3(xCell.xMonthExec, (xCell.xPlanQty / 100).ToString(), j, true));
                }
                var xSum2 = xLstFactors.Select(p => Convert.ToDouble(p.xV2)).Sum();
                foreach (var xMon in xLstFactors)
                {
                    xMon.xV2 = (xSum2 > 0 ? Convert.ToDouble(xMon.xV2) / xSum2 : 0).ToString();
                }
                var xMonthsDB = CalenderDays.xGetMonths();
                {
                    foreach (var xMonth in xMonthsDB)
                    {
                        // Months are matched by exact string equality with xMonthExec.
                        if (!xLstFactors.Exists(p => p.xV1 == xMonth))
                        {
                            xLstFactors.Add(new V1V2V3(xMonth, "0", 0, true));
                        }
                    }
                }
                xLstFactors = xLstFactors.OrderBy(p => Convert.ToDouble(p.xV1)).ToList();
                return xLstFactors;
            }
            catch
            {
                // Any exception yields an empty list rather than partial shares.
                return new List<V1V2V3>();
            }
        }

        /// <summary>
        /// Prepares the plan the same way as xSaveWS: zeroes xPlanQty for the plan in the table and
        /// in memory, finding or creating the plan first. It then moves the plan to the end of the
        /// list and uploads it.
        /// </summary>
        public static void xSaveWSByTarget(SqlConnection DBCQConn, DevExpress.Spreadsheet.Worksheet xWS, string xPlanID)
        {
            try
            {
                ResetSetToZeroByPlanMonth(DBCQConn, xPlanID);

                var xMoWS = mLst.Find(p => p.xPlanID == xPlanID);
                if (xMoWS == null)
                {
                    mLst.Add(new MoPlanWS(xPlanID, new List<MoWFItemRow>()));
                    xMoWS = mLst.Find(p => p.xPlanID == xPlanID);
                }
                if (xMoWS == null)
                {
                    return;
                }
                foreach (var xItemRow in xMoWS.xLstWFItemRows)
                {
                    foreach (var xCell in xItemRow.xLstPlanCells)
                    {
                        xCell.xPlanQty = 0;
                    }
                }
                var xDBMonths = CalenderDays.xGetMonths();
                var xMonthRow = xWS.Rows[0];

                var xExcelSize = xWS.GetUsedRange();
                int xLColIndex = xExcelSize.LeftColumnIndex;
                int xRColIndex = xExcelSize.RightColumnIndex;
                int xLastRowIndex = xExcelSize.BottomRowIndex ;

                {
                    for (int i = 0; i <= xLastRowIndex; i++)
                    {
                        var xRow = xWS.Rows[i];

                        if (xRow[0].Value == null)
                            continue;
                        if (xRow[1].Value == null)
                            continue;

                        if (xRow[0].Value.ToString() == "")
                            continue;
                        if (xRow[1].Value.ToString() == "")
                            continue;

                        var xWFID9 = xRow[0].Value.ToString();
                        
                        var xItemID = xRow[1].Value.ToString();

                        var xProj = new WorkFront();
                        var xItem = new Resource();
                        if (WorkFronts.xGetByID(xWFID9, out xProj))
                        {
                            Resources.xGetByID(xItemID, out xItem);
                        }
                    }
                }

                // The upload drops in-memory cells whose xWDQty is also 0, because UpLoadSMoSIRow
                // filters each row's cell list in place.
                mLst.RemoveAll(p => p.xPlanID == xPlanID);
                mLst.Add(xMoWS);
                UpLoadSiPlan(DBCQConn, xPlanID);
            }
            catch (Exception v)
            {
                MessageBox.Show(v.Message);
            }
        }
    }
}
