/*
 * Imports and exports task rows and monthly work-complete ranges as CSV files, plus one
 * spreadsheet export. Each task reader skips the header and hands every line to a per-row parser.
 * The parser resolves names (workfronts, resources, structures, processors) to ids through
 * DaldaDex lookups and fills a Task. The reader then uploads only the rows that parsed, tagged
 * with a kind code ("1", "2" or "9"). Columns after the fixed ones hold phase-detail values,
 * ordered by PhaseDetails.xGetList for the phase, which xReadPhDtlValues and xGetPhDtlValues map
 * to and from the task's V1 to V9 fields. Writers build the whole file in a StringBuilder with a
 * header that mirrors the reader's columns, so an exported file can be edited and read back.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    partial class ReadWrite
    {
        /// <summary>
        /// Imports a linear DPR CSV for one phase. It returns true once the valid rows have been
        /// passed on for upload, even when some rows were rejected. It returns false only when an
        /// exception escapes, after showing its message. Each row has 13 fixed columns followed by
        /// one column per phase detail, the same layout WriteDPRLinFileCH produces.
        /// </summary>
        public static bool xReadDPRLinCH(SqlConnection DBConn, string xPhID, string xFileName, bool xShowMsg)
        {
            try
            {
                // Loaded once per file and shared with every row, so each line is checked against
                // the same phase-detail column list.
                List<CQBClasses.PhaseDetail> xLstPhDtl = DaldaDex.PhaseDetails.xGetList(xPhID);
                List<CQBClasses.Task> xLstValid = new List<CQBClasses.Task>();
                using StreamReader objReader = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));
                // The first line is read and discarded as the header. On an empty file ReadLine
                // returns null, Trim throws, and the catch shows the message and returns false.
                string xLine = objReader.ReadLine().Trim(); // Skip Header Line
                List<CQBClasses.Task> xLstInValid = new List<CQBClasses.Task>();
                string xInValidRowNos = "";
                // Starts at 1 for the header, so the first data line is row 2, matching the row
                // numbers seen when the file is opened in a spreadsheet.
                int xRowNo = 1;
                while (!objReader.EndOfStream)
                {
                    xRowNo += 1;
                    CQBClasses.Task 
                        xT = new CQBClasses.Task();
                    xLine = objReader.ReadLine().Trim();
                    // The parser always assigns xT, even when it fails, so rejected rows are kept
                    // as partly filled tasks; only their count and row numbers are used.
                    if (xReadLineDPRCH(xLine, xPhID, xLstPhDtl, out xT))
                    {
                        xLstValid.Add(xT);
                    }
                    else
                    {
                        xLstInValid.Add(xT);
                        // Builds a comma-led list such as ",3,7" for rows 3 and 7; the leading
                        // comma is dropped with Substring(1) when shown.
                        xInValidRowNos += "," + xRowNo.ToString();
                    }
                }
                // Messages appear only when asked for and only if something was rejected; a fully
                // valid file imports silently.
                if (xShowMsg && xLstInValid.Count > 0)
                {
                    MessageBox.Show("Valid Rows : " + xLstValid.Count.ToString() + " ; InValid Rows : " + xLstInValid.Count.ToString());
                    MessageBox.Show("InValid Row Nos : " + xInValidRowNos.Substring(1));
                }
                // Valid rows are uploaded even if some were rejected, and an empty valid list is
                // still passed on. Kind code "1" is the same one WriteDPRLinFileCH uses to read
                // these tasks back.
                DaldaDex.MultiTasks.UL_LinOrNonLin(DBConn, xPhID, "1", xLstValid);
                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Parses one linear row into a Task. Each check returns false at the first failing column,
        /// and any exception is also turned into false, so the caller only ever sees valid or
        /// invalid.
        /// </summary>
        private static bool xReadLineDPRCH(string xLine, string xPhID, List<CQBClasses.PhaseDetail> xLstPhDtl, out CQBClasses.Task xT)
        {
            // Created before the try so the out parameter is set on every path, including the
            // early returns and the catch.
            xT = new CQBClasses.Task(xPhID, CQBClasses.GVar.ConnString.UserID);
            try
            {
                // Plain comma split with no quote handling, so a field that contains a comma
                // shifts every later column and usually makes the row fail a lookup.
                List<string> xLst = xLine.Split(',').ToList<string>();
                // With three phase details a row needs at least 16 fields; extra trailing fields
                // are ignored.
                if (xLst.Count < 13 + xLstPhDtl.Count)
                {
                    return false;
                }
                double xValue = 0;
                // The date must be a known calendar day; one date fills both the start and the end
                // of the task.
                string xDate = xLst[0]; if (!DaldaDex.CalenderDays.xDateExists(xDate)) { return false; }
                xT.xDateFrom = xDate;
                xT.xDateTo = xDate;
                DrareRel.WorkFront xWF = new DrareRel.WorkFront(); 

                if (!DaldaDex.WorkFronts.xGetByName(xLst[3], out xWF)) { return false; }
                xT.xWFID9 = xWF.xID;
                // Brackets are stripped before the check. The writer puts brackets around a KM
                // whose RD is not positive, so this undoes that formatting on re-import.
                string xKM = xLst[1].Replace("(", "").Replace(")", "");
                // The first three characters of the workfront id select the KM table to check
                // against. xCheckKM may rewrite xKM through ref, and the rewritten text is what
                // gets stored, with the matching RD written straight into the task.
                if (!DaldaDex.KMs.xCheckKM(xWF.xID.Substring(0,3), ref xKM, out xT.xRDFrom)) { return false; }
                xT.xKMtrFrom = xKM;
                xKM = xLst[2].Replace("(", "").Replace(")", "");
                if (!DaldaDex.KMs.xCheckKM(xWF.xID.Substring(0, 3), ref xKM, out xT.xRDTo)) { return false; }
                xT.xKMtrTo = xKM;
                // Column 4 (Item) is only used to check that the item belongs to the workfront;
                // its id is not stored. Column 5 (Activity) is looked up on its own and becomes
                // xItemID.
                CQBClasses.Resource xItem = new CQBClasses.Resource(); if (!DaldaDex.Resources.xGetByName(xLst[4], out xItem)) { return false; }
                if (!DaldaDex.WFItems.xExists(xWF.xID, xItem.xID)) { return false; }
                if (!DaldaDex.Resources.xGetByName(xLst[5], out xItem)) { return false; }
                xT.xItemID = xItem.xID;
                // The composition must exist for the activity, or be one of the literal words
                // Direct or Default, which are accepted without a lookup.
                if (DaldaDex.ResCompositions.xCompExists(xItem.xID, xLst[6], false) ||
                    xLst[6] == "Direct" || xLst[6]=="Default")
                {
                    xT.xCompositionName = xLst[6];
                }
                else
                {
                    return false;
                }
                // Quantity is required and stored as its absolute value, so -12.5 becomes 12.5.
                if (!double.TryParse(xLst[7], out xValue)) { return false; }
                xT.xQuantity = Math.Abs(xValue);
                // Length, width, depth and number are optional. Text that does not parse leaves
                // the task's own default in place rather than rejecting the row.
                if (double.TryParse(xLst[8], out xValue)) { xT.xL = Math.Abs(xValue); }
                if (double.TryParse(xLst[9], out xValue)) { xT.xW = Math.Abs(xValue); }
                if (double.TryParse(xLst[10], out xValue)) { xT.xD = Math.Abs(xValue); }
                if (double.TryParse(xLst[11], out xValue)) { xT.xNo = Math.Abs(xValue); }
                xT.xRemark = xLst[12];
                // Phase-detail columns are validated last; a bad value there rejects the whole
                // row.
                if (!xReadPhDtlValues(xLst, xLstPhDtl, ref xT)) { return false; }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Reads the phase-detail columns, which start at index 13, into the task's V fields.
        /// Detail i uses column 13 + i, so the list order from PhaseDetails.xGetList must match the
        /// file's column order. Returns false on the first invalid value or any exception.
        /// </summary>
        private static bool xReadPhDtlValues(List<string> xLst,List<CQBClasses.PhaseDetail> xLstPhDtl, ref CQBClasses.Task xT)
        {
            try
            {
                for (int i = 0; i < xLstPhDtl.Count; i++)
                {
                    CQBClasses.PhaseDetail xPD = xLstPhDtl[i];
                    string xVal = xLst[13 + i];
                    // Processor values are given by name in the file and stored as the processor
                    // id; xGetPhDtlValues turns the id back into a name on export.
                    if (xPD.xType == "RPro SS")
                    {
                        CQBClasses.Processor xPro = new CQBClasses.Processor();
                        if (!DaldaDex.Processors.xGetByName(xVal, out xPro)) { return false; }
                        xVal = xPro.xID;
                    }
                    else if (xPD.xType == "Number")
                    {
                        double xValue = 0;
                        // A number only has to parse; the original text, not the parsed value, is
                        // what gets stored.
                        if (!double.TryParse(xVal, out xValue)) { return false; }

                    }
                    else if (xPD.xType == "Date")
                    {
                        if (!DaldaDex.CalenderDays.xDateExists(xVal)) { return false; }
                    }
                    // A detail whose column name is not V1 to V9 is still validated, but its value
                    // is not stored anywhere.
                    if (xPD.xColName == "V1") { xT.V1 = xVal; }
                    else if (xPD.xColName == "V2") { xT.V2 = xVal; }
                    else if (xPD.xColName == "V3") {xT.V3 = xVal; }
                    else if (xPD.xColName == "V4") { xT.V4 = xVal; }
                    else if (xPD.xColName == "V5") { xT.V5 = xVal; }
                    else if (xPD.xColName == "V6") { xT.V6 = xVal; }
                    else if (xPD.xColName == "V7") { xT.V7 = xVal; }
                    else if (xPD.xColName == "V8") { xT.V8 = xVal; }
                    else if (xPD.xColName == "V9") {xT.V9 = xVal; }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Exports the phase's linear tasks (kind code "1") to a timestamped CSV in the data
        /// folder. Returns 1 when a file was written, 0 when there are no tasks and no file is
        /// written, and -1 after showing the error message.
        /// </summary>
        public static int WriteDPRLinFileCH(SqlConnection DBConn, string xPhID, bool xOpen)
        {
            // The name carries the local time down to the second, so two exports of the same phase
            // within one second produce the same name; the delete below lets the later one replace
            // the earlier.
            string xFileName = CQBClasses.GVar.Path.DataFile + "291_" +
                DaldaDex.Phases.xGetNameFromID(xPhID)
                + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            try
            {
                List<CQBClasses.PhaseDetail> xLstPhDtl = DaldaDex.PhaseDetails.xGetList(xPhID);
                if (File.Exists(xFileName)) { File.Delete(xFileName); }
                StringBuilder sb = new StringBuilder();
                // Header columns match the reader: 13 fixed names followed by each phase-detail
                // name in list order.
                string xLine = "Date,KMtr From,KMtr To,Workfront,Item,Activity,Composition,Quantity," +
                    "Length,Width,Depth,No,Remark";
                for (int i = 0; i < xLstPhDtl.Count; i++)
                {
                    xLine += "," + xLstPhDtl[i].xName;
                }
                sb.AppendLine(xLine);
                List<CQBClasses.Task> xL = DaldaDex.MultiTasks.DL_LinOrNonLin(DBConn, xPhID, "1");
                // Checked after the header is built but before any file is created, so no
                // header-only file is left behind.
                if (xL.Count == 0)
                {
                    return 0;
                }
                for (int i = 0; i < xL.Count; i++)
                {
                    CQBClasses.Task xT = xL[i];
                    string xs1 = "(";
                    string xs2 = ")";
                    // A KM is wrapped in brackets when its RD is zero or negative: with RD 0, KM
                    // text X is written as (X). The reader strips the brackets again.
                    if (xT.xRDFrom > 0) { xs1 = ""; xs2 = ""; }
                    string xs3 = "(";
                    string xs4 = ")";
                    if (xT.xRDTo > 0) { xs3 = ""; xs4 = ""; }
                    // The Item column is the name for the first nine characters of the activity
                    // id, and the Activity column is the name for the full id. An xItemID shorter
                    // than nine characters makes Substring throw, and the export ends in the
                    // catch.
                    xLine = xT.xDateFrom + "," + xs1 + xT.xKMtrFrom + xs2 + "," + xs3 + xT.xKMtrTo + xs4 + "," +
                        DaldaDex.WorkFronts.xGetNameFromID(xT.xWFID9) + "," +
                        DaldaDex.Resources.xGetNameFromID(xT.xItemID.Substring(0,9)) + "," +
                        DaldaDex.Resources.xGetNameFromID(xT.xItemID) + "," +
                        xT.xCompositionName + "," +
                        xT.xQuantity.ToString() + "," + xT.xL.ToString() + "," + xT.xW.ToString() + "," +
                        xT.xD.ToString() + "," + xT.xNo.ToString() + "," + xT.xRemark;
                    // One value per phase detail, in the same order as the header.
                    for (int j = 0; j < xLstPhDtl.Count; j++)
                    {
                        xLine += "," + xGetPhDtlValues(xLstPhDtl[j], xT);
                    }
                    sb.AppendLine(xLine);
                }
                 
                // The whole text is built in memory and written in one go; Close flushes it to
                // disk before the file is opened.
                StreamWriter sWriter = new StreamWriter(xFileName);
                sWriter.Write(sb);
                sWriter.Close();
                if (xOpen)
                {
                    // UseShellExecute lets the operating system open the CSV in the application
                    // associated with the extension.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
                return 1;
            }
            catch(Exception Ex) 
            { 
                MessageBox.Show(Ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// Returns the stored text for one phase detail, or "-" when its column name is not V1 to
        /// V9 or a lookup throws. Processor ids are converted back to names so the value
        /// round-trips through xReadPhDtlValues.
        /// </summary>
        private static string xGetPhDtlValues(CQBClasses.PhaseDetail xPhDtl, CQBClasses.Task xT)
        {
            try
            {
                string xVal = "-";
                if (xPhDtl.xColName == "V1") { xVal = xT.V1; }
                else if (xPhDtl.xColName == "V2") { xVal = xT.V2; }
                else if (xPhDtl.xColName == "V3") { xVal = xT.V3; }
                else if (xPhDtl.xColName == "V4") { xVal = xT.V4; }
                else if (xPhDtl.xColName == "V5") { xVal = xT.V5; }
                else if (xPhDtl.xColName == "V6") { xVal = xT.V6; }
                else if (xPhDtl.xColName == "V7") { xVal = xT.V7; }
                else if (xPhDtl.xColName == "V8") { xVal = xT.V8; }
                else if (xPhDtl.xColName == "V9") { xVal = xT.V9; }
                if (xPhDtl.xType == "RPro SS")
                {
                    return xVal = DaldaDex.Processors.xGetNameFromID(xVal); 
                }
                else
                {
                    return xVal;
                }
            }
            catch
            {
                return "-";
            }
        }


        /// <summary>
        /// Imports a structure-based DPR CSV and uploads the valid rows with kind code "2". Unlike
        /// the linear reader it reports no row numbers, and on an exception it returns false
        /// without a message.
        /// </summary>
        public static bool xReadDPRNonLinFile(SqlConnection DBConn, string xPhID, string xFileName, bool xShowMsg)
        {
            try
            {
                List<CQBClasses.Task> xLstValid = new List<CQBClasses.Task>();
                List<CQBClasses.PhaseDetail> xLstPhDtl = DaldaDex.PhaseDetails.xGetList(xPhID);
                using StreamReader objReader = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));
                string xLine = objReader.ReadLine().Trim(); // Skip Header Line
                List<CQBClasses.Task> xLstInValid = new List<CQBClasses.Task>();
                while (!objReader.EndOfStream)
                {
                    CQBClasses.Task xT = new CQBClasses.Task();
                    xLine = objReader.ReadLine().Trim();
                    // Rejected rows are only counted for the message below.
                    if (xReadNonLinLine(xLine, xPhID, xLstPhDtl, out xT))
                    {
                        xLstValid.Add(xT);
                    }
                    else
                    {
                        xLstInValid.Add(xT);
                    }
                }
                if (xShowMsg && xLstInValid.Count > 0)
                {
                    MessageBox.Show("Valid Rows : " + xLstValid.Count.ToString() + " ; InValid Rows : " + xLstInValid.Count.ToString());
                }
                DaldaDex.MultiTasks.UL_LinOrNonLin(DBConn, xPhID, "2", xLstValid);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            
        }
        /// <summary>
        /// Parses one structure-based row. A structure type name and a structure location name
        /// replace the two KM columns of the linear layout; the rest, including the 13-column
        /// offset for phase details, is shared.
        /// </summary>
        private static bool xReadNonLinLine(string xLine, string xPhID, List<CQBClasses.PhaseDetail> xLstPhDtl, out CQBClasses.Task xT)
        {
            xT = new CQBClasses.Task(xPhID, CQBClasses.GVar.ConnString.UserID);
            try
            {
                List<string> xLst = xLine.Split(',').ToList<string>();
                if (xLst.Count < 13 + xLstPhDtl.Count)
                {
                    return false;
                }
                string xStr = "";
                double xValue = 0;
                string xDate = xLst[0]; if (!DaldaDex.CalenderDays.xDateExists(xDate)) { return false; }
                xT.xDateFrom = xDate;
                xT.xDateTo = xDate;
                // The type name must exist, but only the location name in column 2 is used to find
                // the structure.
                xStr = xLst[1]; if (!DaldaDex.STTypes.xExists(xStr)) { return false; }
                xStr = xLst[2];
                DrareRel.WorkFront xWF = new DrareRel.WorkFront();
                if (!DaldaDex.WorkFronts.xGetByName(xLst[3], out xWF)) { return false; }
                DrareRel.Structure xST = new DrareRel.Structure();
                // The structure is looked up by the location name together with the first three
                // characters of the workfront id.
                if (!DaldaDex.Structures.GetByName(xWF.xID.Substring(0, 3), xStr, out xST)) { return false; }
                xT.xSTId = xST.xId9;
                // KM and RD values come from the structure record, not from the file. Both task
                // KMs are the structure's single KM, while the RDs keep its own from and to
                // values.
                xT.xKMtrFrom = xST.xKMtr;
                xT.xKMtrTo = xST.xKMtr;
                xT.xRDFrom = xST.xRD0From;
                xT.xRDTo = xST.xRD0To;
                xT.xWFID9 = xWF.xID;
                CQBClasses.Resource xItem = new CQBClasses.Resource(); if (!DaldaDex.Resources.xGetByName(xLst[4], out xItem)) { return false; }
                if (!DaldaDex.WFItems.xExists(xWF.xID, xItem.xID)) { return false; }
                if (!DaldaDex.Resources.xGetByName(xLst[5], out xItem)) { return false; }
                xT.xItemID = xItem.xID;
                if (DaldaDex.ResCompositions.xCompExists(xItem.xID, xLst[6], false) ||
                    xLst[6] == "Direct" || xLst[6] == "Default")
                {
                    xT.xCompositionName = xLst[6];
                }
                else
                {
                    return false;
                }
                if (!double.TryParse(xLst[7], out xValue)) { return false; }
                xT.xQuantity = Math.Abs(xValue);
                if (double.TryParse(xLst[8], out xValue)) { xT.xL = Math.Abs(xValue); }
                if (double.TryParse(xLst[9], out xValue)) { xT.xW = Math.Abs(xValue); }
                if (double.TryParse(xLst[10], out xValue)) { xT.xD = Math.Abs(xValue); }
                if (double.TryParse(xLst[11], out xValue)) { xT.xNo = Math.Abs(xValue); }
                xT.xRemark = xLst[12];
                if (!xReadPhDtlValues(xLst, xLstPhDtl, ref xT)) { return false; }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Exports structure-based tasks (kind code "2"). Unlike the linear writer it does not stop
        /// on an empty list: with no tasks it still writes a header-only file and returns 1.
        /// </summary>
        public static int WriteDPRNonLinFile(SqlConnection DBConn, string xPhID, bool xOpen)
        {
            // Uses the same "291_" prefix and timestamp format as the linear export. A linear and
            // a structure export of the same phase in the same second therefore share a name, and
            // the later one replaces the earlier.
            string xFileName = CQBClasses.GVar.Path.DataFile + 
                "291_" +
                DaldaDex.Phases.xGetNameFromID(xPhID)
                + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            try
            {
                List<CQBClasses.PhaseDetail> xLstPhDtl = DaldaDex.PhaseDetails.xGetList(xPhID);
                if (File.Exists(xFileName)) { File.Delete(xFileName); }
                StringBuilder sb = new StringBuilder();
                string xLine = "Date,structure Type,Structure Location,Workfront,Item,Activity,Composition,Quantity," +
                    "Length,Width,Depth,No,Remark";
                for (int i = 0; i < xLstPhDtl.Count; i++)
                {
                    xLine += "," + xLstPhDtl[i].xName;
                }
                sb.AppendLine(xLine);
                List<CQBClasses.Task> xL = DaldaDex.MultiTasks.DL_LinOrNonLin(DBConn, xPhID, "2");
                for (int i = 0; i < xL.Count; i++)
                {
                    CQBClasses.Task xT = xL[i];
                    // The structure type column is the name for the first three characters of
                    // xSTId, and the location column is the structure's own name. These are the
                    // two values xReadNonLinLine looks up on import.
                    xLine = xT.xDateFrom + "," +
                        DaldaDex.STTypes.xGetNameFromID(xT.xSTId.Substring(0, 3)) + "," +
                        DaldaDex.Structures.GetNameByID(xT.xSTId) + "," +
                        DaldaDex.WorkFronts.xGetNameFromID(xT.xWFID9) + "," +
                        DaldaDex.Resources.xGetNameFromID(xT.xItemID.Substring(0, 9)) + "," +
                        DaldaDex.Resources.xGetNameFromID(xT.xItemID) + "," +
                        xT.xCompositionName + "," +
                        xT.xQuantity.ToString() + "," + xT.xL.ToString() + "," + xT.xW.ToString() + "," +
                        xT.xD.ToString() + "," + xT.xNo.ToString() + "," + xT.xRemark;
                    for (int j = 0; j < xLstPhDtl.Count; j++)
                    {
                        xLine += "," + xGetPhDtlValues(xLstPhDtl[j], xT);
                    }
                    sb.AppendLine(xLine);
                }

                StreamWriter sWriter = new StreamWriter(xFileName);
                sWriter.Write(sb);
                sWriter.Close();
                if (xOpen)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
                return 1;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return -1;
            }
        }


        /// <summary>
        /// Imports a short-form CSV (date, workfront, item, quantity, remark, then phase details)
        /// and uploads the valid rows with kind code "9". Rejected rows are collected but not
        /// reported. False means an exception was thrown, which includes an empty file.
        /// </summary>
        public static bool xReadDPRIDCFile(SqlConnection DBConn, string xPhID, string xFileName)
        {
            try
            {
                StringBuilder sbLog = new StringBuilder();
                List<CQBClasses.PhaseDetail> xLstPhDtl = DaldaDex.PhaseDetails.xGetList(xPhID);
                List<CQBClasses.Task> xLstValid = new List<CQBClasses.Task>();

                using StreamReader objReader = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));
                string xLine = objReader.ReadLine().Trim(); // Skip Header Line
                List<CQBClasses.Task> xLstInValid = new List<CQBClasses.Task>();
                while (!objReader.EndOfStream)
                {
                    CQBClasses.Task xT = new CQBClasses.Task();
                    xLine = objReader.ReadLine().Trim();
                    if (xReadDPRIDCLine(xLine, xPhID, xLstPhDtl, out xT))
                    {
                        xLstValid.Add(xT);
                    }
                    else
                    {
                        xLstInValid.Add(xT);
                    }
                }
                DaldaDex.MultiTasks.UL_LinOrNonLin(DBConn, xPhID, "9", xLstValid);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Parses one short-form row with no KM, composition or dimension columns. The single item
        /// column is both checked against the workfront and stored as xItemID.
        /// </summary>
        private static bool xReadDPRIDCLine(string xLine, string xPhID, List<CQBClasses.PhaseDetail> xLstPhDtl, out CQBClasses.Task xT)
        {
            xT = new CQBClasses.Task(xPhID, CQBClasses.GVar.ConnString.UserID);
            try
            {
                List<string> xLst = xLine.Split(',').ToList<string>();
                // Five fixed columns plus one per phase detail, so with two details a row needs
                // seven fields. This also guarantees that the padded list passed below has at
                // least 13 + count entries.
                if (xLst.Count < 5 + xLstPhDtl.Count)
                {
                    return false;
                }
                double xValue = 0;
                string xDate = xLst[0]; if (!DaldaDex.CalenderDays.xDateExists(xDate)) { return false; }
                xT.xDateFrom = xDate;
                xT.xDateTo = xDate;
                DrareRel.WorkFront xWF = new DrareRel.WorkFront();

                if (!DaldaDex.WorkFronts.xGetByName(xLst[1], out xWF)) { return false; }
                xT.xWFID9 = xWF.xID;
                CQBClasses.Resource xItem = new CQBClasses.Resource(); if (!DaldaDex.Resources.xGetByName(xLst[2], out xItem)) { return false; }
                if (!DaldaDex.WFItems.xExists(xWF.xID, xItem.xID)) { return false; }
                xT.xItemID = xItem.xID;
                if (!double.TryParse(xLst[3], out xValue)) { return false; }
                xT.xQuantity = Math.Abs(xValue);
                xT.xRemark = xLst[4];
                // Phase-detail values start at column 5 here; pad so they line up with column 13.
                if (!xReadPhDtlValues(Enumerable.Repeat("", 13 - 5).Concat(xLst).ToList(), xLstPhDtl, ref xT)) { return false; }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Exports one month's work-complete records whose item id starts with "1" to a CSV of
        /// item, workfront and KM range. Returns 1 when written, 0 when none match and no file is
        /// written, and -1 after showing the error.
        /// </summary>
        public static int xWCLinWrite(string xMonth, bool xOpen)
        {
            string xFileName = CQBClasses.GVar.Path.DataFile + "293_" +
                xMonth + "_WorkComplete-Road-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            try
            {
                List<CQBClasses.WorkComplete> xLstData = DaldaDex.WorkCompletes.xGetList();
                if (File.Exists(xFileName)) { File.Delete(xFileName); }
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Item,Workfront,KMtr From,KMtr To,Remark");
                // Sorted by the string id. Ids created by SaveSB_Li are six-digit numbers counting
                // up from 100002, so text order equals numeric order for them.
                List<CQBClasses.WorkComplete> xL = xLstData.FindAll(p => p.xItemID.Substring(0, 1) == "1" && p.xMonth == xMonth).OrderBy(p => p.xID).ToList();
                if (xL.Count == 0)
                {
                    return 0;
                }
                for (int i = 0; i < xL.Count; i++)
                {
                    string xKM1 = xL[i].xKMtrFrom;
                    string xKM2 = xL[i].xKMtrTo;
                    // A KM whose text starts with -0 is written in brackets: such a value X
                    // becomes (X).
                    if (xKM1.StartsWith("-0")) { xKM1 = "(" + xKM1 + ")"; }
                    if (xKM2.StartsWith("-0")) {  xKM2 = "(" + xKM2 + ")"; }
                    sb.AppendLine(
                        DaldaDex.Resources.xGetNameFromID(xL[i].xItemID) + "," +
                        DaldaDex.WorkFronts.xGetNameFromID(xL[i].xWFID9) + "," +
                        xKM1 + "," +
                        xKM2 + "," +
                        xL[i].xRemark);
                }

                StreamWriter sWriter = new StreamWriter(xFileName);
                sWriter.Write(sb);
                sWriter.Close();
                if (xOpen)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
                return 1;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// Reads a work-complete CSV for one month and saves it through SaveSB_Li, then reloads all
        /// work completes from the database. Returns false only when reading the file throws, which
        /// includes an empty file.
        /// </summary>
        public static bool xWCLinReadCsvFile(SqlConnection DBConn, string xFileName, string xMonth, bool xShowMsg = true)
        {
            StringBuilder sbLog = new StringBuilder();
            try
            { 
                using StreamReader objReader = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));
                string xLine = objReader.ReadLine().Trim(); // Skip Header Line
                while (!objReader.EndOfStream)
                {
                    xLine = objReader.ReadLine().Trim();
                    // Lines are collected with AppendLine, which ends each one with
                    // Environment.NewLine. SaveSB_Li splits on '\n' only, so on Windows each piece
                    // keeps a trailing '\r'; the Trim on each field removes it. The final empty
                    // piece has too few fields and is skipped.
                    sbLog.AppendLine(xLine);
                }
                // Runs before DownLoadAll so the reload sees the rows this call uploads.
                SaveSB_Li(DBConn, sbLog, xMonth);
                DaldaDex.WorkCompletes.DownLoadAll(DBConn);
                return true;
            }
            catch (Exception)
            {
                return false;
            } 
        }
        /// <summary>
        /// Validates every line, then uploads per item. A failing line asks the user whether to go
        /// on: Yes skips that line, and No returns false. Nothing has been uploaded at that point,
        /// because uploads only happen after the loop.
        /// </summary>
        private static bool SaveSB_Li(SqlConnection DBConn, StringBuilder xSB, string xMonth)
        { 
            try
            {
                int i = 0;
                List<string> xLst = xSB.ToString().Split('\n').ToList<string>();
                List<CQBClasses.WorkComplete> xLstWC = new List<CQBClasses.WorkComplete>();
                // Incremented before each record is built, so the first line with at least four
                // fields gets id 100002, the next 100003, and so on. Lines skipped later still use
                // up an id.
                int xId = 100001;

                string xWFID9 = "";
                string xKM1 = "";
                string xKM2 = "";
                string xItemID = "";
                // Declared outside the loop, so a line with only four fields reuses the remark of
                // the last line that had a fifth field, or "-" if none did.
                string xRemark = "-";
                i = 0;
                while (i < xLst.Count)
                {
                    string[] x2 = xLst[i].Split(',');
                    // Lines with fewer than four fields, including the empty piece after the final
                    // newline, are ignored without a prompt.
                    if (x2.Length >= 4)
                    {
                        xId += 1;
                        string xRID = "";
                        if (!DaldaDex.Resources.xGetIDFromName(x2[0].Trim(), out xRID))
                        {
                            if (MessageBox.Show("Error : InValid  Resource : " + x2[0].Trim() + " : Do You Wish To Continue ? ", "", MessageBoxButtons.YesNo) != DialogResult.Yes)
                            {
                                return false;
                            }
                            // The jump lands on the label before the increment, so the loop moves
                            // on to the next line.
                            goto xL1;
                        }
                        if (!DaldaDex.WorkFronts.xGetID9FromName(x2[1].Trim(), out xWFID9))
                        {
                            if (MessageBox.Show("Error : InValid WorkFront : " + x2[1].Trim() + " : Do You Wish To Continue ? ", "", MessageBoxButtons.YesNo) != DialogResult.Yes)
                            {
                                return false;
                            }
                            goto xL1;
                        }
                        if (!DaldaDex.WFItems.xExists(xWFID9, xRID))
                        {
                            if (MessageBox.Show("Error : InValid WF-Item Combination : " + x2[0].Trim() + " : " + x2[1].Trim() + " : Do You Wish To Continue ? ", "", MessageBoxButtons.YesNo) != DialogResult.Yes)
                            {
                                return false;
                            }
                            goto xL1;
                        }
                        xItemID = xRID;
                        xKM1 = x2[2].Trim();
                        xKM2 = x2[3].Trim();
                        // A line whose From or To KM is blank is passed over silently, without a
                        // prompt and without adding a record.
                        if (xKM1 != "" && xKM2 != "")
                        {
                            double xRD1 = 0;
                            double xRD2 = 0;
                            // Both KMs are checked against the table for the workfront's first
                            // three id characters. Either may be rewritten in place, and the RDs
                            // from the check are stored with the record.
                            if (!DaldaDex.KMs.xCheckKM(xWFID9.Substring(0, 3), ref xKM1, out xRD1) || !DaldaDex.KMs.xCheckKM(xWFID9.Substring(0, 3), ref xKM2, out xRD2))
                            {
                                if (MessageBox.Show("InValid KM : " + xKM1 + " ,Do You Wish To Continue ?","",MessageBoxButtons.YesNo)!=DialogResult.Yes)
                                {
                                    return false;
                                }
                                goto xL1;
                            }
                            if (x2.Length > 4) { xRemark = x2[4].Trim(); }
                            xLstWC.Add(
                                new CQBClasses.WorkComplete(xId.ToString(), xWFID9, xItemID, 
                                xKM1, xKM2, xRD1, xRD2, "-9999", 
                                xRemark,
                                xMonth)
                                );
                        }
                    }
                xL1:;
                    i += 1;
                }
                // Records are grouped by item id. Each group is uploaded for the month only if
                // both the overlap check and the workfront-item check return true; otherwise that
                // item is left out with no prompt here.
                List<string> xLstItem = xLstWC.Select(p => p.xItemID).Distinct().ToList();
                i = 0;
                while (i < xLstItem.Count)
                {
                    string xiteMid = xLstItem[i];
                    List<CQBClasses.WorkComplete> xTWCs = xLstWC.FindAll(p => p.xItemID == xLstItem[i]);
                    if (DaldaDex.WorkCompletes.xChkOverlapDir(xTWCs))
                    {
                        if (DaldaDex.WorkCompletes.xChkValidWFItemCH(xTWCs, xiteMid))
                        {
                            // Called once per distinct item, with every record for that item read
                            // from this file.
                            DaldaDex.WorkCompletes.UpLoad_Month_Item(DBConn, xiteMid, xMonth ,xTWCs);
                        }
                    }
                    i += 1;
                }
                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error " + Ex.Message, CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }

        
        /// <summary>
        /// Writes one month's work-complete records whose item id starts with "2" into an xlsx
        /// workbook. It walks every structure type and the structures of each type for gCur.WFID3,
        /// handing each structure to xWriteToFilVer_ByMonth1. Returns 1 when saved, 0 when the
        /// month has no such records, and -1 on any exception, with no message.
        /// </summary>
        public static int xWCNonLinWritetoFileVer(
            string xMonth,
            bool ShowMinor, bool xShowCompleteOnly, bool xOpen)
        {
            // Created here only to build and save its document.
            DevExpress.XtraSpreadsheet.SpreadsheetControl xCtrl = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            var WB = xCtrl.Document;
            try
            {
                // Starts a batch update; the finally block ends it on every path.
                WB.BeginUpdate();
                List<CQBClasses.WorkComplete> LstWorkCompletes = DaldaDex.WorkCompletes.xGetList();
                // The timestamp includes hundredths of a second ("ff"), unlike the CSV exports.
                string xFileName = CQBClasses.GVar.Path.DataFile + "294_" +
                    xMonth + "_WorkComplete-Structure-" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xlsx";
               
                var WS = WB.Worksheets.ActiveWorksheet;
                WS.GetUsedRange().Clear();
                // Must run before the next lines read the "BOLD" style by name.
                DevExp.CheckWBStyle(WB, "BOLD");
                WS.FreezePanes(0, 1);
                WS.Rows[0].Style = WB.Styles["BOLD"];
                var xR = WS.Rows[0];
                xR[0].Value = "WF";
                xR[1].Value = "Item";
                xR[2].Value = "KMtr";
                xR[3].Value = "WorkComplete";

                List<DrareRel.STType> xLstST = DaldaDex.STTypes.xGetList();
                // Only records for this month whose item id starts with "2" are passed on to the
                // helper.
                List<CQBClasses.WorkComplete> xLstWCs1 = LstWorkCompletes.FindAll(p => p.xMonth == xMonth && p.xItemID.Substring(0,1)=="2");
                if (xLstWCs1.Count == 0)
                {
                    WB.EndUpdate();
                    return 0;
                }
                // Row 0 holds the header. xRow is passed by ref, so each call to the helper
                // continues from where the previous structure ended.
                int xRow = 0;
                for (int i0 = 0; i0 < xLstST.Count; i0++)
                {
                    List<DrareRel.Structure> xLstST1 = DaldaDex.Structures.GetBySTTypeID3(xLstST[i0].xID, gCur.WFID3);
                    for (int i = 0; i < xLstST1.Count; i++)
                    {
                        xWriteToFilVer_ByMonth1(
                            WS, 
                            xLstWCs1, 
                            xLstST1[i],
                            ShowMinor, 
                            xShowCompleteOnly,
                            ref xRow);
                    }
                }
                 

                // Saves while the update batch is still open; EndUpdate in the finally block runs
                // afterwards.
                xCtrl.SaveDocument(xFileName);
                if (xOpen)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
                return 1;
            }
            catch 
            {
                return -1; 
            }
            finally
            {
                WB.EndUpdate();
            }
        }
    }
}
