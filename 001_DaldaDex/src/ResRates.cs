/*
 * Keeps the project's resource rates in one static in-memory list and mirrors it to the
 * dbo.PTM_PrjResRate table. DownLoad fills the list from the table. xAdd1, xAdd2, AddRange and
 * xDelGarbage change the list and then save through UpLoad, which deletes the whole table and
 * reinserts the list in batches via UpLoadDBActual. The two delete methods instead delete matching
 * rows in the table directly and then drop them from the list. Rate lookups read the list or
 * compute values recursively from resource compositions. Other helpers check form input, fill
 * grids from the list, and write rows that point at missing resources or processors to a worksheet
 * before purging them.
 */
using DrareRel;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace DaldaDex
{
    public partial class ResRates
    {
        /// <summary>
        /// Shared cache of rate rows used by every caller. Most methods read or change it, so
        /// lookups see stored rows only after DownLoad has run. Changes made here reach the table
        /// only when UpLoad runs.
        /// </summary>
        private static List<ResRate> mLst = new List<CQBClasses.ResRate>();

        /// <summary>
        /// Inserts the given rows in batches of up to 100, each sent as one multi-row INSERT with
        /// ten parameters per row. That makes 1000 per command, within SQL Server's limits on
        /// parameters and VALUES rows. Each row gets the current user ID. An empty list sends no
        /// command and returns true.
        /// </summary>
        public static bool UpLoadDBActual(Microsoft.Data.SqlClient.SqlConnection DBConn, List<ResRate> xLst)
        {
            try
            {
                int xSelIndex = 0;
                int t = 0;
                bool xOK = true;
                // Taken once, so every batch of one call carries the same timestamp.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The loop condition tests the last index tried, so it stops after the first batch
                // that reaches past the end. With 150 rows, batch 0 covers 0-99 and ends at 99 <
                // 150; batch 1 covers 100-199 and ends at 199, so the loop exits. With exactly 100
                // rows, a second, empty batch runs and sends nothing.
                do
                {
                    bool xHasValues = false;
                    StringBuilder xSB = new StringBuilder();
                    SqlCommand xCmd = new SqlCommand();
                    xCmd.Connection = DBConn;
                    xCmd.CommandType = System.Data.CommandType.Text;
                    for (int i = 0; i < 100; i++)
                    {
                        xSelIndex = t * 100 + i;
                        if (xSelIndex < xLst.Count)
                        {
                            // A date of "-" or "99999999" is stored as 0. Any other text must
                            // convert to a number; if it doesn't, the exception escapes to the
                            // outer catch and false is returned, with earlier batches already
                            // sent.
                            double xD = 0; if (xLst[xSelIndex].xDate == "-" || xLst[xSelIndex].xDate == "99999999") { xD = 0; }
                            else { xD = Convert.ToDouble(xLst[xSelIndex].xDate); }

                            // Parameter names carry the row's slot in the batch, e.g. @p3_0 to
                            // @p3_9 for slot 3, so they stay unique within one command.
                            string xP = "@p" + i.ToString() + "_";
                            xSB.Append(",(" + xP + "0," + xP + "1," + xP + "2," + xP + "3," + xP + "4," + xP + "5," + xP + "6," + xP + "7," + xP + "8," + xP + "9)");
                            xCmd.Parameters.AddWithValue(xP + "0", xLst[xSelIndex].xVerID ?? "");
                            xCmd.Parameters.AddWithValue(xP + "1", xLst[xSelIndex].xResID ?? "");
                            xCmd.Parameters.AddWithValue(xP + "2", xLst[xSelIndex].xRPID ?? "");
                            xCmd.Parameters.AddWithValue(xP + "3", xLst[xSelIndex].xPResID ?? "");
                            xCmd.Parameters.AddWithValue(xP + "4", xLst[xSelIndex].xRate);
                            xCmd.Parameters.AddWithValue(xP + "5", xD);
                            xCmd.Parameters.AddWithValue(xP + "6", xLst[xSelIndex].xStyle ?? "");
                            xCmd.Parameters.AddWithValue(xP + "7", xLst[xSelIndex].xCompName ?? "");
                            xCmd.Parameters.AddWithValue(xP + "8", GVar.ConnString.UserID ?? "");
                            xCmd.Parameters.AddWithValue(xP + "9", xTimeStamp);
                            xHasValues = true;
                        }
                    }
                    t++;
                    if (xHasValues)
                    {
                        // Substring(1) drops the comma in front of the first row's group.
                        string xQry = "INSERT INTO dbo.PTM_PrjResRate (xVerID,xResID,xRPID,xPResID,xRate,xDate,xStyle,xCompName,xUserId,xTimeStamp) VALUES" + xSB.ToString().Substring(1);
                        xCmd.CommandText = xQry;
                        // A batch that fails is skipped and later batches still run; the
                        // method then returns false.
                        try { xCmd.ExecuteNonQuery(); }
                        catch { xOK = false; }
                    }
                }
                while (xSelIndex < xLst.Count);
                return xOK;
            }
            catch { return false; }
        }

        /// <summary>
        /// Replaces the whole table with the in-memory list: every row is deleted, then all of them
        /// are inserted again. If the delete fails, nothing is inserted and false is returned. The
        /// delete and the inserts run in one transaction, so a refused insert keeps the stored rows
        /// and returns false.
        /// </summary>
        public static bool UpLoad(Microsoft.Data.SqlClient.SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjResRate")) { CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false); return false; }
                // False here covers both a failed batch and a row whose date does not convert, so
                // either case rolls back.
                bool xDone = UpLoadDBActual(DBConn, mLst);
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xDone;
            }
            catch { return false; }
        }

        public static List<ResRate> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<ResRate> xLst = new List<ResRate>();
                while (oReader.Read())
                {
                    ResRate xi = new ResRate();
                    xi.xVerID = oReader["xVerID"].ToString().Trim();
                    xi.xResID = oReader["xResID"].ToString().Trim();
                    xi.xRPID = oReader["xRPID"].ToString().Trim();
                    xi.xPResID = oReader["xPResID"].ToString().Trim();
                    xi.xRate = Convert.ToDouble(oReader["xRate"]);
                    xi.xDate = oReader["xDate"].ToString().Trim();
                    xi.xStyle = oReader["xStyle"].ToString().Trim();
                    xi.xCompName = oReader["xCompName"].ToString().Trim();
                    xLst.Add(xi);
                }
                return xLst;
            }
            catch { return new List<ResRate>(); }
        }

        /// <summary>
        /// Reloads the shared list from the whole table. The list is cleared first, so if the query
        /// or a row conversion fails it stays empty or holds only the rows read before the failure.
        /// The error is swallowed.
        /// </summary>
        public static void DownLoad(Microsoft.Data.SqlClient.SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand xQry = new SqlCommand("SELECT * FROM dbo.PTM_PrjResRate", DBConn);
                xQry.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader oReader = xQry.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        ResRate xi = new ResRate();
                        xi.xVerID = oReader["xVerID"].ToString().Trim();
                        xi.xResID = oReader["xResID"].ToString().Trim();
                        xi.xRPID = oReader["xRPID"].ToString().Trim();
                        xi.xPResID = oReader["xPResID"].ToString().Trim();
                        xi.xRate = Convert.ToDouble(oReader["xRate"]);
                        xi.xDate = oReader["xDate"].ToString().Trim();
                        xi.xStyle = oReader["xStyle"].ToString().Trim();
                        xi.xCompName = oReader["xCompName"].ToString().Trim();
                        mLst.Add(xi);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns a new list holding the same row objects. Adding to or removing from the result
        /// leaves the cache alone, but editing a row changes the cached one.
        /// </summary>
        public static List<ResRate> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch { return new List<ResRate>(); }
        }

        /// <summary>
        /// Returns the first cached row with this resource and date, whatever its style or
        /// processor, or null when none match.
        /// </summary>
        public static ResRate GetByResAndDate(string xRes, string xDate)
        {
            try
            {
                return mLst.Find(p => p.xResID == xRes && p.xDate == xDate);
            }
            catch { return new ResRate(); }
        }


        /// <summary>
        /// Lists one computed rate per distinct composition of the resource, followed by a "Direct"
        /// entry with the resource's own rate. The version ID is the first three characters of the
        /// project ID. An unknown resource gives an empty list. These rows are only returned, not
        /// added to the cache.
        /// </summary>
        public static List<ResRate> xGetRateForAllComp(string xResId)
        {
            try
            {
                Resource xResh = Resources.xGetByID(xResId);
                if (xResh == null) { return new List<ResRate>(); }

                List<ResRate> xLstResRates = new List<ResRate>();
                List<string> xLstDistComp = ResCompositions.xGetDistComp(xResId);
                string xVerID = GVar.PTM.Prj.ID.Substring(0, 3);
                for (int i = 0; i < xLstDistComp.Count; i++)
                {
                    double xResRate = xGetResRate(xResId, xLstDistComp[i]);
                    xLstResRates.Add(new ResRate(xVerID, "-", "MyBook", "-", "-", xResRate, "-", xLstDistComp[i]));
                }

                xLstResRates.Add(new ResRate(xVerID, "-", "MyBook", "-", "-", xResh.xRate, "-", "Direct"));
                return xLstResRates;
            }
            catch { return new List<ResRate>(); }
        }

        /// <summary>
        /// Computes a resource's rate for a composition name by recursing through child resources.
        /// For IDs of 6 or 9 characters it sums quantity × MFCoeff × MFWastage × child rate over
        /// the composition lines, resolving each child with its own composition name. For example,
        /// lines (2, 1, 1.05, 10) and (1, 1, 1, 5) give 21 + 5 = 26. "Direct" returns the
        /// resource's own rate. An unknown ID, or a composition name with no lines, gives 0.
        /// </summary>
        public static double xGetResRate(string xResID, string xCompName, string xID12Flag = "U")
        {
            double xRate = 0;
            Resource xRes = new Resource();
            if (!Resources.xGetByID(xResID, out xRes)) { return 0; }
            try
            {
                if (xResID.Length == 9 || xResID.Length == 6)
                {
                    if (xCompName == "Direct") { return Resources.xGetByID(xResID).xRate; }

                    List<ResComposition> xLstComp = ResCompositions.xGetCompForRes(xResID, xCompName);
                    if (xLstComp.Count == 0) { return 0; }

                    for (int i = 0; i < xLstComp.Count; i++)
                    {
                        // Children are resolved with the default flag "U", so a 12-character child
                        // is divided by its xAUMF.
                        double xCCompRate = xGetResRate(xLstComp[i].xCResID, xLstComp[i].xCCompName);
                        xRate += xLstComp[i].xQuantity * xLstComp[i].xMFCoeff * xLstComp[i].xMFWastage * xCCompRate;
                    }
                    return xRate;
                }
                else if (xResID.Length == 12 && xID12Flag == "B") { return xRes.xRate; }
                else if (xResID.Length == 12)
                {
                    double xAUMF = Resources.xGetByID(xResID).xAUMF;
                    return Resources.xGetByID(xResID).xRate / xAUMF;
                }
            }
            catch { }
            // Reached when the ID length matches no branch, giving 0. Also reached after an
            // exception, giving the partial sum of the composition lines added before it.
            return xRate;
        }

        /// <summary>
        /// Returns the cached general rate, which is the row with RPID, PResID and date all "-", as
        /// filled by xCalcResCompGenRates. Without such a row it falls back to the resource's own
        /// rate. If that lookup throws or returns null, 0 is returned.
        /// </summary>
        public static double xGetGenRate(string xResId, string xCompName)
        {
            try
            {
                ResRate x = mLst.Find(p => p.xPResID == "-" && p.xDate == "-" && p.xRPID == "-" && p.xResID == xResId && p.xCompName == xCompName);
                if (x == null) { return Resources.xGetByID(xResId).xRate; }
                return x.xRate;
            }
            catch { return 0; }
        }

        /// <summary>
        /// Matches xGetResRate for 6- and 9-character IDs. A 12-character ID instead takes the rate
        /// of its first nine characters and divides it by the 12-character resource's xAUMF: a
        /// parent rate of 120 and xAUMF 12 give 10. Other lengths and failures give 0.
        /// </summary>
        public static double xGetRateByResID(string xResID, string xCompName)
        {
            try
            {
                if (xResID.Length == 9) { return xGetResRate(xResID, xCompName); }
                else if (xResID.Length == 6) { return xGetResRate(xResID, xCompName); }
                else if (xResID.Length == 12)
                {
                    double xAUMF = Resources.xGetByID(xResID).xAUMF;
                    return xGetRateByResID(xResID.Substring(0, 9), xCompName) / xAUMF;
                }
            }
            catch { }
            return 0;
        }
        /// <summary>
        /// Replaces the cache with the given rows and rewrites the table. The cache keeps the new
        /// rows even if the upload fails, and the result is not reported.
        /// </summary>
        public static void AddRange(Microsoft.Data.SqlClient.SqlConnection DBConn, List<ResRate> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);
            }
            catch { }
        }

        /// <summary>
        /// Accepts only a resource node below the tree's second level, a rate that parses as a
        /// double, and a date accepted by PTMFunctions.xIsddMMyyyyDotDate. A bad tree selection
        /// fails silently; a bad rate or date shows a message.
        /// </summary>
        public static bool Validation1(TreeView TVRes, TextBox txtRate, TextBox txtDate)
        {
            try
            {
                if (TVRes.SelectedNode == null || TVRes.SelectedNode.Level == 0 || TVRes.SelectedNode.Level == 1) { return false; }

                double xRate = 0;
                if (!double.TryParse(txtRate.Text, out xRate)) { MessageBox.Show("Invalid Rate"); return false; }
                if (!PTMFunctions.xIsddMMyyyyDotDate(txtDate.Text)) { MessageBox.Show("Invalid Date"); return false; }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Adds a check on the processor tree: a root-level node is rejected, but having no
        /// selection at all passes.
        /// </summary>
        public static bool Validation2(TreeView TVRes, TreeView TVRP, TextBox txtRate, TextBox txtDate)
        {
            try
            {
                if (TVRes.SelectedNode == null || TVRes.SelectedNode.Level == 0 || TVRes.SelectedNode.Level == 1) { return false; }
                if (TVRP.SelectedNode != null && TVRP.SelectedNode.Level == 0) { return false; }
                double xRate = 0;
                if (!double.TryParse(txtRate.Text, out xRate)) { MessageBox.Show("Invalid Rate"); return false; }
                if (!PTMFunctions.xIsddMMyyyyDotDate(txtDate.Text)) { MessageBox.Show("Invalid Date"); return false; }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Saves one dated rate for the selected resource. Any cached "Date" row for the same
        /// resource and date is replaced first, then the whole table is rewritten. The date text
        /// goes through CalenderDays.DotToDBDate before matching, so it is compared in the stored
        /// form.
        /// </summary>
        public static void xAdd1(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TVRes, TextBox txtRate, TextBox txtDate)
        {
            try
            {
                #region Validation
                if (!Validation1(TVRes, txtRate, txtDate)) { return; }
                string xRes = TVRes.SelectedNode.Name;
                string xSource = "-";
                string xDate = CalenderDays.DotToDBDate(txtDate.Text);
                #endregion

                mLst.RemoveAll(p => p.xStyle == "Date" && p.xResID == xRes && p.xDate == xDate);
                double xRate = 0;
                // Parsed again because Validation1 checks the value but does not return it.
                if (!double.TryParse(txtRate.Text, out xRate)) { return; }
                mLst.Add(new ResRate(GVar.PTM.Prj.ID.Substring(0, 3), xRes, "Date", xSource, "-", xRate, xDate, "Direct"));
                if (!UpLoad(DBConn)) MessageBox.Show("Rate Not Saved");
            }
            catch { }
        }

        /// <summary>
        /// Works like xAdd1 for a resource and processor pair, using style "RPDate". Replacement
        /// matches on resource, processor and date.
        /// </summary>
        public static void xAdd2(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TVRes, TreeView TVRP, TextBox txtRate, TextBox txtDate)
        {
            try
            {
                if (!Validation2(TVRes, TVRP, txtRate, txtDate)) { return; }
                #region Validation
                string xRes = TVRes.SelectedNode.Name;
                string xRP = TVRP.SelectedNode.Name;
                string xDate = CalenderDays.DotToDBDate(txtDate.Text);
                #endregion

                mLst.RemoveAll(p => p.xStyle == "RPDate" && p.xResID == xRes && p.xRPID == xRP && p.xDate == xDate);
                double xRate = 0;
                if (!double.TryParse(txtRate.Text, out xRate)) { return; }
                mLst.Add(new ResRate(GVar.PTM.Prj.ID.Substring(0, 3), xRes, "RPDate", xRP, "-", xRate, xDate, "Direct"));
                if (!UpLoad(DBConn)) MessageBox.Show("Rate Not Saved");
            }
            catch { }
        }

        /// <summary>
        /// Deletes the resource's rows for that date in every style, so "Date" and "RPDate" rows
        /// both go. The table is changed first; if the command throws, the cache is left as it was.
        /// </summary>
        public static void xDeleteByResDate(Microsoft.Data.SqlClient.SqlConnection DBConn, string xResId, string xDate)
        {
            try
            {
                using (SqlCommand xCmd = new SqlCommand("DELETE FROM dbo.PTM_PrjResRate WHERE xResID = @xResID AND xDate = @xDate ", DBConn))
                {
                    xCmd.Parameters.AddWithValue("@xResID", xResId ?? "");
                    xCmd.Parameters.AddWithValue("@xDate", xDate ?? "");
                    xCmd.ExecuteNonQuery();
                }
                mLst.RemoveAll(p => p.xResID == xResId && p.xDate == xDate);
            }
            catch { }
        }
        /// <summary>
        /// Narrows the delete to one processor. As above, the cache changes only after the table
        /// delete succeeds.
        /// </summary>
        public static void xDeleteByResRPDate(Microsoft.Data.SqlClient.SqlConnection DBConn, string xResId, string xRPId, string xDate)
        {
            try
            {
                using (SqlCommand xCmd = new SqlCommand("DELETE FROM dbo.PTM_PrjResRate WHERE xResID = @xResID AND xRPID = @xRPID AND xDate = @xDate ", DBConn))
                {
                    xCmd.Parameters.AddWithValue("@xResID", xResId ?? "");
                    xCmd.Parameters.AddWithValue("@xRPID", xRPId ?? "");
                    xCmd.Parameters.AddWithValue("@xDate", xDate ?? "");
                    xCmd.ExecuteNonQuery();
                }
                mLst.RemoveAll(p => p.xResID == xResId && p.xRPID == xRPId && p.xDate == xDate);
            }
            catch { }
        }

        /// <summary>
        /// Reloads resources, processors and rates from the database, then makes three passes over
        /// the cache. Each pass writes rows whose 9-character resource ID, PResID or processor ID
        /// is missing from the matching list to the worksheet with a remark, then removes them.
        /// Only IDs of exactly nine characters are checked, so "-" is never flagged. A row removed
        /// in one pass is not reported again in a later one. The table is then rewritten from the
        /// rows that remain.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS, Microsoft.Data.SqlClient.SqlConnection dbConn)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                // The range spans ten columns, but only the first eight get headers, matching the
                // eight values PopInValidResRate writes per row.
                CellRange xCell = xWS.Range.FromLTRB(0, 0, 9, 0);
                (xCell[0]).Value = "ResID";
                (xCell[1]).Value = "RPID";
                (xCell[2]).Value = "PResID";
                (xCell[3]).Value = "Rate";
                (xCell[4]).Value = "Date";
                (xCell[5]).Value = "Style";
                (xCell[6]).Value = "CompName";
                (xCell[7]).Value = "Remark";
                // All three reloads must run before the checks, because the ID lists and the cache
                // are read from the refreshed data.
                Resources.DownLoad(dbConn);
                Processors.DownLoad(dbConn);
                DownLoad(dbConn);

                List<string> xLstRes9 = Resources.xGetList9().Select(p => p.xID).ToList();
                
                //Saving Invalid Res
                List<ResRate> xLstInvalid = mLst.FindAll(p => p.xResID.Length == 9 && !xLstRes9.Contains(p.xResID));
                PopInValidResRate(xWS, xLstInvalid, "Invalid Resources");

                //Deleting
                mLst.RemoveAll(p => p.xResID.Length == 9 && !xLstRes9.Contains(p.xResID));

                xLstInvalid = new List<ResRate>();
                //Saving Invalid PRes
                xLstInvalid = mLst.FindAll(p => p.xPResID.Length == 9 && !xLstRes9.Contains(p.xPResID));
                PopInValidResRate(xWS, xLstInvalid, "Invalid ResRate");

                //Deleting
                mLst.RemoveAll(p => p.xPResID.Length == 9 && !xLstRes9.Contains(p.xPResID));

                xLstInvalid = new List<ResRate>();
                List<string> xLstProcessor9 = Processors.xGetList9().Select(p => p.xID).ToList();
                //Saving Invalid RP 
                xLstInvalid = mLst.FindAll(p => p.xRPID.Length == 9 && !xLstProcessor9.Contains(p.xRPID));
                PopInValidResRate(xWS, xLstInvalid, "Invalid Processors");

                //Deleting Invalid Processor 
                mLst.RemoveAll(p => p.xRPID.Length == 9 && !xLstProcessor9.Contains(p.xRPID));

                UpLoad(dbConn);
            }
            catch { }
        }
        /// <summary>
        /// Shows the cached rows for the resource whose RPID is "-". The columns are rebuilt on
        /// each call, and the first column shows the resource's name rather than its ID.
        /// </summary>
        public static void xPopDGV1(DataGridView DGV, string xResID)
        {
            try
            {
                DGV.Columns.Clear();
                DGV.Columns.Add("xResID", "ResID");              
                DGV.Columns.Add("xRate", "Rate");
                DGV.Columns.Add("xDate", "Date");
                List<ResRate> xLst = mLst.FindAll(p => p.xResID == xResID && p.xRPID == "-");
                for (int i = 0; i < xLst.Count; i++)
                {
                    int xRowIndex = DGV.Rows.Add();
                    DGV.Rows[xRowIndex].Cells["xResID"].Value = Resources.xGetNameFromID(xResID);                   
                    DGV.Rows[xRowIndex].Cells["xRate"].Value = xLst[i].xRate;
                    DGV.Rows[xRowIndex].Cells["xDate"].Value = xLst[i].xDate;
                }
            }
            catch { }
        }
        /// <summary>
        /// Works like xPopDGV1 but filters on both resource and processor, with the processor's
        /// name in its own column.
        /// </summary>
        public static void xPopDGV2(DataGridView DGV, string xResID, string xRP)
        {
            try
            {
                DGV.Columns.Clear();
                DGV.Columns.Add("xResID", "ResID");
                DGV.Columns.Add("xRPID", "RPID");
                DGV.Columns.Add("xRate", "Rate");
                DGV.Columns.Add("xDate", "Date");
                List<ResRate> xLst = mLst.FindAll(p => p.xResID == xResID && p.xRPID == xRP);
                for (int i = 0; i < xLst.Count; i++)
                {
                    int xRowIndex = DGV.Rows.Add();
                    DGV.Rows[xRowIndex].Cells["xResID"].Value = Resources.xGetNameFromID(xResID);
                    DGV.Rows[xRowIndex].Cells["xRPID"].Value = Processors.xGetNameFromID(xLst[i].xRPID);
                    DGV.Rows[xRowIndex].Cells["xRate"].Value = xLst[i].xRate;                  
                    DGV.Rows[xRowIndex].Cells["xDate"].Value = xLst[i].xDate;
                }
            }
            catch { }
        }

        /// <summary>
        /// Appends one row per entry below the worksheet's used range, so successive calls stack
        /// their blocks. After xDelGarbage writes the header in row 0, the first block starts at
        /// row 1. An empty list writes nothing.
        /// </summary>
        private static void PopInValidResRate(Worksheet xWS, List<ResRate> xLst, string xRemark)
        {
            try
            {
                int xRowNo = xWS.GetUsedRange().BottomRowIndex + 1;
                for (int i = 0; i < xLst.Count; i++)
                {
                    CellRange xCell = xWS.Range.FromLTRB(0, xRowNo + i, 9, xRowNo + i);
                    (xCell[0]).Value = xLst[i].xResID;
                    (xCell[1]).Value = xLst[i].xRPID;
                    (xCell[2]).Value = xLst[i].xPResID;
                    (xCell[3]).Value = xLst[i].xRate;
                    (xCell[4]).Value = xLst[i].xDate;
                    (xCell[5]).Value = xLst[i].xStyle;
                    (xCell[6]).Value = xLst[i].xCompName;
                    (xCell[7]).Value = xRemark;
                }
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the general rates in the cache. For each resource from Resources.xGetList9 and
        /// each of its distinct compositions, one row is added using xGetRateByResID, falling back
        /// to the resource's own rate when that gives 0. The table is not written, so UpLoad must
        /// follow to persist. On an exception, false is returned with the list only partly rebuilt.
        /// </summary>
        public static bool xCalcResCompGenRates()
        {
            try
            {
                // Dropping every row with RPID, PResID and date all "-" first keeps one general
                // row per resource and composition across repeated runs.
                mLst.RemoveAll(p => p.xPResID == "-" && p.xDate == "-" && p.xRPID == "-");

                List<Resource> xLst = Resources.xGetList9();
                for (int i = 0; i < xLst.Count; i++)
                {
                    List<string> xCompLst = ResCompositions.xGetDistComp(xLst[i].xID);
                    for (int j = 0; j < xCompLst.Count; j++)
                    {
                        double xResRate = xGetRateByResID(xLst[i].xID, xCompLst[j]);
                        // Zero is treated as missing, so a computed rate that is truly 0 is also
                        // replaced.
                        if (xResRate == 0) { xResRate = xLst[i].xRate; }

                        mLst.Add(new ResRate("-", xLst[i].xID, "MyBook", "-", "-", xResRate, "-", xCompLst[j]));
                    }
                }
                return true;
            }
            catch { return false; }
        }
    }
}
