/*
 * Moves several configuration tables between the database-backed caches and CSV files, and also
 * writes a per-month completion sheet and imports monthly work-complete figures from a
 * spreadsheet. The four CSV writers share one pattern: they build the text in a StringBuilder,
 * save it under GVar.Path.DataFile with a yyyyMMddHHmmss timestamp in the name, and open it in its
 * associated program when xOpen is true. The three CSV readers also share a pattern: they discard
 * the header line, split each line on commas, filter and build records, then pass each record to a
 * Validate* method. Each Validate* method cleans string fields with xRemoveUnwantedChar1, logs
 * values that are too long, and returns false only when an exception occurs. The surviving records
 * then go to an UpLoad overload that deletes the whole table and inserts the list, and DownLoad
 * reloads the matching in-memory cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CQBClasses;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using System.Data;
using System.Security.Cryptography;
using static DaldaDex.ReadWrite;

namespace DaldaDex
{
    partial class ReadWrite
    {

        #region Sum by month vertical

        /// <summary>
        /// Appends one worksheet row per work front and item for structure xStr, with columns
        /// work-front name, item name, structure name and xPCComplete. xRowNo is passed by ref and
        /// is pre-incremented before each write, so the caller's current row is left untouched and,
        /// on return, xRowNo holds the last row written. Record filtering depends on
        /// xShowCompleteOnly. When it is true, a row is written only if its value is above zero.
        /// When it is false, a found record is still written only if above zero, but an item with
        /// no record always gets a row from a fresh WorkComplete.
        /// </summary>
        public static void xWriteToFilVer_ByMonth1(Worksheet xWS, List<WorkComplete> xLstWCMonth, Structure xStr, bool ShowMinor, bool xShowCompleteOnly, ref int xRowNo)
        {
            // Any exception ends the writing with no message. Rows already written stay on the
            // sheet, and because xRowNo is by ref it keeps its advanced value.
            try
            {
                // Narrows the month's records to this structure before the per-work-front loop, so
                // the inner searches only scan this structure's entries.
                List<WorkComplete> xLstWC = xLstWCMonth.FindAll(p => p.xSTId == xStr.xId9);

                // Each entry supplies an xWFID9 work-front ID linked to the structure within
                // gCur.WFID3. The outer loop emits rows in this list's order.
                List<STWF> xLstSTWF = STWFs.xGetListByStID9(gCur.WFID3, xStr.xId9);

                for (int z = 0; z < xLstSTWF.Count; z++)
                {

                    string xWF9 = xLstSTWF[z].xWFID9;
                    string xWFName = WorkFronts.xGetNameFromID(xLstSTWF[z].xWFID9);

                    // Records for the current structure and work front; the item loop below
                    // searches only this subset.
                    List<WorkComplete> xLstWCWF = xLstWC.FindAll(p => p.xWFID9 == xWF9);

                    List<Resource> xLstItem = WFItems.GetLstItemForWFID9(xWF9);

                    // With ShowMinor false, an item survives only if its xID is in the list
                    // returned for these fixed arguments. Every other item is dropped before any
                    // row is written.
                    if(ShowMinor==false)
                    {
                        List<string> xLstItemMajor = ItemMajorMinors.xGetAllMajorID("102", "2");

                        xLstItem.RemoveAll(p => xLstItemMajor.Contains(p.xID) == false);

                    }

                    //add sum items at last
                    List<Resource> xLstItemSum = new List<Resource>();

                    // Each item flagged xSumActivity is removed and replaced by the resources
                    // returned by Resources.xGetList12 for its ID, and those resources are
                    // appended after the remaining items. i-- after RemoveAt keeps the element
                    // that shifts into slot i from being skipped. For example, [A, B(sum), C]
                    // removes B at i=1, then i goes back to 0 and advances to 1, so C is checked.
                    // The result is [A, C, B's resources]. The appended resources are not checked
                    // for xSumActivity themselves.
                    for (int i = 0; i < xLstItem.Count; i++)
                    {
                        if (xLstItem[i].xSumActivity == true)
                        {
                            xLstItemSum.AddRange(Resources.xGetList12(xLstItem[i].xID));
                            xLstItem.RemoveAt(i); i--;
                        }

                    }
                    xLstItem.AddRange(xLstItemSum);



                    for (int j = 0; j < xLstItem.Count; j++)
                    {


                        string xItemID = xLstItem[j].xID;
                        // Find returns the first record with this item ID, so a second record for
                        // the same item in the same work front and structure is not shown.
                        WorkComplete xT = xLstWCWF.Find(p => p.xItemID == xItemID);

                        // Entered when a record exists or when only completed work is wanted. In
                        // both cases the value must be positive to produce a row, so a missing
                        // record combined with xShowCompleteOnly is skipped.
                        if (xT != null || xShowCompleteOnly)
                        {
                            // The placeholder is only reached with xShowCompleteOnly true, and it
                            // produces a row only if a fresh WorkComplete has a positive
                            // xPCComplete.
                            if (xT == null)
                            {
                                xT = new WorkComplete();
                            }

                            if (xT.xPCComplete > 0)
                            {
                                xRowNo++;
                                Row xRow_WF = xWS.Rows[xRowNo];


                                xRow_WF[0].Value = xWFName;
                                xRow_WF[1].Value = xLstItem[j].xName;
                                xRow_WF[2].Value = xStr.xName;

                                xRow_WF[3].Value = xT.xPCComplete;
                            }


                        }
                        else
                        {
                            // Reached only when no record was found and xShowCompleteOnly is
                            // false. xT is always null here, so the row shows whatever a new
                            // WorkComplete holds in xPCComplete.
                            if (xT == null)
                            {
                                xT = new WorkComplete();
                            }

                            xRowNo++;
                            Row xRow_WF = xWS.Rows[xRowNo];


                            xRow_WF[0].Value = xWFName;
                            xRow_WF[1].Value = xLstItem[j].xName;
                            xRow_WF[2].Value = xStr.xName;

                            xRow_WF[3].Value = xT.xPCComplete;

                        }
                    }
                }
            }
            catch
            {

            }

        }

        #endregion

        #region Work Complete read using NonLin Data


        /// <summary>
        /// Imports one month's work-complete figures from the control's active worksheet. Columns 0
        /// to 3 hold the work-front name, resource name, structure name and figure. Rows are
        /// checked in order, and the first failed lookup shows a message and returns false before
        /// anything reaches the database. If every row passes, the list goes to
        /// WorkCompletes.UpLoad_Month with the fixed argument "2" and xMonth, and the whole
        /// WorkComplete cache is reloaded with DownLoadAll.
        /// </summary>
        public static bool xWCNonLinReadFile(SqlConnection DBConn, SpreadsheetControl SPSC, string xMonth)
        {
            try
            {

                List<WorkComplete> xLst = new List<WorkComplete>();


                // The loop runs i from 1 through RowCount inclusive, so worksheet row 0 is taken
                // as the header. Rows whose first cell trims to empty are skipped rather than
                // rejected.
                int LineCount = SPSC.ActiveWorksheet.GetUsedRange().RowCount;

                // IDs are assigned by incrementing this base before each use. If it returns 500,
                // the first accepted row gets "501", the next "502", and so on.
                int xNewID = WorkCompletes.xGetNewID_NonLin();


                for (int i = 1; i <= LineCount; i++)//starts from hearder InstID,LOaderID it has field header
                {
                    Row xRowSSToProcess = SPSC.ActiveWorksheet.Rows[i];

                    WorkFront xWF = new WorkFront();


                    if (((xRowSSToProcess[0].Value).ToString().Trim()) != "")
                    {

                        ////WF0
                        if (WorkFronts.xGetByName((xRowSSToProcess[0].Value).ToString().Trim(), out xWF) == false)
                        {
                            // i is the zero-based row index, so i + 1 gives the spreadsheet's
                            // one-based row number. Row index 4 is reported as "LineNo : 5".
                            MessageBox.Show("Invalid WF : " + (xRowSSToProcess[0].Value).ToString().Trim() + " : LineNo : " + (i + 1));
                            return false;
                        }

                        ////Inst1
                        Resource xRes = new Resource();
                        if (Resources.xGetByName((xRowSSToProcess[1].Value).ToString().Trim(), out xRes) == false)
                        {
                            MessageBox.Show("Invalid Resource : " + (xRowSSToProcess[1].Value).ToString().Trim() + " : LineNo : " + (i + 1));
                            return false;


                        }


                        ////Loader2
                        Structure xStr = new Structure();
                        // The structure lookup is scoped by the first three characters of the
                        // resolved work front's xID. The same structure name may therefore resolve
                        // differently, or fail, under different work fronts.
                        if (Structures.GetByName(xWF.xID.Substring(0, 3), (xRowSSToProcess[2].Value).ToString().Trim(), out xStr) == false)
                        {
                            MessageBox.Show("Invalid Structure : " + (xRowSSToProcess[2].Value).ToString().Trim() + " : LineNo : " + (i + 1));
                            return false;
                        }

                        Double xPC = 0;

                        // A cell that does not parse as a number leaves xPC at 0, because TryParse
                        // sets its out value to zero on failure. Such a row is imported with a
                        // zero figure rather than rejected.
                        Double.TryParse((xRowSSToProcess[3].Value).ToString().Trim(), out xPC);




                        // All three names may be valid on their own yet not linked. This check
                        // rejects the whole import when the structure, work front and resource do
                        // not belong together.
                        if (STWFs.xCheckSTForWFAndItem(xStr.xId9, xWF.xID, xRes.xID) == false)
                        {
                            MessageBox.Show("Invalid Structure , Resource , WF Combination  : LineNo : " + (i + 1));
                            return false;
                        }

                        xNewID = xNewID + 1;

                        // The structure's xKMtr fills both kilometre positions, and its RD0From
                        // and RD0To fill the range. Each record carries xMonth so the upload can
                        // file it under the selected month.
                        WorkComplete xT = new WorkComplete(xNewID.ToString(), xWF.xID, xRes.xID, xStr.xKMtr, xStr.xKMtr, xStr.xRD0From, xStr.xRD0To, xStr.xId9, "", xPC, xMonth);

                        // ValidateWC returns false only on an exception, so in practice every row
                        // reaching here is added. The ID counter has already advanced either way.
                        if (ValidateWC(xT) == true)
                        {
                            xLst.Add(xT);
                        }
                    }

                }




                // Nothing is written to the database until every row has passed the checks above,
                // so a single bad line leaves the stored data as it was.
                WorkCompletes.UpLoad_Month(DBConn, "2", xMonth, xLst);

                WorkCompletes.DownLoadAll(DBConn);


                return true;
            }

            catch (Exception)
            {


                // An exception, for example from a null cell value or the upload, returns false
                // without a message, unlike the lookup failures above.
                return false;
            }


        }

        #endregion

        /// <summary>
        /// Cleans the record's string fields in place with xRemoveUnwantedChar1. Values longer than
        /// 20 characters for the kilometre and V fields, 700 for the remark or 10 for the month are
        /// written to the error log. Values are logged but not shortened, and the record is still
        /// accepted. The method returns false only when an exception is raised during cleaning or
        /// logging.
        /// </summary>
        internal static bool ValidateWC(WorkComplete T)
        {
            try
            {
                // The cleaned value replaces the field, so the length checked and later uploaded
                // is the cleaned length, not the original.
                T.xKMtrFrom = xRemoveUnwantedChar1(T.xKMtrFrom);
                if (T.xKMtrFrom.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("WCKMtrFrom " + T.xKMtrFrom);
                }


                T.xKMtrTo = xRemoveUnwantedChar1(T.xKMtrTo);
                if (T.xKMtrTo.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("WCKMtrTo " + T.xKMtrTo);
                }

                T.xV1 = xRemoveUnwantedChar1(T.xV1);
                if (T.xV1.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("WCV1" + T.xV1);
                }

                T.xV2 = xRemoveUnwantedChar1(T.xV2);
                if (T.xV2.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("WCV2" + T.xV2);
                }

                T.xV3 = xRemoveUnwantedChar1(T.xV3);
                if (T.xV3.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("WCV3" + T.xV3);
                }

                T.xV4 = xRemoveUnwantedChar1(T.xV4);
                if (T.xV4.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("WCV4" + T.xV4);
                }

                T.xV5 = xRemoveUnwantedChar1(T.xV5);
                if (T.xV5.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("WCV5" + T.xV5);
                }

                T.xRemark = xRemoveUnwantedChar1(T.xRemark);
                if (T.xRemark.Length > 700)
                {
                    PTMFunctions.WriteToErrorLog("WCRemark" + T.xRemark);
                }
                T.xMonth = xRemoveUnwantedChar1(T.xMonth);
                if (T.xMonth.Length > 10)
                {
                    PTMFunctions.WriteToErrorLog("WCMonth" + T.xMonth);
                }


                return true;

            }
            catch (Exception EX)
            {
                return false;

            }
        }

        #region xMoAppUserForm


        /// <summary>
        /// Exports every MoApp_UserForm entry, sorted by xType, as user ID, form name and type.
        /// Stored form IDs are turned into display names according to type, and the reader turns
        /// those names back into IDs. For type "P", nine-character IDs are looked up in
        /// PhDEFormDefs and other IDs in Phases. Type "R" uses RTFormDef912s and type "D" uses
        /// RDCDefs. Any other type is written with an empty name.
        /// </summary>
        public static bool xMoAppUserFormWriteFile(bool xOpen)
        {
            try
            {

                string FileName = GVar.Path.DataFile + "602_MoApp_UserForm- " + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                List<MoApp_UserForm> xLst = MoApp_UserForms.xGetList().OrderBy(p => p.xType).ToList();

                string xRow = "";

                StringBuilder sb = new StringBuilder();
                // The second column holds the form name, not the ID, despite the header text. The
                // reader treats Data[1] as a name accordingly.
                sb.AppendLine("xUserID,FormID,xType");

                // With an empty list the file still gets created and contains only the header
                // line.
                if (xLst.Count > 0)
                {
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        string xFormName = "";


                        //get form name
                        if (xLst[i].xType == "P")
                        {
                            if (xLst[i].xFormId.Length == 9)
                            {
                                PhDEFormDefs.xGetNameFromID(xLst[i].xFormId, out xFormName);
                            }
                            else
                            {
                                xFormName = Phases.xGetNameFromID(xLst[i].xFormId);
                            }
                        }

                        if (xLst[i].xType == "R")
                        {
                            xFormName = RTFormDef912s.xGetNameFromID(xLst[i].xFormId);
                        }

                        if (xLst[i].xType == "D")
                        {
                            RDCDefs.GetNameFromID(xLst[i].xFormId, out xFormName);
                        }



                        // Values are joined with bare commas and no quoting. The reader's
                        // Split(',') lines up with these columns only when no user ID or form name
                        // contains a comma.
                        xRow = xLst[i].xUserId + "," + xFormName + "," + xLst[i].xType;

                        sb.AppendLine(xRow);
                    }

                }



                StreamWriter sw = new StreamWriter(FileName);
                sw.Write(sb);
                sw.Close();
                sw.Dispose();


                if (xOpen == true)
                {
                    // UseShellExecute = true opens the CSV in the program associated with its
                    // extension rather than trying to run it as an executable.
                    Process.Start(new ProcessStartInfo(FileName) { UseShellExecute = true });
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole user-form permission table from a CSV laid out as the export writes
        /// it: user ID, form name, type. Lines with fewer than three fields or a type other than P,
        /// R or D are skipped. A (user, form ID) pair already collected makes later duplicates drop
        /// out, so the first line wins. The cache is reloaded only when the transactional UpLoad
        /// succeeds.
        /// </summary>
        public static bool xMoAppUserFormReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                // The first ReadLine consumes the header, so the file must have one. Without it,
                // the first permission line is lost.
                StreamReader sr = new StreamReader(xFileName);

                string xLine = "";
                string[] Data;

                List<MoApp_UserForm> xLst = new List<MoApp_UserForm>();

                //Read the header string
                xLine = sr.ReadLine();

                do
                {
                    xLine = sr.ReadLine();
                    if (xLine == null) break;

                    // Extra fields beyond the third are ignored, so trailing columns do not stop a
                    // line from loading.
                    Data = xLine.Split(',');

                    //valdiate the no of items
                    if (Data.Count() >= 3)
                    {
                        string xName = Data[1];

                        MoApp_UserForm xT = new MoApp_UserForm();


                        xT.xUserId = Data[0];

                        //skip invalid data
                        if ((Data[2] != "P") && (Data[2] != "R") && (Data[2] != "D"))
                            continue;

                        //get forms ID
                        if (Data[2] == "P")
                        {
                            // The out-parameter overload of Phases.xGetIDFromName is tried first.
                            // The return-value overload is used only when that leaves the ID empty
                            // or null.
                            Phases.xGetIDFromName(xName, out xT.xFormId);

                            if ((xT.xFormId == "") || (xT.xFormId == null))
                            {
                                xT.xFormId = Phases.xGetIDFromName(xName);
                            }


                        }

                        if (Data[2] == "R")
                        {
                            RTFormDef912s.xGetIDByName(xName, out xT.xFormId);
                        }

                        if (Data[2] == "D")
                        {
                            RDCDefs.GetIDFromName(xName, out xT.xFormId);
                        }



                        xT.xType = Data[2];

                        // Duplicates are judged on the resolved form ID, so two different names
                        // that resolve to the same ID for one user count as one entry. For
                        // example, "u1,FormA,P" appearing twice keeps only the first.
                        if (xLst.Exists(p => p.xUserId == xT.xUserId && p.xFormId == xT.xFormId) == false)
                        {
                            if (ValidateMoAppUserForm(xT) == true)
                            {
                                xLst.Add(xT);
                            }
                        }

                    }
                } while (xLine != null);

                // The reader is closed only on this normal path. It is closed before the upload so
                // the database work runs with the file released.
                sr.Close();



                // On a failed upload the method returns before DownLoad, so the in-memory
                // MoApp_UserForm list keeps its previous contents.
                if (!UpLoad(DBConn, xLst)) return false;

                MoApp_UserForms.DownLoad(DBConn);





                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Delete-then-insert of the full permission table. When the insert fails, the delete is
        /// rolled back and false is returned.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn, List<MoApp_UserForm> xLst)
        {
            try
            {
                // The transaction is opened with a plain T-SQL statement on DBConn. The delete and
                // the inserts fall inside it only because they are issued on the same open
                // connection before the COMMIT or ROLLBACK.
                new SqlCommand("BEGIN TRANSACTION", DBConn).ExecuteNonQuery();

                //Delete existing data
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MoApp_UserForm", false);

                //Upload data from xLst
                bool xDone = MoApp_UserForms.ActualDBUpLoad(DBConn, xLst);
                // Commits only when ActualDBUpLoad reports success. Otherwise the rollback
                // restores the rows removed by the DELETE.
                new SqlCommand(xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", DBConn).ExecuteNonQuery();
                return xDone;
            }
            catch
            {
                // The @@TRANCOUNT guard avoids a ROLLBACK error when the exception happened before
                // BEGIN or after the transaction had ended. The inner empty catch keeps a failing
                // rollback from escaping, so the method still returns false.
                try { new SqlCommand("IF @@TRANCOUNT > 0 ROLLBACK TRANSACTION", DBConn).ExecuteNonQuery(); } catch { }
                return false;
            }

        }

        /// <summary>
        /// Cleans the user and form text fields in place. Type values over 20 characters, user type
        /// over 5, user name over 50, mobile number over 20 and form name over 200 are logged but
        /// kept. xUserId and xFormId are not cleaned here. The method returns true unless an
        /// exception occurs.
        /// </summary>
        internal static bool ValidateMoAppUserForm(MoApp_UserForm T)
        {
            try
            {
                T.xType = xRemoveUnwantedChar1(T.xType);
                if (T.xType.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("UserFormType " + T.xType);
                }

                T.xUserType = xRemoveUnwantedChar1(T.xUserType);
                if (T.xUserType.Length > 5)
                {
                    PTMFunctions.WriteToErrorLog("UserFormUserType " + T.xUserType);
                }

                T.xUserName = xRemoveUnwantedChar1(T.xUserName);
                if (T.xUserName.Length > 50)
                {
                    PTMFunctions.WriteToErrorLog("UserFormUserName " + T.xUserName);
                }

                T.xUserMobNo = xRemoveUnwantedChar1(T.xUserMobNo);
                if (T.xUserMobNo.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("UserFormUserMobNo " + T.xUserMobNo);
                }

                T.xFormName = xRemoveUnwantedChar1(T.xFormName);
                if (T.xFormName.Length > 200)
                {
                    PTMFunctions.WriteToErrorLog("UserFormName " + T.xFormName);
                }

                return true;
            }
            catch (Exception EX)
            {
                return false;
            }
        }

        #endregion

        #region xRepDef

        /// <summary>
        /// Exports report definitions whose xID is exactly six characters, in xSeqNo order, as 19
        /// comma-joined columns matching the header. Boolean fields are written with ToString as
        /// "True" or "False", which Convert.ToBoolean in xRepDefReadFile reads back. An exception
        /// is shown in a message box and the method returns false.
        /// </summary>
        public static bool xRepDefWriteFile(bool xOpen)
        {
            try
            {

                string FileName = GVar.Path.DataFile + "401_ReportDefs-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                string xRow = "";

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("xID,xName,xPhase,xWF,xItem,xRes,xProcessor,xChOrTime,xInc,xV1,xV2,xStructure,xMonth,xClubWF,xLorQorAmt,ApplyRPFilter,RPFieldName,RPFieldValue,xSeqNo");


                // Only six-character IDs are exported. Because the import deletes the whole table,
                // definitions with other ID lengths would not survive an export followed by a
                // re-import.
                List<ReportDef> xLstALL = ReportDefs.GetList().FindAll(p => p.xID.Length == 6).OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLstALL.Count; i++)
                {
                    xRow = xLstALL[i].xID + "," + xLstALL[i].xName + "," + xLstALL[i].xPhase + "," + xLstALL[i].xWF + "," + xLstALL[i].xItem + ","
                          + xLstALL[i].xRes + "," + xLstALL[i].xProcessor + "," + xLstALL[i].xChOrTime + "," + xLstALL[i].xInc + ","
                          + xLstALL[i].xV1 + "," + xLstALL[i].xV2 + "," + xLstALL[i].xStructure.ToString() + ","
                          + xLstALL[i].xMonth + "," + xLstALL[i].xClubWF.ToString();

                    xRow = xRow + "," + xLstALL[i].xLorQorAmt + "," + xLstALL[i].ApplyRPFilter.ToString() + "," + xLstALL[i].RPFieldName + "," + xLstALL[i].RPFieldValue + "," + xLstALL[i].xSeqNo.ToString();

                    sb.AppendLine(xRow);
                }


                // StreamWriter with only a path overwrites any existing file and writes UTF-8
                // without a byte-order mark.
                StreamWriter sw = new StreamWriter(FileName);
                sw.Write(sb);
                sw.Close();


                if (xOpen == true)
                {
                    Process.Start(new ProcessStartInfo(FileName) { UseShellExecute = true });
                }

                return true;
            }

            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
                return false;
            }


        }

        /// <summary>
        /// Rebuilds the report-definition table from a CSV in the export's 19-column order. Only
        /// lines with more than three fields and a six-character first field are used. Such lines
        /// must carry all 19 columns with valid booleans and an integer sequence number. A short
        /// line or bad value throws, and the method returns false before anything is deleted. After
        /// the upload, the cache is reloaded whatever the upload's result, and that result is
        /// returned.
        /// </summary>
        public static bool xRepDefReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                StreamReader sr = new StreamReader(xFileName);

                string xLine = "";
                string[] Data;

                string xID = "";
                string xName = "";
                string xPhase = "";
                string xWF = "";
                string xItem = "";
                string xRes = "";
                string xProcSS = "";
                string xChOrTime = "";
                string xInc = "";
                string xV1 = "";
                string xV2 = "";
                string xStrucSSID = "";
                string xMonth = "";
                string xClubWF = "";
                string xLorQorAmt = "";
                string xApplyRPFilter = "";
                string xRPFieldName = "";
                string xRPFieldValue = "";
                string xSeqNo = "";

                List<ReportDef> xLst = new List<ReportDef>();

                //Read the header string
                xLine = sr.ReadLine();

                do
                {
                    xLine = sr.ReadLine();
                    if (xLine == null)
                        break;

                    Data = xLine.Split(',');

                    //valdiate the no of items
                    if (Data.Count() > 3)
                    {
                        xID = Data[0];
                        if (xID.Length == 6)
                        {

                            xName = Data[1];
                            xPhase = Data[2];
                            xWF = Data[3];
                            xItem = Data[4];
                            xRes = Data[5];
                            xProcSS = Data[6];
                            xChOrTime = Data[7];
                            xInc = Data[8];
                            xV1 = Data[9];
                            xV2 = Data[10];
                            xStrucSSID = Data[11];
                            xMonth = Data[12];
                            xClubWF = Data[13];

                            xLorQorAmt = Data[14];
                            xApplyRPFilter = Data[15];
                            xRPFieldName = Data[16];
                            xRPFieldValue = Data[17];
                            xSeqNo = Data[18];

                            ReportDef xT = new ReportDef();

                            xT.xID = xID;
                            xT.xName = xName;
                            xT.xPhase = xPhase;
                            xT.xWF = xWF;
                            xT.xItem = xItem;
                            xT.xRes = xRes;
                            xT.xProcessor = xProcSS;
                            xT.xChOrTime = xChOrTime;
                            xT.xInc = xInc;
                            xT.xV1 = xV1;
                            xT.xV2 = xV2;
                            // Convert.ToBoolean accepts "True" or "False" in any case. Any other
                            // text throws, which ends the whole import.
                            xT.xStructure = Convert.ToBoolean(xStrucSSID);
                            xT.xMonth = xMonth;
                            xT.xClubWF = Convert.ToBoolean(xClubWF);

                            xT.xLorQorAmt = xLorQorAmt;
                            xT.ApplyRPFilter = Convert.ToBoolean(xApplyRPFilter);
                            xT.RPFieldName = xRPFieldName;
                            xT.RPFieldValue = xRPFieldValue;
                            xT.xSeqNo = Convert.ToInt32(xSeqNo);

                            if (ValidateRepDef(xT) == true)
                            {
                                xLst.Add(xT);
                            }
                        }
                    }

                } while (xLine != null);

                // DownLoad runs even if the upload failed, so the cache always reflects what the
                // database holds afterwards, including a table left partly loaded.
                bool xUploaded = UpLoad(DBConn, xLst);

                ReportDefs.DownLoad(DBConn);
                return xUploaded;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes every report definition, then inserts the list. A failed delete stops before the
        /// insert. No transaction wraps the two steps, unlike the MoApp_UserForm overload, so an
        /// insert failure leaves the earlier rows deleted.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn, List<ReportDef> xLst)
        {
            try
            {
                //Delete existing data
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjReportDef", false) == false)
                {
                    return false;
                }

                //Upload data from xLst
                return ReportDefs.ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Cleans the definition's text fields in place and logs, without shortening, any value
        /// past its limit. The limits are 100 for names and text, 10 for month, ChOrTime and Inc,
        /// 500 for V1 and V2, and 5 for LorQorAmt. The method returns false only on an exception.
        /// </summary>
        internal static bool ValidateRepDef(ReportDef T)
        {
            try
            {
                T.xName = xRemoveUnwantedChar1(T.xName);
                if (T.xName.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepName " + T.xName);
                }

                T.xPhase = xRemoveUnwantedChar1(T.xPhase);
                if (T.xPhase.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepPhaseName " + T.xPhase);
                }

                T.xWF = xRemoveUnwantedChar1(T.xWF);
                if (T.xWF.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepWFName " + T.xWF);
                }

                T.xItem = xRemoveUnwantedChar1(T.xItem);
                if (T.xItem.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepItemName " + T.xItem);
                }

                T.xRes = xRemoveUnwantedChar1(T.xRes);
                if (T.xRes.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepResName " + T.xRes);
                }

                T.xProcessor = xRemoveUnwantedChar1(T.xProcessor);
                if (T.xProcessor.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepProcName " + T.xProcessor);
                }

                T.xMonth = xRemoveUnwantedChar1(T.xMonth);
                if (T.xMonth.Length > 10)
                {
                    PTMFunctions.WriteToErrorLog("RepMonth " + T.xMonth);
                }

                T.xStrSSID = xRemoveUnwantedChar1(T.xStrSSID);
                if (T.xStrSSID.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepStrSSID " + T.xStrSSID);
                }

                T.xChOrTime = xRemoveUnwantedChar1(T.xChOrTime);
                if (T.xChOrTime.Length > 10)
                {
                    PTMFunctions.WriteToErrorLog("RepChOrTime " + T.xChOrTime);
                }

                T.xInc = xRemoveUnwantedChar1(T.xInc);
                if (T.xInc.Length > 10)
                {
                    PTMFunctions.WriteToErrorLog("RepInc " + T.xInc);
                }

                T.xV1 = xRemoveUnwantedChar1(T.xV1);
                if (T.xV1.Length > 500)
                {
                    PTMFunctions.WriteToErrorLog("RepV1 " + T.xV1);
                }

                T.xV2 = xRemoveUnwantedChar1(T.xV2);
                if (T.xV2.Length > 500)
                {
                    PTMFunctions.WriteToErrorLog("RepV2 " + T.xV2);
                }


                T.xLorQorAmt = xRemoveUnwantedChar1(T.xLorQorAmt);
                if (T.xLorQorAmt.Length > 5)
                {
                    PTMFunctions.WriteToErrorLog("RepxLorQorAmt " + T.xLorQorAmt);
                }

                T.RPFieldName = xRemoveUnwantedChar1(T.RPFieldName);
                if (T.RPFieldName.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepRPFieldName" + T.RPFieldName);
                }

                T.RPFieldValue = xRemoveUnwantedChar1(T.RPFieldValue);
                if (T.RPFieldValue.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepRPFieldValue " + T.RPFieldValue);
                }


                return true;

            }
            catch (Exception EX)
            {
                return false;

            }
        }

        #endregion

        #region xRTRepDef

        /// <summary>
        /// Exports the six-character-ID entries of RTRepDef1s, in xSeqNo order, as seven columns.
        /// The timestamp follows "403_ReportDefs-RT" with no separator. Errors are shown in a
        /// message box and the method returns false.
        /// </summary>
        public static bool xRTRepDefWriteFile(bool xOpen)
        {
            try
            {

                string FileName = GVar.Path.DataFile + "403_ReportDefs-RT" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                string xRow = "";

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("xID,xName,xProcSS,xRes1SS,xRes2SS,xItemSS,xSeqNo");

                List<RTRepDef1> xLstALL = RTRepDef1s.xGetList().FindAll(p => p.xID.Length == 6).OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLstALL.Count; i++)
                {
                    xRow = xLstALL[i].xID + "," + xLstALL[i].xName + "," + xLstALL[i].xProcSS + "," + xLstALL[i].xRes1SS + "," + xLstALL[i].xRes2SS + ","
                          + xLstALL[i].xItemSS + "," + xLstALL[i].xSeqNo.ToString();

                    sb.AppendLine(xRow);
                }


                StreamWriter sw = new StreamWriter(FileName);
                sw.Write(sb);
                sw.Close();


                if (xOpen == true)
                {
                    Process.Start(new ProcessStartInfo(FileName) { UseShellExecute = true });
                }

                return true;
            }

            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
                return false;
            }
        }

        /// <summary>
        /// Rebuilds PTM_RTRepDef1 from a seven-column CSV in the export's order. Lines need more
        /// than three fields and a six-character xID, and Data[6] must exist and parse as an
        /// integer, or the exception returns false before any upload. As in xRepDefReadFile, the
        /// cache is reloaded regardless of the upload's result.
        /// </summary>
        public static bool xxRTRepDefReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                StreamReader sr = new StreamReader(xFileName);

                string xLine = "";
                string[] Data;

                string xID = "";
                string xName = "";
                string xSSProc = "";
                string xRes1SS = "";
                string xRes2SS = "";
                string xItemSS = "";
                int xSeqNo;

                List<RTRepDef1> xLst = new List<RTRepDef1>();

                //Read the header string
                xLine = sr.ReadLine();

                do
                {
                    xLine = sr.ReadLine();
                    if (xLine == null) break;

                    Data = xLine.Split(',');

                    //valdiate the no of items
                    if (Data.Count() > 3)
                    {
                        xID = Data[0];
                        if (xID.Length == 6)
                        {
                            xName = Data[1];
                            xSSProc = Data[2];
                            xRes1SS = Data[3];
                            xRes2SS = Data[4];
                            xItemSS = Data[5];
                            xSeqNo = Convert.ToInt32(Data[6]);

                            RTRepDef1 xT = new RTRepDef1();

                            xT.xID = xID;
                            xT.xName = xName;
                            xT.xProcSS = xSSProc;
                            xT.xRes1SS = xRes1SS;
                            xT.xRes2SS = xRes2SS;
                            xT.xItemSS = xItemSS;
                            xT.xSeqNo = Convert.ToInt32(xSeqNo);

                            if (ValidateRTRepDef(xT) == true)
                            {
                                xLst.Add(xT);
                            }
                        }
                    }

                } while (xLine != null);

                bool xUploaded = UpLoad(DBConn, xLst);

                RTRepDef1s.DownLoad(DBConn);
                return xUploaded;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Delete-then-insert for the RT report table with the same order and the same lack of a
        /// transaction as the ReportDef overload. A failed delete returns false before anything is
        /// inserted.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn, List<RTRepDef1> xLst)
        {
            try
            {
                //Delete existing data
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_RTRepDef1", false) == false)
                {
                    return false;
                }

                //Upload data from xLst
                return RTRepDef1s.ActualDBUpLoad(DBConn, xLst);
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Cleans the ID, name, processor and resource fields in place. xID over 20 characters and
        /// the others over 100 are logged but kept. xID was already filtered to six characters
        /// before cleaning, so a cleaned ID can end up shorter. The method returns false only on an
        /// exception.
        /// </summary>
        internal static bool ValidateRTRepDef(RTRepDef1 T)
        {
            try
            {
                T.xID = xRemoveUnwantedChar1(T.xID);
                if (T.xID.Length > 20)
                {
                    PTMFunctions.WriteToErrorLog("RTRepID " + T.xID);
                }

                T.xName = xRemoveUnwantedChar1(T.xName);
                if (T.xName.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepName " + T.xName);
                }

                T.xProcSS = xRemoveUnwantedChar1(T.xProcSS);
                if (T.xProcSS.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepProcSS " + T.xProcSS);
                }

                T.xRes1SS = xRemoveUnwantedChar1(T.xRes1SS);
                if (T.xRes1SS.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepResSS1 " + T.xRes1SS);
                }

                T.xRes2SS = xRemoveUnwantedChar1(T.xRes2SS);
                if (T.xRes2SS.Length > 100)
                {
                    PTMFunctions.WriteToErrorLog("RepResSS2 " + T.xRes2SS);
                }


                return true;

            }
            catch (Exception EX)
            {
                return false;

            }
        }



        #endregion

        #region xStripChartDef

        /// <summary>
        /// Exports strip-chart definitions with six-character IDs, in xSeqNo order, as 14 columns.
        /// Here xSeqNo sits before the three RP filter fields, whereas the report-definition export
        /// puts it last. Booleans are written as "True" or "False". Errors are shown in a message
        /// box and the method returns false.
        /// </summary>
        public static bool xStripChartDefWriteFile(bool xOpen)
        {
            try
            {

                string FileName = GVar.Path.DataFile + "402_ReportDefs-StripCharts" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                string xRow = "";

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("xID,xName,xPhase,xWF,xItem,xSetting,xV1,xV2,xStrSSID,xWCMonth,xSeqNo,ApplyRPFilter,RPFieldName,RPFieldValue");

                List<StripChartDef> xLstALL = StripChartDefs.xGetList().FindAll(p => p.xID.Length == 6).OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLstALL.Count; i++)
                {

                    // Values are joined without quoting, so a comma inside any field would shift
                    // every later column for that row.
                    xRow = xLstALL[i].xID + "," + xLstALL[i].xName + "," + xLstALL[i].xPhase + "," + xLstALL[i].xWF + "," + xLstALL[i].xItem + ","
                         + xLstALL[i].xSetting + "," + xLstALL[i].xV1 + "," + xLstALL[i].xV2 + ","
                         + xLstALL[i].xStrSSID + "," + xLstALL[i].xWCMonth + "," + xLstALL[i].xSeqNo.ToString();

                    xRow = xRow + "," + xLstALL[i].ApplyRPFilter.ToString() + "," + xLstALL[i].RPFieldName + "," + xLstALL[i].RPFieldValue;
                    sb.AppendLine(xRow);
                }


                StreamWriter sw = new StreamWriter(FileName);
                sw.Write(sb);
                sw.Close();


                if (xOpen == true)
                {
                    Process.Start(new ProcessStartInfo(FileName) { UseShellExecute = true });
                }

                return true;
            }

            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
                return false;
            }
        }

        #endregion
    }

}
