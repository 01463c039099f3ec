/*
 * Keeps a static cached list of lab-test definitions that mirrors dbo.PTM_PrjLabTestDef and serves
 * lookups, WinForms tree and combo fills, and CSV export and import from it. DownLoad refills the
 * list from the table. AddRange and xReadFile change the list and then call UpLoadAll, which
 * empties the table and reinserts the whole list in batches. Readers walk the group, form and
 * column levels by id length (3, 6, 9) and id prefix, ordered by xSeqNo. Lookups read only the
 * cached list, so DownLoad or an import must run before they see the table's rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// User-defined lab-test / data-collection forms, the twin of RDCDefs on dbo.PTM_PrjLabTestDef.
    /// Ids are hierarchical: 3 characters a form group, 6 a form, 9 a column of the form (type from
    /// LabTestDataTypes, xSS a subset for the subset types). LabTests builds one table
    /// PTM_LabTest_&lt;form&gt; per form from these rows.
    /// </summary>
    public class LabTestDefs
    {
        /// <summary>
        /// Shared cache read by every Get, Pop and File method; DownLoad, AddRange and xReadFile
        /// are the only members that change its contents.
        /// </summary>
        private static List<LabTestDef> mLst = new List<LabTestDef>();

        #region UpLoad / DownLoad

        /// <summary>
        /// Appends the definitions in INSERT batches of 100 rows; deletes nothing.
        /// </summary>
        private static bool UpLoadDBActual(SqlConnection DBConn, List<LabTestDef> xLst)
        {
            try
            {
                // Taken once before the loop, so every row of one upload carries the same 14-digit
                // stamp, even across batches.
                string xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                // An empty list skips the loop and returns true without touching the table. For
                // 250 rows, the batches start at 0, 100 and 200 and hold 100, 100 and 50 rows.
                for (int i = 0; i < xLst.Count; i += 100)
                {
                    StringBuilder SB = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    for (int j = i; j < Math.Min(i + 100, xLst.Count); j++)
                    {
                        // The suffix is the row's overall index, not its place in the batch, so
                        // the second batch uses @xID100 to @xID199; the names stay unique within
                        // each command.
                        string P = j.ToString();
                        // Every tuple starts with a comma; the Substring(1) below drops the first
                        // one to form a valid VALUES list.
                        SB.Append(",(@xID" + P + ",@xSeqNo" + P + ",@xColNo" + P + ",@xColSize" + P + ",@xType" + P + ",@xName" + P + ",@xSS" + P + ",@xShowSCAll" + P + ",@xIsReqD" + P + ",@xUserId,@xTimeStamp)");
                        xParams.Add(new SqlParameter("@xID" + P, xLst[j].xID ?? ""));
                        xParams.Add(new SqlParameter("@xSeqNo" + P, xLst[j].xSeqNo));
                        xParams.Add(new SqlParameter("@xColNo" + P, xLst[j].xColNo));
                        xParams.Add(new SqlParameter("@xColSize" + P, xLst[j].xColSize));
                        xParams.Add(new SqlParameter("@xType" + P, xLst[j].xType ?? ""));
                        xParams.Add(new SqlParameter("@xName" + P, xLst[j].xName ?? ""));
                        xParams.Add(new SqlParameter("@xSS" + P, xLst[j].xSS ?? ""));
                        xParams.Add(new SqlParameter("@xShowSCAll" + P, xLst[j].xShowSCAll));
                        xParams.Add(new SqlParameter("@xIsReqD" + P, xLst[j].xIsReqD));
                    }
                    // User id and timestamp are added once per batch and shared by all tuples, so
                    // a full batch carries 9 × 100 + 2 = 902 parameters, under SQL Server's
                    // 2100-per-command limit.
                    xParams.Add(new SqlParameter("@xUserId", Convert.ToString(GVar.ConnString.UserID)));
                    xParams.Add(new SqlParameter("@xTimeStamp", xTimeStamp));
                    string xSQL = "INSERT INTO dbo.PTM_PrjLabTestDef (xID,xSeqNo,xColNo,xColSize,xType,xName,xSS,xShowSCAll,xIsReqD,xUserId,xTimeStamp) VALUES" + SB.ToString().Substring(1);
                    // Returns at the first batch that reports failure; rows inserted by earlier
                    // batches are not removed here.
                    if (!CQSQL.ExeNonQuery(DBConn, xSQL, false, xParams.ToArray())) return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads every remaining row into a new list. A conversion error such as a non-numeric
        /// xSeqNo throws, and the catch returns an empty list, discarding rows already read.
        /// </summary>
        private static List<LabTestDef> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<LabTestDef> xLst = new List<LabTestDef>();
                while (oReader.Read())
                {
                    LabTestDef xDef = new LabTestDef();
                    xDef.xID = oReader["xID"].ToString().Trim();
                    xDef.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString().Trim());
                    xDef.xColNo = Convert.ToInt32(oReader["xColNo"].ToString().Trim());
                    // TryParse leaves 0 when the text is not an integer, so a bad size does not
                    // stop the read.
                    int.TryParse(oReader["xColSize"].ToString().Trim(), out xDef.xColSize);
                    xDef.xName = oReader["xName"].ToString().Trim();
                    xDef.xSS = oReader["xSS"].ToString().Trim();
                    xDef.xType = oReader["xType"].ToString().Trim();
                    int.TryParse(oReader["xShowSCAll"].ToString(), out xDef.xShowSCAll);
                    // A NULL column keeps xIsReqD at its default instead of throwing in
                    // Convert.ToBoolean.
                    if (oReader["xIsReqD"] != null && oReader["xIsReqD"] != DBNull.Value)
                    {
                        xDef.xIsReqD = Convert.ToBoolean(oReader["xIsReqD"]);
                    }
                    xLst.Add(xDef);
                }
                return xLst;
            }
            catch
            {
                return new List<LabTestDef>();
            }
        }

        /// <summary>
        /// Replaces the whole table with the in-memory list.
        /// </summary>
        private static void UpLoadAll(SqlConnection DBConn)
        {
            try
            {
                // The whole table is deleted before the list is reinserted. The results of both
                // calls are not checked, so the caller gets no success signal.
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjLabTestDef", false);
                UpLoadDBActual(DBConn, mLst);
            }
            catch
            {
            }
        }

        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // Cleared before querying, so a query that throws leaves the cache empty rather
                // than stale.
                mLst.Clear();
                using (SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjLabTestDef", DBConn))
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    mLst.AddRange(ActualDBDownLoad(oReader));
                }
            }
            catch
            {
            }
        }

        public static void AddRange(SqlConnection DBConn, List<LabTestDef> xLst, bool xClear)
        {
            try
            {
                // With xClear false, the new items are appended to the current ones and the
                // combined list is rewritten to the table; duplicate ids are not checked here.
                if (xClear) mLst.Clear();
                mLst.AddRange(xLst);
                UpLoadAll(DBConn);
            }
            catch
            {
            }
        }

        #endregion

        #region Get

        /// <summary>
        /// Null when no entry has this id.
        /// </summary>
        public static LabTestDef GetByID(string xID)
        {
            try
            {
                return mLst.Find(p => p.xID == xID);
            }
            catch
            {
                return null;
            }
        }

        public static bool GetByID(string xID, out LabTestDef xDef)
        {
            // Overwritten by Find, so on a miss xDef comes back null; it keeps this fresh instance
            // only if Find throws.
            xDef = new LabTestDef();
            try
            {
                xDef = mLst.Find(p => p.xID == xID);
                return xDef != null;
            }
            catch
            {
                return false;
            }
        }

        public static List<LabTestDef> xGetList()
        {
            // ToList gives callers a new list, so adding or removing entries does not change the
            // cache; the items themselves are the same objects.
            return mLst.ToList();
        }

        private static List<LabTestDef> GetList3()
        {
            return mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
        }

        public static List<LabTestDef> GetList6(string xID3)
        {
            // Forms are 6-character ids whose first 3 characters equal the group id, e.g. "001002"
            // under "001". There is no try here, so a null id throws to the caller.
            return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderBy(p => p.xSeqNo).ToList();
        }

        /// <summary>
        /// Columns of one form in xSeqNo order.
        /// </summary>
        public static List<LabTestDef> GetList9(string xID6)
        {
            try
            {
                // A null id throws on Length, and the catch then returns an empty list.
                return mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<LabTestDef>();
            }
        }

        /// <summary>
        /// First entry at any level with exactly this name.
        /// </summary>
        public static bool GetIDFromName(string xName, out string xID)
        {
            xID = "";
            try
            {
                // Case-sensitive exact match that searches groups, forms and columns together.
                LabTestDef xDef = mLst.Find(p => p.xName == xName);
                if (xDef == null) return false;
                xID = xDef.xID;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool GetNameFromID(string xID, out string xName)
        {
            xName = "";
            try
            {
                LabTestDef xDef = mLst.Find(p => p.xID == xID);
                if (xDef == null) return false;
                xName = xDef.xName;
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Pop

        /// <summary>
        /// Form groups with their forms (no columns); node names are the ids.
        /// </summary>
        public static void xPopTVForms(TreeView TV)
        {
            // Each node's key is the id and its text is the name, so callers can find nodes by id.
            TV.Nodes.Clear();
            foreach (LabTestDef xDef3 in GetList3())
            {
                TreeNode xNd3 = TV.Nodes.Add(xDef3.xID, xDef3.xName);
                foreach (LabTestDef xDef6 in GetList6(xDef3.xID)) xNd3.Nodes.Add(xDef6.xID, xDef6.xName);
            }
        }

        /// <summary>
        /// Forms of the group that have at least one column, as id/name pairs shown by name.
        /// </summary>
        public static void xPopCmb6(ComboBox xCmb, string xID3)
        {
            try
            {
                // These names are the Key and Value properties of the KeyValuePair items added
                // below, so the box shows names and yields ids.
                xCmb.DisplayMember = "Value";
                xCmb.ValueMember = "Key";
                xCmb.Items.Clear();
                xCmb.Text = "";
                foreach (LabTestDef xDef6 in GetList6(xID3))
                {
                    // Forms without any column definitions are left out of the box.
                    if (GetList9(xDef6.xID).Count != 0) xCmb.Items.Add(new KeyValuePair<string, string>(xDef6.xID, xDef6.xName));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Form groups that have at least one form.
        /// </summary>
        public static void xPopCmb3(ComboBox xCmb)
        {
            try
            {
                xCmb.DisplayMember = "Value";
                xCmb.ValueMember = "Key";
                xCmb.Items.Clear();
                xCmb.Text = "";
                foreach (LabTestDef xDef3 in GetList3())
                {
                    if (GetList6(xDef3.xID).Count != 0) xCmb.Items.Add(new KeyValuePair<string, string>(xDef3.xID, xDef3.xName));
                }
            }
            catch
            {
            }
        }

        #endregion

        #region File

        /// <summary>
        /// Writes every definition as CSV ("711_LabTestDef-..." in the data folder): group, its
        /// forms, each form's columns; column rows carry the subset name instead of its id.
        /// </summary>
        public static bool xWriteToFile(bool xOpen)
        {
            try
            {
                // DataFile is concatenated directly, so it must already end with a path separator.
                // The timestamp keeps repeated exports from overwriting each other.
                string xFileName = GVar.Path.DataFile + "711_LabTestDef- " + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                StringBuilder SB = new StringBuilder();
                // xType comes before xColSize here, unlike the table's column order; xReadFile
                // reads fields in this header's order.
                SB.AppendLine("xID,xSeqNo,xColNo,xType,xColSize,xName,xSS,xShowSCAll,xIsReqD");
                foreach (LabTestDef xDef3 in GetList3())
                {
                    SB.AppendLine(xLine(xDef3, xDef3.xSS));
                    foreach (LabTestDef xDef6 in GetList6(xDef3.xID))
                    {
                        SB.AppendLine(xLine(xDef6, xDef6.xSS));
                        // Column rows write the subset's name, which xReadFile turns back into an
                        // id. Group and form rows write their stored xSS unchanged.
                        foreach (LabTestDef xDef9 in GetList9(xDef6.xID)) SB.AppendLine(xLine(xDef9, SSs.GetNameFromID(xDef9.xSS)));
                    }
                }
                File.WriteAllText(xFileName, SB.ToString());
                // UseShellExecute lets the operating system open the CSV with its associated
                // application.
                if (xOpen) Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static string xLine(LabTestDef xDef, string xSS)
        {
            // Fields are joined with commas and no quoting. xIsReqD is written as 1 or 0, matching
            // the "1" test in xReadFile.
            return xDef.xID + "," + xDef.xSeqNo + "," + xDef.xColNo + "," + xDef.xType + "," + xDef.xColSize + "," + xDef.xName + "," + xSS + "," + xDef.xShowSCAll + "," + (xDef.xIsReqD ? "1" : "0");
        }

        /// <summary>
        /// Imports a CSV written by xWriteToFile and replaces every definition. The file is checked
        /// in full first (unique ids; unique names per level; unique column numbers per form).
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                string[] xLines = File.ReadAllLines(xFileName);
                List<LabTestDef> xLst = new List<LabTestDef>();
                // Starts at 1 to skip the header line.
                for (int i = 1; i < xLines.Length; i++)
                {
                    string[] lc_Arr = xLines[i].Split(',');
                    // Lines with fewer than six fields, such as blank lines, are skipped.
                    if (lc_Arr.Length < 6) continue;
                    LabTestDef xDef = new LabTestDef();
                    xDef.xID = lc_Arr[0].Trim();
                    // A non-integer number throws, and the catch returns false before the list or
                    // table has changed.
                    xDef.xSeqNo = Convert.ToInt32(lc_Arr[1]);
                    xDef.xColNo = Convert.ToInt32(lc_Arr[2]);
                    xDef.xType = lc_Arr[3].Trim();
                    // Sizes are raised to at least 20: 8 becomes 20, while 50 stays 50.
                    xDef.xColSize = Math.Max(20, Convert.ToInt32(lc_Arr[4]));
                    xDef.xName = lc_Arr[5].Trim();
                    string xSSName = lc_Arr.Length > 6 ? lc_Arr[6].Trim() : "-";
                    // Every row starts with "-". Only column rows of types 105–108 and 201 look up
                    // a subset id, so group and form rows get "-" even if the export wrote another
                    // value.
                    xDef.xSS = "-";
                    if (xDef.xID.Length == 9)
                    {
                        if (xDef.xType == "105") SSs.GetIDFromName("Item", xSSName, out xDef.xSS);
                        else if (xDef.xType == "106") SSs.GetIDFromName("WF", xSSName, out xDef.xSS);
                        else if (xDef.xType == "107") SSs.GetIDFromName("Resource", xSSName, out xDef.xSS);
                        else if (xDef.xType == "108") SSs.GetIDFromName("Processor", xSSName, out xDef.xSS);
                        else if (xDef.xType == "201") SSs.GetIDFromName("Structure", xSSName, out xDef.xSS);
                    }
                    if (lc_Arr.Length > 7) int.TryParse(lc_Arr[7], out xDef.xShowSCAll);
                    if (lc_Arr.Length > 8) xDef.xIsReqD = lc_Arr[8].Trim() == "1";
                    xLst.Add(xDef);
                }
                // The whole file is validated before anything is replaced, so a rejected file
                // leaves both the cache and the table unchanged.
                if (!xValidateReadData(xLst))
                {
                    MessageBox.Show("Duplicate Name or Id or Seq No");
                    return false;
                }
                // The cache is replaced before UpLoadAll, because UpLoadAll writes whatever mLst
                // holds.
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoadAll(DBConn);
                // Each form gets its table (and new columns) at once, so data entry can use it.
                LabTests.CheckTbCols(DBConn, new TreeNode());
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks that ids are unique across the file; that names are unique, ignoring case, among
        /// groups, among the forms of one group and among the columns of one form; and that column
        /// numbers are unique within a form. Rows whose parent id is absent from the file are not
        /// checked.
        /// </summary>
        private static bool xValidateReadData(List<LabTestDef> xLst)
        {
            if (xLst.Count != xLst.Select(p => p.xID).Distinct().Count()) return false;
            List<LabTestDef> xLst3 = xLst.FindAll(p => p.xID.Length == 3);
            // ToLower makes names such as "Ph" and "PH" count as duplicates.
            if (xLst3.Count != xLst3.Select(p => p.xName.ToLower()).Distinct().Count()) return false;
            foreach (LabTestDef xDef3 in xLst3)
            {
                List<LabTestDef> xLst6 = xLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xDef3.xID);
                if (xLst6.Count != xLst6.Select(p => p.xName.ToLower()).Distinct().Count()) return false;
                foreach (LabTestDef xDef6 in xLst6)
                {
                    List<LabTestDef> xLst9 = xLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xDef6.xID);
                    if (xLst9.Count != xLst9.Select(p => p.xName.ToLower()).Distinct().Count()) return false;
                    // Two columns of the same form that both have xColNo 3 fail the import.
                    if (xLst9.Count != xLst9.Select(p => p.xColNo).Distinct().Count()) return false;
                }
            }
            return true;
        }

        #endregion
    }
}
