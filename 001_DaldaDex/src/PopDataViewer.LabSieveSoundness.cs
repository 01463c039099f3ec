/*
 * Loads five lab-test tables, sand gradation detail, sieve analysis and its detail, and soundness
 * of cement and its detail, each into a worksheet of a spreadsheet control. Every method runs a
 * SELECT * on the caller's open connection and copies each row into a typed record in a list. Only
 * after the reader is closed does it write the sheet: column names in row 0, then one row per
 * record from row 1. Sheet changes sit between BeginUpdate and EndUpdate on the control's
 * document. The methods share no state, but each clears the worksheet it is given, so loading two
 * tables into one sheet keeps only the second.
 */
using System;
using DevExpress.XtraSpreadsheet;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using DrareRel;


namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Fills the worksheet with every row of PTM_LabSandGradetionDetail: three text columns,
        /// four numeric columns and three more text columns, in the nine-column order of the header
        /// row below.
        /// </summary>
        public static void PopLabSandGradetionDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            // Set only after BeginUpdate succeeds, so the finally block calls EndUpdate only when
            // a matching BeginUpdate ran, even if the query or a conversion throws first.
            bool updating = false;
            try
            {
                // All rows are buffered before the sheet is touched, so the reader, and with it
                // the connection's active result set, is closed before spreadsheet work begins.
                List<LTSandGradationDetail> YY = new List<LTSandGradationDetail>();
                // Columns are read by name, so a column missing from the table makes the reader's
                // indexer throw, and the empty catch below ends the load with the sheet untouched.
                SqlCommand SqlComm = new SqlCommand("SELECT * FROM dbo.PTM_LabSandGradetionDetail", DBConn);
                SqlComm.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader rr = SqlComm.ExecuteReader())
                {
                    while (rr.Read())
                    {
                        LTSandGradationDetail Y1 = new LTSandGradationDetail();
                        // A SQL NULL in a text column comes back as DBNull.Value, whose ToString
                        // gives an empty string, so the property is then set to "".
                        if (rr["xSandGradetionID"] != null)
                        {
                            Y1.xSandGradetionID = rr["xSandGradetionID"].ToString();
                        }
                        if (rr["xSieveSize"] != null)
                        {
                            Y1.xSieveSize = rr["xSieveSize"].ToString();
                        }
                        if (rr["xWtRet"] != DBNull.Value)
                        {
                            Y1.xWtRet = Convert.ToDouble(rr["xWtRet"].ToString());
                        }
                        if (rr["xCumWtRet"] != DBNull.Value)
                        {
                            Y1.xCumWtRet = Convert.ToDouble(rr["xCumWtRet"].ToString());
                        }
                        if (rr["xPerRet"] != DBNull.Value)
                        {
                            Y1.xPerRet = Convert.ToDouble(rr["xPerRet"].ToString());
                        }
                        if (rr["xPerPassing"] != DBNull.Value)
                        {
                            Y1.xPerPassing = Convert.ToDouble(rr["xPerPassing"].ToString());
                        }
                        if (rr["xSpcLimitZone1"] != null)
                        {
                            Y1.xSpcLimitZone1 = rr["xSpcLimitZone1"].ToString();
                        }
                        if (rr["xSpcLimitZone2"] != null)
                        {
                            Y1.xSpcLimitZone2 = rr["xSpcLimitZone2"].ToString();
                        }
                        if (rr["xSpcLimitZone3"] != null)
                        {
                            Y1.xSpcLimitZone3 = rr["xSpcLimitZone3"].ToString();
                        }
                        // Each reader row becomes exactly one record, so the list order, and
                        // therefore the sheet order, is the order the query returns.
                        YY.Add(Y1);
                    }
                }
                // k is the sheet row being written and always equals a + 1, because row 0 holds
                // the header.
                int k = 0;
                // Redrawing the control is deferred until EndUpdate, so the grid refreshes once
                // rather than once per cell written.
                SpSh.Document.BeginUpdate();
                updating = true;
                // Clears whatever the sheet held before, so rows from an earlier, longer load do
                // not remain below the new data.
                mWS.GetUsedRange().Clear();
                // The header cells use the database column names, in the same order as the cell
                // assignments in the loop.
                DevExpress.Spreadsheet.Row HH = mWS.Rows[0];
                HH[0].Value = "xSandGradetionID";
                HH[1].Value = "xSieveSize";
                HH[2].Value = "xWtRet";
                HH[3].Value = "xCumWtRet";
                HH[4].Value = "xPerRet";
                HH[5].Value = "xPerPassing";
                HH[6].Value = "xSpcLimitZone1";
                HH[7].Value = "xSpcLimitZone2";
                HH[8].Value = "xSpcLimitZone3";
                // Freezes the top visible row so the header row stays in view while scrolling
                // through the data.
                mWS.FreezeRows(0);
                // Record a lands in sheet row a + 1. For example, with four records, rows 1 to 4
                // are filled, and an empty table leaves only the header.
                for (int a = 0; a < YY.Count; a++)
                {
                    k = k + 1;
                    DevExpress.Spreadsheet.Row H = mWS.Rows[k];
                    H[0].Value = YY[a].xSandGradetionID;
                    H[1].Value = YY[a].xSieveSize;
                    // Numeric properties are written as cell values rather than text, so the
                    // spreadsheet treats them as numbers.
                    H[2].Value = YY[a].xWtRet;
                    H[3].Value = YY[a].xCumWtRet;
                    H[4].Value = YY[a].xPerRet;
                    H[5].Value = YY[a].xPerPassing;
                    H[6].Value = YY[a].xSpcLimitZone1;
                    H[7].Value = YY[a].xSpcLimitZone2;
                    H[8].Value = YY[a].xSpcLimitZone3;
                }
            }
            catch (Exception er)
            {
            }
            finally
            {
                // Runs after success and after a caught exception, keeping BeginUpdate and
                // EndUpdate paired whenever the update actually began.
                if (updating) SpSh.Document.EndUpdate();
            }
        }


        /// <summary>
        /// Fills the worksheet with every row of PTM_LabSieveAna. All six columns are carried as
        /// text, so no numeric parsing can fail here.
        /// </summary>
        public static void PopLabSieveAna(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                List<LTSieveAnlysis> YY = new List<LTSieveAnlysis>();
                SqlCommand SqlComm = new SqlCommand("SELECT * FROM dbo.PTM_LabSieveAna", DBConn);
                SqlComm.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader rr = SqlComm.ExecuteReader())
                {
                    while (rr.Read())
                    {
                        LTSieveAnlysis Y1 = new LTSieveAnlysis();
                        // The testing and sampling dates are stored as the text of whatever the
                        // reader returns, so their format follows that value's ToString.
                        if (rr["xID"] != null)
                        {
                            Y1.xID = rr["xID"].ToString();
                        }
                        if (rr["xSourceMaterial"] != null)
                        {
                            Y1.xSourceMaterial = rr["xSourceMaterial"].ToString();
                        }
                        if (rr["xLocation"] != null)
                        {
                            Y1.xLocation = rr["xLocation"].ToString();
                        }
                        if (rr["xTestingDate"] != null)
                        {
                            Y1.xTestingDate = rr["xTestingDate"].ToString();
                        }
                        if (rr["xSamplingDate"] != null)
                        {
                            Y1.xSamplingDate = rr["xSamplingDate"].ToString();
                        }
                        if (rr["xAggType"] != null)
                        {
                            Y1.xAggType = rr["xAggType"].ToString();
                        }
                        YY.Add(Y1);
                    }
                }
                int k = 0;
                // From here on, a thrown exception still reaches the finally block, which ends the
                // update.
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row HH = mWS.Rows[0];
                HH[0].Value = "xID";
                HH[1].Value = "xSourceMaterial";
                HH[2].Value = "xLocation";
                HH[3].Value = "xTestingDate";
                HH[4].Value = "xSamplingDate";
                HH[5].Value = "xAggType";
                mWS.FreezeRows(0);
                for (int a = 0; a < YY.Count; a++)
                {
                    k = k + 1;
                    DevExpress.Spreadsheet.Row H = mWS.Rows[k];
                    H[0].Value = YY[a].xID;
                    H[1].Value = YY[a].xSourceMaterial;
                    H[2].Value = YY[a].xLocation;
                    H[3].Value = YY[a].xTestingDate;
                    H[4].Value = YY[a].xSamplingDate;
                    H[5].Value = YY[a].xAggType;
                }
            }
            catch (Exception er)
            {
            }
            finally
            {
                // Runs after both a normal finish and a caught exception, so the document leaves
                // update mode in either case.
                SpSh.Document.EndUpdate();
            }
        }


        /// <summary>
        /// Fills the worksheet with every row of PTM_LabSieveAnaDetail: two text columns, four
        /// doubles, a spec-limit string and an integer sequence number.
        /// </summary>
        public static void PopLabSieveAnaDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            bool updating = false;
            try
            {
                List<LTSieveAnlysisDetail> YY = new List<LTSieveAnlysisDetail>();
                SqlCommand SqlComm = new SqlCommand("SELECT * FROM dbo.PTM_LabSieveAnaDetail", DBConn);
                SqlComm.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader rr = SqlComm.ExecuteReader())
                {
                    while (rr.Read())
                    {
                        LTSieveAnlysisDetail Y1 = new LTSieveAnlysisDetail();
                        if (rr["xSieveAnalID"] != null)
                        {
                            Y1.xSieveAnalID = rr["xSieveAnalID"].ToString();
                        }
                        if (rr["xSieveSize"] != null)
                        {
                            Y1.xSieveSize = rr["xSieveSize"].ToString();
                        }
                        if (rr["xWtRet"] != DBNull.Value)
                        {
                            Y1.xWtRet = Convert.ToDouble(rr["xWtRet"].ToString());
                        }
                        // xCumWt and xCumWtRet are separate columns, each parsed on its own, and
                        // each is written to its own sheet column.
                        if (rr["xCumWt"] != DBNull.Value)
                        {
                            Y1.xCumWt = Convert.ToDouble(rr["xCumWt"].ToString());
                        }
                        if (rr["xCumWtRet"] != DBNull.Value)
                        {
                            Y1.xCumWtRet = Convert.ToDouble(rr["xCumWtRet"].ToString());
                        }
                        if (rr["xCumPerPassing"] != DBNull.Value)
                        {
                            Y1.xCumPerPassing = Convert.ToDouble(rr["xCumPerPassing"].ToString());
                        }
                        if (rr["xSpecLimit"] != null)
                        {
                            Y1.xSpecLimit = rr["xSpecLimit"].ToString();
                        }
                        // The sequence number is parsed with Convert.ToInt32 from its text form,
                        // so "3" gives 3, while text such as "3.5" throws a FormatException that
                        // the catch below reports.
                        if (rr["xSeqNo"] != DBNull.Value)
                        {
                            Y1.xSeqNo = Convert.ToInt32(rr["xSeqNo"].ToString());
                        }                    
                        YY.Add(Y1);
                    }
                }
                int k = 0;
                SpSh.Document.BeginUpdate();
                // Marks that BeginUpdate has run, so the finally block knows EndUpdate is needed.
                updating = true;
                mWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row HH = mWS.Rows[0];
                HH[0].Value = "xSieveAnalID";
                HH[1].Value = "xSieveSize";
                HH[2].Value = "xWtRet";
                HH[3].Value = "xCumWt";
                HH[4].Value = "xCumWtRet";
                HH[5].Value = "xCumPerPassing";
                HH[6].Value = "xSpecLimit";
                HH[7].Value = "xSeqNo";
                mWS.FreezeRows(0);
                for (int a = 0; a < YY.Count; a++)
                {
                    k = k + 1;
                    // Row k is taken from the worksheet's row collection by index, and each of its
                    // cells is addressed by the same column index as the header cell above it.
                    DevExpress.Spreadsheet.Row H = mWS.Rows[k];
                    H[0].Value = YY[a].xSieveAnalID;
                    H[1].Value = YY[a].xSieveSize;
                    H[2].Value = YY[a].xWtRet;
                    H[3].Value = YY[a].xCumWt;
                    H[4].Value = YY[a].xCumWtRet;
                    H[5].Value = YY[a].xCumPerPassing;
                    H[6].Value = YY[a].xSpecLimit;
                    // The sequence number is written as an integer cell value. It is not used to
                    // sort the rows, which keep the query's order.
                    H[7].Value = YY[a].xSeqNo;                    
                }
            }
            catch (Exception er)
            {
                // Here, unlike the methods with an empty catch, the exception text is shown in a
                // message box before the finally block runs.
                MessageBox.Show(er.Message);
            }
            finally
            {
                if (updating) SpSh.Document.EndUpdate();
            }
        }


        /// <summary>
        /// Fills the worksheet with every row of PTM_LabSoundnessofCement. All seven columns,
        /// including week number and both dates, are carried as text.
        /// </summary>
        public static void PopLabSoundnessofCement(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                List<LTSoundnessofCement> YY = new List<LTSoundnessofCement>();
                SqlCommand SqlComm = new SqlCommand("SELECT * FROM dbo.PTM_LabSoundnessofCement", DBConn);
                SqlComm.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader rr = SqlComm.ExecuteReader())
                {
                    while (rr.Read())
                    {
                        LTSoundnessofCement Y1 = new LTSoundnessofCement();
                        if (rr["xID"] != null)
                        {
                            Y1.xID = rr["xID"].ToString();
                        }
                        // The standard consistency value is kept as text even if it is numeric in
                        // the table, so it appears in the sheet as a string.
                        if (rr["xStandardConsistency"] != null)
                        {
                            Y1.xStandardConsistency = rr["xStandardConsistency"].ToString();
                        }
                        if (rr["xBrandName"] != null)
                        {
                            Y1.xBrandName = rr["xBrandName"].ToString();
                        }
                        if (rr["xTypeofCement"] != null)
                        {
                            Y1.xTypeofCement = rr["xTypeofCement"].ToString();
                        }
                        if (rr["xWeekNo"] != null)
                        {
                            Y1.xWeekNo = rr["xWeekNo"].ToString();
                        }
                        if (rr["xSamplingDate"] != null)
                        {
                            Y1.xSamplingDate = rr["xSamplingDate"].ToString();
                        }
                        if (rr["xTestingDate"] != null)
                        {
                            Y1.xTestingDate = rr["xTestingDate"].ToString();
                        }
                        YY.Add(Y1);
                    }
                }
                int k = 0;
                // The sheet is cleared and refilled inside this update block. The finally block
                // closes the block whether or not an exception occurs.
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row HH = mWS.Rows[0];
                HH[0].Value = "xID";
                HH[1].Value = "xStandardConsistency";
                HH[2].Value = "xBrandName";
                HH[3].Value = "xTypeofCement";
                HH[4].Value = "xWeekNo";
                HH[5].Value = "xSamplingDate";
                HH[6].Value = "xTestingDate";
                mWS.FreezeRows(0);
                for (int a = 0; a < YY.Count; a++)
                {
                    k = k + 1;
                    DevExpress.Spreadsheet.Row H = mWS.Rows[k];
                    H[0].Value = YY[a].xID;
                    H[1].Value = YY[a].xStandardConsistency;
                    H[2].Value = YY[a].xBrandName;
                    H[3].Value = YY[a].xTypeofCement;
                    H[4].Value = YY[a].xWeekNo;
                    H[5].Value = YY[a].xSamplingDate;
                    H[6].Value = YY[a].xTestingDate;
                }
            }
            catch (Exception er)
            {
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Fills the worksheet with every row of PTM_LabSoundnessofCementDetail: the parent
        /// soundness ID as text, then four readings parsed as doubles.
        /// </summary>
        public static void PopLabSoundnessofCementDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            bool updating = false;
            try
            {
                List<LTSoundnessofCementDetail> YY = new List<LTSoundnessofCementDetail>();
                SqlCommand SqlComm = new SqlCommand("SELECT * FROM dbo.PTM_LabSoundnessofCementDetail", DBConn);
                SqlComm.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader rr = SqlComm.ExecuteReader())
                {
                    while (rr.Read())
                    {
                        LTSoundnessofCementDetail Y1 = new LTSoundnessofCementDetail();
                        if (rr["xSoundCementID"] != null)
                        {
                            Y1.xSoundCementID = rr["xSoundCementID"].ToString();
                        }
                        // The mould number is parsed as a double, so a value of 2 is written to
                        // the sheet as the number 2.
                        if (rr["xMouldNumber"] != DBNull.Value)
                        {
                            Y1.xMouldNumber = Convert.ToDouble(rr["xMouldNumber"].ToString());
                        }
                        if (rr["xInitialReading"] != DBNull.Value)
                        {
                            Y1.xInitialReading = Convert.ToDouble(rr["xInitialReading"].ToString());
                        }
                        if (rr["xFinalReading"] != DBNull.Value)
                        {
                            Y1.xFinalReading = Convert.ToDouble(rr["xFinalReading"].ToString());
                        }
                        // xDifference is read as stored in the table. It is not recomputed from
                        // the final and initial readings here, so the sheet shows the stored
                        // value.
                        if (rr["xDifference"] != DBNull.Value)
                        {
                            Y1.xDifference = Convert.ToDouble(rr["xDifference"].ToString());
                        }
                        YY.Add(Y1);
                    }
                }
                int k = 0;
                SpSh.Document.BeginUpdate();
                // Set immediately after BeginUpdate, so an error before this point skips EndUpdate
                // in the finally block.
                updating = true;
                mWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row HH = mWS.Rows[0];
                HH[0].Value = "xSoundCementID";
                HH[1].Value = "xMouldNumber";
                HH[2].Value = "xInitialReading";
                HH[3].Value = "xFinalReading";
                HH[4].Value = "xDifference";
                mWS.FreezeRows(0);
                for (int a = 0; a < YY.Count; a++)
                {
                    k = k + 1;
                    DevExpress.Spreadsheet.Row H = mWS.Rows[k];
                    H[0].Value = YY[a].xSoundCementID;
                    H[1].Value = YY[a].xMouldNumber;
                    H[2].Value = YY[a].xInitialReading;
                    H[3].Value = YY[a].xFinalReading;
                    H[4].Value = YY[a].xDifference;
                }
            }
            catch (Exception er)
            {
                // Shows the exception text to the user. Rows already written stay in the sheet,
                // because the sheet was cleared before writing started.
                MessageBox.Show(er.Message);
            }
            finally
            {
                // Ends the update only if it began, so the control redraws once with whatever the
                // sheet now holds.
                if (updating) SpSh.Document.EndUpdate();
            }
        }
    }
}
