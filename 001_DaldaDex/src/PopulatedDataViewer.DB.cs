/*
 * Fills a DevExpress worksheet from one project table per method, reading every row with a plain
 * SELECT over the SqlConnection the caller passes in. Each method clears the sheet's used range,
 * writes column titles in row 0, then writes one record per row from row 1 down, using a counter
 * as the row index. All sheet writes fall between BeginUpdate and an EndUpdate placed in finally.
 * Work-front and unit records are laid out as a two-level tree built from ID length, while the
 * WFItem and WFCH sheets add names looked up in the WorkFronts and Resources lists that the method
 * loads first. Any exception is swallowed, leaving whatever rows were already written.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public partial class PopDataViewer
    {

        /// <summary>
        /// Reads all work-front records into memory first, then writes them grouped: each
        /// three-character ID as a parent row, followed directly by the six-character IDs that
        /// start with it. Records with any other ID length, or six-character IDs with no matching
        /// parent, are read but never written to the sheet.
        /// </summary>
        public static void PopWorkFront(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<DrareRel.WorkFront> xLstCL = new List<DrareRel.WorkFront>();

                // ExecuteReader needs DBConn to be open already; this method neither opens nor
                // closes it.
                SqlCommand dblCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjWorkFront", DBConn);
                dblCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader xDBReader = dblCmd.ExecuteReader())
                {
                    while (xDBReader.Read())
                    {
                        DrareRel.WorkFront xObj = new DrareRel.WorkFront();
                        // For a NULL column the reader returns DBNull.Value, whose ToString gives
                        // an empty string, so a NULL xID yields a length-0 ID that the grouping
                        // below leaves out.
                        if (xDBReader["xID"] != null) { xObj.xID = xDBReader["xID"].ToString(); }
                        if (xDBReader["xName"] != null) { xObj.xName = xDBReader["xName"].ToString(); }
                        if (xDBReader["xDesc"] != null) { xObj.xDesc = xDBReader["xDesc"].ToString(); }
                        // The value is parsed from its string form, so a non-integer throws here
                        // and the catch returns before BeginUpdate, leaving the sheet as it was.
                        if (xDBReader["xSeqNo"] != DBNull.Value) { xObj.xSeqNo = Convert.ToInt32(xDBReader["xSeqNo"].ToString()); }
                        // Convert.ToBoolean accepts the "True"/"False" text that a bit value gives
                        // through ToString; a NULL keeps the default.
                        if (xDBReader["xLeft"] != DBNull.Value) { xObj.xLeft = Convert.ToBoolean(xDBReader["xLeft"].ToString()); }
                        xLstCL.Add(xObj);
                    }
                }
                // Row counter: row 0 holds the titles, so the pre-increment makes the first data
                // row 1, and with n written records the last one lands on row n.
                int c = 0;
                // Suspends control updates while the sheet is rewritten; the matching EndUpdate
                // sits in finally so it also runs when an exception is caught.
                SpSh.Document.BeginUpdate();
                // Clearing the used range removes the previous table's content, so a shorter
                // result does not leave stale rows below it.
                mWS.GetUsedRange().Clear();
                var xRow = mWS.Rows[0];
                xRow[0].Value = "xID";
                xRow[1].Value = "xName";
                xRow[2].Value = "xDesc";
                xRow[3].Value = "xSeqNo";
                xRow[4].Value = "xLeft";
                // Freezes the title row so it stays visible while scrolling.
                mWS.FreezeRows(0);

                // Parents are the three-character IDs in ascending ID order; for example "ABC" and
                // "ABD" give two parent rows in that order.
                List<DrareRel.WorkFront> xLst3 = xLstCL.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xID).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {

                    c++;
                    xRow = mWS.Rows[c];
                    xRow[0].Value = xLst3[i].xID;
                    xRow[1].Value = xLst3[i].xName;
                    xRow[2].Value = xLst3[i].xDesc;
                    xRow[3].Value = xLst3[i].xSeqNo;
                    xRow[4].Value = xLst3[i].xLeft;
                    // Children are the six-character IDs whose first three characters equal the
                    // parent ID, written in the order the reader returned them; for example
                    // "ABC001" and "ABC002" follow "ABC" and come before "ABD".
                    List<DrareRel.WorkFront> xLst6 = xLstCL.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID);
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        c++;
                        xRow = mWS.Rows[c];
                        xRow[0].Value = xLst6[j].xID;
                        xRow[1].Value = xLst6[j].xName;
                        xRow[2].Value = xLst6[j].xDesc;
                        xRow[3].Value = xLst6[j].xSeqNo;
                        xRow[4].Value = xLst6[j].xLeft;
                    }
                }
                return;
            }
            catch { return; }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        #region Item relations
        /// <summary>
        /// Builds the WFItem sheet: reads all rows into a list, then writes each one with its item
        /// name in column 2 and its work-front name in column 4, both resolved by ID.
        /// </summary>
        public static void PopWFItem(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                //**** Download 2 Map
                Resources.DownLoad(DBConn);
                // Both lists are loaded before any row is read or the sheet is touched; if either
                // load throws, the catch returns and the sheet keeps its previous content.
                DaldaDex.WorkFronts.DownLoadAllAln(DBConn);

                List<DrareRel.WFItem> xLst9VO = new List<DrareRel.WFItem>();
                SqlCommand dblCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjWFItem", DBConn);
                dblCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader xDBReader = dblCmd.ExecuteReader())
                {
                    while (xDBReader.Read())
                    {
                        DrareRel.WFItem xObj = new DrareRel.WFItem();
                        // The same DBNull rule applies to the text columns. A NULL SeqNo, L, B, D or
                        // LayerLag is skipped and keeps its default value.
                        if (xDBReader["SeqNo"] != DBNull.Value) { xObj.SeqNo = Convert.ToInt32(xDBReader["SeqNo"].ToString()); }
                        if (xDBReader["ItemId"] != null) { xObj.ItemId = xDBReader["ItemId"].ToString(); }
                        // The WFId column is stored in WFId9, which is the key later passed to
                        // WorkFronts.xGetByID.
                        if (xDBReader["WFId"] != null) { xObj.WFId9 = xDBReader["WFId"].ToString(); }

                        if (xDBReader["L"] != DBNull.Value) { xObj.L = Convert.ToDouble(xDBReader["L"].ToString()); }
                        if (xDBReader["B"] != DBNull.Value) { xObj.B = Convert.ToDouble(xDBReader["B"].ToString()); }
                        if (xDBReader["D"] != DBNull.Value) { xObj.D = Convert.ToDouble(xDBReader["D"].ToString()); }

                        if (xDBReader["LayerLag"] != DBNull.Value) { xObj.LayerLag = Convert.ToInt32(xDBReader["LayerLag"].ToString()); }

                        if (xDBReader["xKXLevelName"] != null) { xObj.xKXLevelName = xDBReader["xKXLevelName"].ToString(); }
                        xLst9VO.Add(xObj);
                    }
                }
                int c = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                var xRow = mWS.Rows[0];
                xRow[0].Value = "SeqNo";
                xRow[1].Value = "ItemId";
                xRow[2].Value = "Item";
                xRow[3].Value = "WFId";
                xRow[4].Value = "WF";
                xRow[5].Value = "L";
                xRow[6].Value = "B";
                xRow[7].Value = "D";
                xRow[8].Value = "LayerLag";
                xRow[9].Value = "KXLevelName";
                mWS.FreezeRows(0);

                // Records are written in reader order, one per row starting at row 1, with no
                // grouping or sorting.
                for (int i = 0; i < xLst9VO.Count; i++)
                {
                    c++;
                    xRow = mWS.Rows[c];
                    xRow[0].Value = xLst9VO[i].SeqNo;
                    xRow[1].Value = xLst9VO[i].ItemId;
                    CQBClasses.Resource oRes = new CQBClasses.Resource();
                    // A false return means no resource matched ItemId, and the Item cell then
                    // shows a red "-" instead of a name.
                    if (DaldaDex.Resources.xGetByID(xLst9VO[i].ItemId, out oRes))
                    {
                        xRow[2].Value = oRes.xName;
                    }
                    else
                    {
                        xRow[2].Value = "-";
                        xRow[2].Font.Color = System.Drawing.Color.Red;
                    }
                    xRow[3].Value = xLst9VO[i].WFId9;


                    DrareRel.WorkFront xAln = new DrareRel.WorkFront();
                    // The same rule applies to the work front: an unmatched WFId gives a red "-"
                    // in column 4.
                    if (DaldaDex.WorkFronts.xGetByID(xLst9VO[i].WFId9, out xAln))
                    {
                        xRow[4].Value = xAln.xName;
                    }
                    else
                    {
                        xRow[4].Value = "-";
                        xRow[4].Font.Color = System.Drawing.Color.Red;
                    }
                    xRow[5].Value = xLst9VO[i].L;
                    xRow[6].Value = xLst9VO[i].B;
                    xRow[7].Value = xLst9VO[i].D;
                    xRow[8].Value = xLst9VO[i].LayerLag;
                    xRow[9].Value = xLst9VO[i].xKXLevelName;
                }
                return;
            }
            catch { return; }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Writes the same ten columns as PopWFItem, but straight from the reader without an
        /// intermediate list or NULL checks. Names come from xGetNameFromID and xGetNameByID rather
        /// than from red "-" markers.
        /// </summary>
        public static void PopWFItem1(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                //**** Download 2 Map
                DaldaDex.WorkFronts.DownLoadAllAln(DBConn);
                DaldaDex.Resources.DownLoad(DBConn);

                int c = 0;
                SpSh.Document.BeginUpdate();
                // Here the sheet is cleared before the query runs, so a failing query leaves a
                // sheet holding only the title row.
                mWS.GetUsedRange().Clear();
                var xRow = mWS.Rows[0];
                xRow[0].Value = "SeqNo";
                xRow[1].Value = "ItemId";
                xRow[2].Value = "Item";
                xRow[3].Value = "WFId";
                xRow[4].Value = "WF";
                xRow[5].Value = "L";
                xRow[6].Value = "B";
                xRow[7].Value = "D";
                xRow[8].Value = "LayerLag";
                xRow[9].Value = "KXLevelName";
                mWS.FreezeRows(0);

                SqlCommand dblCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjWFItem", DBConn);
                dblCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader xDBReader = dblCmd.ExecuteReader())
                {
                    while (xDBReader.Read())
                    {
                        c++;
                        xRow = mWS.Rows[c];
                        // A NULL SeqNo, L, B, D or LayerLag becomes an empty string that Convert
                        // cannot parse. The FormatException lands in the catch, so the sheet keeps
                        // the rows written before that record and nothing after it.
                        xRow[0].Value = Convert.ToInt32(xDBReader["SeqNo"].ToString());
                        xRow[1].Value = xDBReader["ItemId"].ToString();
                        xRow[2].Value = DaldaDex.Resources.xGetNameFromID(xDBReader["ItemId"].ToString());
                        xRow[3].Value = xDBReader["WFId"].ToString();
                        xRow[4].Value = DaldaDex.WorkFronts.xGetNameByID(xDBReader["WFId"].ToString());

                        xRow[5].Value = Convert.ToDouble(xDBReader["L"].ToString());
                        xRow[6].Value = Convert.ToDouble(xDBReader["B"].ToString());
                        xRow[7].Value = Convert.ToDouble(xDBReader["D"].ToString());

                        xRow[8].Value = Convert.ToInt32(xDBReader["LayerLag"].ToString());
                        xRow[9].Value = xDBReader["xKXLevelName"].ToString();
                    }
                }
                return;
            }
            catch { return; }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Builds the WFCH sheet from all rows of its table, adding the work-front name for each
        /// row's xWFId in column 6.
        /// </summary>
        public static void PopWFCH(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                //**** Download 2 Map
                DaldaDex.WorkFronts.DownLoadAllAln(DBConn);

                List<DrareRel.WFCH> xLst9VO = new List<DrareRel.WFCH>();
                SqlCommand dblCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjWFCH", DBConn);
                dblCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader xDBReader = dblCmd.ExecuteReader())
                {
                    while (xDBReader.Read())
                    {
                        DrareRel.WFCH xObj = new DrareRel.WFCH();
                        if (xDBReader["xId"] != null) { xObj.xId = xDBReader["xId"].ToString(); }
                        // KMtrFrom and KMtrTo are kept as text, while RDFrom and RDTo are parsed
                        // to double and keep their default when NULL.
                        if (xDBReader["KMtrFrom"] != null) { xObj.KMtrFrom = xDBReader["KMtrFrom"].ToString(); }
                        if (xDBReader["KMtrTo"] != null) { xObj.KMtrTo = xDBReader["KMtrTo"].ToString(); }
                        if (xDBReader["RDFrom"] != DBNull.Value) { xObj.RDFrom = Convert.ToDouble(xDBReader["RDFrom"].ToString()); }
                        if (xDBReader["RDTo"] != DBNull.Value) { xObj.RDTo = Convert.ToDouble(xDBReader["RDTo"].ToString()); }
                        if (xDBReader["xWFId"] != null) { xObj.xWFId9 = xDBReader["xWFId"].ToString(); }

                        if (xDBReader["xTCSId"] != null) { xObj.xTCSId = xDBReader["xTCSId"].ToString(); }
                        xLst9VO.Add(xObj);
                    }
                }
                int c = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                var xRow = mWS.Rows[0];
                xRow[0].Value = "xId";
                xRow[1].Value = "KMtrFrom";
                xRow[2].Value = "KMtrTo";
                xRow[3].Value = "RDFrom";
                xRow[4].Value = "RDTo";
                xRow[5].Value = "xWFId";
                xRow[6].Value = "WFName";
                xRow[7].Value = "TCSID";
                xRow[8].Value = "TCSName";

                mWS.FreezeRows(0);
                for (int i = 0; i < xLst9VO.Count; i++)
                {
                    c++;
                    xRow = mWS.Rows[c];
                    xRow[0].Value = xLst9VO[i].xId;
                    xRow[1].Value = xLst9VO[i].KMtrFrom;
                    xRow[2].Value = xLst9VO[i].KMtrTo;
                    xRow[3].Value = xLst9VO[i].RDFrom;
                    xRow[4].Value = xLst9VO[i].RDTo;
                    xRow[5].Value = xLst9VO[i].xWFId9;
                    DrareRel.WorkFront xAln = new DrareRel.WorkFront();
                    // An xWFId with no matching work front shows a red "-" in the name column.
                    if (DaldaDex.WorkFronts.xGetByID(xLst9VO[i].xWFId9, out xAln))
                    {
                        xRow[6].Value = xAln.xName;
                    }
                    else
                    {
                        xRow[6].Value = "-";
                        xRow[6].Font.Color = System.Drawing.Color.Red;
                    }
                    xRow[7].Value = xLst9VO[i].xTCSId;
                }

                return;
            }
            catch { return; }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }


        #endregion

        #region Units

        /// <summary>
        /// Builds the unit sheet with the same two-level layout as PopWorkFront: three-character
        /// IDs as parents, each followed by the six-character IDs that begin with it.
        /// </summary>
        public static void PopUnits(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<CQBClasses.Unit> xLstCL = new List<CQBClasses.Unit>();

                SqlCommand dblCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjUnit", DBConn);
                dblCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader xDBReader = dblCmd.ExecuteReader())
                {
                    while (xDBReader.Read())
                    {
                        CQBClasses.Unit xObj = new CQBClasses.Unit();
                        if (xDBReader["xID"] != null) { xObj.xID = xDBReader["xID"].ToString(); }
                        if (xDBReader["xName"] != null) { xObj.xName = xDBReader["xName"].ToString(); }
                        if (xDBReader["xDescription"] != null) { xObj.xDescription = xDBReader["xDescription"].ToString(); }
                        // The value is converted directly rather than through ToString(). A DBNull
                        // here is skipped and keeps the default value.
                        if (xDBReader["xSeqNo"] != DBNull.Value) { xObj.xSeqNo = Convert.ToInt32(xDBReader["xSeqNo"]); }
                        xLstCL.Add(xObj);
                    }
                }
                int c = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                var xRow = mWS.Rows[0];
                xRow[0].Value = "xID";
                xRow[1].Value = "xName";
                xRow[2].Value = "xDescription";
                xRow[3].Value = "xSeqNo";
                mWS.FreezeRows(0);

                // Units whose ID is neither three nor six characters long, including NULL IDs read
                // as empty strings, are left off the sheet. So are six-character IDs with no
                // three-character parent.
                List<CQBClasses.Unit> xLst3 = xLstCL.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xID).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {

                    c++;
                    xRow = mWS.Rows[c];
                    xRow[0].Value = xLst3[i].xID;
                    xRow[1].Value = xLst3[i].xName;
                    xRow[2].Value = xLst3[i].xDescription;
                    xRow[3].Value = xLst3[i].xSeqNo;
                    // Unlike PopWorkFront, children here are sorted by ID, so "ABC002" read before
                    // "ABC001" is still written after it.
                    List<CQBClasses.Unit> xLst6 = xLstCL.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xID).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        c++;
                        xRow = mWS.Rows[c];
                        xRow[0].Value = xLst6[j].xID;
                        xRow[1].Value = xLst6[j].xName;
                        xRow[2].Value = xLst6[j].xDescription;
                        xRow[3].Value = xLst6[j].xSeqNo;
                    }
                }
                return;
            }
            catch { return; }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        #endregion

    }
}
