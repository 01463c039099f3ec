/*
 * Keeps a process-wide in-memory list of monthly resource quantity rows and syncs it with the
 * PTM_PrjResQtyMo table. Rows enter the cache by download (all rows or one plan month), by
 * AddRange, or by Recalculate, which expands a plan's work-front item rows into per-month,
 * per-resource rows and then prices them. Upload methods first delete the matching table rows and
 * then insert the cached rows in batches of 100 through ActualDBUpLoad. The query methods and the
 * tree builder only read the cache, so a download or recalculation must run before them. Every
 * method catches its own exceptions and reports failure as false or an empty list.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace DaldaDex
{
    public class ResQtyMos
    {

        /// <summary>
        /// Shared cache that every download, recalculation and query method reads or replaces; it
        /// keeps its contents for the whole process until the next Clear, RemoveAll or AddRange.
        /// </summary>
        private static List<ResQtyMo> mLst = new List<ResQtyMo>();

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null passes through as null and concatenates as an empty string.
        /// </summary>
        private static string SqlText(string xValue)
        {
            return xValue == null ? null : xValue.Replace("'", "''");
        }

        /// <summary>
        /// Writes the rows as multi-row INSERT statements of at most 100 rows each and returns
        /// true, or false on the first exception; batches already executed by then stay in the
        /// table.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<ResQtyMo> xLst)
        {
            try
            {
                int m = 0;
                int j = 0;
                // One timestamp per call, so every row written in this upload carries the same
                // xTimeStamp.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                // Batch j covers indexes j*100 to j*100+99; e.g. 250 rows give batches 0-99,
                // 100-199 and 200-249, and after the third pass m is 299, which ends the loop.
                do
                {
                    bool xRecordsFound = false;
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        // m keeps the last index tried even when it is past the end, and the loop
                        // condition depends on that.
                        m = (j * 100) + i;
                        if (m < xLst.Count)
                        {
                            ResQtyMo q = xLst[m];
                            // Each row starts with a comma so rows can simply be appended; numbers
                            // use the invariant culture so the decimal separator is always a dot
                            // whatever the machine's locale.
                            sb.Append(",('" + SqlText(q.PlanMonth) + "','" + SqlText(q.MonthExec) + "','" +
                                SqlText(q.WFID9) + "','" + SqlText(q.ItemID) + "','" + SqlText(q.MResID) + "','" + SqlText(q.MComp) + "','" +
                                SqlText(q.PResID) + "','" + SqlText(q.PComp) + "','" + SqlText(q.CResID) + "','" + SqlText(q.CComp) + "','" + SqlText(q.Unit) + "'," +
                                q.CCoeff.ToString(CultureInfo.InvariantCulture) + "," + q.CQty.ToString(CultureInfo.InvariantCulture) + "," + q.Rate.ToString(CultureInfo.InvariantCulture) + "," +
                                q.Amount.ToString(CultureInfo.InvariantCulture) + "," + q.RowNo.ToString(CultureInfo.InvariantCulture) + ",'" + SqlText(GVar.ConnString.UserID) + "','" + xTimeStamp + "')");
                            xRecordsFound = true;
                        }
                    }
                    j = j + 1;
                    // No INSERT runs for an empty pass, e.g. an empty list or exactly 200 rows,
                    // where the third pass finds nothing and m reaches 299.
                    if (xRecordsFound)
                    {
                        // Substring(1) drops the leading comma of the first row so the VALUES list
                        // starts with a bracket.
                        string rQsystem1 = "INSERT INTO dbo.PTM_PrjResQtyMo (PlanMonth, MonthExec,WFID9,ItemID, MResID, MComp,  PResID,  PComp, CResID,CComp, Unit, CCoeff, CQty, Rate, Amount,RowNo,xUserId,xTimeStamp) VALUES"
                        + sb.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, rQsystem1, false);
                    }
                } while (m < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Builds one row per record from an open reader; the display-name fields MRes, PRes and
        /// CRes stay unset here and can be filled by UpdateResNames.
        /// </summary>
        public static List<ResQtyMo> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<ResQtyMo> xLst = new List<ResQtyMo>();
                while (oReader.Read())
                {
                    ResQtyMo oQty = new ResQtyMo();
                    // Only the first six text columns are trimmed; the other text columns are
                    // stored as read.
                    oQty.PlanMonth = oReader["PlanMonth"].ToString().Trim();
                    oQty.MonthExec = oReader["MonthExec"].ToString().Trim();
                    oQty.WFID9 = oReader["WFID9"].ToString().Trim();
                    oQty.ItemID = oReader["ItemID"].ToString().Trim();
                    oQty.MResID = oReader["MResID"].ToString().Trim();
                    oQty.MComp = oReader["MComp"].ToString().Trim();
                    oQty.PResID = oReader["PResID"].ToString();
                    oQty.PComp = oReader["PComp"].ToString();
                    oQty.CResID = oReader["CResID"].ToString();
                    oQty.CComp = oReader["CComp"].ToString();
                    oQty.Unit = oReader["Unit"].ToString();
                    oQty.CCoeff = Convert.ToDouble(oReader["CCoeff"]);
                    oQty.CQty = Convert.ToDouble(oReader["CQty"]);
                    oQty.Rate = Convert.ToDouble(oReader["Rate"]);
                    oQty.Amount = Convert.ToDouble(oReader["Amount"]);
                    oQty.RowNo = Convert.ToInt32(oReader["RowNo"]);
                    xLst.Add(oQty);
                }
                return xLst;
            }
            catch
            {
                return new List<ResQtyMo>();
            }
        }
        /// <summary>
        /// Replaces the whole table with the whole cache: deletes every row, then inserts mLst; if
        /// the delete reports failure nothing is inserted.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                string rQsystem1 = "DELETE FROM dbo.PTM_PrjResQtyMo";
                if (!CQSQL.ExeNonQuery(DBConn, rQsystem1, false))
                {
                    return false;
                }
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces only one plan month in the table, deleting its rows and inserting the cached
        /// rows whose PlanMonth matches the given string exactly.
        /// </summary>
        public static bool UpLoadByPlanMonth(SqlConnection DBConn, string xPlanMonth)
        {
            try
            {
                string rQsystem1 = "DELETE FROM dbo.PTM_PrjResQtyMo WHERE PlanMonth ='" + SqlText(xPlanMonth) + "'";
                if (!CQSQL.ExeNonQuery(DBConn, rQsystem1, false))
                {
                    return false;
                }
                List<ResQtyMo> xLst = mLst.FindAll(p => p.PlanMonth == xPlanMonth);
                return ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reloads the cache from the whole table; the cache is cleared first, so on an exception
        /// it stays empty.
        /// </summary>
        public static bool DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                string r_QuerySystem = "SELECT * FROM dbo.PTM_PrjResQtyMo";
                SqlCommand oCommand = new SqlCommand(r_QuerySystem, DBConn);
                oCommand.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                {
                    // If ActualDBDownLoad fails it returns an empty list, so this method still
                    // returns true with an empty cache.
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
        /// Replaces the entire cache with one plan month's rows, so rows of other months loaded
        /// before are dropped.
        /// </summary>
        public static bool DownLoad_MonthPlan(SqlConnection DBConn, string xMonthPlan)
        {
            try
            {
                mLst.Clear();
                string r_QuerySystem = "SELECT * FROM dbo.PTM_PrjResQtyMo WHERE PlanMonth = '" + SqlText(xMonthPlan) + "'";
                SqlCommand oCommand = new SqlCommand(r_QuerySystem, DBConn);
                oCommand.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = oCommand.ExecuteReader())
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
        /// Rebuilds the rows of one plan month from its work sheet, prices them, puts them into the
        /// cache and, when a connection is given, writes that month to the table.
        /// </summary>
        public static bool Recalculate(SqlConnection DBConn, Phase xPlan)
        {
            try
            {
                // The month's old rows are removed before the work sheet lookup, so a false return
                // here leaves that month absent from the cache.
                mLst.RemoveAll(p => p.PlanMonth == xPlan.xPlanMonth);
                // Row numbers are shared by reference across all item rows and cells, and the
                // first row created gets number 1.
                int xRowNo = 0;
                MoPlanWS xMoPlanWS = MoPlanWSs.xGetList().Find(p => p.xPlanID == xPlan.xID);
                if (xMoPlanWS == null)
                {
                    return false;
                }

                List<ResQtyMo> xLst = xCalcResMonth(xMoPlanWS, xPlan, ref xRowNo);
                if (xLst.Count == 0)
                {
                    MessageBox.Show("For Resource Calculation,\nits essential to define resource composition and \nmonthly work distribution.");
                    return false;
                }
                // The result of UpLoadByPlanMonth below is not checked; true means only that the
                // cache was rebuilt.
                mLst.AddRange(xUpdateRateAmt(xLst));
                if (DBConn != null)
                {

                    UpLoadByPlanMonth(DBConn, xPlan.xPlanMonth);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Sets Rate and Amount on the given rows in place and returns the same list; an exception
        /// returns an empty list instead, and Recalculate then adds nothing.
        /// </summary>
        private static List<ResQtyMo> xUpdateRateAmt(List<ResQtyMo> xLst)
        {
            try
            {
                // Refreshes the general rates before any xGetGenRate lookup below.
                ResRates.xCalcResCompGenRates();
                // Groups by child resource ID, then by composition, so each pair needs one rate
                // lookup; e.g. CQty 12.5 at rate 40 gives Amount 500.
                List<string> xLstDistResID = xLst.Select(p => p.CResID).Distinct().ToList();
                for (int i = 0; i < xLstDistResID.Count; i++)
                {
                    List<ResQtyMo> xLstResMo = xLst.FindAll(p => p.CResID == xLstDistResID[i]);
                    List<string> xLstDistComp = xLstResMo.Select(p => p.CComp).Distinct().ToList();
                    for (int j = 0; j < xLstDistComp.Count; j++)
                    {
                        List<ResQtyMo> xLstResMoByComp = xLstResMo.FindAll(p => p.CComp == xLstDistComp[j]);
                        double xRate = ResRates.xGetGenRate(xLstDistResID[i], xLstDistComp[j]);
                        for (int k = 0; k < xLstResMoByComp.Count; k++)
                        {
                            xLstResMoByComp[k].Rate = xRate;
                            xLstResMoByComp[k].Amount = xLstResMoByComp[k].CQty * xRate;
                        }
                    }
                }
                return xLst;
            }
            catch
            {
                return new List<ResQtyMo>();
            }
        }

        /// <summary>
        /// Walks the work sheet's item rows in order and gathers the rows each produces; item rows
        /// whose item resource or work front ID is not found are skipped.
        /// </summary>
        private static List<ResQtyMo> xCalcResMonth(MoPlanWS xMoPlanWS, Phase xPlan, ref int xRowNo)
        {
            try
            {
                List<ResQtyMo> xLst = new List<ResQtyMo>();
                for (int i = 0; i < xMoPlanWS.xLstWFItemRows.Count; i++)
                {
                    MoWFItemRow xMoWFItemRow = xMoPlanWS.xLstWFItemRows[i];
                    Resource xResource = new Resource();
                    WorkFront xWF = new WorkFront();
                    if (Resources.xGetByID(xMoWFItemRow.xItemID, out xResource) && WorkFronts.xGetByID(xMoWFItemRow.xWFID9, out xWF))
                    {
                        xLst.AddRange(xCalcResMonthRow(xPlan, xResource, xWF, xMoWFItemRow, ref xRowNo));
                    }
                }
                return xLst;
            }
            catch
            {
                return new List<ResQtyMo>();
            }
        }
        /// <summary>
        /// Spreads the item's still-unexecuted quantity over the plan cells from the plan month
        /// onward and turns each cell into resource rows.
        /// </summary>
        private static List<ResQtyMo> xCalcResMonthRow(Phase xPlan, Resource xItem, WorkFront xWF, MoWFItemRow xRow, ref int xRowNo)
        {
            try
            {
                List<ResQtyMo> xLstResMo = new List<ResQtyMo>();

                string xItemID9 = xItem.xID;
                string xItemName = Resources.xGetNameFromID(xItemID9);
                string xItemCompName = xRow.xCompName;
                //_________Total item Qty
                double xAccExeQty = xRow.xLstPlanCells.FindAll(p => Convert.ToDouble(p.xMonthExec) < Convert.ToDouble(xPlan.xPlanMonth)).Select(p => p.xWDQty).Sum();
                // Remaining quantity is the planned total minus executed work, e.g. 1000 planned
                // and 400 executed leaves 600; zero or less yields no rows.
                double xTotalItemQty = MoPlanWFItems.xGetQty(xPlan.xID, xWF.xID, xItem.xID, xItemCompName) - xAccExeQty;
                if (xTotalItemQty <= 0) { return new List<ResQtyMo>(); }
                //___Plan Cells: xPlanQty > 0____from current month on
                List<MoPlanCell> xLst = xRow.xLstPlanCells.FindAll(p => Convert.ToDouble(xPlan.xPlanMonth) <= Convert.ToDouble(p.xMonthExec) && p.xPlanQty > 0);
                xLst = xLst.OrderBy(p => Convert.ToDouble(p.xMonthExec)).ToList();

                //_______Calculation Item Unit Qty
                List<ResQtyDtl> xLstResQtyDtl = UpdateResQty(CalcResQty.xFromResIdAndComp(xItemID9, xItemCompName, 1));


                for (int j = 0; j < xLst.Count; j++)
                {
                    xLstResMo.AddRange(xCalcResCell(xPlan.xPlanMonth, xItem, xWF, xTotalItemQty, xLst[j], xLstResQtyDtl, ref xRowNo));
                }
                return xLstResMo;
            }
            catch
            {
                return new List<ResQtyMo>();
            }
        }

        /// <summary>
        /// Creates one row per breakdown entry for a single plan cell, with quantity = entry
        /// quantity × cell plan quantity × remaining item quantity.
        /// </summary>
        private static List<ResQtyMo> xCalcResCell(string xPlanMonth, Resource xItem, WorkFront xWF, double xTotalItemQty, MoPlanCell xCell, List<ResQtyDtl> xLstResQtyDtl, ref int xRowNo)
        {
            try
            {
                List<ResQtyMo> xLstResMo = new List<ResQtyMo>();
                string xItemName = Resources.xGetNameFromID(xItem.xID);
                for (int i = 0; i < xLstResQtyDtl.Count; i++)
                {
                    // The number is taken before the quantity check, so entries dropped for a zero
                    // quantity leave gaps in RowNo.
                    xRowNo = xRowNo + 1;
                    ResQtyMo rMo = new ResQtyMo();
                    rMo.RowNo = xRowNo;
                    rMo.PlanMonth = xPlanMonth;
                    rMo.MonthExec = xCell.xMonthExec;
                    rMo.WFID9 = xWF.xID;
                    rMo.ItemID = xItem.xID;
                    rMo.MResID = xLstResQtyDtl[i].xMResID;
                    rMo.MRes = xLstResQtyDtl[i].xMResName;
                    rMo.MComp = xLstResQtyDtl[i].xMComp;
                    rMo.PResID = xLstResQtyDtl[i].xPResID;
                    rMo.PRes = xLstResQtyDtl[i].xPResName;
                    rMo.PComp = xLstResQtyDtl[i].xPCompName;
                    rMo.CResID = xLstResQtyDtl[i].xCResID;
                    rMo.CRes = xLstResQtyDtl[i].xCResName;
                    rMo.CComp = xLstResQtyDtl[i].xCCompName;
                    rMo.Unit = xLstResQtyDtl[i].xCResUnit;
                    // CCoeff comes from the entry's xQuantity, not its xCCoeff field.
                    rMo.CCoeff = xLstResQtyDtl[i].xQuantity;
                    // E.g. xQuantity 0.5, xPlanQty 0.25 and remaining 600 give 75; a product of
                    // zero or less drops the row.
                    double xQty = xLstResQtyDtl[i].xQuantity * xCell.xPlanQty * xTotalItemQty;
                    if (xQty > 0)
                    {
                        rMo.CQty = xQty;
                        xLstResMo.Add(rMo);
                    }
                }
                return xLstResMo;
            }
            catch
            {
                return new List<ResQtyMo>();
            }
        }

        /// <summary>
        /// Copies the breakdown entries into detail records, then fills in names, unit and rate
        /// with one resource lookup per distinct ID at each level.
        /// </summary>
        private static List<ResQtyDtl> UpdateResQty(List<ResQty1> xLstResQty)
        {
            try
            {
                List<ResQtyDtl> xLstResQtyDtl = new List<ResQtyDtl>();
                foreach (ResQty1 q in xLstResQty)
                {
                    ResQtyDtl d = new ResQtyDtl();
                    d.xMResID = q.xRootResID;
                    d.xMComp = q.xRootComp;
                    d.xPResID = q.xPResID;
                    d.xPCompName = q.xPCompName;
                    d.xCResID = q.xResID;
                    d.xCCompName = q.xCompName;
                    d.xCCoeff = q.xCoeff;
                    d.xQuantity = q.xQuantity;
                    xLstResQtyDtl.Add(d);
                }
                //_____Update Child ResUnit & ResName
                List<string> xDistCResID = xLstResQtyDtl.Select(p => p.xCResID).Distinct().ToList();
                // Child level: sets name, rate and unit name; when the unit ID is not found the
                // unit name stays empty, and when the resource is not found all three keep their
                // defaults.
                for (int i = 0; i < xDistCResID.Count; i++)
                {
                    List<ResQtyDtl> xLstResQtyDtl1 = xLstResQtyDtl.FindAll(p => p.xCResID == xDistCResID[i]);
                    Resource xResource = new Resource();
                    if (Resources.xGetByID(xDistCResID[i], out xResource))
                    {
                        string xResName = xResource.xName;
                        double xRate = xResource.xRate;
                        Unit xUnit = new Unit();
                        string xRateUnit = "";
                        if (Units.xGetByID(xResource.xUnitID, out xUnit))
                        {
                            xRateUnit = xUnit.xName;
                        }
                        for (int j = 0; j < xLstResQtyDtl1.Count; j++)
                        {
                            xLstResQtyDtl1[j].xCResUnit = xRateUnit;
                            xLstResQtyDtl1[j].xCResName = xResName;
                            xLstResQtyDtl1[j].xCRate = xRate;
                        }
                    }
                }
                //_____Update Parent Resource Name
                List<string> xDistPResID = xLstResQtyDtl.Select(p => p.xPResID).Distinct().ToList();
                // Parent level: only the parent name is filled.
                for (int i = 0; i < xDistPResID.Count; i++)
                {
                    List<ResQtyDtl> xLstResQtyDtl1 = xLstResQtyDtl.FindAll(p => p.xPResID == xDistPResID[i]);
                    Resource xResource = new Resource();
                    if (Resources.xGetByID(xDistPResID[i], out xResource))
                    {
                        string xResName = xResource.xName;
                        for (int j = 0; j < xLstResQtyDtl1.Count; j++)
                        {
                            xLstResQtyDtl1[j].xPResName = xResName;
                        }
                    }
                }

                //_____Update RootResId Name
                List<string> xDistRootResID = xLstResQtyDtl.Select(p => p.xMResID).Distinct().ToList();
                // Root level: the root ID is stored in xMResID, and only its name is filled.
                for (int i = 0; i < xDistRootResID.Count; i++)
                {
                    List<ResQtyDtl> xLstResQtyDtl1 = xLstResQtyDtl.FindAll(p => p.xMResID == xDistRootResID[i]);
                    Resource xResource = new Resource();
                    if (Resources.xGetByID(xDistRootResID[i], out xResource))
                    {
                        string xResName = xResource.xName;
                        for (int j = 0; j < xLstResQtyDtl1.Count; j++)
                        {
                            xLstResQtyDtl1[j].xMResName = xResName;
                        }
                    }
                }
                return xLstResQtyDtl;
            }
            catch
            {
                return new List<ResQtyDtl>();
            }
        }
        /// <summary>
        /// Rebuilds the tree from the cache on four levels: first 3 characters of CResID, first 6
        /// characters, full CResID, then each composition under it.
        /// </summary>
        public static bool xPopResTV(TreeView TV, int xFlagProject)
        {
            try
            {
                TV.Nodes.Clear();
                List<ResQtyMo> xLst = new List<ResQtyMo>();
                // Flag 1 keeps rows whose main and parent resource match, flag 2 keeps rows with
                // composition "Direct", and any other value leaves an empty tree.
                if (xFlagProject == 1)
                {
                    xLst = mLst.FindAll(p => p.MResID == p.PResID);
                }
                if (xFlagProject == 2)
                {
                    xLst = mLst.FindAll(p => p.CComp == "Direct");
                }
                // Substring needs every CResID to have at least 6 characters; a shorter one
                // throws, shows the message and leaves the nodes already added.
                List<string> xLstResID3 = xLst.Select(p => p.CResID.Substring(0, 3)).Distinct().ToList();
                List<string> xLstResID6 = xLst.Select(p => p.CResID.Substring(0, 6)).Distinct().ToList();
                // Top and second level nodes come only from the 3- and 6-character resource lists,
                // so a prefix missing from them gets no node and its rows are not shown.
                List<Resource> xLstRes3 = Resources.xGetList3().FindAll(p => xLstResID3.Contains(p.xID));
                List<Resource> xLstRes6 = Resources.xGetList6().FindAll(p => xLstResID6.Contains(p.xID));
                for (int i = 0; i < xLstRes3.Count; i++)
                {
                    List<ResQtyMo> xLstResMo3 = xLst.FindAll(p => p.CResID.Substring(0, 3) == xLstRes3[i].xID);
                    TreeNode xNodeRes3 = TV.Nodes.Add(xLstRes3[i].xID, xLstRes3[i].xName);
                    List<Resource> xxLstRes6 = xLstRes6.FindAll(p => p.xID.Substring(0, 3) == xLstRes3[i].xID);
                    for (int j = 0; j < xxLstRes6.Count; j++)
                    {
                        List<ResQtyMo> xLstResMo6 = xLstResMo3.FindAll(p => p.CResID.Substring(0, 6) == xxLstRes6[j].xID);
                        TreeNode xNodeRes6 = xNodeRes3.Nodes.Add(xxLstRes6[j].xID, xxLstRes6[j].xName);
                        List<string> xLstResID9 = xLst.FindAll(p => p.CResID.Substring(0, 6) == xxLstRes6[j].xID).Select(p => p.CResID).Distinct().ToList();
                        for (int k = 0; k < xLstResID9.Count; k++)
                        {
                            List<ResQtyMo> xLstResMo9 = xLstResMo6.FindAll(p => p.CResID == xLstResID9[k]);
                            Resource xResource = new Resource();
                            // Full IDs not found by xGetByID are left out together with their
                            // composition nodes.
                            if (Resources.xGetByID(xLstResID9[k], out xResource))
                            {
                                TreeNode xNode9 = xNodeRes6.Nodes.Add(xResource.xID, xResource.xName);
                                List<string> xLstResComp = xLstResMo9.Select(p => p.CComp).Distinct().ToList();
                                for (int l = 0; l < xLstResComp.Count; l++)
                                {
                                    xNode9.Nodes.Add(xLstResComp[l], xLstResComp[l]);
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
                return false;
            }
        }
        /// <summary>
        /// Distinct child resource IDs of one plan month, in order of first appearance in the
        /// cache.
        /// </summary>
        public static List<string> GetDistCResID(string xPlanMonth)
        {
            try
            {
                return mLst.FindAll(p => p.PlanMonth == xPlanMonth).Select(p => p.CResID).Distinct().ToList();
            }
            catch
            {
                return new List<string>();
            }
        }
        public static List<ResQtyMo> GetList_ByPlanMonth(string xPlanMonth)
        {
            try
            {
                return mLst.FindAll(p => p.PlanMonth == xPlanMonth).ToList();
            }
            catch
            {
                return new List<ResQtyMo>();
            }
        }
        /// <summary>
        /// Returns a new list, so callers cannot add or remove cache rows, but the row objects are
        /// shared and edits to them change the cache.
        /// </summary>
        public static List<ResQtyMo> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<ResQtyMo>();
            }
        }
        /// <summary>
        /// Rows of one plan month for one child resource and composition; all three must match
        /// exactly.
        /// </summary>
        public static List<ResQtyMo> GetListByResIdComp(string xPlanMonth, string xResID9, string xComp)
        {
            try
            {
                return mLst.FindAll(p => p.PlanMonth == xPlanMonth && p.CResID == xResID9 && p.CComp == xComp);
            }
            catch
            {
                return new List<ResQtyMo>();
            }
        }
        public static List<string> GetDistCompForResId(string xPlanMonth, string xResID9)
        {
            try
            {
                return mLst.FindAll(p => p.PlanMonth == xPlanMonth && p.CResID == xResID9).Select(p => p.CComp).Distinct().ToList();
            }
            catch
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// Fills MRes, PRes and CRes in place on the given rows from the resource names; the ID
        /// lists are not made distinct, so an ID on several rows is looked up once per row.
        /// </summary>
        public static List<ResQtyMo> UpdateResNames(List<ResQtyMo> xLst)
        {
            try
            {//Update MResName
                List<string> xLstId = xLst.Select(p => p.MResID).ToList();
                for (int i = 0; i < xLstId.Count; i++)
                {
                    string xName = Resources.xGetNameFromID(xLstId[i]);
                    xLst.FindAll(p => p.MResID == xLstId[i]).ForEach(q => q.MRes = xName);
                }
                //Update PResName
                xLstId = xLst.Select(p => p.PResID).ToList();
                for (int i = 0; i < xLstId.Count; i++)
                {
                    string xName = Resources.xGetNameFromID(xLstId[i]);
                    xLst.FindAll(p => p.PResID == xLstId[i]).ForEach(q => q.PRes = xName);
                }

                //Update CResName
                xLstId = xLst.Select(p => p.CResID).ToList();
                for (int i = 0; i < xLstId.Count; i++)
                {
                    string xName = Resources.xGetNameFromID(xLstId[i]);
                    xLst.FindAll(p => p.CResID == xLstId[i]).ForEach(q => q.CRes = xName);

                }
                return xLst;
            }
            catch
            {
                return new List<ResQtyMo>();
            }
        }
        /// <summary>
        /// Rows of one plan month for one work front and item.
        /// </summary>
        public static List<ResQtyMo> GetListByItemID(string xPlanMonth, string WFID9, string ItemID)
        {
            try
            {
                return mLst.FindAll(p => p.PlanMonth == xPlanMonth && p.WFID9 == WFID9 && p.ItemID == ItemID).ToList();
            }
            catch
            {
                return new List<ResQtyMo>();
            }
        }
        /// <summary>
        /// Replaces the cache with the given rows and, when a connection is given, rewrites the
        /// whole table from it; exceptions and the upload result are both discarded.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<ResQtyMo> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null) { return; }
                UpLoad(DBConn);
            }
            catch
            {

            }
        }
    }
}
