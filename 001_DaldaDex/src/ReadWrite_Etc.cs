/*
 * Moves planning data between the database, CSV files and a spreadsheet. Writers export cached
 * lists or query results to a timestamped CSV under the data-file path, and some can open it
 * through the shell. Readers parse a file back, clean each record and replace the stored rows, and
 * some first map the names in the file back to IDs. Most then reload the in-memory list through a
 * DownLoad method. Monthly planning rows are inserted in parameterised batches, and the processor
 * assignment import replaces one plan month inside a transaction.
 */
namespace DaldaDex
{
    using CQBClasses;

    using DevExpress.Spreadsheet;

    using Microsoft.Data.SqlClient;

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    internal partial class ReadWrite
    {
        /// <summary>
        /// Imports strip chart definitions from a CSV whose first line is a header. A line becomes
        /// a record only when it has at least 14 fields and its first field is exactly 6 characters
        /// long; other lines are skipped without notice. If the file can't be opened or Convert
        /// rejects the sequence number or the filter flag, the method returns false and nothing is
        /// uploaded.
        /// </summary>
        public static Boolean xStripChartDefReadFile(SqlConnection DBConn, String xFileName)
        {
            try
            {
                StreamReader objReader = new StreamReader(xFileName);
                String xLine = "";
                String[] xParas;
                List<StripChartDef> xLst = new List<StripChartDef>();
                // This first read discards the header line, so the loop starts with the first data
                // line.
                xLine = objReader.ReadLine();
                do
                {
                    xLine = objReader.ReadLine();
                    if (xLine == null) { break; }
                    xParas = xLine.Split(',');
                    // Fields past the fourteenth are ignored, so extra trailing columns don't stop
                    // a line from loading.
                    if (xParas.Count() >= 14)
                    {
                        StripChartDef T = new StripChartDef();
                        T.xID = xParas[0];
                        if (T.xID.Length == 6)
                        {
                            T.xName = xParas[1];
                            T.xPhase = xParas[2];
                            T.xWF = xParas[3];
                            T.xItem = xParas[4];
                            T.xSetting = xParas[5];
                            T.xV1 = xParas[6];
                            T.xV2 = xParas[7];
                            T.xStrSSID = xParas[8];
                            T.xWCMonth = xParas[9];
                            T.xSeqNo = Convert.ToInt32(xParas[10]);
                            T.ApplyRPFilter = Convert.ToBoolean(xParas[11]);
                            T.RPFieldName = xParas[12];
                            T.RPFieldValue = xParas[13];
                            // ValidateRepStripchart only rewrites the text fields and logs
                            // overlong ones. It returns false only when that work throws.
                            if (ValidateRepStripchart(T))
                            {
                                xLst.Add(T);
                            }
                        }
                    }
                }
                while (xLine != null);
                // The table is replaced by exactly the kept records and then reloaded. UpLoad's
                // result isn't checked, so true comes back once both calls finish without
                // throwing.
                UpLoad(DBConn, xLst);
                StripChartDefs.DownLoad(DBConn);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Replaces every row of the strip chart table with the list. When the delete call reports
        /// failure, it returns false before inserting anything, so the table keeps its old rows.
        /// </summary>
        public static Boolean UpLoad(SqlConnection DBConn, List<StripChartDef> xLst)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStripChartDef", false))
                {
                    return false;
                }
                StripChartDefs.ActualDBUpLoad(DBConn, xLst);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Passes each text field through xRemoveUnwantedChar1 and writes the result back into the
        /// record, so the caller uploads the cleaned text. Limits are 20 characters for the ID and
        /// month, 500 for the two value fields and 100 for the rest. A longer value is logged under
        /// a field label but is kept and still uploaded. The sequence number and filter flag are
        /// left as read.
        /// </summary>
        internal static Boolean ValidateRepStripchart(StripChartDef T)
        {
            try
            {
                T.xID = xRemoveUnwantedChar1(T.xID);
                if (T.xID.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("RepStripChartID " + T.xID);
                }
                T.xName = xRemoveUnwantedChar1(T.xName);
                if (T.xName.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepStripChartName " + T.xName);
                }
                T.xPhase = xRemoveUnwantedChar1(T.xPhase);
                if (T.xPhase.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepStripChartPhase " + T.xPhase);
                }
                T.xWF = xRemoveUnwantedChar1(T.xWF);
                if (T.xWF.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepStripChartWF " + T.xWF);
                }
                T.xItem = xRemoveUnwantedChar1(T.xItem);
                if (T.xItem.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepStripChartItem " + T.xItem);
                }
                T.xSetting = xRemoveUnwantedChar1(T.xSetting);
                if (T.xSetting.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepStripChartSetting " + T.xSetting);
                }
                T.xStrSSID = xRemoveUnwantedChar1(T.xStrSSID);
                if (T.xStrSSID.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepStripChartStrSS " + T.xStrSSID);
                }
                T.xV1 = xRemoveUnwantedChar1(T.xV1);
                if (T.xV1.Length > 500)
                {
                    PTMFunctions.WriteToErrorLog("RepStripChartV1 " + T.xV1);
                }
                T.xV2 = xRemoveUnwantedChar1(T.xV2);
                if (T.xV2.Length > 500)
                {
                    PTMFunctions.WriteToErrorLog("RepStripChartV2 " + T.xV2);
                }
                T.RPFieldName = xRemoveUnwantedChar1(T.RPFieldName);
                if (T.RPFieldName.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepStripChartRPFieldName " + T.RPFieldName);
                }
                T.RPFieldValue = xRemoveUnwantedChar1(T.RPFieldValue);
                if (T.RPFieldValue.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepStripChartRPFieldValue " + T.RPFieldValue);
                }
                T.xWCMonth = xRemoveUnwantedChar1(T.xWCMonth);
                if (T.xWCMonth.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("RepStripChartRPFieldWCMonth " + T.xWCMonth);
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Exports the cached resource stock list to a CSV with date, style name, processor name,
        /// resource name, quantity and remark columns. Rows are grouped by date, then by style,
        /// then by processor. A style that xGetStyleByID3 can't match, or a processor that
        /// Processors doesn't know, drops all of its rows from the file. On any error the message
        /// is shown and false is returned.
        /// </summary>
        public static Boolean xResStockWriteFile(Boolean xOpen)
        {
            try
            {
                List<ResStock> xLst = ResStocks.xGetList();
                StringBuilder objStrBuilder = new StringBuilder();
                objStrBuilder.AppendLine("Date,StyleName,Processor,Resource,Quantity,Remark");
                List<String> xLstDates = xLst.Select(p => p.xDate).Distinct().ToList();
                for (int i = 0; i < xLstDates.Count; i++)
                {
                    List<ResStock> xLstR = xLst.FindAll(p => p.xDate == xLstDates[i]);
                    List<String> xLstStyle = xLstR.Select(p => p.xStyleID).Distinct().ToList();
                    String xDate = xLstDates[i];
                    for (int j = 0; j < xLstStyle.Count; j++)
                    {
                        ResStockFormDef xRF = new ResStockFormDef();
                        if (ResStockFormDefs.xGetStyleByID3(xLstStyle[j], out xRF))
                        {
                            List<ResStock> xLstR2 = xLstR.FindAll(p => p.xStyleID == xLstStyle[j]);
                            List<String> xLstProcID = xLstR2.Select(p => p.xProcID).Distinct().ToList();
                            String xStyle = xRF.xStyleName;
                            for (int k = 0; k < xLstProcID.Count; k++)
                            {
                                Processor xPR = new Processor();
                                if (Processors.xGetByID(xLstProcID[k], out xPR))
                                {
                                    List<ResStock> xLstR3 = xLstR2.FindAll(p => p.xProcID == xLstProcID[k]);
                                    for (int x = 0; x < xLstR3.Count; x++)
                                    {
                                        // Names rather than IDs go into the file, and
                                        // xResStockReadFile turns them back into IDs on import.
                                        String xStr = xDate + "," + xStyle + "," + xPR.xName + ",";
                                        xStr += Resources.xGetNameFromID(xLstR3[x].xResID) + "," + xLstR3[x].xQty.ToString() + "," + xLstR3[x].xRemark;
                                        objStrBuilder.AppendLine(xStr);
                                    }
                                }
                            }
                        }
                    }
                }

                // The seconds-resolution timestamp keeps each export from overwriting an earlier
                // one, unless two exports fall in the same second.
                String xFileName = CQBClasses.GVar.Path.DataFile + "504_ResourceStock_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                StreamWriter objWriter = new StreamWriter(xFileName);
                objWriter.Write(objStrBuilder);
                objWriter.Close();

                if (xOpen)
                {
                    // UseShellExecute hands the CSV to the program the shell associates with its
                    // extension. Without it, Process.Start on .NET Core would try to run the file
                    // itself.
                    Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }

                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Imports resource stock from a CSV laid out like xResStockWriteFile's output: a header
        /// line, then date, style name, processor name, resource name, quantity and an optional
        /// remark. A missing file returns false before anything is read or deleted. Lines with
        /// fewer than five fields are skipped.
        /// </summary>
        public static Boolean xResStockReadFile(SqlConnection DBConn, String xFileName)
        {
            try
            {
                List<ResStock> xLst = new List<ResStock>();
                if (!File.Exists(xFileName))
                {
                    return false;
                }
                StreamReader objReader = new StreamReader(xFileName);
                String xLine = objReader.ReadLine();
                do
                {
                    xLine = objReader.ReadLine();
                    if (xLine == null) { break; }
                    List<string> xLst2 = xLine.Split(',').ToList();
                    if (xLst2.Count >= 5)
                    {
                        ResStock T = new ResStock();
                        T.xDate = xLst2[0];
                        T.xStyleID = xLst2[1];
                        T.xProcID = xLst2[2];
                        T.xResID = xLst2[3];
                        // TryParse sets the quantity to 0 when the text isn't a number, so such a
                        // row is still loaded, with zero quantity.
                        Double.TryParse(xLst2[4], out T.xQty);
                        // A sixth field is read as the remark and later fields are ignored, so a
                        // remark containing a comma keeps only the text before that comma.
                        if (xLst2.Count > 5)
                        {
                            T.xRemark = xLst2[5];
                        }
                        if (ValidateResStock(T))
                        {
                            xLst.Add(T);
                        }
                    }
                }
                while (xLine != null);
                // Each distinct name is looked up once and the result is written into every row
                // that carries it; three rows naming one style cost a single lookup. The same is
                // done for processors and resources below, so by upload time all three fields hold
                // IDs.
                List<String> xLstS = xLst.Select(p => p.xStyleID).Distinct().ToList();
                foreach (String xT in xLstS)
                {
                    String xStyleID = ResStockFormDefs.xGetID3ByStyleName(xT);
                    xLst.FindAll(p => p.xStyleID == xT).ForEach(p => p.xStyleID = xStyleID);
                }

                List<String> xLstPr = xLst.Select(p => p.xProcID).Distinct().ToList();
                foreach (String xT in xLstPr)
                {
                    String xProcID = Processors.xGetIDFromName(xT);
                    xLst.FindAll(p => p.xProcID == xT).ForEach(p => p.xProcID = xProcID);
                }

                List<String> xLstR = xLst.Select(p => p.xResID).Distinct().ToList();
                foreach (String xT in xLstR)
                {
                    String xResID = Resources.xGetIDFromName(xT);
                    xLst.FindAll(p => p.xResID == xT).ForEach(p => p.xResID = xResID);
                }

                // As with strip charts, the upload result isn't checked; the cached list is
                // reloaded and true is returned unless a call throws.
                UpLoad(DBConn, xLst);
                ResStocks.DownLoad(DBConn);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same pattern as the strip chart UpLoad, applied to the resource stock table. A refused
        /// delete returns false and keeps the old rows; otherwise ActualDBUpLoad inserts the list
        /// and true is returned unless it throws.
        /// </summary>
        public static Boolean UpLoad(SqlConnection DBConn, List<ResStock> xLst)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_ResStock", false))
                {
                    return false;
                }
                ResStocks.ActualDBUpLoad(DBConn, xLst);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Runs before names are mapped to IDs, so the 20-character checks on style, processor and
        /// resource measure the names taken from the file. The remark limit is 200. An overlong
        /// value is only logged. The xV fields aren't filled by xResStockReadFile and are checked
        /// as they stand on a new record.
        /// </summary>
        internal static Boolean ValidateResStock(ResStock T)
        {
            try
            {
                T.xProcID = xRemoveUnwantedChar1(T.xProcID);
                if (T.xProcID.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("ResStockProc " + T.xProcID);
                }
                T.xResID = xRemoveUnwantedChar1(T.xResID);
                if (T.xResID.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("ResStockResID " + T.xResID);
                }
                T.xV1 = xRemoveUnwantedChar1(T.xV1);
                if (T.xV1.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("ResStockV1 " + T.xV1);
                }
                T.xV2 = xRemoveUnwantedChar1(T.xV2);
                if (T.xV2.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("ResStockV2 " + T.xV2);
                }
                T.xV3 = xRemoveUnwantedChar1(T.xV3);
                if (T.xV3.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("ResStockV3 " + T.xV3);
                }
                T.xRemark = xRemoveUnwantedChar1(T.xRemark);
                if (T.xRemark.Length > 200)
                {
                    PTMFunctions.WriteToErrorLog("ResStockRemark " + T.xRemark);
                }
                T.xStyleID = xRemoveUnwantedChar1(T.xStyleID);
                if (T.xStyleID.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("ResStockStyleID " + T.xStyleID);
                }
                return true;
            }
            catch { return false; }
        }

        #region 301 Monthly Planning

        /// <summary>
        /// Dumps the whole monthly planning table to a CSV with no header, one line per row, in the
        /// nine-column order that xMoPlanPerInsertRows inserts. Text fields are wrapped in single
        /// quotes and numbers are not. The user and timestamp columns aren't copied from the table;
        /// they are replaced by the current user ID and by one timestamp taken before the read, so
        /// every line carries the same stamp.
        /// </summary>
        public static Boolean xMoPlanPerWriteTableToFile(SqlConnection DBConn)
        {
            try
            {
                String xFileName = CQBClasses.GVar.Path.DataFile + "301_Monthly Planning-" + DateTime.Now.ToString("yyyMMddHHmmffss") + ".csv";

                SqlCommand xCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjMonthlyPlanning1 ", DBConn);
                xCmd.CommandType = System.Data.CommandType.Text;
                StringBuilder objStrBuilder = new StringBuilder();
                String xTS = DateTime.Now.ToString("yyyyMMddHHmmss");
                using (SqlDataReader objReader = xCmd.ExecuteReader())
                {
                    while (objReader.Read())
                    {
                        // The month is written with a closing quote but no opening one: a month M
                        // followed by a plan P gives M','P'. xMoPlanPerFieldValue strips a quote
                        // at either end only when one is present, so both shapes read back the
                        // same.
                        String xStr = objReader["xMonthExec"].ToString().Trim() + "','" + objReader["xPlanID"].ToString().Trim() + "','" + objReader["xWFID9"].ToString().Trim() + "','" + objReader["xItemID"].ToString().Trim() + "'";
                        xStr += "," + objReader["xWDQty"].ToString().Trim() + "," + objReader["xPlanQty"].ToString().Trim() + ",'" + objReader["xCompName"].ToString().Trim() + "'";
                        xStr += ",'" + GVar.ConnString.UserID + "','" + xTS + "'";
                        objStrBuilder.AppendLine(xStr);
                    }
                }

                StreamWriter objWriter = new StreamWriter(xFileName);
                objWriter.Write(objStrBuilder);
                objWriter.Close();
                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces the monthly planning table with the contents of a CSV shaped like
        /// xMoPlanPerWriteTableToFile's output. A missing file returns false before anything is
        /// touched. Otherwise every row is deleted first, and every line is parsed, the first
        /// included, because the writer adds no header. Rows are inserted in batches of 200, and
        /// the result is true only when every batch succeeds.
        /// </summary>
        public static Boolean xMoPlanPerReadFileToTable(SqlConnection DBConn, String xFileName)
        {
            try
            {
                if (!File.Exists(xFileName))
                {
                    return false;
                }
                else
                {
                    CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjMonthlyPlanning1", false);
                    StreamReader objReader = new StreamReader(xFileName);
                    String xLine = "";
                    List<List<string>> xRows = new List<List<string>>();
                    bool xOK = true;
                    do
                    {
                        xLine = objReader.ReadLine();
                        if (xLine == null) { break; }
                        List<string> L1 = xLine.Split(',').ToList();
                        if (L1.Count > 9)
                        {
                            // Worked case: a line that splits into 11 fields keeps fields 0 to 5,
                            // joins fields 6, 7 and 8 with commas into one, and keeps the last
                            // two, which gives 6 + 1 + 2 = 9. Lines with 9 or fewer fields pass
                            // through unchanged.
                            L1 = L1.Take(6).Concat(new[] { String.Join(",", L1.Skip(6).Take(L1.Count - 8)) }).Concat(L1.Skip(L1.Count - 2)).ToList();
                        }
                        // Extra fields from commas inside xCompName are joined back into it. Only
                        // lines that then hold exactly 9 fields are kept; a comma inside any other
                        // quoted value drops that row without notice.
                        if (L1.Count == 9)
                        {
                            xRows.Add(L1);
                            // 200 rows of nine parameters make 1,800 parameters per command,
                            // within SQL Server's limit of 2,100 parameters per request.
                            if (xRows.Count >= 200)
                            {
                                // With &=, xOK stays false once any batch fails, while later
                                // batches still run.
                                xOK &= xMoPlanPerInsertRows(DBConn, xRows);
                                xRows.Clear();
                            }
                        }
                    }
                    while (xLine != null);
                    // Sends the last, partial batch; 450 lines go out as 200, 200, then 50.
                    if (xRows.Count > 0)
                    {
                        xOK &= xMoPlanPerInsertRows(DBConn, xRows);
                    }
                    objReader.Close();
                    return xOK;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        private static bool xMoPlanPerInsertRows(SqlConnection DBConn, List<List<string>> xRows)
        {
            StringBuilder xSB = new StringBuilder("INSERT INTO dbo.PTM_PrjMonthlyPlanning1 (xMonthExec,xPlanID,xWFID9,xItemID,xWDQty,xPlanQty,xCompName,xUserId,xTimeStamp) VALUES");
            using (SqlCommand xCmd = new SqlCommand())
            {
                xCmd.Connection = DBConn;
                xCmd.CommandType = System.Data.CommandType.Text;
                for (int r = 0; r < xRows.Count; r++)
                {
                    xSB.Append(r == 0 ? "(" : ",(");
                    for (int c = 0; c < 9; c++)
                    {
                        String xName = "@p" + r.ToString() + "_" + c.ToString();
                        xSB.Append(c == 0 ? xName : "," + xName);
                        xCmd.Parameters.AddWithValue(xName, xMoPlanPerFieldValue(xRows[r][c]));
                    }
                    xSB.Append(")");
                }
                xCmd.CommandText = xSB.ToString();
                // A failing batch returns false. Its rows are lost, while earlier and later
                // batches still commit.
                try
                {
                    xCmd.ExecuteNonQuery();
                    return true;
                }
                catch { return false; }
            }
        }

        /// <summary>
        /// Undoes the writer's quoting: it trims spaces, drops one single quote at the start and
        /// one at the end if present, and turns each doubled quote into one. For example, 'A''B'
        /// becomes A'B, and an unquoted number passes through trimmed.
        /// </summary>
        private static String xMoPlanPerFieldValue(String xVal)
        {
            String xV = xVal.Trim();
            if (xV.StartsWith("'")) { xV = xV.Substring(1); }
            if (xV.EndsWith("'")) { xV = xV.Substring(0, xV.Length - 1); }
            return xV.Replace("''", "'");
        }

        #endregion

        #region 311 MoPlanWFItem

        /// <summary>
        /// Exports the cached plan, workfront and item list to a CSV with a header and seven
        /// columns: plan name, workfront name, item name, xCompName, quantity, rate and item
        /// sequence number. A record whose plan ID gets no name from Phases.xGetNameFromID is left
        /// out. The other two names come from lookups that return the text directly. When asked,
        /// the file is opened through the shell; errors are shown and return false.
        /// </summary>
        public static Boolean xMoPlanWFItemWriteFile(Boolean xOpen)
        {
            try
            {
                List<MoPlanWFItem> xLstCalTypePer = MoPlanWFItems.xGetLst();
                String xFileName = CQBClasses.GVar.Path.DataFile + "311_MoPlanWFItem-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                StringBuilder objStrBuilder = new StringBuilder();
                objStrBuilder.AppendLine("xPlanID,xWFID9,xItemID,xCompName,xQty,xRate,xItemSeqNo");
                for (int i = 0; i < xLstCalTypePer.Count; i++)
                {
                    String xPlanName = "";
                    if (Phases.xGetNameFromID(xLstCalTypePer[i].xPlanID, out xPlanName))
                    {
                        String xStr = xPlanName + "," + WorkFronts.xGetNameFromID(xLstCalTypePer[i].xWFID9) + ","
                        + Resources.xGetNameFromID(xLstCalTypePer[i].xItemID) + "," + xLstCalTypePer[i].xCompName;
                        xStr += "," + xLstCalTypePer[i].xQty.ToString() + "," + xLstCalTypePer[i].xRate.ToString();
                        xStr += "," + xLstCalTypePer[i].xItemSeqNo.ToString();
                        objStrBuilder.AppendLine(xStr);
                    }
                }

                StreamWriter objWriter = new StreamWriter(xFileName);
                objWriter.Write(objStrBuilder);
                objWriter.Close();

                if (xOpen)
                {
                    Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Imports the file that xMoPlanWFItemWriteFile writes. The header is skipped, and a line
        /// is dropped unless it has more than five fields and its plan, workfront and resource
        /// names all resolve to IDs. Quantity, rate and sequence number go through Convert, so a
        /// non-numeric value throws, the method returns false and nothing is uploaded.
        /// </summary>
        public static Boolean xMoPlanWFItemReadFile(SqlConnection DBConn, String xFileName)
        {
            try
            {
                StreamReader objReader = new StreamReader(xFileName);
                List<MoPlanWFItem> xLst = new List<MoPlanWFItem>();
                String xLine = objReader.ReadLine();

                do
                {
                    xLine = objReader.ReadLine();
                    if (xLine == null) { break; }
                    List<string> xLst2 = xLine.Split(',').ToList();
                    MoPlanWFItem T = new MoPlanWFItem();
                    if (xLst2.Count() > 5)
                    {
                        String xID = "";
                        // xID is reused for all three lookups; each success copies it into the
                        // record before the next lookup overwrites it.
                        if (Phases.xGetIDFromName(xLst2[0], out xID))
                        {
                            T.xPlanID = xID;
                            if (WorkFronts.xGetID9FromName(xLst2[1], out xID))
                            {
                                T.xWFID9 = xID;
                                if (Resources.xGetIDFromName(xLst2[2], out xID))
                                {
                                    T.xItemID = xID;
                                    T.xCompName = xLst2[3];
                                    T.xQty = Convert.ToDouble(xLst2[4]);
                                    T.xRate = Convert.ToDouble(xLst2[5]);
                                    T.xItemSeqNo = Convert.ToInt32(xLst2[6]);
                                    if (ValidateMoPlanWFItem(T))
                                    {
                                        xLst.Add(T);
                                    }
                                }
                            }
                        }
                    }
                }
                while (xLine != null);

                // The table is replaced by the kept records and the list is reloaded with
                // DownLoadAll. As in the other readers, the upload result isn't checked.
                UpLoad(DBConn, xLst);
                MoPlanWFItems.DownLoadAll(DBConn);

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Same delete-then-insert pattern as the other UpLoad overloads, but this one returns
        /// UpLoadDBActual's own result, so an insert that reports failure gives false.
        /// </summary>
        public static Boolean UpLoad(SqlConnection DBConn, List<MoPlanWFItem> xLst)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjMoPlanWFItem1", false))
                {
                    return false;
                }
                return MoPlanWFItems.UpLoadDBActual(DBConn, xLst);
            }
            catch { return false; }
        }
        /// <summary>
        /// Log-only checks like the other validators. The limit is 20 characters for the plan,
        /// workfront and xCompName fields and 100 for the item; quantity, rate and sequence number
        /// aren't checked.
        /// </summary>
        internal static Boolean ValidateMoPlanWFItem(MoPlanWFItem T)
        {
            try
            {
                T.xPlanID = xRemoveUnwantedChar1(T.xPlanID);
                if (T.xPlanID.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("MoPlanWFItemPlanID " + T.xPlanID);
                }
                T.xWFID9 = xRemoveUnwantedChar1(T.xWFID9);
                if (T.xWFID9.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("MoPlanWFItemWFID " + T.xWFID9);
                }
                T.xItemID = xRemoveUnwantedChar1(T.xItemID);
                if (T.xItemID.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("MoPlanWFItemItemID " + T.xItemID);
                }
                T.xCompName = xRemoveUnwantedChar1(T.xCompName);
                if (T.xCompName.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("MoPlanWFItemCompName " + T.xCompName);
                }
                return true;
            }
            catch { return false; }
        }

        #endregion

        #region 302 ProcAssign
        /// <summary>
        /// Exports one plan month's processor assignments to a CSV named after that month. Lines
        /// are nested by processor, then by each month from xGetFutureMonths in list order, then by
        /// resource, then by composition. A record is written only when its processor and resource
        /// resolve and its exec month is one of those future months. Any error returns false
        /// without a message.
        /// </summary>
        public static Boolean xProcAssignWriteFile(SqlConnection DBConn, String xMonthPlan, Boolean xOpen)
        {
            try
            {
                String xFileName = CQBClasses.GVar.Path.DataFile + "302_" + xMonthPlan + "_ProcAssign-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                List<ResProcMap> xLst2 = ResProcessors.DL_PlanMonth(DBConn, xMonthPlan);
                StringBuilder objStrBuilder = new StringBuilder();
                objStrBuilder.AppendLine("Processor,ExecMonth,Resource,Composition,Quantity");

                List<String> xFutureMonths = CalenderDays.xGetFutureMonths(xMonthPlan);

                List<String> xProcs = xLst2.Select(p => p.xProcessorID).Distinct().ToList();
                for (int i = 0; i < xProcs.Count; i++)
                {
                    Processor xPr = new Processor();
                    if (Processors.xGetByID(xProcs[i], out xPr))
                    {
                        List<ResProcMap> xLstR2 = xLst2.FindAll(p => p.xProcessorID == xProcs[i]);
                        for (int j = 0; j < xFutureMonths.Count; j++)
                        {
                            List<ResProcMap> xLstRX = xLstR2.FindAll(p => p.xMonthExec == xFutureMonths[j]);
                            List<String> xLstRes = xLstRX.Select(p => p.xResID).Distinct().ToList();
                            for (int k = 0; k < xLstRes.Count; k++)
                            {
                                Resource xRes = new Resource();
                                if (Resources.xGetByID(xLstRes[k], out xRes))
                                {
                                    List<ResProcMap> xLstR3 = xLstRX.FindAll(p => p.xResID == xLstRes[k]);
                                    List<String> xLstComp = xLstR3.Select(p => p.xComp).Distinct().ToList();
                                    for (int l = 0; l < xLstComp.Count; l++)
                                    {
                                        List<ResProcMap> xLstR4 = xLstR3.FindAll(p => p.xComp == xLstComp[l]);
                                        for (int m = 0; m < xLstR4.Count; m++)
                                        {
                                            // One line per record, so two records with the same
                                            // processor, month, resource and composition produce
                                            // two lines.
                                            objStrBuilder.AppendLine(xPr.xName + "," + xFutureMonths[j] + "," + xRes.xName + "," + xLstComp[l] + "," + xLstR4[m].xQty.ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                StreamWriter objWriter = new StreamWriter(xFileName);
                objWriter.Write(objStrBuilder);
                objWriter.Close();
                if (xOpen)
                {
                    Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads assignments from the active sheet of an already loaded workbook. Row 0 is skipped
        /// as the header. Each later row up to the last used one is kept only when column 0 names a
        /// known processor, column 1 is one of the plan's future months, column 2 names a known
        /// resource and column 4 parses as a number. The kept rows replace the month's stored rows
        /// through UpLoad_Month, and ProcProcAssigns is reloaded only when that succeeds.
        /// </summary>
        public static Boolean xProcAssignReadFile(SqlConnection DBConn, IWorkbook xWB, String xMonthPlan)
        {
            try
            {
                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                // BottomRowIndex is zero-based, so the loop's <= includes the last used row.
                Int32 LastRow = ws.GetUsedRange().BottomRowIndex;
                List<ResProcMap> xLst = new List<ResProcMap>();
                List<String> xFutureMonths = CalenderDays.xGetFutureMonths(xMonthPlan);
                Double xQty = 0;
                for (int i = 1; i <= LastRow; i++)
                {
                    CellRange xRow = ws.Rows[i];
                    Processor xPr = new Processor();
                    Resource xRes = new Resource();
                    if (Processors.xGetByName(xRow[0].Value.ToString(), out xPr) && xFutureMonths.Contains(xRow[1].Value.ToString())
                        && Resources.xGetByName(xRow[2].Value.ToString(), out xRes) && Double.TryParse(xRow[4].Value.ToString(), out xQty))
                    {
                        // The row index, as text, is the first constructor argument. The plan
                        // month comes from the parameter, not the sheet, and columns 3 and 5
                        // supply the composition and remark.
                        xLst.Add(new ResProcMap(i.ToString(), xMonthPlan, xRow[1].Value.ToString(), xPr.xID, xRes.xID, xRow[3].Value.ToString(), xQty, xRow[5].Value.ToString()));
                    }
                }
                if (!UpLoad_Month(DBConn, xMonthPlan, xLst)) { return false; }
                ProcProcAssigns.DownLoad(DBConn);
                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Deletes the rows of one plan month, then inserts the list. The delete and the inserts run
        /// in one transaction: a refused insert keeps the month's stored rows and returns false, and
        /// any other failure is passed to the caller. A null month is bound as an empty string.
        /// </summary>
        public static bool UpLoad_Month(SqlConnection DBConn, String xMonthPlan, List<ResProcMap> xLst)
        {
            try
            {
                // The transaction is opened and closed by plain SQL statements on DBConn, so the
                // delete and ActualDBUpLoad's inserts must run on this same connection to fall
                // inside it.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                SqlCommand xCmd = new SqlCommand("DELETE FROM dbo.PTM_PrjResProcessor WHERE xMonthPlan = @xMonthPlan", DBConn);
                xCmd.Parameters.AddWithValue("@xMonthPlan", (Object)xMonthPlan ?? "");
                xCmd.ExecuteNonQuery();
                bool xDone = ResProcessors.ActualDBUpLoad(DBConn, xLst);
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xDone;
            }
            catch { CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false); throw; }
        }

        #endregion
    }
}
