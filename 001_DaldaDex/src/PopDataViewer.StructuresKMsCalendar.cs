/*
 * Each method loads one project table into a DevExpress worksheet: it reads every row with SELECT
 * * on the supplied open connection into a list of typed records, then writes them to the sheet.
 * Writing happens between BeginUpdate and EndUpdate on the spreadsheet control's document, after
 * the worksheet's used range is cleared. Row 0 gets column headers and records follow from row 1
 * in reader order. PopStrWF first reloads the structure and work-front lookups so it can show
 * names beside IDs, and marks unknown IDs in red. Every method catches and discards any exception,
 * so the caller gets no signal and the sheet keeps whatever was written before the failure.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Copies every row of dbo.PTM_PrjSTType into mWS as four columns (xID, xName, xDesc,
        /// xSeqNo). The query runs and the reader is fully drained before any cell is changed, so a
        /// failing query leaves the sheet's previous content untouched.
        /// </summary>
        public static void PopSTType(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            string strSQL;
            System.Collections.Generic.List<DrareRel.STType> DataList = new System.Collections.Generic.List<DrareRel.STType>();

            try
            {
                // DownLoad Data
                strSQL = "SELECT * FROM dbo.PTM_PrjSTType";

                SqlCommand DBComm = new SqlCommand(strSQL, DBConn);
                DBComm.CommandType = System.Data.CommandType.Text;

                // The reader is disposed at the end of this block, before the sheet is touched, so
                // the connection is free again for whatever command the caller runs next.
                using (SqlDataReader reader = DBComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DrareRel.STType td = new DrareRel.STType();
                        // A SQL NULL comes back from the reader indexer as DBNull.Value, not null,
                        // so this test does not skip it; the value's ToString text is stored
                        // instead. A column missing from the result makes the indexer throw, which
                        // ends the whole method through the empty catch.
                        if (reader["xID"] != null) { td.xID = reader["xID"].ToString(); }
                        if (reader["xName"] != null) { td.xName = reader["xName"].ToString(); }
                        if (reader["xDesc"] != null) { td.xDesc = reader["xDesc"].ToString(); }
                        // Numeric columns are skipped on DBNull, leaving the record's initial
                        // value. A non-null value is turned into text and parsed back, so text
                        // that is not a whole number throws and stops the fill partway.
                        if (reader["xSeqNo"] != DBNull.Value) { td.xSeqNo = Convert.ToInt32(reader["xSeqNo"].ToString()); }
                        DataList.Add(td);
                    }
                }

                // Counts sheet rows already written below the header; it starts at 0 because row 0
                // holds the headers.
                int iListRow = 0;

                // Begin on Excel
                SpSh.Document.BeginUpdate();
                // Clearing the used range removes values and formatting left by an earlier fill.
                // Without it, a shorter result would leave stale rows below the new data, and
                // leftover red fonts from PopStrWF would remain.
                mWS.GetUsedRange().Clear();

                // Header
                Row HRow = mWS.Rows[0];
                HRow[0].Value = "xID";
                HRow[1].Value = "xName";
                HRow[2].Value = "xDesc";
                HRow[3].Value = "xSeqNo";
                // Pins the header row at index 0 so it stays in place while the data rows scroll.
                mWS.FreezeRows(0);

                // Data
                for (int iRow = 0; iRow < DataList.Count; iRow++)
                {
                    // Incrementing before use puts list item iRow on sheet row iRow + 1. For
                    // example, the third record (iRow 2) makes iListRow 3, which is the fourth row
                    // on screen.
                    iListRow = iListRow + 1;
                    Row DRow = mWS.Rows[iListRow];
                    DRow[0].Value = DataList[iRow].xID;
                    DRow[1].Value = DataList[iRow].xName;
                    DRow[2].Value = DataList[iRow].xDesc;
                    DRow[3].Value = DataList[iRow].xSeqNo;
                }
            }
            catch { }
            finally
            {
                // Runs on success and after a swallowed exception, so the document always leaves
                // update mode once the method ends.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Lists the structure-to-work-front links from dbo.PTM_PrjStrWF1 in five columns. The
        /// stored IDs sit beside names looked up from the Structures and WorkFronts caches, and any
        /// ID with no match shows "-" in red.
        /// </summary>
        public static void PopStrWF(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            string strSQL;
            System.Collections.Generic.List<DrareRel.STWF> DataList = new System.Collections.Generic.List<DrareRel.STWF>();

            try
            {
                // Reload
                WorkFronts.DownLoadAllAln(DBConn);
                Structures.DownLoadByAln(DBConn);


                // Only the two IDs and the sequence number come from this table. Columns 1 and 3
                // of each sheet row are filled from the caches, not from the query.
                strSQL = "SELECT * FROM dbo.PTM_PrjStrWF1";

                SqlCommand DBComm = new SqlCommand(strSQL, DBConn);
                DBComm.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader reader = DBComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DrareRel.STWF td = new DrareRel.STWF();

                        // As in the other readers, a NULL ID is not caught by the null test, so
                        // its ToString text is kept. That text then fails the cache lookup, and
                        // the row is shown as "-" in red.
                        if (reader["xSTID9"] != null) { td.xSTID9 = reader["xSTID9"].ToString(); }
                        if (reader["xWFID9"] != null) { td.xWFID9 = reader["xWFID9"].ToString(); }
                        if (reader["xSeqNo"] != DBNull.Value) { td.xSeqNo = Convert.ToInt32(reader["xSeqNo"].ToString()); }

                        DataList.Add(td);
                    }
                }

                int iListRow = 0;

                // Begin on Excel
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                // Header
                Row HRow = mWS.Rows[0];
                // The headers interleave each stored ID with its looked-up name: ID in column 0,
                // its structure name in 1, work-front ID in 2, its name in 3, and the sequence
                // number in 4.
                HRow[0].Value = "xSTID9";
                HRow[1].Value = "xSTName";
                HRow[2].Value = "xWFID9";
                HRow[3].Value = "xWFName";
                HRow[4].Value = "xSeqNo";

                mWS.FreezeRows(0);

                // Data
                for (int iRow = 0; iRow < DataList.Count; iRow++)
                {
                    iListRow = iListRow + 1;
                    Row DRow = mWS.Rows[iListRow];
                    DRow[0].Value = DataList[iRow].xSTID9;

                    // Error Handle
                    DrareRel.Structure mSTC = new DrareRel.Structure();
                    // The fresh Structure instance is replaced by the out argument. The name is
                    // written only when GetByID reports a match for the stored structure ID.
                    if (Structures.GetByID(DataList[iRow].xSTID9, out mSTC) == true)
                    {
                        DRow[1].Value = mSTC.xName;
                    }
                    else
                    {
                        // A structure ID that the cache does not know is shown as "-" with a red
                        // font. The red stays on that cell until the next fill clears the used
                        // range.
                        DRow[1].Value = "-";
                        DRow[1].Font.Color = System.Drawing.Color.Red;
                    }

                    DRow[2].Value = DataList[iRow].xWFID9;
                    DrareRel.WorkFront mWF = new DrareRel.WorkFront();
                    // The work-front name is resolved through the WorkFronts cache loaded at the
                    // start, under the same match-or-red-dash rule as the structure name.
                    if (WorkFronts.xGetByID(DataList[iRow].xWFID9, out mWF) == true)
                    {
                        DRow[3].Value = mWF.xName;
                    }
                    else
                    {
                        DRow[3].Value = "-";
                        DRow[3].Font.Color = System.Drawing.Color.Red;
                    }

                    // The sequence number is copied as read. When the column was NULL, the
                    // record's initial value is written.
                    DRow[4].Value = DataList[iRow].xSeqNo;
                }
            }
            catch { }
            finally
            {
                SpSh.Document.EndUpdate();
            }

        }

        /// <summary>
        /// Copies dbo.PTM_PrjStructure into six columns: ID, name, the xRD0From and xRD0To numbers,
        /// xKMtr text, and description.
        /// </summary>
        public static void PopStructure(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            string strSQL;
            System.Collections.Generic.List<DrareRel.Structure> DataList = new System.Collections.Generic.List<DrareRel.Structure>();

            try
            {
                // DownLoad Data
                strSQL = "SELECT * FROM dbo.PTM_PrjStructure";

                SqlCommand DBComm = new SqlCommand(strSQL, DBConn);
                DBComm.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader reader = DBComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DrareRel.Structure td = new DrareRel.Structure();

                        // The table's xId column is stored in the record's xId9 field. The sheet
                        // header keeps the column name "xId".
                        if (reader["xId"] != null) { td.xId9 = reader["xId"].ToString(); }
                        if (reader["xName"] != null) { td.xName = reader["xName"].ToString(); }
                        // Each range bound is parsed as a double from its text form, and NULL
                        // bounds are skipped. The text and the parse both use the current culture,
                        // so the round trip keeps the value.
                        if (reader["xRD0From"] != DBNull.Value) { td.xRD0From = Convert.ToDouble(reader["xRD0From"].ToString()); }
                        if (reader["xRD0To"] != DBNull.Value) { td.xRD0To = Convert.ToDouble(reader["xRD0To"].ToString()); }
                        if (reader["xKMtr"] != null) { td.xKMtr = reader["xKMtr"].ToString(); }
                        if (reader["xDesc"] != null) { td.xDesc = reader["xDesc"].ToString(); }

                        DataList.Add(td);
                    }
                }

                int iListRow = 0;

                // Begin on Excel
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                // Header
                Row HRow = mWS.Rows[0];
                HRow[0].Value = "xId";
                HRow[1].Value = "xName";
                HRow[2].Value = "xRD0From";
                HRow[3].Value = "xRD0To";
                HRow[4].Value = "xKMtr";
                HRow[5].Value = "xDesc";
                mWS.FreezeRows(0);

                // Data
                for (int iRow = 0; iRow < DataList.Count; iRow++)
                {
                    iListRow = iListRow + 1;
                    Row DRow = mWS.Rows[iListRow];
                    // The cell order here must follow the header order above. Adding a column
                    // means changing the header row and this block together.
                    DRow[0].Value = DataList[iRow].xId9;
                    DRow[1].Value = DataList[iRow].xName;
                    DRow[2].Value = DataList[iRow].xRD0From;
                    DRow[3].Value = DataList[iRow].xRD0To;
                    DRow[4].Value = DataList[iRow].xKMtr;
                    DRow[5].Value = DataList[iRow].xDesc;
                }
            }
            catch { }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Copies dbo.PTM_PrjBaseCH into four columns: three numeric values (xRD, xKM, xMTR) and
        /// the xKMtr text. Each record is written unchanged, with no conversion between the
        /// columns.
        /// </summary>
        public static void PopBaseCH(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            string strSQL;
            System.Collections.Generic.List<DrareRel.BaseCH> DataList = new System.Collections.Generic.List<DrareRel.BaseCH>();

            try
            {
                // DownLoad Data
                strSQL = "SELECT * FROM dbo.PTM_PrjBaseCH";

                SqlCommand DBComm = new SqlCommand(strSQL, DBConn);
                DBComm.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader reader = DBComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DrareRel.BaseCH td = new DrareRel.BaseCH();
                        // NULL numeric values are skipped, leaving the record's initial value. Any
                        // other value that does not parse as a double throws and stops the fill at
                        // that row.
                        if (reader["xRD"] != DBNull.Value) { td.xRD = Convert.ToDouble(reader["xRD"].ToString()); }
                        if (reader["xKM"] != DBNull.Value) { td.xKM = Convert.ToDouble(reader["xKM"].ToString()); }
                        if (reader["xMTR"] != DBNull.Value) { td.xMTR = Convert.ToDouble(reader["xMTR"].ToString()); }
                        if (reader["xKMtr"] != null) { td.xKMtr = reader["xKMtr"].ToString(); }
                        DataList.Add(td);
                    }
                }

                int iListRow = 0;

                // Begin on Excel
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                // Header
                Row HRow = mWS.Rows[0];
                HRow[0].Value = "xRD";
                HRow[1].Value = "xKM";
                HRow[2].Value = "xMTR";
                HRow[3].Value = "xKMtr";
                mWS.FreezeRows(0);

                // Data
                for (int iRow = 0; iRow < DataList.Count; iRow++)
                {
                    iListRow = iListRow + 1;
                    Row DRow = mWS.Rows[iListRow];
                    DRow[0].Value = DataList[iRow].xRD;
                    DRow[1].Value = DataList[iRow].xKM;
                    DRow[2].Value = DataList[iRow].xMTR;
                    DRow[3].Value = DataList[iRow].xKMtr;
                }
            }
            catch { }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Copies dbo.PTM_PrjCalenderDay into six columns. Four are integers (xID, xWDNo, xDay,
        /// xWeek) and two are text (xDate, xDisplayDate).
        /// </summary>
        public static void PopCalenderDays(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            string strSQL;
            System.Collections.Generic.List<DrareRel.CalenderDay> DataList = new System.Collections.Generic.List<DrareRel.CalenderDay>();

            try
            {

                // DownLoad Data
                strSQL = "SELECT * FROM dbo.PTM_PrjCalenderDay";

                SqlCommand DBComm = new SqlCommand(strSQL, DBConn);
                DBComm.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader reader = DBComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DrareRel.CalenderDay td = new DrareRel.CalenderDay();

                        // Integer columns go through ToString and Convert.ToInt32. A value with a
                        // fractional part, such as 3.5, throws a FormatException, which the empty
                        // catch then discards.
                        if (reader["xID"] != DBNull.Value) { td.xID = Convert.ToInt32(reader["xID"].ToString()); }
                        if (reader["xWDNo"] != DBNull.Value) { td.xWDNo = Convert.ToInt32(reader["xWDNo"].ToString()); }
                        // The date is kept as the text that the reader value's ToString produces,
                        // so the cell holds a string rather than a spreadsheet date. Its format
                        // depends on the column type and the current culture.
                        if (reader["xDate"] != null) { td.xDate = reader["xDate"].ToString(); }
                        if (reader["xDay"] != DBNull.Value) { td.xDay = Convert.ToInt32(reader["xDay"].ToString()); }
                        if (reader["xDisplayDate"] != null) { td.xDisplayDate = reader["xDisplayDate"].ToString(); }
                        if (reader["xWeek"] != DBNull.Value) { td.xWeek = Convert.ToInt32(reader["xWeek"].ToString()); }

                        DataList.Add(td);
                    }
                }

                int iListRow = 0;

                // Begin on Excel
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                // Header
                Row HRow = mWS.Rows[0];
                HRow[0].Value = "xID";
                HRow[1].Value = "xWDNo";
                HRow[2].Value = "xDate";
                HRow[3].Value = "xDay";
                HRow[4].Value = "xDisplayDate";
                HRow[5].Value = "xWeek";
                mWS.FreezeRows(0);

                // Data
                for (int iRow = 0; iRow < DataList.Count; iRow++)
                {
                    iListRow = iListRow + 1;
                    Row DRow = mWS.Rows[iListRow];
                    DRow[0].Value = DataList[iRow].xID;
                    DRow[1].Value = DataList[iRow].xWDNo;
                    DRow[2].Value = DataList[iRow].xDate;
                    DRow[3].Value = DataList[iRow].xDay;
                    DRow[4].Value = DataList[iRow].xDisplayDate;
                    DRow[5].Value = DataList[iRow].xWeek;
                }
            }
            catch { }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Copies dbo.PTM_PrjKM into five numeric columns: the KM number and its start and end
        /// values in two units (Mtr and RD).
        /// </summary>
        public static void PopKMs(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            string strSQL;
            System.Collections.Generic.List<DrareRel.KM> DataList = new System.Collections.Generic.List<DrareRel.KM>();

            try
            {
                // DownLoad Data
                strSQL = "SELECT * FROM dbo.PTM_PrjKM";

                SqlCommand DBComm = new SqlCommand(strSQL, DBConn);
                DBComm.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader reader = DBComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DrareRel.KM td = new DrareRel.KM();
                        // All five fields are optional doubles. A NULL leaves the record's initial
                        // value, which is then written to the sheet as a number, not as an empty
                        // cell.
                        if (reader["xKMNo"] != DBNull.Value) { td.xKMNo = Convert.ToDouble(reader["xKMNo"].ToString()); }
                        if (reader["xStartMtr"] != DBNull.Value) { td.xStartMtr = Convert.ToDouble(reader["xStartMtr"].ToString()); }
                        if (reader["xEndMtr"] != DBNull.Value) { td.xEndMtr = Convert.ToDouble(reader["xEndMtr"].ToString()); }
                        if (reader["xStartRD"] != DBNull.Value) { td.xStartRD = Convert.ToDouble(reader["xStartRD"].ToString()); }
                        if (reader["xEndRD"] != DBNull.Value) { td.xEndRD = Convert.ToDouble(reader["xEndRD"].ToString()); }
                        DataList.Add(td);
                    }
                }

                int iListRow = 0;

                // Begin on Excel
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                // Header
                Row HRow = mWS.Rows[0];
                HRow[0].Value = "xKMNo";
                HRow[1].Value = "xStartMtr";
                HRow[2].Value = "xEndMtr";
                HRow[3].Value = "xStartRD";
                HRow[4].Value = "xEndRD";
                mWS.FreezeRows(0);

                // Data
                for (int iRow = 0; iRow < DataList.Count; iRow++)
                {
                    iListRow = iListRow + 1;
                    Row DRow = mWS.Rows[iListRow];
                    DRow[0].Value = DataList[iRow].xKMNo;
                    DRow[1].Value = DataList[iRow].xStartMtr;
                    DRow[2].Value = DataList[iRow].xEndMtr;
                    DRow[3].Value = DataList[iRow].xStartRD;
                    DRow[4].Value = DataList[iRow].xEndRD;
                }
            }
            catch { }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Copies the name and value pairs of dbo.PTM_PrjProperty into two columns. Both are kept
        /// as text.
        /// </summary>
        public static void PopProjectProperty(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            string strSQL;
            System.Collections.Generic.List<DrareRel.ProjectProperty> DataList = new System.Collections.Generic.List<DrareRel.ProjectProperty>();

            try
            {
                // DownLoad Data
                strSQL = "SELECT * FROM dbo.PTM_PrjProperty";

                SqlCommand DBComm = new SqlCommand(strSQL, DBConn);
                DBComm.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader reader = DBComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DrareRel.ProjectProperty td = new DrareRel.ProjectProperty();
                        if (reader["xName"] != null) { td.xName = reader["xName"].ToString(); }
                        if (reader["xValue"] != null) { td.xValue = reader["xValue"].ToString(); }
                        DataList.Add(td);
                    }
                }

                int iListRow = 0;

                // Begin on Excel
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                // Header
                Row HRow = mWS.Rows[0];
                // These headers are plain "Name" and "Value" rather than the field names used on
                // the other sheets.
                HRow[0].Value = "Name";
                HRow[1].Value = "Value";
                mWS.FreezeRows(0);

                // Data
                for (int iRow = 0; iRow < DataList.Count; iRow++)
                {
                    iListRow = iListRow + 1;
                    Row DRow = mWS.Rows[iListRow];
                    DRow[0].Value = DataList[iRow].xName;
                    DRow[1].Value = DataList[iRow].xValue;
                }
            }
            catch { }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Copies dbo.PTM_PrjDateRange into five columns: ID, name, the from and to dates as text,
        /// and a sequence number.
        /// </summary>
        public static void PopDateRanges(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            string strSQL;
            System.Collections.Generic.List<DrareRel.DateRange> DataList = new System.Collections.Generic.List<DrareRel.DateRange>();

            try
            {
                // DownLoad Data
                strSQL = "SELECT * FROM dbo.PTM_PrjDateRange";

                SqlCommand DBComm = new SqlCommand(strSQL, DBConn);
                DBComm.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader reader = DBComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DrareRel.DateRange td = new DrareRel.DateRange();

                        if (reader["xID"] != null) { td.xID = reader["xID"].ToString(); }
                        if (reader["xName"] != null) { td.xName = reader["xName"].ToString(); }
                        // Both range bounds are stored as the reader value's ToString text. The
                        // sheet therefore shows strings that are not compared or checked here, so
                        // a To earlier than its From is written as is.
                        if (reader["xDBDateFrom"] != null) { td.xDBDateFrom = reader["xDBDateFrom"].ToString(); }
                        if (reader["xDBDateTo"] != null) { td.xDBDateTo = reader["xDBDateTo"].ToString(); }
                        // The sequence number is the only converted field. A NULL skips the
                        // conversion, and any other value must parse as an int or the fill stops.
                        if (reader["xSeqNo"] != DBNull.Value) { td.xSeqNo = Convert.ToInt32(reader["xSeqNo"].ToString()); }

                        DataList.Add(td);
                    }
                }

                int iListRow = 0;

                // Begin on Excel
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                // Header
                Row HRow = mWS.Rows[0];
                HRow[0].Value = "xID";
                HRow[1].Value = "xName";
                HRow[2].Value = "xDBDateFrom";
                HRow[3].Value = "xDBDateTo";
                HRow[4].Value = "xSeqNo";
                mWS.FreezeRows(0);

                // Data
                for (int iRow = 0; iRow < DataList.Count; iRow++)
                {
                    iListRow = iListRow + 1;
                    Row DRow = mWS.Rows[iListRow];
                    DRow[0].Value = DataList[iRow].xID;
                    DRow[1].Value = DataList[iRow].xName;
                    DRow[2].Value = DataList[iRow].xDBDateFrom;
                    DRow[3].Value = DataList[iRow].xDBDateTo;
                    DRow[4].Value = DataList[iRow].xSeqNo;
                }
            }
            catch { }
            finally
            {
                // Ends the batch started before the header was written. All cell changes made in
                // this method are applied to the control's display here.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
