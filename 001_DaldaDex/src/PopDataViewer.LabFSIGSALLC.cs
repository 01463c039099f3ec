/*
 * Loads lab test tables from SQL Server into a DevExpress worksheet, one static method per table,
 * writing a header row of column names in row 0 and one record per row below it.
 * PopLabFlexuralBeamDetail clears the sheet first and writes cells while the reader streams. The
 * other methods read every record into a list of CQBClasses objects before touching the sheet,
 * then clear and fill it between BeginUpdate and EndUpdate. Every method catches and discards all
 * exceptions and returns nothing, so the caller cannot tell a failed load from an empty table. The
 * TreeView argument is not read by any method here.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Streams dbo.PTM_LabFlexuralBeamDetail straight into the sheet, seven text columns per
        /// record. The sheet is cleared before the query runs, so a failed query or a missing
        /// column leaves the header and any rows already written. An open connection is required
        /// for ExecuteReader; if it is closed, the exception is swallowed in the same way.
        /// </summary>
        public static void PopLabFlexuralBeamDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Sheet row index shared by the header and the data: row 0 holds the header and row n
            // holds the nth record read.
            Int32 loopCnt = 0;
            try
            {
                // BeginUpdate comes before anything else, and the finally block always calls
                // EndUpdate, including after an exception, so the control's suspended redraw is
                // resumed on every path.
                SpSh.Document.BeginUpdate();
                // Clearing the whole used range removes rows from an earlier, longer load, so no
                // stale records remain below the new last row.
                mWS.GetUsedRange().Clear();

                Row mRow = mWS.Rows[loopCnt];
                mRow[0].Value = "xFlexuralBeamID";
                mRow[1].Value = "xSlNo";
                mRow[2].Value = "xBeamSize";
                mRow[3].Value = "xMaxLoad";
                mRow[4].Value = "xFractionPositon";
                mRow[5].Value = "xFlexuralStrength";
                mRow[6].Value = "xAvgStrength";
                // Keeps header row 0 fixed at the top while the data rows scroll.
                mWS.FreezeRows(0);

                // SELECT * is read by column name below, so column order in the table does not
                // matter, but each named column must exist; a missing name makes the reader's
                // indexer throw and the catch ends the load early.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabFlexuralBeamDetail", DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader sqlRD = cmd.ExecuteReader())
                {
                    while (sqlRD.Read())
                    {
                        loopCnt++;
                        mRow = mWS.Rows[loopCnt];
                        // A SQL NULL comes back as DBNull.Value, whose ToString is an empty
                        // string, so NULLs show as blank cells; every value, numeric or not, is
                        // stored as text.
                        mRow[0].Value = sqlRD["xFlexuralBeamID"].ToString();
                        mRow[1].Value = sqlRD["xSlNo"].ToString();
                        mRow[2].Value = sqlRD["xBeamSize"].ToString();
                        mRow[3].Value = sqlRD["xMaxLoad"].ToString();
                        mRow[4].Value = sqlRD["xFractionPositon"].ToString();
                        mRow[5].Value = sqlRD["xFlexuralStrength"].ToString();
                        mRow[6].Value = sqlRD["xAvgStrength"].ToString();
                    }
                }
                return;
            }
            catch
            {
                // Discards every exception without logging; the finally block still runs EndUpdate
                // before the method returns.
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Loads dbo.PTM_LabFSIFinal into seven text columns, buffering all records before the
        /// sheet is changed.
        /// </summary>
        public static void PopLabFSIFinal(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Records whether BeginUpdate has run, so that finally calls EndUpdate only when it
            // has. A failure while reading the table exits before this flag is set, and the
            // sheet's old contents stay untouched.
            bool updateBegun = false;
            try
            {
                var PTMLabSQL = new List<CQBClasses.LTFSIFinal>();
                SqlCommand cmdPTM = new SqlCommand("SELECT * FROM dbo.PTM_LabFSIFinal", DBConn);
                cmdPTM.CommandType = CommandType.Text;
                // All rows are read and the reader is closed before any sheet work, so a query or
                // column error cannot leave the sheet half rewritten.
                using (SqlDataReader SQLRD = cmdPTM.ExecuteReader())
                {
                    while (SQLRD.Read())
                    {
                        CQBClasses.LTFSIFinal _LTFSIFinal = new CQBClasses.LTFSIFinal();
                        // The indexer returns DBNull.Value rather than null for a SQL NULL, so
                        // this test passes for every column that exists and a NULL becomes an
                        // empty string through ToString. A column that does not exist throws
                        // before the test is reached.
                        if (SQLRD["xID"] != null) { _LTFSIFinal.xID = SQLRD["xID"].ToString(); }
                        if (SQLRD["xLocation"] != null) { _LTFSIFinal.xLocation = SQLRD["xLocation"].ToString(); }
                        if (SQLRD["xMaterialSource"] != null) { _LTFSIFinal.xMaterialSource = SQLRD["xMaterialSource"].ToString(); }
                        if (SQLRD["xSampleNo"] != null) { _LTFSIFinal.xSampleNo = SQLRD["xSampleNo"].ToString(); }
                        if (SQLRD["xMaterialType"] != null) { _LTFSIFinal.xMaterialType = SQLRD["xMaterialType"].ToString(); }
                        if (SQLRD["xSamplingDate"] != null) { _LTFSIFinal.xSamplingDate = SQLRD["xSamplingDate"].ToString(); }
                        if (SQLRD["xTestingDate"] != null) { _LTFSIFinal.xTestingDate = SQLRD["xTestingDate"].ToString(); }
                        PTMLabSQL.Add(_LTFSIFinal);
                    }
                }
                // Incremented before each write, so list item L lands in sheet row L+1; for
                // example, the third record (L = 2) goes to row 3, under header row 0.
                var loopCnt = 0;
                SpSh.Document.BeginUpdate();
                updateBegun = true;
                // Clearing happens only after the data is safely in memory, inside the update
                // block, so the control redraws once with the finished sheet.
                mWS.GetUsedRange().Clear();
                Row mRow = mWS.Rows[0];
                mRow[0].Value = "xID";
                mRow[1].Value = "xLocation";
                mRow[2].Value = "xMaterialSource";
                mRow[3].Value = "xSampleNo";
                mRow[4].Value = "xMaterialType";
                mRow[5].Value = "xSamplingDate";
                mRow[6].Value = "xTestingDate";
                mWS.FreezeRows(0);
                // Header positions and the property written to each column index must stay in
                // step; adding a field means changing the read block, the header and this loop
                // together.
                for (var L = 0; L < PTMLabSQL.Count; L++)
                {
                    loopCnt++;
                    mRow = mWS.Rows[loopCnt];
                    mRow[0].Value = PTMLabSQL[L].xID;
                    mRow[1].Value = PTMLabSQL[L].xLocation;
                    mRow[2].Value = PTMLabSQL[L].xMaterialSource;
                    mRow[3].Value = PTMLabSQL[L].xSampleNo;
                    mRow[4].Value = PTMLabSQL[L].xMaterialType;
                    mRow[5].Value = PTMLabSQL[L].xSamplingDate;
                    mRow[6].Value = PTMLabSQL[L].xTestingDate;
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                if (updateBegun) SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Loads dbo.PTM_LabFSIFinalDetail into four text columns, using the same read-then-write
        /// pattern and failure handling as PopLabFSIFinal.
        /// </summary>
        public static void PopLabFSIFinalDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            bool updateBegun = false;
            try
            {
                var PTMLabSQL = new List<CQBClasses.LTFSIFinalDetail>();
                SqlCommand cmdPTM = new SqlCommand("SELECT * FROM dbo.PTM_LabFSIFinalDetail", DBConn);
                cmdPTM.CommandType = CommandType.Text;
                using (SqlDataReader SQLRD = cmdPTM.ExecuteReader())
                {
                    while (SQLRD.Read())
                    {
                        CQBClasses.LTFSIFinalDetail _LTFSIFinalDetail = new CQBClasses.LTFSIFinalDetail();
                        // As in the other readers, a NULL arrives as DBNull.Value and is stored as
                        // an empty string; only a column that is absent from the result set causes
                        // a failure.
                        if (SQLRD["xFSIFinalID"] != null) { _LTFSIFinalDetail.xFSIFinalID = SQLRD["xFSIFinalID"].ToString(); }
                        if (SQLRD["xDescription"] != null) { _LTFSIFinalDetail.xDescription = SQLRD["xDescription"].ToString(); }
                        if (SQLRD["xS1"] != null) { _LTFSIFinalDetail.xS1 = SQLRD["xS1"].ToString(); }
                        if (SQLRD["xS2"] != null) { _LTFSIFinalDetail.xS2 = SQLRD["xS2"].ToString(); }
                        PTMLabSQL.Add(_LTFSIFinalDetail);
                    }
                }
                var loopCnt = 0;
                SpSh.Document.BeginUpdate();
                updateBegun = true;
                mWS.GetUsedRange().Clear();
                Row mRow = mWS.Rows[0];
                mRow[0].Value = "xFSIFinalID";
                mRow[1].Value = "xDescription";
                mRow[2].Value = "xS1";
                mRow[3].Value = "xS2";
                mWS.FreezeRows(0);
                // Each buffered detail record goes to row L+1, so an empty table leaves only the
                // header row after the clear.
                for (var L = 0; L < PTMLabSQL.Count; L++)
                {
                    loopCnt++;
                    mRow = mWS.Rows[loopCnt];
                    mRow[0].Value = PTMLabSQL[L].xFSIFinalID;
                    mRow[1].Value = PTMLabSQL[L].xDescription;
                    mRow[2].Value = PTMLabSQL[L].xS1;
                    mRow[3].Value = PTMLabSQL[L].xS2;
                    // Applies the same first-row freeze that was set before the loop; the frozen
                    // pane stays at row 0 whatever the row count.
                    mWS.FreezeRows(0);
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                if (updateBegun) SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Loads dbo.PTM_LabGSAFinal into eight text columns, including the sample weight, which is
        /// kept as a string here, and the tester.
        /// </summary>
        public static void PopLabGSAFinal(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            bool updateBegun = false;
            try
            {
                var PTMLabSQL = new List<CQBClasses.LTGSAFinal>();
                SqlCommand cmdPTM = new SqlCommand("SELECT * FROM dbo.PTM_LabGSAFinal", DBConn);
                cmdPTM.CommandType = CommandType.Text;
                using (SqlDataReader SQLRD = cmdPTM.ExecuteReader())
                {
                    while (SQLRD.Read())
                    {
                        CQBClasses.LTGSAFinal _LGSAFinal = new CQBClasses.LTGSAFinal();
                        if (SQLRD["xID"] != null) { _LGSAFinal.xID = SQLRD["xID"].ToString(); }
                        if (SQLRD["xLocation"] != null) { _LGSAFinal.xLocation = SQLRD["xLocation"].ToString(); }
                        if (SQLRD["xMaterialSource"] != null) { _LGSAFinal.xMaterialSource = SQLRD["xMaterialSource"].ToString(); }
                        if (SQLRD["xMaterialType"] != null) { _LGSAFinal.xMaterialType = SQLRD["xMaterialType"].ToString(); }
                        // The sample weight is read through ToString like the other fields, so it
                        // stays as text in both the object and the sheet cell.
                        if (SQLRD["xSampleWt"] != null) { _LGSAFinal.xSampleWt = SQLRD["xSampleWt"].ToString(); }
                        if (SQLRD["xSamplingDate"] != null) { _LGSAFinal.xSamplingDate = SQLRD["xSamplingDate"].ToString(); }
                        if (SQLRD["xTestingDate"] != null) { _LGSAFinal.xTestingDate = SQLRD["xTestingDate"].ToString(); }
                        if (SQLRD["xTestedBy"] != null) { _LGSAFinal.xTestedBy = SQLRD["xTestedBy"].ToString(); }
                        PTMLabSQL.Add(_LGSAFinal);
                    }
                }
                var loopCnt = 0;
                SpSh.Document.BeginUpdate();
                updateBegun = true;
                mWS.GetUsedRange().Clear();
                Row mRow = mWS.Rows[0];
                mRow[0].Value = "xID";
                mRow[1].Value = "xLocation";
                mRow[2].Value = "xMaterialSource";
                mRow[3].Value = "xMaterialType";
                mRow[4].Value = "xSampleWt";
                mRow[5].Value = "xSamplingDate";
                mRow[6].Value = "xTestingDate";
                // Column 7 is the last header cell; the loop below writes the tester to the same
                // index.
                mRow[7].Value = "xTestedBy";
                
                mWS.FreezeRows(0);
                for (var L = 0; L < PTMLabSQL.Count; L++)
                {
                    loopCnt++;
                    mRow = mWS.Rows[loopCnt];
                    mRow[0].Value = PTMLabSQL[L].xID;
                    mRow[1].Value = PTMLabSQL[L].xLocation;
                    mRow[2].Value = PTMLabSQL[L].xMaterialSource;
                    mRow[3].Value = PTMLabSQL[L].xMaterialType;
                    mRow[4].Value = PTMLabSQL[L].xSampleWt;
                    mRow[5].Value = PTMLabSQL[L].xSamplingDate;
                    mRow[6].Value = PTMLabSQL[L].xTestingDate;
                    mRow[7].Value = PTMLabSQL[L].xTestedBy;
                    mWS.FreezeRows(0);
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                if (updateBegun) SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Loads dbo.PTM_LabGSAFinalDetail, one row per sieve size. The four weight and percentage
        /// columns are parsed to double, while the ID, sieve size and remark stay as text.
        /// </summary>
        public static void PopLabGSAFinalDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            bool updateBegun = false;
            try
            {
                var PTMLabSQL = new List<CQBClasses.LTGSAFinalDetail>();
                SqlCommand cmdPTM = new SqlCommand("SELECT * FROM dbo.PTM_LabGSAFinalDetail", DBConn);
                cmdPTM.CommandType = CommandType.Text;
                using (SqlDataReader SQLRD = cmdPTM.ExecuteReader())
                {
                    while (SQLRD.Read())
                    {
                        CQBClasses.LTGSAFinalDetail _LGSAFinal = new CQBClasses.LTGSAFinalDetail();
                        if (SQLRD["xGSAFinalID"] != null) { _LGSAFinal.xGSAFinalID = SQLRD["xGSAFinalID"].ToString(); }
                        if (SQLRD["xSieveSize"] != null) { _LGSAFinal.xSieveSize = SQLRD["xSieveSize"].ToString(); }
                        if (SQLRD["xWtRet"] != null && SQLRD["xWtRet"] != DBNull.Value) { _LGSAFinal.xWtRet = Convert.ToDouble(SQLRD["xWtRet"].ToString()); }
                        if (SQLRD["xPerRet"] != null && SQLRD["xPerRet"] != DBNull.Value) { _LGSAFinal.xPerRet = Convert.ToDouble(SQLRD["xPerRet"].ToString()); }
                        if (SQLRD["xCumPerRet"] != null && SQLRD["xCumPerRet"] != DBNull.Value) { _LGSAFinal.xCumPerRet = Convert.ToDouble(SQLRD["xCumPerRet"].ToString()); }
                        if (SQLRD["xPerPassing"] != null && SQLRD["xPerPassing"] != DBNull.Value) { _LGSAFinal.xPerPassing = Convert.ToDouble(SQLRD["xPerPassing"].ToString()); }
                        // The remark needs no DBNull test because it stays a string; a NULL remark
                        // becomes an empty string.
                        if (SQLRD["xRemark"] != null) { _LGSAFinal.xRemark = SQLRD["xRemark"].ToString(); }

                        PTMLabSQL.Add(_LGSAFinal);
                    }
                }
                var loopCnt = 0;
                SpSh.Document.BeginUpdate();
                updateBegun = true;
                // The clear runs only after every numeric column has parsed, so one bad value in
                // any record leaves the previous sheet contents in place.
                mWS.GetUsedRange().Clear();
                Row mRow = mWS.Rows[0];
                mRow[0].Value = "xGSAFinalID";
                mRow[1].Value = "xSieveSize";
                mRow[2].Value = "xWtRet";
                mRow[3].Value = "xPerRet";
                mRow[4].Value = "xCumPerRet";
                mRow[5].Value = "xPerPassing";
                mRow[6].Value = "xRemark";
                mWS.FreezeRows(0);
                for (var L = 0; L < PTMLabSQL.Count; L++)
                {
                    loopCnt++;
                    mRow = mWS.Rows[loopCnt];
                    mRow[0].Value = PTMLabSQL[L].xGSAFinalID;
                    mRow[1].Value = PTMLabSQL[L].xSieveSize;
                    // The four numeric columns (indices 2 to 5) are written from the parsed
                    // doubles rather than from strings, so unlike the other methods' cells these
                    // can be used in spreadsheet formulas or sorted numerically.
                    mRow[2].Value = PTMLabSQL[L].xWtRet;
                    mRow[3].Value = PTMLabSQL[L].xPerRet;
                    mRow[4].Value = PTMLabSQL[L].xCumPerRet;
                    mRow[5].Value = PTMLabSQL[L].xPerPassing;
                    mRow[6].Value = PTMLabSQL[L].xRemark;
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                if (updateBegun) SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Loads dbo.PTM_LabLLCFinal into nine text columns. Its column order differs from the GSA
        /// and FSI sheets: the sample number comes second, and the sampling date and sampler come
        /// last.
        /// </summary>
        public static void PopLabLLCFinal(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            bool updateBegun = false;
            try
            {
                var PTMLabSQL = new List<CQBClasses.LTLLCFinal>();
                SqlCommand cmdPTM = new SqlCommand("SELECT * FROM dbo.PTM_LabLLCFinal", DBConn);
                cmdPTM.CommandType = CommandType.Text;
                using (SqlDataReader SQLRD = cmdPTM.ExecuteReader())
                {
                    while (SQLRD.Read())
                    {
                        // Each record is built fully before being added to the list, so the list's
                        // order is the reader's row order, which the sheet rows then follow.
                        CQBClasses.LTLLCFinal _LTGSAFinal = new CQBClasses.LTLLCFinal();
                        if (SQLRD["xID"] != null) { _LTGSAFinal.xID = SQLRD["xID"].ToString(); }
                        if (SQLRD["xSampleNo"] != null) { _LTGSAFinal.xSampleNo = SQLRD["xSampleNo"].ToString(); }
                        if (SQLRD["xMaterialSource"] != null) { _LTGSAFinal.xMaterialSource = SQLRD["xMaterialSource"].ToString(); }
                        if (SQLRD["xLocation"] != null) { _LTGSAFinal.xLocation = SQLRD["xLocation"].ToString(); }
                        if (SQLRD["xMaterialType"] != null) { _LTGSAFinal.xMaterialType = SQLRD["xMaterialType"].ToString(); }
                        if (SQLRD["xTestingDate"] != null) { _LTGSAFinal.xTestingDate = SQLRD["xTestingDate"].ToString(); }
                        if (SQLRD["xTestedBy"] != null) { _LTGSAFinal.xTestedBy = SQLRD["xTestedBy"].ToString(); }
                        if (SQLRD["xSamplingDate"] != null) { _LTGSAFinal.xSamplingDate = SQLRD["xSamplingDate"].ToString(); }
                        if (SQLRD["xSampledBy"] != null) { _LTGSAFinal.xSampledBy = SQLRD["xSampledBy"].ToString(); }
                        PTMLabSQL.Add(_LTGSAFinal);
                    }
                }
                // Same row scheme as the other loaders: header in row 0, and list item L in row
                // L+1.
                var loopCnt = 0;
                SpSh.Document.BeginUpdate();
                updateBegun = true;
                mWS.GetUsedRange().Clear();
                Row mRow = mWS.Rows[0];
                mRow[0].Value = "xID";
                mRow[1].Value = "xSampleNo";
                mRow[2].Value = "xMaterialSource";
                mRow[3].Value = "xLocation";
                mRow[4].Value = "xMaterialType";
                mRow[5].Value = "xTestingDate";
                mRow[6].Value = "xTestedBy";
                mRow[7].Value = "xSamplingDate";
                mRow[8].Value = "xSampledBy";

                // The freeze is set once after the nine header cells are written.
                mWS.FreezeRows(0);
                for (var L = 0; L < PTMLabSQL.Count; L++)
                {
                    loopCnt++;
                    mRow = mWS.Rows[loopCnt];
                    mRow[0].Value = PTMLabSQL[L].xID;
                    mRow[1].Value = PTMLabSQL[L].xSampleNo;
                    mRow[2].Value = PTMLabSQL[L].xMaterialSource;
                    mRow[3].Value = PTMLabSQL[L].xLocation;
                    mRow[4].Value = PTMLabSQL[L].xMaterialType;
                    mRow[5].Value = PTMLabSQL[L].xTestingDate;
                    mRow[6].Value = PTMLabSQL[L].xTestedBy;
                    mRow[7].Value = PTMLabSQL[L].xSamplingDate;
                    // Column 8 is the highest index used in this file, matching the ninth header
                    // cell, xSampledBy.
                    mRow[8].Value = PTMLabSQL[L].xSampledBy;
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                if (updateBegun) SpSh.Document.EndUpdate();
            }
        }
    }
}
