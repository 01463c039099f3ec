/*
 * Fills a spreadsheet worksheet with the rows of one of four database tables: two hold concrete
 * strength results, with a detail table, and two hold concrete delivery records, with a detail
 * table. Each public method runs the same steps. It reads the whole table into a list of typed row
 * objects, clears the worksheet, writes a header row of column names, and then writes one sheet
 * row per record beneath it. The methods share no state. Each needs an already open connection and
 * a worksheet from the given spreadsheet control, and each can be called again to refresh its
 * sheet.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CQBClasses;
using Microsoft.Data.SqlClient;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using System.Data;

namespace DaldaDex
{
    //===Lab×Concrete Strength
    public partial class PopDataViewer
    {


        //=====Concrete CC Tests

        public static void PopLabComStrengthCC(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Any exception from the query, the reads or the sheet writes is swallowed here. A
            // failed load leaves no message, and the sheet is left with whatever had been written
            // so far.
            try
            {

                //===Load PTM_LabComStrengthCC 
                List<LTComConcretestrength> pTM_LabComStrengthCCs = new List<LTComConcretestrength>();
                // The query selects every column, and rows are then picked out by column name. A
                // column that is renamed or missing in the table makes the reader's indexer throw,
                // which ends the load in the catch below.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabComStrengthCC", DBConn) { CommandType = CommandType.Text };
                // The whole result set is read into the list before the sheet is touched. The
                // using block closes the reader first, so the connection is free for the next
                // command as soon as the method returns.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LTComConcretestrength row = new LTComConcretestrength();
                        // Every column of this table is stored as text through ToString. A date or
                        // numeric column therefore appears on the sheet as its string form, not as
                        // a typed cell value.
                        if (reader["xID"] != null) { row.xID = reader["xID"].ToString(); }
                        if (reader["xRFINo"] != null) { row.xRFINo = reader["xRFINo"].ToString(); }
                        if (reader["xLocation"] != null) { row.xLocation = reader["xLocation"].ToString(); }
                        if (reader["xCastingDate"] != null) { row.xCastingDate = reader["xCastingDate"].ToString(); }
                        if (reader["xTestingDate"] != null) { row.xTestingDate = reader["xTestingDate"].ToString(); }
                        if (reader["xSlump"] != null) { row.xSlump = reader["xSlump"].ToString(); }
                        if (reader["xGradeOfMix"] != null) { row.xGradeOfMix = reader["xGradeOfMix"].ToString(); }
                        if (reader["xCementContent"] != null) { row.xCementContent = reader["xCementContent"].ToString(); }
                        if (reader["xWCRatio"] != null) { row.xWCRatio = reader["xWCRatio"].ToString(); }
                        if (reader["xCubeAge"] != null) { row.xCubeAge = reader["xCubeAge"].ToString(); }
                        pTM_LabComStrengthCCs.Add(row);
                    }

                }

                //===Headers
                int xRow;
                // xRow tracks the last sheet row written. Row 0 is the header, so this starts at 0
                // and each record increments it before writing.
                xRow = 0;

                // BeginUpdate batches all the following changes into one refresh of the control.
                // The matching EndUpdate sits in the finally block so that the control is released
                // even when a write throws.
                SpSh.Document.BeginUpdate();
                // Clearing the used range removes the previous load's content. For example, if an
                // earlier load wrote 10 records and this one has 4, rows 5 to 10 would otherwise
                // stay visible below the new data.
                mWS.GetUsedRange().Clear();

                // The header texts are the table's column names, and their positions must match
                // the column indexes used in the record loop below. Reordering one without the
                // other misaligns the labels.
                Row hRow = mWS.Rows[0];
                hRow[0].Value = "xID";
                hRow[1].Value = "xRFINo";
                hRow[2].Value = "xLocation";
                hRow[3].Value = "xCastingDate";
                hRow[4].Value = "xTestingDate";
                hRow[5].Value = "xSlump";
                hRow[6].Value = "xGradeOfMix";
                hRow[7].Value = "xCementContent";
                hRow[8].Value = "xWCRatio";
                hRow[9].Value = "xCubeAge";


                // This keeps the header row in view while the data scrolls.
                mWS.FreezeRows(0);

                //===Load Records
                for (int i = 0; i < pTM_LabComStrengthCCs.Count; i++)
                {
                    // The increment comes first, so the first record lands in sheet row 1 directly
                    // below the header. With 3 records, rows 1, 2 and 3 are filled. With an empty
                    // table the loop never runs and only the header is shown.
                    xRow++;
                    Row tRow = mWS.Rows[xRow];
                    tRow[0].Value = pTM_LabComStrengthCCs[i].xID;
                    tRow[1].Value = pTM_LabComStrengthCCs[i].xRFINo;
                    tRow[2].Value = pTM_LabComStrengthCCs[i].xLocation;
                    tRow[3].Value = pTM_LabComStrengthCCs[i].xCastingDate;
                    tRow[4].Value = pTM_LabComStrengthCCs[i].xTestingDate;
                    tRow[5].Value = pTM_LabComStrengthCCs[i].xSlump;
                    tRow[6].Value = pTM_LabComStrengthCCs[i].xGradeOfMix;
                    tRow[7].Value = pTM_LabComStrengthCCs[i].xCementContent;
                    tRow[8].Value = pTM_LabComStrengthCCs[i].xWCRatio;
                    tRow[9].Value = pTM_LabComStrengthCCs[i].xCubeAge;
                }
            }
            catch { }
            finally
            {
                // Runs on success and on failure, pairing with the BeginUpdate above.
                SpSh.Document.EndUpdate();
            }

        }

        /// <summary>
        /// Same load, clear, header and fill sequence as the method above, but for the detail
        /// table. All columns except xComStrengthCCID are numeric.
        /// </summary>
        public static void PopLabComStrengthCCDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {


                //===Load PTM_LabComStrengthCCDetail 
                List<LTComConcretestrengthDetail> PTM_LabComStrengthCCDetails = new List<LTComConcretestrengthDetail>();
                // The caller must pass an open connection. ExecuteReader throws on a closed one,
                // and that exception is swallowed by the catch below.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabComStrengthCCDetail", DBConn) { CommandType = CommandType.Text };
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LTComConcretestrengthDetail row = new LTComConcretestrengthDetail();
                        if (reader["xComStrengthCCID"] != null) { row.xComStrengthCCID = reader["xComStrengthCCID"].ToString(); }
                        if (reader["xSlNo"] != DBNull.Value) { row.xSlNo = Convert.ToDouble(reader["xSlNo"].ToString()); }
                        if (reader["xCubeWt"] != DBNull.Value) { row.xCubeWt = Convert.ToDouble(reader["xCubeWt"].ToString()); }
                        if (reader["xCubeDimention"] != DBNull.Value) { row.xCubeDimention = Convert.ToDouble(reader["xCubeDimention"].ToString()); }
                        if (reader["xCubeDensity"] != DBNull.Value) { row.xCubeDensity = Convert.ToDouble(reader["xCubeDensity"].ToString()); }
                        if (reader["xLoad"] != DBNull.Value) { row.xLoad = Convert.ToDouble(reader["xLoad"].ToString()); }
                        if (reader["xStrength"] != DBNull.Value) { row.xStrength = Convert.ToDouble(reader["xStrength"].ToString()); }
                        if (reader["xAvgStrength"] != DBNull.Value) { row.xAvgStrength = Convert.ToDouble(reader["xAvgStrength"].ToString()); }
                        PTM_LabComStrengthCCDetails.Add(row);
                    }

                }

                //===Headers
                int xRow;
                xRow = 0;

                SpSh.Document.BeginUpdate();
                // Clearing happens only after all rows have been read. A parse failure during
                // reading therefore stops before this line, and the worksheet keeps its earlier
                // contents.
                mWS.GetUsedRange().Clear();

                Row hRow = mWS.Rows[0];
                hRow[0].Value = "xComStrengthCCID";
                hRow[1].Value = "xSlNo";
                hRow[2].Value = "xCubeWt";
                hRow[3].Value = "xCubeDimention";
                hRow[4].Value = "xCubeDensity";
                hRow[5].Value = "xLoad";
                hRow[6].Value = "xStrength";
                hRow[7].Value = "xAvgStrength";

                // Keeps the header row fixed, as in the other loaders.
                mWS.FreezeRows(0);

                //===Load Records
                for (int i = 0; i < PTM_LabComStrengthCCDetails.Count; i++)
                {
                    // Records fill sheet rows 1 to Count. The numeric fields are written as
                    // numbers, so the sheet can sort and calculate on them.
                    xRow++;
                    Row tRow = mWS.Rows[xRow];

                    tRow[0].Value = PTM_LabComStrengthCCDetails[i].xComStrengthCCID;
                    tRow[1].Value = PTM_LabComStrengthCCDetails[i].xSlNo;
                    tRow[2].Value = PTM_LabComStrengthCCDetails[i].xCubeWt;
                    tRow[3].Value = PTM_LabComStrengthCCDetails[i].xCubeDimention;
                    tRow[4].Value = PTM_LabComStrengthCCDetails[i].xCubeDensity;
                    tRow[5].Value = PTM_LabComStrengthCCDetails[i].xLoad;
                    tRow[6].Value = PTM_LabComStrengthCCDetails[i].xStrength;
                    tRow[7].Value = PTM_LabComStrengthCCDetails[i].xAvgStrength;
                }
            }
            catch { }
            finally
            {
                // Ends the batch update begun before the clear.
                SpSh.Document.EndUpdate();
            }
        }










        //=====Concrete Delivery Record

        public static void PopLabConcreteDelivery(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            { 
            //===Load PTM_LabConcreteDelivery 
            List<LTConcreteDelivery> PTM_LabConcreteDeliveryS = new List<LTConcreteDelivery>();
            // The delivery header table is loaded like the first strength table: every column is
            // selected and then read by name into a list before the sheet is changed.
            SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabConcreteDelivery", DBConn) { CommandType = CommandType.Text };
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    LTConcreteDelivery row = new LTConcreteDelivery();
                    // All nine columns of this table are kept as text, including xDeliveryDate and
                    // xRequiredQuantity.
                    if (reader["xID"] != null) { row.xID = reader["xID"].ToString(); }
                    if (reader["xLocation"] != null) { row.xLocation = reader["xLocation"].ToString(); }
                    if (reader["xTypeofStructure"] != null) { row.xTypeofStructure = reader["xTypeofStructure"].ToString(); }
                    if (reader["xPartofStructure"] != null) { row.xPartofStructure = reader["xPartofStructure"].ToString(); }
                    if (reader["xGradeofConcrete"] != null) { row.xGradeofConcrete = reader["xGradeofConcrete"].ToString(); }
                    if (reader["xRFINo"] != null) { row.xRFINo = reader["xRFINo"].ToString(); }
                    if (reader["xDeliveryDate"] != null) { row.xDeliveryDate = reader["xDeliveryDate"].ToString(); }
                    if (reader["xRequiredQuantity"] != null) { row.xRequiredQuantity = reader["xRequiredQuantity"].ToString(); }
                    if (reader["xMethodofPour"] != null) { row.xMethodofPour = reader["xMethodofPour"].ToString(); }
                    PTM_LabConcreteDeliveryS.Add(row);
                }

            }


            //===Headers
            int xRow;
            xRow = 0;

            SpSh.Document.BeginUpdate();
            // Clearing the used range first stops rows from a longer previous load from staying
            // below the new records.
            mWS.GetUsedRange().Clear();

            Row hRow = mWS.Rows[0];
            hRow[0].Value = "xID";
            hRow[1].Value = "xLocation";
            hRow[2].Value = "xTypeofStructure";
            hRow[3].Value = "xPartofStructure";
            hRow[4].Value = "xGradeofConcrete";
            hRow[5].Value = "xRFINo";
            hRow[6].Value = "xDeliveryDate";
            hRow[7].Value = "xRequiredQuantity";
            hRow[8].Value = "xMethodofPour";

            // Keeps the header row fixed while scrolling.
            mWS.FreezeRows(0);

            //===Load Records
            for (int i = 0; i < PTM_LabConcreteDeliveryS.Count; i++)
            {
                // The index advances before each write, keeping row 0 for the header. The i-th
                // record (from 0) goes to sheet row i + 1.
                xRow++;
                Row tRow = mWS.Rows[xRow];

                tRow[0].Value = PTM_LabConcreteDeliveryS[i].xID;
                tRow[1].Value = PTM_LabConcreteDeliveryS[i].xLocation;
                tRow[2].Value = PTM_LabConcreteDeliveryS[i].xTypeofStructure;
                tRow[3].Value = PTM_LabConcreteDeliveryS[i].xPartofStructure;
                tRow[4].Value = PTM_LabConcreteDeliveryS[i].xGradeofConcrete;
                tRow[5].Value = PTM_LabConcreteDeliveryS[i].xRFINo;
                tRow[6].Value = PTM_LabConcreteDeliveryS[i].xDeliveryDate;
                tRow[7].Value = PTM_LabConcreteDeliveryS[i].xRequiredQuantity;
                tRow[8].Value = PTM_LabConcreteDeliveryS[i].xMethodofPour;
            }
            }
            catch { }
            finally
            {
                // Ends the batch update even if a write above throws.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Loads the delivery detail table. It is the widest sheet here, at 13 columns.
        /// </summary>
        public static void PopLabConcreteDeliveryDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
            //===Load PTM_LabConcreteDeliveryDetail 
            List<LTConcreteDeliveryDetail> PTM_LabConcreteDeliveryDetails = new List<LTConcreteDeliveryDetail>();
            SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_LabConcreteDeliveryDetail", DBConn) { CommandType = CommandType.Text };
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    LTConcreteDeliveryDetail row = new LTConcreteDeliveryDetail();
                    if (reader["xConcreteID"] != null) { row.xConcreteID = reader["xConcreteID"].ToString(); }
                    if (reader["xSrNo"] != DBNull.Value) { row.xSrNo = Convert.ToDouble(reader["xSrNo"].ToString()); }
                    if (reader["xTMNo"] != DBNull.Value) { row.xTMNo = Convert.ToDouble(reader["xTMNo"].ToString()); }
                    if (reader["xdispachTime"] != DBNull.Value) { row.xdispachTime = Convert.ToDouble(reader["xdispachTime"].ToString()); }
                    if (reader["xReceivingTime"] != DBNull.Value) { row.xReceivingTime = Convert.ToDouble(reader["xReceivingTime"].ToString()); }
                    if (reader["xSlumpValueBatchingPlant"] != DBNull.Value) { row.xSlumpValueBatchingPlant = Convert.ToDouble(reader["xSlumpValueBatchingPlant"].ToString()); }
                    if (reader["xSlumpValueSite"] != DBNull.Value) { row.xSlumpValueSite = Convert.ToDouble(reader["xSlumpValueSite"].ToString()); }
                    if (reader["xPouringTimeStart"] != DBNull.Value) { row.xPouringTimeStart = Convert.ToDouble(reader["xPouringTimeStart"].ToString()); }
                    if (reader["xPouringTimeFinish"] != DBNull.Value) { row.xPouringTimeFinish = Convert.ToDouble(reader["xPouringTimeFinish"].ToString()); }
                    if (reader["xQuantity"] != DBNull.Value) { row.xQuantity = Convert.ToDouble(reader["xQuantity"].ToString()); }
                    if (reader["xCumulativeQuantity"] != DBNull.Value) { row.xCumulativeQuantity = Convert.ToDouble(reader["xCumulativeQuantity"].ToString()); }
                    if (reader["xNoofCubeCasted"] != DBNull.Value) { row.xNoofCubeCasted = Convert.ToDouble(reader["xNoofCubeCasted"].ToString()); }
                    // xRemarks is the only text column besides xConcreteID, so it is read with
                    // ToString rather than parsed.
                    if (reader["xRemarks"] != null) { row.xRemarks = reader["xRemarks"].ToString(); }
                    PTM_LabConcreteDeliveryDetails.Add(row);
                }

            }


            //===Headers
            int xRow;
            xRow = 0;

            SpSh.Document.BeginUpdate();
            // Clears the previous contents only after the full table has been read without error.
            mWS.GetUsedRange().Clear();

            Row hRow = mWS.Rows[0];
            hRow[0].Value = "xConcreteID";
            hRow[1].Value = "xSrNo";
            hRow[2].Value = "xTMNo";
            hRow[3].Value = "xdispachTime";
            hRow[4].Value = "xReceivingTime";
            hRow[5].Value = "xSlumpValueBatchingPlant";
            hRow[6].Value = "xSlumpValueSite";
            hRow[7].Value = "xPouringTimeStart";
            hRow[8].Value = "xPouringTimeFinish";
            hRow[9].Value = "xQuantity";
            hRow[10].Value = "xCumulativeQuantity";
            hRow[11].Value = "xNoofCubeCasted";
            // Header indexes 0 to 12 must match the order of the thirteen assignments in the loop
            // below.
            hRow[12].Value = "xRemarks";


            mWS.FreezeRows(0);

            //===Load Records
            for (int i = 0; i < PTM_LabConcreteDeliveryDetails.Count; i++)
            {
                // Each record takes the next sheet row after the header. With 50 records, rows 1
                // to 50 are written and row 51 onward stays empty.
                xRow++;
                Row tRow = mWS.Rows[xRow];

                tRow[0].Value = PTM_LabConcreteDeliveryDetails[i].xConcreteID;
                tRow[1].Value = PTM_LabConcreteDeliveryDetails[i].xSrNo;
                tRow[2].Value = PTM_LabConcreteDeliveryDetails[i].xTMNo;
                tRow[3].Value = PTM_LabConcreteDeliveryDetails[i].xdispachTime;
                tRow[4].Value = PTM_LabConcreteDeliveryDetails[i].xReceivingTime;
                tRow[5].Value = PTM_LabConcreteDeliveryDetails[i].xSlumpValueBatchingPlant;
                tRow[6].Value = PTM_LabConcreteDeliveryDetails[i].xSlumpValueSite;
                tRow[7].Value = PTM_LabConcreteDeliveryDetails[i].xPouringTimeStart;
                tRow[8].Value = PTM_LabConcreteDeliveryDetails[i].xPouringTimeFinish;
                tRow[9].Value = PTM_LabConcreteDeliveryDetails[i].xQuantity;
                tRow[10].Value = PTM_LabConcreteDeliveryDetails[i].xCumulativeQuantity;
                tRow[11].Value = PTM_LabConcreteDeliveryDetails[i].xNoofCubeCasted;
                tRow[12].Value = PTM_LabConcreteDeliveryDetails[i].xRemarks;
            }
            }
            catch { }
            finally
            {
                // Paired with BeginUpdate so the control resumes drawing whether or not the load
                // succeeded.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
