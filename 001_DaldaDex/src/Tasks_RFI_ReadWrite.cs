/*
 * Moves RFI task rows for one phase between comma-separated files, a spreadsheet and the database.
 * Each reader skips the header line and hands every later line to a line parser. The parser checks
 * the fixed columns against lookup tables and fills a Task, and the line counts as valid or
 * invalid by its result. Only valid tasks are uploaded, through MultiTasks.UL_LinOrNonLin with
 * code "1" for the KM-based layouts or "2" for the structure layout. The writers download with the
 * same codes and write a header plus one line per task, in the column order the matching reader
 * expects. The phase's PhaseDetails list, in the same order on both sides, sets the trailing
 * columns, which map onto the task's V1..V9 fields by column name.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Task = CQBClasses.Task;

namespace DaldaDex
{
    /// <summary>
    /// Only static methods, so the class keeps no state of its own. It reads the shared GVar paths
    /// and user ID, and the spreadsheet check also reads gCur.WFID3.
    /// </summary>
    public class Tasks_RFI_ReadWrite
    {
        /// <summary>
        /// Reads a KM-based file whose second column is the workfront. It returns true once the
        /// valid rows are uploaded, even if some rows failed. Rows that failed come back through
        /// xLstInValidTask. It returns false if any exception escapes, such as a missing file or an
        /// upload error.
        /// </summary>
        public static bool xReadRFILinByWF(SqlConnection DBConn, string xPhID, string xFileName, bool xShowMsg, out List<Task> xLstInValidTask)
        {
            xLstInValidTask = new List<Task>();
            try
            {
                // Fetched once and passed to every line parse, so all rows are checked against the
                // same count and order of phase-detail columns.
                List<PhaseDetail> xLstPhDtl = PhaseDetails.xGetList(xPhID);
                List<Task> xLstT = new List<Task>();
                using System.IO.StreamReader mStream = new System.IO.StreamReader(new System.IO.FileStream(xFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read));
                // Drops the header line. With an empty file ReadLine returns null, Trim throws,
                // and the method returns false before anything is uploaded.
                string xHeader = mStream.ReadLine().Trim();

                List<Task> xLstInValid = new List<Task>();
                while (mStream.EndOfStream == false)
                {
                    Task xT = new Task();
                    // The parser overwrites xT with a Task made for this phase and user. An
                    // invalid row therefore keeps whatever fields were filled before the column
                    // that failed.
                    if (xReadLineRFIByWF(mStream.ReadLine().Trim(), xPhID, xLstPhDtl, out xT))
                    {
                        xLstT.Add(xT);
                    }
                    else
                    {
                        xLstInValid.Add(xT);
                    }
                }
                // The count message appears only when asked for and only when at least one row
                // failed. A fully valid file shows nothing.
                if (xShowMsg && xLstInValid.Count > 0) { MessageBox.Show("Valid Rows : " + xLstT.Count.ToString() + " ; InValid Rows : " + xLstInValid.Count.ToString()); }
                string xInvalidFile = GVar.Path.DataFile + "ErrorList.csv";
                if (System.IO.File.Exists(xInvalidFile)) { System.IO.File.Delete(xInvalidFile); }
                if (xLstInValid.Count > 0)
                {
                    // Copies the invalid tasks so the caller gets its own list. When all rows
                    // pass, the empty list made at entry is returned instead.
                    xLstInValidTask = xLstInValid.ToList();
                }

                // Runs even when no row was valid, so the upload receives an empty list in that
                // case.
                MultiTasks.UL_LinOrNonLin(DBConn, xPhID, "1", xLstT);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Parses one line of the workfront-first KM layout. It stops at the first column that
        /// fails and returns false. Any exception, such as a missing workfront ID, also returns
        /// false.
        /// </summary>
        private static bool xReadLineRFIByWF(string xLine, string xPhID, List<PhaseDetail> xLstPhDtl, out Task xT)
        {
            xT = new Task(xPhID, GVar.ConnString.UserID);
            try
            {
                List<string> xLst = xLine.Split(',').ToList();
                // Needs 12 fixed fields plus one per phase detail. With 3 details a line needs at
                // least 15 fields, and fields past that are ignored. Splitting is on bare commas,
                // so a comma inside a value shifts every later column.
                if (xLst.Count < 12 + xLstPhDtl.Count) { return false; }

                string xName = ""; double mV = 0;
                string xDate = xLst[0];
                if (!CalenderDays.xDateExists(xDate)) { return false; }
                xT.xDateFrom = xDate; xT.xDateTo = xDate;
                WorkFront xWF = new WorkFront();
                if (!WorkFronts.xGetByName(xLst[1], out xWF)) { return false; }
                xT.xWFID9 = xWF.xID;
                // The writer wraps a KM in parentheses when its RD is negative (from) or not
                // positive (to). Stripping them here lets a written file be read back. For
                // example, "(12+300)" becomes "12+300" before the check.
                xName = xLst[2].Replace("(", "").Replace(")", "");
                // KMs.xCheckKM is keyed by the first three characters of the workfront ID. It may
                // rewrite xName through ref, so the stored KM text is the value after the check,
                // and it yields the RD value as well.
                if (KMs.xCheckKM(xWF.xID.Substring(0, 3), ref xName, out xT.xRDFrom) == false) { return false; }
                xT.xKMtrFrom = xName;
                xName = xLst[3].Replace("(", "").Replace(")", "");
                if (KMs.xCheckKM(xWF.xID.Substring(0, 3), ref xName, out xT.xRDTo) == false) { return false; }
                xT.xKMtrTo = xName;
                Resource xR = new Resource();
                if (!Resources.xGetByName(xLst[4], out xR)) { return false; }
                // The resource must be set up as an item of this workfront. A name that exists but
                // belongs to another workfront still rejects the row.
                if (!WFItems.xExists(xWF.xID, xR.xID)) { return false; }
                xT.xItemID = xR.xID;
                xT.xRFIRemark = xLst[5];
                if (!double.TryParse(xLst[6], out mV)) { return false; }
                // Quantity is the only required number. Math.Abs stores a negative entry as
                // positive, so "-12.5" becomes 12.5.
                xT.xQuantity = Math.Abs(mV);
                // Length, width, depth and count are optional. An unparsable value leaves the
                // field at the Task default instead of failing the row.
                if (double.TryParse(xLst[7], out mV)) { xT.xL = Math.Abs(mV); }
                if (double.TryParse(xLst[8], out mV)) { xT.xW = Math.Abs(mV); }
                if (double.TryParse(xLst[9], out mV)) { xT.xD = Math.Abs(mV); }
                if (double.TryParse(xLst[10], out mV)) { xT.xNo = Math.Abs(mV); }
                xT.xRemark = xLst[11];
                // Phase-detail values start at field 12. A failure in any of them rejects the
                // whole row.
                if (!xReadRFIPhDtlValues(xLst, xLstPhDtl, ref xT)) { return false; }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Same flow as xReadRFILinByWF for the structure layout, uploaded with code "2". This
        /// reader does not touch the error-list file.
        /// </summary>
        public static bool xReadRFINonLinFile(SqlConnection DBConn, string xPhID, string xFileName, bool xShowMsg, out List<Task> xLstInValidTask)
        {
            xLstInValidTask = new List<Task>();
            try
            {
                List<Task> xLstT = new List<Task>();
                List<PhaseDetail> xLstPhDtl = PhaseDetails.xGetList(xPhID);
                using System.IO.StreamReader mStream = new System.IO.StreamReader(new System.IO.FileStream(xFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read));
                string xHeader = mStream.ReadLine().Trim();

                List<Task> xLstInValid = new List<Task>();
                while (mStream.EndOfStream == false)
                {
                    Task xT = new Task();
                    if (xReadRFINonLinLine(mStream.ReadLine().Trim(), xPhID, xLstPhDtl, out xT))
                    {
                        xLstT.Add(xT);
                    }
                    else
                    {
                        xLstInValid.Add(xT);
                    }
                }
                if (xShowMsg && xLstInValid.Count > 0) { MessageBox.Show("Valid Rows : " + xLstT.Count.ToString() + " ; InValid Rows : " + xLstInValid.Count.ToString()); }
                if (xLstInValid.Count > 0)
                {
                    xLstInValidTask = xLstInValid.ToList();
                }

                MultiTasks.UL_LinOrNonLin(DBConn, xPhID, "2", xLstT);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Parses one structure-layout line. Its columns are: date, structure type, structure name,
        /// workfront, item, RFI remark, quantity, then the same optional and phase-detail columns
        /// as the KM layout.
        /// </summary>
        private static bool xReadRFINonLinLine(string xLine, string xPhID, List<PhaseDetail> xLstPhDtl, out Task xT)
        {
            xT = new Task(xPhID, GVar.ConnString.UserID);
            try
            {
                List<string> xLst = xLine.Split(',').ToList();
                if (xLst.Count < 12 + xLstPhDtl.Count) { return false; }

                string xName = ""; double mV = 0;
                string xDate = xLst[0];
                if (!CalenderDays.xDateExists(xDate)) { return false; }
                xT.xDateFrom = xDate; xT.xDateTo = xDate;
                xName = xLst[1];
                // The structure type only has to exist. It is not stored on the task, because the
                // structure ID carries it and the writer takes it from the first three characters
                // of xSTId.
                if (!STTypes.xExists(xName)) { return false; }
                xName = xLst[2];
                WorkFront xWF = new WorkFront();
                if (!WorkFronts.xGetByName(xLst[3], out xWF)) { return false; }
                Structure xST = new Structure();
                // The structure is looked up by name within the first three characters of the
                // workfront ID. The same name under another workfront prefix is not found.
                if (!Structures.GetByName(xWF.xID.Substring(0, 3), xName, out xST)) { return false; }
                xT.xSTId = xST.xId9;
                // A structure sits at a single KM, so from and to KM are both set from it. The RD
                // range comes from the structure's own from and to values.
                xT.xKMtrFrom = xST.xKMtr;
                xT.xKMtrTo = xST.xKMtr;
                xT.xRDFrom = xST.xRD0From;
                xT.xRDTo = xST.xRD0To;
                xT.xWFID9 = xWF.xID;

                Resource xR = new Resource();
                if (!Resources.xGetByName(xLst[4], out xR)) { return false; }
                if (!WFItems.xExists(xWF.xID, xR.xID)) { return false; }
                xT.xItemID = xR.xID;
                xT.xRFIRemark = xLst[5];
                if (!double.TryParse(xLst[6], out mV)) { return false; }
                xT.xQuantity = Math.Abs(mV);
                if (double.TryParse(xLst[7], out mV)) { xT.xL = Math.Abs(mV); }
                if (double.TryParse(xLst[8], out mV)) { xT.xW = Math.Abs(mV); }
                if (double.TryParse(xLst[9], out mV)) { xT.xD = Math.Abs(mV); }
                if (double.TryParse(xLst[10], out mV)) { xT.xNo = Math.Abs(mV); }
                xT.xRemark = xLst[11];
                if (!xReadRFIPhDtlValues(xLst, xLstPhDtl, ref xT)) { return false; }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Checks the active worksheet in place. Most bad cells are coloured red instead of
        /// stopping the check. Only a bad date past a header row 0, or an exception, returns false. The sheet layout
        /// has 13 fixed columns, because Item and Composition take separate columns 5 and 6, so
        /// phase details start at column 13.
        /// </summary>
        public static bool xReadNonLinLineInValid(IWorkbook mWB, string xPhID, List<PhaseDetail> xRowPhDtl, out Task xT)
        {
            xT = new Task(xPhID, GVar.ConnString.UserID);
            try
            {
                // BottomRowIndex is zero-based, so adding one gives the row count. For example,
                // used rows 0..9 give 10 passes.
                int xLastRow = mWB.Worksheets.ActiveWorksheet.GetUsedRange().BottomRowIndex + 1;
                // One Task is reused for every row. Fields a later row does not set keep the
                // earlier row's values, and the out task ends with the last row's data.
                for (int i = 0; i < xLastRow; i++)
                {
                    Row Row = mWB.Worksheets.ActiveWorksheet.Rows[i];
                    string xName = ""; double mV = 0;
                    string xDate = Row[0].Value.ToString();
                    if (!CalenderDays.xDateExists(xDate)) { if (i == 0) continue; return false; }
                    xT.xDateFrom = xDate; xT.xDateTo = xDate;
                    // Red font marks a bad cell, and the loop goes on so that every bad cell in
                    // the sheet is marked in one pass.
                    xName = Row[1].Value.ToString();
                    if (!STTypes.xExists(xName)) { Row[1].Font.Color = Color.Red; }
                    xName = Row[2].Value.ToString();
                    Structure xST = new Structure();
                    // Structures are looked up under gCur.WFID3, not under the workfront in column
                    // 3, which is read only after this lookup.
                    if (Structures.GetByName(gCur.WFID3, xName, out xST))
                    {
                        xT.xSTId = xST.xId9;
                        xT.xKMtrFrom = xST.xKMtr;
                        xT.xKMtrTo = xST.xKMtr;
                        xT.xRDFrom = xST.xRD0From;
                        xT.xRDTo = xST.xRD0To;
                    }
                    else { Row[2].Font.Color = Color.Red; }
                    WorkFront xWF = new WorkFront();
                    if (WorkFronts.xGetByName(Row[3].Value.ToString(), out xWF)) { xT.xWFID9 = xWF.xID; } else { Row[3].Font.Color = Color.Red; }

                    Resource xR = new Resource();
                    if (!Resources.xGetByName(Row[4].Value.ToString(), out xR)) { Row[4].Font.Color = Color.Red; }
                    // When column 4 is a valid item of this workfront, xR is replaced by the
                    // resource named in column 5. The composition check below then runs against
                    // that column-5 resource.
                    if (WFItems.xExists(xWF.xID, xR.xID))
                    {
                        if (Resources.xGetByName(Row[5].Value.ToString(), out xR)) { xT.xItemID = xR.xID; }
                    }
                    else { Row[5].Font.Color = Color.Red; }
                    // A composition passes if the resource has it or if the cell holds the literal
                    // "Direct" or "Default". Only a passing name is stored on the task.
                    if (ResCompositions.xCompExists(xR.xID, Row[6].Value.ToString(), false) || Row[6].Value.ToString() == "Direct" || Row[6].Value.ToString() == "Default") { xT.xCompositionName = Row[6].Value.ToString(); }
                    else { Row[6].Font.Color = Color.Red; }

                    // TryParse sets mV to 0 on failure, so a bad quantity is marked red and stored
                    // as 0.
                    if (!double.TryParse(Row[7].Value.ToString(), out mV)) { Row[7].Font.Color = Color.Red; }
                    xT.xQuantity = Math.Abs(mV);
                    if (double.TryParse(Row[8].Value.ToString(), out mV)) { xT.xL = Math.Abs(mV); }
                    if (double.TryParse(Row[9].Value.ToString(), out mV)) { xT.xW = Math.Abs(mV); }
                    if (double.TryParse(Row[10].Value.ToString(), out mV)) { xT.xD = Math.Abs(mV); }
                    if (double.TryParse(Row[11].Value.ToString(), out mV)) { xT.xNo = Math.Abs(mV); }
                    xT.xRemark = Row[12].Value.ToString();
                    // Phase-detail cells start at column 13 here, one later than in the file
                    // layouts, because item and composition take two columns.
                    if (!xReadPhDtlValuesValidates(Row, xRowPhDtl, ref xT)) { return false; }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Spreadsheet version of xReadRFIPhDtlValues. A bad value only turns its cell red instead
        /// of rejecting the row, so it returns false only on an exception, such as reading a column
        /// that is not there.
        /// </summary>
        private static bool xReadPhDtlValuesValidates(Row xRow, List<PhaseDetail> xLstPhDtl, ref Task xT)
        {
            try
            {
                for (int i = 0; i < xLstPhDtl.Count; i++)
                {
                    PhaseDetail xPhDtl = xLstPhDtl[i];
                    string xValue = xRow[13 + i].Value.ToString();
                    // For a processor column the stored value is the processor ID, not the name
                    // typed in the cell. xGetPhDtlValues turns it back into a name on export.
                    if (xPhDtl.xType == "RPro SS")
                    {
                        Processor xPro = new Processor();
                        if (!Processors.xGetByName(xValue, out xPro)) { xRow[13 + i].Font.Color = Color.Red; }
                        xValue = xPro.xID;
                    }
                    else if (xPhDtl.xType == "Number")
                    {
                        double mV = 0;
                        // Number and Date columns are only checked. The cell text is stored as
                        // written, not the parsed value.
                        if (!double.TryParse(xValue, out mV)) { xRow[13 + i].Font.Color = Color.Red; }
                    }
                    else if (xPhDtl.xType == "Date")
                    {
                        if (!CalenderDays.xDateExists(xValue)) { xRow[13 + i].Font.Color = Color.Red; }
                    }
                    // A detail whose column name is not V1..V9 is checked but not stored.
                    if (xPhDtl.xColName == "V1") { xT.V1 = xValue; }
                    else if (xPhDtl.xColName == "V2") { xT.V2 = xValue; }
                    else if (xPhDtl.xColName == "V3") { xT.V3 = xValue; }
                    else if (xPhDtl.xColName == "V4") { xT.V4 = xValue; }
                    else if (xPhDtl.xColName == "V5") { xT.V5 = xValue; }
                    else if (xPhDtl.xColName == "V6") { xT.V6 = xValue; }
                    else if (xPhDtl.xColName == "V7") { xT.V7 = xValue; }
                    else if (xPhDtl.xColName == "V8") { xT.V8 = xValue; }
                    else if (xPhDtl.xColName == "V9") { xT.V9 = xValue; }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the layout written by WriteRFIFile: date, KM from, KM to, workfront, item, a
        /// second resource name, then the common columns. The count message shows whenever a row
        /// failed, and invalid rows are not returned to the caller.
        /// </summary>
        public static bool xReadRFILin(SqlConnection DBConn, string xPhID, string xFileName)
        {
            try
            {
                List<PhaseDetail> xLstPhDtl = PhaseDetails.xGetList(xPhID);
                List<Task> xLstT = new List<Task>();
                using System.IO.StreamReader mStream = new System.IO.StreamReader(new System.IO.FileStream(xFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read));
                string xHeader = mStream.ReadLine().Trim();

                List<Task> xLstInValid = new List<Task>();
                while (mStream.EndOfStream == false)
                {
                    Task xT = new Task();
                    if (xReadLineRFI(mStream.ReadLine().Trim(), xPhID, xLstPhDtl, out xT))
                    {
                        xLstT.Add(xT);
                    }
                    else
                    {
                        xLstInValid.Add(xT);
                    }
                }
                if (xLstInValid.Count > 0) { MessageBox.Show("Valid Rows : " + xLstT.Count.ToString() + " ; InValid Rows : " + xLstInValid.Count.ToString()); }

                MultiTasks.UL_LinOrNonLin(DBConn, xPhID, "1", xLstT);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private static bool xReadLineRFI(string xLine, string xPhID, List<PhaseDetail> xLstPhDtl, out Task xT)
        {
            xT = new Task(xPhID, GVar.ConnString.UserID);
            try
            {
                List<string> xLst = xLine.Split(',').ToList();
                if (xLst.Count < 12 + xLstPhDtl.Count) { return false; }

                string xName = ""; double mV = 0;
                // The date is copied without the calendar check the other parsers use.
                xT.xDateFrom = xLst[0];
                xT.xDateTo = xLst[0];
                WorkFront xWF = new WorkFront();
                // The workfront in field 3 is resolved first, because checking the KM fields 1 and
                // 2 needs its ID prefix.
                if (!WorkFronts.xGetByName(xLst[3], out xWF)) { return false; }
                xT.xWFID9 = xWF.xID;
                // No parentheses are stripped here, which matches WriteRFIFile writing KM values
                // bare.
                xName = xLst[1];
                if (KMs.xCheckKM(xWF.xID.Substring(0, 3), ref xName, out xT.xRDFrom) == false) { return false; }
                xT.xKMtrFrom = xName;
                xName = xLst[2];
                if (KMs.xCheckKM(xWF.xID.Substring(0, 3), ref xName, out xT.xRDTo) == false) { return false; }
                xT.xKMtrTo = xName;
                Resource xR = new Resource();
                if (!Resources.xGetByName(xLst[4], out xR)) { return false; }
                if (!WFItems.xExists(xWF.xID, xR.xID)) { return false; }
                Resource xItem = new Resource();
                // Field 4 must be an item of the workfront, but the task's item ID comes from the
                // resource in field 5. The writer puts the 9-character item prefix name in field 4
                // and the full item name in field 5.
                if (!Resources.xGetByName(xLst[5], out xItem)) { return false; }
                xT.xItemID = xItem.xID;
                if (!double.TryParse(xLst[6], out mV)) { return false; }
                xT.xQuantity = Math.Abs(mV);
                if (double.TryParse(xLst[7], out mV)) { xT.xL = Math.Abs(mV); }
                if (double.TryParse(xLst[8], out mV)) { xT.xW = Math.Abs(mV); }
                if (double.TryParse(xLst[9], out mV)) { xT.xD = Math.Abs(mV); }
                if (double.TryParse(xLst[10], out mV)) { xT.xNo = Math.Abs(mV); }
                xT.xRemark = xLst[11];
                if (!xReadRFIPhDtlValues(xLst, xLstPhDtl, ref xT)) { return false; }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Strict check for the file readers. The first bad processor name, number or date returns
        /// false and rejects the row. An exception, such as a short field list, also returns false.
        /// </summary>
        private static bool xReadRFIPhDtlValues(List<string> xLst, List<PhaseDetail> xLstPhDtl, ref Task xT)
        {
            try
            {
                for (int i = 0; i < xLstPhDtl.Count; i++)
                {
                    PhaseDetail xPhDtl = xLstPhDtl[i];
                    string xValue = xLst[12 + i];
                    if (xPhDtl.xType == "RPro SS")
                    {
                        Processor xPro = new Processor();
                        // Processor names are stored as IDs, so a file written by the exporters,
                        // which turn IDs back into names, reads back to the same stored value.
                        if (!Processors.xGetByName(xValue, out xPro)) { return false; }
                        xValue = xPro.xID;
                    }
                    else if (xPhDtl.xType == "Number")
                    {
                        double mV = 0;
                        if (!double.TryParse(xValue, out mV)) { return false; }
                    }
                    else if (xPhDtl.xType == "Date")
                    {
                        if (!CalenderDays.xDateExists(xValue)) { return false; }
                    }
                    if (xPhDtl.xColName == "V1") { xT.V1 = xValue; }
                    else if (xPhDtl.xColName == "V2") { xT.V2 = xValue; }
                    else if (xPhDtl.xColName == "V3") { xT.V3 = xValue; }
                    else if (xPhDtl.xColName == "V4") { xT.V4 = xValue; }
                    else if (xPhDtl.xColName == "V5") { xT.V5 = xValue; }
                    else if (xPhDtl.xColName == "V6") { xT.V6 = xValue; }
                    else if (xPhDtl.xColName == "V7") { xT.V7 = xValue; }
                    else if (xPhDtl.xColName == "V8") { xT.V8 = xValue; }
                    else if (xPhDtl.xColName == "V9") { xT.V9 = xValue; }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the workfront-first KM layout that xReadRFILinByWF reads. It returns 0 when there
        /// are no tasks and no file is written, 1 once the file is written, and -1 after showing
        /// the error message.
        /// </summary>
        public static int WriteRFILinFileByWF(SqlConnection DBConn, string xPhID, bool xOpen)
        {
            // The name is the data folder, "291", the phase name and a timestamp to the second.
            // Two exports of the same phase in the same second land on one name, and the delete
            // below clears the older file.
            string xCSVFilePath = GVar.Path.DataFile + "291" + "_" + Phases.xGetNameFromID(xPhID) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            try
            {
                List<PhaseDetail> xLstPhDtl = PhaseDetails.xGetList(xPhID);
                if (System.IO.File.Exists(xCSVFilePath)) { System.IO.File.Delete(xCSVFilePath); }
                System.Text.StringBuilder sbCSV = new System.Text.StringBuilder();
                string sTitle = "Date,Workfront,KMtr From,KMtr To,Item,RFIRemark,Quantity,Length,Width,Depth,No,Remark";
                // Header names come from the phase details in the same order the readers use to
                // read values back.
                for (int i = 0; i < xLstPhDtl.Count; i++) { sTitle += "," + xLstPhDtl[i].xName; }
                sbCSV.AppendLine(sTitle);
                string sLine = "";

                List<Task> xT = MultiTasks.DL_LinOrNonLin(DBConn, xPhID, "1");
                if (xT.Count == 0) return 0;

                for (int i = 0; i < xT.Count; i++)
                {
                    Task xTask = xT[i];
                    string sKMFromBr0 = "("; string sKMFromBr1 = ")";
                    // From-KM is bracketed only when xRDFrom is negative. For example, -0.4 writes
                    // "(km)" and 0 writes it bare.
                    if (xTask.xRDFrom >= 0) { sKMFromBr0 = ""; sKMFromBr1 = ""; }
                    string sKMToBr0 = "("; string sKMToBr1 = ")";
                    // To-KM is bracketed when xRDTo is zero or negative, so an RD of 0 here is
                    // also written in parentheses.
                    if (xTask.xRDTo > 0) { sKMToBr0 = ""; sKMToBr1 = ""; }
                    // Fields are joined with bare commas and no quoting. The readers see the same
                    // columns only when no name or remark holds a comma. Only the first nine
                    // characters of the item ID are looked up as the item name, and an ID shorter
                    // than nine characters throws and returns -1.
                    sLine = xTask.xDateFrom + "," + WorkFronts.xGetNameFromID(xTask.xWFID9) + "," + sKMFromBr0 + xTask.xKMtrFrom + sKMFromBr1 + "," + sKMToBr0 + xTask.xKMtrTo + sKMToBr1 + "," + Resources.xGetNameFromID(xTask.xItemID.Substring(0, 9)) + "," + xTask.xRFIRemark + "," + xTask.xQuantity.ToString() + "," + xTask.xL.ToString() + "," + xTask.xW.ToString() + "," + xTask.xD.ToString() + "," + xTask.xNo.ToString() + "," + xTask.xRemark;
                    for (int j = 0; j < xLstPhDtl.Count; j++) { sLine += "," + xGetPhDtlValues(xLstPhDtl[j], xTask); }
                    sbCSV.AppendLine(sLine);
                }
                System.IO.StreamWriter mOutput = new System.IO.StreamWriter(xCSVFilePath);
                mOutput.Write(sbCSV);
                mOutput.Close();
                // UseShellExecute opens the file in whatever application the system associates
                // with .csv.
                if (xOpen) { Process.Start(new ProcessStartInfo(xCSVFilePath) { UseShellExecute = true }); }
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// Writes the layout read by xReadRFILin. The item's 9-character prefix name goes in the
        /// Item column and the full item ID's name in RFIDescription. KM values are written bare.
        /// The file name carries "_Lin_".
        /// </summary>
        public static int WriteRFIFile(SqlConnection DBConn, string xPhID, bool xOpen)
        {
            string xCSVFilePath = GVar.Path.DataFile + "291" + "_" + Phases.xGetNameFromID(xPhID) + "_Lin_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            try
            {
                List<PhaseDetail> xLstPhDtl = PhaseDetails.xGetList(xPhID);
                if (System.IO.File.Exists(xCSVFilePath)) { System.IO.File.Delete(xCSVFilePath); }
                System.Text.StringBuilder sbCSV = new System.Text.StringBuilder();
                string sTitle = "Date,KMtr From,KMtr To,Workfront,Item,RFIDescription,Quantity,Length,Width,Depth,No,Remark";
                for (int i = 0; i < xLstPhDtl.Count; i++) { sTitle += "," + xLstPhDtl[i].xName; }
                sbCSV.AppendLine(sTitle);
                string sLine = "";

                List<Task> xT = MultiTasks.DL_LinOrNonLin(DBConn, xPhID, "1");
                if (xT.Count == 0) return 0;

                for (int i = 0; i < xT.Count; i++)
                {
                    Task xTask = xT[i];
                    // The RFIDescription column holds the full item name, not xRFIRemark. This is
                    // the column xReadRFILin resolves back into xItemID.
                    sLine = xTask.xDateFrom + "," + xTask.xKMtrFrom + "," + xTask.xKMtrTo + "," + WorkFronts.xGetNameFromID(xTask.xWFID9) + "," + Resources.xGetNameFromID(xTask.xItemID.Substring(0, 9)) + "," + Resources.xGetNameFromID(xTask.xItemID) + "," + xTask.xQuantity.ToString() + "," + xTask.xL.ToString() + "," + xTask.xW.ToString() + "," + xTask.xD.ToString() + "," + xTask.xNo.ToString() + "," + xTask.xRemark;
                    for (int j = 0; j < xLstPhDtl.Count; j++) { sLine += "," + xGetPhDtlValues(xLstPhDtl[j], xTask); }
                    sbCSV.AppendLine(sLine);
                }
                System.IO.StreamWriter mOutput = new System.IO.StreamWriter(xCSVFilePath);
                mOutput.Write(sbCSV);
                mOutput.Close();
                if (xOpen) { Process.Start(new ProcessStartInfo(xCSVFilePath) { UseShellExecute = true }); }
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// Writes the structure layout read by xReadRFINonLinFile. It has no empty check, so with
        /// no tasks it writes a header-only file and still returns 1.
        /// </summary>
        public static int WriteRFINonLinFile(SqlConnection DBConn, string xPhID, bool xOpen)
        {
            string xCSVFilePath = GVar.Path.DataFile + "291" + "_" + Phases.xGetNameFromID(xPhID) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            try
            {
                List<PhaseDetail> xLstPhDtl = PhaseDetails.xGetList(xPhID);
                if (System.IO.File.Exists(xCSVFilePath)) { System.IO.File.Delete(xCSVFilePath); }
                System.Text.StringBuilder sbCSV = new System.Text.StringBuilder();
                string sTitle = "Date,structure Type,Structure Location,Workfront,Item,RFIRemark,Quantity,Length,Width,Depth,No,Remark";
                for (int i = 0; i < xLstPhDtl.Count; i++) { sTitle += "," + xLstPhDtl[i].xName; }
                sbCSV.AppendLine(sTitle);
                string sLine = "";

                List<Task> xT = MultiTasks.DL_LinOrNonLin(DBConn, xPhID, "2");
                for (int i = 0; i < xT.Count; i++)
                {
                    Task xTask = xT[i];
                    // The structure type name comes from the first three characters of the
                    // structure ID, and the structure name from the full ID.
                    sLine = xTask.xDateFrom + "," + STTypes.xGetNameFromID(xTask.xSTId.Substring(0, 3)) + "," + Structures.GetNameByID(xTask.xSTId) + "," + WorkFronts.xGetNameFromID(xTask.xWFID9) + "," + Resources.xGetNameFromID(xTask.xItemID.Substring(0, 9)) + "," + xTask.xRFIRemark + "," + xTask.xQuantity.ToString() + "," + xTask.xL.ToString() + "," + xTask.xW.ToString() + "," + xTask.xD.ToString() + "," + xTask.xNo.ToString() + "," + xTask.xRemark;
                    for (int j = 0; j < xLstPhDtl.Count; j++) { sLine += "," + xGetPhDtlValues(xLstPhDtl[j], xTask); }
                    sbCSV.AppendLine(sLine);
                }
                System.IO.StreamWriter mOutput = new System.IO.StreamWriter(xCSVFilePath);
                mOutput.Write(sbCSV);
                mOutput.Close();
                if (xOpen) { Process.Start(new ProcessStartInfo(xCSVFilePath) { UseShellExecute = true }); }
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// Returns the stored text of the V column named by the phase detail. Processor IDs are
        /// turned back into names. An unknown column name, or any exception, gives "-".
        /// </summary>
        private static string xGetPhDtlValues(PhaseDetail xPhDtl, Task xT)
        {
            try
            {
                string sValue = "-";
                if (xPhDtl.xColName == "V1") { sValue = xT.V1; }
                else if (xPhDtl.xColName == "V2") { sValue = xT.V2; }
                else if (xPhDtl.xColName == "V3") { sValue = xT.V3; }
                else if (xPhDtl.xColName == "V4") { sValue = xT.V4; }
                else if (xPhDtl.xColName == "V5") { sValue = xT.V5; }
                else if (xPhDtl.xColName == "V6") { sValue = xT.V6; }
                else if (xPhDtl.xColName == "V7") { sValue = xT.V7; }
                else if (xPhDtl.xColName == "V8") { sValue = xT.V8; }
                else if (xPhDtl.xColName == "V9") { sValue = xT.V9; }
                if (xPhDtl.xType == "RPro SS")
                {
                    // Turns the stored processor ID back into the name that xReadRFIPhDtlValues
                    // expects on import.
                    return sValue = Processors.xGetNameFromID(sValue);
                }
                else
                {
                    return sValue;
                }
            }
            catch
            {
                return "-";
            }
        }
    }
}
