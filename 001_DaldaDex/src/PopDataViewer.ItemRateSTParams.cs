/*
 * Each method fills the given spreadsheet worksheet with every row of one project table: item
 * rates, structure quantities, structure default links, structure parameters, structure item
 * definitions and equipment parameter definitions. Most methods first reload the shared static
 * caches they need. Each then reads its whole table into a list and, between BeginUpdate and
 * EndUpdate on the spreadsheet document, clears the sheet, writes a header in row 0 and one record
 * per row from row 1. ID columns that have a name column beside them are resolved through a
 * cache's xGetByID, and an ID with no match shows a red "-". The connection must be open by the
 * time each query's ExecuteReader runs.
 */
using System;
using System.Collections.Generic;

using CQBClasses;

using Microsoft.Data.SqlClient;

using System.Windows.Forms;
using DevExpress.Spreadsheet;
using System.Data;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        #region Item Rate
        public static void PopItemRate(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Any failure while downloading, reading or filling ends the method through the catch
            // below, which shows the error. The sheet keeps whatever was written up to that point.
            try
            {
                // These caches are loaded first because the row loop resolves every ItemID,
                // PhaseID and RPID through them by xGetByID.
                Phases.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                Processors.DownLoad(DBConn);
                
                // Every row is read into memory before the sheet is touched. A failing query or
                // conversion therefore reaches the catch before BeginUpdate, with no cell written
                // yet.
                List<ItemRate> xRCol = new List<ItemRate>();

                // Prepare SQL Command
                SqlCommand mQurObj =
                     new SqlCommand("SELECT * FROM dbo.PTM_PrjItemRate", DBConn);
                mQurObj.CommandType = System.Data.CommandType.Text;
                // Disposing the reader at the end of this block frees the connection for later
                // commands on it.
                using (SqlDataReader mSDR = mQurObj.ExecuteReader())
                {
                    while (mSDR.Read())
                    {
                        // One ItemRate is built per result row and filled by column name. The !=
                        // null tests on text columns always pass, because the reader's indexer
                        // returns DBNull.Value, not null, for a SQL NULL. Such a column is stored
                        // as the text of DBNull.Value.
                        ItemRate xR = new ItemRate();
                        // Check and assign variable
                        if (mSDR["ItemID"] != null) { xR.ItemID = mSDR["ItemID"].ToString(); }
                        if (mSDR["CompName"] != null) { xR.CompName = mSDR["CompName"].ToString(); }
                        if (mSDR["PhaseID"] != null) { xR.PhaseID = mSDR["PhaseID"].ToString(); }
                        if (mSDR["RPID"] != null) { xR.RPID = mSDR["RPID"].ToString(); }
                        // Date is kept as its ToString text, so the sheet later receives a string
                        // in the current culture's format rather than a date value.
                        if (mSDR["Date"] != null) { xR.Date = mSDR["Date"].ToString(); }
                        if (mSDR["Rate"] != DBNull.Value) { xR.Rate = Convert.ToDouble(mSDR["Rate"].ToString()); }
                        xRCol.Add(xR);
                    }
                }

                // mRI is the sheet row index. Row 0 holds the header, so record mI lands on row mI
                // + 1; the first record goes to row 1.
                int mRI = 0;
                // Start Update
                SpSh.Document.BeginUpdate();

                // Clear removes both the values and the formatting of the previously used range.
                // Without it, rows from a longer earlier result would remain below the new data,
                // and red fonts from earlier misses would carry over.
                mWS.GetUsedRange().Clear();

                Row mRow = mWS.Rows[0];
                mRow[0].Value = "ItemID";
                mRow[1].Value = "ItemName";
                mRow[2].Value = "CompName";
                mRow[3].Value = "PhaseID";
                mRow[4].Value = "PhaseName";
                mRow[5].Value = "RPID";
                mRow[6].Value = "Processor Name";
                mRow[7].Value = "Date";
                mRow[8].Value = "Rate";
                mRow[9].Value = "KMtr";
                // Freezes the top row so the header stays in view while the data scrolls.
                mWS.FreezeRows(0);

                for (int mI = 0; mI < xRCol.Count; mI++)
                {
                    mRI++;
                    mRow = mWS.Rows[mRI];
                    mRow[0].Value = xRCol[mI].ItemID;

                    Resource mRes = new Resource();
                    // xGetByID reports a match through its bool result and hands back the Resource
                    // through the out parameter. The out argument always overwrites the new
                    // Resource created on the line above.
                    bool isRes = Resources.xGetByID(xRCol[mI].ItemID, out mRes);
                    if (isRes == true)
                    {
                        mRow[1].Value = mRes.xName;
                    }
                    else
                    {
                        // A missing match is marked, not skipped. For example, an ItemID absent
                        // from the Resources cache writes "-" in red in column 1, while the raw ID
                        // stays visible in column 0.
                        mRow[1].Value = "-";
                        mRow[1].Font.Color = System.Drawing.Color.Red;
                    }

                    mRow[2].Value = xRCol[mI].CompName;

                    mRow[3].Value = xRCol[mI].PhaseID;

                    Phase mPh = new Phase();
                    // PhaseID follows the same pattern against the Phases cache and fills the
                    // PhaseName column.
                    bool isRes1 = Phases.xGetByID(xRCol[mI].PhaseID, out mPh);
                    if (isRes1 == true)
                    {
                        mRow[4].Value = mPh.xName;
                    }
                    else
                    {
                        mRow[4].Value = "-";
                        mRow[4].Font.Color = System.Drawing.Color.Red;
                    }

                    mRow[5].Value = xRCol[mI].RPID;

                    Processor mPr = new Processor();
                    // RPID is resolved against the Processors cache for the Processor Name column.
                    bool isRes2 = Processors.xGetByID(xRCol[mI].RPID, out mPr);
                    if (isRes2 == true)
                    {
                        mRow[6].Value = mPr.xName;
                    }
                    else
                    {
                        mRow[6].Value = "-";
                        mRow[6].Font.Color = System.Drawing.Color.Red;
                    }
                    mRow[7].Value = xRCol[mI].Date;
                    // Rate is written as a number, so the cell stays numeric for sorting and
                    // formulas.
                    mRow[8].Value = xRCol[mI].Rate;
                }

                return;
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // EndUpdate pairs with BeginUpdate so the control redraws once after all rows are
                // written. The finally block runs this call on every exit, whether the method
                // succeeds or fails.
                SpSh.Document.EndUpdate();
            }
            
        }
        #endregion
        
        #region ST Quant
        /// <summary>
        /// Lists every structure quantity row with work front and item names resolved beside their
        /// IDs.
        /// </summary>
        public static void PopSTQuants(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // All four caches are refreshed before reading. In the loop, WorkFronts resolves
                // the work front ID and Resources resolves the item ID.
                Phases.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                Structures.DownLoadByAln(DBConn);

                List<StQuant> xRCol = new List<StQuant>();

                // Prepare SQL Command
                SqlCommand mQurObj =
                     new SqlCommand("SELECT * FROM dbo.PTM_PrjStQuant", DBConn);
                mQurObj.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader mSDR = mQurObj.ExecuteReader())
                {
                    while (mSDR.Read())
                    {
                        StQuant xR = new StQuant();
                        // Check and assign variable
                        if (mSDR["xWFID9"] != null) { xR.xWFID9 = mSDR["xWFID9"].ToString(); }
                        // The xStId column goes into xStId9 and xItemId goes into xItemId9Or12,
                        // while the header cells keep the database column names.
                        if (mSDR["xStId"] != null) { xR.xStId9 = mSDR["xStId"].ToString(); }
                        if (mSDR["xItemId"] != null) { xR.xItemId9Or12 = mSDR["xItemId"].ToString(); }
                        if (mSDR["xQuant"] != DBNull.Value) { xR.xQuant = Convert.ToDouble(mSDR["xQuant"].ToString()); }
                        if (mSDR["xV1"] != null) { xR.xV1 = mSDR["xV1"].ToString(); }
                        if (mSDR["xV2"] != null) { xR.xV2 = mSDR["xV2"].ToString(); }
                        xRCol.Add(xR);
                    }
                }

                int mRI = 0;
                // Start Update
                SpSh.Document.BeginUpdate();

                // Clearing values and formatting here keeps red markers from an earlier fill out
                // of the new rows.
                mWS.GetUsedRange().Clear();

                Row mRow = mWS.Rows[0];
                mRow[0].Value = "xPhaseID";
                mRow[1].Value = "xPhase Name";
                mRow[2].Value = "WFID3";
                mRow[3].Value = "WF Name";
                mRow[4].Value = "xStId";
                mRow[5].Value = "xStName";
                mRow[6].Value = "xItemId";
                mRow[7].Value = "xItemName";
                mRow[8].Value = "xQuant";
                mRow[9].Value = "xV1";
                mRow[10].Value = "xV2";
                mWS.FreezeRows(0);

                // Each record is written on row mI + 1, below the header in row 0.
                for (int mI = 0; mI < xRCol.Count; mI++)
                {
                    mRI++;
                    mRow = mWS.Rows[mRI];


                    mRow[2].Value = xRCol[mI].xWFID9;

                    WorkFront mWF = new WorkFront();
                    // The work front ID is looked up in the cache filled by
                    // WorkFronts.DownLoadAllAln. A miss writes a red "-" in the WF Name column.
                    bool isRes = WorkFronts.xGetByID(xRCol[mI].xWFID9, out mWF);
                    if (isRes == true)
                    {
                        mRow[3].Value = mWF.xName;
                    }
                    else
                    {
                        mRow[3].Value = "-";
                        mRow[3].Font.Color = System.Drawing.Color.Red;
                    }
                    
                    mRow[4].Value = xRCol[mI].xStId9;
                    mRow[5].Value = "xStName";
                    
                    mRow[6].Value = xRCol[mI].xItemId9Or12;
                    
                    Resource mRes = new Resource();
                    // The item ID is resolved through Resources, the same cache the item-rate
                    // sheet uses for ItemID.
                    bool isRes1 = Resources.xGetByID(xRCol[mI].xItemId9Or12, out mRes);
                    if (isRes1 == true)
                    {
                        mRow[7].Value = mRes.xName;
                    }
                    else
                    {
                        mRow[7].Value = "-";
                        mRow[7].Font.Color = System.Drawing.Color.Red;
                    }
                    // The quantity is written as a number, so it stays numeric in the sheet.
                    mRow[8].Value = xRCol[mI].xQuant;
                    
                    mRow[9].Value = xRCol[mI].xV1;
                    
                    mRow[10].Value = xRCol[mI].xV2;
                    
                    
                }

                return;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // This call closes the update opened above, on success and on failure alike.
                SpSh.Document.EndUpdate();
            }

        }
        #endregion

        #region ST Default Link
        public static void PopSTDefaultLink(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                
                // Only resources and work fronts are reloaded here. Both item columns of a link
                // are resolved through Resources.
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);

                List<STDefaultLink> xRCol = new List<STDefaultLink>();

                // Prepare SQL Command
                SqlCommand mQurObj =
                     new SqlCommand("SELECT * FROM dbo.PTM_PrjSTDefaultLink", DBConn);
                mQurObj.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader mSDR = mQurObj.ExecuteReader())
                {
                    while (mSDR.Read())
                    {
                        STDefaultLink xR = new STDefaultLink();
                        // Check and assign variable
                        if (mSDR["xItemID9"] != null) { xR.xItemID9 = mSDR["xItemID9"].ToString(); }
                        if (mSDR["xItemID9P"] != null) { xR.xItemID9P = mSDR["xItemID9P"].ToString(); }
                        if (mSDR["xStyle"] != null) { xR.xStyle = mSDR["xStyle"].ToString(); }
                        // xLag and xSeqNo are parsed with Convert.ToInt32 from their text. A NULL
                        // is skipped, but text with a fractional part or a value outside the Int32
                        // range throws into the catch.
                        if (mSDR["xLag"] != DBNull.Value) { xR.xLag = Convert.ToInt32(mSDR["xLag"].ToString()); }
                        if (mSDR["xSeqNo"] != DBNull.Value) { xR.xSeqNo = Convert.ToInt32(mSDR["xSeqNo"].ToString()); }
                        xRCol.Add(xR);
                    }
                }

                int mRI = 0;
                // Start Update
                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();

                Row mRow = mWS.Rows[0];
                mRow[0].Value = "xItemID9";
                mRow[1].Value = "xItem Name";
                mRow[2].Value = "xItemID9P";
                mRow[3].Value = "xItemP Name";
                mRow[4].Value = "xStyle";
                mRow[5].Value = "xLag";
                mRow[6].Value = "xSeqNo";

                // Freezes the top row so the seven header cells stay visible.
                mWS.FreezeRows(0);

                for (int mI = 0; mI < xRCol.Count; mI++)
                {
                    mRI++;
                    mRow = mWS.Rows[mRI];


                    mRow[0].Value = xRCol[mI].xItemID9;
                    Resource mRes = new Resource();
                    // Each link carries two item IDs, and each is looked up on its own. For
                    // example, a known xItemID9 with an unknown xItemID9P shows a name in column 1
                    // and a red "-" in column 3.
                    bool isRes = Resources.xGetByID(xRCol[mI].xItemID9, out mRes);
                    if (isRes == true)
                    {
                        mRow[1].Value = mRes.xName;
                    }
                    else
                    {
                        mRow[1].Value = "-";
                        mRow[1].Font.Color = System.Drawing.Color.Red;
                    }

                    mRow[2].Value = xRCol[mI].xItemID9P;
                    Resource mRes1 = new Resource();
                    // The second ID gets its own Resource variable, so the result of the first
                    // lookup is not reused for the parent item.
                    bool isRes1 = Resources.xGetByID(xRCol[mI].xItemID9P, out mRes1);
                    if (isRes1 == true)
                    {
                        mRow[3].Value = mRes1.xName;
                    }
                    else
                    {
                        mRow[3].Value = "-";
                        mRow[3].Font.Color = System.Drawing.Color.Red;
                    }

                    mRow[4].Value = xRCol[mI].xStyle;
                    // xLag and xSeqNo are written as integers, so the cells are numeric.
                    mRow[5].Value = xRCol[mI].xLag;

                    mRow[6].Value = xRCol[mI].xSeqNo;


                }

                return;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }

        }
        #endregion
    
        #region ST Parameter
        public static void PopSTParam(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // No caches are reloaded here because every column is written exactly as read,
                // with no name lookups.
                List<STParam> xRCol = new List<STParam>();

                // Prepare SQL Command
                SqlCommand mQurObj =
                     new SqlCommand("SELECT * FROM dbo.PTM_PrjSTParam", DBConn);
                mQurObj.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader mSDR = mQurObj.ExecuteReader())
                {
                    while (mSDR.Read())
                    {
                        STParam xR = new STParam();
                        // Check and assign variable
                        if (mSDR["xId"] != null) { xR.xId = mSDR["xId"].ToString(); }
                        if (mSDR["xSeqNo"] != DBNull.Value) { xR.xSeqNo = Convert.ToInt32(mSDR["xSeqNo"].ToString()); }
                        if (mSDR["xName"] != null) { xR.xName = mSDR["xName"].ToString(); }
                        if (mSDR["xValue"] != DBNull.Value) { xR.xValue = Convert.ToDouble(mSDR["xValue"].ToString()); }
                        // A bit column reads back as a bool whose text Convert.ToBoolean parses
                        // again. Other text that is not a boolean word throws into the catch.
                        if (mSDR["isVar"] != DBNull.Value) { xR.isVar = Convert.ToBoolean(mSDR["isVar"].ToString()); }


                        xRCol.Add(xR);
                    }
                }

                int mRI = 0;
                // Start Update
                SpSh.Document.BeginUpdate();

                // Clearing the used range first stops leftover rows from a larger earlier fill
                // from showing under the parameters.
                mWS.GetUsedRange().Clear();

                Row mRow = mWS.Rows[0];
                mRow[0].Value = "xId";
                mRow[1].Value = "xSeqNo";
                mRow[2].Value = "xName";
                mRow[3].Value = "xValue";
                mRow[4].Value = "isVar";

                mWS.FreezeRows(0);

                for (int mI = 0; mI < xRCol.Count; mI++)
                {
                    mRI++;
                    // Record mI goes to row mI + 1, keeping row 0 for the header.
                    mRow = mWS.Rows[mRI];


                    mRow[0].Value = xRCol[mI].xId;
                    
                    mRow[1].Value = xRCol[mI].xSeqNo;

                    mRow[2].Value = xRCol[mI].xName;
                    
                    mRow[3].Value = xRCol[mI].xValue;
                    
                    mRow[4].Value = xRCol[mI].isVar;


                }

                return;

            }
            catch (Exception ex)
            {
                // Unlike the methods that show ex.Message, a failure here returns without any
                // message. The finally block still ends the update.
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }

        }
        #endregion

        #region ST Item Definations
        public static void PopSTItemDef(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {

                // WorkFronts.DownLoadAllAln fills the cache that resolves each xWFID9 into the
                // xWFId3Name column.
                STParams.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);

                List<STItemDef> xRCol = new List<STItemDef>();

                // Prepare SQL Command
                SqlCommand mQurObj =
                     new SqlCommand("SELECT * FROM dbo.PTM_PrjSTItemDef", DBConn);
                mQurObj.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader mSDR = mQurObj.ExecuteReader())
                {
                    while (mSDR.Read())
                    {
                        STItemDef xR = new STItemDef();
                        // Check and assign variable
                        if (mSDR["xId"] != null) { xR.xId = mSDR["xId"].ToString(); }
                        // xId, xWFID9, xParId and Style are stored as text. xSeqNo alone is
                        // converted, and it keeps its starting value on NULL.
                        if (mSDR["xWFID9"] != null) { xR.xWFID9 = mSDR["xWFID9"].ToString(); }
                        if (mSDR["xSeqNo"] != DBNull.Value) { xR.xSeqNo = Convert.ToInt32(mSDR["xSeqNo"].ToString()); }
                        if (mSDR["xParId"] != null) { xR.xParId = mSDR["xParId"].ToString(); }
                        if (mSDR["Style"] != null) { xR.Style = mSDR["Style"].ToString(); }
                        xRCol.Add(xR);
                    }
                }

                int mRI = 0;
                // Start Update
                SpSh.Document.BeginUpdate();

                // Values and formatting are cleared together, so a red "-" left in column 2 from
                // an earlier fill does not mark a row that now resolves.
                mWS.GetUsedRange().Clear();

                Row mRow = mWS.Rows[0];
                mRow[0].Value = "xId";
                mRow[1].Value = "xWFId3";
                mRow[2].Value = "xWFId3Name";
                mRow[3].Value = "xSeqNo";
                mRow[4].Value = "xParId";
                mRow[5].Value = "Style";
                

                mWS.FreezeRows(0);

                for (int mI = 0; mI < xRCol.Count; mI++)
                {
                    mRI++;
                    mRow = mWS.Rows[mRI];


                    mRow[0].Value = xRCol[mI].xId;
                    
                    mRow[1].Value = xRCol[mI].xWFID9;
                    WorkFront mWF = new WorkFront();
                    // A work front ID missing from the cache writes a red "-" in column 2, while
                    // the raw ID remains in column 1.
                    bool isRes = WorkFronts.xGetByID(xRCol[mI].xWFID9, out mWF);
                    if (isRes == true)
                    {
                        mRow[2].Value = mWF.xName;
                    }
                    else
                    {
                        mRow[2].Value = "-";
                        mRow[2].Font.Color = System.Drawing.Color.Red;
                    }

                    // xSeqNo is written as an integer, and xParId is written as read, without
                    // lookup.
                    mRow[3].Value = xRCol[mI].xSeqNo;

                    mRow[4].Value = xRCol[mI].xParId;

                    mRow[5].Value = xRCol[mI].Style;


                }

                return;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // The finally block ends the document update whether the rows were all written or
                // the catch was taken.
                SpSh.Document.EndUpdate();
            }

        }
        #endregion

        #region ST  Equipment Parameter Define
        public static void PopSTParamEqDef(SqlConnection DBConn, System.Windows.Forms.TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {

                STParams.DownLoad(DBConn);

                // Rows are held as STItemDef records. This table supplies no work front column, so
                // xWFID9 is neither read nor written.
                List<STItemDef> xRCol = new List<STItemDef>();

                // Prepare SQL Command
                SqlCommand mQurObj =
                     new SqlCommand("SELECT * FROM dbo.PTM_PrjSTParamEqDef", DBConn);
                mQurObj.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader mSDR = mQurObj.ExecuteReader())
                {
                    while (mSDR.Read())
                    {
                        STItemDef xR = new STItemDef();
                        // Check and assign variable
                        if (mSDR["xId"] != null) { xR.xId = mSDR["xId"].ToString(); }
                        // xSeqNo is parsed through its text with Convert.ToInt32. A NULL is
                        // skipped, and any other unparsable text throws into the catch.
                        if (mSDR["xSeqNo"] != DBNull.Value) { xR.xSeqNo = Convert.ToInt32(mSDR["xSeqNo"].ToString()); }
                        if (mSDR["xParId"] != null) { xR.xParId = mSDR["xParId"].ToString(); }
                        if (mSDR["Style"] != null) { xR.Style = mSDR["Style"].ToString(); }
                        xRCol.Add(xR);
                    }
                }

                int mRI = 0;
                // Start Update
                SpSh.Document.BeginUpdate();

                // Clearing first means only this table's four columns remain after the fill.
                mWS.GetUsedRange().Clear();

                Row mRow = mWS.Rows[0];
                mRow[0].Value = "xId";
                mRow[1].Value = "xSeqNo";
                mRow[2].Value = "xParId";
                mRow[3].Value = "Style";


                mWS.FreezeRows(0);

                for (int mI = 0; mI < xRCol.Count; mI++)
                {
                    mRI++;
                    // The write index runs one ahead of the list index because row 0 holds the
                    // header.
                    mRow = mWS.Rows[mRI];


                    mRow[0].Value = xRCol[mI].xId;

                    mRow[1].Value = xRCol[mI].xSeqNo;

                    mRow[2].Value = xRCol[mI].xParId;

                    mRow[3].Value = xRCol[mI].Style;


                }

                return;

            }
            catch (Exception ex)
            {
                // As in PopSTParam, an exception ends the method silently. The finally block still
                // calls EndUpdate.
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }

        }
        #endregion
    }
}
