/*
 * Fills a worksheet of a spreadsheet control from one project table per method: subsets, holidays,
 * shifts, IDC items, monthly IDC amounts and selection lists. Each method runs a SELECT * on the
 * given connection and copies every row into a list of typed items. It then writes a header row at
 * row 0, freezes it, and writes one item per row from row 1 down. Sheet writes sit between
 * Document.BeginUpdate and EndUpdate, and EndUpdate runs in a finally block. The two IDC methods
 * first download lookup lists so that IDs can be shown next to their names. Errors go to a message
 * box in some methods and are dropped silently in others.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Writes subsets as a three-level outline. Each 3-character ID, sorted, is followed by the
        /// 6-character IDs that start with it, and each of those by the longer IDs that start with
        /// its 6 characters. For example: A01, then A01B02, then A01B02C03. IDs of length 1, 2, 4
        /// or 5 are read but never written. So is any ID whose prefix has no parent row.
        /// </summary>
        public static void PopSubSets(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<CQBClasses.SS> xItems = new List<CQBClasses.SS>();
                // ExecuteReader needs an open connection. If it is closed, the call throws and the
                // catch shows the message.
                SqlCommand q = new SqlCommand("SELECT * FROM dbo.PTM_PrjSS", DBConn);
                q.CommandType = CommandType.Text;
                using (SqlDataReader r = q.ExecuteReader())
                {
                    while (r.Read())
                    {
                        CQBClasses.SS xItem = new CQBClasses.SS();
                        // A NULL text column arrives as DBNull, whose ToString is an empty string.
                        // A NULL xID therefore becomes "", which has length 0 and never matches
                        // any level below.
                        if (r["xID"] != null) { xItem.xID = r["xID"].ToString(); }
                        if (r["xName"] != null) { xItem.xName = r["xName"].ToString(); }
                        // A database NULL arrives as DBNull.Value, not null, so it is compared
                        // against that. A NULL leaves xSeqNo at its default value.
                        if (r["xSeqNo"] != DBNull.Value) { xItem.xSeqNo = Convert.ToInt32(r["xSeqNo"].ToString()); }
                        xItems.Add(xItem);
                    }
                }
                // X holds the index of the last written row. It is raised before each write, so
                // data starts at row 1 under the header.
                int X = 0;
                SpSh.Document.BeginUpdate();
                Row mRow;
                // Clearing the used range removes the previous table's content, so a shorter list
                // leaves no stale rows below it.
                mWS.GetUsedRange().Clear();
                mRow = mWS.Rows[0];
                mRow[0].Value = "xID";
                mRow[1].Value = "xName";
                mRow[2].Value = "xSeqNo";
                // Freezes the top row so the header stays visible while scrolling.
                mWS.FreezeRows(0);

                // OrderBy with the default string comparison sorts only the top level.
                List<CQBClasses.SS> xLst3 = xItems.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xID).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    X++;
                    mRow = mWS.Rows[X];
                    mRow[0].Value = xLst3[i].xID;
                    mRow[1].Value = xLst3[i].xName;
                    mRow[2].Value = xLst3[i].xSeqNo;

                    // Children keep the order the reader returned them in. Each FindAll scans the
                    // whole list again, so the work grows with items times parents. Duplicate
                    // parent IDs each get the same children written under them.
                    List<CQBClasses.SS> xLst6 = xItems.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID);
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        X++;
                        mRow = mWS.Rows[X];
                        mRow[0].Value = xLst6[j].xID;
                        mRow[1].Value = xLst6[j].xName;
                        mRow[2].Value = xLst6[j].xSeqNo;

                        // Length > 6 catches every deeper ID. For example, A01B02C03 and
                        // A01B02C03D04 both land directly under A01B02, with no further nesting.
                        List<CQBClasses.SS> xLst9 = xItems.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xLst6[j].xID);
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            X++;
                            mRow = mWS.Rows[X];
                            mRow[0].Value = xLst9[k].xID;
                            mRow[1].Value = xLst9[k].xName;
                            mRow[2].Value = xLst9[k].xSeqNo;
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { SpSh.Document.EndUpdate(); }
        }
        /// <summary>
        /// Copies holidays one per row in reader order, all three columns as text. The bare catch
        /// swallows any exception without a message. A failure while reading leaves the sheet as it
        /// was, because clearing happens only afterwards. A failure while writing leaves it partly
        /// filled.
        /// </summary>
        public static void PopHoliDays(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<DrareRel.Holiday> Holidays = new List<DrareRel.Holiday>();
                SqlCommand q = new SqlCommand("SELECT * FROM dbo.PTM_PrjHoliday", DBConn);
                q.CommandType = CommandType.Text;
                using (SqlDataReader r = q.ExecuteReader())
                {
                    while (r.Read())
                    {
                        DrareRel.Holiday xItem = new DrareRel.Holiday();
                        // xDate keeps the ToString text of the column value. The sheet therefore
                        // receives a string rather than a date value.
                        if (r["xDate"] != null) { xItem.xDate = r["xDate"].ToString(); }
                        if (r["xShrtDesc"] != null) { xItem.xShrtDesc = r["xShrtDesc"].ToString(); }
                        if (r["xLngDesc"] != null) { xItem.xLngDesc = r["xLngDesc"].ToString(); }
                        Holidays.Add(xItem);
                    }
                }
                int X = 0;
                SpSh.Document.BeginUpdate();
                Row mRow;
                mWS.GetUsedRange().Clear();
                mRow = mWS.Rows[0];
                mRow[0].Value = "xDate";
                mRow[1].Value = "xShrtDesc";
                mRow[2].Value = "xLngDesc";
                mWS.FreezeRows(0);
                for (int i = 0; i < Holidays.Count; i++)
                {
                    X++;
                    mRow = mWS.Rows[X];
                    mRow[0].Value = Holidays[i].xDate;
                    mRow[1].Value = Holidays[i].xShrtDesc;
                    mRow[2].Value = Holidays[i].xLngDesc;
                }
            }
            catch { return; }
            finally { SpSh.Document.EndUpdate(); }
        }
        /// <summary>
        /// Follows the same read-then-write flow as PopHoliDays for six shift columns, with the
        /// same silent catch. All values, times and quantity included, are kept as strings.
        /// </summary>
        public static void PopShift(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<DrareRel.Shift> Shifts = new List<DrareRel.Shift>();
                SqlCommand q = new SqlCommand("SELECT * FROM dbo.PTM_PrjShift", DBConn);
                q.CommandType = CommandType.Text;
                using (SqlDataReader r = q.ExecuteReader())
                {
                    while (r.Read())
                    {
                        DrareRel.Shift xItem = new DrareRel.Shift();
                        if (r["xName"] != null) { xItem.xName = r["xName"].ToString(); }
                        if (r["xID"] != null) { xItem.xID = r["xID"].ToString(); }
                        if (r["xFromTime"] != null) { xItem.xFromTime = r["xFromTime"].ToString(); }
                        if (r["xToTime"] != null) { xItem.xToTime = r["xToTime"].ToString(); }
                        if (r["xQty"] != null) { xItem.xQty = r["xQty"].ToString(); }
                        if (r["xRemark"] != null) { xItem.xRemark = r["xRemark"].ToString(); }
                        Shifts.Add(xItem);
                    }
                }
                int X = 0;
                SpSh.Document.BeginUpdate();
                Row mRow;
                mWS.GetUsedRange().Clear();
                mRow = mWS.Rows[0];
                // Header order matches the writes below: name first, then ID.
                mRow[0].Value = "xName";
                mRow[1].Value = "xID";
                mRow[2].Value = "xFromTime";
                mRow[3].Value = "xToTime";
                mRow[4].Value = "xQty";
                mRow[5].Value = "xRemark";
                mWS.FreezeRows(0);
                for (int i = 0; i < Shifts.Count; i++)
                {
                    X++;
                    mRow = mWS.Rows[X];
                    mRow[0].Value = Shifts[i].xName;
                    mRow[1].Value = Shifts[i].xID;
                    mRow[2].Value = Shifts[i].xFromTime;
                    mRow[3].Value = Shifts[i].xToTime;
                    mRow[4].Value = Shifts[i].xQty;
                    mRow[5].Value = Shifts[i].xRemark;
                }
            }
            catch { return; }
            finally { SpSh.Document.EndUpdate(); }
        }

        /// <summary>
        /// Lists IDC items and places the looked-up resource name and unit name next to xItemID and
        /// xUnitID. Exceptions, including parse failures of the numeric columns, are shown in a
        /// message box.
        /// </summary>
        public static void PopPrjIDC(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Both downloads run before the query on every call, so the xGetByID lookups below
                // come after them. A failure here skips the whole fill, and the sheet is left
                // untouched.
                Resources.DownLoad(DBConn);
                Units.DownLoad(DBConn);

                List<CQBClasses.PrjIDC> xItems = new List<CQBClasses.PrjIDC>();
                SqlCommand q = new SqlCommand("SELECT * FROM dbo.PTM_PrjIDC", DBConn);
                q.CommandType = CommandType.Text;
                using (SqlDataReader r = q.ExecuteReader())
                {
                    while (r.Read())
                    {
                        CQBClasses.PrjIDC xItem = new CQBClasses.PrjIDC();
                        if (r["xPlanID"] != null) { xItem.xPlanID = r["xPlanID"].ToString(); }
                        if (r["xItemID"] != null) { xItem.xItemID = r["xItemID"].ToString(); }
                        if (r["xType"] != null) { xItem.xType = r["xType"].ToString(); }
                        // A non-numeric value throws here and stops the fill. The catch shows the
                        // error message.
                        if (r["xTypeValue"] != DBNull.Value) { xItem.xTypeValue = Convert.ToDouble(r["xTypeValue"].ToString()); }
                        if (r["xCode"] != null) { xItem.xCode = r["xCode"].ToString(); }
                        if (r["xDesc"] != null) { xItem.xDesc = r["xDesc"].ToString(); }
                        if (r["xName"] != null) { xItem.xName = r["xName"].ToString(); }
                        if (r["xUnitID"] != null) { xItem.xUnitID = r["xUnitID"].ToString(); }
                        if (r["xRate"] != DBNull.Value) { xItem.xRate = Convert.ToDouble(r["xRate"].ToString()); }
                        xItems.Add(xItem);
                    }
                }
                int X = 0;
                SpSh.Document.BeginUpdate();
                Row mRow;
                mWS.GetUsedRange().Clear();
                mRow = mWS.Rows[0];
                // Column 0, headed xPlanMonth, receives xPlanID. Columns 2 and 9 receive names
                // found by lookup rather than stored fields.
                mRow[0].Value = "xPlanMonth";
                mRow[1].Value = "xItemID";
                mRow[2].Value = "xItem";
                mRow[3].Value = "xType";
                mRow[4].Value = "xTypeValue";
                mRow[5].Value = "xCode";
                mRow[6].Value = "xDesc";
                mRow[7].Value = "xName";
                mRow[8].Value = "xUnitID";
                mRow[9].Value = "xUnit";
                mRow[10].Value = "xV1";
                mRow[11].Value = "xV2";
                mRow[12].Value = "xV3";
                mRow[13].Value = "xV11";
                mRow[14].Value = "xV12";
                mRow[15].Value = "xV13";
                mRow[16].Value = "xV14";
                mRow[17].Value = "xV15";
                mRow[18].Value = "xV16";
                mRow[19].Value = "xRate";
                mWS.FreezeRows(0);
                for (int i = 0; i < xItems.Count; i++)
                {
                    X++;
                    mRow = mWS.Rows[X];
                    mRow[0].Value = xItems[i].xPlanID;
                    mRow[1].Value = xItems[i].xItemID;
                    CQBClasses.Resource xResc = new CQBClasses.Resource();
                    // When no resource matches the ID, column 2 gets a red dash so that unresolved
                    // references stand out in the sheet.
                    if (Resources.xGetByID(xItems[i].xItemID, out xResc))
                    {
                        mRow[2].Value = xResc.xName;
                    }
                    else
                    {
                        mRow[2].Value = "-";
                        mRow[2].Font.Color = System.Drawing.Color.Red;
                    }
                    mRow[3].Value = xItems[i].xType;
                    mRow[4].Value = xItems[i].xTypeValue;
                    mRow[5].Value = xItems[i].xCode;
                    mRow[6].Value = xItems[i].xDesc;
                    mRow[7].Value = xItems[i].xName;
                    mRow[8].Value = xItems[i].xUnitID;
                    CQBClasses.Unit xUnit = new CQBClasses.Unit();
                    // The unit lookup follows the same rule: a red dash in column 9 when xUnitID
                    // has no matching unit.
                    if (Units.xGetByID(xItems[i].xUnitID, out xUnit))
                    {
                        mRow[9].Value = xUnit.xName;
                    }
                    else
                    {
                        mRow[9].Value = "-";
                        mRow[9].Font.Color = System.Drawing.Color.Red;
                    }
                    // xRate goes to column 19, the last header column.
                    mRow[19].Value = xItems[i].xRate;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { SpSh.Document.EndUpdate(); }
        }
        /// <summary>
        /// Lists monthly IDC amounts next to each item's resource name, with the same red-dash rule
        /// for unknown IDs. Only the resource list is downloaded, since no unit name is shown.
        /// </summary>
        public static void PopPrjIDCMonthly(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                Resources.DownLoad(DBConn);

                List<CQBClasses.PrjIDCMonthly> xItems = new List<CQBClasses.PrjIDCMonthly>();
                SqlCommand q = new SqlCommand("SELECT * FROM dbo.PTM_PrjIDCMonthly", DBConn);
                q.CommandType = CommandType.Text;
                using (SqlDataReader r = q.ExecuteReader())
                {
                    while (r.Read())
                    {
                        CQBClasses.PrjIDCMonthly xItem = new CQBClasses.PrjIDCMonthly();
                        if (r["xItemID"] != null) { xItem.xItemID = r["xItemID"].ToString(); }
                        // The table's xMonth column is stored in xExecMonth and written back under
                        // the xMonth header.
                        if (r["xMonth"] != null) { xItem.xExecMonth = r["xMonth"].ToString(); }
                        if (r["xPlanID"] != null) { xItem.xPlanID = r["xPlanID"].ToString(); }
                        // A NULL amount leaves xAmount at its default. A non-numeric one throws,
                        // and the catch reports it.
                        if (r["xAmount"] != DBNull.Value) { xItem.xAmount = Convert.ToDouble(r["xAmount"].ToString()); }
                        xItems.Add(xItem);
                    }
                }
                int X = 0;
                SpSh.Document.BeginUpdate();
                Row mRow;
                mWS.GetUsedRange().Clear();
                mRow = mWS.Rows[0];
                mRow[0].Value = "xItemID";
                mRow[1].Value = "xItemName";
                mRow[2].Value = "xMonth";
                // As in PopPrjIDC, xPlanID is written under the xPlanMonth header.
                mRow[3].Value = "xPlanMonth";
                mRow[4].Value = "xAmount";
                mRow[5].Value = "xRate";
                mWS.FreezeRows(0);
                for (int i = 0; i < xItems.Count; i++)
                {
                    X++;
                    mRow = mWS.Rows[X];
                    mRow[0].Value = xItems[i].xItemID;
                    CQBClasses.Resource xResc = new CQBClasses.Resource();
                    if (Resources.xGetByID(xItems[i].xItemID, out xResc))
                    {
                        mRow[1].Value = xResc.xName;
                    }
                    else
                    {
                        mRow[1].Value = "-";
                        mRow[1].Font.Color = System.Drawing.Color.Red;
                    }
                    mRow[2].Value = xItems[i].xExecMonth;
                    mRow[3].Value = xItems[i].xPlanID;
                    mRow[4].Value = xItems[i].xAmount;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { SpSh.Document.EndUpdate(); }
        }

        /// <summary>
        /// Copies selection-list entries (type, ID, sequence number) in reader order. Unlike the
        /// other methods, it clears the sheet and writes the header before querying. A failure
        /// during the read therefore leaves only the header row, and the bare catch shows no
        /// message.
        /// </summary>
        public static void PopSelLists(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int X = 0;
                // BeginUpdate comes before the query here, so the control stays in update mode
                // while the reader runs.
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row mRow;
                mRow = mWS.Rows[0];
                mRow[0].Value = "xType";
                mRow[1].Value = "xID";
                mRow[2].Value = "xSeqNo";
                mWS.FreezeRows(0);
                List<CQBClasses.SelList> SelLists = new List<CQBClasses.SelList>();
                SqlCommand q = new SqlCommand("SELECT * FROM dbo.PTM_PrjSelList", DBConn);
                q.CommandType = CommandType.Text;
                using (SqlDataReader r = q.ExecuteReader())
                {
                    while (r.Read())
                    {
                        CQBClasses.SelList xItem = new CQBClasses.SelList();
                        if (r["xType"] != null) { xItem.xType = r["xType"].ToString(); }
                        if (r["xID"] != null) { xItem.xID = r["xID"].ToString(); }
                        // A non-numeric xSeqNo throws here. The rows read so far are
                        // discarded, because writing starts only after the reader is finished.
                        if (r["xSeqNo"] != DBNull.Value) { xItem.xSeqNo = Convert.ToInt32(r["xSeqNo"].ToString()); }
                        SelLists.Add(xItem);
                    }
                }
                // Rows are written only after the reader has closed, so every entry read is
                // present before the first write.
                for (int i = 0; i < SelLists.Count; i++)
                {
                    X++;
                    mRow = mWS.Rows[X];
                    mRow[0].Value = SelLists[i].xType;
                    mRow[1].Value = SelLists[i].xID;
                    mRow[2].Value = SelLists[i].xSeqNo;
                }
            }
            catch { return; }
            finally { SpSh.Document.EndUpdate(); }
        }
    }
}
