/*
 * Keeps a static in-memory list of annotation content setup records (phase ID, property name, show
 * flag, sequence number) and mirrors it to table dbo.PTM_PrjAnnoContentSetup. DownLoad fills the
 * list from the table. Edits made through WinForms list boxes change the list, then write back by
 * deleting rows (all rows, one phase, or one phase/property pair) and reinserting them from the
 * list through ActualDBUpLoad. Default property sets are built per phase, and the set chosen
 * depends on whether the phase ID starts with "101". The class also formats task annotation text
 * and moves records whose phase no longer exists onto a worksheet before dropping them. Most
 * methods swallow exceptions and signal failure only by returning false, an empty value, or
 * nothing.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Data;
using CQB = CQBClasses;
using System.Text;
using DevExpress.Spreadsheet;
using System.Windows.Forms;
using System.Linq;

namespace DaldaDex
{
    /// <summary>
    /// All state is static, so every caller in the process shares one list and one failure flag.
    /// </summary>
    public class AnnoContentSetups
    {
        #region Private variables

        /// <summary>
        /// Working copy of the whole table; UpLoad replaces every table row with its contents, so a
        /// record missing here disappears from the table on the next UpLoad.
        /// </summary>
        private static List<CQB.AnnoContentSetup> mLst = new List<CQB.AnnoContentSetup>();
        /// <summary>
        /// Set by DownLoad when reading throws. xDelGarbage checks it so that a partial list is
        /// never written back over the full table.
        /// </summary>
        private static bool mDownLoadFailed = false;

        #endregion
        #region public methods

        /// <summary>
        /// Inserts the given records in batches of 100 rows per INSERT ... VALUES statement. Every
        /// row gets the current user ID and the same timestamp. Returns false only when an
        /// exception escapes; the result of ExeNonQuery is not checked.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<CQB.AnnoContentSetup> xLst)
        {
            try
            {
                int k = 0;
                int p = 0;
                // A 14-digit year-to-second stamp, taken once so that every batch of this call
                // shares it.
                string TimeStamp = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                // The do/while always runs one pass, so an empty list ends with k = 99 and issues
                // no statement. With 250 records, pass 0 sends rows 0–99, pass 1 sends rows
                // 100–199, and pass 2 sends rows 200–249 (k = 299). With exactly 200 records, a
                // third pass finds nothing and sends nothing.
                do
                {
                    bool xHasRecs = false;
                    StringBuilder SB = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        k = p * 100 + i;
                        if (k < xLst.Count)
                        {
                            CQB.AnnoContentSetup xRec = xLst[k];
                            // Each row begins with a comma that is stripped later. Strings go
                            // through SqlEsc, and a null field concatenates as ''. xShow is
                            // written as its text True or False, and xSeqNo is written as digits;
                            // both sit inside quotes.
                            SB.Append(",('"
                                +SqlEsc(xRec.xPhaseID) +"','"
                                +SqlEsc(xRec.xPropName) + "','"
                                +xRec.xShow.ToString() +"','"
                                +xRec.xSeqNo.ToString() +"','"
                                +SqlEsc(CQB.GVar.ConnString.UserID) +"','"
                                +TimeStamp +"')");
                            xHasRecs = true;
                        }
                    }
                    p++;
                    if (xHasRecs)
                    {
                        // Substring(1) drops the leading comma. A batch of 100 rows stays well
                        // under the 1000-row limit SQL Server puts on one VALUES list.
                        string xQry = "INSERT INTO dbo.PTM_PrjAnnoContentSetup (xPhaseID,xPropName,xShow,xSeqNo,xUserId,xTimeStamp) VALUES" + SB.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, xQry, false);
                    }
                } while (k < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }

        #region Used for Re Load mLst From DB
        /// <summary>
        /// Deletes every row first so that reinserting mLst does not duplicate rows.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjAnnoContentSetup", false);
                return ActualDBUpLoad(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the table row for one phase/property pair with the matching mLst record and
        /// stops if the delete reports false. If mLst lacks the pair, the update list holds a
        /// single null. Reading it throws inside ActualDBUpLoad, and false comes back after the row
        /// is already deleted.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, string xPhaseID, string xPropName)
        {
            try
            {
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjAnnoContentSetup WHERE xPhaseID = '" + SqlEsc(xPhaseID) + "' AND xPropName = '" + SqlEsc(xPropName) + "' ", false) == false)
                { return false; }
                CQB.AnnoContentSetup xTempExRec = mLst.Find(delegate(CQB.AnnoContentSetup p) { return p.xPhaseID == xPhaseID && p.xPropName == xPropName;});
                List<CQB.AnnoContentSetup> xLstUpdate = new List<CQB.AnnoContentSetup>();
                xLstUpdate.Add(xTempExRec);
                return ActualDBUpLoad(DBConn, xLstUpdate);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites all rows of one phase from mLst. If no records for the phase exist in memory,
        /// only the delete takes effect.
        /// </summary>
        public static bool UpLoadByPhase(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjAnnoContentSetup WHERE xPhaseID = '" + SqlEsc(xPhaseID) + "' ", false) == false)
                { return false; }
                List<CQB.AnnoContentSetup> xTempLst = mLst.FindAll(delegate (CQB.AnnoContentSetup p) {return p.xPhaseID == xPhaseID;});

                return ActualDBUpLoad(DBConn, xTempLst);
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Used for Loading for SelAnnoRecs
        /// <summary>
        /// Builds a new list from a reader the caller supplies, leaving mLst untouched and the
        /// reader open. Any bad value discards every row read so far and returns an empty list.
        /// </summary>
        public static List<CQB.AnnoContentSetup> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<CQB.AnnoContentSetup> xLst=new List<CQB.AnnoContentSetup>();
                while (oReader.Read())
                {
                    CQB.AnnoContentSetup xRec = new CQB.AnnoContentSetup();
                    xRec.xPhaseID = oReader["xPhaseID"].ToString().Trim();
                    xRec.xPropName = oReader["xPropName"].ToString().Trim();
                    // A bit column reads as "True" or "False", which Convert.ToBoolean parses. A
                    // NULL reads as "" and throws, as does an empty xSeqNo.
                    xRec.xShow = Convert.ToBoolean(oReader["xShow"].ToString());
                    xRec.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                    xLst.Add(xRec);
                }
                return xLst;
            }
            catch
            {
                return new List<CQB.AnnoContentSetup>();
            }
        }

        #endregion

        /// <summary>
        /// Clears the flag and the list before reading. A failure midway leaves mLst holding the
        /// rows read before the error, with mDownLoadFailed set.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mDownLoadFailed = false;
                mLst.Clear();
                // Only four columns are used; the user ID and timestamp written on upload are
                // ignored here.
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjAnnoContentSetup", DBConn);
                oCmd.CommandType = CommandType.Text;
                using (var oReader = oCmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        CQB.AnnoContentSetup xRec = new CQB.AnnoContentSetup();
                        xRec.xPhaseID = oReader["xPhaseID"].ToString().Trim();
                        xRec.xPropName = oReader["xPropName"].ToString().Trim();
                        xRec.xShow = Convert.ToBoolean(oReader["xShow"].ToString());
                        xRec.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());
                        mLst.Add(xRec);
                    }
                }
            }
            catch
            {
                mDownLoadFailed = true;
            }
        }

        /// <summary>
        /// Discards mLst and builds default properties for every phase from Phases.xGetList6.
        /// Sequence numbers continue across phases: the first "101" phase gets 1–9, and a following
        /// phase gets 10–16. An ID shorter than three characters makes Substring throw, which
        /// returns false with the list partly built.
        /// </summary>
        public static bool xAddDefault(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                List<CQB.Phase> xLstP6 = Phases.xGetList6();
                if (xLstP6 != null)
                {
                    if (xLstP6.Count != 0)
                    {
                        for (int i = 0; i < xLstP6.Count; i++)
                        {
                            // IDs starting "101" get nine properties, with separate From/To Date
                            // and Rate of Exc. Other IDs get seven properties with a single Date.
                            if (xLstP6[i].xID.Substring(0, 3) == "101")
                            {
                                xAdd(xLstP6[i].xID, "Item", true);
                                xAdd(xLstP6[i].xID, "From Date", true);
                                xAdd(xLstP6[i].xID, "To Date", true);
                                xAdd(xLstP6[i].xID, "From CH", true);
                                xAdd(xLstP6[i].xID, "To CH", true);
                                xAdd(xLstP6[i].xID, "No", true);
                                xAdd(xLstP6[i].xID, "Quantity", true);
                                xAdd(xLstP6[i].xID, "Rate of Exc", true);
                                xAdd(xLstP6[i].xID, "Planned Quantity", true);
                            }
                            else 
                            {
                                xAdd(xLstP6[i].xID, "Item", true);
                                xAdd(xLstP6[i].xID, "Date", true);
                                xAdd(xLstP6[i].xID, "From CH", true);
                                xAdd(xLstP6[i].xID, "To CH", true);
                                xAdd(xLstP6[i].xID, "No", true);
                                xAdd(xLstP6[i].xID, "Quantity", true);
                                xAdd(xLstP6[i].xID, "Planned Quantity", true);
                            }
                        }
                    }
                }
                // A null connection builds the defaults in memory only, with no upload.
                if (DBConn == null)
                {
                    return true;
                }
                UpLoad(DBConn);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Appends, without clearing, the defaults for one phase and then rewrites the whole table.
        /// The sets here omit "Planned Quantity": eight properties for "101" IDs and six for
        /// others. Existing records for the phase are not checked, so calling it twice duplicates
        /// them.
        /// </summary>
        public static void xAddForPhase(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                    {
                        // An ID shorter than three characters throws, and the exception is
                        // swallowed before anything is added.
                        if (xPhaseID.Substring(0, 3) == "101")
                        {
                            xAdd(xPhaseID, "Item", true);
                            xAdd(xPhaseID, "From Date", true);
                            xAdd(xPhaseID, "To Date", true);
                            xAdd(xPhaseID, "From CH", true);
                            xAdd(xPhaseID, "To CH", true);
                            xAdd(xPhaseID, "No", true);
                            xAdd(xPhaseID, "Quantity", true);
                            xAdd(xPhaseID, "Rate of Exc", true);
                        }
                        else
                        {
                            xAdd(xPhaseID, "Item", true);
                            xAdd(xPhaseID, "Date", true);
                            xAdd(xPhaseID, "From CH", true);
                            xAdd(xPhaseID, "To CH", true);
                            xAdd(xPhaseID, "No", true);
                            xAdd(xPhaseID, "Quantity", true);
                        }
                        UpLoad(DBConn);
                    }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends without checking for an existing pair. The sequence number is unique across the
        /// whole list, not per phase.
        /// </summary>
        public static void xAdd(string xPhID, string xPropName, bool xShow)
        {
            try
            {
                CQB.AnnoContentSetup xRec = new CQB.AnnoContentSetup();
                xRec.xPhaseID = xPhID;
                xRec.xPropName = xPropName;
                xRec.xShow = xShow;
                xRec.xSeqNo = xGetNewSeqNo();
                mLst.Add(xRec);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes the phase from the selected list-box text; the entry "Task" maps to the literal ID
        /// "Task", and other entries are resolved through Phases.xGetIDFromName. The show flag is
        /// the checked state of the selected property. Creates or updates the matching record, then
        /// rewrites only that row.
        /// </summary>
        public static void xUpdate(SqlConnection DBConn, ListBox lstPh, CheckedListBox lstParam)
        {
            try
            {
                if (lstPh.SelectedIndex == -1) { return; }
                if (lstParam.SelectedIndex == -1) { return; }
                string xPhID = "";
                if (lstPh.Text == "Task") { xPhID = "Task"; }
                else { xPhID = Phases.xGetIDFromName(lstPh.Text); }
                string xPropName = lstParam.Text;
                bool xShow = lstParam.GetItemChecked(lstParam.SelectedIndex);
                CQB.AnnoContentSetup xExRec = mLst.Find(delegate (CQB.AnnoContentSetup p) { return p.xPhaseID == xPhID && p.xPropName == xPropName; });
                if (xExRec == null)
                {
                    xExRec = new CQB.AnnoContentSetup();
                    xExRec.xPhaseID = xPhID;
                    xExRec.xPropName = xPropName;
                    xExRec.xShow = xShow;
                    xExRec.xSeqNo = xGetNewSeqNo();
                    mLst.Add(xExRec);
                }
                else
                {
                    int xIdx = mLst.FindIndex(delegate (CQB.AnnoContentSetup p) { return p.xPhaseID == xPhID && p.xPropName == xPropName; });
                    mLst[xIdx].xShow = xShow;
                }
                UpLoadSingle(DBConn, xPhID, xPropName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the whole in-memory list with the given records and rewrites the table from
        /// them.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<CQB.AnnoContentSetup> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the worksheet, writes the header row, and reloads phases and setups from the
        /// database. Records whose phase ID is not in Phases.xGetList6 are listed under the header
        /// with the remark "InValid Phase", then removed from mLst, and the table is rewritten
        /// without them.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                RangeExtensions.Clear(xWS.GetUsedRange());
                CellRange xRange = xWS.Range.FromLTRB(0, 0, 6, 0);

                xRange[0].Value = "PhaseID";
                xRange[1].Value = "Phase";
                xRange[2].Value = "PropName";
                xRange[3].Value = "Show";
                xRange[4].Value = "SeqNo";
                xRange[5].Value = "Remark";

                Phases.DownLoad(dbConn);
                DownLoad(dbConn);
                // Stops before UpLoad, because a failed read could leave mLst partial and the
                // rewrite would delete the missing rows.
                if (mDownLoadFailed) { return; }

                List<string> xLstPhase6 = Phases.xGetList6().Select(p => p.xID).ToList();

                // Collected before RemoveAll so they can still be written to the sheet.
                List<CQB.AnnoContentSetup> xTempLstInValid = mLst.FindAll(delegate (CQB.AnnoContentSetup p) { return !xLstPhase6.Contains(p.xPhaseID); });
                PopInValidAnnoSetup(xWS, xTempLstInValid, "InValid Phase");

                mLst.RemoveAll(delegate (CQB.AnnoContentSetup p) { return !xLstPhase6.Contains(p.xPhaseID); });
                UpLoad(dbConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Changes memory only after the delete succeeds, so the list and the table drop the phase
        /// together.
        /// </summary>
        public static void xDelForPhase(SqlConnection DBConn, string PhID6)
        {
            try
            {
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjAnnoContentSetup WHERE xPhaseID = '" + SqlEsc(PhID6) + "'  ", false) == false) { return; }
                mLst.RemoveAll(delegate (CQB.AnnoContentSetup p) { return p.xPhaseID == PhID6; });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns a new list, so callers can add or remove items without changing mLst.
        /// </summary>
        public static List<CQB.AnnoContentSetup> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<CQB.AnnoContentSetup>();
            }
        }

        #endregion
        #region private Methods

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' literal; it's becomes it''s.
        /// Null is returned as null, which concatenates as an empty string.
        /// </summary>
        private static string SqlEsc(string xVal)
        {
            return xVal == null ? xVal : xVal.Replace("'", "''");
        }

        /// <summary>
        /// Returns the highest xSeqNo in the list plus one. With sequence numbers 3, 7 and 5 it
        /// returns 8, with an empty list it returns 1, and on an exception it returns 0.
        /// </summary>
        private static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0) { return 1; }
                List<CQB.AnnoContentSetup> xTempLst = mLst.OrderByDescending(p => p.xSeqNo).ToList();
                if (xTempLst.Count == 0) { return 1; }
                return xTempLst[0].xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// The four formatters differ only in their chainage and ROE parts. This one and GSt show a
        /// single chainage (xKMtrFrom); P and G show From/To. This one and P include ROE; G and GSt
        /// do not. Quantities round to 4 places, and a null task gives "".
        /// </summary>
        public static string xGetAnnoStringDirectST(CQB.Task xRec)
        {
            try
            {
                string xVal = "";
                if (xRec == null) { return ""; }
                xVal += "Date From : " + CalenderDays.DBToDashDate(xRec.xDateFrom) + " : To : " + CalenderDays.DBToDashDate(xRec.xDateTo) +
                    "\n CH  : " + xRec.xKMtrFrom + "\n Qty : " + Math.Round(xRec.xQuantity, 4).ToString() + " : ROE : " + Math.Round(xRec.xRateOfExec, 4).ToString() + 
                    "\n Remark : " + xRec.xRemark;
                return xVal;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Chainage is shown From/To, and both Qty and ROE are included.
        /// </summary>
        public static string xGetAnnoStringDirectP(CQB.Task xRec)
        {
            try
            {
                string xVal = "";
                if (xRec == null) { return ""; }
                xVal += "Date From : " + CalenderDays.DBToDashDate(xRec.xDateFrom) + " : To : " + CalenderDays.DBToDashDate(xRec.xDateTo) +
                    "\nCH From : " + xRec.xKMtrFrom + " : To : " + xRec.xKMtrTo + "\n Qty : " + Math.Round(xRec.xQuantity, 4).ToString() + " : ROE : " + Math.Round(xRec.xRateOfExec, 4).ToString()
                    + "\n Remark : " + xRec.xRemark;
                return xVal;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Chainage is shown From/To, with Qty and no ROE.
        /// </summary>
        public static string xGetAnnoStringDirectG(CQB.Task xRec)
        {
            try
            {
                if (xRec == null) { return ""; }
                return "Date From : " + CalenderDays.DBToDashDate(xRec.xDateFrom) + " : To : " + CalenderDays.DBToDashDate(xRec.xDateTo) + "\nCH From : "
                    + xRec.xKMtrFrom + " : To : " + xRec.xKMtrTo + "\n Qty : " + Math.Round(xRec.xQuantity, 4).ToString() + "\n Remark : " + xRec.xRemark;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// A single chainage (xKMtrFrom) is shown, with Qty and no ROE.
        /// </summary>
        public static string xGetAnnoStringDirectGSt(CQB.Task xRec)
        {
            try
            {
                if (xRec == null) { return ""; }
                return "Date From : " + CalenderDays.DBToDashDate(xRec.xDateFrom) + " : To : " + CalenderDays.DBToDashDate(xRec.xDateTo) + "\nCH : "
                    + xRec.xKMtrFrom + "\n Qty : " + Math.Round(xRec.xQuantity, 4).ToString() + "\n Remark : " + xRec.xRemark;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Fills the checked list box with the phase's properties in xSeqNo order, checking those
        /// whose xShow is true. An empty mLst first gets defaults for all phases. A phase with no
        /// records gets its own defaults appended. Both calls pass a new, non-null SqlConnection,
        /// so the upload step is attempted with it. If the phase still has no records, the box is
        /// left empty.
        /// </summary>
        public static void xPopParamList(CheckedListBox xLst, string xPhID)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    xAddDefault(new SqlConnection());
                }
                xLst.Items.Clear();
                List<CQB.AnnoContentSetup> xTempLst = mLst.FindAll(delegate (CQB.AnnoContentSetup p) { return p.xPhaseID == xPhID; }).OrderBy(p => p.xSeqNo).ToList();
                if (xTempLst.Count == 0)
                {
                    xAddForPhase(new SqlConnection(), xPhID);
                    xTempLst = mLst.FindAll(delegate (CQB.AnnoContentSetup p) { return p.xPhaseID == xPhID; }).OrderBy(p => p.xSeqNo).ToList();
                    if (xTempLst.Count == 0) { return; }
                }
                    for (int i = 0; i < xTempLst.Count; i++)
                    {
                        int xIdx = xLst.Items.Add(xTempLst[i].xPropName);
                        if (xTempLst[i].xShow)
                        {
                            xLst.SetItemChecked(xIdx, true);
                        }
                        else
                        {
                            xLst.SetItemChecked(xIdx, false);
                        }
                    }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Writes one row per record below the used range, with columns matching the header. With
        /// only the header in row 0, BottomRowIndex is 0, so the first record lands in row 1.
        /// </summary>
        private static void PopInValidAnnoSetup(Worksheet xWS, List<CQB.AnnoContentSetup> xLst, string xRemark)
        {
            try
            {
                int xCurrRow = xWS.GetUsedRange().BottomRowIndex + 1;
                for (int i = 0; i < xLst.Count; i++)
                {

                    CellRange xRange = xWS.Range.FromLTRB(0, xCurrRow + i, 6, xCurrRow + i);
                    xRange[0].Value = xLst[i].xPhaseID;
                    xRange[1].Value = Phases.xGetNameFromID(xLst[i].xPhaseID);
                    xRange[2].Value = xLst[i].xPropName;
                    xRange[3].Value = xLst[i].xShow;
                    xRange[4].Value = xLst[i].xSeqNo;
                    xRange[5].Value = xRemark;

                }

            }
            catch
            { 
            }
        }

        /// <summary>
        /// Moves the selected property one place within its phase by swapping xSeqNo with its
        /// neighbour. The phase ID always comes from Phases.xGetIDFromName, with no "Task" mapping.
        /// For example, with A=4, B=7 and C=9, moving C up gives C=7 and B=9. Afterwards the
        /// phase's rows are rewritten and the box is repopulated.
        /// </summary>
        public static void UpOrDown(SqlConnection DBConn, ListBox lstPhase, CheckedListBox lstSelParam, bool MoveUp)
        {
            try
            {
                if (lstPhase.SelectedIndex == -1) { return; }
                string xPhID = Phases.xGetIDFromName(lstPhase.Text);
                if (lstSelParam.SelectedItem == null) { return; }
                List<CQB.AnnoContentSetup> xLst = mLst.FindAll(delegate (CQB.AnnoContentSetup p) { return p.xPhaseID == xPhID; }).ToList();
                // A phase with fewer than two records has nothing to swap with.
                if (xLst.Count < 2) { return; }
                string xPropName = lstSelParam.Text;
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();
                // Reversing the list lets the same "swap with previous" loop move an item down,
                // toward higher numbers.
                if (!MoveUp) { xLst.Reverse(); }
                // The item is already first in the move direction, so nothing changes.
                if (xLst[0].xPropName == xPropName) { return; }
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xPropName == xPropName)
                    {
                        int xTemp = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = xTemp;
                    }
                }
                // The phase's records are removed and added back from the reordered list, which
                // moves that phase to the end of mLst.
                mLst.RemoveAll(delegate (CQB.AnnoContentSetup p) {return p.xPhaseID == xPhID;});
                mLst.AddRange(xLst);
                UpLoadByPhase(DBConn, xPhID);
                xPopParamList(lstSelParam, xPhID);
            }
            catch
            {
            }
        }

    }

        #endregion
}
