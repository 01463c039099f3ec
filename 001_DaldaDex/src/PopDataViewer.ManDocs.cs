/*
 * Dumps whole database tables into a DevExpress worksheet, one table per method, as a grid with a
 * header row of column names in row 0 and one row per record below it. Each method runs a SELECT *
 * on the SqlConnection it is given, which must already be open, and reads the fields by column
 * name, so the column order in the table does not matter. PopSAPMchLogWBS writes cells straight
 * from the reader, while the other methods first load every record into a list of CQBClasses
 * objects and only then clear and fill the sheet. All of them wrap the sheet changes in
 * BeginUpdate/EndUpdate, with EndUpdate in a finally block, and swallow any exception, so a failed
 * load just returns. None of the queries has an ORDER BY, so rows appear in whatever order the
 * server returns them.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Worksheet = DevExpress.Spreadsheet.Worksheet;

namespace DaldaDex
{
    public partial class PopDataViewer
    {

        /// <summary>
        /// Streams PTM_SAPMchLogWBS from the reader straight into the sheet and turns every field
        /// into text, so each record is written as soon as it is read rather than collected first.
        /// </summary>
        public static void PopSAPMchLogWBS(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {

                // Index of the last sheet row written; it starts at 0, the header row, so the
                // first record goes to row 1.
                int a = 0;
                // Begun before the clear so that clearing, the header and all data rows form one
                // batched change; the finally block ends it whether the load succeeds or throws.
                SpSh.Document.BeginUpdate();
                // Removes what an earlier load left behind, so a shorter result set doesn't leave
                // stale rows from a longer one below it.
                mWS.GetUsedRange().Clear();
                string sql = "SELECT * FROM dbo.PTM_SAPMchLogWBS";
                SqlCommand cmd = new SqlCommand(sql, DBConn);
                cmd.CommandType = CommandType.Text;
                DevExpress.Spreadsheet.Row mR;

                // Header texts match the column names read below, and their positions must match
                // the cell indexes used in the read loop.
                mR = mWS.Rows[0];
                mR[0].Value = "ColNo";
                mR[1].Value = "DLDate";
                mR[2].Value = "IDATE";
                mR[3].Value = "EQUNR";
                mR[4].Value = "SHIFT";
                mR[5].Value = "AUFNR";
                mR[6].Value = "MDTXT";
                mR[7].Value = "RSWBS";

                // Called with 0 right after the header is written, to freeze the top of the sheet
                // at the header row.
                mWS.FreezeRows(0);

                // ExecuteReader throws if DBConn is not open, and the catch below then returns
                // quietly, leaving only the header on the sheet.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {                    
                    while (dr.Read())
                    {
                        // Pre-increment: with three records, a becomes 1, 2 and 3, so the data
                        // fills rows 1 to 3 under the header.
                        a++;
                        mR = mWS.Rows[a];
                        // ToString on a SQL NULL (DBNull.Value) yields an empty string, so NULL
                        // fields show as empty cells; non-string columns such as dates become text
                        // in their ToString form.
                        mR[0].Value = dr["ColNo"].ToString();
                        mR[1].Value = dr["DLDate"].ToString();
                        mR[2].Value = dr["IDATE"].ToString();
                        mR[3].Value = dr["EQUNR"].ToString();
                        mR[4].Value = dr["SHIFT"].ToString();
                        mR[5].Value = dr["AUFNR"].ToString();
                        mR[6].Value = dr["MDTXT"].ToString();
                        mR[7].Value = dr["RSWBS"].ToString();
                    }

                }
                return;
            }
            catch
            {
                // Any exception, for example a renamed column or a broken connection, ends the
                // load here with no message; rows already written stay on the sheet.
                return;
            }
            finally
            {
                // Runs on both the normal and the exception path, so the control redraws with
                // whatever was written.
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Reads all of PTM_ManDocType into ManDocType objects and then writes them to the sheet;
        /// since the sheet is cleared only after reading ends, an exception while reading returns
        /// before the old contents are touched.
        /// </summary>
        public static void PopDWGType(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<CQBClasses.ManDocType> MDTT = new List<CQBClasses.ManDocType>();

                string sql = "SELECT * FROM dbo.PTM_ManDocType";
                SqlCommand cmd = new SqlCommand(sql, DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CQBClasses.ManDocType M = new CQBClasses.ManDocType();
                        // xSeqNo is parsed to int through its string form, so a NULL has to be
                        // skipped here: Convert.ToInt32 of the empty string throws
                        // FormatException. A NULL leaves xSeqNo as it was when the object was
                        // created.
                        if (dr["xSeqNo"] != null && dr["xSeqNo"] != DBNull.Value)
                        {
                            M.xSeqNo = Convert.ToInt32(dr["xSeqNo"].ToString());
                        }
                        // The reader indexer returns DBNull.Value rather than null for a SQL NULL,
                        // so this branch also runs for NULLs and stores the empty string that
                        // DBNull.ToString gives.
                        if (dr["xID"] != null)
                        {
                            M.xID = dr["xID"].ToString();
                        }
                        if (dr["xCode"] != null)
                        {
                            M.xCode = dr["xCode"].ToString();
                        }
                        if (dr["xName"] != null)
                        {
                            M.xName = dr["xName"].ToString();
                        }
                        if (dr["xNo"] != null)
                        {
                            M.xNo = dr["xNo"].ToString();
                        }
                        if (dr["xV1"] != null)
                        {
                            M.xV1 = dr["xV1"].ToString();
                        }
                        if (dr["xV2"] != null)
                        {
                            M.xV2 = dr["xV2"].ToString();
                        }
                        if (dr["xV3"] != null)
                        {
                            M.xV3 = dr["xV3"].ToString();
                        }
                        if (dr["xV4"] != null)
                        {
                            M.xV4 = dr["xV4"].ToString();
                        }
                        if (dr["xV5"] != null)
                        {
                            M.xV5 = dr["xV5"].ToString();
                        }

                        // The whole result set is held in memory before any cell is written, so
                        // the list grows with the table.
                        MDTT.Add(M);
                    }
                }


                // Row counter for the data loop; record i of the list ends up in sheet row i + 1.
                int aRow = 0;

                // The batch starts only once the list is complete, so this method does not keep
                // the document in an update state while the query runs.
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row mR;

                mR = mWS.Rows[0];
                mR[0].Value = "xSeqNo";
                mR[1].Value = "xID";
                mR[2].Value = "xCode";
                mR[3].Value = "xName";
                mR[4].Value = "xNo";
                mR[5].Value = "xV1";
                mR[6].Value = "xV2";
                mR[7].Value = "xV3";
                mR[8].Value = "xV4";
                mR[9].Value = "xV5";
                // Called with 0, like the other loaders, right after the header is written.
                mWS.FreezeRows(0);


                // An empty table skips the loop, leaving the sheet with only the header row.
                for (int i = 0; i < MDTT.Count; i++)
                {
                    aRow++;
                    mR = mWS.Rows[aRow];
                    // xSeqNo goes in as an int, so it becomes a numeric cell, unlike the text
                    // fields next to it.
                    mR[0].Value = MDTT[i].xSeqNo;
                    mR[1].Value = MDTT[i].xID;
                    mR[2].Value = MDTT[i].xCode;
                    mR[3].Value = MDTT[i].xName;
                    mR[4].Value = MDTT[i].xNo;
                    mR[5].Value = MDTT[i].xV1;
                    mR[6].Value = MDTT[i].xV2;
                    mR[7].Value = MDTT[i].xV3;
                    mR[8].Value = MDTT[i].xV4;
                    mR[9].Value = MDTT[i].xV5;
                }

                return;
            }
            catch
            {
                // A read or parse failure ends here with nothing written; a failure during the
                // write loop leaves the rows written so far.
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Loads PTM_ManDocStatusTypes in the same read-then-write pattern as PopDWGType, with four
        /// columns.
        /// </summary>
        public static void PopDWGTrasactionTypes(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<CQBClasses.ManDocStatusType> MDST = new List<CQBClasses.ManDocStatusType>();

                string sql = "SELECT * FROM dbo.PTM_ManDocStatusTypes";
                SqlCommand cmd = new SqlCommand(sql, DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader dr = cmd.ExecuteReader())
                {                    
                    while (dr.Read())
                    {
                        CQBClasses.ManDocStatusType M = new CQBClasses.ManDocStatusType();

                        if (dr["xID"] != null)
                        {
                            M.xID = dr["xID"].ToString();
                        }
                        if (dr["xName"] != null)
                        {
                            M.xName = dr["xName"].ToString();
                        }
                        // Same NULL guard as in PopDWGType: without it, Convert.ToInt32 of the
                        // empty string from a NULL would throw and abort the whole load.
                        if (dr["xSeqNo"] != null && dr["xSeqNo"] != DBNull.Value)
                        {
                            M.xSeqNo = Convert.ToInt32(dr["xSeqNo"].ToString());
                        }
                        if (dr["xFlag"] != null)
                        {
                            M.xFlag = dr["xFlag"].ToString();
                        }
                        

                        // Records are added in reader order, which becomes the sheet row order.
                        MDST.Add(M);
                    }
                }


                int aRow = 0;

                SpSh.Document.BeginUpdate();
                // Clears the used range only after all status types have been read.
                mWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row mR;

                mR = mWS.Rows[0];
                mR[0].Value = "xID";
                mR[1].Value = "xName";
                // Here xSeqNo is the third column, while PopDWGType puts it first; each header
                // must stay in step with the cell indexes in its own loop.
                mR[2].Value = "xSeqNo";
                mR[3].Value = "xFlag";
                mWS.FreezeRows(0);


                for (int i = 0; i < MDST.Count; i++)
                {
                    aRow++;
                    mR = mWS.Rows[aRow];
                    mR[0].Value = MDST[i].xID;
                    mR[1].Value = MDST[i].xName;
                    // xSeqNo is written as an int, so it shows as a number in the sheet.
                    mR[2].Value = MDST[i].xSeqNo;
                    mR[3].Value = MDST[i].xFlag;
                }


                return;
            }
            catch
            {
                return;
            }
            finally
            {
                // EndUpdate in finally ensures the batch is closed even if the write loop throws.
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Loads PTM_ManDocs into ManDoc objects and writes them as six text columns, using the
        /// same read-then-write pattern as the other list loaders.
        /// </summary>
        public static void PopManDocs(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<CQBClasses.ManDoc> MM = new List<CQBClasses.ManDoc>();

                string sql = "SELECT * FROM dbo.PTM_ManDocs";
                SqlCommand cmd = new SqlCommand(sql, DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CQBClasses.ManDoc M = new CQBClasses.ManDoc();

                        // Every ManDoc field is a string, so each column only needs the null check
                        // and ToString, with no parsing step that could throw.
                        if (dr["xDocType"] != null)
                        {
                            M.xDocType = dr["xDocType"].ToString();
                        }
                        if (dr["xID12"] != null)
                        {
                            M.xID12 = dr["xID12"].ToString();
                        }
                        if (dr["xFileName"] != null)
                        {
                            M.xFileName = dr["xFileName"].ToString();
                        }
                        if (dr["xTimeStamp"] != null)
                        {
                            // The timestamp is kept as text, so the sheet shows it in its ToString
                            // form rather than as a spreadsheet date.
                            M.xTimeStamp = dr["xTimeStamp"].ToString();
                        }
                        if (dr["xUserName"] != null)
                        {
                            M.xUserName = dr["xUserName"].ToString();
                        }
                        if (dr["xRevisionNo"] != null)
                        {
                            M.xRevisionNo = dr["xRevisionNo"].ToString();
                        }
                        

                        MM.Add(M);
                    }
                }


                // Data rows start at 1, below the header at row 0.
                int aRow = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row mR;

                mR = mWS.Rows[0];
                // Header positions 0 to 5 match the indexes used in the data loop below.
                mR[0].Value = "xDocType";
                mR[1].Value = "xID12";
                mR[2].Value = "xFileName";
                mR[3].Value = "xTimeStamp";
                mR[4].Value = "xUserName";
                mR[5].Value = "xRevisionNo";
                mWS.FreezeRows(0);


                // Writes one sheet row per ManDoc in list order, which is the order the reader
                // returned them.
                for (int i = 0; i < MM.Count; i++)
                {
                    aRow++;
                    mR = mWS.Rows[aRow];
                    mR[0].Value = MM[i].xDocType;
                    mR[1].Value = MM[i].xID12;
                    mR[2].Value = MM[i].xFileName;
                    mR[3].Value = MM[i].xTimeStamp;
                    mR[4].Value = MM[i].xUserName;
                    mR[5].Value = MM[i].xRevisionNo;
                }


                return;
            }
            catch
            {
                // Exceptions end the method quietly; the caller gets no sign that the load failed.
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Loads PTM_ManDocStatus into ManDocStatus objects and writes twelve text columns, cell
        /// indexes 0 to 11.
        /// </summary>
        public static void PopManDocStatus(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<CQBClasses.ManDocStatus> MDS = new List<CQBClasses.ManDocStatus>();

                string sql = "SELECT * FROM dbo.PTM_ManDocStatus";
                SqlCommand cmd = new SqlCommand(sql, DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader dr = cmd.ExecuteReader())
                {                    
                    while (dr.Read())
                    {
                        CQBClasses.ManDocStatus M = new CQBClasses.ManDocStatus();

                        // No field here is parsed, so a NULL in any column just becomes the empty
                        // string.
                        if (dr["xStatusTypeID"] != null)
                        {
                            M.xStatusTypeID = dr["xStatusTypeID"].ToString();
                        }
                        if (dr["xDocID12"] != null)
                        {
                            M.xDocID12 = dr["xDocID12"].ToString();
                        }
                        if (dr["xDate"] != null)
                        {
                            M.xDate = dr["xDate"].ToString();
                        }
                        // This reads the column as xTimestamp with a lower-case s, and the header
                        // below uses the same spelling.
                        if (dr["xTimestamp"] != null)
                        {
                            M.xTimestamp = dr["xTimestamp"].ToString();
                        }
                        if (dr["xV1"] != null)
                        {
                            M.xV1 = dr["xV1"].ToString();
                        }
                        if (dr["xV2"] != null)
                        {
                            M.xV2 = dr["xV2"].ToString();
                        }
                        if (dr["xV3"] != null)
                        {
                            M.xV3 = dr["xV3"].ToString();
                        }
                        if (dr["xV4"] != null)
                        {
                            M.xV4 = dr["xV4"].ToString();
                        }
                        if (dr["xV5"] != null)
                        {
                            M.xV5 = dr["xV5"].ToString();
                        }
                        if (dr["xV6"] != null)
                        {
                            M.xV6 = dr["xV6"].ToString();
                        }
                        if (dr["xV7"] != null)
                        {
                            M.xV7 = dr["xV7"].ToString();
                        }
                        if (dr["xV8"] != null)
                        {
                            M.xV8 = dr["xV8"].ToString();
                        }
                        
                        // The whole table is held in the list before the sheet is touched.
                        MDS.Add(M);
                    }
                }


                int aRow = 0;

                SpSh.Document.BeginUpdate();
                // Clearing the used range removes old rows and columns from any earlier load,
                // including wider ones from a different table.
                mWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row mR;

                // Twelve header cells, 0 to 11, matching the twelve assignments in the data loop.
                mR = mWS.Rows[0];
                mR[0].Value = "xStatusTypeID";
                mR[1].Value = "xDocID12";
                mR[2].Value = "xDate";
                mR[3].Value = "xTimestamp";
                mR[4].Value = "xV1";
                mR[5].Value = "xV2";
                mR[6].Value = "xV3";
                mR[7].Value = "xV4";
                mR[8].Value = "xV5";
                mR[9].Value = "xV6";
                mR[10].Value = "xV7";
                mR[11].Value = "xV8";
                mWS.FreezeRows(0);


                // With an empty result set nothing is written below the header.
                for (int i = 0; i < MDS.Count; i++)
                {
                    aRow++;
                    mR = mWS.Rows[aRow];
                    mR[0].Value = MDS[i].xStatusTypeID;
                    mR[1].Value = MDS[i].xDocID12;
                    mR[2].Value = MDS[i].xDate;
                    mR[3].Value = MDS[i].xTimestamp;
                    mR[4].Value = MDS[i].xV1;
                    mR[5].Value = MDS[i].xV2;
                    mR[6].Value = MDS[i].xV3;
                    mR[7].Value = MDS[i].xV4;
                    mR[8].Value = MDS[i].xV5;
                    mR[9].Value = MDS[i].xV6;
                    mR[10].Value = MDS[i].xV7;
                    // xV8 goes into cell 11, the last column written.
                    mR[11].Value = MDS[i].xV8;
                }


                return;
            }
            catch
            {
                return;
            }
            finally
            {
                // Closes the batch begun above, whether or not the write loop completed.
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Loads PTM_ManDocRel into ManDocRel objects and writes seven text columns using the same
        /// pattern as the other list loaders.
        /// </summary>
        public static void PopManDocRel(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<CQBClasses.ManDocRel> MRList = new List<CQBClasses.ManDocRel>();

                string sql = "SELECT * FROM dbo.PTM_ManDocRel";
                SqlCommand cmd = new SqlCommand(sql, DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CQBClasses.ManDocRel MR = new CQBClasses.ManDocRel();

                        // As in the other loaders, NULL fields come back as DBNull.Value and are
                        // stored as empty strings.
                        if (dr["xDocID12"] != null)
                        {
                            MR.xDocID12 = dr["xDocID12"].ToString();
                        }
                        if (dr["xStartDate"] != null)
                        {
                            MR.xStartDate = dr["xStartDate"].ToString();
                        }
                        if (dr["xEndDate"] != null)
                        {
                            MR.xEndDate = dr["xEndDate"].ToString();
                        }
                        if (dr["xStartUserID"] != null)
                        {
                            MR.xStartUserID = dr["xStartUserID"].ToString();
                        }
                        if (dr["xEndUserID"] != null)
                        {
                            MR.xEndUserID = dr["xEndUserID"].ToString();
                        }
                        if (dr["xRemark"] != null)
                        {
                            MR.xRemark = dr["xRemark"].ToString();
                        }
                        // The column is read as xTimeStamp but stored in the property spelled
                        // xTimestamp; the header below uses the column's spelling.
                        if (dr["xTimeStamp"] != null)
                        {
                            MR.xTimestamp = dr["xTimeStamp"].ToString();
                        }

                        MRList.Add(MR);
                    }
                }


                // Sheet row counter, starting at the header row 0.
                int aRow = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row mR;

                mR = mWS.Rows[0];
                mR[0].Value = "xDocID12";
                mR[1].Value = "xStartDate";
                mR[2].Value = "xEndDate";
                mR[3].Value = "xStartUserID";
                mR[4].Value = "xEndUserID";
                mR[5].Value = "xRemark";
                mR[6].Value = "xTimeStamp";
                // Called with 0 after the header is written, as in the other loaders.
                mWS.FreezeRows(0);


                // Writes one sheet row per ManDocRel in the order the reader returned them.
                for (int i = 0; i < MRList.Count; i++)
                {
                    aRow++;
                    mR = mWS.Rows[aRow];
                    mR[0].Value = MRList[i].xDocID12;
                    mR[1].Value = MRList[i].xStartDate;
                    mR[2].Value = MRList[i].xEndDate;
                    mR[3].Value = MRList[i].xStartUserID;
                    mR[4].Value = MRList[i].xEndUserID;
                    mR[5].Value = MRList[i].xRemark;
                    mR[6].Value = MRList[i].xTimestamp;
                }


                return;
            }
            catch
            {
                // Any exception, from the query, a missing column or a sheet write, ends the
                // method here with no message.
                return;
            }
            finally
            {
                // Ends the document batch on every path, so the control redraws with whatever was
                // written.
                SpSh.Document.EndUpdate();
            }
        }

    }
}
