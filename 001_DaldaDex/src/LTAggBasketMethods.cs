/*
 * Moves coarse-aggregate specific gravity test records, tested by the basket method, between two
 * SQL Server tables, two static lists and DevExpress spreadsheet sheets, and lays out a printed
 * report. Header records go to dbo.PTM_LabSpGWAforCAgg and their trial rows go to
 * dbo.PTM_LabSpGWAforCAggDetail; the two are joined by header xID equal to detail xSpGWAforCAggID.
 * The DownLoad methods fill mLstDay or mLstDetails, xPopWS and xPopWSDetails draw sheet 0 from
 * those lists, and xSave, xSaveDetails, xUpDate and xDelete read sheet rows back and write them to
 * the database. xPopWSDetails and xPrint take detail rows from mLstDetails rather than from the
 * database, so a DownLoadDetails call for the header must come first. Errors caught inside the
 * methods become a false result, a message box or nothing, and are never rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// All state is held in static members, so every caller in the process shares one header list
    /// and one detail list. A download made for one form replaces what another form loaded.
    /// </summary>
    public class LTAggBasketMethods
    {
        /// <summary>
        /// Holds the header records currently loaded. Each DownLoad method clears it before
        /// reading, AddRange can append to it, xDelete removes entries from it, and xPopWS draws
        /// exactly its contents.
        /// </summary>
        public static List<LTAggBasketMethod> mLstDay = new List<LTAggBasketMethod>();
        /// <summary>
        /// Holds the detail records currently loaded. After DownLoadDetailsAll it can hold rows of
        /// several headers, so xGetListDetailsByID filters it by header ID for the sheet and the
        /// printout.
        /// </summary>
        public static List<LTAggBasketMethodDetail> mLstDetails = new List<LTAggBasketMethodDetail>();

        /// <summary>
        /// Escapes a value for a single-quoted SQL literal by doubling each quote, so it's becomes
        /// it''s and the literal still ends where the code closes it. Null becomes an empty string,
        /// which the callers then store or match as ''.
        /// </summary>
        private static string xSqlText(string xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Inserts header rows in batches of 100 rows per INSERT statement, which stays well under
        /// SQL Server's limit of 1000 row value expressions. For example, 250 records give three
        /// statements of 100, 100 and 50 rows. Returns false if any batch fails; batches already
        /// executed stay in the table.
        /// </summary>
        public static bool UpLoadLst(SqlConnection DBConn, List<LTAggBasketMethod> xLst)
        {
            try
            {
                // xRcdIndex keeps the last index tried in a pass, even past the end of the list,
                // and the loop ends once it is no longer below Count. With 0 records, the first
                // pass tries indexes 0 to 99, finds nothing, runs no statement and returns true.
                // With exactly 100 records, a second pass tries 100 to 199, finds nothing and ends
                // without sending an empty INSERT.
                int xRcdIndex = 0;
                int i = 0;
                do
                {
                    bool xAnyData = false;
                    System.Text.StringBuilder xStrBuilder = new System.Text.StringBuilder();
                    for (int x = 0; x < 100; x += 1)
                    {
                        xRcdIndex = (i * 100) + x;
                        if (xRcdIndex < xLst.Count)
                        {
                            // Each row is prefixed with a comma, so rows can be appended without
                            // checking whether they are the first. Substring(1) cuts off the
                            // leading comma when the statement is built.
                            xStrBuilder.Append(",('" + xSqlText(xLst[xRcdIndex].xID) + "'" + ",'"
                                + xSqlText(xLst[xRcdIndex].xSampleNo) + "'" + ",'"
                                + xSqlText(xLst[xRcdIndex].xMaterialSource) + "'" + ",'"
                                + xSqlText(xLst[xRcdIndex].xLocation) + "'" + ",'"
                                + xSqlText(xLst[xRcdIndex].xProposedUse) + "'" + ",'"
                                + xSqlText(xLst[xRcdIndex].xSamplingDate) + "'" + ",'"
                                + xSqlText(xLst[xRcdIndex].xTestingDate) + "'" + ",'"
                                + xSqlText(xLst[xRcdIndex].xSampledBy) + "'" + ",'"
                                + xSqlText(xLst[xRcdIndex].xTestedBy) + "')");
                            // Set only when this pass added a row, so a pass beyond the end of the
                            // list produces no statement. An INSERT with an empty VALUES list
                            // would not be valid SQL.
                            xAnyData = true;
                        }
                    }
                    i += 1;
                    if (xAnyData)
                    {
                        // The column names here must stay in the same order as the values appended
                        // above, because the rows are matched to columns by position.
                        string CmdString = "INSERT INTO dbo.PTM_LabSpGWAforCAgg "
                           + "(xID,xSampleNo,xMaterialSource,xLocation,xProposedUse,xSamplingDate,xTestingDate,xSampledBy,xTestedBy) VALUES"
                            + xStrBuilder.ToString().Substring(1);
                        // Stops at the first batch whose execution reports failure, and later
                        // batches are not attempted.
                        if (!CQSQL.ExeNonQuery(DBConn, CmdString, false)) return false;
                    }
                } while (xRcdIndex < xLst.Count);

                return true;
            }
            catch (Exception)
            {
                // An exception, for example from a null list, also ends in false, so callers get
                // one failure signal for both cases.
                return false;
            }
        }
        /// <summary>
        /// Replaces the whole header table with mLstDay, one INSERT per record. The DELETE runs
        /// first and is not undone if a later insert fails; any exception is swallowed. xID is
        /// written back with each row, so detail rows keep their link to the header.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
        {
            try
            {

                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_LabSpGWAforCAgg", false);
                foreach (var x in mLstDay)
                {
                    // Builds the same quoted, escaped value list as one row of UpLoadLst, in the
                    // column order named in the INSERT below.
                    string xQryString = "'" + xSqlText(x.xID) + "'" + ",'"
                        + xSqlText(x.xSampleNo) + "'" + ",'"
                        + xSqlText(x.xMaterialSource) + "'" + ",'"
                        + xSqlText(x.xLocation) + "'" + ",'"
                        + xSqlText(x.xProposedUse) + "'" + ",'"
                        + xSqlText(x.xSamplingDate) + "'" + ",'"
                        + xSqlText(x.xTestingDate) + "'" + ",'"
                        + xSqlText(x.xSampledBy) + "'" + ",'"
                        + xSqlText(x.xTestedBy) + "'";
                    // Sends one single-row INSERT per record, unlike the 100-row batches of
                    // UpLoadLst.
                    string CmdString = "INSERT INTO dbo.PTM_LabSpGWAforCAgg (xID,xSampleNo,xMaterialSource,xLocation,xProposedUse,xSamplingDate,xTestingDate,xSampledBy,xTestedBy) VALUES (" + xQryString + ")";
                    // The result is not checked, so a failing row is passed over and the loop goes
                    // on with the next record.
                    CQSQL.ExeNonQuery(DBConn, CmdString, false);
                }
            }
            catch (Exception)
            {
        
            }

        }
        /// <summary>
        /// Batches detail rows 100 per INSERT in the same way UpLoadLst batches headers. It returns
        /// false on the first failing batch or on any exception, and batches already sent stay in
        /// the table.
        /// </summary>
        public static bool UpLoadDetails(SqlConnection DBConn, List<LTAggBasketMethodDetail> xLst)
        {
            try
            {
                int xRcdIndex = 0;
                int i = 0;
                do
                {
                    bool xAnyData = false;
                    System.Text.StringBuilder xStrBuilder = new System.Text.StringBuilder();
                    for (int x = 0; x < 100; x += 1)
                    {
                        xRcdIndex = (i * 100) + x;
                        if (xRcdIndex < xLst.Count)
                        {
                            // Text fields go through xSqlText. The four trial values are doubles
                            // formatted with ToString() in the current culture, and they are
                            // written inside quotes like the text fields.
                            xStrBuilder.Append(",('" + xSqlText(xLst[xRcdIndex].xSpGWAforCAggID) + "'" + ",'"
                            + xSqlText(xLst[xRcdIndex].xSlNo) + "'" + ",'"
                            + xSqlText(xLst[xRcdIndex].xDescription) + "'" + ",'"
                            + xSqlText(xLst[xRcdIndex].xUnit) + "'" + ",'"
                            + xLst[xRcdIndex].xTrial1.ToString() + "'" + ",'"
                            + xLst[xRcdIndex].xTrial2.ToString() + "'" + ",'"
                            + xLst[xRcdIndex].xTrial3.ToString() + "'" + ",'"
                            + xLst[xRcdIndex].xTrial4.ToString() + "')");
                            xAnyData = true;
                        }
                    }
                    i += 1;
                    if (xAnyData)
                    {
                        string CmdString = "INSERT INTO dbo.PTM_LabSpGWAforCAggDetail "
                           + "(xSpGWAforCAggID,xSlNo,xDescription,xUnit,xTrial1,xTrial2,xTrial3,xTrial4) VALUES"
                            + xStrBuilder.ToString().Substring(1);
                        if (!CQSQL.ExeNonQuery(DBConn, CmdString, false)) return false;
                    }
                } while (xRcdIndex < xLst.Count);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the whole detail table with mLstDetails: it deletes every row, then sends one
        /// INSERT per record. Nothing is undone if a later step fails, and exceptions are
        /// swallowed.
        /// </summary>
        public static void UpLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {

                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_LabSpGWAforCAggDetail", false);
                foreach (var x in mLstDetails)
                {
                    string xQryString = "'" + xSqlText(x.xSpGWAforCAggID) + "'" + ",'"
                        + xSqlText(x.xSlNo) + "'" + ",'"
                        + xSqlText(x.xDescription) + "'" + ",'"
                        + xSqlText(x.xUnit) + "'" + ",'"
                        + x.xTrial1.ToString() + "'" + ",'"
                        + x.xTrial2.ToString() + "'" + ",'"
                        + x.xTrial3.ToString() + "'" + ",'"
                        + x.xTrial4.ToString() + "'";
                    string CmdString = "INSERT INTO dbo.PTM_LabSpGWAforCAggDetail (xSpGWAforCAggID,xSlNo,xDescription,xUnit,xTrial1,xTrial2,xTrial3,xTrial4) VALUES (" + xQryString + ")";
                    // As in UpLoadAll, the result of each insert is ignored.
                    CQSQL.ExeNonQuery(DBConn, CmdString, false);
                }
            }
            catch (Exception)
            {
         
            }

        }


        /// <summary>
        /// Loads into mLstDay the headers whose stored xTestingDate equals xDate as a string. xSave
        /// stores that field as eight yyyyMMdd digits, so xDate must use the same form to match
        /// rows saved there.
        /// </summary>
        public static void DownLoadByDay(SqlConnection DBConn, string xDate)
        {
            try
            {
                // The list is cleared before the query, so after a failure it is empty or holds
                // only the rows read before the error.
                mLstDay.Clear();
                // The columns are read by name below, so extra columns in the table do not affect
                // the mapping.
                SqlCommand DBCmd = new SqlCommand("SELECT * FROM dbo.PTM_LabSpGWAforCAgg WHERE xTestingDate = @xDate", DBConn);
                // The date is sent as a parameter, not spliced into the command text. A null date
                // is sent as an empty string.
                DBCmd.Parameters.AddWithValue("@xDate", xDate ?? "");
                DBCmd.CommandType = System.Data.CommandType.Text;

                using (var DBReader = DBCmd.ExecuteReader())
                {
                    while (DBReader.Read())
                    {

                        LTAggBasketMethod xLine = new LTAggBasketMethod();
                        // A NULL column arrives as DBNull, whose ToString() is an empty string.
                        // Values are kept untrimmed here, while DownLoadAll trims them.
                        xLine.xID = DBReader["xID"].ToString();
                        xLine.xSampleNo = DBReader["xSampleNo"].ToString();
                        xLine.xMaterialSource = DBReader["xMaterialSource"].ToString();
                        xLine.xLocation = DBReader["xLocation"].ToString();
                        xLine.xProposedUse = DBReader["xProposedUse"].ToString();
                        xLine.xSamplingDate = DBReader["xSamplingDate"].ToString();
                        xLine.xTestingDate = DBReader["xTestingDate"].ToString();
                        xLine.xSampledBy = DBReader["xSampledBy"].ToString();
                        xLine.xTestedBy = DBReader["xTestedBy"].ToString();
                        mLstDay.Add(xLine);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Loads every header row into mLstDay, with no filter.
        /// </summary>
        public static void DownLoadAll(SqlConnection DBConn)
        {
            try
            {
                mLstDay.Clear();
                SqlCommand DBCmd = new SqlCommand("SELECT * FROM dbo.PTM_LabSpGWAforCAgg", DBConn);
                DBCmd.CommandType = System.Data.CommandType.Text;

                using (var DBReader = DBCmd.ExecuteReader())
                {
                    while (DBReader.Read())
                    {
                        LTAggBasketMethod xLine = new LTAggBasketMethod();
                        // Trim drops leading and trailing whitespace, so padded column values come
                        // back without the padding.
                        xLine.xID = DBReader["xID"].ToString().Trim();
                        xLine.xSampleNo = DBReader["xSampleNo"].ToString().Trim();
                        xLine.xMaterialSource = DBReader["xMaterialSource"].ToString().Trim();
                        xLine.xLocation = DBReader["xLocation"].ToString().Trim();
                        xLine.xProposedUse = DBReader["xProposedUse"].ToString().Trim();
                        xLine.xSamplingDate = DBReader["xSamplingDate"].ToString().Trim();
                        xLine.xTestingDate = DBReader["xTestingDate"].ToString().Trim();
                        xLine.xSampledBy = DBReader["xSampledBy"].ToString().Trim();
                        xLine.xTestedBy = DBReader["xTestedBy"].ToString().Trim();
                        mLstDay.Add(xLine);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Loads into mLstDay the header rows whose xID matches. Every match is added, so the list
        /// holds more than one entry only if the table has duplicate IDs.
        /// </summary>
        public static void DownLoadByID(SqlConnection DBConn, string xID)
        {
            try
            {
                mLstDay.Clear();
                SqlCommand DBCmd = new SqlCommand("SELECT * FROM dbo.PTM_LabSpGWAforCAgg WHERE xID = @xID", DBConn);
                DBCmd.Parameters.AddWithValue("@xID", xID ?? "");
                DBCmd.CommandType = System.Data.CommandType.Text;

                using (var DBReader = DBCmd.ExecuteReader())
                {
                    while (DBReader.Read())
                    {
                        LTAggBasketMethod xLine = new LTAggBasketMethod();
                        xLine.xID = DBReader["xID"].ToString();
                        xLine.xSampleNo = DBReader["xSampleNo"].ToString();
                        xLine.xMaterialSource = DBReader["xMaterialSource"].ToString();
                        xLine.xLocation = DBReader["xLocation"].ToString();
                        xLine.xProposedUse = DBReader["xProposedUse"].ToString();
                        xLine.xSamplingDate = DBReader["xSamplingDate"].ToString();
                        xLine.xTestingDate = DBReader["xTestingDate"].ToString();
                        xLine.xSampledBy = DBReader["xSampledBy"].ToString();
                        xLine.xTestedBy = DBReader["xTestedBy"].ToString();
                        mLstDay.Add(xLine);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Replaces mLstDetails with the detail rows of one header. xPopWSDetails and xPrint then
        /// read these rows through xGetListDetailsByID.
        /// </summary>
        public static void DownLoadDetails(SqlConnection DBConn, string xSpGWAforCAggID)
        {
            try
            {
                mLstDetails.Clear();
                SqlCommand DBCmd = new SqlCommand("SELECT * FROM dbo.PTM_LabSpGWAforCAggDetail WHERE xSpGWAforCAggID = @xSpGWAforCAggID", DBConn);
                DBCmd.Parameters.AddWithValue("@xSpGWAforCAggID", xSpGWAforCAggID ?? "");
                DBCmd.CommandType = System.Data.CommandType.Text;
                using (var DBReader = DBCmd.ExecuteReader())
                {
                    while (DBReader.Read())
                    {
                        LTAggBasketMethodDetail xLine = new LTAggBasketMethodDetail();
                        xLine.xSpGWAforCAggID = DBReader["xSpGWAforCAggID"].ToString();
                        xLine.xSlNo = DBReader["xSlNo"].ToString();
                        xLine.xDescription = DBReader["xDescription"].ToString();
                        xLine.xUnit = DBReader["xUnit"].ToString();
                        xLine.xTrial1 = Convert.ToDouble(DBReader["xTrial1"].ToString());
                        xLine.xTrial2 = Convert.ToDouble(DBReader["xTrial2"].ToString());
                        xLine.xTrial3 = Convert.ToDouble(DBReader["xTrial3"].ToString());
                        xLine.xTrial4 = Convert.ToDouble(DBReader["xTrial4"].ToString());
                        mLstDetails.Add(xLine);
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Loads every detail row of every header into mLstDetails and trims the text fields. The
        /// trial values are parsed as in DownLoadDetails.
        /// </summary>
        public static void DownLoadDetailsAll(SqlConnection DBConn)
        {
            try
            {
                mLstDetails.Clear();
                SqlCommand DBCmd = new SqlCommand("SELECT * FROM dbo.PTM_LabSpGWAforCAggDetail", DBConn);
                DBCmd.CommandType = System.Data.CommandType.Text;
                using (var DBReader = DBCmd.ExecuteReader())
                {
                    while (DBReader.Read())
                    {
                        LTAggBasketMethodDetail xLine = new LTAggBasketMethodDetail();
                        xLine.xSpGWAforCAggID = DBReader["xSpGWAforCAggID"].ToString().Trim();
                        xLine.xSlNo = DBReader["xSlNo"].ToString().Trim();
                        xLine.xDescription = DBReader["xDescription"].ToString().Trim();
                        xLine.xUnit = DBReader["xUnit"].ToString().Trim();
                        xLine.xTrial1 = Convert.ToDouble(DBReader["xTrial1"].ToString());
                        xLine.xTrial2 = Convert.ToDouble(DBReader["xTrial2"].ToString());
                        xLine.xTrial3 = Convert.ToDouble(DBReader["xTrial3"].ToString());
                        xLine.xTrial4 = Convert.ToDouble(DBReader["xTrial4"].ToString());
                        mLstDetails.Add(xLine);
                    }
                }
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Deletes the header rows with this xID through a built SQL string, with the ID escaped by
        /// xSqlText. Any exception is swallowed, so the caller gets no sign of failure.
        /// </summary>
        public static void Delete(SqlConnection DBConn, string xID)
        {
            try
            {
                string xQryString = "DELETE FROM dbo.PTM_LabSpGWAforCAgg WHERE xID ='" + xSqlText(xID) + "';";
                CQSQL.ExeNonQuery(DBConn, xQryString, false);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Deletes every detail row linked to the given header ID, with the same escaping and
        /// silent error handling as Delete.
        /// </summary>
        public static void DeleteDetails(SqlConnection DBConn, string xID)
        {
            try
            {
                string xQryString = "DELETE FROM dbo.PTM_LabSpGWAforCAggDetail WHERE xSpGWAforCAggID ='" + xSqlText(xID) + "'";
                CQSQL.ExeNonQuery(DBConn, xQryString, false);
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Appends headers to mLstDay, emptying it first when xClear is true. With xClear false,
        /// the records already present stay and duplicates are not checked.
        /// </summary>
        public static void AddRange(List<LTAggBasketMethod> xLst, bool xClear)
        {
            if (xClear)
            {
                mLstDay.Clear();
            }
            mLstDay.AddRange(xLst);
        }
        /// <summary>
        /// Works the same way as the header overload, but on mLstDetails.
        /// </summary>
        public static void AddRange(List<LTAggBasketMethodDetail> xLst, bool xClear)
        {
            if (xClear)
            {
                mLstDetails.Clear();
            }
            mLstDetails.AddRange(xLst);
        }

        /// <summary>
        /// Uploads the new rows of the active sheet as header records. The first row of the used
        /// range is taken as the heading and skipped. Rows that already carry an ID in hidden
        /// column 0 are not written here; xUpDate handles rows by ID.
        /// </summary>
        public static void xSave(IWorkbook xWB, SqlConnection DBConn)
        {
            try
            {
                Worksheet xWSData = xWB.Worksheets.ActiveWorksheet;
                CellRange xCR = xWSData.GetUsedRange();
                // New records are collected first and uploaded together after the loop, so an
                // exception while reading any row means none of them are uploaded.
                List<LTAggBasketMethod> xLst = new List<LTAggBasketMethod>();
                for (int i = xCR.TopRowIndex + 1; i <= xCR.BottomRowIndex; i++)
                {
                    // A row counts as new when column 0 is empty or shorter than 18 characters.
                    // IDs created by this method are 18 characters or longer, so a saved row is
                    // not inserted a second time.
                    if (xWSData[i, 0].Value == null || xWSData[i, 0].Value.ToString().Length < 18)
                    {
                        LTAggBasketMethod xLine = new LTAggBasketMethod();
                        // The 16-character timestamp plus the two-digit sheet row index gives the
                        // 18-character ID checked above. The row suffix keeps IDs created within
                        // the same tick apart. In a custom DateTime format the digits are copied
                        // literally, so row 5 appends "05". Row indexes of 100 and up add three
                        // digits and give 19 characters, which the check above also takes as saved.
                        xLine.xID = DateTime.Now.ToString("yyMMddhhmmssffff" + i.ToString("00"));
                        // A new row with any empty field is skipped; the other new rows are still
                        // uploaded.
                        if (xWSData[i, 1].Value == null || xWSData[i, 1].Value == "") continue;
                        if (xWSData[i, 2].Value == null || xWSData[i, 2].Value == "") continue;
                        if (xWSData[i, 3].Value == null || xWSData[i, 3].Value == "") continue;
                        if (xWSData[i, 4].Value == null || xWSData[i, 4].Value == "") continue;
                        if (xWSData[i, 5].Value == null || xWSData[i, 5].Value == "") continue;
                        if (xWSData[i, 6].Value == null || xWSData[i, 6].Value == "") continue;
                        if (xWSData[i, 7].Value == null || xWSData[i, 7].Value == "") continue;
                        if (xWSData[i, 8].Value == null || xWSData[i, 8].Value == "") continue;
                        // Column 1 must hold a real date value. The cast from ToObject() throws
                        // InvalidCastException for text; the catch then shows the message, and
                        // nothing from this call is uploaded. The date is stored as yyyyMMdd, the
                        // form that DownLoadByDay matches against.
                        xLine.xTestingDate = ((DateTime)xWSData[i, 1].Value.ToObject()).ToString("yyyyMMdd");
                        // The remaining columns are stored as the cell's ToString() text, in the
                        // column order drawn by xPopWS. Column 6, the sampling date, is kept as
                        // text rather than converted like column 1.
                        xLine.xSampleNo = xWSData[i, 2].Value.ToString();
                        xLine.xMaterialSource = xWSData[i, 3].Value.ToString();
                        xLine.xLocation = xWSData[i, 4].Value.ToString();
                        xLine.xProposedUse = xWSData[i, 5].Value.ToString();
                        xLine.xSamplingDate = xWSData[i, 6].Value.ToString();
                        xLine.xSampledBy = xWSData[i, 7].Value.ToString();
                        xLine.xTestedBy = xWSData[i, 8].Value.ToString();
                        xLst.Add(xLine);
                    }
                }

                // A failed insert is reported in a message box.
                if (!UpLoadLst(DBConn, xLst)) MessageBox.Show("Saving the new records failed.");
            }
            catch (Exception ex)
            {
                // Exceptions raised while reading the sheet end here and are only shown in a
                // message box.
                MessageBox.Show(ex.Message);
            
            }
        }

        /// <summary>
        /// Rewrites all detail rows of one header from the sheet. The existing rows are deleted
        /// after the sheet is read, so a parse error leaves them in place. The return value is
        /// false if reading the sheet or inserting the rows fails.
        /// </summary>
        public static bool xSaveDetails(IWorkbook xWBDetail, string xID, SqlConnection DBConn)
        {
            try
            {
                Worksheet xWSData = xWBDetail.Worksheets.ActiveWorksheet;
                CellRange xCR = xWSData.GetUsedRange();
                List<LTAggBasketMethodDetail> xLst = new List<LTAggBasketMethodDetail>();
                for (int i = xCR.TopRowIndex + 1; i <= xCR.BottomRowIndex; i++)
                {

                    LTAggBasketMethodDetail xLine = new LTAggBasketMethodDetail();
                    // The header link comes from the xID argument; hidden column 0 of the sheet is
                    // not read.
                    xLine.xSpGWAforCAggID = xID;
                    // Columns 1 to 3 carry the Sl No, description and unit texts that
                    // xPopWSDetails writes as fixed labels, so those labels are what gets stored.
                    xLine.xSlNo = xWSData[i, 1].Value.ToString();
                    xLine.xDescription = xWSData[i, 2].Value.ToString();
                    xLine.xUnit = xWSData[i, 3].Value.ToString();
                    xLine.xTrial1 = Convert.ToDouble(xWSData[i, 4].Value.ToString());
                    xLine.xTrial2 = Convert.ToDouble(xWSData[i, 5].Value.ToString());
                    xLine.xTrial3 = Convert.ToDouble(xWSData[i, 6].Value.ToString());
                    xLine.xTrial4 = Convert.ToDouble(xWSData[i, 7].Value.ToString());
                    xLst.Add(xLine);
                }

                // DeleteDetails swallows its own errors, so the upload runs even if the old rows
                // could not be removed.
                DeleteDetails(DBConn, xID);
                // If UpLoadDetails reports failure, the old rows are already deleted and only the
                // batches sent before the failure remain.
                if (!UpLoadDetails(DBConn, xLst)) return false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the sheet row whose hidden column 0 equals xID back to that header record, using
        /// an UPDATE built from the escaped cell texts.
        /// </summary>
        public static void xUpDate(IWorkbook xWB, SqlConnection DBConn, string xID)
        {
            try
            {
                Worksheet xWSData = xWB.Worksheets.ActiveWorksheet;
                CellRange xCR = xWSData.GetUsedRange();
                for (int i = xCR.TopRowIndex + 1; i <= xCR.BottomRowIndex; i++)
                {
                    LTAggBasketMethod xLine = new LTAggBasketMethod();
                    if (xWSData[i, 1].Value == null || xWSData[i, 1].Value == "") return;
                    if (xWSData[i, 2].Value == null || xWSData[i, 2].Value == "") return;
                    if (xWSData[i, 3].Value == null || xWSData[i, 3].Value == "") return;
                    if (xWSData[i, 4].Value == null || xWSData[i, 4].Value == "") return;
                    if (xWSData[i, 5].Value == null || xWSData[i, 5].Value == "") return;
                    if (xWSData[i, 6].Value == null || xWSData[i, 6].Value == "") return;
                    if (xWSData[i, 7].Value == null || xWSData[i, 7].Value == "") return;
                    if (xWSData[i, 8].Value == null || xWSData[i, 8].Value == "") return;
                    // Column 0 is compared with xID as text. Each matching sheet row sends its own
                    // UPDATE, which applies to every table row with that ID.
                    if (xWSData[i, 0].Value.ToString() == xID)
                    {
                        xLine.xTestingDate = xWSData[i, 1].Value.ToString();
                        xLine.xSampleNo = xWSData[i, 2].Value.ToString();
                        xLine.xMaterialSource = xWSData[i, 3].Value.ToString();
                        xLine.xLocation = xWSData[i, 4].Value.ToString();
                        xLine.xProposedUse = xWSData[i, 5].Value.ToString();
                        xLine.xSamplingDate = xWSData[i, 6].Value.ToString();
                        xLine.xSampledBy = xWSData[i, 7].Value.ToString();
                        xLine.xTestedBy = xWSData[i, 8].Value.ToString();
                        CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.PTM_LabSpGWAforCAgg " +
                            " SET xSampleNo = '" + xSqlText(xLine.xSampleNo) + "'" +
                            ",xMaterialSource = '" + xSqlText(xLine.xMaterialSource) + "'" +
                            ",xLocation = '" + xSqlText(xLine.xLocation) + "'" +
                            ",xProposedUse = '" + xSqlText(xLine.xProposedUse) + "'" +
                            ",xSamplingDate = '" + xSqlText(xLine.xSamplingDate) + "'" +
                            ",xSampledBy = '" + xSqlText(xLine.xSampledBy) + "'" +
                            ",xTestedBy = '" + xSqlText(xLine.xTestedBy) + "'" +
                              " WHERE xID='" + xSqlText(xID) + "' ;", false);
                    }


                }
            }
            catch (Exception ex)
            {
                // Errors are only shown in a message box, and UPDATEs already sent stay applied.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the header and then its detail rows, removes the header from mLstDay, and
        /// redraws the sheet from mLstDay.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {
                Worksheet xWSData = xWB.Worksheets.ActiveWorksheet;
                // Delete and DeleteDetails each swallow their own errors, so the list and the
                // sheet are still updated even if a database delete failed.
                Delete(DBConn, xID);
                DeleteDetails(DBConn, xID);
                // Removes every entry with this ID from mLstDay, so the redraw below no longer
                // shows it.
                mLstDay.RemoveAll(p => p.xID == xID);
                xPopWS(xWB);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Redraws the first worksheet from mLstDay, with a bold heading row, fixed column widths,
        /// hidden column 0 for the ID and one shaded row per record. xSave, xUpDate and xPrint read
        /// the active sheet, so the two agree only while sheet 0 is active.
        /// </summary>
        public static void xPopWS(IWorkbook xWB)
        {
            try
            {
                // BeginUpdate is matched by EndUpdate in the finally block, so the workbook leaves
                // update mode even when drawing throws.
                xWB.BeginUpdate();
                Worksheet xWSData = xWB.Worksheets[0];
                // The used range is cleared first, so rows left over from a longer earlier list
                // disappear.
                xWSData.Clear(xWSData.GetUsedRange());
                int xRow = 0;
                Row xRng = xWSData.Rows[0];
                xWSData.Rows[0].Font.Bold = true;
                xWSData.FreezeRows(0);
                xRng[0].Value = "ID";
                xRng[1].Value = "Date of Testing";
                xRng[2].Value = "Sample No";
                xRng[3].Value = "Source Material";
                xRng[4].Value = "Location";
                xRng[5].Value = "Proposed By";
                xRng[6].Value = "Date of Sampling";
                xRng[7].Value = "Sampled By";
                xRng[8].Value = "Tested By";
                // Bolds the first 31 cells of the heading row, columns A to AE.
                xWSData.Range.FromLTRB(0, 0, 30, 0).Font.Bold = true;
                xWSData.FreezeRows(0);
                xWSData.Rows[xRow].Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);
                xWSData.Columns[1].Width = 400;
                xWSData.Columns[2].Width = 300;
                xWSData.Columns[3].Width = 400;
                xWSData.Columns[4].Width = 300;
                xWSData.Columns[5].Width = 400;
                xWSData.Columns[6].Width = 500;
                xWSData.Columns[7].Width = 300;
                xWSData.Columns[8].Width = 400;
                // Column 0 holds the record ID. It is hidden but still read by xSave, xUpDate and
                // xPrint to tell rows apart.
                xWSData.Columns[0].Visible = false;
                // Record i goes to sheet row i + 1, because row 0 is the heading; for example, the
                // third record (i = 2) lands on row 3.
                for (int i = 0; i < mLstDay.Count; i++)
                {
                    xRow += 1;
                    xRng = xWSData.Rows[xRow];
                    xRng[0].Value = mLstDay[i].xID;
                    // The testing date is written as the stored string, so rows saved by xSave
                    // show it as eight yyyyMMdd digits rather than as a date value.
                    xRng[1].Value = mLstDay[i].xTestingDate;
                    xRng[2].Value = mLstDay[i].xSampleNo;
                    xRng[3].Value = mLstDay[i].xMaterialSource;
                    xRng[4].Value = mLstDay[i].xLocation;
                    xRng[5].Value = mLstDay[i].xProposedUse;
                    xRng[6].Value = mLstDay[i].xSamplingDate;
                    xRng[7].Value = mLstDay[i].xSampledBy;
                    xRng[8].Value = mLstDay[i].xTestedBy;
                    // Loaded records are shaded light cyan with thin grey borders, so they stand
                    // out from rows added later in the sheet.
                    xWSData.Rows[xRow].Fill.BackgroundColor = System.Drawing.Color.LightCyan;
                    xWSData.Rows[xRow].Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);


                }
                xRow++;
                CellRange range1 = xWSData.Columns[1]; 
                // Columns 1 and 6 get a date editor, so cells entered there hold date values.
                // xSave depends on column 1 holding one when it casts the cell to DateTime.
                xWSData.CustomCellInplaceEditors.Add(range1, CustomCellInplaceEditorType.DateEdit); 


                CellRange range2 = xWSData.Columns[6]; 
                xWSData.CustomCellInplaceEditors.Add(range2, CustomCellInplaceEditorType.DateEdit); 


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                xWB.EndUpdate();
            }

        }
        /// <summary>
        /// Redraws the first worksheet as the detail grid for one header. Rows 1 to 8 get fixed Sl
        /// No, description and unit labels, and columns 4 to 7 get the trial values from
        /// mLstDetails.
        /// </summary>
        public static void xPopWSDetails(IWorkbook xWB, string xID)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWSData = xWB.Worksheets[0];
                xWSData.Clear(xWSData.GetUsedRange());
                int xRow = 0;
                Row RowCnt = xWSData.Rows[0];
                RowCnt[0].Value = "SpGWAforCAggID";
                RowCnt[1].Value = "Sl No";
                RowCnt[2].Value = "Description";
                RowCnt[3].Value = "Unit";
                RowCnt[4].Value = "Trial 1";
                RowCnt[5].Value = "Trial 2";
                RowCnt[6].Value = "Trial 3";
                RowCnt[7].Value = "Trial 4";
                // The two-index form offsets from the first cell of row 0, so RowCnt[1, 1] is the
                // cell at row 1, column 1.
                RowCnt[1, 1].Value = "1";
                RowCnt[2, 1].Value = "2";
                RowCnt[3, 1].Value = "3";
                RowCnt[4, 1].Value = "4";
                RowCnt[5, 1].Value = "5";
                RowCnt[6, 1].Value = "6";
                RowCnt[7, 1].Value = "7";
                RowCnt[8, 1].Value = "8";
                RowCnt[1, 2].Value = "Weight in Air in Saturated Surface Dry Sample";
                RowCnt[2, 2].Value = "Weight in air of oven dried sample";
                RowCnt[3, 2].Value = "Weight of sample in water";
                RowCnt[4, 2].Value = "Weight of basket in Water";
                RowCnt[5, 2].Value = "Absorption %";
                RowCnt[6, 2].Value = "Bulk specific gravity (SSD)";
                RowCnt[7, 2].Value = "Bulk specific gravity";
                RowCnt[8, 2].Value = "Apparent specific gravity";
                // Column 3 carries the unit, or for derived rows the formula as text, naming the
                // rows by Sl No; nothing in this class computes these formulas. For example, with
                // 1010 g SSD and 1000 g oven-dried, absorption (1-2)/(2)*100 gives 1.0 %. With 640
                // g in water and a 10 g basket, (1)/(1-(3-4)) gives 1010 / 380 ≈ 2.66.
                RowCnt[1, 3].Value = "g";
                RowCnt[2, 3].Value = "g";
                RowCnt[3, 3].Value = "g";
                RowCnt[4, 3].Value = "g";
                RowCnt[5, 3].Value = "(1-2)/(2)*100";
                RowCnt[6, 3].Value = "(1)/(1-(3-4))";
                RowCnt[7, 3].Value = "(2)/(1-(3-4))";
                RowCnt[8, 3].Value = "(2) / (2 - (3 - 4))";
                xWSData.Rows[0].Font.Bold = true;
                xWSData.FreezeRows(0);
                xWSData.Rows[xRow].Borders.SetAllBorders(System.Drawing.Color.LightGray, BorderLineStyle.Thin);
                xWSData.Columns[1].Width = 300;
                xWSData.Columns[2].Width = 1200;
                xWSData.Columns[3].Width = 400;
                xWSData.Columns[4].Width = 300;
                xWSData.Columns[5].Width = 300;
                xWSData.Columns[6].Width = 300;
                xWSData.Columns[7].Width = 300;
                xWSData.Columns[0].Visible = false;
                List<LTAggBasketMethodDetail> xLst;
                // Reads from mLstDetails, not the database, so DownLoadDetails for this xID must
                // run first; otherwise the grid shows only the labels.
                xLst = xGetListDetailsByID(xID);
                for (int i = 0; i < xLst.Count; i++)
                {
                    // The n-th matching record fills row n whatever its xSlNo, so the list order
                    // decides which label each trial row sits beside. Only the trial columns are
                    // written, and they are written as numbers.
                    xRow += 1;
                    RowCnt = xWSData.Rows[xRow];
                    RowCnt[4].Value = xLst[i].xTrial1;
                    RowCnt[5].Value = xLst[i].xTrial2;
                    RowCnt[6].Value = xLst[i].xTrial3;
                    RowCnt[7].Value = xLst[i].xTrial4;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                xWB.EndUpdate();
            }

        }

        /// <summary>
        /// Returns a new list with the current headers, so a caller that adds or removes entries
        /// does not change mLstDay.
        /// </summary>
        public static List<LTAggBasketMethod> xGetList()
        {
            try
            {
                return mLstDay.ToList<LTAggBasketMethod>();
            }
            catch
            {
                return new List<LTAggBasketMethod>();
            }
        }
        /// <summary>
        /// Returns a new list with the current details, so changes to the returned list leave
        /// mLstDetails as it is.
        /// </summary>
        public static List<LTAggBasketMethodDetail> xGetListDetails()
        {
            try
            {
                return mLstDetails.ToList<LTAggBasketMethodDetail>();
            }
            catch
            {
                return new List<LTAggBasketMethodDetail>();
            }
        }
        /// <summary>
        /// Filters mLstDetails by exact, case-sensitive string equality with the header ID. An
        /// empty list comes back when nothing matches.
        /// </summary>
        public static List<LTAggBasketMethodDetail> xGetListDetailsByID(string xID)
        {

            return mLstDetails.FindAll(delegate (LTAggBasketMethodDetail p)
            {
                return p.xSpGWAforCAggID == xID;
            }).ToList<LTAggBasketMethodDetail>();
        }

        /// <summary>
        /// Prints one report page for each active-sheet row whose hidden column 0 equals xID. Each
        /// page has a framed header block with project and client data, the sample fields read from
        /// that sheet row, and a table of the header's detail rows from mLstDetails.
        /// </summary>
        public static void xPrint(SqlConnection DBConn, IWorkbook xWB, string xID)
        {
            try
            {
                Worksheet xWSData = xWB.Worksheets.ActiveWorksheet;
                CellRange xCR = xWSData.GetUsedRange();
                // Client details are fetched once, before the row scan, and reused for every page.
                LTClientDetail xC = LTClientDetails.DownLoad(DBConn);
                for (int i = xCR.TopRowIndex + 1; i <= xCR.BottomRowIndex; i++)
                {
                    LTAggBasketMethod xLine = new LTAggBasketMethod();
                    if (xWSData[i, 0].Value.ToString() == xID)
                    {
                        // The sample fields come from the sheet, not from mLstDay, so unsaved
                        // edits in that row appear on the printout.
                        xLine.xTestingDate = xWSData[i, 1].Value.ToString();
                        xLine.xSampleNo = xWSData[i, 2].Value.ToString();
                        xLine.xMaterialSource = xWSData[i, 3].Value.ToString();
                        xLine.xLocation = xWSData[i, 4].Value.ToString();
                        xLine.xProposedUse = xWSData[i, 5].Value.ToString();
                        xLine.xSamplingDate = xWSData[i, 6].Value.ToString();
                        xLine.xSampledBy = xWSData[i, 7].Value.ToString();
                        xLine.xTestedBy = xWSData[i, 8].Value.ToString();
                        CQPrint xPrintEntry = new CQPrint();
                        // Sets the page frame in CQPrint coordinates: the box runs from x 100 to
                        // 800 and from y 100 to 1000.
                        int xLeft = 100;
                        int xTop = 100;
                        int xRight = 800;
                        int xBottom = 1000;
                        int xLeft1 = xLeft;
                        int xTopCntr = xTop;
                        int xFromy = xTop;
                        xPrintEntry.xAddLine(new CQLine(xLeft, xTop, xRight, xTop, 1));
                        xPrintEntry.xAddLine(new CQLine(xRight, xTop, xRight, xBottom, 1));
                        xPrintEntry.xAddLine(new CQLine(xRight, xBottom, xLeft, xBottom, 1));
                        xPrintEntry.xAddLine(new CQLine(xLeft, xBottom, xLeft, xTop, 1));

                        xFromy = xTopCntr;
                        xPrintEntry.xAddBody(new CQBody(xLeft1, xTopCntr + 15, "Project name", 12));
                        // xLeft1 += 150 moves the value column to x 250. The vertical lines below
                        // use it as the divider between labels and values.
                        xPrintEntry.xAddBody(new CQBody(xLeft1 += 150, xTopCntr + 15, GVar.PTM.Prj.Name, 10));
                        // C# evaluates arguments left to right, so xTopCntr += 45 updates the
                        // counter before the fourth argument reads it, and both ends of the line
                        // share y 145. The same pattern moves each later line down the page.
                        xPrintEntry.xAddLine(new CQLine(xLeft, xTopCntr += 45, xRight, xTopCntr, 1));
                        xPrintEntry.xAddLine(new CQLine(xLeft, xTopCntr += 15, xRight, xTopCntr, 1));
                        // Draws the divider from the frame top at y 100 down to the current row,
                        // here y 160.
                        xPrintEntry.xAddLine(new CQLine(xLeft1, xFromy, xLeft1, xTopCntr, 1));
                        xPrintEntry.xAddBody(new CQBody(xLeft, xTopCntr, "Client", 12));
                        xPrintEntry.xAddBody(new CQBody(xLeft1, xTopCntr, xC.xClient, 10));
                        xPrintEntry.xAddLine(new CQLine(xLeft, xTopCntr += 20, xRight, xTopCntr, 1));
                        xPrintEntry.xAddLine(new CQLine(xLeft1, xFromy, xLeft1, xTopCntr, 1));
                        xPrintEntry.xAddBody(new CQBody(xLeft, xTopCntr, "Authority Engineer", 12));
                        xPrintEntry.xAddBody(new CQBody(xLeft1, xTopCntr, xC.xAuthorityEngineer, 10));
                        xPrintEntry.xAddLine(new CQLine(xLeft, xTopCntr += 20, xRight, xTopCntr, 1));
                        xPrintEntry.xAddLine(new CQLine(xLeft1, xFromy, xLeft1, xTopCntr, 1));
                        xPrintEntry.xAddBody(new CQBody(xLeft, xTopCntr, "EPC - Contractor", 12));
                        xPrintEntry.xAddBody(new CQBody(xLeft1, xTopCntr, xC.xEPCContractor, 10));
                        xPrintEntry.xAddLine(new CQLine(xLeft, xTopCntr += 20, xRight, xTopCntr, 1));
                        xPrintEntry.xAddLine(new CQLine(xLeft1, xFromy, xLeft1, xTopCntr, 1));

                        // The title band runs from y 225 to 255, and the standard reference below
                        // it from 260 to 290.
                        xPrintEntry.xAddBody(new CQBody(xLeft + 10, xTopCntr += 5, "SPECIFIC GRAVITY & WATER ABSORPTION FOR" +
                                                                                " COARSE AGGREGATE", 14));
                        xPrintEntry.xAddLine(new CQLine(xLeft, xTopCntr += 30, xRight, xTopCntr, 1));
                        xPrintEntry.xAddBody(new CQBody(xLeft + 200, xTopCntr += 5, "As per IS : 2386 ( Part - III ) " +
                                                                                        "By Basket Method", 12));
                        xPrintEntry.xAddLine(new CQLine(xLeft, xTopCntr += 30, xRight, xTopCntr, 1));
                        xPrintEntry.xAddLine(new CQLine(xLeft, xTopCntr += 5, xRight, xTopCntr, 1));
                        xPrintEntry.xAddBody(new CQBody(xLeft, xTopCntr, "Sample No.", 10));
                        xPrintEntry.xAddBody(new CQBody(xLeft1, xTopCntr, xLine.xSampleNo, 10));
                        // The dividers of the sample block are drawn from xFromy + 260, that is y
                        // 360, to the current row.
                        xPrintEntry.xAddLine(new CQLine(xLeft1, xFromy + 260, xLeft1, xTopCntr, 1));
                        xPrintEntry.xAddBody(new CQBody(xLeft1 += 175, xTopCntr, "Date of Sampling", 10));
                        xPrintEntry.xAddLine(new CQLine(xLeft1, xFromy + 260, xLeft1, xTopCntr, 1));
                        xPrintEntry.xAddBody(new CQBody(xLeft1 += 175, xTopCntr, xLine.xSamplingDate, 10));
                        xPrintEntry.xAddLine(new CQLine(xLeft1, xFromy + 260, xLeft1, xTopCntr, 1));
                        xPrintEntry.xAddLine(new CQLine(xLeft, xTopCntr += 20, xRight, xTopCntr, 1));

                        xPrintEntry.xAddBody(new CQBody(xLeft, xTopCntr, "Location", 10));
                        // xLeft1 is reset to 250 for each field row, then moved 175 to 425 for the
                        // second label. The second value is drawn at 600 without changing xLeft1.
                        xPrintEntry.xAddBody(new CQBody(xLeft1 = xLeft + 150, xTopCntr, xLine.xLocation, 10));
                        xPrintEntry.xAddBody(new CQBody(xLeft1 += 175, xTopCntr, "Date of Testing", 10));
                        xPrintEntry.xAddBody(new CQBody(xLeft1 + 175, xTopCntr, xLine.xTestingDate, 10));
                        xPrintEntry.xAddLine(new CQLine(xLeft, xTopCntr += 20, xRight, xTopCntr, 1));

                        xPrintEntry.xAddBody(new CQBody(xLeft, xTopCntr, "Source Of Material", 10));
                        xPrintEntry.xAddBody(new CQBody(xLeft1 = xLeft + 150, xTopCntr, xLine.xMaterialSource, 10));
                        xPrintEntry.xAddBody(new CQBody(xLeft1 += 175, xTopCntr, "Sampled By", 10));
                        xPrintEntry.xAddBody(new CQBody(xLeft1 + 175, xTopCntr, xLine.xSampledBy, 10));
                        xPrintEntry.xAddLine(new CQLine(xLeft, xTopCntr += 20, xRight, xTopCntr, 1));

                        xPrintEntry.xAddBody(new CQBody(xLeft, xTopCntr, "Proposed Use", 10));
                        xPrintEntry.xAddBody(new CQBody(xLeft1 = xLeft + 150, xTopCntr, xLine.xProposedUse, 10));
                        xPrintEntry.xAddBody(new CQBody(xLeft1 += 175, xTopCntr, "Tested By", 10));
                        xPrintEntry.xAddBody(new CQBody(xLeft1 + 175, xTopCntr, xLine.xTestedBy, 10));
                        xPrintEntry.xAddLine(new CQLine(xLeft, xTopCntr += 20, xRight, xTopCntr, 1));

                        // The detail table heading sits at y 380, with columns at x 100, 140, 420,
                        // 520, 590, 660 and 730. Each data row repeats the same offsets, so values
                        // line up under their headings.
                        xPrintEntry.xAddLine(new CQLine(xLeft, xTopCntr += 5, xRight, xTopCntr, 1));
                        xPrintEntry.xAddBody(new CQBody(xLeft, xTopCntr, "SlNo", 10));
                        xPrintEntry.xAddBody(new CQBody(xLeft1 = xLeft + 40, xTopCntr, "Description", 10));
                        xPrintEntry.xAddBody(new CQBody(xLeft1 += 280, xTopCntr, "Unit", 10));
                        xPrintEntry.xAddBody(new CQBody(xLeft1 += 100, xTopCntr, "Trial1", 10));
                        xPrintEntry.xAddBody(new CQBody(xLeft1 += 70, xTopCntr, "Trial2", 10));
                        xPrintEntry.xAddBody(new CQBody(xLeft1 += 70, xTopCntr, "Trial3", 10));
                        xPrintEntry.xAddBody(new CQBody(xLeft1 += 70, xTopCntr, "Trial4", 10));
                        xPrintEntry.xAddLine(new CQLine(xLeft, xTopCntr += 20, xRight, xTopCntr, 1));
                        List<LTAggBasketMethodDetail> xLst;
                        xLst = xGetListDetailsByID(xID);
                        // Each detail row takes a 20-unit band below the heading band, which ends
                        // at y 400; eight rows end at y 560.
                        for (int r = 0; r < xLst.Count; r++)
                        {
                            if (xLst[r].xSlNo.ToString() != null)
                            {
                                if (xLst[r].xDescription.ToString() != null)
                                {
                                    if (xLst[r].xUnit.ToString() != null)
                                    {
                                        if (xLst[r].xTrial1.ToString() != null)
                                        {
                                            if (xLst[r].xTrial2.ToString() != null)
                                            {
                                                if (xLst[r].xTrial3.ToString() != null)
                                                {
                                                    if (xLst[r].xTrial4.ToString() != null)
                                                    {
                                                        xPrintEntry.xAddBody(new CQBody(xLeft, xTopCntr, xLst[r].xSlNo.ToString(), 10));
                                                        xPrintEntry.xAddBody(new CQBody(xLeft1 = xLeft + 40, xTopCntr, xLst[r].xDescription.ToString(), 10));
                                                        xPrintEntry.xAddBody(new CQBody(xLeft1 += 280, xTopCntr, xLst[r].xUnit.ToString(), 10));
                                                        xPrintEntry.xAddBody(new CQBody(xLeft1 += 100, xTopCntr, xLst[r].xTrial1.ToString(), 10));
                                                        xPrintEntry.xAddBody(new CQBody(xLeft1 += 70, xTopCntr, xLst[r].xTrial2.ToString(), 10));
                                                        xPrintEntry.xAddBody(new CQBody(xLeft1 += 70, xTopCntr, xLst[r].xTrial3.ToString(), 10));
                                                        xPrintEntry.xAddBody(new CQBody(xLeft1 += 70, xTopCntr, xLst[r].xTrial4.ToString(), 10));
                                                        xPrintEntry.xAddLine(new CQLine(xLeft, xTopCntr += 20, xRight, xTopCntr, 1));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // xFromy becomes 365, and the column dividers run from there down to y
                        // 850, 150 units above the frame bottom, whatever the number of rows
                        // drawn.
                        xPrintEntry.xAddLine(new CQLine(xLeft1 = xLeft + 40, xFromy += 265, xLeft1, xBottom - 150, 1));
                        // Setting xTopCntr to 850 here places the remark and signature block at a
                        // fixed height rather than right below the last row.
                        xPrintEntry.xAddLine(new CQLine(xLeft1 += 280, xFromy, xLeft1, xTopCntr = xBottom - 150, 1));
                        xPrintEntry.xAddLine(new CQLine(xLeft1 += 100, xFromy, xLeft1, xTopCntr = xBottom - 150, 1));
                        xPrintEntry.xAddLine(new CQLine(xLeft1 += 70, xFromy, xLeft1, xBottom - 150, 1));
                        xPrintEntry.xAddLine(new CQLine(xLeft1 += 70, xFromy, xLeft1, xBottom - 150, 1));
                        xPrintEntry.xAddLine(new CQLine(xLeft1 += 70, xFromy, xLeft1, xBottom - 150, 1));
                        xPrintEntry.xAddBody(new CQBody(xLeft, xTopCntr, "Remark", 10));
                        xPrintEntry.xAddLine(new CQLine(xLeft + 50, xTopCntr + 20, xRight - 10, xTopCntr + 20, 1));
                        xPrintEntry.xAddLine(new CQLine(xLeft, xTopCntr + 40, xRight - 10, xTopCntr + 40, 1));
                        // The signature labels sit 80 and 120 units below the remark line, at y
                        // 930 and 970, inside the frame bottom at 1000.
                        xPrintEntry.xAddBody(new CQBody(xLeft, xTopCntr + 80, "Tested by", 10));
                        xPrintEntry.xAddBody(new CQBody(xLeft + 600, xTopCntr + 80, "Witnessed by", 10));
                        xPrintEntry.xAddBody(new CQBody(xLeft, xTopCntr + 120, "EPC's Representative", 10));
                        xPrintEntry.xAddBody(new CQBody(xLeft + 575, xTopCntr + 120, "Authority Engineer", 10));
                        xPrintEntry.xAddLine(new CQLine(xLeft, xTopCntr, xRight, xTopCntr, 1));
                        // One page is sent for each matching sheet row; if no row matches, nothing
                        // is printed.
                        xPrintEntry.xPrint();
                    }
                }
            }
            catch
            {
            }
        }





    }

}
