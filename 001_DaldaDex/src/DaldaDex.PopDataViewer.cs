/*
 * Fills a DevExpress worksheet with rows read from one of three project tables, adding readable
 * names next to the raw IDs. Each method follows the same path. It refreshes the shared static
 * caches (Resources, Phases, WorkFronts) from the database and reads the whole table into a list
 * of row objects. Inside a BeginUpdate/EndUpdate bracket, it clears the sheet, writes a header in
 * row 0 and writes one sheet row per record. Names come from xGetByID lookups against the
 * refreshed caches, so the DownLoad calls must come before the loop. Any exception is swallowed,
 * leaving the sheet with whatever was written before the failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Data.SqlClient;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.Spreadsheet;

using CQBClasses;

namespace DaldaDex 
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Shows every row of dbo.PTM_PrjResQtyMo, resolving the item and the three resource IDs
        /// (M, P, C) to names through the Resources cache.
        /// </summary>
        public static void PopResQtyMo(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {

            try
            {

                Resources.DownLoad(DBConn);

                Resources.DownLoad(DBConn);
                // All records are buffered first so the reader is closed before the sheet is
                // touched.
                List<ResQtyMo> dbRQMs = new List<ResQtyMo>();
                ResQtyMo aRQM;

                SqlCommand DBComm = new SqlCommand("SELECT * FROM dbo.PTM_PrjResQtyMo", DBConn);
                DBComm.CommandType = CommandType.Text;
                // The using block disposes the reader even if a conversion below throws.
                using (SqlDataReader reader = DBComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        aRQM = new ResQtyMo();
                        // A SQL NULL comes back from the indexer as DBNull.Value rather than null,
                        // so this test passes for NULL columns too, and DBNull.ToString() stores
                        // an empty string.
                        if (reader["PlanMonth"] != null) { aRQM.PlanMonth = reader["PlanMonth"].ToString(); }
                        if (reader["MonthExec"] != null) { aRQM.MonthExec = reader["MonthExec"].ToString(); }
                        if (reader["ItemID"] != null) { aRQM.ItemID = reader["ItemID"].ToString(); }
                        if (reader["MResID"] != null) { aRQM.MResID = reader["MResID"].ToString(); }
                        if (reader["MComp"] != null) { aRQM.MComp = reader["MComp"].ToString(); }
                        if (reader["PResID"] != null) { aRQM.PResID = reader["PResID"].ToString(); }
                        if (reader["PComp"] != null) { aRQM.PComp = reader["PComp"].ToString(); }
                        if (reader["CResID"] != null) { aRQM.CResID = reader["CResID"].ToString(); }
                        if (reader["CComp"] != null) { aRQM.CComp = reader["CComp"].ToString(); }
                        if (reader["CCoeff"] != DBNull.Value) { aRQM.CCoeff = Convert.ToDouble(reader["CCoeff"].ToString()); }
                        if (reader["Unit"] != null) { aRQM.Unit = reader["Unit"].ToString(); }
                        if (reader["CQty"] != DBNull.Value) { aRQM.CQty = Convert.ToDouble(reader["CQty"].ToString()); }
                        if (reader["Rate"] != DBNull.Value) { aRQM.Rate = Convert.ToDouble(reader["Rate"].ToString()); }
                        if (reader["Amount"] != DBNull.Value) { aRQM.Amount = Convert.ToDouble(reader["Amount"].ToString()); }
                        if (reader["RowNo"] != DBNull.Value) { aRQM.RowNo = Convert.ToInt32(reader["RowNo"].ToString()); }

                        dbRQMs.Add(aRQM);
                    }
                }

                // Tracks the sheet row index; it equals i + 1 because row 0 holds the header, e.g.
                // record 0 goes to row 1.
                Int32 tRows = 0;

                Row mRow;

                // Suspends redrawing while many cells change; the finally block resumes it.
                SpSh.Document.BeginUpdate();

                // Clears the previously used area so rows left from an earlier, longer load do not
                // linger below the new data.
                mWS.GetUsedRange().Clear();

                // Header order fixes the column layout: each name column sits right after its ID
                // column (3 after 2, 5 after 4, 8 after 7, 11 after 10).
                mRow = mWS.Rows[0];
                mRow[0].Value = "PlanMonth";
                mRow[1].Value = "MonthExec";
                mRow[2].Value = "ItemID";
                mRow[3].Value = "Item Name";
                mRow[4].Value = "MResID";
                mRow[5].Value = "MRes Name";
                mRow[6].Value = "MComp";
                mRow[7].Value = "PResID";
                mRow[8].Value = "PRes Name";
                mRow[9].Value = "PComp";
                mRow[10].Value = "CResID";
                mRow[11].Value = "CRes Name";
                mRow[12].Value = "CComp";
                mRow[13].Value = "CCoeff";
                mRow[14].Value = "Unit";
                mRow[15].Value = "CQty";
                mRow[16].Value = "Rate";
                mRow[17].Value = "Amount";
                mRow[18].Value = "RowNo";

                // Freezes the top row so the header stays in view while scrolling.
                mWS.FreezeRows(0);

                Resource aBItem;
                Resource aMBItem;
                Resource aPBItem;
                Resource aCBItem;
                bool existed;

                // Each pass writes one record and performs four cache lookups.
                for (int i = 0; i < dbRQMs.Count; i++)
                {
                    tRows = tRows + 1;

                    mRow = mWS.Rows[tRows];
                    mRow[0].Value = dbRQMs[i].PlanMonth;
                    mRow[1].Value = dbRQMs[i].MonthExec;
                    mRow[2].Value = dbRQMs[i].ItemID;
                    aBItem = new Resource();
                    // xGetByID reports through its return value whether the ID was found; only on
                    // true is the out value used for the name.
                    existed = Resources.xGetByID(dbRQMs[i].ItemID, out aBItem);
                    if (existed == true)
                    {
                        mRow[3].Value = aBItem.xName;
                    }
                    else
                    {
                        // An ID with no cache match gets a red "-" in that single cell, so
                        // unresolved references stand out.
                        mRow[3].Value = "-";
                        mRow[3].Font.Color = Color.Red;
                    }

                    mRow[4].Value = dbRQMs[i].MResID;
                    aMBItem = new Resource();
                    existed = Resources.xGetByID(dbRQMs[i].MResID, out aMBItem);
                    if (existed == true)
                    {
                        mRow[5].Value = aMBItem.xName;
                    }
                    else
                    {
                        mRow[5].Value = "-";
                        mRow[5].Font.Color = Color.Red;
                    }

                    mRow[6].Value = dbRQMs[i].MComp;
                    mRow[7].Value = dbRQMs[i].PResID;
                    aPBItem = new Resource();
                    existed = Resources.xGetByID(dbRQMs[i].PResID, out aPBItem);
                    if (existed == true)
                    {
                        mRow[8].Value = aPBItem.xName;
                    }
                    else
                    {
                        mRow[8].Value = "-";
                        mRow[8].Font.Color = Color.Red;
                    }

                    mRow[9].Value = dbRQMs[i].PComp;
                    mRow[10].Value = dbRQMs[i].CResID;
                    aCBItem = new Resource();
                    existed = Resources.xGetByID(dbRQMs[i].CResID, out aCBItem);
                    if (existed == true)
                    {
                        mRow[11].Value = aCBItem.xName;
                    }
                    else
                    {
                        mRow[11].Value = "-";
                        mRow[11].Font.Color = Color.Red;
                    }

                    mRow[12].Value = dbRQMs[i].CComp;
                    // Numeric fields are written as numbers, not text, so the sheet can sort and
                    // sum them.
                    mRow[13].Value = dbRQMs[i].CCoeff;
                    mRow[14].Value = dbRQMs[i].Unit;
                    mRow[15].Value = dbRQMs[i].CQty;
                    mRow[16].Value = dbRQMs[i].Rate;
                    mRow[17].Value = dbRQMs[i].Amount;
                    mRow[18].Value = dbRQMs[i].RowNo;
                }

            }
            catch
            {
                // Any failure, from a download, the query, a parse or a cell write, ends the
                // method silently; rows already written stay on the sheet.
                return;
            }
            finally
            {
                // Runs on both normal exit and the swallowed-exception path.
                SpSh.Document.EndUpdate();
            }

        }

        /// <summary>
        /// Shows dbo.PTM_PrjQtByLBD, resolving each item ID through Resources and each work-front
        /// ID through WorkFronts.
        /// </summary>
        public static void PopQtByLBD(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                Phases.DownLoad(DBConn);

                Resources.DownLoad(DBConn);

                // Loads the WorkFronts cache that the xWFID9 lookups below depend on.
                WorkFronts.DownLoadAllAln(DBConn);


                List<QtByLBD> dbQBLs = new List<QtByLBD>();
                QtByLBD aQBL;

                // SELECT * means fields are read by column name, so the table must keep these
                // column names.
                SqlCommand DBComm = new SqlCommand("SELECT * FROM dbo.PTM_PrjQtByLBD", DBConn);
                DBComm.CommandType = CommandType.Text;
                using (SqlDataReader reader = DBComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        aQBL = new QtByLBD();
                        // Text fields, KMtrFrom and KMtrTo included, are kept as strings; a NULL
                        // becomes an empty string, as in PopResQtyMo.
                        if (reader["xItemID"] != null) { aQBL.xItemID = reader["xItemID"].ToString(); }
                        if (reader["xWFID9"] != null) { aQBL.xWFID9 = reader["xWFID9"].ToString(); }
                        if (reader["KMtrFrom"] != null) { aQBL.KMtrFrom = reader["KMtrFrom"].ToString(); }
                        if (reader["KMtrTo"] != null) { aQBL.KMtrTo = reader["KMtrTo"].ToString(); }
                        // RD, W and D bounds are parsed to double only when not NULL; otherwise
                        // they keep the QtByLBD default.
                        if (reader["RDFrom"] != DBNull.Value) { aQBL.RDFrom = Convert.ToDouble(reader["RDFrom"].ToString()); }
                        if (reader["RDTo"] != DBNull.Value) { aQBL.RDTo = Convert.ToDouble(reader["RDTo"].ToString()); }
                        if (reader["xWFrom"] != DBNull.Value) { aQBL.xWFrom = Convert.ToDouble(reader["xWFrom"].ToString()); }
                        if (reader["xDFrom"] != DBNull.Value) { aQBL.xDFrom = Convert.ToDouble(reader["xDFrom"].ToString()); }
                        if (reader["xWTo"] != DBNull.Value) { aQBL.xWTo = Convert.ToDouble(reader["xWTo"].ToString()); }
                        if (reader["xDTo"] != DBNull.Value) { aQBL.xDTo = Convert.ToDouble(reader["xDTo"].ToString()); }

                        dbQBLs.Add(aQBL);
                    }
                }

                Int32 tRows = 0;

                Row mRow;

                // Batches cell changes until EndUpdate in the finally block.
                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();

                // Header columns 0 to 13 define the layout; the loop below writes values by the
                // same indices.
                mRow = mWS.Rows[0];
                mRow[0].Value = "xPhaseID";
                mRow[1].Value = "xPhaseName";
                mRow[2].Value = "xItemID";
                mRow[3].Value = "xItemName";
                mRow[4].Value = "xWFID9";
                mRow[5].Value = "xWFName";
                mRow[6].Value = "KMtrFrom";
                mRow[7].Value = "KMtrTo";
                mRow[8].Value = "RDFrom";
                mRow[9].Value = "RDTo";
                mRow[10].Value = "xWFrom";
                mRow[11].Value = "xDFrom";
                mRow[12].Value = "xWTo";
                mRow[13].Value = "xDTo";

                // Keeps the header row visible while scrolling.
                mWS.FreezeRows(0);

                Resource aRsrc;
                WorkFront aWF;
                bool existed;

                // Sheet row tRows is always i + 1, so records keep their query order.
                for (int i = 0; i < dbQBLs.Count; i++)
                {
                    tRows = tRows + 1;

                    mRow = mWS.Rows[tRows];
                    mRow[2].Value = dbQBLs[i].xItemID;
                    aRsrc = new Resource();
                    // Item names come from the Resources cache; a miss leaves a red "-" in column
                    // 3.
                    existed = Resources.xGetByID(dbQBLs[i].xItemID, out aRsrc);
                    if (existed == true)
                    {
                        mRow[3].Value = aRsrc.xName;
                    }
                    else
                    {
                        mRow[3].Value = "-";
                        mRow[3].Font.Color = Color.Red;
                    }

                    mRow[4].Value = dbQBLs[i].xWFID9;
                    aWF = new WorkFront();
                    // Work-front names come from the cache loaded by DownLoadAllAln; a miss leaves
                    // a red "-" in column 5.
                    existed = WorkFronts.xGetByID(dbQBLs[i].xWFID9, out aWF);
                    if (existed == true)
                    {
                        mRow[5].Value = aWF.xName;
                    }
                    else
                    {
                        mRow[5].Value = "-";
                        mRow[5].Font.Color = Color.Red;
                    }

                    // Range bounds go to columns 6 to 13 in header order; the kilometre marks stay
                    // text, the rest are numbers.
                    mRow[6].Value = dbQBLs[i].KMtrFrom;
                    mRow[7].Value = dbQBLs[i].KMtrTo;
                    mRow[8].Value = dbQBLs[i].RDFrom;
                    mRow[9].Value = dbQBLs[i].RDTo;
                    mRow[10].Value = dbQBLs[i].xWFrom;
                    mRow[11].Value = dbQBLs[i].xDFrom;
                    mRow[12].Value = dbQBLs[i].xWTo;
                    mRow[13].Value = dbQBLs[i].xDTo;
                }

            }
            catch
            {
                // Errors are swallowed; the user sees only the rows written before the failure.
                return;
            }
            finally
            {
                // Resumes redrawing whether or not the loop finished.
                SpSh.Document.EndUpdate();
            }

        }

        /// <summary>
        /// Shows dbo.PTM_PrjItemQuantity, with item and work-front names resolved from the same
        /// caches as PopQtByLBD.
        /// </summary>
        public static void PopItemQuantity(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                Phases.DownLoad(DBConn);

                Resources.DownLoad(DBConn);

                // Loads the WorkFronts cache used by the xWFID9 lookups.
                WorkFronts.DownLoadAllAln(DBConn);

                List<ItemQuantity> dbQTs = new List<ItemQuantity>();
                ItemQuantity aQT;

                // Every row of the table is read; there is no filter or ordering, so rows appear
                // in the order the server returns them.
                SqlCommand DBComm = new SqlCommand("SELECT * FROM dbo.PTM_PrjItemQuantity", DBConn);
                DBComm.CommandType = CommandType.Text;
                using (SqlDataReader reader = DBComm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        aQT = new ItemQuantity();
                        // String fields, including the kilometre marks and xComp, are copied as
                        // text; a NULL ends up as an empty string.
                        if (reader["xItemID"] != null) { aQT.xItemID = reader["xItemID"].ToString(); }
                        if (reader["xWFID9"] != null) { aQT.xWFID9 = reader["xWFID9"].ToString(); }
                        if (reader["xKMtr1"] != null) { aQT.xKMtr1 = reader["xKMtr1"].ToString(); }
                        if (reader["xKMtr2"] != null) { aQT.xKMtr2 = reader["xKMtr2"].ToString(); }
                        // Quantity and total length are parsed only when not NULL; a non-numeric
                        // value throws and aborts the load.
                        if (reader["xQuantity"] != DBNull.Value) { aQT.xQuantity = Convert.ToDouble(reader["xQuantity"].ToString()); }
                        if (reader["xTLength"] != DBNull.Value) { aQT.xTLength = Convert.ToDouble(reader["xTLength"].ToString()); }
                        if (reader["xComp"] != null) { aQT.xComp = reader["xComp"].ToString(); }
                        if (reader["xV1"] != null) { aQT.xV1 = reader["xV1"].ToString(); }
                        dbQTs.Add(aQT);
                    }
                }


                Int32 tRows = 0;

                Row mRow;

                // Cell updates are batched until EndUpdate in the finally block.
                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();

                // The header fixes fourteen columns; cell indices in the loop must match these
                // positions.
                mRow = mWS.Rows[0];
                mRow[0].Value = "xPhaseID";
                mRow[1].Value = "xPhaseName";
                mRow[2].Value = "xItemID";
                mRow[3].Value = "xItemName";
                mRow[4].Value = "xWFID9";
                mRow[5].Value = "xWFName";
                mRow[6].Value = "xKMtr1";
                mRow[7].Value = "xKMtr2";
                mRow[8].Value = "xRD1";
                mRow[9].Value = "xRD2";
                mRow[10].Value = "xQuantity";
                mRow[11].Value = "xTLength";
                mRow[12].Value = "xComp";
                mRow[13].Value = "xV1";

                mWS.FreezeRows(0);

                Resource aRsrc;
                WorkFront aWF;
                bool existed;

                // One sheet row per record, starting at row 1 below the header.
                for (int i = 0; i < dbQTs.Count; i++)
                {
                    tRows = tRows + 1;

                    mRow = mWS.Rows[tRows];
                    mRow[2].Value = dbQTs[i].xItemID;
                    aRsrc = new Resource();
                    // A missing item ID shows as a red "-" in column 3.
                    existed = Resources.xGetByID(dbQTs[i].xItemID, out aRsrc);
                    if (existed == true)
                    {
                        mRow[3].Value = aRsrc.xName;
                    }
                    else
                    {
                        mRow[3].Value = "-";
                        mRow[3].Font.Color = Color.Red;
                    }

                    mRow[4].Value = dbQTs[i].xWFID9;
                    aWF = new WorkFront();
                    // A missing work-front ID shows as a red "-" in column 5.
                    existed = WorkFronts.xGetByID(dbQTs[i].xWFID9, out aWF);
                    if (existed == true)
                    {
                        mRow[5].Value = aWF.xName;
                    }
                    else
                    { 
                        mRow[5].Value = "-";
                        mRow[5].Font.Color = Color.Red;
                    }

                    // Data goes to columns 6, 7 and 10 to 13, matching the xKMtr1, xKMtr2,
                    // xQuantity, xTLength, xComp and xV1 headers.
                    mRow[6].Value = dbQTs[i].xKMtr1;
                    mRow[7].Value = dbQTs[i].xKMtr2;
                    mRow[10].Value = dbQTs[i].xQuantity;
                    mRow[11].Value = dbQTs[i].xTLength;
                    mRow[12].Value = dbQTs[i].xComp;
                    mRow[13].Value = dbQTs[i].xV1;
                }

            }
            catch
            {
                // Any exception is discarded; partial output remains on the sheet.
                return;
            }
            finally
            {
                // Always reached, so the control leaves batch-update mode after both success and
                // failure.
                SpSh.Document.EndUpdate();
            }

        }

    }
}
