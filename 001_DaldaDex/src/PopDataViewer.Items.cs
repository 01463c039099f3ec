/*
 * Loads every row of the project item table from the local SQL database into Resource objects,
 * then writes them into a DevExpress worksheet as one flat table that reads as a four-level tree.
 * The tree comes only from the item ID: 3-character IDs are roots, and 6-, 9- and 12-character IDs
 * sit under the item whose ID equals their first 3, 6 or 9 characters. Units are downloaded first
 * so each row's unit ID can be shown with its unit name. All sheet writes run between BeginUpdate
 * and EndUpdate, and any exception ends in a message box instead of reaching the caller.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// Populates the given worksheet with 4 data layers of project items
        /// from the klient's local database.

        public static void PopItems(SqlConnection DBConn, TreeView TV,
            SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Every step, from the database read to the last cell write, is inside this try. A
            // failure shows its message and returns normally, so a sheet can be left partly
            // written with no signal to the caller.
            try
            {
                // Runs before anything else so that the Units.xGetNameFromID lookups in column 5
                // further down can turn each item's unit ID into a name.
                Units.DownLoad(DBConn);

                // Holds every item from the table in read order. Each hierarchy level below is
                // found by searching this whole list, so nothing more is read from the database
                // once it is filled.
                List<CQBClasses.Resource> RsLst = new();

                // Variables

                int x;

                // Download the whole resources list to create a layers list

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjItem", DBConn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                // The using block disposes the reader when the loop ends or throws, so the
                // connection is free again before the sheet is written.
                using (SqlDataReader rdrd = cmd.ExecuteReader())
                {
                    while (rdrd.Read())
                    {
                        // Each row becomes a fresh Resource. A NULL numeric, boolean or char
                        // column is simply skipped, so that field keeps whatever the Resource
                        // class starts it with.
                        CQBClasses.Resource aRs = new();
                        // The reader returns DBNull.Value, not null, for a SQL NULL, so these text
                        // checks always pass. A NULL text column arrives as an empty string
                        // because DBNull converts to an empty string, which also keeps xID
                        // non-null for the Length tests later.
                        if (rdrd["xID"] != null) { aRs.xID = rdrd["xID"].ToString(); } else { }
                        if (rdrd["xCode"] != null) { aRs.xCode = rdrd["xCode"].ToString(); } else { }
                        if (rdrd["xDesc"] != null) { aRs.xDescription = rdrd["xDesc"].ToString(); } else { }
                        if (rdrd["xName"] != null) { aRs.xName = rdrd["xName"].ToString(); } else { }
                        if (rdrd["xUnitID"] != null) { aRs.xUnitID = rdrd["xUnitID"].ToString(); } else { }
                        // Numbers go through ToString and then Convert. A text value that cannot
                        // be parsed throws a FormatException, which stops the whole load and is
                        // reported by the catch.
                        if (rdrd["xRate"] != DBNull.Value) { aRs.xRate = Convert.ToDouble(rdrd["xRate"].ToString()); } else { }
                        if (rdrd["xQuantityT"] != DBNull.Value) { aRs.xQuantityT = Convert.ToDouble(rdrd["xQuantityT"].ToString()); } else { }
                        if (rdrd["xQuantityE"] != DBNull.Value) { aRs.xQuantityE = Convert.ToDouble(rdrd["xQuantityE"].ToString()); } else { }
                        if (rdrd["xAmount"] != DBNull.Value) { aRs.xAmount = Convert.ToDouble(rdrd["xAmount"].ToString()); } else { }
                        // Int32 conversion throws an OverflowException for values outside the int
                        // range, and like any conversion error this aborts the whole load.
                        if (rdrd["xSeqNo"] != DBNull.Value) { aRs.xSeqNo = Convert.ToInt32(rdrd["xSeqNo"].ToString()); } else { }
                        if (rdrd["xRateExec"] != DBNull.Value) { aRs.xRateExec = Convert.ToInt32(rdrd["xRateExec"].ToString()); } else { }
                        // Convert.ToBoolean on a string accepts only "True" or "False", ignoring
                        // case and surrounding spaces. A SQL bit value converts to one of these,
                        // but a column holding 0 or 1 as text would throw.
                        if (rdrd["xShow"] != DBNull.Value) { aRs.xShow = Convert.ToBoolean(rdrd["xShow"].ToString()); } else { }
                        if (rdrd["xForPlanning"] != DBNull.Value) { aRs.xForPlanning = Convert.ToBoolean(rdrd["xForPlanning"].ToString()); } else { }
                        // Convert.ToChar on a string needs exactly one character. For example "A"
                        // gives 'A', but "AB" or an empty string throws.
                        if (rdrd["xCompletionBy"] != DBNull.Value) { aRs.xCompletionBy = Convert.ToChar(rdrd["xCompletionBy"].ToString()); } else { }
                        if (rdrd["xDepth"] != DBNull.Value) { aRs.xDepth = Convert.ToDouble(rdrd["xDepth"].ToString()); } else { }
                        if (rdrd["xWidth"] != DBNull.Value) { aRs.xWidth = Convert.ToDouble(rdrd["xWidth"].ToString()); } else { }
                        // Int16 allows only -32768 to 32767. For example 40000 throws an
                        // OverflowException, and the same goes for xLayerLag below.
                        if (rdrd["xFixedDuration"] != DBNull.Value) { aRs.xFixedDuration = Convert.ToInt16(rdrd["xFixedDuration"].ToString()); } else { }
                        if (rdrd["xLayerLag"] != DBNull.Value) { aRs.xLayerLag = Convert.ToInt16(rdrd["xLayerLag"].ToString()); } else { }
                        if (rdrd["xPercent"] != DBNull.Value) { aRs.xPercent = Convert.ToDouble(rdrd["xPercent"].ToString()); } else { }
                        if (rdrd["xWBSLevel"] != null) { aRs.xWBSLevel = rdrd["xWBSLevel"].ToString(); } else { }
                        if (rdrd["xSumActivity"] != DBNull.Value) { aRs.xSumActivity = Convert.ToBoolean(rdrd["xSumActivity"].ToString()); } else { }
                        if (rdrd["xCount"] != DBNull.Value) { aRs.xCount = Convert.ToDouble(rdrd["xCount"].ToString()); } else { }
                        if (rdrd["xV1"] != null) { aRs.xV = rdrd["xV1"].ToString(); } else { }
                        if (rdrd["xType"] != null) { aRs.xType = rdrd["xType"].ToString(); } else { }
                        // Items are added whether or not their ID fits one of the four levels.
                        // Only the nesting filters below decide what reaches the sheet.
                        RsLst.Add(aRs);
                    }
                }

                // 1 PTM Level

                x = 0;

                // Get the spreadsheet ready ...

                SpSh.Document.BeginUpdate();

                // Cleanup the worksheet

                mWS.GetUsedRange().Clear();

                // Write the header

                Row rH = mWS.Rows[x];
                // Row 0 is the header, and each label sits in the column that the data rows below
                // fill with the matching property. Column 5 holds the unit name looked up from
                // column 4 and has no database column of its own.
                rH[0].Value = "xID";
                rH[1].Value = "xCode";
                rH[2].Value = "xDesc";
                rH[3].Value = "xName";
                rH[4].Value = "xUnitID";
                rH[5].Value = "xUnit";
                rH[6].Value = "xRate";
                rH[7].Value = "xQuantityT";
                rH[8].Value = "xQuantityE";
                rH[9].Value = "xAmount";
                rH[10].Value = "xSeqNo";
                rH[11].Value = "xRateExec";
                rH[12].Value = "xShow";
                rH[13].Value = "xForPlanning";
                rH[14].Value = "xCompletionBy";
                rH[15].Value = "xDepth";
                rH[16].Value = "xWidth";
                rH[17].Value = "xFixedDuration";
                rH[18].Value = "xLayerLag";
                rH[19].Value = "xPercent";
                rH[20].Value = "xPSPRNNo";
                rH[21].Value = "xWBSLevel";
                rH[22].Value = "xSumActivity";
                rH[23].Value = "xCount";
                rH[24].Value = "xV1";
                rH[25].Value = "xType";

                // Freezing at row 0 keeps the header row in view while the item rows scroll.
                mWS.FreezeRows(0);

                // Start with the entities

                List<CQBClasses.Resource> xLst3 = RsLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xID).ToList();

                // Only the root level is sorted by ID, as a string. Children keep the order they
                // had in the database read, because FindAll returns matches in list order. Any
                // item whose parent is missing, or whose ID length is not 3, 6, 9 or 12, is never
                // written.
                for (int i3 = 0; i3 < xLst3.Count; i3++)
                {
                    // Only RsLst which have entity id in their id's

                    x += 1;

                    // x is the running sheet row. It goes up by one before each write, so items
                    // fill rows 1, 2, 3 and onward in depth-first order, with each parent directly
                    // above its children.
                    Row r3 = mWS.Rows[x];
                    r3[0].Value = xLst3[i3].xID;
                    r3[1].Value = xLst3[i3].xCode;
                    r3[2].Value = xLst3[i3].xDescription;
                    r3[3].Value = xLst3[i3].xName;
                    r3[4].Value = xLst3[i3].xUnitID;
                    // A new lookup is made for every written row at every level, and it relies on
                    // the unit list loaded at the top of the method.
                    r3[5].Value = Units.xGetNameFromID(xLst3[i3].xUnitID);
                    r3[6].Value = xLst3[i3].xRate;
                    r3[7].Value = xLst3[i3].xQuantityT;
                    r3[8].Value = xLst3[i3].xQuantityE;
                    r3[9].Value = xLst3[i3].xAmount;
                    r3[10].Value = xLst3[i3].xSeqNo;
                    r3[11].Value = xLst3[i3].xRateExec;
                    r3[12].Value = xLst3[i3].xShow;
                    r3[13].Value = xLst3[i3].xForPlanning;
                    r3[14].Value = xLst3[i3].xCompletionBy;
                    r3[15].Value = xLst3[i3].xDepth;
                    r3[16].Value = xLst3[i3].xWidth;
                    r3[17].Value = xLst3[i3].xFixedDuration;
                    r3[18].Value = xLst3[i3].xLayerLag;
                    r3[19].Value = xLst3[i3].xPercent;
                    r3[21].Value = xLst3[i3].xWBSLevel;
                    r3[22].Value = xLst3[i3].xSumActivity;
                    r3[23].Value = xLst3[i3].xCount;
                    r3[24].Value = xLst3[i3].xV;
                    r3[25].Value = xLst3[i3].xType;

                    // Children of this root are matched by prefix. For example, root "001" picks
                    // up "001002" but not "002001" or the 9-character "001002003". Each call scans
                    // the whole of RsLst again.
                    List<CQBClasses.Resource> xLst6 = RsLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i3].xID);
                    // Each second-level item is written right after its root, or after the last
                    // descendant of the sibling before it, by the same x counter.
                    for (int i6 = 0; i6 < xLst6.Count; i6++)
                    {
                        // Only RsLst which have Process id in their id's

                        x += 1;

                        Row r6 = mWS.Rows[x];
                        r6[0].Value = xLst6[i6].xID;
                        r6[1].Value = xLst6[i6].xCode;
                        r6[2].Value = xLst6[i6].xDescription;
                        r6[3].Value = xLst6[i6].xName;
                        r6[4].Value = xLst6[i6].xUnitID;
                        r6[5].Value = Units.xGetNameFromID(xLst6[i6].xUnitID);
                        r6[6].Value = xLst6[i6].xRate;
                        r6[7].Value = xLst6[i6].xQuantityT;
                        r6[8].Value = xLst6[i6].xQuantityE;
                        r6[9].Value = xLst6[i6].xAmount;
                        r6[10].Value = xLst6[i6].xSeqNo;
                        r6[11].Value = xLst6[i6].xRateExec;
                        r6[12].Value = xLst6[i6].xShow;
                        r6[13].Value = xLst6[i6].xForPlanning;
                        r6[14].Value = xLst6[i6].xCompletionBy;
                        r6[15].Value = xLst6[i6].xDepth;
                        r6[16].Value = xLst6[i6].xWidth;
                        r6[17].Value = xLst6[i6].xFixedDuration;
                        r6[18].Value = xLst6[i6].xLayerLag;
                        r6[19].Value = xLst6[i6].xPercent;
                        r6[21].Value = xLst6[i6].xWBSLevel;
                        r6[22].Value = xLst6[i6].xSumActivity;
                        r6[23].Value = xLst6[i6].xCount;
                        r6[24].Value = xLst6[i6].xV;
                        r6[25].Value = xLst6[i6].xType;

                        // Get the Methode RsLst for this Process

                        List<CQBClasses.Resource> xLst9 = RsLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[i6].xID);
                        // The third level repeats the same prefix rule on 6 characters. For
                        // example, "001002" picks up "001002003".
                        for (int i9 = 0; i9 < xLst9.Count; i9++)
                        {
                            // Only RsLst which have Methode id in their id's

                            x += 1;

                            Row r9 = mWS.Rows[x];
                            r9[0].Value = xLst9[i9].xID;
                            r9[1].Value = xLst9[i9].xCode;
                            r9[2].Value = xLst9[i9].xDescription;
                            r9[3].Value = xLst9[i9].xName;
                            r9[4].Value = xLst9[i9].xUnitID;
                            r9[5].Value = Units.xGetNameFromID(xLst9[i9].xUnitID);
                            r9[6].Value = xLst9[i9].xRate;
                            r9[7].Value = xLst9[i9].xQuantityT;
                            r9[8].Value = xLst9[i9].xQuantityE;
                            r9[9].Value = xLst9[i9].xAmount;
                            r9[10].Value = xLst9[i9].xSeqNo;
                            r9[11].Value = xLst9[i9].xRateExec;
                            r9[12].Value = xLst9[i9].xShow;
                            r9[13].Value = xLst9[i9].xForPlanning;
                            r9[14].Value = xLst9[i9].xCompletionBy;
                            r9[15].Value = xLst9[i9].xDepth;
                            r9[16].Value = xLst9[i9].xWidth;
                            r9[17].Value = xLst9[i9].xFixedDuration;
                            r9[18].Value = xLst9[i9].xLayerLag;
                            r9[19].Value = xLst9[i9].xPercent;
                            r9[21].Value = xLst9[i9].xWBSLevel;
                            r9[22].Value = xLst9[i9].xSumActivity;
                            r9[23].Value = xLst9[i9].xCount;
                            r9[24].Value = xLst9[i9].xV;
                            r9[25].Value = xLst9[i9].xType;

                            // Finally, the 4th layer

                            List<CQBClasses.Resource> xLstA = RsLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xLst9[i9].xID);
                            // The fourth level is the deepest one written. It matches 12-character
                            // IDs whose first 9 characters equal the third-level ID, so
                            // "001002003" picks up "001002003004". Longer IDs are never placed on
                            // the sheet.
                            for (int iA = 0; iA < xLstA.Count; iA++)
                            {
                                // Only RsLst which have Methode id in their id's

                                x += 1;

                                // Rows on this level are filled column by column exactly like the
                                // three levels above, so any column change must be made in all
                                // four blocks and in the header to keep them aligned.
                                Row rA = mWS.Rows[x];
                                rA[0].Value = xLstA[iA].xID;
                                rA[1].Value = xLstA[iA].xCode;
                                rA[2].Value = xLstA[iA].xDescription;
                                rA[3].Value = xLstA[iA].xName;
                                rA[4].Value = xLstA[iA].xUnitID;
                                rA[5].Value = Units.xGetNameFromID(xLstA[iA].xUnitID);
                                rA[6].Value = xLstA[iA].xRate;
                                rA[7].Value = xLstA[iA].xQuantityT;
                                rA[8].Value = xLstA[iA].xQuantityE;
                                rA[9].Value = xLstA[iA].xAmount;
                                rA[10].Value = xLstA[iA].xSeqNo;
                                rA[11].Value = xLstA[iA].xRateExec;
                                rA[12].Value = xLstA[iA].xShow;
                                rA[13].Value = xLstA[iA].xForPlanning;
                                rA[14].Value = xLstA[iA].xCompletionBy;
                                rA[15].Value = xLstA[iA].xDepth;
                                rA[16].Value = xLstA[iA].xWidth;
                                rA[17].Value = xLstA[iA].xFixedDuration;
                                rA[18].Value = xLstA[iA].xLayerLag;
                                rA[19].Value = xLstA[iA].xPercent;
                                rA[21].Value = xLstA[iA].xWBSLevel;
                                rA[22].Value = xLstA[iA].xSumActivity;
                                rA[23].Value = xLstA[iA].xCount;
                                rA[24].Value = xLstA[iA].xV;
                                rA[25].Value = xLstA[iA].xType;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { SpSh.Document.EndUpdate(); }
        }
    }
}
