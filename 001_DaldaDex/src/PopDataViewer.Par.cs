/*
 * Shows the contents of one SQL Server table in a DevExpress worksheet, with one static method per
 * table. Each method first reads every row of its table into a list of record objects. It then
 * clears the worksheet inside a BeginUpdate/EndUpdate pair, writes a header row at row 0, and
 * writes one record per following row. Some methods first download lookup collections (Processors,
 * Resources, WorkFronts, Phases) so they can turn stored IDs into display names. An ID with no
 * match is shown as a red "-". Every exception is caught and dropped, and EndUpdate runs in a
 * finally block.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;


namespace DaldaDex
{
    public partial class PopDataViewer
    {

        /// <summary>
        /// Fills mWS from dbo.PTM_PrjSelSet. Only the first three columns get data; the header row
        /// names nine. DBConn must already be open, because the command runs without opening it.
        /// </summary>
        public static void PopSSCombo(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {



            try
            {


                // The whole result set is buffered before the sheet is touched. If reading or
                // converting any row throws, control jumps to the catch before the clear, so the
                // worksheet keeps its previous content.
                List<CQBClasses.SelectionSet> xRecs = new List<CQBClasses.SelectionSet>();

                SqlCommand mDBCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjSelSet", DBConn);
                mDBCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader mDBRdr = mDBCmd.ExecuteReader())
                {
                    while (mDBRdr.Read() == true)
                    {
                        CQBClasses.SelectionSet xRec1 = new CQBClasses.SelectionSet();

                        // For a SQL NULL the reader's indexer returns DBNull.Value, not null. This
                        // test therefore passes for every row, and a NULL arrives as an empty
                        // string, because DBNull.ToString() is empty.
                        if (mDBRdr["xID"] != null) { xRec1.xID = mDBRdr["xID"].ToString(); }
                        if (mDBRdr["xValue"] != null) { xRec1.xValue = mDBRdr["xValue"].ToString(); }
                        // Numeric columns are tested against DBNull, so a NULL leaves the field at
                        // whatever the record object starts with. The value goes through ToString
                        // before Convert.ToInt32, so non-integer text throws a FormatException
                        // that ends the method in the catch.
                        if (mDBRdr["xSeqNo"] != DBNull.Value) { xRec1.xSeqNo = Convert.ToInt32(mDBRdr["xSeqNo"].ToString()); }

                        xRecs.Add(xRec1);

                    }
                }


                int rowcount = 0;
                // BeginUpdate stops the control from redrawing on every cell write. The matching
                // EndUpdate in the finally block is what makes all the writes appear at once.
                SpSh.Document.BeginUpdate();
                // Only the used range is cleared. This is enough to remove every earlier value, so
                // a previous, longer table leaves no stale rows below the new data.
                mWS.GetUsedRange().Clear();

                // Row 0 holds the header and rowcount tracks the last row written, so data starts
                // at row 1.
                DevExpress.Spreadsheet.Row mRow = mWS.Rows[rowcount];
                mRow[0].Value = "xID";
                mRow[1].Value = "xStyleName";
                mRow[2].Value = "xWFLinSS";
                mRow[3].Value = "xWFNonLinSS";
                mRow[4].Value = "xItemSS";
                mRow[5].Value = "xResSS";
                mRow[6].Value = "xRProSS";
                mRow[7].Value = "xV1";
                mRow[8].Value = "xV2";



                // FreezeRows(0) freezes the top row, which keeps the header visible while the user
                // scrolls through the records.
                mWS.FreezeRows(0);

                int k;
                for (k = 0; k < xRecs.Count; k++)
                {
                    // rowcount is raised before the write, so record k lands on row k+1. For
                    // example, three records fill rows 1, 2 and 3 under the header.
                    rowcount++;
                    mRow = mWS.Rows[rowcount];
                    mRow[0].Value = xRecs[k].xID;
                    mRow[1].Value = xRecs[k].xValue;
                    mRow[2].Value = xRecs[k].xSeqNo;
                }


            }
            catch
            {


            }
            finally
            {
                // Runs whether or not an exception occurred. If a write fails partway through the
                // loop, the rows already written stay on the sheet.
                SpSh.Document.EndUpdate();
            }
        }




        /// <summary>
        /// Fills mWS from dbo.PTM_Loading. For each row it shows the stored processor and resource
        /// IDs next to the names looked up for them, giving 16 columns in all.
        /// </summary>
        public static void PopLoading(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {



            try
            {


                // Both lookup collections are loaded before the loop calls Processors.xGetByID and
                // Resources.xGetByID. If either download throws, nothing is read and the sheet is
                // left unchanged.
                Processors.DownLoad(DBConn);
                Resources.DownLoad(DBConn);

                List<CQBClasses.Loading> xRecs = new List<CQBClasses.Loading>();

                SqlCommand mDBCmd = new SqlCommand("SELECT * FROM dbo.PTM_Loading", DBConn);
                mDBCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader mDBRdr = mDBCmd.ExecuteReader())
                {
                    while (mDBRdr.Read() == true)
                    {
                        CQBClasses.Loading xRec1 = new CQBClasses.Loading();

                        if (mDBRdr["xID"] != null) { xRec1.xID = mDBRdr["xID"].ToString(); }
                        if (mDBRdr["xRPID"] != null) { xRec1.xRPID = mDBRdr["xRPID"].ToString(); }
                        if (mDBRdr["xResID"] != null) { xRec1.xResID = mDBRdr["xResID"].ToString(); }
                        // Dates and times are stored as text produced by ToString on the reader
                        // value. The sheet therefore shows them as strings formatted by the
                        // current culture, not as spreadsheet date values.
                        if (mDBRdr["xDate"] != null) { xRec1.xDate = mDBRdr["xDate"].ToString(); }
                        if (mDBRdr["xQuantity"] != DBNull.Value) { xRec1.xQuantity = Convert.ToDouble(mDBRdr["xQuantity"].ToString()); }
                        if (mDBRdr["xODFrom"] != DBNull.Value) { xRec1.xODFrom = Convert.ToDouble(mDBRdr["xODFrom"].ToString()); }
                        if (mDBRdr["xODTo"] != DBNull.Value) { xRec1.xODTo = Convert.ToDouble(mDBRdr["xODTo"].ToString()); }
                        if (mDBRdr["xTimeFrom"] != null) { xRec1.xTimeFrom = mDBRdr["xTimeFrom"].ToString(); }
                        if (mDBRdr["xTimeTo"] != null) { xRec1.xTimeTo = mDBRdr["xTimeTo"].ToString(); }
                        if (mDBRdr["xRemark"] != null) { xRec1.xRemark = mDBRdr["xRemark"].ToString(); }
                        if (mDBRdr["xType"] != DBNull.Value) { xRec1.xType = Convert.ToInt16(mDBRdr["xType"].ToString()); }
                        if (mDBRdr["IdFromType"] != DBNull.Value) { xRec1.xType = Convert.ToInt16(mDBRdr["IdFromType"].ToString()); }
                        if (mDBRdr["xUserId"] != null) { xRec1.xUserId = mDBRdr["xUserId"].ToString(); }
                        if (mDBRdr["xTimeStamp"] != null) { xRec1.xTimeStamp = mDBRdr["xTimeStamp"].ToString(); }
                        if (mDBRdr["xStyleName"] != null) { xRec1.xStyleName = mDBRdr["xStyleName"].ToString(); }

                        xRecs.Add(xRec1);

                    }
                }


                int rowcount = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                // The header has two more columns than the table's stored fields: xRPName and
                // xResName hold the looked-up names beside their IDs.
                DevExpress.Spreadsheet.Row mRow = mWS.Rows[0];
                mRow[0].Value = "xID";
                mRow[1].Value = "xRPID";
                mRow[2].Value = "xRPName";
                mRow[3].Value = "xResID";
                mRow[4].Value = "xResName";
                mRow[5].Value = "xDate";
                mRow[6].Value = "xQty";
                mRow[7].Value = "xODFrom";
                mRow[8].Value = "xODTo";
                mRow[9].Value = "xTimeFrom";
                mRow[10].Value = "xTimeTo";
                mRow[11].Value = "xRemark";
                mRow[12].Value = "xType";
                mRow[13].Value = "xUserId";
                mRow[14].Value = "xTimeStamp";
                mRow[15].Value = "xStyleName";



                mWS.FreezeRows(0);

                int j;
                for (j = 0; j < xRecs.Count; j++)
                {
                    rowcount++;
                    mRow = mWS.Rows[rowcount];
                    mRow[0].Value = xRecs[j].xID;
                    mRow[1].Value = xRecs[j].xRPID;
                    // The new Processor is replaced by the out argument of xGetByID. Only the
                    // boolean result decides which branch writes column 2.
                    CQBClasses.Processor xRecbase1 = new CQBClasses.Processor();
                    if (Processors.xGetByID(xRecs[j].xRPID, out xRecbase1))
                    { mRow[2].Value = xRecbase1.xName; }
                    else
                    {
                        // A processor ID with no entry in the downloaded Processors collection is
                        // shown as a red "-", so dangling references stand out in the sheet.
                        mRow[2].Value = "-";
                        mRow[2].Font.Color = System.Drawing.Color.Red;
                    }



                    mRow[3].Value = xRecs[j].xResID;
                    CQBClasses.Resource xRecbase2 = new CQBClasses.Resource();
                    if (Resources.xGetByID(xRecs[j].xResID, out xRecbase2))
                    { mRow[4].Value = xRecbase2.xName; }
                    else
                    {
                        // The same red marker is used for a resource ID that Resources.xGetByID
                        // cannot find.
                        mRow[4].Value = "-";
                        mRow[4].Font.Color = System.Drawing.Color.Red;
                    }
                    mRow[5].Value = xRecs[j].xDate;
                    mRow[6].Value = xRecs[j].xQuantity;
                    mRow[7].Value = xRecs[j].xODFrom;
                    mRow[8].Value = xRecs[j].xODTo;
                    mRow[9].Value = xRecs[j].xTimeFrom;
                    mRow[10].Value = xRecs[j].xTimeTo;
                    mRow[11].Value = xRecs[j].xRemark;
                    mRow[12].Value = xRecs[j].xType;
                    mRow[13].Value = xRecs[j].xUserId;
                    mRow[14].Value = xRecs[j].xTimeStamp;
                    mRow[15].Value = xRecs[j].xStyleName;
                }


            }
            catch
            {


            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }




        /// <summary>
        /// Fills mWS from dbo.PTM_SendEMailReq. The nine columns are written one to one, with no
        /// lookups, so no collection needs to be downloaded first.
        /// </summary>
        public static void PopSendEMailReq(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {


                List<CQBClasses.SendEMailReq> xRecs = new List<CQBClasses.SendEMailReq>();

                SqlCommand mDBCmd = new SqlCommand("SELECT * FROM dbo.PTM_SendEMailReq", DBConn);
                mDBCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader mDBRdr = mDBCmd.ExecuteReader())
                {
                    while (mDBRdr.Read() == true)
                    {
                        CQBClasses.SendEMailReq xRec1 = new CQBClasses.SendEMailReq();

                        // xDongleNo is the only integer column here. A NULL leaves the field
                        // unset, while non-numeric text throws and ends the method before the
                        // sheet is cleared.
                        if (mDBRdr["xDongleNo"] != DBNull.Value) { xRec1.xDongleNo = Convert.ToInt32(mDBRdr["xDongleNo"].ToString()); }
                        if (mDBRdr["xId"] != null) { xRec1.xId = mDBRdr["xId"].ToString(); }
                        if (mDBRdr["xSubject"] != null) { xRec1.xSubject = mDBRdr["xSubject"].ToString(); }
                        if (mDBRdr["xNote"] != null) { xRec1.xNote = mDBRdr["xNote"].ToString(); }
                        if (mDBRdr["xEMailId"] != null) { xRec1.xEMailId = mDBRdr["xEMailId"].ToString(); }
                        if (mDBRdr["xMobileNo"] != null) { xRec1.xMobileNo = mDBRdr["xMobileNo"].ToString(); }
                        // A SQL bit column's ToString() gives "True" or "False", and
                        // Convert.ToBoolean parses those back. Both xAttachFile and xStatus
                        // therefore appear in the sheet as boolean cell values.
                        if (mDBRdr["xAttachFile"] != DBNull.Value) { xRec1.xAttachFile = Convert.ToBoolean(mDBRdr["xAttachFile"].ToString()); }
                        if (mDBRdr["xDate"] != null) { xRec1.xDate = mDBRdr["xDate"].ToString(); }
                        if (mDBRdr["xStatus"] != DBNull.Value) { xRec1.xStatus = Convert.ToBoolean(mDBRdr["xStatus"].ToString()); }

                        xRecs.Add(xRec1);

                    }
                }


                int rowcount = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                // The header is written straight to Rows[0], and rowcount stays 0 until the first
                // record moves it to row 1.
                DevExpress.Spreadsheet.Row mRow = mWS.Rows[0];
                mRow[0].Value = "xDongleNo";
                mRow[1].Value = "xId";
                mRow[2].Value = "xSubject";
                mRow[3].Value = "xNote";
                mRow[4].Value = "xEMailId";
                mRow[5].Value = "xMobileNo";
                mRow[6].Value = "xAttachFile";
                mRow[7].Value = "xDate";
                mRow[8].Value = "xStatus";



                mWS.FreezeRows(0);

                int j;
                for (j = 0; j < xRecs.Count; j++)
                {
                    rowcount++;
                    mRow = mWS.Rows[rowcount];
                    mRow[0].Value = xRecs[j].xDongleNo;
                    mRow[1].Value = xRecs[j].xId;
                    mRow[2].Value = xRecs[j].xSubject;
                    mRow[3].Value = xRecs[j].xNote;
                    mRow[4].Value = xRecs[j].xEMailId;
                    mRow[5].Value = xRecs[j].xMobileNo;
                    mRow[6].Value = xRecs[j].xAttachFile;
                    mRow[7].Value = xRecs[j].xDate;
                    mRow[8].Value = xRecs[j].xStatus;
                }


            }
            catch
            {


            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }




        /// <summary>
        /// Fills mWS from dbo.PTM_PrjBarChartDef1. Each stored work-front ID and item ID is placed
        /// next to the name looked up for it.
        /// </summary>
        public static void PopBarChartDef(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {



            try
            {


                // Resources is loaded because xItemID is resolved through Resources.xGetByID, not
                // through a separate item collection. WorkFronts.DownLoadAllAln must run before
                // WorkFronts.xGetByID is used in the loop.
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);


                List<CQBClasses.BarChartDef> xRecs = new List<CQBClasses.BarChartDef>();

                SqlCommand mDBCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjBarChartDef1", DBConn);
                mDBCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader mDBRdr = mDBCmd.ExecuteReader())
                {
                    while (mDBRdr.Read() == true)
                    {
                        CQBClasses.BarChartDef xRec1 = new CQBClasses.BarChartDef();
                        if (mDBRdr["xName"] != null) { xRec1.xName = mDBRdr["xName"].ToString(); }
                        if (mDBRdr["xWFID9"] != null) { xRec1.xWFID9 = mDBRdr["xWFID9"].ToString(); }
                        if (mDBRdr["xItemID"] != null) { xRec1.xItemID = mDBRdr["xItemID"].ToString(); }
                        if (mDBRdr["xSide"] != null) { xRec1.xSide = mDBRdr["xSide"].ToString(); }
                        // xSeqNo is the only numeric field. A NULL leaves it unset, so the cell
                        // shows whatever the record object holds by default.
                        if (mDBRdr["xSeqNo"] != DBNull.Value) { xRec1.xSeqNo = Convert.ToInt32(mDBRdr["xSeqNo"].ToString()); }

                        xRecs.Add(xRec1);

                    }
                }


                int rowcount = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                // There are seven header columns: the five stored fields plus xWFName and
                // xItemName, which hold the looked-up names beside their IDs.
                DevExpress.Spreadsheet.Row mRow = mWS.Rows[0];
                mRow[0].Value = "xName";
                mRow[1].Value = "xWFID9";
                mRow[2].Value = "xWFName";
                mRow[3].Value = "xItemID";
                mRow[4].Value = "xItemName";
                mRow[5].Value = "xSide";
                mRow[6].Value = "xSeqNo";


                mWS.FreezeRows(0);

                int j;
                for (j = 0; j < xRecs.Count; j++)
                {
                    rowcount++;
                    mRow = mWS.Rows[rowcount];
                    mRow[0].Value = xRecs[j].xName;

                    mRow[1].Value = xRecs[j].xWFID9;
                    // This record type comes from DrareRel rather than CQBClasses, because the
                    // WorkFronts lookup fills a DrareRel.WorkFront.
                    DrareRel.WorkFront xRecbase1 = new DrareRel.WorkFront();
                    if (WorkFronts.xGetByID(xRecs[j].xWFID9, out xRecbase1))
                    { mRow[2].Value = xRecbase1.xName; }
                    else
                    {
                        // An unknown work-front ID gives a red "-" in the name column, while the
                        // raw ID stays visible in column 1.
                        mRow[2].Value = "-";
                        mRow[2].Font.Color = System.Drawing.Color.Red;
                    }

                    mRow[3].Value = xRecs[j].xItemID;
                    CQBClasses.Resource xRecbase2 = new CQBClasses.Resource();
                    // The item ID is looked up among the resources. A miss marks column 4 with a
                    // red "-".
                    if (Resources.xGetByID(xRecs[j].xItemID, out xRecbase2))
                    { mRow[4].Value = xRecbase2.xName; }
                    else
                    {
                        mRow[4].Value = "-";
                        mRow[4].Font.Color = System.Drawing.Color.Red;
                    }
                    mRow[5].Value = xRecs[j].xSide;
                    mRow[6].Value = xRecs[j].xSeqNo;
                }


            }
            catch
            {


            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Fills mWS from dbo.PTM_PrjBarChartDefDtl. Each detail row's phase ID is resolved to a
        /// phase name.
        /// </summary>
        public static void PopBarChartDefDtl(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {



            try
            {


                // Phases must be downloaded before Phases.xGetByID is called in the loop. A
                // failure here ends the method in the catch with the sheet untouched.
                Phases.DownLoad(DBConn);


                List<CQBClasses.BarChartDefDtl> xRecs = new List<CQBClasses.BarChartDefDtl>();

                SqlCommand mDBCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjBarChartDefDtl", DBConn);
                mDBCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader mDBRdr = mDBCmd.ExecuteReader())
                {
                    while (mDBRdr.Read() == true)
                    {
                        CQBClasses.BarChartDefDtl xRec1 = new CQBClasses.BarChartDefDtl();
                        if (mDBRdr["xName"] != null) { xRec1.xName = mDBRdr["xName"].ToString(); }
                        if (mDBRdr["xPhaseID"] != null) { xRec1.xPhaseID = mDBRdr["xPhaseID"].ToString(); }
                        // xCHInt and xSegLen both go through Convert.ToInt32 on their text form. A
                        // NULL leaves the field unset, while a non-integer value aborts the whole
                        // load.
                        if (mDBRdr["xCHInt"] != DBNull.Value) { xRec1.xCHInt = Convert.ToInt32(mDBRdr["xCHInt"].ToString()); }
                        if (mDBRdr["xSegLen"] != DBNull.Value) { xRec1.xSegLen = Convert.ToInt32(mDBRdr["xSegLen"].ToString()); }

                        xRecs.Add(xRec1);

                    }
                }


                int rowcount = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row mRow = mWS.Rows[0];
                mRow[0].Value = "xName";
                mRow[1].Value = "xPhaseID";
                // xPhaseName is not a table column. It is filled from the Phases lookup, or with a
                // red "-" when the phase ID is not found.
                mRow[2].Value = "xPhaseName";
                mRow[3].Value = "xCHInt";
                mRow[4].Value = "xSegLen";

                mWS.FreezeRows(0);

                int j;
                for (j = 0; j < xRecs.Count; j++)
                {
                    rowcount++;
                    mRow = mWS.Rows[rowcount];
                    mRow[0].Value = xRecs[j].xName;

                    mRow[1].Value = xRecs[j].xPhaseID;
                    CQBClasses.Phase xRecbase1 = new CQBClasses.Phase();
                    if (Phases.xGetByID(xRecs[j].xPhaseID, out xRecbase1))
                    { mRow[2].Value = xRecbase1.xName; }
                    else
                    {
                        mRow[2].Value = "-";
                        mRow[2].Font.Color = System.Drawing.Color.Red;
                    }

                    // The two integers are written as numeric cell values, so the spreadsheet can
                    // sort and sum them directly.
                    mRow[3].Value = xRecs[j].xCHInt;
                    mRow[4].Value = xRecs[j].xSegLen;
                }


            }
            catch
            {


            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }



    }



}
