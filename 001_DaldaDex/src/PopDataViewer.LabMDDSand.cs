/*
 * Loads four laboratory tables from SQL Server into a DevExpress worksheet, one table per method,
 * each called with a connection, the spreadsheet control and the target sheet. Every method works
 * in two phases. First it reads all rows of its table with SELECT * into a list of typed records.
 * Then, inside a BeginUpdate/EndUpdate batch on the control's document, it clears the sheet,
 * writes the column names as a header in row 0 and writes one record per following row. Because
 * reading finishes before the sheet is cleared, a failed query or conversion leaves the sheet's
 * earlier content in place. Exceptions raised in the try blocks are caught and dropped, so callers
 * get no sign of failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Windows;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using CQBClasses;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Fills mWS with every row of dbo.PTM_LabLLCFinalDetail in eight columns: two text
        /// columns, then four liquid limit values and two plastic limit values read as doubles. It
        /// is the only method here that records whether BeginUpdate ran before calling EndUpdate.
        /// </summary>
        public static void PopLabLLCFinalDetail(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            // Set only after BeginUpdate has run, so the finally block ends an update batch only
            // when one was opened; a failure during the query leaves it false.
            bool updating = false;
            try
            {
                // Collected in full before the sheet is touched, so an error while reading returns
                // before the existing sheet content is cleared.
                List<LTLLCFinalDetail> Items = new List<LTLLCFinalDetail>();

                // DBConn must already be open; ExecuteReader throws on a closed connection, and
                // the catch below turns that into a silent return.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabLLCFinalDetail", DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader sr = cmd.ExecuteReader())
                {
                    while (sr.Read())
                    {
                        LTLLCFinalDetail item = new LTLLCFinalDetail();                        
                        // SqlDataReader returns DBNull.Value, not null, for a NULL column, so this
                        // test is true for every row and a NULL value is stored as DBNull's string
                        // form.
                        if (sr["xLLCFinalID"] != null){ item.xLLCFinalID = sr["xLLCFinalID"].ToString(); }
                        if (sr["xDeterminationNo"] != null){ item.xDeterminationNo = sr["xDeterminationNo"].ToString(); }
                        if (sr["xLiquidLimit1"] != DBNull.Value){ item.xLiquidLimit1 = Convert.ToDouble(sr["xLiquidLimit1"].ToString()); }
                        if (sr["xLiquidLimit2"] != DBNull.Value){ item.xLiquidLimit2 = Convert.ToDouble(sr["xLiquidLimit2"].ToString()); }
                        if (sr["xLiquidLimit3"] != DBNull.Value){ item.xLiquidLimit3 = Convert.ToDouble(sr["xLiquidLimit3"].ToString()); }
                        if (sr["xLiquidLimit4"] != DBNull.Value){ item.xLiquidLimit4 = Convert.ToDouble(sr["xLiquidLimit4"].ToString()); }
                        if (sr["xPlasticLimit1"] != DBNull.Value){ item.xPlasticLimit1 = Convert.ToDouble(sr["xPlasticLimit1"].ToString()); }
                        if (sr["xPlasticLimit2"] != DBNull.Value){ item.xPlasticLimit2 = Convert.ToDouble(sr["xPlasticLimit2"].ToString()); }

                        Items.Add(item);
                    }
                }
                int rowindex = 0;
                // Batches every cell change so the control redraws once, at EndUpdate in the
                // finally block.
                SpSh.Document.BeginUpdate();
                updating = true;

                // Clearing the used range first removes rows left from an earlier, longer load, so
                // only this table's rows remain.
                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                // Header texts are the column names in the same order as the values written for
                // each row below, so header column k labels column k of every data row.
                row[0].Value = "xLLCFinalID";
                row[1].Value = "xDeterminationNo";
                row[2].Value = "xLiquidLimit1";
                row[3].Value = "xLiquidLimit2";
                row[4].Value = "xLiquidLimit3";
                row[5].Value = "xLiquidLimit4";
                row[6].Value = "xPlasticLimit1";
                row[7].Value = "xPlasticLimit2";
                // Offset 0 freezes the top row, which holds the header just written.
                mWS.FreezeRows(0);

                for (int ni = 0; ni < Items.Count; ni++)
                {
                    // Incremented before use so data starts under the header. Item 0 goes to row
                    // 1, and with three items rows 1, 2 and 3 are filled.
                    rowindex++;
                    int myrow = rowindex;
                    Row myrows = mWS.Rows[myrow];

                    myrows[0].Value = Items[ni].xLLCFinalID;
                    myrows[1].Value = Items[ni].xDeterminationNo;
                    // Doubles are written as numeric cell values; a column that was NULL shows
                    // whatever the property held when the item was created.
                    myrows[2].Value = Items[ni].xLiquidLimit1;
                    myrows[3].Value = Items[ni].xLiquidLimit2;
                    myrows[4].Value = Items[ni].xLiquidLimit3;
                    myrows[5].Value = Items[ni].xLiquidLimit4;
                    myrows[6].Value = Items[ni].xPlasticLimit1;
                    myrows[7].Value = Items[ni].xPlasticLimit2;
                    
                }
            }
            catch
            {
                // Any exception from the query, the column lookups, parsing or the sheet writes
                // ends here without a message; rows already written stay on the sheet.
                return;
            }
            finally
            {
                // Runs after the catch's return as well, closing the batch opened above.
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }

        /// <summary>
        /// Fills mWS with dbo.PTM_LabMDDFinal in ten columns, all read and written as text. The
        /// mould weight, mould volume and dates therefore reach the sheet as strings rather than
        /// numbers or dates.
        /// </summary>
        public static void PopLabMDDFinal(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                List<LTMDDFinal> Items = new List<LTMDDFinal>();

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabMDDFinal", DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader sr = cmd.ExecuteReader())
                {
                    while (sr.Read())
                    {
                        LTMDDFinal item = new LTMDDFinal();

                        // As in PopLabLLCFinalDetail, the null test never filters a NULL column.
                        // Each value is copied with ToString, so a date column takes the
                        // formatting of the current culture.
                        if (sr["xID"] != null) { item.xID = sr["xID"].ToString(); }
                        if (sr["xSampleNo"] != null) { item.xSampleNo = sr["xSampleNo"].ToString(); }
                        if (sr["xSource"] != null) { item.xSource = sr["xSource"].ToString(); }
                        if (sr["xLocation"] != null) { item.xLocation = sr["xLocation"].ToString(); }
                        if (sr["xMaterialType"] != null) { item.xMaterialType = sr["xMaterialType"].ToString(); }
                        if (sr["xMouldWt"] != null) { item.xMouldWt = sr["xMouldWt"].ToString(); }
                        if (sr["xTestingDate"] != null) { item.xTestingDate = sr["xTestingDate"].ToString(); }
                        if (sr["xTestedBy"] != null) { item.xTestedBy = sr["xTestedBy"].ToString(); }
                        if (sr["xSamplingDate"] != null) { item.xSamplingDate = sr["xSamplingDate"].ToString(); }
                        if (sr["xMouldVol"] != null) { item.xMouldVol = sr["xMouldVol"].ToString(); }

                        Items.Add(item);
                    }
                }
                // Same layout as the other loaders: header in row 0, record ni in row ni + 1.
                int rowindex = 0;
                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xID"; 
                row[1].Value = "xSampleNo";
                row[2].Value = "xSource";
                row[3].Value = "xLocation";
                row[4].Value = "xMaterialType";
                row[5].Value = "xMouldWt";
                row[6].Value = "xTestingDate";
                row[7].Value = "xTestedBy";
                row[8].Value = "xSamplingDate";
                row[9].Value = "xMouldVol";
                mWS.FreezeRows(0);

                for (int ni = 0; ni < Items.Count; ni++)
                {
                    rowindex++;
                    int myrow = rowindex;
                    Row myrows = mWS.Rows[myrow];

                    myrows[0].Value = Items[ni].xID; 
                    myrows[1].Value = Items[ni].xSampleNo;
                    myrows[2].Value = Items[ni].xSource;
                    myrows[3].Value = Items[ni].xLocation;
                    myrows[4].Value = Items[ni].xMaterialType;
                    myrows[5].Value = Items[ni].xMouldWt;
                    myrows[6].Value = Items[ni].xTestingDate;
                    myrows[7].Value = Items[ni].xTestedBy;
                    myrows[8].Value = Items[ni].xSamplingDate;
                    myrows[9].Value = Items[ni].xMouldVol;

                }
            }
            catch
            {
                return;
            }
            finally
            {
                // Called whether the try block completes or the catch returns.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Fills mWS with dbo.PTM_LabMDDFinalDetail in nine columns: three text columns, then six
        /// test values parsed as doubles.
        /// </summary>
        public static void PopLabMDDFinalDetail(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                List<LTMDDFinalDetail> Items = new List<LTMDDFinalDetail>();

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabMDDFinalDetail", DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader sr = cmd.ExecuteReader())
                {
                    while (sr.Read())
                    {
                        LTMDDFinalDetail item = new LTMDDFinalDetail();
                        if (sr["xMDDFinalID"] != null) { item.xMDDFinalID = sr["xMDDFinalID"].ToString(); }
                        if (sr["xDescription"] != null) { item.xDescription = sr["xDescription"].ToString(); }
                        if (sr["xUnit"] != null) { item.xUnit = sr["xUnit"].ToString(); }
                        // Each test number is checked for DBNull and parsed through its string
                        // form. One unparsable value abandons the load and leaves the sheet as it
                        // was, since clearing happens only after all rows are read.
                        if (sr["xTestNo1"] != DBNull.Value) { item.xTestNo1 = Convert.ToDouble(sr["xTestNo1"].ToString()); }
                        if (sr["xTestNo2"] != DBNull.Value) { item.xTestNo2 = Convert.ToDouble(sr["xTestNo2"].ToString()); }
                        if (sr["xTestNo3"] != DBNull.Value) { item.xTestNo3 = Convert.ToDouble(sr["xTestNo3"].ToString()); }
                        if (sr["xTestNo4"] != DBNull.Value) { item.xTestNo4 = Convert.ToDouble(sr["xTestNo4"].ToString()); }
                        if (sr["xTestNo5"] != DBNull.Value) { item.xTestNo5 = Convert.ToDouble(sr["xTestNo5"].ToString()); }
                        if (sr["xTestNo6"] != DBNull.Value) { item.xTestNo6 = Convert.ToDouble(sr["xTestNo6"].ToString()); }

                        Items.Add(item);
                    }
                }
                int rowindex = 0;
                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                row[0].Value = "xMDDFinalID";
                row[1].Value = "xDescription";
                row[2].Value = "xUnit";
                row[3].Value = "xTestNo1";
                row[4].Value = "xTestNo2";
                row[5].Value = "xTestNo3";
                row[6].Value = "xTestNo4";
                row[7].Value = "xTestNo5";
                row[8].Value = "xTestNo6";
                mWS.FreezeRows(0);

                // With no rows returned the loop is skipped and the sheet holds only the header.
                for (int ni = 0; ni < Items.Count; ni++)
                {
                    rowindex++;
                    int myrow = rowindex;
                    Row myrows = mWS.Rows[myrow];

                    myrows[0].Value = Items[ni].xMDDFinalID;
                    myrows[1].Value = Items[ni].xDescription;
                    myrows[2].Value = Items[ni].xUnit;
                    myrows[3].Value = Items[ni].xTestNo1;
                    myrows[4].Value = Items[ni].xTestNo2;
                    myrows[5].Value = Items[ni].xTestNo3;
                    myrows[6].Value = Items[ni].xTestNo4;
                    myrows[7].Value = Items[ni].xTestNo5;
                    myrows[8].Value = Items[ni].xTestNo6;

                }
            }
            catch
            {
                // Failures are swallowed, so an empty table and an error look alike to the caller,
                // except that an error during reading leaves the earlier sheet content while an
                // empty table leaves just the header.
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Fills mWS with dbo.PTM_LabSandGradetion in eleven text columns, from xID to xDocNo. It
        /// follows the same read-then-write pattern, with every value kept as a string.
        /// </summary>
        public static void PopLabSandGradetion(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                List<LTSandGradation> Items = new List<LTSandGradation>();

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabSandGradetion", DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader sr = cmd.ExecuteReader())
                {
                    while (sr.Read())
                    {
                        LTSandGradation item = new LTSandGradation();
                        if (sr["xID"] != null) { item.xID = sr["xID"].ToString(); }
                        if (sr["xSampleNo"] != null) { item.xSampleNo = sr["xSampleNo"].ToString(); }
                        if (sr["xLocation"] != null) { item.xLocation = sr["xLocation"].ToString(); }
                        if (sr["xSource"] != null) { item.xSource = sr["xSource"].ToString(); }
                        if (sr["xProposedUse"] != null) { item.xProposedUse = sr["xProposedUse"].ToString(); }
                        if (sr["xSampleWt"] != null) { item.xSampleWt = sr["xSampleWt"].ToString(); }
                        if (sr["xSamplingDate"] != null) { item.xSamplingDate = sr["xSamplingDate"].ToString(); }
                        if (sr["xTestingDate"] != null) { item.xTestingDate = sr["xTestingDate"].ToString(); }
                        if (sr["xTestedBy"] != null) { item.xTestedBy = sr["xTestedBy"].ToString(); }
                        if (sr["xSampledBy"] != null) { item.xSampledBy = sr["xSampledBy"].ToString(); }
                        if (sr["xDocNo"] != null) { item.xDocNo = sr["xDocNo"].ToString(); }

                        Items.Add(item);
                    }
                }
                int rowindex = 0;
                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();
                Row row = mWS.Rows[0];
                // The header order differs from PopLabMDDFinal, with xLocation before xSource; the
                // writes below use the same order, so each value sits under its own name.
                row[0].Value = "xID";
                row[1].Value = "xSampleNo";
                row[2].Value = "xLocation";
                row[3].Value = "xSource";
                row[4].Value = "xProposedUse";
                row[5].Value = "xSampleWt";
                row[6].Value = "xSamplingDate";
                row[7].Value = "xTestingDate";
                row[8].Value = "xTestedBy";
                row[9].Value = "xSampledBy";
                row[10].Value = "xDocNo";
                mWS.FreezeRows(0);

                for (int ni = 0; ni < Items.Count; ni++)
                {
                    rowindex++;
                    int myrow = rowindex;
                    Row myrows = mWS.Rows[myrow];

                    // Indices 0 to 10 must stay aligned with the header above. Adding a column
                    // means adding it to the item copy, the header and this block.
                    myrows[0].Value = Items[ni].xID;
                    myrows[1].Value = Items[ni].xSampleNo;
                    myrows[2].Value = Items[ni].xLocation;
                    myrows[3].Value = Items[ni].xSource;
                    myrows[4].Value = Items[ni].xProposedUse;
                    myrows[5].Value = Items[ni].xSampleWt;
                    myrows[6].Value = Items[ni].xSamplingDate;
                    myrows[7].Value = Items[ni].xTestingDate;
                    myrows[8].Value = Items[ni].xTestedBy;
                    myrows[9].Value = Items[ni].xSampledBy;
                    myrows[10].Value = Items[ni].xDocNo;
                }
            }
            catch
            {
                // Returns silently as in the other loaders; the finally block still ends the
                // update batch.
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
    }
}
