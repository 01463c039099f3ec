/*
 * Converts daily progress rows for one phase between comma-separated files and Task objects, in
 * several column layouts. Each import opens the file, skips its first line as a header, and hands
 * every later line to a layout-specific parser; that parser checks each field against lookup
 * classes and fills a Task. The parser then passes the trailing columns to a phase-detail helper,
 * which stores them in V1..V9 in PhaseDetails list order. Valid tasks go to
 * MultiTasks.UL_LinOrNonLin with a layout code string. Exports download tasks with
 * MultiTasks.DL_LinOrNonLin, turn stored IDs back into names, and write them in the matching
 * column order; a spreadsheet variant colours bad cells red instead of rejecting rows.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Holds only static methods and keeps no state, so no call order is needed beyond what each
    /// method does itself.
    /// </summary>
    public class Tasks_DPR_ReadWrite
    {
        /// <summary>
        /// Imports a linear file whose columns are Date, KMtr From, KMtr To, Workfront, Item,
        /// Activity, Composition, Quantity, Length, Width, Depth, No, Remark, then the phase
        /// details. It returns true once the upload call finishes without throwing, even if rows
        /// were rejected. It returns false only after an exception, whose message is shown.
        /// xShowMsg controls only the row-count messages.
        /// </summary>
        public static bool xReadDPRLinCH(SqlConnection DBConn, string xPhID, string xFileName, bool xShowMsg)
        {
            try
            {
                // Fetched once and shared by every line; its count sets how many trailing columns
                // each line must have, and its order sets which column feeds which V field.
                List<PhaseDetail> LstPhDtl = PhaseDetails.xGetList(xPhID);
                List<Task> LstTask = new List<Task>();
                using StreamReader sr = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));
                // The header is read only to skip it and is never checked against the expected
                // names. For an empty file ReadLine returns null, so Trim throws and the catch
                // returns false.
                string Header = sr.ReadLine().Trim();

                // Collects the partly filled tasks of rejected lines; here only its count is used.
                List<Task> LstInValid = new List<Task>();
                string InValidRowNos = "";
                // Starts at 1 for the header, so the first data line is reported as 2 and each
                // number matches the line's position in the file; for example, the third data line
                // is reported as 4.
                int lineNo = 1;
                while (!sr.EndOfStream)
                {
                    lineNo++;
                    // This placeholder is always replaced, because the parser assigns a fresh Task
                    // to its out parameter on every return path.
                    Task xT = new Task();
                    if (xReadLineDPRCH(sr.ReadLine().Trim(), xPhID, LstPhDtl, out xT))
                        LstTask.Add(xT);
                    else
                    {
                        LstInValid.Add(xT);
                        InValidRowNos += "," + lineNo.ToString();
                    }
                }
                // The messages appear only when at least one line failed, so InValidRowNos always
                // has a leading comma for Substring(1) to remove; a fully valid file shows
                // nothing.
                if (xShowMsg && LstInValid.Count > 0)
                {
                    MessageBox.Show("Valid Rows : " + LstTask.Count.ToString() + " ; InValid Rows : " + LstInValid.Count.ToString());
                    MessageBox.Show("InValid Row Nos : " + InValidRowNos.Substring(1));
                }
                // Only valid tasks are uploaded, and the rejected ones are just counted. The
                // upload still runs when every line failed and LstTask is empty. Code "1" is also
                // used by the by-workfront import and by both linear exports.
                MultiTasks.UL_LinOrNonLin(DBConn, xPhID, "1", LstTask);
                return true;
            }

            catch (Exception msg)
            {
                // File-open errors, a missing header and upload exceptions all end here.
                // Line-level errors never do, because the line parser catches its own.
                MessageBox.Show(msg.Message);
                return false;
            }
        }

        /// <summary>
        /// Parses one line in the CH order: 0 date, 1–2 KMtr from/to, 3 workfront, 4 item, 5
        /// activity, 6 composition, 7 quantity, 8–11 length/width/depth/no, 12 remark, 13 onward
        /// phase details. It returns false at the first failed check, so xT keeps whatever was
        /// filled before that point.
        /// </summary>
        private static bool xReadLineDPRCH(string xLine, string xPhID, List<PhaseDetail> xLstPhDtl, out Task xT)
        {
            // Assigned before the try so the out parameter is set even when the catch returns.
            xT = new Task(xPhID, GVar.ConnString.UserID);
            try
            {
                // The line is split on every comma with no quote handling, so a remark containing
                // a comma moves every following value one column to the right.
                List<string> xLst = xLine.Split(',').ToList();
                // With two phase details a line needs at least 15 fields (13 fixed plus 2).
                // Shorter lines are rejected before any index is read, and extra fields are
                // ignored.
                if (xLst.Count < (13 + xLstPhDtl.Count))
                    return false;
                double dblVal = 0;

                //1. Date
                string date = xLst[0];
                // The date text is checked as written against the calendar lookup. The same value
                // becomes both DateFrom and DateTo, so each row covers one day.
                if (!CalenderDays.xDateExists(date))
                    return false;
                xT.xDateFrom = date;
                xT.xDateTo = date;

                //6.Workfront
                WorkFront mWF = new WorkFront();
                // The workfront is resolved before the KMtr columns even though it comes after
                // them in the file, because the KMtr checks and the item check both need its ID.
                if (!WorkFronts.xGetByName(xLst[3], out mWF))
                    return false;
                xT.xWFID9 = mWF.xID;

                //2,3.Kmr From , To
                string xPAge = xLst[1].Replace("(", "").Replace(")", "");
                // Brackets are removed first, so a bracketed KMtr is checked like a bare one.
                // xCheckKM gets the first three characters of the workfront ID, sets xRDFrom, and
                // may rewrite xPAge by ref. The rewritten text is what gets stored.
                if (!KMs.xCheckKM(mWF.xID.Substring(0, 3), ref xPAge, out xT.xRDFrom))
                    return false;
                // The exports add the brackets back when the RD value is not positive, which keeps
                // exported files re-importable through this parser.
                xT.xKMtrFrom = xPAge;
                xPAge = xLst[2].Replace("(", "").Replace(")", "");
                if (!KMs.xCheckKM(mWF.xID.Substring(0, 3), ref xPAge, out xT.xRDTo))
                    return false;
                xT.xKMtrTo = xPAge;

                //7.Item
                Resource mRes = new Resource();
                // The item column must name a resource that is registered for this workfront. Its
                // ID is only checked and is not stored.
                if (!Resources.xGetByName(xLst[4], out mRes))
                    return false;
                else
                    if (!WFItems.xExists(mWF.xID, mRes.xID))
                    return false;

                //8.Activity
                if (!Resources.xGetByName(xLst[5], out mRes))
                    return false;
                xT.xItemID = mRes.xID;


                // "Direct" and "Default" are accepted even when no composition of that name exists
                // for the activity. The by-workfront reader accepts the same names.
                if ((ResCompositions.xCompExists(mRes.xID, xLst[6], false)) || (xLst[6] == "Direct")  || (xLst[6] == "Default"))
                {
                    // The composition is stored by name, not ID, and the exports write it back
                    // unchanged.
                    xT.xCompositionName = xLst[6];
                }
                else
                {
                    return false;
                }

                //9. Composition 11. Quantity
                if (!double.TryParse(xLst[7], out dblVal))
                    return false;
                // Quantity is required, and its absolute value is kept, so "-4.5" is stored as
                // 4.5. Length, width, depth and no below are optional and keep the Task's defaults
                // when they don't parse.
                xT.xQuantity = Math.Abs(dblVal);

                //10. Length
                if (double.TryParse(xLst[8], out dblVal))
                    xT.xL = Math.Abs(dblVal);

                //11. Width
                if (double.TryParse(xLst[9], out dblVal))
                    xT.xW = Math.Abs(dblVal);

                //11. Depth
                if (double.TryParse(xLst[10], out dblVal))
                    xT.xD = Math.Abs(dblVal);

                //11. No
                if (double.TryParse(xLst[11], out dblVal))
                    xT.xNo = Math.Abs(dblVal);

                //12. Remark
                xT.xRemark = xLst[12];

                // Phase-detail columns start at index 13. Any failure among them rejects the whole
                // line.
                if (!xReadPhDtlValues(xLst, xLstPhDtl, ref xT))
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                // An exception from a lookup rejects only this line; the file import carries on
                // with the next one.
                return false;
            }
        }

        /// <summary>
        /// Same import as the CH layout except that the workfront is column 1 and KMtr From/To are
        /// columns 2 and 3. Rejected tasks are returned through the out list, and the list-based
        /// WriteDPRLinFileByWF overload writes in this same column order. Exceptions return false
        /// with no message.
        /// </summary>
        public static bool xReadDPRLinByWF(SqlConnection DBConn, string xPhID, string xFileName, bool xShowMsg, out List<Task> xLstInValidTask)
        {
            // Assigned before the try so callers always get a list, which stays empty unless
            // rejections are copied into it.
            xLstInValidTask = new List<Task>();
            try
            {
                List<PhaseDetail> LstPhDtl = PhaseDetails.xGetList(xPhID);
                List<Task> LstTask = new List<Task>();
                List<Task> LstInValid = new List<Task>();
                using StreamReader sr = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));
                // As in the CH import, an empty file makes Trim throw on the null header, and the
                // method returns false.
                string Header = sr.ReadLine().Trim();

                while (!sr.EndOfStream)
                {


                    Task xT = new Task();
                    // Line numbers are not tracked here; callers learn about failures only from
                    // the returned tasks.
                    if (xReadLineDPRByWF(sr.ReadLine().Trim(), xPhID, LstPhDtl, out xT))
                        LstTask.Add(xT);
                    else
                    {
                        LstInValid.Add(xT);
                    }
                }
                // Only counts are shown, and only when something failed and xShowMsg is set.
                if (xShowMsg && LstInValid.Count > 0)
                {
                    MessageBox.Show("Valid Rows : " + LstTask.Count.ToString() + " ; InValid Rows : " + LstInValid.Count.ToString());
                }
                // Any earlier ErrorList.csv in the data folder is removed on every import that
                // gets this far.
                string xPath = GVar.Path.DataFile + "ErrorList.csv";
                if (File.Exists(xPath))
                    File.Delete(xPath);
                if (LstInValid.Count > 0)
                {
                    // A copy of the rejected tasks is handed out only when there are some;
                    // otherwise the empty list from the start stays.
                    xLstInValidTask = LstInValid.ToList();
                }
                // Uses the same code "1" as the CH import, so both linear layouts end up in the
                // same place. If this call throws, the out list may already hold the rejected
                // tasks even though false is returned.
                MultiTasks.UL_LinOrNonLin(DBConn, xPhID, "1", LstTask);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Parses one by-workfront line: 0 date, 1 workfront, 2–3 KMtr from/to, and columns 4
        /// onward as in the CH layout. The checks and their order match the CH parser, and the
        /// first failure returns false.
        /// </summary>
        private static bool xReadLineDPRByWF(string xLine, string xPhID, List<PhaseDetail> xLstPhDtl, out Task xT)
        {
            xT = new Task(xPhID, GVar.ConnString.UserID);
            try
            {
                List<string> xLst = xLine.Split(',').ToList();
                if (xLst.Count < (13 + xLstPhDtl.Count))
                    return false;
                double dblVal = 0;

                //1. Date
                string date = xLst[0];
                if (!CalenderDays.xDateExists(date))
                    return false;
                xT.xDateFrom = date;
                xT.xDateTo = date;

                //6.Workfront
                WorkFront mWF = new WorkFront();
                // The workfront is read from column 1 in this layout. It is still resolved before
                // the KMtr values, because they are checked against the first three characters of
                // its ID.
                if (!WorkFronts.xGetByName(xLst[1], out mWF))
                    return false;
                xT.xWFID9 = mWF.xID;

                //2,3.Kmr From , To
                string xPAge = xLst[2].Replace("(", "").Replace(")", "");
                // Brackets are removed as in the CH layout. xCheckKM may normalise the text, and
                // it also fills xRDFrom.
                if (!KMs.xCheckKM(mWF.xID.Substring(0, 3), ref xPAge, out xT.xRDFrom))
                    return false;
                xT.xKMtrFrom = xPAge;
                xPAge = xLst[3].Replace("(", "").Replace(")", "");
                if (!KMs.xCheckKM(mWF.xID.Substring(0, 3), ref xPAge, out xT.xRDTo))
                    return false;
                xT.xKMtrTo = xPAge;

                //7.Item
                Resource mRes = new Resource();
                // The item must be registered for the workfront, but only the activity's ID is
                // kept.
                if (!Resources.xGetByName(xLst[4], out mRes))
                    return false;
                else
                    if (!WFItems.xExists(mWF.xID, mRes.xID))
                    return false;

                //8.Activity
                if (!Resources.xGetByName(xLst[5], out mRes))
                    return false;
                xT.xItemID = mRes.xID;


                // "Direct" and "Default" are accepted even when no composition of that name exists
                // for the activity, as in the CH layout.
                if ((ResCompositions.xCompExists(mRes.xID, xLst[6], false)) || (xLst[6] == "Direct") || (xLst[6] == "Default"))
                {
                    xT.xCompositionName = xLst[6];
                }
                else
                {
                    return false;
                }

                //9. Composition 11. Quantity
                if (!double.TryParse(xLst[7], out dblVal))
                    return false;
                // Quantity is required and stored as an absolute value; the dimension columns that
                // follow are optional.
                xT.xQuantity = Math.Abs(dblVal);

                //10. Length
                if (double.TryParse(xLst[8], out dblVal))
                    xT.xL = Math.Abs(dblVal);

                //11. Width
                if (double.TryParse(xLst[9], out dblVal))
                    xT.xW = Math.Abs(dblVal);

                //11. Depth
                if (double.TryParse(xLst[10], out dblVal))
                    xT.xD = Math.Abs(dblVal);

                //11. No
                if (double.TryParse(xLst[11], out dblVal))
                    xT.xNo = Math.Abs(dblVal);

                //12. Remark
                xT.xRemark = xLst[12];

                // Phase-detail columns start at index 13, the same as the CH layout, because both
                // layouts have 13 fixed columns.
                if (!xReadPhDtlValues(xLst, xLstPhDtl, ref xT))
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Imports a non-linear file through xReadNonLinLine and uploads the valid tasks with code
        /// "2". Rejected rows are only counted. Exceptions return false without a message.
        /// </summary>
        public static bool xReadDPRNonLinFile(SqlConnection DBConn, string xPhID, string xFileName, bool xShowMsg)
        {
            try
            {
                List<Task> LstTask = new List<Task>();
                List<PhaseDetail> LstPhDtl = PhaseDetails.xGetList(xPhID);

                using StreamReader sr = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));
                // As in the other imports, an empty file makes the header Trim throw, and the
                // method returns false.
                string Header = sr.ReadLine().Trim();
                List<Task> LstInValid = new List<Task>();
                while (!sr.EndOfStream)
                {
                    Task xT = new Task();
                    if (xReadNonLinLine(sr.ReadLine().Trim(), xPhID, LstPhDtl, out xT))
                        LstTask.Add(xT);
                    else
                    {
                        LstInValid.Add(xT);
                    }
                }
                if (xShowMsg && LstInValid.Count > 0)
                {
                    MessageBox.Show("Valid Rows : " + LstTask.Count.ToString() + " ; InValid Rows : " + LstInValid.Count.ToString());
                }
                // Code "2" is the one both non-linear imports and WriteDPRNonLinFile use.
                MultiTasks.UL_LinOrNonLin(DBConn, xPhID, "2", LstTask);
                return true;
            }

            catch (Exception msg)
            {
                return false;
            }
        }
        /// <summary>
        /// Same as the overload above, but the rejected tasks are also handed back through the out
        /// list.
        /// </summary>
        public static bool xReadDPRNonLinFile(SqlConnection DBConn, string xPhID, string xFileName, bool xShowMsg, out List<Task> xLstInValidTask)
        {
            // Assigned before the try so the out list exists on every return, including a return
            // from the catch.
            xLstInValidTask = new List<Task>();
            try
            {
                List<Task> LstTask = new List<Task>();
                List<PhaseDetail> LstPhDtl = PhaseDetails.xGetList(xPhID);

                using StreamReader sr = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));
                string Header = sr.ReadLine().Trim();
                List<Task> LstInValid = new List<Task>();
                while (!sr.EndOfStream)
                {
                    Task xT = new Task();
                    if (xReadNonLinLine(sr.ReadLine().Trim(), xPhID, LstPhDtl, out xT))
                        LstTask.Add(xT);
                    else
                    {
                        LstInValid.Add(xT);
                    }
                }
                if (xShowMsg && LstInValid.Count > 0)
                {
                    MessageBox.Show("Valid Rows : " + LstTask.Count.ToString() + " ; InValid Rows : " + LstInValid.Count.ToString());
                }
                if (LstInValid.Count > 0)
                {
                    // A copy is handed out only when at least one line failed.
                    xLstInValidTask = LstInValid.ToList();
                }
                // Valid tasks are uploaded with code "2" even when some lines were rejected.
                MultiTasks.UL_LinOrNonLin(DBConn, xPhID, "2", LstTask);
                return true;
            }

            catch (Exception msg)
            {
                return false;
            }
        }

        /// <summary>
        /// Parses one non-linear line: 0 date, 1 structure type, 2 structure name, 3 workfront, and
        /// columns 4–12 as in the linear layouts. KMtr and RD come from the structure record, not
        /// from the file. Returns false on the first failed check.
        /// </summary>
        private static bool xReadNonLinLine(string xLine, string xPhID, List<PhaseDetail> xLstPhDtl, out Task xT)
        {
            xT = new Task(xPhID, GVar.ConnString.UserID);
            try
            {
                List<string> xLst = xLine.Split(',').ToList();
                // Same width rule as the linear layouts: 13 fixed columns plus one per phase
                // detail.
                if (xLst.Count < (13 + xLstPhDtl.Count))
                    return false;
                string str = "";
                double dblVal = 0;

                //1. Date
                string date = xLst[0];
                if (!CalenderDays.xDateExists(date))
                    return false;
                xT.xDateFrom = date;
                xT.xDateTo = date;

                //2. Type
                str = xLst[1];
                // The type is only checked for existence. It isn't stored, and the structure
                // lookup doesn't use it.
                if (!STTypes.xExists(str))
                    return false;

                //3. Structure

                str = xLst[2];
                Structure mStruct = new Structure();
                WorkFront mWF = new WorkFront();
                // The workfront must be resolved before the structure, because the structure is
                // looked up by name within the first three characters of the workfront ID. The
                // same name under a different prefix is not found.
                if (!WorkFronts.xGetByName(xLst[3], out mWF))
                    return false;
                if (!Structures.GetByName(mWF.xID.Substring(0, 3), str, out mStruct))
                    return false;
                //4. KMtr From
                xT.xSTId = mStruct.xId9;
                // A structure has one KMtr, so it fills both From and To, while the RD range comes
                // from the structure's xRD0From and xRD0To.
                xT.xKMtrFrom = mStruct.xKMtr;

                //5. KMtr To
                xT.xKMtrTo = mStruct.xKMtr;

                xT.xRDFrom = mStruct.xRD0From;

                xT.xRDTo = mStruct.xRD0To;
                xT.xWFID9 = mWF.xID;

                // 7.Item

                Resource mRes = new Resource();

                // As in the linear layouts, the item must be registered for the workfront, and
                // only the activity's ID is stored afterwards.
                if (!Resources.xGetByName(xLst[4], out mRes))
                    return false;
                else
                    if (!WFItems.xExists(mWF.xID, mRes.xID))
                    return false;

                //8.Activity
                if (!Resources.xGetByName(xLst[5], out mRes))
                    return false;
                xT.xItemID = mRes.xID;
                // Composition rules match the linear parsers: a composition the activity has, or
                // the literal "Direct" or "Default".
                if ((ResCompositions.xCompExists(mRes.xID, xLst[6], false)) || (xLst[6] == "Direct") || (xLst[6] == "Default"))
                {
                    xT.xCompositionName = xLst[6];
                }
                else
                {
                    return false;
                }

                //9. Composition 11. Quantity
                if (!double.TryParse(xLst[7], out dblVal))
                    return false;
                // Quantity is required and stored as an absolute value.
                xT.xQuantity = Math.Abs(dblVal);

                //10. Length
                if (double.TryParse(xLst[8], out dblVal))
                    xT.xL = Math.Abs(dblVal);

                //11. Width
                if (double.TryParse(xLst[9], out dblVal))
                    xT.xW = Math.Abs(dblVal);

                //11. Depth
                if (double.TryParse(xLst[10], out dblVal))
                    xT.xD = Math.Abs(dblVal);

                //11. No
                if (double.TryParse(xLst[11], out dblVal))
                    xT.xNo = Math.Abs(dblVal);

                //12. Remark
                xT.xRemark = xLst[12];

                // Phase-detail columns begin at 13 here too.
                if (!xReadPhDtlValues(xLst, xLstPhDtl, ref xT))
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Walks every used row of the active sheet, starting at row 0; a row 0 whose date is
        /// unknown is taken as a header and skipped. Bad cells are coloured red, and most bad cells do not stop the walk. All
        /// rows write into the same xT, so on return it holds the last row's values, or a mix of
        /// values where later rows skipped a field. Only an unknown date, a phase-detail failure or
        /// an exception stops the walk with false.
        /// </summary>
        public static bool xReadNonLinLineInValid(IWorkbook mWB, string xPhID, List<PhaseDetail> xRowPhDtl, out Task xT)
        {
            // Assigned before the try so the out parameter is set even when an exception returns
            // false.
            xT = new Task(xPhID, GVar.ConnString.UserID);
            try
            {
                // BottomRowIndex is zero-based, so a used range ending at index 9 gives 10 rows,
                // read as indexes 0 through 9.
                int xRows = mWB.Worksheets.ActiveWorksheet.GetUsedRange().BottomRowIndex + 1;
                for (int i = 0; i < xRows; i++)
                {
                    Row xRow = mWB.Worksheets.ActiveWorksheet.Rows[i];
                    string str = "";
                    double dblVal = 0;

                    //1. Date
                    string date = xRow[0].Value.ToString();
                    // The date is read from the cell's value text. A bad date on any row after row
                    // 0 ends the walk at once, so later rows are left unmarked.
                    if (!CalenderDays.xDateExists(date))
                    {
                        if (i == 0)
                            continue;
                        return false;
                    }
                    xT.xDateFrom = date;
                    xT.xDateTo = date;

                    //2. Type
                    str = xRow[1].Value.ToString();
                    // The type is checked only to mark its cell; it is not stored.
                    if (!STTypes.xExists(str))
                        xRow[1].Font.Color = Color.Red;

                    //3. Structure

                    str = xRow[2].Value.ToString();
                    Structure mStruct = new Structure();
                    // Here the structure is looked up under gCur.WFID3, not under the row's
                    // workfront, and before the workfront column is read.
                    if (Structures.GetByName(gCur.WFID3, str, out mStruct))
                    {
                        xT.xSTId = mStruct.xId9;
                        xT.xKMtrFrom = mStruct.xKMtr;
                        xT.xKMtrTo = mStruct.xKMtr;
                        xT.xRDFrom = mStruct.xRD0From;
                        xT.xRDTo = mStruct.xRD0To;
                    }
                    else
                        xRow[2].Font.Color = Color.Red;

                    //4. Workfront
                    WorkFront mWF = new WorkFront();
                    // A known workfront is stored; an unknown one only gets its cell marked.
                    if (WorkFronts.xGetByName(xRow[3].Value.ToString(), out mWF))
                        xT.xWFID9 = mWF.xID;
                    else
                        xRow[3].Font.Color = Color.Red;

                    Resource mRes = new Resource();

                    // An unknown item name marks column 4. The check on the next line still runs
                    // with whatever mRes holds.
                    if (!Resources.xGetByName(xRow[4].Value.ToString(), out mRes))
                        xRow[4].Font.Color = Color.Red;
                    // When the workfront–item pair is not registered, the activity cell in column
                    // 5 is the one marked, and the activity name is not looked up.
                    if (WFItems.xExists(mWF.xID, mRes.xID))
                    {
                        //8.Activity
                        if (Resources.xGetByName(xRow[5].Value.ToString(), out mRes))
                            xT.xItemID = mRes.xID;
                    }
                    else
                        xRow[5].Font.Color = Color.Red;
                    // The composition is checked against mRes, which is the activity when it was
                    // found and otherwise the item.
                    if ((ResCompositions.xCompExists(mRes.xID, xRow[6].Value.ToString(), false)) || (xRow[6].Value.ToString() == "Direct") || (xRow[6].Value.ToString() == "Default"))
                    {
                        xT.xCompositionName = xRow[6].Value.ToString();
                    }
                    else
                    {
                        xRow[6].Font.Color = Color.Red;
                    }

                    //9. Composition 11. Quantity
                    if (!double.TryParse(xRow[7].Value.ToString(), out dblVal))
                        xRow[7].Font.Color = Color.Red;
                    // TryParse sets dblVal to 0 when it fails, so an unreadable quantity is marked
                    // red and stored as 0.
                    xT.xQuantity = Math.Abs(dblVal);

                    //10. Length
                    if (double.TryParse(xRow[8].Value.ToString(), out dblVal))
                        xT.xL = Math.Abs(dblVal);

                    //11. Width
                    if (double.TryParse(xRow[9].Value.ToString(), out dblVal))
                        xT.xW = Math.Abs(dblVal);

                    //11. Depth
                    if (double.TryParse(xRow[10].Value.ToString(), out dblVal))
                        xT.xD = Math.Abs(dblVal);

                    //11. No
                    if (double.TryParse(xRow[11].Value.ToString(), out dblVal))
                        xT.xNo = Math.Abs(dblVal);

                    //12. Remark
                    xT.xRemark = xRow[12].Value.ToString();

                    // This helper marks bad phase-detail cells but returns false only if it
                    // throws.
                    if (!xReadPhDtlValuesValidates(xRow, xRowPhDtl, ref xT))
                        return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Spreadsheet version of xReadPhDtlValues. It reads the phase details from cells 13 onward
        /// of the row and colours invalid cells red instead of rejecting them. Every value is still
        /// copied into its V field.
        /// </summary>
        private static bool xReadPhDtlValuesValidates(Row xRow, List<PhaseDetail> xLstPhDtl, ref Task xT)
        {
            try
            {
                for (int i = 0; i < xLstPhDtl.Count; i++)
                {
                    PhaseDetail xPhDtl = xLstPhDtl[i];
                    // Cell 13 + i pairs with the i-th phase detail, so the sheet columns must
                    // follow PhaseDetails list order.
                    string str = xRow[13 + i].Value.ToString();

                    if (xPhDtl.xType == "RPro SS")
                    {
                        Processor xPro = new Processor();
                        if (!Processors.xGetByName(str, out xPro))
                        {
                            xRow[13 + i].Font.Color = Color.Red;
                        }
                        // Processor columns store the ID from the lookup, not the typed name;
                        // xGetPhDtlValues turns it back into a name on export.
                        str = xPro.xID;
                    }
                    else if (xPhDtl.xType == "Number")
                    {
                        double dblVal = 0;
                        if (!double.TryParse(str, out dblVal))
                        {
                            xRow[13 + i].Font.Color = Color.Red;
                        }
                    }
                    else if (xPhDtl.xType == "Date")
                    {
                        if (!CalenderDays.xDateExists(str))
                        {
                            xRow[13 + i].Font.Color = Color.Red;
                        }
                    }

                    // xColName chooses which of V1..V9 gets the value. A name outside that set
                    // drops the value without an error.
                    if (xPhDtl.xColName == "V1")
                        xT.V1 = str;
                    else if (xPhDtl.xColName == "V2")
                        xT.V2 = str;
                    else if (xPhDtl.xColName == "V3")
                        xT.V3 = str;
                    else if (xPhDtl.xColName == "V4")
                        xT.V4 = str;
                    else if (xPhDtl.xColName == "V5")
                        xT.V5 = str;
                    else if (xPhDtl.xColName == "V6")
                        xT.V6 = str;
                    else if (xPhDtl.xColName == "V7")
                        xT.V7 = str;
                    else if (xPhDtl.xColName == "V8")
                        xT.V8 = str;
                    else if (xPhDtl.xColName == "V9")
                        xT.V9 = str;
                }
                // Returns true even when cells were marked, because marking is the only signal of
                // bad values here.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Imports the IDC layout (Date, Workfront, Item, Quantity, Remark, then phase details) and
        /// uploads the valid tasks with code "9". Rejected rows are dropped without any message.
        /// False is returned only when an exception occurs.
        /// </summary>
        public static bool xReadDPRIDCFile(SqlConnection DBConn, string xPhID, string xFileName)
        {
            var sb = new StringBuilder();
            try
            {
                List<PhaseDetail> LstPhDtl = PhaseDetails.xGetList(xPhID);
                List<Task> LstTask = new List<Task>();
                using StreamReader sr = new StreamReader(new FileStream(xFileName, FileMode.Open, FileAccess.Read));
                // The first line is skipped as a header without being checked.
                string Header = sr.ReadLine().Trim();
                List<Task> LstInValid = new List<Task>();
                while (!sr.EndOfStream)
                {

                    Task xT = new Task();
                    if (xReadDPRIDCLine(sr.ReadLine().Trim(), xPhID, LstPhDtl, out xT))
                        LstTask.Add(xT);
                    else
                    {
                        LstInValid.Add(xT);
                    }
                }
                // The upload runs even when every line was rejected and the list is empty.
                MultiTasks.UL_LinOrNonLin(DBConn, xPhID, "9", LstTask);
                return true;
            }

            catch (Exception msg)
            {
                return false;
            }
        }

        /// <summary>
        /// Parses one IDC line. Unlike the other layouts, it has no KMtr, activity, composition or
        /// dimension columns. xItemID holds the item named in column 2 itself.
        /// </summary>
        private static bool xReadDPRIDCLine(string xLine, string xPhID, List<PhaseDetail> xLstPhDtl, out Task xT)
        {
            xT = new Task(xPhID, GVar.ConnString.UserID);
            try
            {
                List<string> xLst = xLine.Split(',').ToList();
                // Five fixed columns; with three phase details a line needs at least 8 fields.
                if (xLst.Count < (5 + xLstPhDtl.Count))
                    return false;
                double dblVal = 0;

                //1. Date
                string date = xLst[0];
                if (!CalenderDays.xDateExists(date))
                    return false;
                xT.xDateFrom = date;
                xT.xDateTo = date;

                //2.Workfront
                WorkFront mWF = new WorkFront();
                if (!WorkFronts.xGetByName(xLst[1], out mWF))
                    return false;
                xT.xWFID9 = mWF.xID;

                //3.Item
                Resource mRes = new Resource();
                // The item must exist and be registered for the workfront before its ID is stored.
                if (!Resources.xGetByName(xLst[2], out mRes))
                    return false;
                else
                    if (!WFItems.xExists(mWF.xID, mRes.xID))
                    return false;

                xT.xItemID = mRes.xID;


                //4. Quantity
                if (!double.TryParse(xLst[3], out dblVal))
                    return false;
                // Quantity is required and stored as its absolute value. The remark that follows
                // is copied as written.
                xT.xQuantity = Math.Abs(dblVal);

                //5. Remark
                xT.xRemark = xLst[4];

                // The IDC helper reads phase details from column 5 and accepts "-" for numbers.
                if (!xReadIDCPhDtlValues(xLst, xLstPhDtl, ref xT))
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Strict phase-detail reader for the 13-column layouts. It returns false at the first bad
        /// column, so the whole line is rejected. Types other than "RPro SS", "Number" and "Date"
        /// pass through unchecked.
        /// </summary>
        private static bool xReadPhDtlValues(List<string> xLst, List<PhaseDetail> xLstPhDtl, ref Task xT)
        {
            try
            {
                for (int i = 0; i < xLstPhDtl.Count; i++)
                {
                    PhaseDetail xPhDtl = xLstPhDtl[i];
                    // Column 13 + i pairs with the i-th phase detail. The line length check in the
                    // caller keeps this index in range.
                    string str = xLst[13 + i];
                    if (xPhDtl.xType == "RPro SS")
                    {
                        Processor xPro = new Processor();
                        if (!Processors.xGetByName(str, out xPro))
                        {
                            return false;
                        }
                        // A processor name in the file is replaced by its ID before it is stored.
                        str = xPro.xID;
                    }
                    else if (xPhDtl.xType == "Number")
                    {
                        // The number is only validated. The original text is stored, so "1.50"
                        // stays "1.50" rather than becoming the parsed double.
                        double dblVal = 0;
                        if (!double.TryParse(str, out dblVal))
                        {
                            return false;
                        }
                    }
                    else if (xPhDtl.xType == "Date")
                    {
                        // Dates in phase-detail columns must exist in the same calendar lookup
                        // that the row date uses.
                        if (!CalenderDays.xDateExists(str))
                        {
                            return false;
                        }
                    }

                    // Only xColName values V1 through V9 are stored; any other name drops the
                    // value.
                    if (xPhDtl.xColName == "V1")
                        xT.V1 = str;
                    else if (xPhDtl.xColName == "V2")
                        xT.V2 = str;
                    else if (xPhDtl.xColName == "V3")
                        xT.V3 = str;
                    else if (xPhDtl.xColName == "V4")
                        xT.V4 = str;
                    else if (xPhDtl.xColName == "V5")
                        xT.V5 = str;
                    else if (xPhDtl.xColName == "V6")
                        xT.V6 = str;
                    else if (xPhDtl.xColName == "V7")
                        xT.V7 = str;
                    else if (xPhDtl.xColName == "V8")
                        xT.V8 = str;
                    else if (xPhDtl.xColName == "V9")
                        xT.V9 = str;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// IDC version of xReadPhDtlValues. The columns start at 5 instead of 13, and a lone "-" is
        /// accepted for a Number type without parsing.
        /// </summary>
        private static bool xReadIDCPhDtlValues(List<string> xLst, List<PhaseDetail> xLstPhDtl, ref Task xT)
        {
            try
            {
                for (int i = 0; i < xLstPhDtl.Count; i++)
                {
                    PhaseDetail xPhDtl = xLstPhDtl[i];
                    // Column 5 + i pairs with the i-th phase detail; the caller's length check
                    // covers 5 plus the detail count.
                    string str = xLst[5 + i];
                    if (xPhDtl.xType == "RPro SS")
                    {
                        Processor xPro = new Processor();
                        if (!Processors.xGetByName(str, out xPro))
                        {
                            return false;
                        }
                        str = xPro.xID;
                    }
                    else if (xPhDtl.xType == "Number")
                    {
                        double dblVal = 0;
                        // "-" is also what xGetPhDtlValues returns for unmapped columns, so
                        // exported placeholders pass this check.
                        if (str != ("-"))
                        {
                            if (!double.TryParse(str, out dblVal))
                            {
                                return false;
                            }
                        }
                    }
                    else if (xPhDtl.xType == "Date")
                    {
                        // Date columns get no "-" exemption and must name a calendar day.
                        if (!CalenderDays.xDateExists(str))
                        {
                            return false;
                        }
                    }

                    // The same V1..V9 mapping as the other phase-detail readers.
                    if (xPhDtl.xColName == "V1")
                        xT.V1 = str;
                    else if (xPhDtl.xColName == "V2")
                        xT.V2 = str;
                    else if (xPhDtl.xColName == "V3")
                        xT.V3 = str;
                    else if (xPhDtl.xColName == "V4")
                        xT.V4 = str;
                    else if (xPhDtl.xColName == "V5")
                        xT.V5 = str;
                    else if (xPhDtl.xColName == "V6")
                        xT.V6 = str;
                    else if (xPhDtl.xColName == "V7")
                        xT.V7 = str;
                    else if (xPhDtl.xColName == "V8")
                        xT.V8 = str;
                    else if (xPhDtl.xColName == "V9")
                        xT.V9 = str;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Exports tasks stored under code "1" in the CH column order that xReadDPRLinCH reads. It
        /// returns 1 when a file is written and 0 when there are no tasks, in which case no file is
        /// written. It returns -1 after showing an exception's message.
        /// </summary>
        public static int WriteDPRLinFileCH(SqlConnection DBConn, string xPhID, bool xOpen)
        {
            // The file name carries a timestamp to the second. The path is built before the try,
            // so an exception from Phases.xGetNameFromID is not caught by this method.
            string xPath = GVar.Path.DataFile + "291_" + Phases.xGetNameFromID(xPhID) + @"_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            try
            {
                List<PhaseDetail> LstPhdtl = PhaseDetails.xGetList(xPhID);
                if (File.Exists(xPath)) File.Delete(xPath);
                var csvContent = new StringBuilder();
                // Matches the import's column order, and the phase-detail names are added in
                // PhaseDetails order, the same order the imports read columns 13 onward.
                string csvHeader = "Date,KMtr From,KMtr To,Workfront,Item,Activity,Composition,Quantity,Length,Width,Depth,No,Remark";
                for (int i = 0; i < LstPhdtl.Count; i++)
                {
                    csvHeader += "," + LstPhdtl[i].xName;
                }
                csvContent.AppendLine(csvHeader);
                // Returning here, before anything is written, means the header built above is
                // discarded when there are no tasks.
                List<Task> LstRHTasks = MultiTasks.DL_LinOrNonLin(DBConn, xPhID, "1");
                if (LstRHTasks.Count == 0)
                    return 0;
                for (int i = 0; i < LstRHTasks.Count; i++)
                {
                    Task xT = LstRHTasks[i];
                    // The KMtr is wrapped in brackets unless its RD value is positive, so RD 0
                    // gives "(" + KMtr + ")" and RD 5 gives the bare KMtr. The imports strip the
                    // brackets again.
                    string x1 = "(";
                    string x2 = ")";
                    if (xT.xRDFrom > 0)
                    {
                        x1 = "";
                        x2 = "";
                    }
                    string x3 = "(";
                    string x4 = ")";
                    if (xT.xRDTo > 0)
                    {
                        x3 = "";
                        x4 = "";
                    }
                    // csvHeader is reused as the row buffer. The item name comes from the first
                    // nine characters of xItemID and the activity name from the full ID. Values
                    // are joined without quoting.
                    csvHeader = xT.xDateFrom + "," + x1 + xT.xKMtrFrom + x2 + "," + x3 + xT.xKMtrTo + x4 +
                        "," + WorkFronts.xGetNameFromID(xT.xWFID9) + "," + (Resources.xGetNameFromID(xT.xItemID.Substring(0, 9))) + "," + Resources.xGetNameFromID(xT.xItemID) + "," + xT.xCompositionName + "," + xT.xQuantity.ToString() + "," + xT.xL.ToString() +
                            "," + xT.xW.ToString() + "," + xT.xD.ToString() + "," + xT.xNo.ToString() + "," + xT.xRemark;

                    for (int j = 0; j < LstPhdtl.Count; j++)
                    {
                        // Each phase detail is written through xGetPhDtlValues, which turns
                        // processor IDs back into names.
                        csvHeader += "," + xGetPhDtlValues(LstPhdtl[j], xT);
                    }
                    csvContent.AppendLine(csvHeader);
                }
                // Close flushes the buffered text to disk before the file is opened.
                StreamWriter sw = new StreamWriter(xPath);
                sw.Write(csvContent);
                sw.Close();
                if (xOpen)
                    Process.Start(new ProcessStartInfo(xPath) { UseShellExecute = true });
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Exports code "1" tasks in the by-workfront order that xReadDPRLinByWF reads, with the
        /// same return values as the CH export: 1, 0 with no file, or -1.
        /// </summary>
        public static int WriteDPRLinFileByWF(SqlConnection DBConn, string xPhID, bool xOpen)
        {
            string xPath = GVar.Path.DataFile + "291_" + Phases.xGetNameFromID(xPhID) + @"_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            try
            {
                List<PhaseDetail> LstPhdtl = PhaseDetails.xGetList(xPhID);
                if (File.Exists(xPath)) File.Delete(xPath);
                var csvContent = new StringBuilder();
                // Workfront comes second in this layout, ahead of the KMtr columns.
                string csvHeader = "Date,Workfront,KMtr From,KMtr To,Item,Activity,Composition,Quantity,Length,Width,Depth,No,Remark";
                for (int i = 0; i < LstPhdtl.Count; i++)
                {
                    csvHeader += "," + LstPhdtl[i].xName;
                }
                csvContent.AppendLine(csvHeader);
                List<Task> LstRHTasks = MultiTasks.DL_LinOrNonLin(DBConn, xPhID, "1");
                if (LstRHTasks.Count == 0)
                    return 0;
                for (int i = 0; i < LstRHTasks.Count; i++)
                {
                    Task xT = LstRHTasks[i];
                    string x1 = "(";
                    string x2 = ")";
                    if (xT.xRDFrom >= 0)
                    {
                        x1 = "";
                        x2 = "";
                    }
                    string x3 = "(";
                    string x4 = ")";
                    if (xT.xRDTo > 0)
                    {
                        x3 = "";
                        x4 = "";
                    }
                    // The row follows the header order exactly: date, workfront, bracketed or bare
                    // KMtr values, item, activity, and the rest.
                    csvHeader = xT.xDateFrom + "," + WorkFronts.xGetNameFromID(xT.xWFID9) +
                        "," + x1 + xT.xKMtrFrom + x2 + "," + x3 + xT.xKMtrTo + x4 +
                        "," + (Resources.xGetNameFromID(xT.xItemID.Substring(0, 9))) + "," + Resources.xGetNameFromID(xT.xItemID) + "," + xT.xCompositionName + "," + xT.xQuantity.ToString() + "," + xT.xL.ToString() +
                            "," + xT.xW.ToString() + "," + xT.xD.ToString() + "," + xT.xNo.ToString() + "," + xT.xRemark;


                    for (int j = 0; j < LstPhdtl.Count; j++)
                    {
                        // Phase-detail values are appended in the same order as their header
                        // names.
                        csvHeader += "," + xGetPhDtlValues(LstPhdtl[j], xT);
                    }
                    csvContent.AppendLine(csvHeader);
                }
                StreamWriter sw = new StreamWriter(xPath);
                sw.Write(csvContent);
                sw.Close();
                // The file is opened only when xOpen is set.
                if (xOpen)
                    Process.Start(new ProcessStartInfo(xPath) { UseShellExecute = true });
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Writes a given task list, such as the rejected tasks from xReadDPRLinByWF, in the
        /// by-workfront order. It returns 1 when written, 0 for an empty list, and -1 on an
        /// exception.
        /// </summary>
        public static int WriteDPRLinFileByWF(List<Task> xLst, string xPhID, bool xOpen)
        {
            // The name is fixed, so each call replaces the previous Err.csv.
            string xPath = GVar.Path.DataFile + "Err.csv";

            try
            {
                List<PhaseDetail> LstPhdtl = PhaseDetails.xGetList(xPhID);
                if (File.Exists(xPath)) File.Delete(xPath);
                var csvContent = new StringBuilder();
                string csvHeader = "Date,Workfront,KMtr From,KMtr To,Item,Activity,Composition,Quantity,Length,Width,Depth,No,Remark";
                for (int i = 0; i < LstPhdtl.Count; i++)
                {
                    csvHeader += "," + LstPhdtl[i].xName;
                }
                csvContent.AppendLine(csvHeader);
                // This check comes after the delete, so an empty list leaves no Err.csv behind.
                if (xLst.Count == 0)
                    return 0;
                for (int i = 0; i < xLst.Count; i++)
                {
                    Task xT = xLst[i];
                    string x1 = "(";
                    string x2 = ")";
                    // Same bracket rule as the CH export: the KMtr is bracketed when its RD value
                    // is zero or less.
                    if (xT.xRDFrom > 0)
                    {
                        x1 = "";
                        x2 = "";
                    }
                    string x3 = "(";
                    string x4 = ")";
                    if (xT.xRDTo > 0)
                    {
                        x3 = "";
                        x4 = "";
                    }
                    // Tasks from a rejected line hold only the fields set before parsing stopped.
                    // An exception while building a row is shown, and -1 is returned.
                    csvHeader = xT.xDateFrom + "," + WorkFronts.xGetNameFromID(xT.xWFID9) +
                        "," + x1 + xT.xKMtrFrom + x2 + "," + x3 + xT.xKMtrTo + x4 +
                        "," + (Resources.xGetNameFromID(xT.xItemID.Substring(0, 9))) + "," + Resources.xGetNameFromID(xT.xItemID) + "," + xT.xCompositionName + "," + xT.xQuantity.ToString() + "," + xT.xL.ToString() +
                            "," + xT.xW.ToString() + "," + xT.xD.ToString() + "," + xT.xNo.ToString() + "," + xT.xRemark;


                    for (int j = 0; j < LstPhdtl.Count; j++)
                    {
                        csvHeader += "," + xGetPhDtlValues(LstPhdtl[j], xT);
                    }
                    csvContent.AppendLine(csvHeader);
                }
                StreamWriter sw = new StreamWriter(xPath);
                sw.Write(csvContent);
                sw.Close();
                if (xOpen)
                    Process.Start(new ProcessStartInfo(xPath) { UseShellExecute = true });
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// Exports code "2" tasks in the layout xReadNonLinLine reads. There is no early return for
        /// an empty result, so a header-only file is written and 1 is returned.
        /// </summary>
        public static int WriteDPRNonLinFile(SqlConnection DBConn, string xPhID, bool xOpen)
        {
            string xPath = GVar.Path.DataFile + "291_" + Phases.xGetNameFromID(xPhID) + @"_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            try
            {
                List<PhaseDetail> LstPhdtl = PhaseDetails.xGetList(xPhID);
                if (File.Exists(xPath)) File.Delete(xPath);
                var csvContent = new StringBuilder();
                // No KMtr columns are written, because the non-linear import takes KMtr and RD
                // from the structure.
                string csvHeader = "Date,structure Type,Structure Location,Workfront,Item,Activity,Composition,Quantity,Length,Width,Depth,No,Remark";
                for (int i = 0; i < LstPhdtl.Count; i++)
                {
                    csvHeader += "," + LstPhdtl[i].xName;
                }
                csvContent.AppendLine(csvHeader);
                List<Task> LstRHTasks = MultiTasks.DL_LinOrNonLin(DBConn, xPhID, "2");
                for (int i = 0; i < LstRHTasks.Count; i++)
                {
                    Task xT = LstRHTasks[i];
                    // The type name is looked up from the first three characters of xSTId, and the
                    // structure name from the full ID.
                    csvHeader = xT.xDateFrom + "," + STTypes.xGetNameFromID(xT.xSTId.Substring(0, 3)) + "," + Structures.GetNameByID(xT.xSTId) + "," +
                        WorkFronts.xGetNameFromID(xT.xWFID9) + "," + (Resources.xGetNameFromID(xT.xItemID.Substring(0, 9))) + "," + Resources.xGetNameFromID(xT.xItemID) + "," + xT.xCompositionName + "," + xT.xQuantity.ToString() + "," + xT.xL.ToString() +
                            "," + xT.xW.ToString() + "," + xT.xD.ToString() + "," + xT.xNo.ToString() + "," + xT.xRemark;
                    for (int j = 0; j < LstPhdtl.Count; j++)
                    {
                        // Phase-detail values are appended in PhaseDetails order.
                        csvHeader += "," + xGetPhDtlValues(LstPhdtl[j], xT);
                    }
                    csvContent.AppendLine(csvHeader);
                }
                StreamWriter sw = new StreamWriter(xPath);
                sw.Write(csvContent);
                sw.Close();
                if (xOpen)
                    Process.Start(new ProcessStartInfo(xPath) { UseShellExecute = true });
                // 1 is returned whether or not any task rows were written.
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Returns the Task's V field chosen by the detail's xColName, with "-" for names outside
        /// V1..V9. Processor-type values are turned from IDs back into names. Any exception also
        /// yields "-".
        /// </summary>
        private static string xGetPhDtlValues(PhaseDetail xPhDtl, Task xT)
        {
            try
            {
                string xVal = "-";
                if (xPhDtl.xColName == "V1")
                    xVal = xT.V1;
                else if (xPhDtl.xColName == "V2")
                    xVal = xT.V2;
                else if (xPhDtl.xColName == "V3")
                    xVal = xT.V3;
                else if (xPhDtl.xColName == "V4")
                    xVal = xT.V4;
                else if (xPhDtl.xColName == "V5")
                    xVal = xT.V5;
                else if (xPhDtl.xColName == "V6")
                    xVal = xT.V6;
                else if (xPhDtl.xColName == "V7")
                    xVal = xT.V7;
                else if (xPhDtl.xColName == "V8")
                    xVal = xT.V8;
                else if (xPhDtl.xColName == "V9")
                    xVal = xT.V9;
                // The assignment inside the return stores the name and returns it in one step.
                if (xPhDtl.xType == "RPro SS")
                    return xVal = Processors.xGetNameFromID(xVal);
                else
                    return xVal;
            }
            catch
            {
                // "-" on failure keeps the row's column count intact. The IDC import accepts it
                // for Number columns.
                return "-";
            }
        }
    }
}
