/*
 * Loads three project tables from SQL Server and copies them into a DevExpress worksheet, with one
 * method per table. Each method follows the same order: it reads every row into a list of typed
 * objects, then clears the sheet inside a BeginUpdate/EndUpdate pair, writes a header row at index
 * 0, and writes one sheet row per object from index 1. Because the whole query result is read
 * before the sheet is touched, a read or conversion error leaves the previous sheet contents in
 * place. PopResources also nests rows by ID prefix, so children appear under their parents.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{

    public partial class PopDataViewer
    {
        /// <summary>
        /// Fills mWS from dbo.PTM_PrjBreakCH with eight columns in a fixed order that the header
        /// row and the data loop must both follow; if a column is added, both places need the same
        /// index.
        /// </summary>
        public static void PopBreakCH(SqlConnection DBConn , TreeView TV , SpreadsheetControl SpSh , Worksheet mWS)
        {
            try
            {
                // Every row is buffered here first, so the reader is closed before any spreadsheet
                // work begins.
                List<BreakCH> xLst = new List<BreakCH>();
                SqlCommand Cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjBreakCH", DBConn);
                Cmd.CommandType = CommandType.Text;

                using (SqlDataReader Reader = Cmd.ExecuteReader())
                {
                    while (Reader.Read())
                    {
                        BreakCH xTmp = new BreakCH();

                        // SqlDataReader's indexer returns DBNull.Value, not null, for a SQL NULL,
                        // so the string fields take DBNull's ToString (empty text), while the
                        // numeric fields below test for DBNull and keep the object's default
                        // instead.
                        if (Reader["xName"] != null)
                            xTmp.xName = Reader["xName"].ToString();

                        if (Reader["xID"] != null)
                            xTmp.xID = Reader["xID"].ToString();

                        // Numeric values go through ToString and Convert, so the text must parse
                        // in the current culture; a value that can't be parsed throws and ends the
                        // method before the sheet is cleared.
                        if (Reader["xRD"] != DBNull.Value)
                            xTmp.xRD = Convert.ToDouble(Reader["xRD"].ToString());

                        if (Reader["xCH"] != null)
                            xTmp.xCH = Reader["xCH"].ToString();

                        if (Reader["xColor"] != DBNull.Value)
                            xTmp.xColor = Convert.ToInt32(Reader["xColor"].ToString());

                        if (Reader["xLineType"] != null)
                            xTmp.xLineType = Reader["xLineType"].ToString();

                        if (Reader["xLineWt"] != null)
                            xTmp.xLineWt = Reader["xLineWt"].ToString();

                        if (Reader["xShow"] != DBNull.Value)
                            xTmp.xShow = Convert.ToBoolean(Reader["xShow"].ToString());

                        xLst.Add(xTmp);

                    }
                }


                // Index of the last sheet row written; the header uses row 0 and each record
                // increments it before writing, so the first record lands on row 1.
                int xRowNos = 0;

                // Batches all cell changes so the control redraws once; the matching EndUpdate is
                // in finally so it also runs after an exception.
                SpSh.Document.BeginUpdate();

                // Clears whatever the sheet held before, so rows from an earlier, longer result
                // don't remain below the new data.
                mWS.GetUsedRange().Clear();
                Row xRow = mWS.Rows[0];

                xRow[0].Value = "xName";
                xRow[1].Value = "xID";
                xRow[2].Value = "xRD";
                xRow[3].Value = "xCH";
                xRow[4].Value = "xColor";
                xRow[5].Value = "xLineType";
                xRow[6].Value = "xLineWt";
                xRow[7].Value = "xShow";

                // Freezes the top of the sheet so the header row stays in view while scrolling.
                mWS.FreezeRows(0);

                for (int i = 0; i < xLst.Count; i++)
                {
                    xRowNos += 1;

                    xRow = mWS.Rows[xRowNos];

                    xRow[0].Value = xLst[i].xName;
                    xRow[1].Value = xLst[i].xID;
                    xRow[2].Value = xLst[i].xRD;
                    xRow[3].Value = xLst[i].xCH;
                    xRow[4].Value = xLst[i].xColor;
                    xRow[5].Value = xLst[i].xLineType;
                    xRow[6].Value = xLst[i].xLineWt;
                    xRow[7].Value = xLst[i].xShow;
                }

                return;
            }
            catch
            {
                // Any failure here is swallowed without a message, and the caller gets no sign
                // that the sheet wasn't refreshed.
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Same read-then-write flow as PopBreakCH, for dbo.PTM_PrjActiveStretch, with eight
        /// columns; unlike PopBreakCH it shows the exception message to the user.
        /// </summary>
        public static void PopActiveStretches(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                List<ActiveStretch> xLst = new List<ActiveStretch>();
                SqlCommand Cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjActiveStretch", DBConn);
                Cmd.CommandType = CommandType.Text;

                using (SqlDataReader Reader = Cmd.ExecuteReader())
                {
                    while (Reader.Read())
                    {
                        ActiveStretch xTmp = new ActiveStretch();

                        if (Reader["xID"] != null)
                            xTmp.xID = Reader["xID"].ToString();

                        // Only the two RD bounds are converted to numbers; the kilometre, V1,
                        // remark and date columns are kept as their text forms.
                        if (Reader["xRDFrom"] != DBNull.Value)
                            xTmp.xRDFrom = Convert.ToDouble(Reader["xRDFrom"].ToString());

                        if (Reader["xRDTo"] != DBNull.Value)
                            xTmp.xRDTo = Convert.ToDouble(Reader["xRDTo"].ToString());

                        if (Reader["xKMtrFrom"] != null)
                            xTmp.xKMtrFrom = Reader["xKMtrFrom"].ToString();

                        if (Reader["xKMtrTo"] != null)
                            xTmp.xKMtrTo = Reader["xKMtrTo"].ToString();

                        if (Reader["xV1"] != null)
                            xTmp.xV1 = Reader["xV1"].ToString();

                        if (Reader["xRemark"] != null)
                            xTmp.xRemark = Reader["xRemark"].ToString();

                        if (Reader["xDate"] != null)
                            xTmp.xDate = Reader["xDate"].ToString();

                        xLst.Add(xTmp);
                    }
                }


                int xRowNos = 0;

                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();
                Row xRow = mWS.Rows[0];

                xRow[0].Value = "xID";
                xRow[1].Value = "xRDFrom";
                xRow[2].Value = "xRDTo";
                xRow[3].Value = "xKMtrFrom";
                xRow[4].Value = "xKMtrTo";
                xRow[5].Value = "xV1";
                xRow[6].Value = "xRemark";
                xRow[7].Value = "xDate";
                mWS.FreezeRows(0);

                for (int i = 0; i < xLst.Count; i++)
                {
                    xRowNos += 1;

                    // Rows are written in the order the query returns them, since the SELECT has
                    // no ORDER BY.
                    xRow = mWS.Rows[xRowNos];

                    xRow[0].Value = xLst[i].xID;
                    xRow[1].Value = xLst[i].xRDFrom;
                    xRow[2].Value = xLst[i].xRDTo;
                    xRow[3].Value = xLst[i].xKMtrFrom;
                    xRow[4].Value = xLst[i].xKMtrTo;
                    xRow[5].Value = xLst[i].xV1;
                    xRow[6].Value = xLst[i].xRemark;
                    xRow[7].Value = xLst[i].xDate;

                }

                return;
            }
            catch (Exception ex)
            {
                // Shows the message and returns; the finally block still runs EndUpdate.
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Writes dbo.PTM_PrjResource as an indented-by-order tree: three-character IDs are roots,
        /// and each level below adds three characters to its parent's ID, down to twelve
        /// characters. A sixteenth sheet column shows a unit name that is looked up from xUnitID.
        /// </summary>
        public static void PopResources(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Runs before any rows are written, ahead of the Units.xGetNameFromID lookups used
                // in the write loops.
                Units.DownLoad(DBConn);

                List<Resource> xLst = new List<Resource>();
                SqlCommand Cmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjResource", DBConn);
                Cmd.CommandType = CommandType.Text;

                using (SqlDataReader Reader = Cmd.ExecuteReader())
                {
                    while (Reader.Read())
                    {
                        Resource xTmp = new Resource();

                        if (Reader["xID"] != null)
                            xTmp.xID = Reader["xID"].ToString();

                        if (Reader["xCode"] != null)
                            xTmp.xCode = Reader["xCode"].ToString();

                        if (Reader["xName"] != null)
                            xTmp.xName = Reader["xName"].ToString();

                        if (Reader["xDescription"] != null)
                            xTmp.xDescription = Reader["xDescription"].ToString();

                        if (Reader["xUnitID"] != null)
                            xTmp.xUnitID = Reader["xUnitID"].ToString();

                        if (Reader["xRate"] != DBNull.Value)
                            xTmp.xRate = Convert.ToDouble(Reader["xRate"].ToString());

                        // The xTimeDependent column is stored in the xRoundOff property and
                        // written back under the xTimeDependent header in column 7.
                        if (Reader["xTimeDependent"] != DBNull.Value)
                            xTmp.xRoundOff = Convert.ToBoolean(Reader["xTimeDependent"].ToString());

                        // Converted to a 16-bit integer, so a stored value outside -32768..32767
                        // throws and the catch below reports it.
                        if (Reader["xMultiTask"] != DBNull.Value)
                            xTmp.xMultiTask = Convert.ToInt16(Reader["xMultiTask"].ToString());

                        if (Reader["xCapacity"] != DBNull.Value)
                            xTmp.xCapacity = Convert.ToDouble(Reader["xCapacity"].ToString());

                        if (Reader["xSeqNo"] != DBNull.Value)
                            xTmp.xSeqNo = Convert.ToInt32(Reader["xSeqNo"].ToString());

                        if (Reader["V1"] != DBNull.Value)
                            xTmp.V1 = Convert.ToInt32(Reader["V1"].ToString());

                        // Likewise, xClubDist is carried in xMTDist and written under the
                        // xClubDist header in column 12.
                        if (Reader["xClubDist"] != DBNull.Value)
                            xTmp.xMTDist = Convert.ToDouble(Reader["xClubDist"].ToString());

                        if (Reader["xAUMF"] != DBNull.Value)
                            xTmp.xAUMF = Convert.ToDouble(Reader["xAUMF"].ToString());

                        if (Reader["xAUorBrand"] != null)
                            xTmp.xAUorBrand = Reader["xAUorBrand"].ToString();

                        if (Reader["xAdvNoticeDays"] != DBNull.Value)
                            xTmp.xAdvNoticeDays = Convert.ToDouble(Reader["xAdvNoticeDays"].ToString());

                        xLst.Add(xTmp);
                    }
                }


                // Shared row counter for all four nesting levels, so each child row follows its
                // parent directly and the next root comes after the parent's whole subtree.
                int xRowNos = 0;

                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();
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

                // Only the roots are sorted by ID; children at each level keep the reader's order.
                // Records whose ID length isn't 3, 6, 9 or 12, or whose prefix matches no written
                // parent, are never written.
                var XX3 = xLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xID).ToList();
                for (int i = 0; i < XX3.Count; i++)
                {
                    xRowNos += 1;

                    xRow = mWS.Rows[xRowNos];

                    xRow[0].Value = XX3[i].xID;
                    xRow[1].Value = XX3[i].xCode;
                    xRow[2].Value = XX3[i].xName;
                    xRow[3].Value = XX3[i].xDescription;
                    xRow[4].Value = XX3[i].xUnitID;
                    // The unit name is computed per row and isn't stored on the Resource object.
                    xRow[5].Value = Units.xGetNameFromID(XX3[i].xUnitID);
                    xRow[6].Value = XX3[i].xRate;
                    xRow[7].Value = XX3[i].xRoundOff;
                    xRow[8].Value = XX3[i].xMultiTask;
                    xRow[9].Value = XX3[i].xCapacity;
                    xRow[10].Value = XX3[i].xSeqNo;
                    xRow[11].Value = XX3[i].V1;
                    xRow[12].Value = XX3[i].xMTDist;
                    xRow[13].Value = XX3[i].xAUMF;
                    xRow[14].Value = XX3[i].xAUorBrand;
                    xRow[15].Value = XX3[i].xAdvNoticeDays;

                    // Children of a root are the six-character IDs whose first three characters
                    // equal the root ID; for example, "001" picks up "001002" but not "002001" or
                    // "001002003".
                    var XX6 = xLst.FindAll(p => ((p.xID.Length == 6) && (p.xID.Substring(0, 3) == XX3[i].xID)));

                    for (int j = 0; j < XX6.Count; j++)
                    {
                        xRowNos += 1;

                        xRow = mWS.Rows[xRowNos];

                        xRow[0].Value = XX6[j].xID;
                        xRow[1].Value = XX6[j].xCode;
                        xRow[2].Value = XX6[j].xName;
                        xRow[3].Value = XX6[j].xDescription;
                        xRow[4].Value = XX6[j].xUnitID;
                        xRow[5].Value = Units.xGetNameFromID(XX6[j].xUnitID);
                        xRow[6].Value = XX6[j].xRate;
                        xRow[7].Value = XX6[j].xRoundOff;
                        xRow[8].Value = XX6[j].xMultiTask;
                        xRow[9].Value = XX6[j].xCapacity;
                        xRow[10].Value = XX6[j].xSeqNo;
                        xRow[11].Value = XX6[j].V1;
                        xRow[12].Value = XX6[j].xMTDist;
                        xRow[13].Value = XX6[j].xAUMF;
                        xRow[14].Value = XX6[j].xAUorBrand;
                        xRow[15].Value = XX6[j].xAdvNoticeDays;

                        // Grandchildren match on the first six characters, so "001002003" is
                        // placed directly under "001002".
                        var XX9 = xLst.FindAll(p => ((p.xID.Length == 9) && (p.xID.Substring(0, 6) == XX6[j].xID)));

                        for (int k = 0; k < XX9.Count; k++)
                        {
                            xRowNos += 1;

                            xRow = mWS.Rows[xRowNos];

                            xRow[0].Value = XX9[k].xID;
                            xRow[1].Value = XX9[k].xCode;
                            xRow[2].Value = XX9[k].xName;
                            xRow[3].Value = XX9[k].xDescription;
                            xRow[4].Value = XX9[k].xUnitID;
                            xRow[5].Value = Units.xGetNameFromID(XX9[k].xUnitID);
                            xRow[6].Value = XX9[k].xRate;
                            xRow[7].Value = XX9[k].xRoundOff;
                            xRow[8].Value = XX9[k].xMultiTask;
                            xRow[9].Value = XX9[k].xCapacity;
                            xRow[10].Value = XX9[k].xSeqNo;
                            xRow[11].Value = XX9[k].V1;
                            xRow[12].Value = XX9[k].xMTDist;
                            xRow[13].Value = XX9[k].xAUMF;
                            xRow[14].Value = XX9[k].xAUorBrand;
                            xRow[15].Value = XX9[k].xAdvNoticeDays;

                            // The deepest level handled; IDs of 12 characters match on their first
                            // nine, and nothing longer is looked up. Each level rescans the full
                            // list, so the work grows with the number of parents times the list
                            // size.
                            var XX12 = xLst.FindAll(p => ((p.xID.Length == 12) && (p.xID.Substring(0, 9) == XX9[k].xID)));

                            for (int l = 0; l < XX12.Count; l++)
                            {
                                xRowNos += 1;

                                xRow = mWS.Rows[xRowNos];

                                xRow[0].Value = XX12[l].xID;
                                xRow[1].Value = XX12[l].xCode;
                                xRow[2].Value = XX12[l].xName;
                                xRow[3].Value = XX12[l].xDescription;
                                xRow[4].Value = XX12[l].xUnitID;
                                xRow[5].Value = Units.xGetNameFromID(XX12[l].xUnitID);
                                xRow[6].Value = XX12[l].xRate;
                                xRow[7].Value = XX12[l].xRoundOff;
                                xRow[8].Value = XX12[l].xMultiTask;
                                xRow[9].Value = XX12[l].xCapacity;
                                xRow[10].Value = XX12[l].xSeqNo;
                                xRow[11].Value = XX12[l].V1;
                                xRow[12].Value = XX12[l].xMTDist;
                                xRow[13].Value = XX12[l].xAUMF;
                                xRow[14].Value = XX12[l].xAUorBrand;
                                xRow[15].Value = XX12[l].xAdvNoticeDays;
                            }
                        }
                    }
                }

                return;
            }
            catch (Exception ex)
            {
                // Reports the failure; since rows are only written after the reader finishes, a
                // conversion error during reading leaves the old sheet contents unchanged.
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // Always ends the update batch begun before the sheet was cleared, so the control
                // resumes redrawing.
                SpSh.Document.EndUpdate();
            }
        }

    }
}
