/*
 * Four static methods each read one table into a list of records through a SqlDataReader, then
 * rewrite the given worksheet. Each one clears the sheet's used range, writes column headers in
 * row 0 and writes one record per row below that. Every sheet write sits inside a
 * BeginUpdate/EndUpdate batch on the control's document, and a flag makes EndUpdate run only after
 * BeginUpdate has. Errors end a fill early through an empty catch. PopMyBookResource loads Units
 * before reading, so each row can look up a unit name, and it lays the rows out as a tree keyed by
 * ID length rather than in query order.
 */
namespace DaldaDex
{
    using DevExpress.Spreadsheet;
    using DevExpress.XtraSpreadsheet;
    using Microsoft.Data.SqlClient;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Data;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList.Columns;

    public partial class PopDataViewer
    {
        /// <summary>
        /// Reads every row of dbo.PTM_MyBookProcessor into Processor records, then replaces the
        /// contents of mWS with a five-column table in the order the reader returned the rows.
        /// </summary>
        public static void PopMyBookProcessor(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            // Any exception, whether from the query or from writing cells, is swallowed. The sheet
            // is left as far as the fill got, and EndUpdate in finally still runs once the batch
            // has begun.
            bool updating = false;
            try
            {
                // All rows are read and the reader is closed before the sheet is touched, so a
                // failure during the query leaves the worksheet exactly as it was.
                List<CQBClasses.Processor> xProcessors = new List<CQBClasses.Processor>();
                // The connection must already be open. ExecuteReader on a closed connection
                // throws, the catch swallows it, and because BeginUpdate has not run yet, the
                // finally block leaves the document alone.
                SqlCommand xSQLcmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookProcessor", DBConn);
                xSQLcmd.CommandType = CommandType.Text;
                using (var rdr = xSQLcmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        var xProcessor = new CQBClasses.Processor();
                        // Each text column is copied through ToString, so the record holds the
                        // value's text whatever the column's SQL type.
                        if (rdr["xID"] != null) xProcessor.xID = rdr["xID"].ToString();
                        if (rdr["xCode"] != null) xProcessor.xCode = rdr["xCode"].ToString();
                        if (rdr["xName"] != null) xProcessor.xName = rdr["xName"].ToString();
                        if (rdr["xDescription"] != null) xProcessor.xDescription = rdr["xDescription"].ToString();
                        if (rdr["xPrjID"] != null) xProcessor.xPrjID = rdr["xPrjID"].ToString();
                        xProcessors.Add(xProcessor);
                    } //while (rdr.Read())
                }

                // xRidx holds the last sheet row written. Row 0 is the header, so it is bumped
                // before each write and record i lands in row i + 1.
                Int32 xRidx = 0;

                SpSh.Document.BeginUpdate();
                // This is set immediately after BeginUpdate, so the finally block calls EndUpdate
                // at most once and never without a matching BeginUpdate.
                updating = true;
                // Clearing the used range removes rows left by an earlier, longer fill. For
                // example, 10 old records followed by 4 new ones would otherwise leave rows 5 to
                // 10 showing stale data.
                mWS.GetUsedRange().Clear();
                Row xRow = mWS.Rows[0];
                xRow[0].Value = "xID";
                xRow[1].Value = "xCode";
                xRow[2].Value = "xName";
                xRow[3].Value = "xDescription";
                xRow[4].Value = "xPrjID";
                // FreezeRows(0) freezes the top row, so the header written above stays in view
                // while scrolling.
                mWS.FreezeRows(0);

                for (Int32 i = 0; i < xProcessors.Count; i++)
                {
                    xRidx = xRidx + 1;
                    Row xRow2 = mWS.Rows[xRidx];
                    xRow2[0].Value = xProcessors[i].xID;
                    xRow2[1].Value = xProcessors[i].xCode;
                    xRow2[2].Value = xProcessors[i].xName;
                    xRow2[3].Value = xProcessors[i].xDescription;
                    xRow2[4].Value = xProcessors[i].xPrjID;
                } //for (Int32 i = 0; i < xProcessors.Count; i++)
            }
            catch { }
            finally
            {
                if (updating) { SpSh.Document.EndUpdate(); }
            } //try catch finally
        }

        /// <summary>
        /// Follows the same read-then-write pattern as PopMyBookProcessor for dbo.PTM_MyBookUnit.
        /// It gives four columns, and xSeqNo is written as a number rather than text.
        /// </summary>
        public static void PopMyBookUnit(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            bool updating = false;
            try
            {
                List<CQBClasses.Unit> xLst = new List<CQBClasses.Unit>();
                SqlCommand xSQLcmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookUnit", DBConn);
                xSQLcmd.CommandType = CommandType.Text;
                using (var rdr = xSQLcmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        var xItem = new CQBClasses.Unit();
                        if (rdr["xID"] != null) xItem.xID = rdr["xID"].ToString();
                        if (rdr["xName"] != null) xItem.xName = rdr["xName"].ToString();
                        if (rdr["xDescription"] != null) xItem.xDescription = rdr["xDescription"].ToString();
                        // xSeqNo goes through its string form. A NULL is skipped, leaving the
                        // default value, so the fill continues.
                        if (rdr["xSeqNo"] != DBNull.Value) xItem.xSeqNo = Convert.ToInt32(rdr["xSeqNo"].ToString());
                        xLst.Add(xItem);
                    } //while (rdr.Read())
                }

                Int32 xRidx = 0;

                SpSh.Document.BeginUpdate();
                updating = true;
                mWS.GetUsedRange().Clear();
                Row xRow = mWS.Rows[0];
                xRow[0].Value = "xID";
                xRow[1].Value = "xName";
                xRow[2].Value = "xDescription";
                xRow[3].Value = "xSeqNo";
                mWS.FreezeRows(0);

                // Units are written in query order. No sorting by xSeqNo takes place here.
                for (Int32 i = 0; i < xLst.Count; i++)
                {
                    xRidx = xRidx + 1;
                    Row xRow2 = mWS.Rows[xRidx];
                    xRow2[0].Value = xLst[i].xID;
                    xRow2[1].Value = xLst[i].xName;
                    xRow2[2].Value = xLst[i].xDescription;
                    xRow2[3].Value = xLst[i].xSeqNo;
                } //for (Int32 i = 0; i < xLst.Count; i++)
            }
            catch { }
            finally
            {
                if (updating) { SpSh.Document.EndUpdate(); }
            } //try catch finally
        }

        /// <summary>
        /// Follows the same pattern for dbo.PTM_SAPResMap with three text columns. Records keep the
        /// order the reader returned them.
        /// </summary>
        public static void PopSAPResMap(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            bool updating = false;
            try
            {
                List<CQBClasses.SAPResMap> xLst = new List<CQBClasses.SAPResMap>();
                SqlCommand xSQLcmd = new SqlCommand("SELECT * FROM dbo.PTM_SAPResMap", DBConn);
                xSQLcmd.CommandType = CommandType.Text;
                using (var rdr = xSQLcmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        var xSAPResMap = new CQBClasses.SAPResMap();
                        if (rdr["xCQID9"] != null) xSAPResMap.xCQID9 = rdr["xCQID9"].ToString();
                        if (rdr["xSAPID"] != null) xSAPResMap.xSAPID = rdr["xSAPID"].ToString();
                        if (rdr["xSAPDesc"] != null) xSAPResMap.xSAPDesc = rdr["xSAPDesc"].ToString();
                        xLst.Add(xSAPResMap);
                    } //while (rdr.Read())
                }

                Int32 xRidx = 0;

                SpSh.Document.BeginUpdate();
                updating = true;
                mWS.GetUsedRange().Clear();
                Row xRow = mWS.Rows[0];
                xRow[0].Value = "xCQID9";
                xRow[1].Value = "xSAPID";
                xRow[2].Value = "xSAPDesc";
                mWS.FreezeRows(0);

                for (Int32 i = 0; i < xLst.Count; i++)
                {
                    xRidx = xRidx + 1;
                    Row xRow2 = mWS.Rows[xRidx];
                    xRow2[0].Value = xLst[i].xCQID9;
                    xRow2[1].Value = xLst[i].xSAPID;
                    xRow2[2].Value = xLst[i].xSAPDesc;
                } //for (Int32 i = 0; i < xLst.Count; i++)
            }
            catch { }
            finally
            {
                if (updating) { SpSh.Document.EndUpdate(); }
            } //try catch finally
        }

        /// <summary>
        /// Writes dbo.PTM_MyBookResource as 16 columns, arranged as a tree of IDs whose lengths are
        /// 3, 6, 9 and 12 characters.
        /// </summary>
        public static void PopMyBookResource(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            bool updating = false;
            try
            {
                // Unit data is loaded first because every written row looks up its unit name
                // through Units.xGetNameFromID. If this call throws, the sheet is untouched, since
                // BeginUpdate has not yet run.
                Units.DownLoad(DBConn);
                List<CQBClasses.Resource> xLst = new List<CQBClasses.Resource>();
                SqlCommand xSQLcmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookResource", DBConn);
                xSQLcmd.CommandType = CommandType.Text;
                using (var rdr = xSQLcmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        var xRes = new CQBClasses.Resource();
                        if (rdr["xID"] != null) xRes.xID = rdr["xID"].ToString();
                        if (rdr["xCode"] != null) xRes.xCode = rdr["xCode"].ToString();
                        if (rdr["xName"] != null) xRes.xName = rdr["xName"].ToString();
                        if (rdr["xDescription"] != null) xRes.xDescription = rdr["xDescription"].ToString();
                        if (rdr["xUnitID"] != null) xRes.xUnitID = rdr["xUnitID"].ToString();
                        // The numeric and boolean columns are parsed from their string form. A
                        // NULL is skipped; an unparseable value throws, and the empty catch stops
                        // the whole fill.
                        if (rdr["xSeqNo"] != DBNull.Value) xRes.xSeqNo = Convert.ToInt32(rdr["xSeqNo"].ToString());
                        if (rdr["xRate"] != DBNull.Value) xRes.xRate = Convert.ToDouble(rdr["xRate"].ToString());
                        if (rdr["xAUMF"] != DBNull.Value) xRes.xAUMF = Convert.ToDouble(rdr["xAUMF"].ToString());
                        // The xTimeDependent column is stored in xRoundOff and written back under
                        // the xTimeDependent header. Likewise, xClubDist travels through xMTDist
                        // and comes out in column 12.
                        if (rdr["xTimeDependent"] != DBNull.Value) xRes.xRoundOff = Convert.ToBoolean(rdr["xTimeDependent"].ToString());
                        if (rdr["xMultiTask"] != DBNull.Value) xRes.xMultiTask = Convert.ToInt16(rdr["xMultiTask"].ToString());
                        if (rdr["xCapacity"] != DBNull.Value) xRes.xCapacity = Convert.ToDouble(rdr["xCapacity"].ToString());
                        if (rdr["xClubDist"] != DBNull.Value) xRes.xMTDist = Convert.ToDouble(rdr["xClubDist"].ToString());
                        if (rdr["V1"] != DBNull.Value) xRes.V1 = Convert.ToInt32(rdr["V1"].ToString());
                        if (rdr["xAUorBrand"] != null) xRes.xAUorBrand = rdr["xAUorBrand"].ToString();
                        if (rdr["xAdvNoticeDays"] != DBNull.Value) xRes.xAdvNoticeDays = Convert.ToDouble(rdr["xAdvNoticeDays"].ToString());
                        xLst.Add(xRes);
                    } //while (rdr.Read())
                }

                Int32 xRidx = 0;

                SpSh.Document.BeginUpdate();
                updating = true;
                mWS.GetUsedRange().Clear();
                // The header order differs from the read order above; for example, xSeqNo sits in
                // column 10. The four write blocks below use the same column indexes, so they must
                // change together with these headers.
                Row xRow = mWS.Rows[0];
                xRow[0].Value = "xID";
                xRow[1].Value = "xCode";
                xRow[2].Value = "xName";
                xRow[3].Value = "xDescription";
                xRow[4].Value = "xUnitID";
                xRow[5].Value = "xUnitName";
                xRow[6].Value = "xRate";
                xRow[7].Value = "xTimeDependent";
                xRow[8].Value = "xMultiTask";
                xRow[9].Value = "xCapacity";
                xRow[10].Value = "xSeqNo";
                xRow[11].Value = "V1";
                xRow[12].Value = "xClubDist";
                xRow[13].Value = "xAUMF";
                xRow[14].Value = "xAUorBrand";
                xRow[15].Value = "xAdvNoticeDays";
                mWS.FreezeRows(0);

                // Roots are resources with a three-character ID, sorted by ID with the default
                // string comparer. Each root is written, then its descendants depth first. For IDs
                // 002, 001001001, 001, 002001 and 001001, the rows come out as 001, 001001,
                // 001001001, 002, 002001.
                List<CQBClasses.Resource> xLst3 = xLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xID).ToList();
                for (Int32 i = 0; i < xLst3.Count; i++)
                {
                    xRidx = xRidx + 1;
                    Row xRow3 = mWS.Rows[xRidx];
                    xRow3[0].Value = xLst3[i].xID;
                    xRow3[1].Value = xLst3[i].xCode;
                    xRow3[2].Value = xLst3[i].xName;
                    xRow3[3].Value = xLst3[i].xDescription;
                    xRow3[4].Value = xLst3[i].xUnitID;
                    xRow3[5].Value = Units.xGetNameFromID(xLst3[i].xUnitID);
                    xRow3[6].Value = xLst3[i].xRate;
                    xRow3[7].Value = xLst3[i].xRoundOff;
                    // xMultiTask is read as Int16 and widened to Int32 before it is assigned to
                    // the cell.
                    xRow3[8].Value = (Int32)xLst3[i].xMultiTask;
                    xRow3[9].Value = xLst3[i].xCapacity;
                    xRow3[10].Value = xLst3[i].xSeqNo;
                    xRow3[11].Value = xLst3[i].V1;
                    xRow3[12].Value = xLst3[i].xMTDist;
                    xRow3[13].Value = xLst3[i].xAUMF;
                    xRow3[14].Value = xLst3[i].xAUorBrand;
                    xRow3[15].Value = xLst3[i].xAdvNoticeDays;

                    //6
                    List<CQBClasses.Resource> xLst6 = xLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID);
                    // A root's children are the six-character IDs whose first three characters
                    // equal the root's ID. They stay in query order and are not sorted. The length
                    // test runs before Substring, so Substring never goes out of range.
                    for (Int32 j = 0; j < xLst6.Count; j++)
                    {
                        // xRidx is shared across all four levels, so rows stay consecutive
                        // whatever the depth of each record.
                        xRidx = xRidx + 1;
                        Row xRow6 = mWS.Rows[xRidx];
                        xRow6[0].Value = xLst6[j].xID;
                        xRow6[1].Value = xLst6[j].xCode;
                        xRow6[2].Value = xLst6[j].xName;
                        xRow6[3].Value = xLst6[j].xDescription;
                        xRow6[4].Value = xLst6[j].xUnitID;
                        // Every level repeats the same sixteen column assignments. A new column
                        // has to be added in all four blocks and in the header row.
                        xRow6[5].Value = Units.xGetNameFromID(xLst6[j].xUnitID);
                        xRow6[6].Value = xLst6[j].xRate;
                        xRow6[7].Value = xLst6[j].xRoundOff;
                        xRow6[8].Value = (Int32)xLst6[j].xMultiTask;
                        xRow6[9].Value = xLst6[j].xCapacity;
                        xRow6[10].Value = xLst6[j].xSeqNo;
                        xRow6[11].Value = xLst6[j].V1;
                        xRow6[12].Value = xLst6[j].xMTDist;
                        xRow6[13].Value = xLst6[j].xAUMF;
                        xRow6[14].Value = xLst6[j].xAUorBrand;
                        xRow6[15].Value = xLst6[j].xAdvNoticeDays;

                        //9
                        List<CQBClasses.Resource> xLst9 = xLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID);
                        // Grandchildren follow the same rule one level down: nine-character IDs
                        // whose first six characters match the current child. Each level rescans
                        // the whole of xLst.
                        for (Int32 k = 0; k < xLst9.Count; k++)
                        {
                            xRidx = xRidx + 1;
                            Row xRow9 = mWS.Rows[xRidx];
                            xRow9[0].Value = xLst9[k].xID;
                            xRow9[1].Value = xLst9[k].xCode;
                            xRow9[2].Value = xLst9[k].xName;
                            xRow9[3].Value = xLst9[k].xDescription;
                            xRow9[4].Value = xLst9[k].xUnitID;
                            xRow9[5].Value = Units.xGetNameFromID(xLst9[k].xUnitID);
                            xRow9[6].Value = xLst9[k].xRate;
                            xRow9[7].Value = xLst9[k].xRoundOff;
                            xRow9[8].Value = (Int32)xLst9[k].xMultiTask;
                            xRow9[9].Value = xLst9[k].xCapacity;
                            xRow9[10].Value = xLst9[k].xSeqNo;
                            xRow9[11].Value = xLst9[k].V1;
                            xRow9[12].Value = xLst9[k].xMTDist;
                            xRow9[13].Value = xLst9[k].xAUMF;
                            xRow9[14].Value = xLst9[k].xAUorBrand;
                            xRow9[15].Value = xLst9[k].xAdvNoticeDays;

                            //12
                            List<CQBClasses.Resource> xLst12 = xLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xLst9[k].xID);
                            // Twelve characters is the deepest level handled. IDs of any other
                            // length, or whose prefix matches no written parent, never reach the
                            // sheet; examples are 0019, or 009001 when no 009 exists.
                            for (Int32 l = 0; l < xLst12.Count; l++)
                            {
                                xRidx = xRidx + 1;
                                Row xRow12 = mWS.Rows[xRidx];
                                xRow12[0].Value = xLst12[l].xID;
                                xRow12[1].Value = xLst12[l].xCode;
                                xRow12[2].Value = xLst12[l].xName;
                                xRow12[3].Value = xLst12[l].xDescription;
                                xRow12[4].Value = xLst12[l].xUnitID;
                                xRow12[5].Value = Units.xGetNameFromID(xLst12[l].xUnitID);
                                xRow12[6].Value = xLst12[l].xRate;
                                xRow12[7].Value = xLst12[l].xRoundOff;
                                xRow12[8].Value = (Int32)xLst12[l].xMultiTask;
                                xRow12[9].Value = xLst12[l].xCapacity;
                                xRow12[10].Value = xLst12[l].xSeqNo;
                                xRow12[11].Value = xLst12[l].V1;
                                xRow12[12].Value = xLst12[l].xMTDist;
                                xRow12[13].Value = xLst12[l].xAUMF;
                                xRow12[14].Value = xLst12[l].xAUorBrand;
                                xRow12[15].Value = xLst12[l].xAdvNoticeDays;
                            } //for (Int32 l = 0; l < xLst12.Count; l++)
                        } //for (Int32 k = 0; k < xLst9.Count; k++)
                    } //for (Int32 j = 0; j < xLst6.Count; j++)
                } //for (Int32 i = 0; i < xLst3.Count; i++)
            }
            catch { }
            finally
            {
                // EndUpdate still runs if an exception hits partway through the tree, so the rows
                // written up to that point stay visible.
                if (updating) { SpSh.Document.EndUpdate(); }
            } //try catch finally
        }
    }
}
