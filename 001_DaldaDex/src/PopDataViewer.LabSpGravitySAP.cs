/*
 * Loads five database views into a DevExpress worksheet, one public static method per view, each
 * of which rebuilds the sheet from nothing. Four of the methods first read every row into a list
 * of typed records. Then, inside a BeginUpdate/EndUpdate pair, they clear the sheet's used range,
 * write a header of column names in row 0 and write one record per following row. PopSAPCQPK keeps
 * no list: it opens the update and writes the header before running its query, then fills rows
 * straight from the reader. Every method runs its query on the caller's connection and works on
 * the worksheet passed in.
 */
using DaldaDex;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Reads dbo.PTM_LabSpGWAforCAgg into LTAggBasketMethod records and writes them under a
        /// nine-column header, with every column stored as text.
        /// </summary>
        public static void PopLabSpGWAforCAgg(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                List<LTAggBasketMethod> LTIDs = new List<LTAggBasketMethod>();
                // With SELECT *, the fields are then fetched by column name, so the view's column
                // order does not matter. A name the view lacks makes the reader's indexer throw
                // IndexOutOfRangeException.
                SqlCommand CQCommand = new SqlCommand("SELECT * FROM dbo.PTM_LabSpGWAforCAgg", DBConn);
                CQCommand.CommandType = CommandType.Text;
                // The using block closes the reader once all rows are in the list, so the whole
                // result is read before the sheet is touched.
                using (SqlDataReader CQDataReader = CQCommand.ExecuteReader())
                {
                    while (CQDataReader.Read())
                    {
                        LTAggBasketMethod ltid = new LTAggBasketMethod();
                        // SQL NULL comes back as DBNull.Value rather than null, and its ToString()
                        // is an empty string, so a NULL column ends up as an empty string in the
                        // record.
                        if (CQDataReader["xID"] != null) { ltid.xID = CQDataReader["xID"].ToString(); }
                        if (CQDataReader["xSampleNo"] != null) { ltid.xSampleNo = CQDataReader["xSampleNo"].ToString(); }
                        if (CQDataReader["xMaterialSource"] != null) { ltid.xMaterialSource = CQDataReader["xMaterialSource"].ToString(); }
                        if (CQDataReader["xLocation"] != null) { ltid.xLocation = CQDataReader["xLocation"].ToString(); }
                        if (CQDataReader["xProposedUse"] != null) { ltid.xProposedUse = CQDataReader["xProposedUse"].ToString(); }
                        if (CQDataReader["xSamplingDate"] != null) { ltid.xSamplingDate = CQDataReader["xSamplingDate"].ToString(); }
                        if (CQDataReader["xTestingDate"] != null) { ltid.xTestingDate = CQDataReader["xTestingDate"].ToString(); }
                        if (CQDataReader["xSampledBy"] != null) { ltid.xSampledBy = CQDataReader["xSampledBy"].ToString(); }
                        if (CQDataReader["xTestedBy"] != null) { ltid.xTestedBy = CQDataReader["xTestedBy"].ToString(); }
                        LTIDs.Add(ltid);
                    }
                }
                // rowIndex is raised before each write, so record i lands in sheet row i+1, just
                // below the header. For example, three records fill rows 1, 2 and 3.
                Int32 rowIndex = 0;
                // BeginUpdate holds back redrawing until the matching EndUpdate in the finally
                // block, so the clear, the header and all the rows show up at once.
                SpSh.Document.BeginUpdate();
                // Without this clear, a shorter load would leave stale rows behind. If the last
                // load filled rows 1–50 and this one has 30 records, rows 31–50 would keep their
                // old values.
                mWS.GetUsedRange().Clear();  //Clear data sheet vorer load hobe
                DevExpress.Spreadsheet.Row row = mWS.Rows[0];
                // The header text repeats the view's column names. The cell indices here must stay
                // in step with those in the row loop below.
                row[0].Value = "xID";
                row[1].Value = "xSampleNo";
                row[2].Value = "xMaterialSource";
                row[3].Value = "xLocation";
                row[4].Value = "xProposedUse";
                row[5].Value = "xSamplingDate";
                row[6].Value = "xTestingDate";
                row[7].Value = "xSampledBy";
                row[8].Value = "xTestedBy";
                // FreezeRows(0) freezes the top row, so the header stays in view while scrolling.
                mWS.FreezeRows(0);

                for (int i = 0; i < LTIDs.Count; i++)
                {
                    rowIndex++;
                    row = mWS.Rows[rowIndex];
                    // Every value written here is a string, so dates and numbers from the view
                    // reach the cells as text and not as spreadsheet numbers or dates.
                    row[0].Value = LTIDs[i].xID;
                    row[1].Value = LTIDs[i].xSampleNo;
                    row[2].Value = LTIDs[i].xMaterialSource;
                    row[3].Value = LTIDs[i].xLocation;
                    row[4].Value = LTIDs[i].xProposedUse;
                    row[5].Value = LTIDs[i].xSamplingDate;
                    row[6].Value = LTIDs[i].xTestingDate;
                    row[7].Value = LTIDs[i].xSampledBy;
                    row[8].Value = LTIDs[i].xTestedBy;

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
        /// Reads dbo.PTM_LabSpGWAforCAggByPicometr into LTAggPyconometer records and writes eleven
        /// text columns, using the same read-then-write steps as PopLabSpGWAforCAgg.
        /// </summary>
        public static void PopLabSpGWAforCAggByPicometr(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                List<LTAggPyconometer> LTIDs = new List<LTAggPyconometer>();
                // The columns differ from the basket view: this one has xSource, xMaterialType and
                // xSPW, and no xMaterialSource.
                SqlCommand CQCommand = new SqlCommand("SELECT * FROM dbo.PTM_LabSpGWAforCAggByPicometr", DBConn);
                CQCommand.CommandType = CommandType.Text;
                using (SqlDataReader CQDataReader = CQCommand.ExecuteReader())
                {
                    while (CQDataReader.Read())
                    {
                        LTAggPyconometer ltid = new LTAggPyconometer();
                        // Same pattern as above: a NULL column passes the check as DBNull.Value
                        // and is stored as DBNull's empty text.
                        if (CQDataReader["xID"] != null) { ltid.xID = CQDataReader["xID"].ToString(); }
                        if (CQDataReader["xSampleNo"] != null) { ltid.xSampleNo = CQDataReader["xSampleNo"].ToString(); }
                        if (CQDataReader["xSource"] != null) { ltid.xSource = CQDataReader["xSource"].ToString(); }
                        if (CQDataReader["xLocation"] != null) { ltid.xLocation = CQDataReader["xLocation"].ToString(); }
                        if (CQDataReader["xProposedUse"] != null) { ltid.xProposedUse = CQDataReader["xProposedUse"].ToString(); }
                        if (CQDataReader["xMaterialType"] != null) { ltid.xMaterialType = CQDataReader["xMaterialType"].ToString(); }
                        if (CQDataReader["xSPW"] != null) { ltid.xSPW = CQDataReader["xSPW"].ToString(); }
                        if (CQDataReader["xTestingDate"] != null) { ltid.xTestingDate = CQDataReader["xTestingDate"].ToString(); }
                        if (CQDataReader["xTestedBy"] != null) { ltid.xTestedBy = CQDataReader["xTestedBy"].ToString(); }
                        if (CQDataReader["xSamplingDate"] != null) { ltid.xSamplingDate = CQDataReader["xSamplingDate"].ToString(); }
                        if (CQDataReader["xSampledBy"] != null) { ltid.xSampledBy = CQDataReader["xSampledBy"].ToString(); }


                        LTIDs.Add(ltid);
                    }
                }
                Int32 rowIndex = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();  //Clear data sheet vorer load hobe
                DevExpress.Spreadsheet.Row row = mWS.Rows[0];
                // The order here puts xTestingDate and xTestedBy before xSamplingDate and
                // xSampledBy. That is not the order used in PopLabSpGWAforCAgg, so the two sheets
                // do not share column positions.
                row[0].Value = "xID";
                row[1].Value = "xSampleNo";
                row[2].Value = "xSource";
                row[3].Value = "xLocation";
                row[4].Value = "xProposedUse";
                row[5].Value = "xMaterialType";
                row[6].Value = "xSPW";
                row[7].Value = "xTestingDate";
                row[8].Value = "xTestedBy";
                row[9].Value = "xSamplingDate";
                row[10].Value = "xSampledBy";
                mWS.FreezeRows(0);

                for (int i = 0; i < LTIDs.Count; i++)
                {
                    rowIndex++;
                    // Each record i goes into row i+1, and cells 0–10 follow the header order
                    // written above.
                    row = mWS.Rows[rowIndex];
                    row[0].Value = LTIDs[i].xID;
                    row[1].Value = LTIDs[i].xSampleNo;
                    row[2].Value = LTIDs[i].xSource;
                    row[3].Value = LTIDs[i].xLocation;
                    row[4].Value = LTIDs[i].xProposedUse;
                    row[5].Value = LTIDs[i].xMaterialType;
                    row[6].Value = LTIDs[i].xSPW;
                    row[7].Value = LTIDs[i].xTestingDate;
                    row[8].Value = LTIDs[i].xTestedBy;
                    row[9].Value = LTIDs[i].xSamplingDate;
                    row[10].Value = LTIDs[i].xSampledBy;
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
        /// Reads dbo.PTM_LabSpGWAforCAggByPicometrDetail into LTAggPyconometerDetail records, with
        /// three text columns and four numeric ones (xD1, xD2, xD3, xAvg). It then writes them
        /// under a seven-column header.
        /// </summary>
        public static void PopLabSpGWAforCAggByPicometrDetail(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                List<LTAggPyconometerDetail> LTIDs = new List<LTAggPyconometerDetail>();
                SqlCommand CQCommand = new SqlCommand("SELECT * FROM dbo.PTM_LabSpGWAforCAggByPicometrDetail", DBConn);
                CQCommand.CommandType = CommandType.Text;
                using (SqlDataReader CQDataReader = CQCommand.ExecuteReader())
                {
                    while (CQDataReader.Read())
                    {
                        LTAggPyconometerDetail ltid = new LTAggPyconometerDetail();

                        // The first three columns are text and go through the same null check and
                        // ToString as in the methods above.
                        if (CQDataReader["xSpGWAforCAggByPicometrID"] != null) { ltid.xSpGWAforCAggByPicometrID = CQDataReader["xSpGWAforCAggByPicometrID"].ToString(); }
                        if (CQDataReader["xSlNo"] != null) { ltid.xSlNo = CQDataReader["xSlNo"].ToString(); }
                        if (CQDataReader["xDetermination"] != null) { ltid.xDetermination = CQDataReader["xDetermination"].ToString(); }
                        if (CQDataReader["xD1"] != DBNull.Value) { ltid.xD1 = Convert.ToDouble(CQDataReader["xD1"].ToString()); }
                        if (CQDataReader["xD2"] != DBNull.Value) { ltid.xD2 = Convert.ToDouble(CQDataReader["xD2"].ToString()); }
                        if (CQDataReader["xD3"] != DBNull.Value) { ltid.xD3 = Convert.ToDouble(CQDataReader["xD3"].ToString()); }
                        if (CQDataReader["xAvg"] != DBNull.Value) { ltid.xAvg = Convert.ToDouble(CQDataReader["xAvg"].ToString()); }

                        LTIDs.Add(ltid);
                    }
                }
                Int32 rowIndex = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();  //Clear data sheet vorer load hobe
                DevExpress.Spreadsheet.Row row = mWS.Rows[0];
                row[0].Value = "xSpGWAforCAggByPicometrID";
                row[1].Value = "xSlNo";
                row[2].Value = "xDetermination";
                row[3].Value = "xD1";
                row[4].Value = "xD2";
                row[5].Value = "xD3";
                row[6].Value = "xAvg";

                // Freezes the header row, as in the other methods.
                mWS.FreezeRows(0);

                for (int i = 0; i < LTIDs.Count; i++)
                {
                    rowIndex++;
                    row = mWS.Rows[rowIndex];
                    row[0].Value = LTIDs[i].xSpGWAforCAggByPicometrID;
                    row[1].Value = LTIDs[i].xSlNo;
                    row[2].Value = LTIDs[i].xDetermination;
                    // These fields are doubles, so unlike the text columns these cells hold
                    // numbers that formulas can use. A column that was NULL in the view shows the
                    // record's unset value.
                    row[3].Value = LTIDs[i].xD1;
                    row[4].Value = LTIDs[i].xD2;
                    row[5].Value = LTIDs[i].xD3;
                    row[6].Value = LTIDs[i].xAvg;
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
        /// Reads dbo.PTM_LabSpGWAforCAggDetail into LTAggBasketMethodDetail records, with four text
        /// columns and four numeric trial columns. It then writes them under an eight-column
        /// header.
        /// </summary>
        public static void PopLabSpGWAforCAggDetail(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                List<LTAggBasketMethodDetail> LTIDs = new List<LTAggBasketMethodDetail>();
                SqlCommand CQCommand = new SqlCommand("SELECT * FROM dbo.PTM_LabSpGWAforCAggDetail", DBConn);
                CQCommand.CommandType = CommandType.Text;
                using (SqlDataReader CQDataReader = CQCommand.ExecuteReader())
                {
                    while (CQDataReader.Read())
                    {
                        LTAggBasketMethodDetail ltid = new LTAggBasketMethodDetail();
     
                        if (CQDataReader["xSpGWAforCAggID"] != null) { ltid.xSpGWAforCAggID = CQDataReader["xSpGWAforCAggID"].ToString(); }
                        if (CQDataReader["xSlNo"] != null) { ltid.xSlNo = CQDataReader["xSlNo"].ToString(); }
                        if (CQDataReader["xDescription"] != null) { ltid.xDescription = CQDataReader["xDescription"].ToString(); }
                        if (CQDataReader["xUnit"] != null) { ltid.xUnit = CQDataReader["xUnit"].ToString(); }
                        // As in the pyconometer detail, only non-NULL trial values are parsed to
                        // double in the current culture. The others keep the record's unset value.
                        if (CQDataReader["xTrial1"] != DBNull.Value) { ltid.xTrial1 = Convert.ToDouble(CQDataReader["xTrial1"].ToString()); }
                        if (CQDataReader["xTrial2"] != DBNull.Value) { ltid.xTrial2 = Convert.ToDouble(CQDataReader["xTrial2"].ToString()); }
                        if (CQDataReader["xTrial3"] != DBNull.Value) { ltid.xTrial3 = Convert.ToDouble(CQDataReader["xTrial3"].ToString()); }
                        if (CQDataReader["xTrial4"] != DBNull.Value) { ltid.xTrial4 = Convert.ToDouble(CQDataReader["xTrial4"].ToString()); }
                        LTIDs.Add(ltid);
                    }
                }
                Int32 rowIndex = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();  //Clear data sheet vorer load hobe
                DevExpress.Spreadsheet.Row row = mWS.Rows[0];
                row[0].Value = "xSpGWAforCAggID";
                row[1].Value = "xSlNo";
                row[2].Value = "xDescription";
                row[3].Value = "xUnit";
                row[4].Value = "xTrial1";
                row[5].Value = "xTrial2";
                row[6].Value = "xTrial3";
                row[7].Value = "xTrial4";

                mWS.FreezeRows(0);

                // Record i fills row i+1. Cells 4–7 get the doubles, so the trial results land as
                // numbers.
                for (int i = 0; i < LTIDs.Count; i++)
                {
                    rowIndex++;
                    row = mWS.Rows[rowIndex];
                    row[0].Value = LTIDs[i].xSpGWAforCAggID;
                    row[1].Value = LTIDs[i].xSlNo;
                    row[2].Value = LTIDs[i].xDescription;
                    row[3].Value = LTIDs[i].xUnit;
                    // The four trials map to cells 4–7 in the same order as the header.
                    row[4].Value = LTIDs[i].xTrial1;
                    row[5].Value = LTIDs[i].xTrial2;
                    row[6].Value = LTIDs[i].xTrial3;
                    row[7].Value = LTIDs[i].xTrial4;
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
        /// Copies dbo.PTM_SAPCQPK into the sheet as nine text columns, writing each row as soon as
        /// it is read instead of building a list first.
        /// </summary>
        public static void PopSAPCQPK(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            
            try
            {
                // Here the update is opened and the sheet cleared before the query runs, so the
                // old contents are gone even if the query returns no rows.
                Int32 rowIndex = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();  //Clear data sheet vorer load hobe
                DevExpress.Spreadsheet.Row row = mWS.Rows[0];
                row[0].Value = "xType";
                row[1].Value = "xCQID";
                row[2].Value = "xSAPID";
                row[3].Value = "xLevel";
                row[4].Value = "xName";
                row[5].Value = "xDesc";
                row[6].Value = "xV1";
                row[7].Value = "xV2";
                row[8].Value = "xV3";
                mWS.FreezeRows(0);

                // The header is already in row 0 by this point, so the reader loop only has to
                // fill the data rows below it.
                SqlCommand CQCommand = new SqlCommand("SELECT * FROM dbo.PTM_SAPCQPK", DBConn);
                CQCommand.CommandType = CommandType.Text;
                // Rows are written while the reader is open. The reader's connection stays busy
                // until the last row has been placed in the sheet.
                using (SqlDataReader CQDataReader = CQCommand.ExecuteReader())
                {
                    while (CQDataReader.Read())
                    {
                        // As in the other methods, the counter is raised before writing, so the
                        // first reader row goes into sheet row 1 below the header.
                        rowIndex++;
                        row = mWS.Rows[rowIndex];
                        // There is no null check here. A NULL column is DBNull.Value, whose
                        // ToString() gives an empty string, so such a cell gets empty text.
                        row[0].Value = CQDataReader["xType"].ToString();
                        row[1].Value = CQDataReader["xCQID"].ToString();
                        row[2].Value = CQDataReader["xSAPID"].ToString();
                        row[3].Value = CQDataReader["xLevel"].ToString();
                        row[4].Value = CQDataReader["xName"].ToString();
                        row[5].Value = CQDataReader["xDesc"].ToString();
                        row[6].Value = CQDataReader["xV1"].ToString();
                        row[7].Value = CQDataReader["xV2"].ToString();
                        row[8].Value = CQDataReader["xV3"].ToString();
                    }
                }
            }


            catch
            {
            }
            finally
            {
                // Closes the update opened at the top, so all the rows written so far are
                // displayed.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
