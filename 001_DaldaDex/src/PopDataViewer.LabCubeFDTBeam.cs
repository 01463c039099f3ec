/*
 * Loads five lab test tables (cube test, cube test detail, FDT, FDT detail and flexural beam) from
 * SQL Server and writes each into a worksheet of a spreadsheet control. Each of the five static
 * methods follows the same path: it runs SELECT * on one table over the caller's connection and
 * copies every row into a list of a CQBClasses record type. It then clears the worksheet, writes a
 * header row of column names at row 0 and puts one record on each following row. The methods keep
 * no shared state and only touch the connection, control and worksheet passed in, so they can run
 * in any order, each replacing what an earlier call left on the sheet.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Data;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        #region Pop Lab Cube Test

        /// <summary>
        /// Fills mWS with every row of dbo.PTM_LabCubeTest, one column per field in the fixed order
        /// of the header row, with all values stored as text.
        /// </summary>
        public static void PopLabCubeTest(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                // Records are buffered here so the data reader is disposed before any worksheet
                // work begins.
                List<CQBClasses.LTCube> Data = new List<CQBClasses.LTCube>();

                // Values are read by column name below, so the table's column order does not
                // matter. A column name missing from the result makes the reader's indexer throw
                // IndexOutOfRangeException, which ends the method through the catch block.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabCubeTest", DBConn);
                cmd.CommandType = CommandType.Text;
                // ExecuteReader needs DBConn to be open already, and the using block disposes the
                // reader even if a row fails partway through.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Each field is read by name and stored via ToString. A SQL NULL comes
                        // back as DBNull.Value, not null, so it passes these checks and its
                        // ToString gives an empty string in the record.
                        CQBClasses.LTCube ss = new CQBClasses.LTCube();
                        if (reader["xID"] != null)
                        {
                            ss.xID = (reader["xID"]).ToString();
                        }
                        if (reader["xBatchNo"] != null)
                        {
                            ss.xBatchNo = (reader["xBatchNo"]).ToString();
                        }
                        if (reader["xLocation"] != null)
                        {
                            ss.xLocation = (reader["xLocation"]).ToString();
                        }
                        if (reader["xCementType"] != null)
                        {
                            ss.xCementType = (reader["xCementType"]).ToString();
                        }
                        if (reader["xGradeOfCement"] != null)
                        {
                            ss.xGradeOfCement = (reader["xGradeOfCement"]).ToString();
                        }
                        if (reader["xCubeSize"] != null)
                        {
                            ss.xCubeSize = (reader["xCubeSize"]).ToString();
                        }
                        if (reader["xCastingDate"] != null)
                        {
                            // Dates are kept as text. If the column is a date type, the text
                            // follows the current culture's date format, not the database's.
                            ss.xCastingDate = (reader["xCastingDate"]).ToString();
                        }
                        if (reader["xTestingDate"] != null)
                        {
                            ss.xTestingDate = (reader["xTestingDate"]).ToString();
                        }
                        if (reader["xTestedBy"] != null)
                        {
                            ss.xTestedBy = (reader["xTestedBy"]).ToString();
                        }
                        if (reader["xCubeAge"] != null)
                        {
                            ss.xCubeAge = (reader["xCubeAge"]).ToString();
                        }
                        if (reader["xCubeArea"] != null)
                        {
                            ss.xCubeArea = (reader["xCubeArea"]).ToString();
                        }
                        Data.Add(ss);
                    }
                }

                // iRow is the sheet row and starts at 0 for the header. It is incremented before
                // each write, so record i lands on row i + 1.
                int iRow = 0;

                // BeginUpdate holds back redrawing until the matching EndUpdate in finally, so all
                // cell writes show up at once.
                SpSh.Document.BeginUpdate();
                // Clearing the used range first removes rows left by an earlier, longer load.
                // Without it, stale rows would stay below the new data.
                mWS.GetUsedRange().Clear();

                // Header text is the raw column names. These column indexes must stay in step with
                // the indexes used in the data loop below.
                DevExpress.Spreadsheet.Row drw = mWS.Rows[0];
                drw[0].Value = "xID";
                drw[1].Value = "xBatchNo";
                drw[2].Value = "xLocation";
                drw[3].Value = "xCementType";
                drw[4].Value = "xGradeOfCement";
                drw[5].Value = "xCubeSize";
                drw[6].Value = "xCastingDate";
                drw[7].Value = "xTestingDate";
                drw[8].Value = "xTestedBy";
                drw[9].Value = "xCubeAge";
                drw[10].Value = "xCubeArea";

                // FreezeRows(0) keeps the first row, the header, in view while the user scrolls.
                mWS.FreezeRows(0);

                // With no records the loop body never runs, and the sheet shows only the header
                // row.
                for (int i = 0; i < Data.Count; i++)
                {
                    iRow = iRow + 1;
                    // Example: the third record (i = 2) raises iRow to 3, which is the fourth
                    // sheet row, just under two earlier records and the header.
                    DevExpress.Spreadsheet.Row drwS = mWS.Rows[iRow];
                    // String values go into cells as text, so an ID that looks numeric is still
                    // stored and sorted as text.
                    drwS[0].Value = Data[i].xID;
                    drwS[1].Value = Data[i].xBatchNo;
                    drwS[2].Value = Data[i].xLocation;
                    drwS[3].Value = Data[i].xCementType;
                    drwS[4].Value = Data[i].xGradeOfCement;
                    drwS[5].Value = Data[i].xCubeSize;
                    drwS[6].Value = Data[i].xCastingDate;
                    drwS[7].Value = Data[i].xTestingDate;
                    drwS[8].Value = Data[i].xTestedBy;
                    drwS[9].Value = Data[i].xCubeAge;
                    drwS[10].Value = Data[i].xCubeArea;
                }
            }
            catch
            { }
            finally
            {
                // Runs whether or not an exception occurred, pairing the BeginUpdate above so the
                // document leaves update mode.
                SpSh.Document.EndUpdate();
            }
        }

        #endregion

        #region Pop Lab Cube Test Detail

        /// <summary>
        /// Same flow as PopLabCubeTest, but for dbo.PTM_LabCubeTestDetail. Six of its seven fields
        /// are numbers held as double, and the header has seven columns.
        /// </summary>
        public static void PopLabCubeTestDetail(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                List<CQBClasses.LTCubeDetail> Data = new List<CQBClasses.LTCubeDetail>();

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabCubeTestDetail", DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CQBClasses.LTCubeDetail ss = new CQBClasses.LTCubeDetail();
                        // xCubeTestID is text and uses the same null test as the string fields of
                        // the other methods.
                        if (reader["xCubeTestID"] != null)
                        {
                            ss.xCubeTestID = (reader["xCubeTestID"]).ToString();
                        }
                        // Numeric fields are checked against DBNull.Value, so a NULL skips the
                        // assignment. The property then keeps whatever value a new LTCubeDetail
                        // starts with.
                        if (reader["xSrNo"] != DBNull.Value)
                        {
                            ss.xSrNo = Convert.ToDouble((reader["xSrNo"]).ToString());
                        }
                        if (reader["xWeight"] != DBNull.Value)
                        {
                            ss.xWeight = Convert.ToDouble((reader["xWeight"]).ToString());
                        }
                        if (reader["xCubeDensity"] != DBNull.Value)
                        {
                            ss.xCubeDensity = Convert.ToDouble((reader["xCubeDensity"]).ToString());
                        }
                        if (reader["xMaxLoad"] != DBNull.Value)
                        {
                            ss.xMaxLoad = Convert.ToDouble((reader["xMaxLoad"]).ToString());
                        }
                        if (reader["xStrength"] != DBNull.Value)
                        {
                            ss.xStrength = Convert.ToDouble((reader["xStrength"]).ToString());
                        }
                        if (reader["xAvgStrength"] != DBNull.Value)
                        {
                            ss.xAvgStrength = Convert.ToDouble((reader["xAvgStrength"]).ToString());
                        }
                        // A record is added even when every numeric field was NULL, so each
                        // database row always yields one sheet row.
                        Data.Add(ss);
                    }
                }

                int iRow = 0;

                SpSh.Document.BeginUpdate();
                // Clears the previous table's content before this header is written, as in the
                // other methods.
                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row drw = mWS.Rows[0];
                drw[0].Value = "xCubeTestID";
                drw[1].Value = "xSrNo";
                drw[2].Value = "xWeight";
                drw[3].Value = "xCubeDensity";
                drw[4].Value = "xMaxLoad";
                drw[5].Value = "xStrength";
                drw[6].Value = "xAvgStrength";

                // The header row stays frozen here too; the data below starts at row 1.
                mWS.FreezeRows(0);

                for (int i = 0; i < Data.Count; i++)
                {
                    iRow = iRow + 1;
                    // Record i again goes to row i + 1. For example, with 5 records the last one
                    // sits on row 5.
                    DevExpress.Spreadsheet.Row drwS = mWS.Rows[iRow];
                    drwS[0].Value = Data[i].xCubeTestID;
                    // Cells receive double values, so they hold numbers rather than text, unlike
                    // the string fields of PopLabCubeTest. This lets the sheet sum and sort them
                    // numerically.
                    drwS[1].Value = Data[i].xSrNo;
                    drwS[2].Value = Data[i].xWeight;
                    drwS[3].Value = Data[i].xCubeDensity;
                    drwS[4].Value = Data[i].xMaxLoad;
                    drwS[5].Value = Data[i].xStrength;
                    drwS[6].Value = Data[i].xAvgStrength;
                }
            }
            catch
            { }
            finally
            {
                // Ends the update mode begun above, on success or after a swallowed exception.
                SpSh.Document.EndUpdate();
            }
        }

        #endregion

        #region Pop Lab FDT

        /// <summary>
        /// Same flow for dbo.PTM_LabFDT. All eleven fields, including the density and moisture
        /// figures, are copied as text.
        /// </summary>
        public static void PopLabFDT(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                List<CQBClasses.LTFDT> Data = new List<CQBClasses.LTFDT>();

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabFDT", DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CQBClasses.LTFDT ss = new CQBClasses.LTFDT();
                        if (reader["xID"] != null)
                        {
                            ss.xID = (reader["xID"]).ToString();
                        }
                        if (reader["xSource"] != null)
                        {
                            ss.xSource = (reader["xSource"]).ToString();
                        }
                        if (reader["xLocation"] != null)
                        {
                            ss.xLocation = (reader["xLocation"]).ToString();
                        }
                        if (reader["xLayer"] != null)
                        {
                            ss.xLayer = (reader["xLayer"]).ToString();
                        }
                        // xMaxDensity and xOptimumMoisture are kept as strings, so their cells
                        // hold text and sort as text in the sheet rather than by value.
                        if (reader["xMaxDensity"] != null)
                        {
                            ss.xMaxDensity = (reader["xMaxDensity"]).ToString();
                        }
                        if (reader["xOptimumMoisture"] != null)
                        {
                            ss.xOptimumMoisture = (reader["xOptimumMoisture"]).ToString();
                        }
                        if (reader["xRFINo"] != null)
                        {
                            ss.xRFINo = (reader["xRFINo"]).ToString();
                        }
                        if (reader["xTestingDate"] != null)
                        {
                            ss.xTestingDate = (reader["xTestingDate"]).ToString();
                        }
                        if (reader["xTestedBy"] != null)
                        {
                            ss.xTestedBy = (reader["xTestedBy"]).ToString();
                        }
                        if (reader["xBD"] != null)
                        {
                            ss.xBD = (reader["xBD"]).ToString();
                        }
                        if (reader["xSandWt"] != null)
                        {
                            ss.xSandWt = (reader["xSandWt"]).ToString();
                        }
                        // One record per database row; no filtering or ordering is applied, so
                        // rows appear in the order the server returns them.
                        Data.Add(ss);
                    }
                }

                int iRow = 0;

                SpSh.Document.BeginUpdate();
                // Removes any earlier content first, so a switch from an eleven-column table to
                // this one leaves no stray cells behind.
                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row drw = mWS.Rows[0];
                drw[0].Value = "xID";
                drw[1].Value = "xSource";
                drw[2].Value = "xLocation";
                drw[3].Value = "xLayer";
                drw[4].Value = "xMaxDensity";
                drw[5].Value = "xOptimumMoisture";
                drw[6].Value = "xRFINo";
                drw[7].Value = "xTestingDate";
                drw[8].Value = "xTestedBy";
                drw[9].Value = "xBD";
                drw[10].Value = "xSandWt";

                // Freezes the header row for scrolling.
                mWS.FreezeRows(0);

                for (int i = 0; i < Data.Count; i++)
                {
                    iRow = iRow + 1;
                    // Writes the eleven text fields in the same column order as the header above.
                    DevExpress.Spreadsheet.Row drwS = mWS.Rows[iRow];
                    drwS[0].Value = Data[i].xID;
                    drwS[1].Value = Data[i].xSource;
                    drwS[2].Value = Data[i].xLocation;
                    drwS[3].Value = Data[i].xLayer;
                    drwS[4].Value = Data[i].xMaxDensity;
                    drwS[5].Value = Data[i].xOptimumMoisture;
                    drwS[6].Value = Data[i].xRFINo;
                    drwS[7].Value = Data[i].xTestingDate;
                    drwS[8].Value = Data[i].xTestedBy;
                    drwS[9].Value = Data[i].xBD;
                    drwS[10].Value = Data[i].xSandWt;
                }
            }
            catch
            { }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        #endregion

        #region Pop Lab FDT Detail

        /// <summary>
        /// Same flow for dbo.PTM_LabFDTDetail: three text fields followed by five numeric readings,
        /// xTestNo1 to xTestNo5, in columns 3 to 7.
        /// </summary>
        public static void PopLabFDTDetail(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                List<CQBClasses.LTFDTDetail> Data = new List<CQBClasses.LTFDTDetail>();

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabFDTDetail", DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CQBClasses.LTFDTDetail ss = new CQBClasses.LTFDTDetail();
                        if (reader["xFDTID"] != null)
                        {
                            ss.xFDTID = (reader["xFDTID"]).ToString();
                        }
                        if (reader["xTestNos"] != null)
                        {
                            ss.xTestNos = (reader["xTestNos"]).ToString();
                        }
                        if (reader["xUnit"] != null)
                        {
                            ss.xUnit = (reader["xUnit"]).ToString();
                        }
                        // Each reading is checked on its own, so a NULL in one column leaves only
                        // that property unset while the others are still parsed.
                        if (reader["xTestNo1"] != DBNull.Value)
                        {
                            ss.xTestNo1 = Convert.ToDouble((reader["xTestNo1"]).ToString());
                        }
                        if (reader["xTestNo2"] != DBNull.Value)
                        {
                            ss.xTestNo2 = Convert.ToDouble((reader["xTestNo2"]).ToString());
                        }
                        if (reader["xTestNo3"] != DBNull.Value)
                        {
                            ss.xTestNo3 = Convert.ToDouble((reader["xTestNo3"]).ToString());
                        }
                        if (reader["xTestNo4"] != DBNull.Value)
                        {
                            ss.xTestNo4 = Convert.ToDouble((reader["xTestNo4"]).ToString());
                        }
                        if (reader["xTestNo5"] != DBNull.Value)
                        {
                            ss.xTestNo5 = Convert.ToDouble((reader["xTestNo5"]).ToString());
                        }
                        // The record is kept even if all five readings were NULL.
                        Data.Add(ss);
                    }
                }

                int iRow = 0;

                SpSh.Document.BeginUpdate();
                // Clears the sheet before the eight-column header is written.
                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row drw = mWS.Rows[0];
                drw[0].Value = "xFDTID";
                drw[1].Value = "xTestNos";
                drw[2].Value = "xUnit";
                drw[3].Value = "xTestNo1";
                drw[4].Value = "xTestNo2";
                drw[5].Value = "xTestNo3";
                drw[6].Value = "xTestNo4";
                drw[7].Value = "xTestNo5";

                // Keeps the header in view.
                mWS.FreezeRows(0);

                for (int i = 0; i < Data.Count; i++)
                {
                    iRow = iRow + 1;
                    // Record i goes to row i + 1, matching the other methods.
                    DevExpress.Spreadsheet.Row drwS = mWS.Rows[iRow];
                    drwS[0].Value = Data[i].xFDTID;
                    drwS[1].Value = Data[i].xTestNos;
                    drwS[2].Value = Data[i].xUnit;
                    // The readings go into the sheet as numbers, so they can be used in formulas,
                    // while xFDTID, xTestNos and xUnit stay text.
                    drwS[3].Value = Data[i].xTestNo1;
                    drwS[4].Value = Data[i].xTestNo2;
                    drwS[5].Value = Data[i].xTestNo3;
                    drwS[6].Value = Data[i].xTestNo4;
                    drwS[7].Value = Data[i].xTestNo5;
                }
            }
            catch
            { }
            finally
            {
                // Pairs the BeginUpdate above.
                SpSh.Document.EndUpdate();
            }
        }

        #endregion

        #region Pop Lab Beam

        /// <summary>
        /// Same flow for dbo.PTM_LabFlexuralBeam, with nine text fields in columns 0 to 8.
        /// </summary>
        public static void PopLabFlexuralBeam(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                List<CQBClasses.LTFlexuralBeam> Data = new List<CQBClasses.LTFlexuralBeam>();

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabFlexuralBeam", DBConn);
                cmd.CommandType = CommandType.Text;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CQBClasses.LTFlexuralBeam ss = new CQBClasses.LTFlexuralBeam();
                        if (reader["xID"] != null)
                        {
                            ss.xID = (reader["xID"]).ToString();
                        }
                        if (reader["xDocNo"] != null)
                        {
                            ss.xDocNo = (reader["xDocNo"]).ToString();
                        }
                        if (reader["xConcreteGrade"] != null)
                        {
                            ss.xConcreteGrade = (reader["xConcreteGrade"]).ToString();
                        }
                        if (reader["xCementBrand"] != null)
                        {
                            ss.xCementBrand = (reader["xCementBrand"]).ToString();
                        }
                        if (reader["xLocation"] != null)
                        {
                            ss.xLocation = (reader["xLocation"]).ToString();
                        }
                        if (reader["xCastingDate"] != null)
                        {
                            ss.xCastingDate = (reader["xCastingDate"]).ToString();
                        }
                        if (reader["xTestingDate"] != null)
                        {
                            ss.xTestingDate = (reader["xTestingDate"]).ToString();
                        }
                        if (reader["xTestedBy"] != null)
                        {
                            ss.xTestedBy = (reader["xTestedBy"]).ToString();
                        }
                        // xTestingAge is stored as text like every other field in this method.
                        if (reader["xTestingAge"] != null)
                        {
                            ss.xTestingAge = (reader["xTestingAge"]).ToString();
                        }
                        // Every database row becomes one record, with no filtering.
                        Data.Add(ss);
                    }
                }

                int iRow = 0;

                SpSh.Document.BeginUpdate();
                // Clears leftover cells before the nine-column header is written.
                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row drw = mWS.Rows[0];
                drw[0].Value = "xID";
                drw[1].Value = "xDocNo";
                drw[2].Value = "xConcreteGrade";
                drw[3].Value = "xCementBrand";
                drw[4].Value = "xLocation";
                drw[5].Value = "xCastingDate";
                drw[6].Value = "xTestingDate";
                drw[7].Value = "xTestedBy";
                drw[8].Value = "xTestingAge";

                // Freezes the header row.
                mWS.FreezeRows(0);

                for (int i = 0; i < Data.Count; i++)
                {
                    iRow = iRow + 1;
                    // Record i goes to row i + 1, the same layout as the other four methods.
                    DevExpress.Spreadsheet.Row drwS = mWS.Rows[iRow];
                    drwS[0].Value = Data[i].xID;
                    drwS[1].Value = Data[i].xDocNo;
                    drwS[2].Value = Data[i].xConcreteGrade;
                    drwS[3].Value = Data[i].xCementBrand;
                    drwS[4].Value = Data[i].xLocation;
                    drwS[5].Value = Data[i].xCastingDate;
                    drwS[6].Value = Data[i].xTestingDate;
                    drwS[7].Value = Data[i].xTestedBy;
                    // This is the last column written. Any change to the fields must update the
                    // header indexes and these indexes together.
                    drwS[8].Value = Data[i].xTestingAge;
                }
            }
            catch
            { }
            finally
            {
                // Pairs the BeginUpdate above.
                SpSh.Document.EndUpdate();
            }
        }

        #endregion
    }
}
