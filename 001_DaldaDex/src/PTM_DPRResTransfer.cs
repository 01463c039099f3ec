/*
 * Moves resource-transfer records between the table dbo.PTM_DPRResTransfer, an in-memory list and
 * the active worksheet of a spreadsheet. DownLoad reads the whole table into the static list mLst.
 * UpLoad writes that list back by deleting every row and inserting the list again through
 * ActualDBUpLoad. Both reads pass through ActualDBDownLoad, which turns each reader row into a
 * DPRResTransfer with ActualDBDownLoad1. PopWS fetches only one DPRID's rows and writes fourteen
 * of their fields to the sheet. UpLoad sends whatever mLst holds, so an UpLoad with no DownLoad
 * before it leaves the table empty.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    class PTM_DPRResTransfer
    {
        /// <summary>
        /// Static cache shared by DownLoad, which replaces it with a fresh list, and by UpLoad,
        /// which writes it back. It starts as an empty list, so an UpLoad before any DownLoad
        /// deletes every row and inserts none.
        /// </summary>
        static List<CQBClasses.DPRResTransfer> mLst = new List<CQBClasses.DPRResTransfer>();

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each apostrophe, so
        /// O'Neil becomes O''Neil. Null becomes an empty string, so a null field is stored as ''
        /// rather than NULL.
        /// </summary>
        static string SqlStr(object xVal)
        {
            return xVal == null ? "" : xVal.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Inserts the list in batches of up to 100 rows, one multi-row INSERT per batch. For 250
        /// rows that is three statements of 100, 100 and 50 rows. An empty list runs one pass,
        /// sends nothing and returns true. A batch the database refuses, or any exception, returns
        /// false, and batches already sent stay in the table.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<CQBClasses.DPRResTransfer> xLst)
        {
            try
            {
                // Absolute index of the row being placed. After each pass it ends at
                // iiBatch*100+99, and the loop's exit test compares that value with the count.
                int ii = 0;
                int iiBatch = 0;
                string xTimeStamp;
                xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool xFlag = false;
                    StringBuilder xValues = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        // Index over the whole list: pass 2, slot 5 is row 205. Slots past the end
                        // are skipped, so the last batch can be short.
                        ii = iiBatch * 100 + i;
                        if (ii < xLst.Count)
                        {
                            CQBClasses.DPRResTransfer xNew = xLst[ii];
                            // Each tuple starts with a comma. Text fields go through SqlStr inside
                            // quotes, while xQuantity, xRate, xL, xB, xD and xNo are written
                            // unquoted from their ToString text.
                            string xValue = ",('" + SqlStr(xNew.xID) + "','" + SqlStr(xNew.DPRID) + "','" + SqlStr(xNew.xProc1) + "','" + SqlStr(xNew.xProc3) + "','" + SqlStr(xNew.xProc11);
                            xValue = xValue + "','" + SqlStr(xNew.xProc12) + "','" + SqlStr(xNew.xProc13) + "','" + SqlStr(xNew.xResID);
                            xValue = xValue + "','" + SqlStr(xNew.xResComp) + "'," + xNew.xQuantity.ToString() + "," + xNew.xRate.ToString() + ",'" + SqlStr(xNew.xVehicleNo) + "'," + xNew.xL.ToString() + "," + xNew.xB.ToString();
                            xValue = xValue + "," + xNew.xD.ToString() + "," + xNew.xNo.ToString() + ",'" + SqlStr(xNew.xRemark1);
                            xValue = xValue + "','" + SqlStr(xNew.xRemark2) + "','" + SqlStr(xNew.xTimeFrom) + "','" + SqlStr(xNew.xTimeTo);
                            xValue = xValue + "','" + SqlStr(xNew.V1) + "','" + SqlStr(xNew.V2) + "','" + SqlStr(xNew.V3) + "','" + SqlStr(xNew.V4);
                            xValue = xValue + "','" + SqlStr(xNew.V5) + "','" + SqlStr(xNew.V6) + "','" + SqlStr(xNew.V7) + "','" + SqlStr(xNew.V8) + "','" + SqlStr(xNew.xFlag);
                            // The xUserId column gets the UserID of the current connection
                            // settings, not the record's own xUserId. Rows that are read and
                            // written back therefore carry the uploading user.
                            xValue = xValue + "','" + SqlStr(CQBClasses.GVar.ConnString.UserID) + "','" + SqlStr(xNew.xStyleID) + "','" + SqlStr(xNew.xTimeStamp) + "','" + SqlStr(xNew.xIFileName) + "','" + SqlStr(xNew.xLatLong);
                            xValue = xValue + "','" + SqlStr(xNew.xApproval1) + "','" + SqlStr(xNew.xApproval2) + "')";
                            xValues.Append(xValue);
                            // Marks that this pass found at least one row. A pass that starts past
                            // the end of the list leaves it false and sends no statement.
                            xFlag = true;
                        }
                    }
                    iiBatch = iiBatch + 1;
                    if (xFlag)
                    {
                        string xSQL;
                        // Substring(1) drops the leading comma of the first tuple. The column list
                        // here must stay in the same order as the tuple fields built above.
                        xSQL = "INSERT INTO dbo.PTM_DPRResTransfer (xID,DPRID,xProc1,xProc3,xProc11,xProc12,xProc13,xResID,xResComp,xQuantity,xRate,xVehicleNo,xL,xB,xD,xNo,xRemark1,xRemark2,xTimeFrom,xTimeTo,V1,V2,V3,V4,V5,V6,V7,V8,xFlag,xUserId,xStyleID,xTimeStamp,xIFileName,xLatLong,xApproval1,xApproval2) VALUES" + xValues.ToString().Substring(1);
                        // Stops at the first refused batch, and later rows are not attempted.
                        if (!CQSQL.ExeNonQuery(DBConn, xSQL, false)) { return false; }
                    }
                } while (ii < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole table with the cached list: every row is deleted first, then mLst is
        /// inserted. If the delete reports failure, nothing is inserted. The delete and the inserts
        /// run in one transaction, so a refused insert keeps the stored rows and returns false.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                // Sent as its own statement on DBConn, so the delete and the inserts that follow
                // run inside it. Its result is not checked.
                CQSQL.ExeNonQuery(DBConn, "BEGIN TRANSACTION", false);
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_DPRResTransfer", false))
                { CQSQL.ExeNonQuery(DBConn, "ROLLBACK TRANSACTION", false); return false; };
                // With mLst empty this returns true, and the commit then leaves the table empty.
                bool xDone = ActualDBUpLoad(DBConn, mLst);
                // Commits only when every batch went in; otherwise the rollback brings back the
                // rows the delete removed.
                CQSQL.ExeNonQuery(DBConn, xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", false);
                return xDone;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads every remaining reader row into a new list. A row that ActualDBDownLoad1 cannot
        /// convert is left out and reading goes on. An exception from the reader itself shows its
        /// message and returns an empty list, dropping the rows already read.
        /// </summary>
        public static List<CQBClasses.DPRResTransfer> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<CQBClasses.DPRResTransfer> xLst = new List<CQBClasses.DPRResTransfer>();
                while (oReader.Read())
                {
                    // This object is replaced through the out parameter.
                    CQBClasses.DPRResTransfer xNew = new CQBClasses.DPRResTransfer();
                    if (ActualDBDownLoad1(oReader, out xNew))
                    {

                        xLst.Add(xNew);
                    };
                }
                return xLst;
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message);
                return new List<CQBClasses.DPRResTransfer>();
            }
        }

        public static bool ActualDBDownLoad1(SqlDataReader oReader, out CQBClasses.DPRResTransfer xNew)
        {
            // Set before the try so the out parameter holds an object even when conversion fails;
            // the caller ignores it in that case.
            xNew = new CQBClasses.DPRResTransfer();
            try
            {
                xNew.xID = oReader["xID"].ToString().Trim();
                xNew.DPRID = oReader["DPRID"].ToString().Trim();
                xNew.xProc1 = oReader["xProc1"].ToString().Trim();
                xNew.xProc3 = oReader["xProc3"].ToString().Trim();
                xNew.xProc11 = oReader["xProc11"].ToString().Trim();
                xNew.xProc12 = oReader["xProc12"].ToString().Trim();
                xNew.xProc13 = oReader["xProc13"].ToString().Trim();
                xNew.xResID = oReader["xResID"].ToString().Trim();
                xNew.xResComp = oReader["xResComp"].ToString().Trim();
                xNew.xQuantity = Convert.ToDouble(oReader["xQuantity"].ToString());
                xNew.xRate = Convert.ToDouble(oReader["xRate"].ToString().Trim());
                xNew.xVehicleNo = oReader["xVehicleNo"].ToString();
                xNew.xL = Convert.ToDouble(oReader["xL"].ToString());
                xNew.xB = Convert.ToDouble(oReader["xB"].ToString());
                xNew.xD = Convert.ToDouble(oReader["xD"].ToString());
                xNew.xNo = Convert.ToDouble(oReader["xNo"].ToString());
                xNew.xRemark1 = oReader["xRemark1"].ToString().Trim();
                xNew.xRemark2 = oReader["xRemark2"].ToString().Trim();
                xNew.xTimeFrom = oReader["xTimeFrom"].ToString().Trim();
                xNew.xTimeTo = oReader["xTimeTo"].ToString().Trim();
                xNew.V1 = oReader["V1"].ToString().Trim();
                xNew.V2 = oReader["V2"].ToString().Trim();
                xNew.V3 = oReader["V3"].ToString().Trim();
                xNew.V4 = oReader["V4"].ToString().Trim();
                xNew.V5 = oReader["V5"].ToString().Trim();
                xNew.V6 = oReader["V6"].ToString().Trim();
                xNew.V7 = oReader["V7"].ToString().Trim();
                xNew.V8 = oReader["V8"].ToString().Trim();
                xNew.xFlag = oReader["xFlag"].ToString().Trim();
                xNew.xUserId = oReader["xUserId"].ToString().Trim();
                xNew.xStyleID = oReader["xStyleID"].ToString().Trim();
                xNew.xTimeStamp = oReader["xTimeStamp"].ToString().Trim();
                xNew.xIFileName = oReader["xIFileName"].ToString().Trim();
                xNew.xLatLong = oReader["xLatLong"].ToString().Trim();
                xNew.xApproval1 = oReader["xApproval1"].ToString().Trim();
                xNew.xApproval2 = oReader["xApproval2"].ToString().Trim();
                return true;
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message);
                return false;
            }
        }

        /// <summary>
        /// Reloads mLst with every row of the table. The list is cleared first, so if the query
        /// cannot run, mLst stays empty and no error is reported.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_DPRResTransfer", DBConn);
                oCmd.CommandType = CommandType.Text;
                List<CQBClasses.DPRResTransfer> xLst = new List<CQBClasses.DPRResTransfer>();
                using (SqlDataReader xExeRdr = oCmd.ExecuteReader())
                {
                    // Replaces mLst with a new list rather than filling the cleared one. The using
                    // block closes the reader once all rows are read.
                    mLst = ActualDBDownLoad(xExeRdr);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the rows whose DPRID equals the given value, passed as a parameter so it needs
        /// no escaping. A null id is sent as empty text and so matches rows with an empty DPRID. A
        /// failed query returns an empty list, the same result as no matches.
        /// </summary>
        public static List<CQBClasses.DPRResTransfer> DownLoadByDPRID(SqlConnection DBConn, string DPRId)
        {
            try
            {
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_DPRResTransfer Where DPRID = @DPRID", DBConn);
                oCmd.CommandType = CommandType.Text;
                oCmd.Parameters.AddWithValue("@DPRID", DPRId ?? "");
                List<CQBClasses.DPRResTransfer> xLst = new List<CQBClasses.DPRResTransfer>();
                using (SqlDataReader xExeRdr = oCmd.ExecuteReader())
                {
                    // The list is complete before this return leaves the using block and the
                    // reader closes.
                    return ActualDBDownLoad(xExeRdr);
                }
            }
            catch
            {
                return new List<CQBClasses.DPRResTransfer>();
            }
        }

        /// <summary>
        /// Fills the active worksheet with one DPRID's rows. Row 0 holds fourteen bold headers, and
        /// each record fills one row below them. The used range is cleared first, so earlier
        /// contents are gone even when no rows are found.
        /// </summary>
        public static void PopWS(SqlConnection DBConn, string DPRID, IWorkbook WB)
        {
            // Groups the sheet changes; the finally block ends the update on every path, including
            // a swallowed exception.
            WB.BeginUpdate();
            try
            {
                List<CQBClasses.DPRResTransfer> xLst = DownLoadByDPRID(DBConn, DPRID);
                Worksheet wrksht = WB.Worksheets.ActiveWorksheet;
                wrksht.GetUsedRange().Clear();
                Row Hdrs = wrksht.Rows[0];
                Hdrs.Font.Bold = true;
                wrksht.FreezeRows(0);
                int j = 0;
                Hdrs[j++].Value = "xID";
                Hdrs[j++].Value = "DPRID";
                Hdrs[j++].Value = "Proc";
                Hdrs[j++].Value = "Resource";
                Hdrs[j++].Value = "Composition";
                Hdrs[j++].Value = "Quantity";
                Hdrs[j++].Value = "xL";
                Hdrs[j++].Value = "xB";
                Hdrs[j++].Value = "xD";
                Hdrs[j++].Value = "xNo";
                Hdrs[j++].Value = "Remark";
                // Header order must match the field order in the loop below. Supervisor, Sub
                // Contractor and Misc Proc show xProc11, xProc12 and xProc13.
                Hdrs[j++].Value = "Supervisor";
                Hdrs[j++].Value = "Sub Contractor";
                Hdrs[j++].Value = "Misc Proc";
                // One row per record under the headers, in the same column order.
                for (int i = 0; i < xLst.Count; i++)
                {
                    // i + 1 keeps row 0 for the headers, so the third record (i = 2) goes to row
                    // 3.
                    Row xRow = wrksht.Rows[i + 1];
                    j = 0;
                    xRow[j++].Value = xLst[i].xID;
                    xRow[j++].Value = xLst[i].DPRID;
                    xRow[j++].Value = xLst[i].xProc1;
                    xRow[j++].Value = xLst[i].xResID;
                    xRow[j++].Value = xLst[i].xResComp;
                    xRow[j++].Value = xLst[i].xQuantity;
                    xRow[j++].Value = xLst[i].xL;
                    xRow[j++].Value = xLst[i].xB;
                    xRow[j++].Value = xLst[i].xD;
                    xRow[j++].Value = xLst[i].xNo;
                    xRow[j++].Value = xLst[i].xRemark1;
                    xRow[j++].Value = xLst[i].xProc11;
                    xRow[j++].Value = xLst[i].xProc12;
                    xRow[j++].Value = xLst[i].xProc13;
                }
            }
            catch
            {
                // An error ends the fill silently, and the rows already written stay on the sheet.
                return;
            }
            finally
            {
                WB.EndUpdate();
            }
        }
    }
}
