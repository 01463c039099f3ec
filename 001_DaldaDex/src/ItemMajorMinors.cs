/*
 * Keeps an in-memory list of group-to-resource mapping rows and mirrors it to the
 * dbo.PTM_PrjItemMajorMinor table. The same list also feeds WinForms trees and combo boxes. Rows
 * whose ID has three characters are groups; six-character IDs are member rows whose first three
 * characters name their group, each pairing a major resource ID with a minor one. DownLoad or
 * AddRange fills the shared static list, and the readers, tree builders and editors see nothing
 * until one of them has run. Edits change the list first and then push it by deleting the affected
 * table rows and re-inserting them through ActualDBUpLoad. Most methods catch every exception and
 * return an empty, false or unchanged result instead.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// All members are static, so every caller in the process shares the one list below.
    /// </summary>
    public class ItemMajorMinors
    {
        /// <summary>
        /// Shared store for group rows and member rows alike. DownLoad replaces it with a new list,
        /// AddRange refills it in place, and the edit methods change it before writing, so the
        /// table only matches it after an upload call.
        /// </summary>
        private static List<ItemMajorMinor> mLst = new List<ItemMajorMinor>();

        #region "Connect to DB"

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling each quote, so it's becomes
        /// it''s. Null becomes an empty string, so a missing field is stored as '' rather than
        /// NULL.
        /// </summary>
        private static string xSqlText(string xValue) {
            return xValue == null ? "" : xValue.Replace("'", "''");
        }

        /// <summary>
        /// Turns one comma-split field of the export format into a parameter value. A quoted field
        /// loses its quotes and has doubled quotes undone, so 'a''b' gives a'b. The bare word NULL,
        /// in any case, gives DBNull. Anything else, such as a number, stays as trimmed text.
        /// </summary>
        private static object xCsvValue(string xField) {
            string xValue = xField.Trim();
            // The length check stops a lone quote from counting as both the opening and the
            // closing quote.
            if (xValue.Length >= 2 && xValue.StartsWith("'") && xValue.EndsWith("'")) {
                return xValue.Substring(1, xValue.Length - 2).Replace("''", "'");
            }
            if (xValue.Equals("NULL", StringComparison.OrdinalIgnoreCase)) {
                return DBNull.Value;
            }
            return xValue;
        }

        /// <summary>
        /// Writes the given rows with multi-row INSERT statements of up to 100 rows each, all
        /// stamped with one timestamp and the current user ID. It deletes nothing, so callers clear
        /// the matching rows first. It returns false only when something throws; the bool returned
        /// by CQSQL.ExeNonQuery is not checked.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<ItemMajorMinor> xLst) {
            try
            {
                int xIndex = 0;
                int xBatchIndex = 0;
                // Taken once, so every row written by this call carries the same yyyyMMddHHmmss
                // stamp.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");

                do {
                    bool xIsAnythingToWrite = false;
                    StringBuilder xMember = new StringBuilder();
                    for (int i = 0; i < 100; i++)
                    {
                        // Batch b covers list indexes b*100 to b*100+99. With 250 rows, batches 0
                        // and 1 write 100 rows each, and batch 2 writes indexes 200 to 249. Batch
                        // 2 ends with xIndex at 299, which stops the loop.
                        xIndex = xBatchIndex * 100 + i;
                        if (xIndex < xLst.Count)
                        {
                            ItemMajorMinor iMem = xLst[xIndex];
                            // Text fields are quoted and escaped, while the sequence, minor
                            // sequence and lead/lag numbers are written bare. Each tuple starts
                            // with a comma, which Substring(1) strips before the statement is
                            // sent.
                            xMember.Append(",('" + xSqlText(iMem.xGrpID) + "','" + xSqlText(iMem.xItemIDMajor) + "','" + xSqlText(iMem.xItemIDMinor) + "','" + xSqlText(iMem.xRemark) + "'," + iMem.xSeqNo.ToString() + "," + iMem.xMinorSeqNo.ToString() + "," + iMem.xLeadLag.ToString() + ",'" + xSqlText(GVar.ConnString.UserID)  + "','" + xTimeStamp + "')");
                            xIsAnythingToWrite = true;
                        }
                    }
                    xBatchIndex++;
                    // Needed when the count is an exact multiple of 100: with 200 rows a third,
                    // empty batch runs and must not send an INSERT with no values. An empty list
                    // likewise sends nothing and returns true.
                    if (xIsAnythingToWrite) {
                        string xQry = "INSERT INTO dbo.PTM_PrjItemMajorMinor(xID,xItemIDMajor,xItemIDMinor,xRemark,xSeqNo,xMinorSeqNo,xLeadLag,xUserId,xTimeStamp) VALUES" + xMember.ToString().Substring(1);
                        CQSQL.ExeNonQuery(DBConn, xQry);
                    }
                } while (xIndex < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites the whole table from memory: every row is deleted, then the full list is
        /// inserted. If the delete reports failure, nothing is inserted.
        /// </summary>
        public static bool UpLoadAllGrps(SqlConnection DBConn) {
            try {
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjItemMajorMinor") == false) {
                    return false;
                }
                return ActualDBUpLoad(DBConn, mLst);
            }catch {
                return false;
            }
        }

        /// <summary>
        /// Replaces the table rows with one ID by the first in-memory row with that ID. The delete
        /// runs before the lookup, so an ID missing from memory leaves its table rows removed and
        /// returns false.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, string xID) {
            try {
                if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjItemMajorMinor WHERE xID = '" +  xSqlText(xID) + "'") == false) {
                    return false;
                }
                // FindIndex matches the whole ID, so passing a three-character group ID uploads
                // the group row and not its members.
                int fIndex = mLst.FindIndex(p => p.xGrpID == xID);
                if (fIndex == -1) return false;
                var xLst = new List<ItemMajorMinor>() { mLst[fIndex]};
                return ActualDBUpLoad(DBConn, xLst);
            } catch  {
                return false;
            }
        }

        /// <summary>
        /// Rewrites one group's member rows. Flag 0 means every major. Any other flag limits both
        /// the delete and the re-insert to majors whose first character equals it: group 101 with
        /// flag 1 touches only rows whose major starts with 1 and leaves the group's other majors
        /// alone.
        /// </summary>
        public static bool UpLoadGrpMembers(SqlConnection DBConn, string xGrpID3, string xLinOrNonLin) {
            try
            {
                List<ItemMajorMinor> xLst = new List<ItemMajorMinor>();
                if (xLinOrNonLin == "0") {
                    if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjItemMajorMinor WHERE LEFT (xID,3) = '" + xSqlText(xGrpID3) + "'") == false) {
                        return false;
                    }
                    xLst = mLst.FindAll(p => (p.xGrpID.Length == 6) && (p.xGrpID.Substring(0, 3) == xGrpID3));
                }
                else {
                    if (CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjItemMajorMinor WHERE " +
                        " LEFT (xID,3) = '" + xSqlText(xGrpID3) + "' AND " +
                        " LEFT(xItemIDMajor,1) = '" + xSqlText(xLinOrNonLin) + "'") == false)
                    {
                        return false;
                    }
                    xLst = mLst.FindAll(p => (p.xGrpID.Length == 6) && (p.xGrpID.Substring(0,3) == xGrpID3) && (p.xItemIDMajor.Substring(0,1) == xLinOrNonLin));
                }

                                
                return ActualDBUpLoad(DBConn, xLst);

            }
            catch (Exception)
            {                
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Reads every row into a new list. A non-numeric sequence or lead/lag value is read as 0.
        /// Any other failure throws away all rows read so far and returns an empty list.
        /// </summary>
        public static List<ItemMajorMinor> ActualDBDownLoad(SqlDataReader oReader) { 
            try {
                List<ItemMajorMinor> xLst = new List<ItemMajorMinor>();
                while (oReader.Read())
                {
                    var xItem = new ItemMajorMinor();
                    // Text columns are trimmed, so trailing spaces do not break the exact ID
                    // comparisons used throughout this class.
                    xItem.xGrpID = oReader["xID"].ToString().Trim();
                    xItem.xItemIDMajor = oReader["xItemIDMajor"].ToString().Trim();
                    xItem.xItemIDMinor = oReader["xItemIDMinor"].ToString().Trim();
                    xItem.xRemark = oReader["xRemark"].ToString().Trim();
                    xItem.xSeqNo = xToInt(oReader["xSeqNo"]);
                    xItem.xMinorSeqNo = xToInt(oReader["xMinorSeqNo"]);
                    xItem.xLeadLag = xToInt(oReader["xLeadLag"]);
                    xLst.Add(xItem);
                }
                return xLst;
            } catch {
                return new List<ItemMajorMinor>();
            }
        }

        /// <summary>
        /// DBNull prints as an empty string, so a NULL column also yields 0 here.
        /// </summary>
        private static int xToInt(object xValue) {
            int xResult = 0;
            int.TryParse(xValue.ToString().Trim(), out xResult);
            return xResult;
        }
        
        /// <summary>
        /// Reloads the list from the table, then makes sure groups 101 and 102 exist. The list is
        /// cleared first, so if the query throws, the list stays empty and the failure passes
        /// silently.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn) {
            try { 
                mLst.Clear();
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjItemMajorMinor", DBConn);
                oCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = (oCmd.ExecuteReader()))
                {
                    // ActualDBDownLoad returns an empty list on a read error, so the list can end
                    // up empty without any exception reaching this method.
                    mLst = ActualDBDownLoad(oReader);
                }
                
                // / Check Default Grp ID 101 and 102              
                xCheckDefaultGroup(DBConn);                            
            } catch {
            }
        }

        /// <summary>
        /// Creates a group with the next three-character ID and the next group sequence number,
        /// adds it to memory and writes it. Returns the new ID. It returns an empty string for a
        /// blank name or for a name another group already uses, compared without case and without
        /// surrounding spaces.
        /// </summary>
        public static string AddGrp(SqlConnection DBConn,string xName) { 
            try {
                var xItem = new ItemMajorMinor();
                if (xName.Trim().ToLower() == "") {
                    return "";
                }
                if (mLst.Exists(p => (p.xGrpID.Length == 3) && ( p.xRemark.ToLower() == xName.Trim().ToLower()))) {
                    return "";
                }
                // The ID and sequence are worked out before the Add, so the new row does not count
                // itself.
                xItem.xGrpID = GetNewID3();
                xItem.xSeqNo = GetNewGrpSeqNo();
                xItem.xRemark = xName.Trim();
                mLst.Add(xItem);
                UpLoadSingle(DBConn, xItem.xGrpID);
                return xItem.xGrpID;
            }catch {
                return "";
            }
        }

        /// <summary>
        /// Fills a combo with groups in sequence order. Each item is a key/value pair, so
        /// ValueMember yields the group ID and DisplayMember the group name.
        /// </summary>
        public static void PopCmb(ComboBox cmb) {
            try {
                List<ItemMajorMinor> xLstGrp = (mLst.FindAll(p => p.xGrpID.Length == 3).OrderBy(p => p.xSeqNo)).ToList();
                cmb.Items.Clear();
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";
                for (int iCmb = 0; iCmb < xLstGrp.Count; iCmb++)
                {
                    cmb.Items.Add(new KeyValuePair<string, string>(xLstGrp[iCmb].xGrpID, xLstGrp[iCmb].xRemark));
                }
            }
            catch { 
            }
        }

        /// <summary>
        /// Rebuilds a three-level tree: groups in sequence order, then their majors whose first
        /// character matches the flag, then each major's minors in minor sequence order. Every node
        /// key is the group or resource ID, which the delete, move and lead/lag methods read back
        /// through Name and Parent.Name.
        /// </summary>
        public static void PopTV(TreeView TV, string xLinOrNonLin) {
            try {
                TV.Nodes.Clear();
                List<ItemMajorMinor> xLst3 = (mLst.FindAll(p => p.xGrpID.Length == 3).OrderBy(p=>p.xSeqNo)).ToList();
                for (int i3 = 0; i3 < xLst3.Count; i3++ ) {
                    var xNode3 = TV.Nodes.Add(xLst3[i3].xGrpID, xLst3[i3].xRemark);
                    List<ItemMajorMinor> xLstMajor = (mLst.FindAll(p => p.xGrpID.Length == 6 && p.xGrpID.Substring(0, 3) == xLst3[i3].xGrpID && p.xItemIDMajor.Substring(0,1) == xLinOrNonLin).OrderBy(p=>p.xSeqNo)).ToList();
                    // Rows are sorted by sequence before de-duplication, so each major appears
                    // once, placed by its first row.
                    var xDistMajoIDList = xLstMajor.Select(p => p.xItemIDMajor).Distinct().ToList();
                    for (int i6 = 0; i6 < xDistMajoIDList.Count; i6++ ) {
                        Resource xMajorItem = new Resource();
                        // A major not found in Resources is left out together with all its minors;
                        // a minor not found is left out on its own.
                        if (Resources.xGetByID(xDistMajoIDList[i6], out xMajorItem) == true) { 
                            var xNode6 = xNode3.Nodes.Add(xMajorItem.xID, xMajorItem.xName);
                            var xLstMinor = (xLstMajor.FindAll(p => p.xItemIDMajor == xMajorItem.xID).OrderBy(p => p.xMinorSeqNo)).ToList();                            
                            for (int i9 = 0; i9 < xLstMinor.Count; i9++) {
                                Resource xMinorItem = new Resource();
                                if (Resources.xGetByID(xLstMinor[i9].xItemIDMinor, out xMinorItem) == true)
                                {
                                    xNode6.Nodes.Add(xMinorItem.xID, xMinorItem.xName);
                                }
                            }
                        }
                    }
                }
            } catch {
            }
        }

        /// <summary>
        /// Makes sure group 101 is named General and group 102 is named Planning, adding either to
        /// memory when it is missing. The first flag starts true, so 101 is written on every call,
        /// while 102 is written only when it is added or renamed.
        /// </summary>
        public static void xCheckDefaultGroup(SqlConnection DBConn) {
            try { 
                bool xFlagSave = true;
                var x101 = mLst.Find(p => p.xGrpID == "101");
                if (x101 == null) {
                    x101 = new ItemMajorMinor();
                    x101.xGrpID = "101";
                    x101.xRemark = "General";
                    mLst.Add(x101);
                    xFlagSave = true;
                } else {
                    if (x101.xRemark != "General") {
                        x101.xRemark = "General";
                        xFlagSave = true;
                    }
                }
                if (xFlagSave) { 
                    // UpLoadSingle deletes the table rows with this ID and inserts the memory row,
                    // whether or not the table held one.
                    UpLoadSingle(DBConn,"101");
                }
                // Default 102 for Planning
                xFlagSave = false;
                var x102 = mLst.Find(p => p.xGrpID == "102");
                if (x102 == null) {
                    x102 = new ItemMajorMinor();
                    x102.xGrpID = "102";
                    x102.xRemark = "Planning";
                    mLst.Add(x102);
                    xFlagSave = true;
                } else {
                    if (x102.xRemark != "Planning") {
                        x102.xRemark = "Planning";
                        xFlagSave = true;
                    }
                }
                if (xFlagSave)
                    UpLoadSingle(DBConn,"102");
            }catch {
            }
        }

        /// <summary>
        /// Replaces the in-memory rows with the given ones in place. With a null connection only
        /// memory changes; otherwise the whole table is rewritten to match.
        /// </summary>
        public static void AddRange(List<ItemMajorMinor> xLst, SqlConnection DBConn) {
            try { 
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null) {
                    return;
                }
                UpLoadAllGrps(DBConn);
            } catch {                
            }
        }

        /// <summary>
        /// Returns one more than the highest numeric group ID, or 101 when no group exists; groups
        /// 101 and 105 give 106. A group ID that is not a number makes Convert throw, and the
        /// result is an empty string.
        /// </summary>
        public static string GetNewID3() {
            try {
                List<ItemMajorMinor> xLst = mLst.FindAll(p => p.xGrpID.Length == 3);
                if (xLst.Count == 0) {
                    return "101";
                }
                xLst = (xLst.OrderByDescending(p => Convert.ToInt32(p.xGrpID))).ToList();
                return (Convert.ToInt32(xLst.First().xGrpID) + 1).ToString();
            } catch {
                return "";
            }
        }

        /// <summary>
        /// Member IDs are the group ID followed by a three-digit counter starting at 101; members
        /// 101101 and 101102 of group 101 give 101103 next. The whole six-character ID is compared
        /// as one number, so after 101999 the counter carries into the group digits and gives
        /// 102000.
        /// </summary>
        public static string GetNewID6(string xID3) {
            try
            {
                List<ItemMajorMinor> xLst = mLst.FindAll(p => (p.xGrpID.Length == 6) && ( p.xGrpID.Substring(0,3) == xID3));
                if (xLst.Count == 0)
                {
                    return xID3 + "101";
                }
                xLst = (xLst.OrderByDescending(p => Convert.ToInt32(p.xGrpID))).ToList();
                return (Convert.ToInt32(xLst.First().xGrpID) + 1).ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Next group sequence number: the highest among group rows plus one, or 0 when there are
        /// no groups.
        /// </summary>
        public static int GetNewGrpSeqNo()
        {
            try
            {
                List<ItemMajorMinor> xLst = mLst.FindAll(p => (p.xGrpID.Length == 3));
                if (xLst.Count == 0)
                {
                    return 0;
                }
                return xLst.Select(p => p.xSeqNo).OrderByDescending(p => p).First() + 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Sequence number for a new member row of a group: the group's highest member sequence
        /// plus one. A wholly empty list gives 1. A group with no members makes First throw, and
        /// the catch returns 0.
        /// </summary>
        private static int xGetSeqNo6(string xGrpID3)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    return 1;
                }
                var xItem = mLst.FindAll(p => p.xGrpID.Length == 6 && p.xGrpID.Substring(0, 3) == xGrpID3).OrderByDescending(p => p.xSeqNo).First();
                if (xItem == null) {
                    return 0;
                }
                return xItem.xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// The result is based on the highest xMinorSeqNo among that major's rows.
        /// It returns 0 when the major has no rows in the group.
        /// </summary>
        private static int xGetMinorSeqNo(string xGrpID3, string xMajorItemId)
        {
            try
            {
                // A wholly empty list gives 1 instead.
                if (mLst.Count == 0)
                {
                    return 1;
                }
                var xItem = mLst.FindAll(p => p.xGrpID.Length == 6 && p.xGrpID.Substring(0, 3) == xGrpID3 && p.xItemIDMajor == xMajorItemId ).OrderByDescending(p => p.xMinorSeqNo).First();
                if (xItem == null)
                {
                    return 0;
                }
                return xItem.xMinorSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Member rows of a group, leaving out any row whose minor is 999999999.
        /// </summary>
        public static List<ItemMajorMinor> xGetGrpMembers(string xGrpID3) {
            try {
                return (mLst.FindAll(p => p.xGrpID.Length == 6 && p.xGrpID.Substring(0, 3) == xGrpID3 && p.xItemIDMinor != "999999999")).ToList();
            } catch {
                return new List<ItemMajorMinor>();
            }
        }     

        /// <summary>
        /// Returns a new list holding the same row objects. Callers may reorder or filter it, but
        /// changing a row's fields changes the stored row.
        /// </summary>
        public static List<ItemMajorMinor> xGetList() {
            try {
                return mLst.ToList();
            } catch {
                return new List<ItemMajorMinor>();
            }
        }

        /// <summary>
        /// Returns the IDs from Resources.xGetList9, sorted, that are not yet a minor anywhere in
        /// the group. Flag 0 returns them all; any other flag keeps only IDs starting with it.
        /// </summary>
        public static List<string> xGetAllMajorID(string xGrpID, string xLinOrNonLin) {
            try {
                List<string> xLstAllResource = (Resources.xGetList9().Select(p => p.xID).OrderBy(p => p)).ToList();
                // Only minors are excluded; a resource already used as a major in the group stays
                // in the list.
                List<string> xLstMinors = ((mLst.FindAll(p => p.xGrpID.Length == 6 && p.xGrpID.Substring(0, 3) == xGrpID).Select(p => p.xItemIDMinor))).ToList();
                xLstAllResource.RemoveAll(p => xLstMinors.Contains(p));
                if (xLinOrNonLin == "0")
                    return xLstAllResource;
                return xLstAllResource.FindAll(p => p.Substring(0, 1) == xLinOrNonLin);
            } catch {
                return new List<string>();
            }
        }

        /// <summary>
        /// Makes the same selection as xGetAllMajorID but returns Resource objects. It then appends
        /// the resources whose IDs are the first six and first three characters of each remaining
        /// ID, so a caller can build the parent levels. Those parents pass the flag filter too,
        /// since they share the first character.
        /// </summary>
        public static List<Resource> xGetAllMajor369(string xGrpID, string xLinOrNonLin)
        {
            try
            {                
                var xLstAllResource = Resources.xGetList9();
                List<string> xLstMinors = ((mLst.FindAll(p => p.xGrpID.Length == 6 && p.xGrpID.Substring(0, 3) == xGrpID).Select(p => p.xItemIDMinor))).ToList();
                xLstAllResource.RemoveAll(p => xLstMinors.Contains(p.xID));
                // An ID shorter than six characters makes Substring throw, so the whole result
                // becomes an empty list.
                var xLstGrp6 = xLstAllResource.Select(p => p.xID.Substring(0, 6)).Distinct().ToList();
                var xLstGrp3 = xLstAllResource.Select(p => p.xID.Substring(0, 3)).Distinct().ToList();               
                xLstAllResource.AddRange(Resources.xGetLstFromLstID(xLstGrp6));
                xLstAllResource.AddRange(Resources.xGetLstFromLstID(xLstGrp3));
                if (xLinOrNonLin == "0")
                    return xLstAllResource;
                return xLstAllResource.FindAll(p => p.xID.Substring(0, 1) == xLinOrNonLin);
            }
            catch
            {
                return new List<Resource>();
            }
        }

        /// <summary>
        /// Distinct major IDs of a group in member sequence order, where the first occurrence wins.
        /// Flag 0 takes every major; other flags take only majors starting with that character.
        /// </summary>
        public static List<string> xGetAllMajorIDByGrpID(string xGrpID3,string xLinOrNonLin ) {
            try {
                List<string> xLstMajorIDs = new List<string>();
                if (xLinOrNonLin == "0")
                {
                    var xLstMunMajorItems6 = (mLst.FindAll(p => (p.xGrpID.Length == 6) && (p.xGrpID.Substring(0,3) == xGrpID3)).OrderBy(p => p.xSeqNo)).ToList();
                    for (int iItem = 0; iItem < xLstMunMajorItems6.Count; iItem++)
                    {
                        if (xLstMajorIDs.Contains(xLstMunMajorItems6[iItem].xItemIDMajor) == false)
                        {
                            xLstMajorIDs.Add(xLstMunMajorItems6[iItem].xItemIDMajor);
                        }
                    }
                }
                else {
                    var xLstMunMajorItems6 = (mLst.FindAll(p => (p.xGrpID.Length == 6) && ( p.xGrpID.Substring(0,3) == xGrpID3) && (p.xItemIDMajor.Substring(0,1) == xLinOrNonLin)).OrderBy(p => p.xSeqNo)).ToList();
                    for (int iItem = 0; iItem < xLstMunMajorItems6.Count; iItem++)
                    {
                        if (xLstMajorIDs.Contains(xLstMunMajorItems6[iItem].xItemIDMajor) == false)
                        {
                            xLstMajorIDs.Add(xLstMunMajorItems6[iItem].xItemIDMajor);
                        }
                    }
                }
                return xLstMajorIDs;
            } catch {
                return new List<string>();
            }

        }        
        
        /// <summary>
        /// Projects the rows from xGetListMinorByMajorItemID to their minor IDs, so the same order
        /// and exclusions apply.
        /// </summary>
        public static List<string> xGetListMinorIDByMajorItemID(string xGrpID3, string xItemID) {
            try {
                return ((xGetListMinorByMajorItemID(xGrpID3, xItemID)).Select(p => p.xItemIDMinor)).ToList();
            }catch {
                return new List<string>();
            }
        }

        /// <summary>
        /// Minor rows under one major in a group, ordered by xSeqNo, skipping minor 999999999.
        /// </summary>
        public static List<ItemMajorMinor> xGetListMinorByMajorItemID(string xGrpID3, string xItemID)
        {
            try
            {
                return mLst.FindAll(p => p.xGrpID.Length == 6 && p.xGrpID.Substring(0, 3) == xGrpID3 && p.xItemIDMajor == xItemID && p.xItemIDMinor != "999999999").OrderBy(p=>p.xSeqNo).ToList();
            }
            catch
            {
                return new List<ItemMajorMinor>();
            }
        }

        /// <summary>
        /// Each minor ID used anywhere in the group, listed once.
        /// </summary>
        public static List<string> xGetListMinorItemID(string xGrpID3)
        {
            try
            {
                return (mLst.FindAll(p => p.xGrpID.Length == 6 && p.xGrpID.Substring(0, 3) == xGrpID3 && p.xItemIDMinor != "999999999").Select(p => p.xItemIDMinor)).Distinct().ToList();
            }
            catch
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Finds which major holds a minor in the group by comparing only the first nine characters
        /// of the given ID, so a twelve-character ID matches its nine-character row. When nothing
        /// matches, or the ID is shorter than nine characters, the input comes back unchanged.
        /// </summary>
        public static string xGetMajorForMinor(string xGrpID3, string xMinorItemID9or12) {
            try {
                var xItem = mLst.Find(p => p.xGrpID.Length == 6 && p.xGrpID.Substring(0, 3) == xGrpID3 && p.xItemIDMinor == xMinorItemID9or12.Substring(0,9));
                if (xItem != null) {
                    return xItem.xItemIDMajor;
                }
                return xMinorItemID9or12;
            } catch {
                return xMinorItemID9or12;
            }
        }

        /// <summary>
        /// Name of a group from its three-character ID; other lengths and unknown IDs give an empty
        /// string.
        /// </summary>
        public static string xGetGrpNameFromID(string xGrpID3) { 
            try {
                if (xGrpID3.Length != 3) {
                    return "";
                }
                var xItem = mLst.Find(p => p.xGrpID == xGrpID3);
                if (xItem != null) { 
                    return xItem.xRemark;
                }
                return "";
            } catch {
                return "";
            }
        }


        /// <summary>
        /// Deletes the selected major or minor of a PopTV tree. The two checks run in sequence, but
        /// deleting a major leaves its group node, at level 0, selected, so the minor check that
        /// follows does not fire.
        /// </summary>
        public static void xDeleteSelected(SqlConnection DBConn, TreeView TV, string xFlagLinOrNonLin)
        {
            try {
                // Group nodes are refused here with a prompt to pick a child node.
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0) {
                    MessageBox.Show("Select Child");
                    return;
                }
                if (TV.SelectedNode.Level == 1) {
                    // Delete Major                        
                    xDeleteMajor(DBConn, TV, xFlagLinOrNonLin);
                }
                if (TV.SelectedNode.Level == 2)
                {
                    // Delete Minor
                    xDeleteMinor(DBConn, TV, xFlagLinOrNonLin);
                }
            } catch {
            }
        }

        /// <summary>
        /// Reads group, major and minor from the node keys and asks for confirmation. It then
        /// removes that pairing from the table and from memory, rebuilds the tree and selects the
        /// major again.
        /// </summary>
        public static void xDeleteMinor(SqlConnection DBConn, TreeView TV, string xFlagLinOrNonLin) {
            try { 
                string xGrpID3 = TV.SelectedNode.Parent.Parent.Name;
                string xMajorItemID = TV.SelectedNode.Parent.Name;
                string xMinorItemID = TV.SelectedNode.Name;
                if (MessageBox.Show("Selected Resource : " + Resources.xGetNameFromID(xMinorItemID) + " Will Be Deleted , Are You Sure ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                int xPos = TV.SelectedNode.Index;
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjItemMajorMinor WHERE " + 
                                    " LEFT(xID,3) = '" + xSqlText(xGrpID3) + "' AND " +  
                                    " xItemIDMajor = '" + xSqlText(xMajorItemID) + "' AND " +
                                    " xItemIDMinor = '" + xSqlText(xMinorItemID) + "'  ");
                // Memory is matched on the first three characters of the ID, the same rows the
                // table delete hits, so memory and table agree without a re-upload.
                mLst.RemoveAll(p => p.xGrpID.Substring(0,3) == xGrpID3 && p.xItemIDMajor == xMajorItemID  && p.xItemIDMinor == xMinorItemID);

                PopTV(TV, xFlagLinOrNonLin);
                TV.Nodes[xGrpID3].Expand();
                TV.Nodes[xGrpID3].Nodes[xMajorItemID].Expand();
                if (TV.Nodes[xGrpID3].Nodes[xMajorItemID].Nodes.Count <= xPos)
                    xPos--;
                TV.SelectedNode = TV.Nodes[xGrpID3].Nodes[xMajorItemID];
                
            } catch {
            }
        }
        
        /// <summary>
        /// Removes every row that pairs the selected major with any minor in the group, from the
        /// table first and then from memory. Returns true only when the user confirms and nothing
        /// throws.
        /// </summary>
        public static bool xDeleteMajor(SqlConnection DBConn, TreeView TV, string xFlagLinOrNonLin) {
            try
            {
                string xGrpID3 = TV.SelectedNode.Parent.Name;
                string xMajorItemID = TV.SelectedNode.Name;
                if (MessageBox.Show("All Mapping of Selected Major Resource : " + Resources.xGetNameFromID(xMajorItemID) + " Will Be Deleted , Are You Sure ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return false;
                }
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjItemMajorMinor WHERE " +
                                    " LEFT(xID,3) = '" + xSqlText(xGrpID3) + "' AND " +
                                    " xItemIDMajor = '" + xSqlText(xMajorItemID) + "'  ");
                mLst.RemoveAll(p => p.xGrpID.Substring(0, 3) == xGrpID3 && p.xItemIDMajor == xMajorItemID);

                PopTV(TV, xFlagLinOrNonLin);
                TV.Nodes[xGrpID3].Expand();
                TV.SelectedNode = TV.Nodes[xGrpID3];
                return true;                
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Deletes the group of the selected node at any level, then redraws the group tree and the
        /// two resource trees. Flag names Linear, NonLinear and IDC are first turned into 1, 2 and
        /// 9, the codes the tree builders compare with the first character of IDs.
        /// </summary>
        public static void xDeleteGrp(SqlConnection DBConn, TreeView TVMajorItem, TreeView TVMinorItem, TreeView TV, string xFlagLinOrNonLin) {
            try { 
                if (TV.SelectedNode == null) {
                    return;
                }
                string xGrpID = "";
                if (TV.SelectedNode.Level == 0)
                    xGrpID = TV.SelectedNode.Name;
                if (TV.SelectedNode.Level == 1)
                    xGrpID = TV.SelectedNode.Parent.Name;
                if (TV.SelectedNode.Level == 2)
                    xGrpID = TV.SelectedNode.Parent.Parent.Name;

                // LEFT(xID,3) matches the group row and all of its six-character members in one
                // statement.
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjItemMajorMinor WHERE " +
                                    " LEFT(xID,3) = '" + xSqlText(xGrpID) + "'   ");
                mLst.RemoveAll(p => p.xGrpID.Substring(0, 3) == xGrpID);
                if (xFlagLinOrNonLin == "Linear") {
                    xFlagLinOrNonLin = "1";
                }
                if (xFlagLinOrNonLin == "NonLinear")
                {
                    xFlagLinOrNonLin = "2";
                }
                if (xFlagLinOrNonLin == "IDC") {
                    xFlagLinOrNonLin = "9";
                }
                PopTV(TV, xFlagLinOrNonLin);
                PopTVForMajorMinor(xGrpID, TVMajorItem, xFlagLinOrNonLin);
                PopTVForMajorMinor(xGrpID, TVMinorItem, xFlagLinOrNonLin);

            } catch {
            }
        }

        /// <summary>
        /// Empties table and memory. Memory is cleared even if the table delete reports failure,
        /// since that result is not checked.
        /// </summary>
        public static void xDeleteAll(SqlConnection DBConn) {
            try {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjItemMajorMinor");
                mLst.Clear();
            }catch {
            }
        }

        /// <summary>
        /// Reloads resources and rows, then writes every row whose nine-character major or minor is
        /// not a known resource to the sheet under a header. Those rows are dropped from memory and
        /// the whole table is rewritten. The used range is cleared first, so the sheet holds only
        /// this run's report.
        /// </summary>
        public static void xDelGarbage(Worksheet xWS,SqlConnection dbConn) {
            try {
                xWS.GetUsedRange().Clear();
                var xHdr = xWS.Range.FromLTRB(0, 0, 5, 0);
                xHdr[0].Value = "ID";
                xHdr[1].Value = "ItemIDMajor";
                xHdr[2].Value = "ItemIDMinor";
                xHdr[3].Value = "SeqNo";
                xHdr[4].Value = "Remark";
                // / Check Valid ID in Master
                Resources.DownLoad(dbConn);
                // Both reloads run before the check, so it sees the current table rather than
                // edits held only in memory.
                DownLoad(dbConn);

                var xLstItem9 = Resources.xGetList9or12().Select(p => p.xID).ToList();
                // Only nine-character IDs are checked; IDs of other lengths are kept as they are.
                var xPrvLst = mLst.FindAll(p => (p.xItemIDMajor.Length == 9) && (xLstItem9.Contains(p.xItemIDMajor) == false));
                PopInValidItemMajor(xWS, xPrvLst, "Invalid Items");
                mLst.RemoveAll(p => (p.xItemIDMajor.Length == 9) && (xLstItem9.Contains(p.xItemIDMajor) == false));

                xPrvLst = new List<ItemMajorMinor>();
                // Minors are checked after bad majors are already removed, so a row with both IDs
                // unknown is reported once.
                xPrvLst = mLst.FindAll(p => (p.xItemIDMinor.Length == 9) && (xLstItem9.Contains(p.xItemIDMinor) == false));
                PopInValidItemMajor(xWS, xPrvLst, "Invalid Items");
                mLst.RemoveAll(p => (p.xItemIDMinor.Length == 9) && (xLstItem9.Contains(p.xItemIDMinor) == false));

                // Upload After Delete
                UpLoadAllGrps(dbConn);                
            }catch {
            }
        }               

        /// <summary>
        /// Replaces the whole table with the rows of a file in the format xWriteTableToFile writes.
        /// The table is cleared before reading, so a failure partway through leaves only the rows
        /// inserted so far. The in-memory list is not touched, so it differs from the table until
        /// DownLoad runs.
        /// </summary>
        public static bool xReadFileToTable(SqlConnection DBConn, string xFileName) {
            try {
                if (File.Exists(xFileName) == false)
                {
                    return false;
                }
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjItemMajorMinor");
                // Each valid line becomes its own INSERT command with seven parameters.
                StreamReader xSR = new StreamReader(xFileName);
                string xData = "";
                string xQry = "INSERT INTO dbo.PTM_PrjItemMajorMinor(xID,xItemIDMajor,xItemIDMinor,xRemark,xSeqNo,xMinorSeqNo,xLeadLag) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6)";
                do
                {
                    xData = xSR.ReadLine();
                    if (xData == null)
                    {
                        break;
                    }
                    // A written line such as 101101','123456789','987654321','-',0,1,'0' splits
                    // into seven fields, the first being 101101' with no opening quote.
                    string[] xItems = xData.Split(',');
                    // Lines that do not split into exactly seven fields, such as one whose remark
                    // holds a comma, are skipped without notice.
                    if (xItems.Length == 7)
                    {
                        // Adding the missing opening quote turns the first field into '101101',
                        // which xCsvValue unwraps like the others.
                        xItems[0] = "'" + xItems[0];
                        using (SqlCommand oCmd = new SqlCommand(xQry, DBConn))
                        {
                            oCmd.CommandType = System.Data.CommandType.Text;
                            for (int iCol = 0; iCol < 7; iCol++)
                            {
                                // Values go in as parameters, so the quoting only matters to
                                // xCsvValue.
                                oCmd.Parameters.AddWithValue("@p" + iCol.ToString(), xCsvValue(xItems[iCol]));
                            }
                            oCmd.ExecuteNonQuery();
                        }
                    }
                } while (xData != null);
                xSR.Close();

                return true;

            } catch (Exception ex1) {
                MessageBox.Show(ex1.Message);
                return false;
            }
        }

        /// <summary>
        /// Dumps the table to a CSV named from the data path and the current time. Text fields and
        /// lead/lag are single-quoted, and the two sequence numbers are written bare. xUserId and
        /// xTimeStamp are not written, and xReadFileToTable's insert does not supply them either.
        /// </summary>
        public static bool xWriteTableToFile(SqlConnection DBConn) {
            try
            {
                string xFileName = GVar.Path.DataFile + "223_Major_Minor-" + DateTime.Now.ToString("yyyMMddHHmmffss") + ".csv";
                SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjItemMajorMinor ", DBConn);
                oCmd.CommandType = System.Data.CommandType.Text;
                StringBuilder sBld = new StringBuilder();
                using (SqlDataReader oReader = (oCmd.ExecuteReader()))
                {
                    while (oReader.Read())
                    {
                        string xOut = "";
                        // The first field's opening quote is left out here; xReadFileToTable adds
                        // it back.
                        xOut = oReader["xID"].ToString().Trim() + "','" + oReader["xItemIDMajor"].ToString().Trim() + "','" + oReader["xItemIDMinor"].ToString().Trim() + "'";
                        xOut = xOut + ",'" + oReader["xRemark"].ToString().Trim() + "'," + oReader["xSeqNo"].ToString().Trim() + "," + oReader["xMinorSeqNo"].ToString().Trim();
                        xOut = xOut + ",'" + oReader["xLeadLag"].ToString().Trim() + "'";                        
                        sBld.AppendLine(xOut);                        
                    }
                }
                StreamWriter sw = new StreamWriter(xFileName);
                sw.Write(sBld);
                sw.Close();
                return true;
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds a resource tree for one flag from Resources: top items whose ID starts with the
        /// flag, then the children xGetList6 and xGetList9 give for each parent, all keyed by ID.
        /// Leaves that are majors of the group turn blue and leaves that are minors turn red. Red
        /// is applied second, so an ID that is both shows red.
        /// </summary>
        public static void PopTVForMajorMinor(string xGrpID, TreeView TV, string xFlagLinOrNonLin, bool xExpandUnMapped = false) {
            try { 
                if (xFlagLinOrNonLin == "Linear") {
                    xFlagLinOrNonLin = "1";
                }
                if (xFlagLinOrNonLin == "NonLinear") {
                    xFlagLinOrNonLin = "2";
                }
                if (xFlagLinOrNonLin == "IDC") {
                    xFlagLinOrNonLin = "9";
                }
                TV.Nodes.Clear();                
                // ItemIds Already Mapped
                var xLstItemIDInUse = ((mLst.FindAll(p=>p.xGrpID.Length == 6 && p.xGrpID.Substring(0,3) == xGrpID && p.xItemIDMinor.Substring(0,1) == xFlagLinOrNonLin).OrderBy(p=>p.xSeqNo).Select(p=>p.xItemIDMinor)).Distinct()).ToList();
                var xLstItemIDIDC = ((mLst.FindAll(p => p.xGrpID.Length == 6 && p.xGrpID.Substring(0, 3) == xGrpID && p.xItemIDMajor.Substring(0, 1) == xFlagLinOrNonLin).OrderBy(p => p.xSeqNo).Select(p => p.xItemIDMajor)).Distinct()).ToList();
                // IDC Used For
                var xLstIDC = (Resources.xGetList3().FindAll(p=>p.xIsItem && (p.xID.Substring(0,1) == xFlagLinOrNonLin)));
                for (int iIDC = 0; iIDC < xLstIDC.Count; iIDC++) {
                    // IDC Node
                    TreeNode xNodeIDCID = TV.Nodes.Add(xLstIDC[iIDC].xID, xLstIDC[iIDC].xName);
                    var xLstMajorPrj = Resources.xGetList6(xLstIDC[iIDC].xID);
                    for (int iMajor = 0; iMajor < xLstMajorPrj.Count; iMajor++) {
                        TreeNode xNodeMajorPrj = xNodeIDCID.Nodes.Add(xLstMajorPrj[iMajor].xID, xLstMajorPrj[iMajor].xName);
                        var xLstMajor = Resources.xGetList9(xLstMajorPrj[iMajor].xID);
                        for (int iMinor = 0; iMinor < xLstMajor.Count; iMinor++) {
                            TreeNode xNodeChild = xNodeMajorPrj.Nodes.Add(xLstMajor[iMinor].xID, xLstMajor[iMinor].xName);
                            if (xLstItemIDIDC.Contains(xNodeChild.Name)) {
                                xNodeChild.ForeColor = System.Drawing.Color.Blue;
                            }
                            if (xLstItemIDInUse.Contains(xNodeChild.Name)) {
                                xNodeChild.ForeColor = System.Drawing.Color.Red;
                            }
                        }
                    }
                }
                // Expand Non Mapped  Red - mapped Blue - Non Mapped Black
                if (xExpandUnMapped) { 
                    // A leaf left black has no row in the group, so its two ancestors are expanded
                    // to show it.
                    foreach (TreeNode xNode1 in TV.Nodes) {
                        foreach (TreeNode xNode2 in xNode1.Nodes) {
                            foreach (TreeNode xNode3 in xNode2.Nodes) { 
                                if (xNode3.ForeColor != System.Drawing.Color.Red && xNode3.ForeColor != System.Drawing.Color.Blue) { 
                                    if (xNode1.IsExpanded == false) {
                                        xNode1.Expand();
                                    }
                                    if (xNode2.IsExpanded == false) {
                                        xNode2.Expand();
                                    }
                                }
                            }
                        }
                    }
                }
            } catch {
            }
        }

        /// <summary>
        /// Shows one group's mapping with majors at the top level and their minors below, with
        /// names from Resources. With xShowunMapped, resources starting with the flag that appear
        /// in no row of any group, as major or minor, are added as blue top-level nodes.
        /// </summary>
        public static void PopTVMapped(string xGrpID, TreeView TV, string xFlagLinOrNonLin, bool xShowunMapped = false) {
            try {
                if (xFlagLinOrNonLin == "Linear") {
                    xFlagLinOrNonLin = "1";
                }
                if (xFlagLinOrNonLin == "NonLinear")
                {
                    xFlagLinOrNonLin = "2";
                }
                if (xFlagLinOrNonLin == "IDC")
                {
                    xFlagLinOrNonLin = "9";
                }
                TV.Nodes.Clear();
                // Unique Major Nodes
                var xLstMajorIDs = xGetAllMajorIDByGrpID(xGrpID, xFlagLinOrNonLin);
                for (int xCurrMajorCnt = 0; xCurrMajorCnt < xLstMajorIDs.Count; xCurrMajorCnt++) {
                    // The node key is the resource ID, so xPopInRev can read the major back from
                    // Parent.Name.
                    TreeNode xMajorNode = TV.Nodes.Add(xLstMajorIDs[xCurrMajorCnt], Resources.xGetNameFromID(xLstMajorIDs[xCurrMajorCnt]));                    
                    var xLstMinorIDs = xGetListMinorIDByMajorItemID(xGrpID, xLstMajorIDs[xCurrMajorCnt]);
                    xLstMinorIDs.RemoveAll(p => p == "999999999");
                    for (int xMinorCnt = 0; xMinorCnt < xLstMinorIDs.Count; xMinorCnt++)
                    {
                        TreeNode xMinorNode = xMajorNode.Nodes.Add(xLstMinorIDs[xMinorCnt], Resources.xGetNameFromID(xLstMinorIDs[xMinorCnt]));
                    }
                }                
                if (xShowunMapped) { 
                    var xLstAll = Resources.xGetList9().FindAll(p => (p.xID.Substring(0, 1) == xFlagLinOrNonLin)).Select(p=>p.xID).ToList();
                    xLstAll.RemoveAll(p => mLst.Select(q => q.xItemIDMajor).ToList().Contains<string>(p));
                    xLstAll.RemoveAll(p => mLst.Select(q => q.xItemIDMinor).ToList().Contains<string>(p));
                    for (int iAll = 0; iAll < xLstAll.Count; iAll ++) { 
                        TreeNode xNodeChild = TV.Nodes.Add(xLstAll[iAll], Resources.xGetNameFromID(xLstAll[iAll]));
                        // Show This Item Is Not Added
                        xNodeChild.ForeColor = System.Drawing.Color.Blue;                        
                    }
                    
                }
            } catch {
            }
        }

        /// <summary>
        /// Lists the distinct majors of rows whose ID equals xGrpID exactly. Nodes follow the order
        /// of Resources.xGetListAll rather than sequence order, because the final list is filtered
        /// from it.
        /// </summary>
        public static void xPopTVMajorOnly(string xGrpID, TreeView TV, string xFlagLinOrNonLin = "1")
        {
            try 
            {
                TV.Nodes.Clear();
                var xLstDistMajorResources = mLst.FindAll(p => p.xGrpID == xGrpID).OrderBy(p => p.xSeqNo).Select(p => p.xItemIDMajor).Distinct().ToList();
                if (xFlagLinOrNonLin != "0")
                {
                    xLstDistMajorResources = xLstDistMajorResources.FindAll(p => p.Substring(0, 1) == xFlagLinOrNonLin);
                }
                var xUsed = Resources.xGetListAll().FindAll(p => xLstDistMajorResources.Contains(p.xID));
                for (int i = 0; i < xUsed.Count; i++)
                {
                    TV.Nodes.Add(xUsed[i].xID, xUsed[i].xName);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends rows below the sheet's used range. BottomRowIndex is zero-based, so with only
        /// the header in row 0 the first row goes to row 1. Each row holds the ID, major, minor,
        /// sequence and the given remark.
        /// </summary>
        private static void PopInValidItemMajor(Worksheet xWS, List<ItemMajorMinor> xLst,string xRemark) {
            try { 
                var xRows = xWS.GetUsedRange().BottomRowIndex + 1;
                for (int i = 0; i < xLst.Count; i++) {
                    var xDown = xWS.Range.FromLTRB(0,xRows + i,5,xRows + i);
                    xDown[0].Value = xLst[i].xGrpID;
                    xDown[1].Value = xLst[i].xItemIDMajor;
                    xDown[2].Value = xLst[i].xItemIDMinor;
                    xDown[3].Value = xLst[i].xSeqNo;
                    xDown[4].Value = xRemark;
                }
            }catch {
            }
        }

        /// <summary>
        /// For a selected minor node under its major, selects and expands the matching nodes in the
        /// major and minor resource trees and shows the row's lead/lag. Those trees are reached
        /// through the first three and first six characters of each ID, the way PopTVForMajorMinor
        /// keys them. The row is matched on xGrp exactly.
        /// </summary>
        public static void xPopInRev(string xGrp, TreeView TVMapped, TreeView TVMajor, TreeView TVMinor, TextBox txtLeadLag) {
            try {
                if (TVMapped.SelectedNode == null || TVMapped.SelectedNode.Level == 0) {
                    return;
                }
                string xMinorItemID = TVMapped.SelectedNode.Name;
                string xMajorItemID = TVMapped.SelectedNode.Parent.Name;
                var xItem = mLst.Find(p => p.xGrpID == xGrp && p.xItemIDMajor == xMajorItemID && p.xItemIDMinor == xMinorItemID);
                if (xItem == null) {
                    return;
                }
                TVMajor.SelectedNode = TVMajor.Nodes[xMajorItemID.Substring(0,3)].Nodes[xMajorItemID.Substring(0,6)].Nodes[xMajorItemID];
                TVMajor.Nodes[xMajorItemID.Substring(0,3)].Nodes[xMajorItemID.Substring(0,6)].Expand();
                TVMinor.SelectedNode = TVMinor.Nodes[xMinorItemID.Substring(0, 3)].Nodes[xMinorItemID.Substring(0, 6)].Nodes[xMinorItemID];
                TVMinor.Nodes[xMinorItemID.Substring(0, 3)].Nodes[xMinorItemID.Substring(0, 6)].Expand();
                txtLeadLag.Text = xItem.xLeadLag.ToString();
            } catch {
            }
        }

        /// <summary>
        /// Maps the selected major to every checked leaf of the minor tree within the group of the
        /// node selected in the group tree, then rewrites that group's rows for the flag. Returns
        /// the major ID, or an empty string when no group or no leaf-level major is selected.
        /// </summary>
        public static string xMap(SqlConnection DBConn, TreeView TV, TreeView TVMajorItem, TreeView TVMinorItem, TextBox txtLeadLag, string xLinOrNonLin) {            
            try {
                string xGrpID3 = "";
                if (TV.SelectedNode == null) {
                    return "";
                }
                if (TV.SelectedNode.Level == 0)
                    xGrpID3 = TV.SelectedNode.Name;
                if (TV.SelectedNode.Level == 1)
                    xGrpID3 = TV.SelectedNode.Parent.Name;
                if (TV.SelectedNode.Level == 2)
                    xGrpID3 = TV.SelectedNode.Parent.Parent.Name;

                // Level 2 or deeper is a leaf of PopTVForMajorMinor's tree; a top or middle node
                // cannot be used as a major.
                if (TVMajorItem.SelectedNode == null || TVMajorItem.SelectedNode.Level < 2) {
                    return "";
                }
                string xMajorItemID = TVMajorItem.SelectedNode.Name;
                int xLeadLagVal = 0;
                // A non-numeric lead/lag reads as 0.
                int.TryParse(txtLeadLag.Text.Trim(), out xLeadLagVal);
                // A resource is not kept as both: if the chosen major is currently a minor in this
                // group, those rows are removed first.
                if (mLst.Exists(p => (p.xGrpID.Substring(0, 3) == xGrpID3) && (p.xItemIDMinor == xMajorItemID))) { 
                    mLst.RemoveAll(p=>(p.xGrpID.Substring(0,3) == xGrpID3) && (p.xItemIDMinor == xMajorItemID) );
                }                
                // Every row added in this call shares one sequence number, so the major sorts as a
                // single block.
                int xSeqNo = xGetSeqNo6(xGrpID3);
                bool xMinorListUpdated = false;
                foreach (TreeNode xNode7 in TVMinorItem.Nodes) {
                    foreach (TreeNode xNode8 in xNode7.Nodes) {
                        foreach (TreeNode xNode9 in xNode8.Nodes)
                        {
                            // A leaf counts as checked when it or either of its ancestors is
                            // checked, so checking a parent maps all its leaves.
                            if (xNode9.Checked || xNode8.Checked || xNode7.Checked)
                            {
                                string xMinorItemID = xNode9.Name;
                                // A minor equal to the major, or already a major in the group, is
                                // skipped.
                                if (xMajorItemID == xNode9.Name || mLst.Exists(p=>p.xGrpID.Substring(0,3) == xGrpID3 && p.xItemIDMajor == xMinorItemID)) // Assuming Minor Can't be a major. Cehck it                                         
                                {
                                    continue;
                                }
                                // Remove Member of any other minor
                                mLst.RemoveAll(p => p.xGrpID.Length == 6 && p.xGrpID.Substring(0, 3) == xGrpID3 && p.xItemIDMinor == xNode9.Name);
                                mLst.RemoveAll(p => (p.xGrpID == xGrpID3) && (p.xItemIDMajor == xMajorItemID) && (p.xItemIDMinor == "999999999"));
                                // Add to list
                                string xID6 = GetNewID6(xGrpID3);
                                int xMinorSeqNo = xGetMinorSeqNo(xGrpID3, xMajorItemID);
                                mLst.Add(new ItemMajorMinor(xID6, xMajorItemID, xNode9.Name, "-", xSeqNo, xMinorSeqNo, xLeadLagVal, "-"));
                                xMinorListUpdated = true;
                            }
                            // Checks are cleared on every node visited, mapped or skipped, so the
                            // next call starts clean.
                            xNode9.Checked = false;                            
                        }
                        xNode8.Checked = false;
                    }
                    xNode7.Checked = false;
                }
                // When nothing was mapped and the major has no rows in the group, a row with minor
                // 999999999 and minor sequence 0 is added, so the major still has a row there.
                if (!xMinorListUpdated && !mLst.Exists(p=>p.xGrpID.Substring(0,3) == xGrpID3 && xMajorItemID == p.xItemIDMajor)) {
                    string xID6 = GetNewID6(xGrpID3);
                    xSeqNo = xGetSeqNo6(xGrpID3);
                    xLeadLagVal = 0;
                    mLst.Add(new ItemMajorMinor(xID6, xMajorItemID, "999999999", "-",  xSeqNo, 0, xLeadLagVal, "-"));
                }
                // The upload result is not used; the major ID is returned either way.
                UpLoadGrpMembers(DBConn,xGrpID3,xLinOrNonLin);
                return xMajorItemID;
            } catch {
                return "";
            }
        }

        /// <summary>
        /// True when the item is a minor in any row whose ID starts with the group ID.
        /// </summary>
        public static bool xCheckForMinor(string xGrpID, string xItemID) {
            try {
                return mLst.Exists(p => p.xGrpID.Substring(0, 3) == xGrpID && p.xItemIDMinor == xItemID);
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Sets lead/lag on the first row matching the selected level-2 node of a PopTV tree, whose
        /// parent and grandparent give major and group. It then rewrites just that row by its
        /// six-character ID. A non-numeric entry stores 0.
        /// </summary>
        public static void xUpDateLeadLag(SqlConnection DBConn, TreeView TVMapped, TreeView TVMajor, TreeView TVMinor, TextBox txtLeadLag) {
            try {
                if (TVMapped.SelectedNode == null || TVMapped.SelectedNode.Level != 2) {
                    return;
                }
                string xGrpID3 = TVMapped.SelectedNode.Parent.Parent.Name;
                string xMinorItemID = TVMapped.SelectedNode.Name;
                string xMajorItemID = TVMapped.SelectedNode.Parent.Name;
                // The group is matched by ID prefix here, while the upload below uses the row's
                // own full ID.
                int xIndex = mLst.FindIndex(p => (p.xGrpID.Substring(0, 3) == xGrpID3) && ( p.xItemIDMajor == xMajorItemID) && (p.xItemIDMinor == xMinorItemID));
                if (xIndex == -1) return;
                string xID6 = mLst[xIndex].xGrpID;
                int xLeadLagVal = 0;
                int.TryParse(txtLeadLag.Text.Trim(), out xLeadLagVal);
                mLst[xIndex].xLeadLag = xLeadLagVal;
                UpLoadSingle(DBConn,xID6);
            } catch {
            }
        }

        /// <summary>
        /// Removes the rows whose ID is exactly 101101 from memory, then passes the same string to
        /// UpLoadGrpMembers as its group argument.
        /// </summary>
        public static void xCopyGenToPlanning(SqlConnection DBConn, string xLinOrNonLin)
        {
            try
            {
                mLst.RemoveAll(p => p.xGrpID == "101101");
                UpLoadGrpMembers(DBConn, "101101", xLinOrNonLin);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Renumbers sequences densely from 0: groups by list position, majors within a group by
        /// first appearance, and minors within a major by position. It then rewrites the whole
        /// table.
        /// </summary>
        public static void ReOrder(SqlConnection DBConn, string xGrpID)
        {
            try
            {
                // Group order is the list's current order, not the groups' old sequence numbers.
                List<ItemMajorMinor> xLstGrp = mLst.FindAll(p => p.xGrpID.Length == 3);
                for (int iGrp = 0; iGrp < xLstGrp.Count; iGrp ++) {
                    xLstGrp[iGrp].xSeqNo = iGrp;
                    // The prefix match picks up every row of the group, whatever the length of its
                    // ID.
                    var xLstItems = mLst.FindAll(p => p.xGrpID.Substring(0, 3) == xLstGrp[iGrp].xGrpID);
                    var xDistItemMajors = xLstItems.Select(p => p.xItemIDMajor).Distinct().ToList();
                    for (int iItem = 0; iItem < xDistItemMajors.Count; iItem ++) { 
                        var xMinorIds = xLstItems.FindAll(p => p.xItemIDMajor == xDistItemMajors[iItem]);
                        for (int iM = 0; iM < xMinorIds.Count; iM++) {
                            xMinorIds[iM].xSeqNo = iItem;
                            xMinorIds[iM].xMinorSeqNo = iM;
                        }
                    }
                }
                UpLoadAllGrps(DBConn);
            }
            catch { 
            }
        }

        public static void ReOrder1(string xGrpID, string xFlagLinOrNonLin) {
        }

        /// <summary>
        /// Moves the selected major (level 1) or minor (level 2) of a PopTV tree by one place, then
        /// rewrites the group's rows for the flag. No selection, or a group node, does nothing;
        /// errors are shown in a message box.
        /// </summary>
        public static void xMoveUpDown(SqlConnection DBConn, TreeView TV, bool xMoveDown ,string xLinOrNonLin) {
            try {
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0) {                    
                    return;
                }
                string xGrpID = "";
                if (TV.SelectedNode.Level == 1) {
                    xGrpID = TV.SelectedNode.Parent.Name;
                    xMoveUpDownMajor(xGrpID, xLinOrNonLin, TV, xMoveDown);
                }
                else if (TV.SelectedNode.Level == 2) {
                    xGrpID = TV.SelectedNode.Parent.Parent.Name;
                    xMoveUpDownMinor(xGrpID, xLinOrNonLin, TV, xMoveDown);
                }
                // Runs even when a move returned early, in which case the group is rewritten
                // unchanged.
                UpLoadGrpMembers(DBConn, xGrpID,xLinOrNonLin);
            }catch (Exception ex1) {
                MessageBox.Show(ex1.Message);
            }
        }

        /// <summary>
        /// Swaps the sequence numbers of the selected major and its neighbour in the tree across
        /// all their rows in the group, then rebuilds the tree and reselects the moved major. With
        /// A at 3 and B at 4, moving B up gives B's rows 3 and A's rows 4, so the rebuilt tree
        /// lists B first.
        /// </summary>
        public static void xMoveUpDownMajor(string xGrpID, string xFlagLinOrNonLin, TreeView TV, bool xMoveDown) {
            try { 
                int xPos = TV.SelectedNode.Index;
                if (xMoveDown == false) {
                    if (xPos == 0)
                    {
                        return;
                    }
                    string xCurItemIDMajor = TV.Nodes[xGrpID].Nodes[xPos].Name;
                    string xPrevItemIDMajor = TV.Nodes[xGrpID].Nodes[xPos - 1].Name;
                    // xMap gives all rows added for a major in one call the same sequence, and
                    // only the first row's value is read here.
                    int xCurItemMajorSeqNo = mLst.FindAll(p => (p.xGrpID.Length == 6) && (p.xGrpID.Substring(0,3) == xGrpID) && p.xItemIDMajor == xCurItemIDMajor).First().xSeqNo;
                    int xPrevItemMajorSeqNo = mLst.FindAll(p => (p.xGrpID.Length == 6) && (p.xGrpID.Substring(0, 3) == xGrpID) && p.xItemIDMajor == xPrevItemIDMajor).First().xSeqNo;
                    // Exchange seq Nos
                    mLst.FindAll(p => (p.xGrpID.Length == 6) && (p.xGrpID.Substring(0, 3) == xGrpID) && p.xItemIDMajor == xCurItemIDMajor).ForEach(p => p.xSeqNo = xPrevItemMajorSeqNo);
                    mLst.FindAll(p => (p.xGrpID.Length == 6) && (p.xGrpID.Substring(0, 3) == xGrpID) && p.xItemIDMajor == xPrevItemIDMajor).ForEach(p => p.xSeqNo = xCurItemMajorSeqNo);
                    xPos--;
                }
                else if (xMoveDown == true)
                    {
                        if (xPos > TV.Nodes[xGrpID].Nodes.Count)
                        {
                            return;
                        }
                        string xCurItemIDMajor = TV.Nodes[xGrpID].Nodes[xPos].Name;
                        string xNextItemIDMajor = TV.Nodes[xGrpID].Nodes[(xPos + 1)].Name;
                        int xCurItemMajorSeqNo = mLst.FindAll(p => (p.xGrpID.Length == 6) && ( p.xGrpID.Substring(0,3) == xGrpID) && p.xItemIDMajor == xCurItemIDMajor).First().xSeqNo;
                        int xNextItemMajorSeqNo = mLst.FindAll(p => (p.xGrpID.Length == 6) && (p.xGrpID.Substring(0, 3) == xGrpID) && p.xItemIDMajor == xNextItemIDMajor).First().xSeqNo;
                        // Exchange seq Nos
                        mLst.FindAll(p => (p.xGrpID.Length == 6) && (p.xGrpID.Substring(0, 3) == xGrpID) && p.xItemIDMajor == xCurItemIDMajor).ForEach(p => p.xSeqNo = xNextItemMajorSeqNo);
                        mLst.FindAll(p => (p.xGrpID.Length == 6) && (p.xGrpID.Substring(0, 3) == xGrpID) && p.xItemIDMajor == xNextItemIDMajor).ForEach(p => p.xSeqNo = xCurItemMajorSeqNo);
                        xPos++;
                    }
                // The rebuild sorts by the swapped numbers, so the node at the new index is the
                // moved major.
                PopTV(TV, xFlagLinOrNonLin);
                TV.SelectedNode = TV.Nodes[xGrpID].Nodes[xPos];
            } catch {
            }
        }
        
        /// <summary>
        /// Swaps the minor sequence numbers of the selected minor and the minor next to it in the
        /// tree, then rebuilds, expands the major and reselects the moved minor. Only those two
        /// rows change. If they already share a minor sequence, nothing visibly moves.
        /// </summary>
        public static void xMoveUpDownMinor(string xGrpID, string xFlagLinOrNonLin, TreeView TV, bool xMoveDown)
        {
            try
            {
                int xPos = TV.SelectedNode.Index;
                string xCurItemIDMajor = TV.SelectedNode.Parent.Name;
                string xCurItemIDMinor = TV.SelectedNode.Name;
                // Matched by ID prefix, so every row of this major in the group is searched
                // whatever the length of its ID.
                var xLstMinors = mLst.FindAll(p => p.xGrpID.Substring(0, 3) == xGrpID && p.xItemIDMajor == xCurItemIDMajor);
                if (xMoveDown == false)
                {
                    if (xPos == 0)
                    {
                        return;
                    }
                    string xPrevItemIDMajor = TV.Nodes[xGrpID].Nodes[xCurItemIDMajor].Nodes[xPos - 1].Name;
                    // Rows are found by minor ID among the major's rows. The tree order comes from
                    // xMinorSeqNo, so swapping those values swaps the nodes.
                    ItemMajorMinor xItemCur = xLstMinors.Find(p=>p.xItemIDMinor == xCurItemIDMinor);
                    ItemMajorMinor xItemPrev = xLstMinors.Find(p=>p.xItemIDMinor == xPrevItemIDMajor);
                    int xMinorSeqNo = xItemCur.xMinorSeqNo;
                    xItemCur.xMinorSeqNo = xItemPrev.xMinorSeqNo;
                    xItemPrev.xMinorSeqNo = xMinorSeqNo;

                    xPos--;
                }
                else if (xMoveDown == true)
                {
                    if (xPos > TV.Nodes[xGrpID].Nodes[xCurItemIDMajor].Nodes.Count)
                    {
                        return;
                    }
                    string xNextItemIDMajor = TV.Nodes[xGrpID].Nodes[xCurItemIDMajor].Nodes[(xPos + 1)].Name;
                    ItemMajorMinor xItemCur = xLstMinors.Find(p => p.xItemIDMinor == xCurItemIDMinor);
                    ItemMajorMinor xItemNext = xLstMinors.Find(p => p.xItemIDMinor == xNextItemIDMajor);
                    int xMinorSeqNo = xItemCur.xMinorSeqNo;
                    xItemCur.xMinorSeqNo = xItemNext.xMinorSeqNo;
                    xItemNext.xMinorSeqNo = xMinorSeqNo;

                    xPos++;
                }
                PopTV(TV, xFlagLinOrNonLin);
                TV.Nodes[xGrpID].Nodes[xCurItemIDMajor].Expand() ;  
                TV.SelectedNode = TV.Nodes[xGrpID].Nodes[xCurItemIDMajor].Nodes[xPos];
            }
            catch
            {
            }
        }
    }
}
