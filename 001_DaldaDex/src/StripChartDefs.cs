/*
 * Keeps a static in-memory cache of strip chart entries in step with the table
 * dbo.PTM_PrjStripChartDef and with WinForms tree, label and text controls. An entry's xID sets
 * its tree level: three-character IDs are roots, six-character IDs sit under the root their first
 * three characters name, and nine-character IDs sit under a six-character one. DownLoad fills the
 * cache. UI handlers validate input, turn label text into prefixed IDs with the Rev helpers and
 * change the cache, then write through UpLoadSingle, UpLoadByTypeAndName or UpLoad; each of these
 * deletes the matching rows before ActualDBUpLoad inserts the cached copies. The Pop helpers turn
 * stored IDs back into label text, and WritetoFile and xReadFile move six-character entries
 * through CSV. Most methods catch every exception and signal failure only as a no-op, false, null,
 * "" or "-".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    public class StripChartDefs
    {
        /// <summary>
        /// The one shared cache. Lookups, validations and UI fills read it and edits change its
        /// entries in place. DownLoad and xReadFile assign a new list, so a reference taken before
        /// those calls keeps the old entries.
        /// </summary>
        static List<StripChartDef> mLst = new List<StripChartDef>();

        #region "External Methods"
        /// <summary>
        /// Rewrites one row from the cache: the row with this xID is deleted, then the cached entry
        /// with that xID is inserted. If the delete fails, nothing is inserted. If the cache no
        /// longer holds the ID, the delete still stands and the row is gone. The inserted values
        /// come from the cache, so callers change the cache entry first.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn,string xID)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStripChartDef WHERE xID = '" + SqlText(xID) + "' ")) { return; }
                StripChartDef oItem = mLst.Find(p => p.xID == xID);
                if (oItem == null) { return; }

                ActualDBUpLoad(DBConn, new List<StripChartDef> { oItem });
            }
            catch { }
        }

        /// <summary>
        /// Works like UpLoadSingle but is keyed by three-character prefix and exact name. The SQL
        /// filter (LEN, LEFT) and the cache filter (Length, Substring) select the same kind of
        /// six-character entry. The delete removes every matching row, while Find reinserts only
        /// the first matching cache entry.
        /// </summary>
        public static void UpLoadByTypeAndName(SqlConnection DBConn,string xTypeId, string xName)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStripChartDef WHERE LEN(xID) = 6 AND LEFT(xID,3) = '" + SqlText(xTypeId) + "' AND xName = '" + SqlText(xName) + "' ")) { return; }
                StripChartDef oItem = mLst.Find(p => (p.xID.Length == 6 && p.xID.Substring(0, 3) == xTypeId && p.xName == xName));
                if (oItem == null) { return; }

                ActualDBUpLoad(DBConn, new List<StripChartDef> { oItem });
            }
            catch { }
        }

        /// <summary>
        /// Replaces the whole table with a copy of the cache. True reports that the delete ran; the
        /// outcome of the inserts is not part of the result.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStripChartDef")) { return false; }
                ActualDBUpLoad(DBConn, mLst.ToList());
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Sends the entries as multi-row INSERTs of up to 100 rows, with i = j*100 + p walking the
        /// list. With 250 entries, batch 0 covers 0–99, batch 1 covers 100–199 and batch 2 covers
        /// 200–249; i ends at 299 and the loop stops. With an empty list, i reaches 99, no
        /// statement runs and the loop ends. With exactly 100 entries a second pass appends
        /// nothing, and no INSERT is sent for it.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn,List<StripChartDef> xLst)
        {
            try
            {
                int i = 0;
                int j = 0;
                // All rows written by one call share this xTimeStamp and the user ID from
                // GVar.ConnString.UserID.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool bUploadValues = false;
                    StringBuilder xStrValues = new StringBuilder();
                    for (int p = 0; p <= 99; p++)
                    {
                        i = (j * 100) + p;
                        if (i < xLst.Count)
                        {
                            StripChartDef oItem = xLst[i];
                            // Each tuple starts with a comma, and Substring(1) below drops the
                            // first one. The value order must match the INSERT column list.
                            // ApplyRPFilter is written as "True" or "False", which
                            // Convert.ToBoolean accepts when ActualDBDownLoad reads it back.
                            xStrValues.Append(",('" + SqlText(oItem.xID) + "','" + SqlText(oItem.xName) + "','" + SqlText(oItem.xPhase) + "','" + SqlText(oItem.xWF) + "','" + SqlText(oItem.xItem) + "','" + SqlText(oItem.xSetting) + "'," +
                                "'" + SqlText(oItem.xV1) + "','" + SqlText(oItem.xV2) + "','" + oItem.xSeqNo.ToString() + "'" +
                                ",'" + oItem.ApplyRPFilter.ToString() + "','" + SqlText(oItem.RPFieldName) + "','" + SqlText(oItem.RPFieldValue) + "'," +
                                "'" + SqlText(oItem.xWCMonth) + "','" + SqlText(oItem.xStrSSID) + "','" + SqlText(GVar.ConnString.UserID) + "','" + xTimeStamp + "')");

                            bUploadValues = true;
                        }
                    }
                    j = j + 1;
                    if (bUploadValues)
                    {
                        string xSQL = "INSERT INTO dbo.PTM_PrjStripChartDef (xID,xName,xPhase,xWF,xItem,xSetting, xV1,xV2,xSeqNo,ApplyRPFilter,RPFieldName,RPFieldValue,xWCMonth,xStrSS,xUserId,xTimeStamp) VALUES" + xStrValues.ToString().Substring(1);
                        // The return value is not checked, so a failing batch does not stop later
                        // batches and the method still returns true.
                        CQSQL.ExeNonQuery(DBConn, xSQL);
                    }
                } while (i < xLst.Count);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds entries from every remaining row of an open reader and trims each text column.
        /// The column xStrSS fills xStrSSID. The reader is read to its end; the caller disposes it.
        /// </summary>
        public static List<StripChartDef> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<StripChartDef> xLst = new List<StripChartDef>();
                while (oReader.Read())
                {
                    StripChartDef oData = new StripChartDef();
                    oData.xID = oReader["xID"].ToString().Trim();
                    oData.xName = oReader["xName"].ToString().Trim();
                    oData.xPhase = oReader["xPhase"].ToString().Trim();
                    oData.xWF = oReader["xWF"].ToString().Trim();
                    oData.xItem = oReader["xItem"].ToString().Trim();
                    oData.xSetting = oReader["xSetting"].ToString().Trim();
                    oData.xStrSSID = oReader["xStrSS"].ToString().Trim();

                    oData.xV1 = oReader["xV1"].ToString().Trim();
                    // For three-character IDs, a V1 of "-9999", "" or "-" is replaced with the
                    // name, so these roots always have text for the brackets xPopReportTypes
                    // shows. xUpDateGRPName uses the same fallback for "" and "-".
                    if (oData.xID.Length == 3)
                    {
                        if ((oData.xV1 == "-9999") || (oData.xV1 == "") || (oData.xV1 == "-")) {
                            oData.xV1 = oData.xName;
                        }
                        else {
                            oData.xV1 = oReader["xV1"].ToString().Trim();
                        }
                    }
                    else
                    {
                        oData.xV1 = oReader["xV1"].ToString().Trim();
                    }
                   
                    oData.xV2 = oReader["xV2"].ToString().Trim();
                    // A missing or non-numeric xSeqNo is read as 0. A non-boolean ApplyRPFilter
                    // throws here; the catch then returns an empty list, which drops every row
                    // read so far.
                    int xSeqNo;
                    int.TryParse(oReader["xSeqNo"].ToString(), out xSeqNo);
                    oData.xSeqNo = xSeqNo;
                    oData.ApplyRPFilter = Convert.ToBoolean(oReader["ApplyRPFilter"].ToString());
                    oData.RPFieldName = oReader["RPFieldName"].ToString().Trim();
                    oData.RPFieldValue = oReader["RPFieldValue"].ToString().Trim();
                    oData.xWCMonth = oReader["xWCMonth"].ToString().Trim();

                    xLst.Add(oData);
                }

                return xLst;
            }
            catch
            {
                return new List<StripChartDef>();
            }
        }

        /// <summary>
        /// Reloads the cache; ExecuteReader needs the connection already open. The cache is cleared
        /// first, so a failing query leaves it empty rather than stale. A failing row read empties
        /// it too, because ActualDBDownLoad then returns an empty list.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
               mLst.Clear();

               // Columns are read by name in ActualDBDownLoad, so their order in the table does
               // not matter.
               SqlCommand oCommand = new SqlCommand("SELECT * FROM dbo.PTM_PrjStripChartDef", DBConn);
               oCommand.CommandType = CommandType.Text;
               using (SqlDataReader oReader = oCommand.ExecuteReader())
               {
                   mLst = ActualDBDownLoad(oReader);
               }

               if (mLst.Count == 0)
               {
                   // With the cache empty, this writes nothing and leaves the table as it is.
                   xAddDefaultGroup(DBConn);
               }
            }
            catch { }
        }

        /// <summary>
        /// Copies back into the main table every row of dbo.xDel_PTM_PrjStripChartDef whose
        /// DelTimeStamp equals the given value. Only the table changes; the cache shows these rows
        /// after the next DownLoad.
        /// </summary>
        public static bool Recover(SqlConnection DBConn,string xDelTimeStamp)
        {
            try
            {
                string xSQL = "INSERT INTO dbo.PTM_PrjStripChartDef(xID, xName, xPhase, xWF, xItem, xRes, xV1, xV2, xSeqNo, xStructure, ApplyRPFilter, RPFieldName, RPFieldValue, xWCMonth, xStrSS, xUserId, xTimeStamp)" +
                              "SELECT xID, xName, xPhase, xWF, xItem, xRes, xV1, xV2, xSeqNo, xStructure, ApplyRPFilter, RPFieldName, RPFieldValue, xWCMonth, xStrSS, xUserId, xTimeStamp FROM dbo.xDel_PTM_PrjStripChartDef " +
                              "WHERE DelTimeStamp = '" + SqlText(xDelTimeStamp) + "'";
                return CQSQL.ExeNonQuery(DBConn, xSQL);
            }
            catch { return false; }
        }
     #endregion

        #region "Private Methods"
        /// <summary>
        /// Fits a value inside a single-quoted SQL literal: null becomes "" and each quote is
        /// doubled, so it's becomes it''s.
        /// </summary>
        static string SqlText(string xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Returns the highest cached xSeqNo plus one, for example 8 when the entries hold 3, 7 and
        /// 5, or 1 for an empty cache. The numbers run across all entries and order every tree and
        /// list display.
        /// </summary>
        static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0) { return 1; }

                var xLst = (from p in mLst orderby p.xSeqNo descending select p).ToList();
                if (xLst.Count == 0) { return 1; }

                return xLst[0].xSeqNo + 1;
            }
            catch { return 0; }
        }

        /// <summary>
        /// Gives the next six-character ID under a prefix. Matching IDs are sorted as strings,
        /// which is numeric order for digit IDs of equal length. The highest one is parsed and
        /// incremented, so "301101" and "301102" give "301103". With no match the result is the
        /// prefix plus "101". A highest ID that is not a whole number throws, and the result is "".
        /// </summary>
        public static string xGetNewID6(string xID)
        {
            try
            {
                var xLst = (from p in mLst where p.xID.Length == 6 && p.xID.Substring(0,3) == xID orderby  p.xID descending select p).ToList();
                if (xLst.Count == 0) { return xID + "101"; }

                return Convert.ToString(Convert.ToInt32(xLst[0].xID) + 1);
            }
            catch { return ""; }
        }

        /// <summary>
        /// Returns the first entry with this exact ID, or null when there is none. The catch
        /// returns a new empty object instead.
        /// </summary>
        public static StripChartDef xGetByID(string xID)
        {
            try
            {
                if (mLst.Count == 0) { return null; }
                var oItem = mLst.Find(p => p.xID == xID);
                if (oItem == null) { return null; }

                return oItem;
            }
            catch { return new StripChartDef(); }
        }

        /// <summary>
        /// Finds the first entry whose ID starts with the type and whose name equals xName,
        /// compared case-sensitively. An ID shorter than three characters, checked before a match,
        /// throws; a new empty object then comes back instead of null.
        /// </summary>
        public static StripChartDef xGetFromName(string xName, string xType)
        {
            try
            {
                if (mLst.Count == 0) { return null; }
                var oItem = mLst.Find(p => p.xID.Substring(0, 3) == xType &&  p.xName == xName);
                if (oItem == null) { return null; }

                return oItem;
            }
            catch { return new StripChartDef(); }
        }

        /// <summary>
        /// Returns a new list in string order of xID, so "301" comes before "301101". The entries
        /// are the cached objects, so editing them edits the cache.
        /// </summary>
        public static List<StripChartDef> xGetList()
        {
            try
            {
                return (from p in mLst orderby p.xID select p).ToList();
            }
            catch { return new List<StripChartDef>(); }
        }

        /// <summary>
        /// Deletes the entry behind the selected node, whose Name is its xID because both populate
        /// methods key nodes by ID. The user confirms first. The cache changes only after the table
        /// delete succeeds. The tree is then rebuilt as the flat list for the deleted ID's first
        /// three characters.
        /// </summary>
        public static void xDeleteClick(SqlConnection DBConn,TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    MessageBox.Show("Please selete the report type.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (MessageBox.Show("Delete, Are you sure ? ", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                string xID = TV.SelectedNode.Name;
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStripChartDef WHERE xID = '" + SqlText(xID) + "' ")) { return; }
                mLst.RemoveAll(p => p.xID == xID);

                string xTypeId = xID.Substring(0, 3);
                xPopReportSC(TV, xTypeId);
            }
            catch { }
        }

        /// <summary>
        /// Builds up to three levels. Three-character IDs whose first character equals xType become
        /// roots labelled "name ( V1 )". Six-character IDs starting with a root's ID become its
        /// children, and nine-character IDs starting with a child's ID become grandchildren. Each
        /// level is ordered by xSeqNo and keyed by xID. The finally block ends the update even
        /// after an exception, keeping the nodes added so far.
        /// </summary>
        public static void xPopReportTypes(SqlConnection DBConn, TreeView TV, string xType)
        {
            try
            {
                TV.Nodes.Clear();
                TV.BeginUpdate();

                if ((mLst.Count == 0) &&(mLst.Count == 0)) { xAddDefaultGroup(DBConn); }

                var xLst3 = (from p in mLst where p.xID.Length == 3 && p.xID.Substring(0,1) == xType orderby p.xSeqNo select p).ToList();

                for (int i = 0; i <= xLst3.Count - 1; i++)
                {
                    ToolTip tp = new ToolTip();
                    TV.Nodes.Add(xLst3[i].xID, xLst3[i].xName + " ( " + xLst3[i].xV1 + " )");

                    var xLst6 = (from p in mLst where p.xID.Substring(0, 3) == xLst3[i].xID && p.xID.Length == 6 orderby p.xSeqNo select p).ToList();
                    for (int j = 0; j <= xLst6.Count - 1; j++)
                    {
                        // Nodes[i] is the root just added for xLst3[i], because the tree was
                        // cleared and roots are added in list order. Nodes[i].Nodes[j] relies on
                        // the same pairing.
                        TV.Nodes[i].Nodes.Add(xLst6[j].xID, xLst6[j].xName);

                        var xLst9 = (from p in mLst where p.xID.Length == 9 && p.xID.Substring(0,6) == xLst6[j].xID orderby p.xSeqNo select p).ToList();
                        for (int y = 0; y <= xLst9.Count - 1; y++)
                        {
                            TV.Nodes[i].Nodes[j].Nodes.Add(xLst9[y].xID, xLst9[y].xName);
                        }
                    }
                }
            }
            catch { }
            finally
            {
                TV.EndUpdate();
            }
        }

        /// <summary>
        /// Turns a stored phase value into label text, the reverse of RevPhase. A value starting
        /// with "SI" is looked up in Phases; any other value goes to SSs and is shown with "SS:" in
        /// front. A failed lookup leaves the label as it was. So does a value such as "-", because
        /// Substring throws and the catch swallows it.
        /// </summary>
        static void PopPhase(string xName, Label lbl)
        {
            try
            {
                string xText = "";
                if (xName.Substring(0, 2) == "SI") 
                {
                    if (!Phases.xGetNameFromID(xName.Substring(2), out xText)) { return; }
                }
                else 
                {
                    if (!SSs.GetNameFromID(xName.Substring(2), out xText)) { return; }
                    xText = "SS:" + xText;
                }

                lbl.Text = xText;
            }
            catch { }
        }

        /// <summary>
        /// Uses the PopPhase scheme with WorkFronts for "SI" values, reversing RevWF.
        /// </summary>
        static void PopWF(string xName, Label lbl)
        {
            try
            {
                string xText = "";
                if (xName.Substring(0, 2) == "SI") 
                {
                    if (!WorkFronts.xGetNameFromID(xName.Substring(2), out xText)) { return; }
                }
                else 
                {
                    if (!SSs.GetNameFromID(xName.Substring(2), out xText)) { return; }
                    xText = "SS:" + xText;
                }

                lbl.Text = xText;
            }
            catch { }
        }

        /// <summary>
        /// Reverses RevWFItem: the two-character prefix is dropped and the rest always goes to SSs.
        /// The lookup result is not checked, so the label is set even when the lookup reports
        /// failure.
        /// </summary>
        static void PopWFItem(string xName, Label lbl)
        {
            try
            {
                string xText = "";
                SSs.GetNameFromID(xName.Substring(2), out xText);
                xText = "SS:" + xText;
                lbl.Text = xText;
            }
            catch { }
        }

        /// <summary>
        /// Uses the PopPhase scheme with Resources for "SI" values, reversing RevItem.
        /// </summary>
        static void PopItem(string xName, Label lbl)
        {
            try
            {
                string xText = "";
                if (xName.Substring(0, 2) == "SI") 
                {
                    if (!Resources.xGetNameFromID(xName.Substring(2), out xText)) { return; }
                }
                else 
                {
                    if (!SSs.GetNameFromID(xName.Substring(2), out xText)) { return; }
                    xText = "SS:" + xText;
                }

                lbl.Text = xText;
            }
            catch { }
        }
        
        /// <summary>
        /// Uses the PopPhase scheme with Structures.GetNameByID for "SI" values, reversing RevSTR.
        /// </summary>
        static void PopSTR(string xName, Label lbl)
        {
            try
            {
                string xText = "";
                if (xName.Substring(0, 2) == "SI")
                {
                    if (!Structures.GetNameByID(xName.Substring(2), out xText)) { return; }
                }
                else
                {
                    if (!SSs.GetNameFromID(xName.Substring(2), out xText)) { return; }
                    xText = "SS:" + xText;
                }

                lbl.Text = xText;
            }
            catch { }
        }

        /// <summary>
        /// Lists the six-character entries under one type, ordered by xSeqNo, with the xID as key
        /// and the name as text. Callers can then select an entry with Nodes[xID], and xSCPopInRev
        /// can find it by text and key prefix.
        /// </summary>
        public static void xPopReportSC(TreeView TV, string xRepTypeId)
        {
            try
            {
                TV.Nodes.Clear();
                TV.BeginUpdate();

                var xLst = (from p in mLst where p.xID.Substring(0, 3) == xRepTypeId && p.xID.Length == 6 orderby p.xSeqNo select p).ToList();
                for (int i = 0; i <= xLst.Count - 1; i++)
                {
                    TV.Nodes.Add(xLst[i].xID, xLst[i].xName);
                }
            }
            catch { }
            finally
            {
                TV.EndUpdate();
            }
        }

        /// <summary>
        /// Loads the selected entry into the edit controls. Nodes named "201" and "202" take their
        /// labels from gCur and stop there. Other nodes are looked up by name and type, and each
        /// stored ID is turned back into text by the Pop helpers.
        /// </summary>
        public static void xSCPopInRev(TreeView TV, TextBox TxtName, Label lblPhase, Label lblWF, Label lblItem, Label lblSettings, Label lblSTR)
        {
            try
            {
                if (TV.SelectedNode == null) { return; }

                // This runs before the "201" and "202" checks, so every selection sets the work
                // front label from gCur when WFSSID9 has six characters. A later PopWF may
                // overwrite it.
                if (gCur.WFSSID9.Length == 6) { lblWF.Text = "SS:" + SSs.GetNameFromID(gCur.WFSSID9); }

                if (TV.SelectedNode.Name == "201")
                {
                    if (gCur.PhaseSSID.Length == 6) { lblPhase.Text = "SS:" + SSs.GetNameFromID(gCur.PhaseSSID); }
                    if (gCur.ItemID9.Length == 9) { lblItem.Text = Resources.xGetNameFromID(gCur.ItemID9); }
                    return; 
                }

                if (TV.SelectedNode.Name == "202") 
                {
                    
                    if (gCur.PhSelID.Length == 6) { lblPhase.Text = Phases.xGetNameFromID(gCur.PhSelID); }
                    if (gCur.ItemSSID.Length == 9)  { lblItem.Text = "SS:" + SSs.GetNameFromID(gCur.ItemSSID); }
                    return; 
                }

                // The node text serves as the name, so this finds only nodes whose text is exactly
                // the name, as xPopReportSC builds them.
                StripChartDef oItem = xGetFromName(TV.SelectedNode.Text, (TV.SelectedNode.Name.Substring(0,3)));
                if (oItem == null) { return; }

                TxtName.Text = oItem.xName;
                PopPhase(oItem.xPhase, lblPhase);
                PopWF(oItem.xWF, lblWF);
                PopItem(oItem.xItem, lblItem);
                PopSTR(oItem.xStrSSID, lblSTR);
                lblSettings.Text = oItem.xSetting;
               
            }
            catch { }
        }

        /// <summary>
        /// Handles entries whose work front and item both resolve through SSs and which carry a
        /// month. xWCMonth is read as four characters, then two: the text is the CalenderDays month
        /// name for characters 4–5, a dash, then characters 0–3. The pair selects a combo item only
        /// when key and text both match, since KeyValuePair compares by value. A stored "-" throws
        /// on Substring and leaves the combo unchanged.
        /// </summary>
        public static void xSCWFItemPopInRev(TreeView TV, TextBox TxtName, Label lblPhase, Label lblWFItemLeft, Label lblWFItemRight, Label lblSettings, Label lblSTR, ComboBox cmb)
        {
            try
            {
                if (TV.SelectedNode == null) { return; }
                StripChartDef oItem = xGetFromName(TV.SelectedNode.Text, (TV.SelectedNode.Name.Substring(0, 3)));
                if (oItem == null) { return; }

                TxtName.Text = oItem.xName;
                PopPhase(oItem.xPhase, lblPhase);
                PopWFItem(oItem.xWF, lblWFItemLeft);
                PopWFItem(oItem.xItem, lblWFItemRight);
                PopSTR(oItem.xStrSSID,lblSTR);
                lblSettings.Text = oItem.xSetting;

                string xID = oItem.xWCMonth;
                cmb.SelectedItem = (new KeyValuePair<string, string>(xID, CalenderDays.xGetMonthFromID(xID.Substring(4, 2)) + "-" + xID.Substring(0, 4)));
            }
            catch { }
        }

        /// <summary>
        /// Checks a new entry and stops at the first failure with a message. The trimmed name must
        /// be present and must not match any cached name of any type, ignoring case. The work front
        /// and item labels must be filled.
        /// </summary>
        public static bool xValidation1(TextBox txtName, Label lblPhase, Label lblWF, Label lblItem)
        {
            try
            {
                string xName = txtName.Text.Trim();
                if (string.IsNullOrEmpty(xName)) { MessageBox.Show("Invalid Report ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                var xLst = (from p in mLst where p.xName.ToLower() == xName.ToLower() orderby p.xSeqNo select p).ToList();
                if (xLst.Count > 0) { MessageBox.Show("Report Name already exists",GVar.PTM.Prj.Caption,MessageBoxButtons.OK,MessageBoxIcon.Error); return false; }

                if (lblWF.Text == "") { MessageBox.Show("Please select Work Front ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                if (lblItem.Text == "") { MessageBox.Show("Please select Item ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Runs the checks for an edit. The entry keyed by the selected node is left out of the
        /// name check, so keeping the current name passes. With no selected node the query throws,
        /// and the method returns false without a message.
        /// </summary>
        public static bool xValidationUpdate(TreeView TV, TextBox txtName, Label lblPhase, Label lblWF, Label lblItem)
        {
            try
            {
                string xName = txtName.Text.Trim();
                if (string.IsNullOrEmpty(xName)) { MessageBox.Show("Invalid Report ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                var xLst = (from p in mLst where p.xID != TV.SelectedNode.Name && p.xName.ToLower() == xName.ToLower() orderby p.xSeqNo select p).ToList();
                if (xLst.Count > 0) { MessageBox.Show("Report Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                if (lblWF.Text == "") { MessageBox.Show("Please select Work Front ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                if (lblItem.Text == "") { MessageBox.Show("Please select Item ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Checks a new entry that needs two phases. A missing selected node returns false
        /// silently. The name must be new across all entries, and all four labels must be filled.
        /// </summary>
        public static bool xValidationRFI(TreeView TV, TextBox txtName, Label lblRFIPhase, Label lblRefPhase, Label lblWF, Label lblItem)
        {
            try
            {
                if (TV.SelectedNode == null) { return false; }

                string xName = txtName.Text.Trim();
                if (string.IsNullOrEmpty(xName)) { MessageBox.Show("Invalid Report ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                var xLst = (from p in mLst where p.xName.ToLower() == xName.ToLower() orderby p.xSeqNo select p).ToList();
                if (xLst.Count > 0) { MessageBox.Show("Report Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                if (lblRFIPhase.Text == "") { MessageBox.Show("Please select RFI Phase", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                if (lblRefPhase.Text == "") { MessageBox.Show("Please select Ref. Phase", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                if (lblWF.Text == "") { MessageBox.Show("Please select Work Front ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                if (lblItem.Text == "") { MessageBox.Show("Please select Item ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Runs xValidationRFI's checks for an edit, leaving the selected entry out of the name
        /// check. With no selected node the query throws, and the method returns false without a
        /// message.
        /// </summary>
        public static bool xUpdateValidationRFI(TreeView TV, TextBox txtName, Label lblRFIPhase, Label lblRefPhase, Label lblWF, Label lblItem)
        {
            try
            {
                string xName = txtName.Text.Trim();
                if (string.IsNullOrEmpty(xName)) { MessageBox.Show("Invalid Report ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                var xLst = (from p in mLst where p.xID != TV.SelectedNode.Name && p.xName.ToLower() == xName.ToLower() orderby p.xSeqNo select p).ToList();
                if (xLst.Count > 0) { MessageBox.Show("Report Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                if (lblRFIPhase.Text == "") { MessageBox.Show("Please select RFI Phase", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                if (lblRefPhase.Text == "") { MessageBox.Show("Please select Ref. Phase", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                if (lblWF.Text == "") { MessageBox.Show("Please select Work Front ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                if (lblItem.Text == "") { MessageBox.Show("Please select Item ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Unlike xValidationUpdate, this returns false at once when no node is selected.
        /// </summary>
        public static bool xUpdateValidationSC(TreeView TV, TextBox txtName, Label lblPhase, Label lblWF, Label lblItem)
        {
            try
            {
                if (TV.SelectedNode == null) { return false; }

                string xName = txtName.Text.Trim();
                if (string.IsNullOrEmpty(xName)) { MessageBox.Show("Invalid Report ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                var xLst = (from p in mLst where p.xID != TV.SelectedNode.Name && p.xName.ToLower() == xName.ToLower() orderby p.xSeqNo select p).ToList();
                if (xLst.Count > 0) { MessageBox.Show("Report Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                if (lblWF.Text == "") { MessageBox.Show("Please select Work Front ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                if (lblItem.Text == "") { MessageBox.Show("Please select Item ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }

                return true;

            }
            catch { return false; }
        }

        #endregion

        #region "Public Methods"
        /// <summary>
        /// Replaces the cache contents in the same list object. With a connection, UpLoad then
        /// replaces the whole table; with null, only the cache changes.
        /// </summary>
        public static void AddRange(SqlConnection DBConn,List<StripChartDef> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);

                if(DBConn == null) { return; }
                UpLoad(DBConn);
            }
            catch { }
        }

        /// <summary>
        /// Returns true without writing when the cache has entries or the connection is null. False
        /// comes only from an exception.
        /// </summary>
        public static bool xAddDefaultGroup(SqlConnection DBConn)
        {
            try
            {
                if (mLst.Count > 0) { return true; }

                if (DBConn == null) { return true; }
                ActualDBUpLoad(DBConn, mLst.ToList());
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Creates a six-character entry, saves it and returns its ID, or "" on an exception. The
        /// ID and sequence number are worked out before the entry joins the cache, so it does not
        /// count itself. It must be in the cache before UpLoadSingle, which reads the values to
        /// insert from there.
        /// </summary>
        static string xAdd(SqlConnection DBConn,string xTypeID, string xName, string xPhase, string xWF, string xItem, string xSetting, string xSTR, string xWCCMonth ="-")
        {
            try
            {
                string xID6 = "000000";
                StripChartDef oItem = new StripChartDef();
                xID6 = xGetNewID6(xTypeID);
                oItem.xID = xID6;
                oItem.xName = xName;
                oItem.xPhase = xPhase;
                oItem.xWF = xWF;
                oItem.xItem = xItem;
                oItem.xSetting = xSetting;
                oItem.xV1 = "-";
                oItem.xV2 = "-";
                oItem.xStrSSID = xSTR;
                oItem.xSeqNo = xGetNewSeqNo();
                oItem.xWCMonth = xWCCMonth;

                mLst.Add(oItem);

                UpLoadSingle(DBConn, xID6);

                return xID6;
            }
            catch { return ""; }
        }

        /// <summary>
        /// Uses xAdd's ID and sequence rules but neither caches nor saves the entry. Two calls
        /// without adding the first therefore return the same ID.
        /// </summary>
        public static StripChartDef xAddTemp(string xTypeID, string xName, string xPhase, string xWF, string xItem, string xSetting,string xV1, string xV2, string xStrSS, string WCMonth)
        {
            try
            {
                string xID6 = "000";
                StripChartDef oItem = new StripChartDef();
                xID6 = xGetNewID6(xTypeID);
                oItem.xID = xID6;
                oItem.xName = xName;
                oItem.xPhase = xPhase;
                oItem.xWF = xWF;
                oItem.xItem = xItem;
                oItem.xV1 = xV1;
                oItem.xV2 = xV2;
                oItem.xStrSSID = xStrSS;
                oItem.xSeqNo = xGetNewSeqNo();
                oItem.xSetting = xSetting;
                oItem.xWCMonth = WCMonth;

                return oItem;
            }
            catch { return null; }
        }

        /// <summary>
        /// Validates the input and turns an empty setting label into "-", which the label also
        /// shows. It converts the label texts to stored IDs and saves through xAdd. The "-9999"
        /// starting values are always overwritten, and an unresolved name becomes "-". The tree is
        /// then rebuilt and the new node selected by key.
        /// </summary>
        public static void xSCAddRptNameClick(SqlConnection DBConn,TreeView TV,TextBox txtName, Label lblPhase, Label lblLeft, Label lblRight, Label lblSetting, Label lblSTR, string xRptType)
        {
            try
            {
                if (!xValidation1(txtName, lblPhase, lblLeft, lblRight)) { return; }

                string xPhase = "-9999";
                string xWF = "-9999";
                string xItem = "-9999";
                string xV1 = "-";
                string xStrSS = "-";
                
                string xName = txtName.Text.Trim();
                if (lblSetting.Text == "") { lblSetting.Text = "-"; }
                xV1 = lblSetting.Text;

                xPhase = RevPhase(lblPhase.Text);
                xWF = RevWF(lblLeft.Text);
                xItem = RevItem(lblRight.Text);
                xStrSS = RevSTR(lblSTR.Text);

                string xID6 = xAdd(DBConn, xRptType, xName, xPhase, xWF, xItem, xV1, xStrSS,"-");

                xPopReportSC(TV, xRptType);
                TV.SelectedNode = TV.Nodes[xID6];
            }
            catch { }
        }

        /// <summary>
        /// Differs from xSCAddRptNameClick only in resolving work front and item through RevWFItem
        /// and storing the given month.
        /// </summary>
        public static void xSCAddRptNameClick1(SqlConnection DBConn, TreeView TV, TextBox txtName, Label lblPhase, Label lblWFItemLeft, Label lblWFItemRight, Label lblSetting, Label lblSTR, string xRptType, string xWCMonth)
        {
            try
            {
                if (!xValidation1(txtName, lblPhase, lblWFItemLeft, lblWFItemRight)) { return; }

                string xPhase = "-";
                string xWF = "-";
                string xItem = "-";
                string xV1 = "-";
                string xStrSS = "-";

                string xName = txtName.Text.Trim();
                if (lblSetting.Text == "") { lblSetting.Text = "-"; }
                xV1 = lblSetting.Text;

                xPhase = RevPhase(lblPhase.Text);
                xWF = RevWFItem(lblWFItemLeft.Text);
                xItem = RevWFItem(lblWFItemRight.Text);
                xStrSS = RevSTR(lblSTR.Text);

                string xID6 = xAdd(DBConn, xRptType, xName, xPhase, xWF, xItem, xV1, xStrSS, xWCMonth);

                xPopReportSC(TV, xRptType);
                TV.SelectedNode = TV.Nodes[xID6];
            }
            catch { }
        }

        /// <summary>
        /// Applies the xValidation1 rules in its own code, with the type fixed to "301" for the new
        /// ID and the rebuilt list.
        /// </summary>
        public static void xSCAddRptDefTL(SqlConnection DBConn, TreeView TV,TextBox txtName, Label lblPhase, Label lblWF, Label lblItems, Label lblSetting, Label lblSTR)
        {
            try
            {
                string xName = txtName.Text.Trim();
                if (string.IsNullOrEmpty(xName)) { MessageBox.Show("Invalid Report ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

                var xLstName = (from p in mLst where p.xName.ToLower() == xName.ToLower() orderby p.xSeqNo select p).ToList();
                if (xLstName.Count > 0) { MessageBox.Show("Report Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

                if (lblWF.Text == "") { MessageBox.Show("Please select Work Front ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

                if (lblItems.Text == "") { MessageBox.Show("Please select Items ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

                if (lblSetting.Text == "") { lblSetting.Text = "-"; }

                string xV1 = lblSetting.Text;
                string xWF = RevWF(lblWF.Text);
                string xItem = RevItem(lblItems.Text);
                string xPhase = RevPhase(lblPhase.Text);
                string xStrSS = RevSTR(lblSTR.Text);
                string xID6 = xAdd(DBConn, "301", xName, xPhase, xWF, xItem, xV1, xStrSS, "-");

                xPopReportSC(TV, "301");
                TV.SelectedNode = TV.Nodes[xID6];

            }
            catch { }
        }

        /// <summary>
        /// The selected node's key is the ID to update and is left out of the name check; a missing
        /// node throws and nothing happens. xUpdate resets V1 and V2 to "-".
        /// </summary>
        public static void xSCUpdateRptDefTL(SqlConnection DBConn, TreeView TV, TextBox txtName, Label lblPhase, Label lblWF, Label lblItems, Label lblSetting, Label lblSTR)
        {
            try
            {
                string xID6 = TV.SelectedNode.Name;

                string xName = txtName.Text.Trim();
                if (string.IsNullOrEmpty(xName)) { MessageBox.Show("Invalid Report ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

                var xLstName = (from p in mLst where p.xID != xID6 && p.xName.ToLower() == xName.ToLower() orderby p.xSeqNo select p).ToList();
                if (xLstName.Count > 0) { MessageBox.Show("Report Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

                if (lblWF.Text == "") { MessageBox.Show("Please select Work Front ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

                if (lblItems.Text == "") { MessageBox.Show("Please select Items ", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

                if (lblSetting.Text == "") { lblSetting.Text = "-"; }

                string xV1 = lblSetting.Text;
                string xWF = RevWF(lblWF.Text);
                string xItem = RevItem(lblItems.Text);
                string xPhase = RevPhase(lblPhase.Text);
                string xSTR = RevSTR(lblSTR.Text);

                xUpdate(DBConn, xID6, xName, xPhase, xWF, xItem, xV1, xSTR,"-");

                xPopReportSC(TV, "301");
                TV.SelectedNode = TV.Nodes[xID6];
            }
            catch { }
        }

        /// <summary>
        /// Builds an unsaved entry from display texts. A null type or an empty name, phase, work
        /// front or item shows a message and returns null. Types "203", "501", "502" and "204"
        /// resolve work front and item through RevWFItem, and "204" also needs a month; other types
        /// use RevWF and RevItem. The setting is kept as given, and V1 and V2 are "".
        /// </summary>
        public static StripChartDef xSCAddRptNameTemp(string xTypeID, string xName, string xPhase, string xWF, string xItem, string xSetting, string xStrSS, string WCMonth ="")
        {
            try
            {
                if (xTypeID == null)
                {
                    MessageBox.Show("Please selete the report type.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return null;
                }

                if (string.IsNullOrEmpty(xName)) {
                    MessageBox.Show("Invalid Report Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return null;
                }

                if (xPhase == "") {
                    MessageBox.Show("Please select View Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return null;
                } 

                if (xWF == "") {
                    MessageBox.Show("Please select Work Front Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return null;
                }

                if (xItem == "") {
                    MessageBox.Show("Please select Item Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return null;
                }

                xPhase = RevPhase(xPhase);
                if ((xTypeID == "203") || (xTypeID == "501") ||( xTypeID == "502"))
                {
                    xWF = RevWFItem(xWF);
                    xItem = RevWFItem(xItem);
                }
                else if (xTypeID == "204")
                {
                    xWF = RevWFItem(xWF);
                    xItem = RevWFItem(xItem);
                    if (WCMonth == "") { MessageBox.Show("Please select Month", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error); return null; }
                }
                else
                {
                    xWF = RevWF(xWF);
                    xItem = RevItem(xItem);
                }

                xStrSS = RevSTR(xStrSS);
                return xAddTemp(xTypeID, xName, xPhase, xWF, xItem, xSetting,"","",xStrSS, WCMonth);
            }
            catch { return new StripChartDef(); }
        }

        /// <summary>
        /// Updates the cached entry with this ID and rewrites its row, keeping xID and xSeqNo and
        /// resetting V1 and V2 to "-". An unknown ID changes nothing.
        /// </summary>
        static void xUpdate(SqlConnection DBConn, string xID6, string xName, string xPhase, string xWF, string xItem, string xSetting, string xSTR, string WCMonth)
        {
            try
            {
                int xIndex = mLst.FindIndex(p => p.xID == xID6);
                if (xIndex == -1) { return;  }

                mLst[xIndex].xName = xName;
                mLst[xIndex].xPhase = xPhase;
                mLst[xIndex].xWF = xWF;
                mLst[xIndex].xItem = xItem;
                mLst[xIndex].xSetting = xSetting;
                mLst[xIndex].xV1 = "-";
                mLst[xIndex].xV2 = "-";
                mLst[xIndex].xStrSSID = xSTR;
                mLst[xIndex].xWCMonth = WCMonth;

                UpLoadSingle(DBConn, xID6);
            }
            catch { }
        }

        /// <summary>
        /// Merges into the six-character entry with this type prefix and exact name: only non-null
        /// phase, work front, item, V1 and V2 are copied. The row is then rewritten by type and
        /// name. The result is the literal "000". With no match the index is -1, so the first field
        /// copied throws and null is returned.
        /// </summary>
        public static string xUpDate(SqlConnection DBConn,string xTypeId, StripChartDef xRepDef)
        {
            try
            {
                string xID6 = "000";
                int xIndex = mLst.FindIndex(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xTypeId && p.xName == xRepDef.xName);

                if (xRepDef.xPhase != null) { mLst[xIndex].xPhase = xRepDef.xPhase; }
                if (xRepDef.xWF != null) { mLst[xIndex].xWF = xRepDef.xWF; }
                if (xRepDef.xItem != null) { mLst[xIndex].xItem = xRepDef.xItem; }
                if (xRepDef.xV1 != null) { mLst[xIndex].xV1 = xRepDef.xV1; }
                if (xRepDef.xV2 != null) { mLst[xIndex].xV2 = xRepDef.xV2; }

                UpLoadByTypeAndName(DBConn, xTypeId, xRepDef.xName);
                return xID6;
            }
            catch { return null; }
        }

        /// <summary>
        /// Takes the type from the selected key's first three characters; "203" resolves work front
        /// and item through RevWFItem. The tree is rebuilt for xRptType and the edited node
        /// reselected.
        /// </summary>
        public static void xSCUpdateRptNameClick(SqlConnection DBConn, TreeView TV, TextBox txtName, Label lblPhase, Label lblWF, Label lblItem, Label lblSetting, Label lblSTR, string xRptType, string WCMonth ="-")
        {
            try
            {
                if (!xUpdateValidationSC(TV, txtName, lblPhase, lblWF, lblItem)) { return; }

                string xPhase = "-9999";
                string xWF = "-9999";
                string xItem = "-9999";
                string xV1 = "-";
                string xStrSS = "-";

                string xName = txtName.Text.Trim();
                if (lblSetting.Text == "") { lblSetting.Text = "-"; }
                xV1 = lblSetting.Text;
                string xTypeId = TV.SelectedNode.Name.Substring(0, 3);
                string xID = TV.SelectedNode.Name;

                xPhase = RevPhase(lblPhase.Text);
                if (xTypeId == "203")
                {
                    xWF = RevWFItem(lblWF.Text);
                    xItem = RevWFItem(lblItem.Text);
                }
                else
                {
                    xWF = RevWF(lblWF.Text);
                    xItem = RevItem(lblItem.Text);
                }
                xStrSS = RevSTR(lblSTR.Text);
                xUpdate(DBConn, xID, xName, xPhase, xWF, xItem, xV1, xStrSS, WCMonth);

                xPopReportSC(TV, xRptType);
                TV.SelectedNode = TV.Nodes[xID];
            }
            catch { }
        }

        /// <summary>
        /// Sets V1 of the entry with this ID and rewrites its row. A blank or "-" value falls back
        /// to the entry's name; an unknown ID does nothing.
        /// </summary>
        public static void xUpDateGRPName(SqlConnection DBConn, string xID, string xGName )
        {
            try
            {
                int xIndex = mLst.FindIndex(p => p.xID == xID);
                if (xIndex == -1) { return; }
                if(xGName.Trim() == "" || xGName.Trim() == "-") 
                { 
                    mLst[xIndex].xV1 = mLst[xIndex].xName;
                }
                else 
                {
                    mLst[xIndex].xV1 = xGName;
                }

                UpLoadSingle(DBConn, xID);
            }
            catch { }
        }

        /// <summary>
        /// Reverses PopPhase. Text longer than three characters that starts with "SS:" is looked up
        /// in SSs under "Phase" and prefixed "SS". Anything else, including "SS:" alone, goes to
        /// Phases and is prefixed "SI". A name whose SSs ID is 12 thus becomes "SS12". A failed
        /// lookup or null input gives "-".
        /// </summary>
        public static string RevPhase(string xPhase)
        {
            try
            {
                string xID = "-";
                if ((xPhase.Length > 3) && (xPhase.Substring(0, 3) == "SS:")) 
                {
                    if (!SSs.GetIDFromName("Phase", xPhase.Substring(3), out xID)) { return "-"; }
                    xID = "SS" + xID;
                }
                else
                {
                    if (!Phases.xGetIDFromName(xPhase, out xID)) { return "-"; }
                    xID = "SI" + xID;
                }

                return xID;
            }
            catch { return "-"; }
        }

        /// <summary>
        /// Follows the RevPhase scheme with the "WF" category and WorkFronts. After "SS:", temp in
        /// any case skips the lookup and takes a fixed ID, which then gets the "SS" prefix like any
        /// other.
        /// </summary>
        static string  RevWF(string xWF)
        {
            try
            {
                string xID = "-";
                if ((xWF.Length > 3) && (xWF.Substring(0, 3) == "SS:")) 
                {
                    if(xWF.Substring(3).ToLower() == "temp") { xID = "SS105000"; }
                    else if (!SSs.GetIDFromName("WF", xWF.Substring(3), out xID)) { return "-"; }
                    xID = "SS" + xID;
                }
                else
                {
                    if (!WorkFronts.xGetIDFromName(xWF, out xID)) { return "-"; }
                    xID = "SI" + xID;
                }

                return xID;
            }
            catch { return "-"; }
        }

        static string RevItem(string xItem)
        {
            try
            {
                string xID = "-";
                if ((xItem.Length >3)&&(xItem.Substring(0,3) == "SS:")) 
                {
                    if (!SSs.GetIDFromName("Item",xItem.Substring(3), out xID)) { return "-"; }
                    xID = "SS" + xID;
                }
                else
                {
                    if (!Resources.xGetIDFromName(xItem, out xID)) { return "-"; }
                    xID = "SI" + xID;
                }

                return xID;
            }
            catch { return "-"; }
        }

        /// <summary>
        /// Always drops the first three characters, without checking for "SS:", and looks up the
        /// rest in SSs under "WFItem". Temp is handled as in RevWF. Shorter text throws and gives
        /// "-".
        /// </summary>
        static string RevWFItem(string xWF)
        {
            try
            {
                string xID = "-";
                if (xWF.Substring(3).ToLower() == "temp") { xID = "SS107000"; }
                else if (!SSs.GetIDFromName("WFItem", xWF.Substring(3), out xID)) { return "-"; }
                xID = "SS" + xID;
                return xID;
            }
            catch { return "-"; }
        }

        /// <summary>
        /// Follows the RevPhase scheme with the "Structure" category. Plain names are looked up in
        /// Structures within gCur.WFID3, so the result depends on that value at call time.
        /// </summary>
        static string RevSTR(string xStr)
        {
            try
            {
                string xID = "-";
                if ((xStr.Length > 3) && xStr.Substring(0, 3) == "SS:")
                {
                    if (!SSs.GetIDFromName("Structure",xStr.Substring(3),out xID)) { return "-"; }
                    xID = "SS" + xID;
                }
                else
                {
                    if (!Structures.xGetIDFromName(gCur.WFID3, xStr, out xID)) { return "-"; }
                    xID = "SI" + xID;
                }

                return xID;
            }
            catch { return "-"; }
        }

        /// <summary>
        /// Follows the RevPhase scheme for the "Resource" category and Resources.
        /// </summary>
        static string RevRes(string xRes)
        {
            try
            {
                string xID = "-";
                if ((xRes.Length > 3) && (xRes.Substring(0, 3) == "SS:")) 
                {
                    if (!SSs.GetIDFromName("Resource", xRes.Substring(3), out xID)) { return "-"; }
                    xID = "SS" + xID;
                }
                else
                {
                    if (!Resources.xGetIDFromName(xRes, out xID)) { return "-"; }
                    xID = "SI" + xID;
                }

                return xID;
            }
            catch { return "-"; }
        }

        /// <summary>
        /// Follows the RevPhase scheme for the "Processor" category and Processors.
        /// </summary>
        static string RevProcessor(string xProcessor)
        {
            try
            {
                string xID = "-";
                if ((xProcessor.Length > 3) && (xProcessor.Substring(0, 3) == "SS:"))
                {
                    if (!SSs.GetIDFromName("Processor", xProcessor.Substring(3), out xID)) { return "-"; }
                    xID = "SS" + xID;
                }
                else
                {
                    if (!Processors.xGetIDFromName(xProcessor, out xID)) { return "-"; }
                    xID = "SI" + xID;
                }

                return xID;
            }
            catch { return "-"; }
        }

        /// <summary>
        /// Exports the six-character entries, ordered by xSeqNo, to a timestamped CSV under
        /// GVar.Path.DataFile, so each export is a new file. The header order is the positional
        /// order xReadFile reads. Any error is shown and returns false.
        /// </summary>
        public static bool WritetoFile(bool xOpen)
        {
            try
            {
                string xPath = GVar.Path.DataFile + "402_ReportDefs-StripCharts" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("xID,xName,xPhase,xWF,xItem,xSetting,xV1,xV2,xStrSSID,xWCMonth,xSeqNo,ApplyRPFilter,RPFieldName,RPFieldValue");

                var xLst = (from p in mLst where p.xID.Length == 6 orderby p.xSeqNo select p).ToList();
                for (int i = 0; i <= xLst.Count - 1; i++)
                {
                    string xL = xLst[i].xID + "," + xLst[i].xName + "," + xLst[i].xPhase + "," + xLst[i].xWF + "," + xLst[i].xItem + "," + xLst[i].xSetting + "," + xLst[i].xV1;
                    xL = xL + "," + xLst[i].xV2 + "," + xLst[i].xStrSSID + "," + xLst[i].xWCMonth + "," + xLst[i].xSeqNo.ToString();
                    xL = xL + "," + xLst[i].ApplyRPFilter.ToString() + "," + xLst[i].RPFieldName + "," + xLst[i].RPFieldValue;

                    sb.AppendLine(xL);
                }

                StreamWriter oStreamWrite = new StreamWriter(xPath);
                oStreamWrite.Write(sb);
                oStreamWrite.Close();

                if (xOpen) 
                {
                    // UseShellExecute has the system open the file with the program registered for
                    // .csv.
                    Process.Start(new ProcessStartInfo(xPath) { UseShellExecute = true });
                }

                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads a file in WritetoFile's layout. The first line is skipped, and rows with fewer
        /// than 14 fields or an ID that is not six characters long are ignored. A non-numeric
        /// sequence number or a non-boolean ApplyRPFilter throws and returns false. The cache
        /// changes only after the loop, so a failed read leaves it as it was.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                StreamReader reader = new StreamReader(xFileName);
                string line = "";
                string[] values;
                List<StripChartDef> xLst = new List<StripChartDef>();
                line = reader.ReadLine();
                do
                {
                    line = reader.ReadLine();
                    // ReadLine returns null at the end of the file.
                    if (line == null) { break; }
                    values = line.Split(',');
                    if (values.Count() >= 14)
                    {
                        StripChartDef oItem = new StripChartDef();
                        oItem.xID = values[0];
                        if (oItem.xID.Length == 6)
                        {
                            oItem.xName = values[1];
                            oItem.xPhase = values[2];
                            oItem.xWF = values[3];
                            oItem.xItem = values[4];
                            oItem.xSetting = values[5];
                            oItem.xV1 = values[6];
                            oItem.xV2 = values[7];
                            oItem.xStrSSID = values[8];
                            oItem.xWCMonth = values[9];
                            oItem.xSeqNo = Convert.ToInt32(values[10]);
                            oItem.ApplyRPFilter = Convert.ToBoolean(values[11]);
                            oItem.RPFieldName = values[12];
                            oItem.RPFieldValue = values[13];
                            xLst.Add(oItem);
                        }
                    }
                }
                while (line != null);

                // The 6-character entries in the cache are replaced by those in the file; 3- and
                // 9-character entries are kept. UpLoad then clears the table and writes the
                // resulting cache.
                mLst = mLst.Where(p => p.xID.Length != 6).Concat(xLst).ToList();

                // UpLoad's result is not checked, so true means the file was read and the cache
                // updated.
                UpLoad(DBConn);

                return true;
            }
            catch { return false; }
        }
     #endregion
    }
}
