/*
 * Imports and exports the monthly work-complete records held in the shared static list mLst, and
 * applies them to schedule tasks. Road records arrive from CSV files or spreadsheets as rows of
 * item name, workfront name, KM from, KM to and an optional remark; both readers feed text to
 * SaveSB_Li, which validates each row and uploads it one item at a time. Structure records are
 * read from a grid whose header row names items and whose first column names structures; they
 * replace that workfront's month in mLst before upload. The writers produce the same layouts from
 * mLst, and the apply methods set task percent complete from the records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Export;
using DevExpress.Spreadsheet;
using DevExpress.Spreadsheet.Charts;
using DevExpress.Utils.Menu;
using DevExpress.XtraSpreadsheet;
using Microsoft.VisualBasic.Logging;
using Structure = DrareRel.Structure;
using Task = CQBClasses.Task;

namespace DaldaDex
{
    public partial class WorkCompletes
    {
        /// <summary>
        /// Read W-F Versus Item ,
        /// </summary>
        public static bool xReadNonLinWFID9(Microsoft.Data.SqlClient.SqlConnection DBConn, string xWFID9, string xMonth, SpreadsheetControl SPSC)
        {
            // New records collect here and are swapped into mLst only after the whole sheet has
            // been parsed.
            List<WorkComplete> xLstWC = new List<WorkComplete>();
            try
            {
                // Record IDs start from xGetNewID_NonLin and are incremented before each record. A
                // seed of 500 therefore gives 501, 502 and so on.
                int mcounter = xGetNewID_NonLin();
                // Row 0 holds the headers and column 0 holds the structure names, so data cells
                // start at row 1 and column 1.
                int xRC = SPSC.ActiveWorksheet.GetUsedRange().RowCount;             //!!  ActiveWorksheet.Range  this is used rangge
                int xCC = SPSC.ActiveWorksheet.GetUsedRange().ColumnCount;
                // With fewer than two used columns there is only the structure column and no item
                // columns.
                if (xCC < 2)
                {
                    MessageBox.Show("InValid Columns");
                    return false;
                }
                List<string> xWFID9s = new List<string>();
                DevExpress.Spreadsheet.Row xRow = SPSC.ActiveWorksheet.Rows[0];//Header Row, By Default 0th Row
                // Index i-1 of xWFID9s matches sheet column i. The later loops depend on this to
                // read cell j+1 for entry j.
                for (int i = 1; i < xCC; i++)                           //Headers 0th Column Is Km, so start from 1
                {
                    xWFID9s.Add(xRow[i].Value.ToString());
                }
                List<Resource> xLstItems = WFItems.GetLstItemForWFID9(xWFID9);
                List<Resource> xLstItems_SM = new List<Resource>();
                // Summary-activity items are replaced by the list that xGetList12 returns. m is
                // decremented after RemoveAt so that the element shifted into slot m is still
                // checked. The replacements are appended only after the loop, so they are never
                // expanded again.
                for (int m = 0; m < xLstItems.Count; m++)
                {
                    if (xLstItems[m].xSumActivity)
                    {
                        xLstItems_SM.AddRange(Resources.xGetList12(xLstItems[m].xID));
                        xLstItems.RemoveAt(m);
                        m--;
                    }
                }
                xLstItems.AddRange(xLstItems_SM);

                // Each header name is replaced in place by its item ID. If the name does not
                // resolve, or the item is not in this workfront's expanded list, it becomes "-".
                // The marker keeps the column positions aligned, and those columns are then
                // skipped.
                for (int i = 0; i < xWFID9s.Count; i++)
                {
                    Resource mItem = new Resource();
                    if (Resources.xGetByName(xWFID9s[i], out mItem))
                    {
                        if (xLstItems.Select(p => p.xID).Contains(mItem.xID))
                        {
                            xWFID9s[i] = mItem.xID;
                        }
                        else
                        {
                            xWFID9s[i] = "-"; //InValid
                        }
                    }
                    else
                    {
                        xWFID9s[i] = "-";      //InValid
                    }
                }
                for (int i = 1; i < xRC; i++)
                {
                    xRow = SPSC.ActiveWorksheet.Rows[i];
                    Structure mSt = new Structure();
                    // Structures are looked up by the name in column 0, scoped by the first three
                    // characters of the workfront ID. Rows whose name does not resolve are skipped
                    // entirely.
                    if (Structures.GetByName(xWFID9.Substring(0, 3), xRow[0].Value.ToString().Trim(), out mSt))
                    {
                        for (int j = 0; j < xWFID9s.Count; j++)
                        {
                            if (xWFID9s[j] != "-")//Valid Item
                            {
                                // A cell is read only when xCheckSTForWFAndItem accepts this
                                // structure, workfront and item combination.
                                if (STWFs.xCheckSTForWFAndItem(mSt.xId9, xWFID9, xWFID9s[j]))
                                {
                                    string xVal = xRow[j + 1].Value.ToString();
                                    double xDouble = 0;
                                    // Cells that are empty or not numeric fail TryParse and
                                    // produce no record.
                                    if (double.TryParse(xVal, out xDouble))
                                    {
                                        Structure mStr = new Structure();
                                        // The structure is fetched again by ID for its KM and RD0
                                        // values. Its single xKMtr is passed as both KM from and
                                        // KM to.
                                        if (Structures.GetByID(mSt.xId9, out mStr))
                                        {
                                            mcounter++;

                                            xLstWC.Add(new WorkComplete(mcounter.ToString(), xWFID9, xWFID9s[j], mStr.xKMtr, mStr.xKMtr, mStr.xRD0From, mStr.xRD0To, mSt.xId9,"", xDouble, xMonth));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // All of this workfront's records for the month are removed before the new ones
                // are added, so importing the same sheet again does not duplicate records. The
                // upload then runs for the workfront and month.
                mLst.RemoveAll(p => p.xWFID9 == xWFID9 && p.xMonth == xMonth);
                mLst.AddRange(xLstWC);
                UpLoadStrWFID3AndMonth(DBConn, xWFID9, xMonth);
                return true;
            }
            catch
            {
                // Any exception returns false without a message.
                return false;
            }
        }

        /// <summary>
        /// Reads a CSV into lines for SaveSB_Li. The first line is treated as a header and
        /// discarded. For an empty file, ReadLine returns null and Trim throws, so the method
        /// returns false.
        /// </summary>
        public static bool ReadCsvFile(Microsoft.Data.SqlClient.SqlConnection DBConn, string xFileName, string xMonth,bool xShowMsg=true)
        {
            StringBuilder mSB = new StringBuilder();
            try
            {
                using (StreamReader mReader = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read)))
                {
                    // This read consumes the header line, so only the lines after it are appended.
                    string xSt = mReader.ReadLine().Trim();
                    while (mReader.EndOfStream==false)
                    {
                        xSt = mReader.ReadLine().Trim();
                        mSB.AppendLine(xSt);
                    }
                }
                // The result of SaveSB_Li is not passed on. True is returned whenever it completes
                // without throwing.
                SaveSB_Li(DBConn, mSB, xMonth);
                return true;
                
            }
            catch (Exception mER)
            {
                return false;
            }
        }

        /// <summary>
        /// Parses comma-separated lines into linear WorkComplete records and uploads them grouped
        /// by item. A validation failure asks the user whether to continue: No aborts the whole
        /// import before anything is uploaded, and Yes drops only that row.
        /// </summary>
        private static bool SaveSB_Li(Microsoft.Data.SqlClient.SqlConnection DBConn, StringBuilder xSB, string xMonth)
        {
            List<string> xLstItem;
            int iRow = 0;
            try
            {
                // AppendLine ends lines with Environment.NewLine, so after splitting on '\n' a
                // line can keep a trailing '\r'. Trimming the fields removes it.
                List<string> xLstSt = xSB.ToString().Split('\n').ToList();
                List<WorkComplete> xLstWC = new List<WorkComplete>();
                string xID = "";
                int iVal = 0;
                string xWFID9 = "";
                string xKMFrom = "";
                string xKMTo = "";
                string xRemark = "-";
                // iVal is incremented for every row with at least four fields, before validation.
                // A row rejected later still uses up an ID.
                iVal = Convert.ToInt32(xGetNewID_Lin());
                for (iRow = 0; iRow < xLstSt.Count; iRow++)//Every Row Start
                {

                    string[] xSTcol;
                    xSTcol = xLstSt[iRow].Split(',');
                    // Rows with fewer than four fields are skipped with no prompt, including the
                    // empty piece after the last line break.
                    if (xSTcol.Length < 4)
                    {
                        continue;
                    }
                    else
                    {
                        xID = (iVal++).ToString();
                    }

                    string xItemID9 = "";
                    // The checks run in order: resource name, workfront name, then whether that
                    // workfront and item pair exists in WFItems. Only a row that passes all three
                    // reaches the KM handling.
                    if (!Resources.xGetIDFromName(xSTcol[0].Trim(), out xItemID9))
                    {
                        if (MessageBox.Show("Error : InValid  Resource : " + xSTcol[0].Trim() + " : Do You Wish To Continue ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return false;
                        }
                    }
                    else if (!WorkFronts.xGetID9FromName(xSTcol[1].Trim(), out xWFID9))
                    {
                        if (MessageBox.Show("Error : InValid WorkFront : " + xSTcol[1].Trim() + " : Do You Wish To Continue ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return false;
                        }
                    }
                    else if (!WFItems.xExists(xWFID9, xItemID9))
                    {
                        if (MessageBox.Show("Error : InValid WF-Item Combination : " + xSTcol[0].Trim() + " : " + xSTcol[1].Trim() + " : Do You Wish To Continue ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        xKMFrom = xSTcol[2].Trim();
                        xKMTo = xSTcol[3].Trim();
                        // A row with a blank KM from or KM to is skipped silently, with no prompt.
                        if (xKMFrom == "" || xKMTo == "")                       //!!! Blank Process
                        {
                            continue;
                        }
                        double xRD0From = 0;
                        double xRD0To = 0;
                        // xCheckKM is scoped by the first three characters of the workfront ID. It
                        // may rewrite the KM text through ref and returns its RD0 value. The
                        // prompt shows KM from even when KM to is the value that failed.
                        if (!KMs.xCheckKM(xWFID9.Substring(0, 3), ref xKMFrom, out xRD0From) || !KMs.xCheckKM(xWFID9.Substring(0, 3), ref xKMTo, out xRD0To))
                        {
                            if (MessageBox.Show("InValid KM : " + xKMFrom + " ,Do You Wish To Continue ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            // The fifth column is an optional remark. xRemark starts as "-".
                            if (xSTcol.Length > 4)
                            {
                                xRemark = xSTcol[4].Trim();
                            }
                            // Linear records carry the structure ID "-9999" instead of a real
                            // structure.
                            xLstWC.Add(new WorkComplete(xID, xWFID9, xItemID9, xKMFrom, xKMTo, xRD0From, xRD0To, "-9999",xRemark, xMonth));
                        }
                    }
                }//Every Rwo End
                // Records are grouped by item ID. A group is uploaded only if both xChkOverlapDir
                // and xChkValidWFItemCH pass. A rejected group is left out silently while the
                // other groups are still uploaded.
                xLstItem = xLstWC.Select(p => p.xItemID).Distinct().ToList();
                for (iRow = 0; iRow < xLstItem.Count; iRow++)
                {
                    string xItem = xLstItem[iRow];
                    List<WorkComplete> mX = xLstWC.FindAll(p => p.xItemID == xLstItem[iRow]);
                    if (xChkOverlapDir(mX) && xChkValidWFItemCH(mX,xItem))
                    {
                        UpLoad_Month_Item(DBConn, xItem, xMonth, mX);
                    }
                }
                return true;
            }
            catch (Exception mER)
            {
                // An exception shows its message and returns false. Groups uploaded before the
                // failure stay uploaded.
                MessageBox.Show("Error " + mER.Message, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }


        }

        /// <summary>
        /// Loads the workbook into a SpreadsheetControl that is never displayed and turns the used
        /// rows of its active sheet into comma-separated lines. Row 0 is skipped as a header. The
        /// lines then go through the same SaveSB_Li path as a CSV.
        /// </summary>
        public static bool ReadXlsFile(Microsoft.Data.SqlClient.SqlConnection DBConn, string xFileName, string xMonth)
        {

            StringBuilder mSB = new StringBuilder();
            try
            {
                DevExpress.XtraSpreadsheet.SpreadsheetControl xSPSheet = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
                xSPSheet.LoadDocument(xFileName);
                DevExpress.Spreadsheet.Worksheet mActiveWorkSheet = xSPSheet.ActiveWorksheet;
                DevExpress.Spreadsheet.CellRange mUseRange = mActiveWorkSheet.GetUsedRange();
                int xRC = mUseRange.RowCount;
                int xCC = mUseRange.ColumnCount;
                //Every Row Start
                for (int j = 1; j < xRC; j++)
                {
                    string xSt = "";
                    DevExpress.Spreadsheet.Row xRow = mActiveWorkSheet.Rows[j];
                    for (int i = 0; i < xCC; i++)
                    {
                        DevExpress.Spreadsheet.Cell cell = xRow[i];
                        // Commas are stripped from cell text so they cannot split a field, for
                        // example "12,500" becomes "12500". Every cell is prefixed with a comma.
                        xSt += "," + cell.Value.ToString().Replace(",", "");
                    }
                    // Substring(1) drops the leading comma, so the cells A, B, C become "A,B,C".
                    mSB.AppendLine(xSt.Substring(1));
                }
                return SaveSB_Li(DBConn, mSB, xMonth);
                
            }
            catch (Exception mER)
            {
                MessageBox.Show("Error File Imported From" + Environment.NewLine + xFileName, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }

        public static int WritetoFileLin(string xMonth, bool  xOpen)
        {
            string xFileName = "";
            // The timestamp in the name goes down to seconds, so exports made in different seconds
            // do not overwrite each other.
            xFileName = GVar.Path.DataFile + "293_" + xMonth + "_" + "WorkComplete-Road-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            try
            {
                if (File.Exists(xFileName) == true)
                {
                    File.Delete(xFileName);
                }


                StringBuilder mSB = new StringBuilder();

                mSB.AppendLine("Item,Workfront,KMtr From,KMtr To,Remark");
                // Only records whose item ID starts with "1" are exported. They are sorted by xID
                // as strings, so "10" sorts before "9".
                List<WorkComplete> xLstWC = mLst.FindAll(p => p.xItemID.Substring(0, 1) == "1" && p.xMonth == xMonth).OrderBy(p => p.xID).ToList();
                // Returns 0 when the month has no such records. It returns 1 after writing, and -1
                // after showing the message of an exception.
                if(xLstWC.Count==0) { return 0; };

                for (int i = 0; i < xLstWC.Count; i++)
                {
                    string xFrom=xLstWC[i].xKMtrFrom;
                    string xTo=xLstWC[i].xKMtrTo;
                    // KM text beginning with "-0" is wrapped in parentheses, so -0.500 is written
                    // as (-0.500).
                    if (xFrom.StartsWith("-0")) xFrom = "(" + xFrom + ")";
                    if (xTo.StartsWith("-0")) xTo = "(" + xTo + ")";
                    // The columns follow the header written above, with IDs converted back to
                    // names. This is the layout that ReadCsvFile and SaveSB_Li read.
                    mSB.AppendLine(Resources.xGetNameFromID(xLstWC[i].xItemID) + "," + WorkFronts.xGetNameFromID(xLstWC[i].xWFID9) + "," + 
                        xFrom+ "," + xTo + "," + xLstWC[i].xRemark);
                }
                StreamWriter str = new StreamWriter(xFileName);
                str.Write(mSB);
                str.Close();
                // The file is opened with the program that the shell associates with its
                // extension.
                if (xOpen) System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
                return 1;

            }
            catch (Exception mER)
            {
                MessageBox.Show(mER.Message);
                return -1;
            }

        }


        /// <summary>
        /// Writes one workfront's month as a grid in the layout that xReadNonLinWFID9 reads. Row 0
        /// holds "KMtr" and then the item names. Each later row holds a structure name and, under
        /// each item, the recorded value if one exists.
        /// </summary>
        public static void xWriteWCToFileGridFormat(string xFileName, string xMonth, string xWFID9, bool xShowAll, bool xOpen = true)
        {
            DevExpress.XtraSpreadsheet.SpreadsheetControl xSPSheet = new SpreadsheetControl();
            IWorkbook wb = xSPSheet.Document;
            try
            {

                wb.BeginUpdate();
                Worksheet mWS = wb.Worksheets.ActiveWorksheet;
                mWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(wb, "BOLD");
                // FreezePanes(0, 1) keeps the first row and the first two columns visible while
                // scrolling.
                mWS.FreezePanes(0, 1);

                mWS.Rows[0].Style = wb.Styles["BOLD"];

                List<Resource> xLstItem = WFItems.GetLstItemForWFID9(xWFID9);
                // When xShowAll is false, only IDs from xGetAllMajorID("102", "2") are kept. The
                // filter runs before the summary expansion below, so the expanded items are not
                // filtered.
                if (!xShowAll)
                {
                    List<string> xLstItemMajor = ItemMajorMinors.xGetAllMajorID("102", "2");
                    xLstItem.RemoveAll(p => !xLstItemMajor.Contains(p.xID));
                }
                List<Resource> xLstItem_SM = new List<Resource>();
                for (int m = 0; m < xLstItem.Count; m++)
                {
                    if (xLstItem[m].xSumActivity)
                    {
                        xLstItem_SM.AddRange(Resources.xGetList12(xLstItem[m].xID));
                        xLstItem.RemoveAt(m);
                        m--;
                    }
                }
                xLstItem.AddRange(xLstItem_SM);
                var xRow = mWS.Rows[0];
                xRow[0].Value = "KMtr";
                for (int i = 0; i < xLstItem.Count; i++)
                {
                    xRow[i + 1].Value = xLstItem[i].xName;
                }
                // The rows are the structures that STWFs links to this workfront, in the order
                // GetListFromIDLst returns them.
                List<string> xLstStr9 = STWFs.xGetListByWFID9(xWFID9).Select(p => p.xSTID9).ToList();
                List<Structure> xLstStr = Structures.GetListFromIDLst(xLstStr9);
                List<WorkComplete> xLstWCWFWF = mLst.FindAll(p => p.xWFID9 == xWFID9 && p.xMonth == xMonth);
                for (int i = 0; i < xLstStr.Count; i++)
                {
                    xRow = mWS.Rows[i + 1];
                    xRow[0].Value = xLstStr[i].xName;
                    List<WorkComplete> mWCFilKM = xLstWCWFWF.FindAll(p => p.xSTId == xLstStr[i].xId9);

                    for (int j = 0; j < xLstItem.Count; j++)
                    {
                        // Cells without a record stay blank, not zero.
                        WorkComplete xWC = mWCFilKM.Find(p => p.xItemID == xLstItem[j].xID);
                        if (xWC != null)
                        {
                            xRow[j + 1].Value = xWC.xPCComplete;
                        }
                    }
                }
                xSPSheet.SaveDocument(xFileName);
                if (xOpen) System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch 
            {
                
            }
            finally
            {
                wb.EndUpdate();
            }
        }


        /// <summary>
        /// Exports the month's structure records, those whose item ID starts with "2", as a list
        /// with one row per workfront, item and structure. It returns 0 when there are none, 1
        /// after saving and -1 on an exception.
        /// </summary>
        public static int WritetoFileNonLin_Ver(string xMonth, bool ShowMinor, bool xShowCompleteOnly, bool xOpen)
        {
            DevExpress.XtraSpreadsheet.SpreadsheetControl xSPSheet = new SpreadsheetControl();
            IWorkbook wb = xSPSheet.Document;
            try
            {
                wb.BeginUpdate();
                // The timestamp includes hundredths of a second ("ff"), so repeated exports get
                // distinct names.
                string xFileName = GVar.Path.DataFile + "294_" + xMonth + "_" + "WorkComplete-Structure-" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xlsx";
                Worksheet xWS = wb.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(wb, "BOLD");
                xWS.FreezePanes(0, 1);

                xWS.Rows[0].Style = wb.Styles["BOLD"];
                //Building Header
                DevExpress.Spreadsheet.Row mRow = xWS.Rows[0];
                mRow[0].Value = "WF";
                mRow[1].Value = "Item";
                mRow[2].Value = "KMtr";
                mRow[3].Value = "WorkComplete";

                List<DrareRel.STType> xLstSTType = STTypes.xGetList();
                List<WorkComplete> xLstWCMonth = mLst.FindAll(p => p.xMonth == xMonth && p.xItemID.Substring(0, 1) == "2");
                if (xLstWCMonth.Count == 0)
                {
                    wb.EndUpdate();
                    return 0;
                }
                // xRowNo is shared by reference with every call below. Rows therefore continue one
                // after another across structures, and the first data row is 1, under the header.
                int xRowNo = 0;
                for (int i = 0; i < xLstSTType.Count; i++)
                {
                    // Structure types are taken in the order xGetList returns them, and their
                    // structures are limited to gCur.WFID3.
                    List<Structure> xLstStr = Structures.GetBySTTypeID3(xLstSTType[i].xID, gCur.WFID3);
                    for (int j = 0; j < xLstStr.Count; j++)
                    {
                        xWriteToFilVer_ByMonth1(xWS, xLstWCMonth, xLstStr[j], ShowMinor, xShowCompleteOnly, ref xRowNo);
                    }
                }

                xSPSheet.SaveDocument(xFileName);
                if (xOpen) System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
                return 1;
            }
            catch
            {
                return -1;
            }
            finally
            {
                wb.EndUpdate();
            }
        }

        /// <summary>
        /// Appends rows for one structure to xWS. For each workfront that STWFs links to the
        /// structure, it lists that workfront's items and writes each item's value for the month.
        /// Summary items are expanded, and only major items are kept unless ShowMinor is set.
        /// </summary>
        public static void xWriteToFilVer_ByMonth1(DevExpress.Spreadsheet.Worksheet xWS, List<WorkComplete> xLstWCMonth, Structure xStr, bool ShowMinor, bool xShowCompleteOnly, ref int xRowNo)
        {
            try
            {
                List<WorkComplete> xLstWCFilStid9 = xLstWCMonth.FindAll(p => p.xSTId == xStr.xId9);
                // The workfronts come from STWF links scoped by gCur.WFID3 and this structure, not
                // from the records themselves.
                List<STWF> mLstST_WF_FilMIS = STWFs.xGetListByStID9(gCur.WFID3, xStr.xId9);

                for (int i = 0; i < mLstST_WF_FilMIS.Count; i++)
                {
                    string xWFID9 = mLstST_WF_FilMIS[i].xWFID9;
                    string xWFName = WorkFronts.xGetNameFromID(mLstST_WF_FilMIS[i].xWFID9);

                    List<WorkComplete> xLstWCFilWF = xLstWCFilStid9.FindAll(p => p.xWFID9 == xWFID9);
                    List<Resource> xLstItems = WFItems.GetLstItemForWFID9(xWFID9);

                    if (!ShowMinor)
                    {
                        List<string> xLstItemMajor = ItemMajorMinors.xGetAllMajorID("102", "2");
                        xLstItems.RemoveAll(p => !xLstItemMajor.Contains(p.xID));
                    }
                    List<Resource> xLstItems_SM = new List<Resource>();
                    for (int m = 0; m < xLstItems.Count; m++)
                    {
                        if (xLstItems[m].xSumActivity)
                        {
                            xLstItems_SM.AddRange(Resources.xGetList12(xLstItems[m].xID));
                            xLstItems.RemoveAt(m);
                            m--;
                        }
                    }
                    xLstItems.AddRange(xLstItems_SM);

                    for (int j = 0; j < xLstItems.Count; j++)
                    {
                        string xItemID = xLstItems[j].xID;
                        WorkComplete mX = xLstWCFilWF.Find(p => p.xItemID == xItemID);
                        // With xShowCompleteOnly false, an item with no record still gets a row,
                        // using a new WorkComplete. An existing record gets a row only when its
                        // xPCComplete is above 0. With xShowCompleteOnly true, every item takes
                        // this first branch and needs xPCComplete above 0.
                        if (mX != null || xShowCompleteOnly)
                        {
                            if (mX == null)
                            {
                                mX = new WorkComplete();
                            }
                            if (mX.xPCComplete > 0.0)
                            {
                                // xRowNo is incremented before the write, so it always points at
                                // the last row written.
                                xRowNo += 1;
                                DevExpress.Spreadsheet.Row mRow = xWS.Rows[xRowNo];
                                mRow[0].Value = xWFName;
                                mRow[1].Value = xLstItems[j].xName;
                                mRow[2].Value = xStr.xName;
                                mRow[3].Value = mX.xPCComplete;
                            }
                        }
                        else
                        {
                            if (mX == null)
                            {
                                mX = new WorkComplete();
                            }
                            xRowNo += 1;
                            DevExpress.Spreadsheet.Row mRow = xWS.Rows[xRowNo];
                            mRow[0].Value = xWFName;
                            mRow[1].Value = xLstItems[j].xName;
                            mRow[2].Value = xStr.xName;
                            mRow[3].Value = mX.xPCComplete;
                        }
                    }
                }

            }
            catch
            { }
        }

        /// <summary>
        /// Marks phase tasks complete from the month's linear records for gCur.WFID3. Tasks are
        /// matched on every combination of an item with a linear ID and a workfront that appears in
        /// any record. When xLowerLayers is set, the tasks of each item's minor items are pulled in
        /// as well.
        /// </summary>
        public static void xApplyWCLin(string xPhaseID, bool xLowerLayers, string xMonth)
        {
            try
            {
                List<WorkComplete> xLstAllWC = xGetListByMonth(gCur.WFID3, xMonth,true);
                List<string> xLstItemId = xLstAllWC.FindAll(p => p.xItemID.Substring(0, 1) == "1").Select(p => p.xItemID).Distinct().ToList();
                List<string> xLstWFId = xLstAllWC.Select(p => p.xWFID9).Distinct().ToList();
                // All of the phase's tasks are loaded once. The per-pair lists below share these
                // same task objects, so changes made through them affect this list.
                List<Task> xAllTasks=MultiTasks.DL_Phase(null, xPhaseID);
                for (int i = 0; i < xLstItemId.Count; i++)
                {
                    List<string> xLstLowerItems = new List<string>();
                    if (xLowerLayers)
                    {
                        xLstLowerItems = ItemMajorMinors.xGetListMinorIDByMajorItemID("102", xLstItemId[i]);
                    }
                    for (int j = 0; j < xLstWFId.Count; j++)
                    {
                        List<WorkComplete> xRes = new List<WorkComplete>();
                        xRes = xLstAllWC.FindAll(p => p.xWFID9 == xLstWFId[j] && p.xItemID == xLstItemId[i]).ToList();
                        // A task is included only if the number in the first six characters of its
                        // xDateFrom is not greater than xMonth. Both values must therefore parse
                        // as numbers.
                        List<Task> xLstTasks = new List<Task>(xAllTasks.FindAll(p => p.xWFID9 == xLstWFId[j] && p.xItemID == xLstItemId[i] 
                        && Convert.ToDouble(p.xDateFrom.Substring(0,6))<=Convert.ToDouble(xMonth)));
                        if (xLowerLayers)
                        {
                            // Minor-item tasks are added without the date filter.
                            xLstTasks.AddRange(xAllTasks.FindAll(p => p.xWFID9 == xLstWFId[j] && xLstLowerItems.Contains(p.xItemID)));
                        }
                        // The tasks passed in are reset to 0 before matching. A pair with no
                        // records still has its tasks reset.
                        xApplyWCLinSI(xRes, xLstTasks, xMonth);
                        // When the pair has any records, every minor-item task is then set to 100,
                        // overriding the reset.
                        if (xLowerLayers && xRes.Count > 0)
                        {
                            xLstTasks.FindAll(p => xLstLowerItems.Contains(p.xItemID)).ForEach(p => p.xPCComplete = 100);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets xPCComplete and xPCSchd to 0 on every task passed in. Then each task whose xWFItem9
        /// equals a record's xWFItem is set to 100. With an empty record list, the tasks are only
        /// reset.
        /// </summary>
        public static void xApplyWCLinSI(List<WorkComplete> xLstAllWC, List<Task> xLstAllTask, string xMonth)
        {
            try
            {
                xLstAllTask.ForEach(p =>
                {
                    p.xPCComplete = 0; p.xPCSchd = 0;
                });
                for (int i = 0; i < xLstAllWC.Count; i++)
                {
                    List<string> xLstItemId = xLstAllWC.Select(p => p.xItemID).Distinct().ToList();
                    List<string> xLstWFId = xLstAllWC.Select(p => p.xWFID9).Distinct().ToList();
                    for (int j = 0; j < xLstWFId.Count; j++)
                    {
                        for (int k = 0; k < xLstItemId.Count; k++)
                        {
                            List<Task> xLstTasksForWFItem = xLstAllTask.FindAll(p => p.xItemID == xLstItemId[k] && p.xWFID9 == xLstWFId[j]);
                            // A record matches when its xWFItem equals the workfront ID followed
                            // by the item ID. For example, workfront "ABC000001" and item
                            // "100000001" must give "ABC000001100000001".
                            List<WorkComplete> xLstWC = xLstAllWC.FindAll(p => p.xWFItem == xLstWFId[j] + xLstItemId[k]);
                            for (int m = 0; m < xLstWC.Count; m++)
                            {
                                xLstTasksForWFItem.FindAll(p => p.xWFItem9 == xLstWC[m].xWFItem).ForEach(p => p.xPCComplete = 100);
                            }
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
