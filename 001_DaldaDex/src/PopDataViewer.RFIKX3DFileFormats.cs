/*
 * Fills a DevExpress worksheet from one SQL Server table per method: each method runs a SELECT *
 * against its table and writes a header row at row 0 with one record per row below it.
 * PopRFIStatus, PopMRNRes and PopKX3DBuildDef first read every record into a list of typed objects
 * and then write the list. PopReadFileFormats and PopFileReadFormatMap write each record as the
 * reader returns it. Every method wraps the sheet writes in BeginUpdate/EndUpdate and clears the
 * sheet's used range first. The two methods that add a name column call a DownLoad method on the
 * same connection before they look up those names.
 */
namespace DaldaDex
{
    public partial class PopDataViewer
    {
        #region ACTIVITIES

        /// <summary>
        /// Builds an 11-column sheet from dbo.PTM_PrjRFIStatus. Column 3 (xPhase) does not come
        /// from the table: it is looked up from each row's xPhaseId. The connection must already be
        /// open, because ExecuteReader is called on it directly.
        /// </summary>
        public static void PopRFIStatus
        (
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            System.Windows.Forms.TreeView TV,
            DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh,
            DevExpress.Spreadsheet.Worksheet mWS
        )
        {
            // If any step throws, the empty catch below ends the method without a message. The
            // finally still calls EndUpdate, so rows already written stay on the sheet.
            try
            {
                // Runs before the row loop, so every DaldaDex.Phases.xGetNameFromID call below
                // comes after this download on the same connection.
                DaldaDex.Phases.DownLoad(DBConn);
                // Holds every record in memory. The reader is therefore closed before any cell is
                // touched, and reading and writing do not overlap.
                System.Collections.Generic.List<CQBClasses.RFIStatus> mRFIStatus
                       = new System.Collections.Generic.List<CQBClasses.RFIStatus>();
                // Fields are read by column name, so each name used below must exist in this
                // table. A missing name throws on the indexer, and the catch stops the whole fill.
                string xCom = "SELECT * FROM dbo.PTM_PrjRFIStatus";
                Microsoft.Data.SqlClient.SqlCommand cmd
                = new Microsoft.Data.SqlClient.SqlCommand(xCom, DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                // The using block disposes the reader even when a conversion inside the loop
                // throws.
                using (Microsoft.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CQBClasses.RFIStatus mL = new CQBClasses.RFIStatus();
                        // A SqlDataReader returns DBNull.Value, not null, for SQL NULL, so this
                        // test passes for every row. A NULL xID becomes an empty string, because
                        // DBNull.ToString() returns "".
                        if (reader["xID"] != null)
                        {
                            mL.xID = reader["xID"].ToString();
                        }
                        if (reader["xTaskID"] != null)
                        {
                            mL.xTaskID = reader["xTaskID"].ToString();
                        }
                        if (reader["xPhaseId"] != null)
                        {
                            mL.xPhaseId = reader["xPhaseId"].ToString();
                        }
                        // Numeric fields also test for DBNull because its ToString gives "", and
                        // Convert.ToInt32("") would throw a FormatException.
                        if (reader["xStatus"] != null && !(reader["xStatus"] is System.DBNull))
                        {
                            mL.xStatus = System.Convert.ToInt32(reader["xStatus"].ToString());
                        }
                        if (reader["xDate"] != null)
                        {
                            mL.xDate = reader["xDate"].ToString();
                        }
                        if (reader["xRemark"] != null)
                        {
                            mL.xRemark = reader["xRemark"].ToString();
                        }
                        if (reader["xTime"] != null)
                        {
                            mL.xTime = reader["xTime"].ToString();
                        }
                        if (reader["xKMFrom"] != null)
                        {
                            mL.xKMFrom = reader["xKMFrom"].ToString();
                        }
                        if (reader["xKMTo"] != null)
                        {
                            mL.xKMTo = reader["xKMTo"].ToString();
                        }
                        if (reader["xQty"] != null)
                        {
                            mL.xQty = System.Convert.ToDouble(reader["xQty"].ToString());
                        }
                        mRFIStatus.Add(mL);
                    }
                }
                // Tracks the sheet row being written. It runs one ahead of the list index because
                // row 0 holds the headers.
                int RNo = 0;
                // Batches all the cell edits below, so the control updates once when EndUpdate
                // runs in the finally block.
                SpSh.Document.BeginUpdate();
                // Removes the previous contents, so a smaller result set leaves no stale rows from
                // an earlier fill below the new data.
                mWS.GetUsedRange().Clear();
                // The header order must match the column indexes used in the row loop. Adding a
                // field means changing both places.
                DevExpress.Spreadsheet.Row xRow = mWS.Rows[0];
                xRow[0].Value = "xID";
                xRow[1].Value = "xTaskID";
                xRow[2].Value = "xPhaseId";
                // A computed column, filled per row from the phase lookup rather than from the
                // table.
                xRow[3].Value = "xPhase";
                xRow[4].Value = "xStatus";
                xRow[5].Value = "xDate";
                xRow[6].Value = "xRemark";
                xRow[7].Value = "xTime";
                xRow[8].Value = "xKMFrom";
                xRow[9].Value = "xKMTo";
                xRow[10].Value = "xQty";
                mWS.FreezeRows(0);
                // List item i lands on sheet row i + 1. For example, the third record (i = 2) is
                // written to row 3, because RNo has been incremented three times by then.
                for (int i = 0; i < mRFIStatus.Count; i++)
                {
                    RNo = RNo + 1;
                    xRow = mWS.Rows[RNo];
                    xRow[0].Value = mRFIStatus[i].xID;
                    xRow[1].Value = mRFIStatus[i].xTaskID;
                    xRow[2].Value = mRFIStatus[i].xPhaseId;
                    string xBP = "-";
                    // The lookup returns false when it has no name for the id. The out value is
                    // used only when it returns true.
                    if (DaldaDex.Phases.xGetNameFromID(mRFIStatus[i].xPhaseId, out xBP))
                    {
                        xRow[3].Value = xBP;
                    }
                    else
                    {
                        // Unresolved phase ids show as a red "-". This makes rows whose xPhaseId
                        // did not match a phase easy to spot.
                        xRow[3].Value = "-";
                        xRow[3].Font.Color = System.Drawing.Color.Red;
                    }
                    xRow[4].Value = mRFIStatus[i].xStatus;
                    xRow[5].Value = mRFIStatus[i].xDate;
                    xRow[6].Value = mRFIStatus[i].xRemark;
                    xRow[7].Value = mRFIStatus[i].xTime;
                    xRow[8].Value = mRFIStatus[i].xKMFrom;
                    xRow[9].Value = mRFIStatus[i].xKMTo;
                    xRow[10].Value = mRFIStatus[i].xQty;
                }
            }
            catch
            {
            }
            finally
            {
                // Always paired with the BeginUpdate calls that ran in the try block, so the
                // control is released even after an exception.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Writes a single xResName column from dbo.PTM_MRNRes. It uses the same read-then-write
        /// steps as PopRFIStatus, but needs no lookup table.
        /// </summary>
        public static void PopMRNRes
        (
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            System.Windows.Forms.TreeView TV,
            DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh,
            DevExpress.Spreadsheet.Worksheet mWS
        )
        {
            try
            {
                System.Collections.Generic.List<CQBClasses.MRNRes> mMRNRes
                       = new System.Collections.Generic.List<CQBClasses.MRNRes>();
                string xCom = "SELECT * FROM dbo.PTM_MRNRes";
                Microsoft.Data.SqlClient.SqlCommand cmd
                = new Microsoft.Data.SqlClient.SqlCommand(xCom, DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (Microsoft.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CQBClasses.MRNRes mL = new CQBClasses.MRNRes();
                        if (reader["xResName"] != null)
                        {
                            mL.xResName = reader["xResName"].ToString();
                        }
                        mMRNRes.Add(mL);
                    }
                }
                // The header is written directly into cell [0][0], and records go to rows 1 and
                // below, one per row in reader order.
                int RNo = 0;
                SpSh.Document.BeginUpdate();
                // Clearing before writing keeps leftover rows from a longer earlier list from
                // surviving below the new data.
                mWS.GetUsedRange().Clear();
                mWS.Rows[0][0].Value = "xResName";
                mWS.FreezeRows(0);
                for (int i = 0; i < mMRNRes.Count; i++)
                {
                    RNo = RNo + 1;
                    // A NULL xResName appears as an empty cell text, because the read step stored
                    // DBNull.ToString().
                    mWS.Rows[RNo][0].Value = mMRNRes[i].xResName;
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

        #endregion

        #region KX3D

        /// <summary>
        /// Writes the 20 columns of dbo.PTM_PrjKX3DBuildDef. Three of them (xStrType, xBDKey,
        /// xSeqNo) are converted to int, and the rest are kept as strings.
        /// </summary>
        public static void PopKX3DBuildDef
        (
          Microsoft.Data.SqlClient.SqlConnection DBConn,
          System.Windows.Forms.TreeView TV,
          DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh,
          DevExpress.Spreadsheet.Worksheet mWS
        )
        {
            try
            {
                System.Collections.Generic.List<CQBClasses.KX3DBuildDef> mKX3DBuildDef
                      = new System.Collections.Generic.List<CQBClasses.KX3DBuildDef>();
                string xCom = "SELECT * FROM dbo.PTM_PrjKX3DBuildDef";
                Microsoft.Data.SqlClient.SqlCommand cmd
                = new Microsoft.Data.SqlClient.SqlCommand(xCom, DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (Microsoft.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CQBClasses.KX3DBuildDef mL = new CQBClasses.KX3DBuildDef();
                        // Only the three int fields carry a DBNull guard, since converting an
                        // empty string to int would throw. The string fields accept "" for NULL.
                        if (reader["xStrType"] != null && !(reader["xStrType"] is System.DBNull))
                        {
                            mL.xStrType = System.Convert.ToInt32(reader["xStrType"].ToString());
                        }
                        if (reader["xBDName"] != null)
                        {
                            mL.xBDName = reader["xBDName"].ToString();
                        }
                        if (reader["xBDKey"] != null && !(reader["xBDKey"] is System.DBNull))
                        {
                            mL.xBDKey = System.Convert.ToInt32(reader["xBDKey"].ToString());
                        }
                        if (reader["xCMDType"] != null)
                        {
                            mL.xCMDType = reader["xCMDType"].ToString();
                        }
                        if (reader["xSeqNo"] != null && !(reader["xSeqNo"] is System.DBNull))
                        {
                            mL.xSeqNo = System.Convert.ToInt32(reader["xSeqNo"].ToString());
                        }
                        // The V fields read here are V1 and V3 through V15. Each one is copied as
                        // text.
                        if (reader["V1"] != null)
                        {
                            mL.V1 = reader["V1"].ToString();
                        }
                        if (reader["V3"] != null)
                        {
                            mL.V3 = reader["V3"].ToString();
                        }
                        if (reader["V4"] != null)
                        {
                            mL.V4 = reader["V4"].ToString();
                        }
                        if (reader["V5"] != null)
                        {
                            mL.V5 = reader["V5"].ToString();
                        }
                        if (reader["V6"] != null)
                        {
                            mL.V6 = reader["V6"].ToString();
                        }
                        if (reader["V7"] != null)
                        {
                            mL.V7 = reader["V7"].ToString();
                        }
                        if (reader["V8"] != null)
                        {
                            mL.V8 = reader["V8"].ToString();
                        }
                        if (reader["V9"] != null)
                        {
                            mL.V9 = reader["V9"].ToString();
                        }
                        if (reader["V10"] != null)
                        {
                            mL.V10 = reader["V10"].ToString();
                        }
                        if (reader["V11"] != null)
                        {
                            mL.V11 = reader["V11"].ToString();
                        }
                        if (reader["V12"] != null)
                        {
                            mL.V12 = reader["V12"].ToString();
                        }
                        if (reader["V13"] != null)
                        {
                            mL.V13 = reader["V13"].ToString();
                        }
                        if (reader["V14"] != null)
                        {
                            mL.V14 = reader["V14"].ToString();
                        }
                        if (reader["V15"] != null)
                        {
                            mL.V15 = reader["V15"].ToString();
                        }
                        if (reader["xCondition"] != null)
                        {
                            mL.xCondition = reader["xCondition"].ToString();
                        }
                        mKX3DBuildDef.Add(mL);
                    }
                }
                int RNo = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                // Header positions pair with the row loop below. V1 is at column 5, and each Vn
                // with n of 3 or more is at column n + 3, so V7 is column 10 and V15 is column 18.
                DevExpress.Spreadsheet.Row xRow = mWS.Rows[0];
                xRow[0].Value = "xStrType";
                xRow[1].Value = "xBDName";
                xRow[2].Value = "xBDKey";
                xRow[3].Value = "xCMDType";
                xRow[4].Value = "xSeqNo";
                xRow[5].Value = "V1";
                xRow[6].Value = "V3";
                xRow[7].Value = "V4";
                xRow[8].Value = "V5";
                xRow[9].Value = "V6";
                xRow[10].Value = "V7";
                xRow[11].Value = "V8";
                xRow[12].Value = "V9";
                xRow[13].Value = "V10";
                xRow[14].Value = "V11";
                xRow[15].Value = "V12";
                xRow[16].Value = "V13";
                xRow[17].Value = "V14";
                xRow[18].Value = "V15";
                xRow[19].Value = "xCondition";
                // The header is complete before any data row is written, so data rows start at
                // index 1.
                mWS.FreezeRows(0);
                // Each object becomes one row in list order. The xStrType, xBDKey and xSeqNo int
                // fields are written as numbers, and the rest as text.
                for (int i = 0; i < mKX3DBuildDef.Count; i++)
                {
                    RNo = RNo + 1;
                    xRow = mWS.Rows[RNo];
                    xRow[0].Value = mKX3DBuildDef[i].xStrType;
                    xRow[1].Value = mKX3DBuildDef[i].xBDName;
                    xRow[2].Value = mKX3DBuildDef[i].xBDKey;
                    xRow[3].Value = mKX3DBuildDef[i].xCMDType;
                    xRow[4].Value = mKX3DBuildDef[i].xSeqNo;
                    xRow[5].Value = mKX3DBuildDef[i].V1;
                    xRow[6].Value = mKX3DBuildDef[i].V3;
                    xRow[7].Value = mKX3DBuildDef[i].V4;
                    xRow[8].Value = mKX3DBuildDef[i].V5;
                    xRow[9].Value = mKX3DBuildDef[i].V6;
                    xRow[10].Value = mKX3DBuildDef[i].V7;
                    xRow[11].Value = mKX3DBuildDef[i].V8;
                    xRow[12].Value = mKX3DBuildDef[i].V9;
                    xRow[13].Value = mKX3DBuildDef[i].V10;
                    xRow[14].Value = mKX3DBuildDef[i].V11;
                    xRow[15].Value = mKX3DBuildDef[i].V12;
                    xRow[16].Value = mKX3DBuildDef[i].V13;
                    xRow[17].Value = mKX3DBuildDef[i].V14;
                    xRow[18].Value = mKX3DBuildDef[i].V15;
                    xRow[19].Value = mKX3DBuildDef[i].xCondition;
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

        #endregion

        #region FAS

        /// <summary>
        /// Writes the eight columns of dbo.PTM_PrjFileReadFormat. The header is written first and
        /// the query runs afterwards. Each record goes straight to the sheet while the reader is
        /// open, without a list in between.
        /// </summary>
        public static void PopReadFileFormats
        (
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            System.Windows.Forms.TreeView TV,
            DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh,
            DevExpress.Spreadsheet.Worksheet mWS
        )
        {
            try
            {
                // Starts at 0 and is incremented before each write, so the first record lands on
                // row 1, just under the header.
                int RNo = 0;
                // BeginUpdate runs before the query, so every write below, headers included, is
                // batched until EndUpdate in the finally.
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row xRow = mWS.Rows[0];
                xRow[0].Value = "xPhId";
                xRow[1].Value = "xName";
                xRow[2].Value = "xKey";
                xRow[3].Value = "xColNo";
                xRow[4].Value = "V1";
                xRow[5].Value = "V2";
                xRow[6].Value = "V3";
                xRow[7].Value = "xSeqNo";
                mWS.FreezeRows(0);
                string xCom = "SELECT * FROM dbo.PTM_PrjFileReadFormat";
                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand(xCom, DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                // Rows are copied as they stream in. An error part-way through leaves the rows
                // written so far on the sheet, and the catch ends the method silently.
                using (Microsoft.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        RNo = RNo + 1;
                        xRow = mWS.Rows[RNo];
                        // Every value goes through ToString, so numeric columns such as xColNo and
                        // xSeqNo are stored as text cells. NULL columns become empty strings.
                        xRow[0].Value = reader["xPhId"].ToString();
                        xRow[1].Value = reader["xName"].ToString();
                        xRow[2].Value = reader["xKey"].ToString();
                        xRow[3].Value = reader["xColNo"].ToString();
                        xRow[4].Value = reader["V1"].ToString();
                        xRow[5].Value = reader["V2"].ToString();
                        xRow[6].Value = reader["V3"].ToString();
                        xRow[7].Value = reader["xSeqNo"].ToString();
                    }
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
        /// Writes dbo.PTM_PrjFileReadFormatMap as three columns. The third column, xItemName, is
        /// not in the table: it is resolved from xItemID by DaldaDex.Resources.xGetNameFromID.
        /// </summary>
        public static void PopFileReadFormatMap
        (
            Microsoft.Data.SqlClient.SqlConnection DBConn,
            System.Windows.Forms.TreeView TV,
            DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh,
            DevExpress.Spreadsheet.Worksheet mWS
        )

        {
            try
            {
                // Runs before any DaldaDex.Resources.xGetNameFromID call in the loop below, on the
                // same connection.
                DaldaDex.Resources.DownLoad(DBConn);
                int RNo = 0;
                SpSh.Document.BeginUpdate();
                // The previous used range is removed before the header is rewritten, so old
                // mapping rows never mix with new ones.
                mWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row xRow = mWS.Rows[0];
                xRow[0].Value = "xPhFormatID";
                xRow[1].Value = "xItemID";
                xRow[2].Value = "xItemName";
                mWS.FreezeRows(0);
                string xCom = "SELECT * FROM dbo.PTM_PrjFileReadFormatMap";
                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand(xCom, DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                using (Microsoft.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        RNo = RNo + 1;
                        xRow = mWS.Rows[RNo];
                        xRow[0].Value = reader["xPhFormatID"].ToString();
                        xRow[1].Value = reader["xItemID"].ToString();
                        // The same xItemID text written to column 1 is passed to the lookup, so
                        // column 2 always holds the name returned for the id shown beside it.
                        xRow[2].Value = DaldaDex.Resources.xGetNameFromID(reader["xItemID"].ToString());
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Ends the batch started at the top of the try. It also runs when the query or a
                // lookup throws.
                SpSh.Document.EndUpdate();
            }
        }

        #endregion
    }
}
