/*
 * Keeps a process-wide list of strip chart label settings in memory and mirrors it to the table
 * dbo.PTM_PrjStripChartSetting. DownLoad fills the list from the table, and GetList, xGetByName
 * and the two tree view fillers read it. Edits go to the list first: xAdd and xUpdate then rewrite
 * one row by name, while AddRange, xAddDefault and UpLoad delete every row and insert the whole
 * list again in batches of 100. Inserts are built as literal SQL text, with GetColNameString
 * giving the column header and GetObjString one quoted value tuple per setting. Most methods catch
 * every exception and return false, an empty result or nothing.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// All members are static, so there is one settings list per process and every form that uses
    /// this class shares it.
    /// </summary>
    public class StripChartSettings
    {
        /// <summary>
        /// In-memory cache that every read and edit works on; DownLoad swaps in a new list object,
        /// while the other methods change this list in place.
        /// </summary>
        private static List<StripChartSetting> mLst = new List<StripChartSetting>();

        /// <summary>
        /// Doubles each single quote so the text can sit inside a '...' SQL literal, for example
        /// it's becomes it''s. Null comes back as null, and C# string concatenation turns null into
        /// an empty string, so a null field is stored as ''.
        /// </summary>
        private static string xSql(string xValue)
        {
            return xValue == null ? null : xValue.Replace("'", "''");
        }

        /// <summary>
        /// Builds one VALUES tuple with a leading comma, so tuples can be appended back to back and
        /// the first comma stripped by the caller. Each value sits in the same position as its
        /// column in GetColNameString, so any column added to one must be added to the other in the
        /// same place.
        /// </summary>
        public static string GetObjString(CQBClasses.StripChartSetting xNew, string xTimeStamp)
        {
            try
            {
                // Booleans are written through ToString as 'True' or 'False', which SQL Server
                // converts to bit; the int sequence number is quoted and converted the same way.
                // The user id comes from GVar.ConnString and the time stamp is passed in
                // unchanged.
                return ",('" + xSql(xNew.xName) + "','" + xNew.xSeqNo.ToString() + "','" +
                     xNew.xShowStructure.ToString() + "','" + xSql(xNew.xPattentStyle) + "','" +
                     xNew.xShowFromEntity.ToString() + "','" + xSql(xNew.xPrefixFromEntity) + "','" + xSql(xNew.xSuffixFromEntity) + "','" +
                     xNew.xShowToEntity.ToString() + "','" + xSql(xNew.xPrefixToEntity) + "','" + xSql(xNew.xSuffixToEntity) + "','" +
                     xNew.xShowQty.ToString() + "','" + xSql(xNew.xPrefixQty) + "','" + xSql(xNew.xSuffixQty) + "','" +
                     xNew.xShowDesQty.ToString() + "','" + xSql(xNew.xPrefixDesQty) + "','" + xSql(xNew.xSuffixDesQty) + "','" +
                     xNew.xShowDateFrom.ToString() + "','" + xSql(xNew.xPrefixDateFrom) + "','" + xSql(xNew.xSuffixDateFrom) + "','" +
                     xNew.xShowDateTo.ToString() + "','" + xSql(xNew.xPrefixDateTo) + "','" + xSql(xNew.xSuffixDateTo) + "','" +
                     xNew.xShowRefNo.ToString() + "','" + xSql(xNew.xPrefixRefNo) + "','" + xSql(xNew.xSuffixRefNo) + "','" +
                     xNew.xShowRemark.ToString() + "','" + xSql(xNew.xPrefixRemark) + "','" + xSql(xNew.xSuffixRemark) + "','" +
                     xNew.xShowV1.ToString() + "','" + xSql(xNew.xPrefixV1) + "','" + xSql(xNew.xSuffixV1) + "','" + xSql(xNew.xV1Name) + "','" +
                     xNew.xShowV2.ToString() + "','" + xSql(xNew.xPrefixV2) + "','" + xSql(xNew.xSuffixV2) + "','" + xSql(xNew.xV2Name) + "','" +
                     xNew.xShowPhase.ToString() + "','" + xSql(xNew.xPrefixPhase) + "','" + xSql(xNew.xSuffixPhase) + "','" +
                     xNew.xShowWF.ToString() + "','" + xSql(xNew.xPrefixWF) + "','" + xSql(xNew.xSuffixWF) + "','" +
                     xNew.xShowItem.ToString() + "','" + xSql(xNew.xPrefixItem) + "','" + xSql(xNew.xSuffixItem) + "','" +
                     xSql(GVar.ConnString.UserID) + "','" + xTimeStamp + "')";
            }
            catch
            {
                // On any exception the setting adds no text to the batch being built.
                return "";
            }
        }
        /// <summary>
        /// Returns the INSERT header that ends with VALUES; callers append one or more tuples from
        /// GetObjString straight after it.
        /// </summary>
        public static string GetColNameString()
        {
            try
            {
                // The column order here is the contract that GetObjString follows value for value.
                return "INSERT INTO dbo.PTM_PrjStripChartSetting (" +
                     "xName,xSeqNo," +
                     "xShowStructure,xPattentStyle," +
                     "xShowFromEntity,xPrefixFromEntity,xSuffixFromEntity," +
                     "xShowToEntity,xPrefixToEntity,xSuffixToEntity," +
                     "xShowQty,xPrefixQty,xSuffixQty," +
                     "xShowDesQty,xPrefixDesQty,xSuffixDesQty," +
                     "xShowDateFrom,xPrefixDateFrom,xSuffixDateFrom," +
                     "xShowDateTo,xPrefixDateTo,xSuffixDateTo," +
                     "xShowRefNo,xPrefixRefNo,xSuffixRefNo," +
                     "xShowRemark,xPrefixRemark,xSuffixRemark," +
                     "xShowV1,xPrefixV1,xSuffixV1,xV1Name," +
                     "xShowV2,xPrefixV2,xSuffixV2,xV2Name," +
                     "xShowPhase,xPrefixPhase,xSuffixPhase," +
                     "xShowWF,xPrefixWF,xSuffixWF," +
                     "xShowItem,xPrefixItem,xSuffixItem," +
                     "xUserId,xTimeStamp) VALUES";
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Inserts every setting in xLst as multi-row INSERT statements of at most 100 rows each,
        /// all stamped with one shared time stamp. It returns false if any batch fails, yet it
        /// still sends the later batches.
        /// </summary>
        public static bool UpLoadDBActual(SqlConnection DBConn, List<StripChartSetting> xLst)
        {
            try
            {
                // rxxx counts batches and rFound is the last list index tried, which the loop
                // condition checks.
                int rFound = 0, rxxx = 0;
                bool xOK = true;
                // Taken once, so every row inserted by this call gets the same 14-digit local time
                // value.
                string sTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                do
                {
                    bool xAct = false;
                    StringBuilder sb = new StringBuilder();
                    // Each pass tries indices rxxx*100 to rxxx*100+99. With 250 items the passes
                    // cover 0-99, 100-199 and 200-299; the third finds 50 rows and ends with
                    // rFound 299, which stops the loop.
                    for (int i = 0; i < 100; i++)
                    {
                        // With exactly 100 items the first pass ends at rFound 99, below 100, so a
                        // second pass runs, finds nothing, leaves xAct false and ends with rFound
                        // 199.
                        rFound = rxxx * 100 + i;
                        if (rFound < xLst.Count)
                        {
                            StripChartSetting xSCS = xLst[rFound];
                            sb.Append(GetObjString(xSCS, sTimeStamp));
                            xAct = true;
                        }
                    }
                    rxxx++;
                    if (xAct)
                    {
                        // Substring(1) drops the leading comma of the first tuple. Batches of 100
                        // also keep each statement under SQL Server's limit of 1000 rows per
                        // VALUES list.
                        string sqlstr = GetColNameString() + sb.ToString().Substring(1);
                        // A failed batch only clears xOK and the loop goes on with the next one.
                        if (!CQSQL.ExeNonQuery(DBConn, sqlstr))
                            xOK = false;
                    }
                } while (rFound < xLst.Count);

                // An empty list makes one pass with no statement sent and returns true.
                return xOK;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the table contents with the cache: it deletes every row, then inserts all of
        /// mLst. The two steps run as separate statements, so after a failed batch the table holds
        /// only the batches that succeeded.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                // If the delete fails nothing is inserted, which avoids duplicating rows that are
                // still in the table.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStripChartSetting"))
                    return false;

                return UpLoadDBActual(DBConn, mLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Rewrites the single row for xName from the cached entry by deleting it and inserting it
        /// again. The lookup is an exact, case-sensitive match, and when names repeat FindIndex
        /// takes the first one.
        /// </summary>
        public static bool UpLoadSingle(SqlConnection DBConn, string xName)
        {
            try
            {
                string sTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The delete runs before the cache lookup, so a name missing from mLst still has
                // its row removed and the method then returns false.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStripChartSetting WHERE xName = '" + xSql(xName) + "' "))
                    return false;

                int r = mLst.FindIndex(p => p.xName == xName);
                if (r == -1) return false;

                // The time stamp is fresh for this one row, unlike the shared stamp of a full
                // upload.
                string sqlstr = GetColNameString() + GetObjString(mLst[r], sTimeStamp).Substring(1);
                return CQSQL.ExeNonQuery(DBConn, sqlstr);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Turns every row left in the reader into a setting, matching columns by name. xUserId and
        /// xTimeStamp are not read back, and no sequence number is assigned here beyond the stored
        /// xSeqNo.
        /// </summary>
        public static List<CQBClasses.StripChartSetting> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<CQBClasses.StripChartSetting> xList = new List<CQBClasses.StripChartSetting>();
                // If any row fails to convert, for example a NULL xSeqNo becoming "" and making
                // Convert.ToInt32 throw, the catch returns an empty list and the rows already read
                // are dropped.
                while (oReader.Read())
                {
                    CQBClasses.StripChartSetting xItem = new CQBClasses.StripChartSetting();

                    // Text columns are trimmed, so a stored prefix such as " To : " comes back as
                    // "To :" after a save and reload.
                    xItem.xName = oReader["xName"].ToString().Trim();
                    xItem.xSeqNo = Convert.ToInt32(oReader["xSeqNo"].ToString());

                    // A bit column reads back through ToString as "True" or "False", which
                    // Convert.ToBoolean parses; this matches how GetObjString writes it.
                    xItem.xShowStructure = Convert.ToBoolean(oReader["xShowStructure"].ToString());
                    xItem.xPattentStyle = oReader["xPattentStyle"].ToString().Trim();

                    xItem.xShowFromEntity = Convert.ToBoolean(oReader["xShowFromEntity"].ToString());
                    xItem.xPrefixFromEntity = oReader["xPrefixFromEntity"].ToString().Trim();
                    xItem.xSuffixFromEntity = oReader["xSuffixFromEntity"].ToString().Trim();

                    xItem.xShowToEntity = Convert.ToBoolean(oReader["xShowToEntity"].ToString());
                    xItem.xPrefixToEntity = oReader["xPrefixToEntity"].ToString().Trim();
                    xItem.xSuffixToEntity = oReader["xSuffixToEntity"].ToString().Trim();

                    xItem.xShowQty = Convert.ToBoolean(oReader["xShowQty"].ToString());
                    xItem.xPrefixQty = oReader["xPrefixQty"].ToString().Trim();
                    xItem.xSuffixQty = oReader["xSuffixQty"].ToString().Trim();

                    xItem.xShowDesQty = Convert.ToBoolean(oReader["xShowDesQty"].ToString());
                    xItem.xPrefixDesQty = oReader["xPrefixDesQty"].ToString().Trim();
                    xItem.xSuffixDesQty = oReader["xSuffixDesQty"].ToString().Trim();

                    xItem.xShowDateFrom = Convert.ToBoolean(oReader["xShowDateFrom"].ToString());
                    xItem.xPrefixDateFrom = oReader["xPrefixDateFrom"].ToString().Trim();
                    xItem.xSuffixDateFrom = oReader["xSuffixDateFrom"].ToString().Trim();

                    xItem.xShowDateTo = Convert.ToBoolean(oReader["xShowDateTo"].ToString());
                    xItem.xPrefixDateTo = oReader["xPrefixDateTo"].ToString().Trim();
                    xItem.xSuffixDateTo = oReader["xSuffixDateTo"].ToString().Trim();

                    xItem.xShowRefNo = Convert.ToBoolean(oReader["xShowRefNo"].ToString());
                    xItem.xPrefixRefNo = oReader["xPrefixRefNo"].ToString().Trim();
                    xItem.xSuffixRefNo = oReader["xSuffixRefNo"].ToString().Trim();

                    xItem.xShowRemark = Convert.ToBoolean(oReader["xShowRemark"].ToString());
                    xItem.xPrefixRemark = oReader["xPrefixRemark"].ToString().Trim();
                    xItem.xSuffixRemark = oReader["xSuffixRemark"].ToString().Trim();

                    xItem.xShowV1 = Convert.ToBoolean(oReader["xShowV1"].ToString());
                    xItem.xPrefixV1 = oReader["xPrefixV1"].ToString().Trim();
                    xItem.xSuffixV1 = oReader["xSuffixV1"].ToString().Trim();
                    xItem.xV1Name = oReader["xV1Name"].ToString().Trim();

                    xItem.xShowV2 = Convert.ToBoolean(oReader["xShowV2"].ToString());
                    xItem.xPrefixV2 = oReader["xPrefixV2"].ToString().Trim();
                    xItem.xSuffixV2 = oReader["xSuffixV2"].ToString().Trim();
                    xItem.xV2Name = oReader["xV2Name"].ToString().Trim();

                    xItem.xShowPhase = Convert.ToBoolean(oReader["xShowPhase"].ToString());
                    xItem.xPrefixPhase = oReader["xPrefixPhase"].ToString().Trim();
                    xItem.xSuffixPhase = oReader["xSuffixPhase"].ToString().Trim();

                    xItem.xShowWF = Convert.ToBoolean(oReader["xShowWF"].ToString());
                    xItem.xPrefixWF = oReader["xPrefixWF"].ToString().Trim();
                    xItem.xSuffixWF = oReader["xSuffixWF"].ToString().Trim();

                    xItem.xShowItem = Convert.ToBoolean(oReader["xShowItem"].ToString());
                    xItem.xPrefixItem = oReader["xPrefixItem"].ToString().Trim();
                    xItem.xSuffixItem = oReader["xSuffixItem"].ToString().Trim();

                    xList.Add(xItem);
                }
                return xList;
            }
            catch
            {
                return new List<CQBClasses.StripChartSetting>();
            }
        }

        /// <summary>
        /// Reloads the cache from the whole table. mLst is cleared first, so if the query or reader
        /// fails the cache is left empty and no error reaches the caller.
        /// </summary>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                SqlCommand oComd = new SqlCommand("SELECT * FROM dbo.PTM_PrjStripChartSetting", DBConn);
                oComd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = oComd.ExecuteReader())
                {
                    // The reader is disposed when the block ends, after ActualDBDownLoad has read
                    // every row.
                    mLst = ActualDBDownLoad(oReader);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns a new list holding the same item objects. Adding to or removing from it leaves
        /// the cache alone, but changing a property on an item changes the cached setting.
        /// </summary>
        public static List<CQBClasses.StripChartSetting> GetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<CQBClasses.StripChartSetting>();
            }
        }
        /// <summary>
        /// Gives the next sequence number as the highest current xSeqNo plus one; for sequence
        /// numbers 1, 2 and 5 it returns 6. An empty cache gives 1, and an exception gives 0.
        /// </summary>
        private static int xGetNewSeqNo()
        {
            try
            {
                if (mLst.Count == 0) return 1;

                // Sorting ascending puts the largest sequence number last, which the return
                // statement reads.
                List<CQBClasses.StripChartSetting> xSLst = mLst.OrderBy(p => p.xSeqNo).ToList();
                if (xSLst.Count == 0) return 1;

                return xSLst[xSLst.Count - 1].xSeqNo + 1;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Looks up by exact, case-sensitive name. When nothing matches it returns a new default
        /// object that is not in mLst, so callers never get null, but edits to that object reach
        /// neither the cache nor the table.
        /// </summary>
        public static CQBClasses.StripChartSetting xGetByName(string xName)
        {
            try
            {
                CQBClasses.StripChartSetting xItem = mLst.Find(p => p.xName == xName);
                if (xItem == null) return new CQBClasses.StripChartSetting();
                return xItem;
            }
            catch
            {
                return new CQBClasses.StripChartSetting();
            }
        }
        /// <summary>
        /// Checks that a proposed name is not blank and is not already used, ignoring case, and
        /// shows an error box for each failing case. A null name, or a cached entry with a null
        /// name, throws inside the try and returns false with no message.
        /// </summary>
        public static bool xValidateName(string xName)
        {
            try
            {
                // Trims only this local copy; the caller's string is unchanged, so callers should
                // store the trimmed name themselves if they want what was checked.
                xName = xName.Trim();
                if (xName == "")
                {
                    MessageBox.Show("Invalid Unit Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Matching here ignores case, unlike xGetByName, xDelete and UpLoadSingle, which
                // all compare names exactly.
                CQBClasses.StripChartSetting xItem = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
                if (xItem != null)
                {
                    MessageBox.Show("Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the whole cache with xLst. With a connection it then rewrites the whole table,
        /// and the result of that upload is ignored. With a null connection only memory changes.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<CQBClasses.StripChartSetting> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null) return;

                UpLoad(DBConn);
            }
            catch
            {
            }
        }     
        /// <summary>
        /// Appends a new setting with the next sequence number and writes its row. There is no name
        /// check and no try block, so exceptions reach the caller; callers are expected to run
        /// xValidateName first.
        /// </summary>
        public static bool xAdd(SqlConnection DBConn, string xName, bool xShowStructure, string xPattentStyle, 
            bool xShowFromEntity, string xPrefixFromEntity, string xSuffixFromEntity,
            bool xShowToEntity, string xPrefixToEntity, string xSuffixToEntity, 
            bool xShowQty, string xPrefixQty, string xSuffixQty, 
            bool xShowDesQty, string xPrefixDesQty, string xSuffixDesQty, 
            bool xShowDateFrom, string xPrefixDateFrom, string xSuffixDateFrom, 
            bool xShowDateTo, string xPrefixDateTo, string xSuffixDateTo,
            bool xShowRefNo, string xPrefixRefNo, string xSuffixRefNo,
            bool xShowRemark, string xPrefixRemark, string xSuffixRemark,        
            bool xShowV1, string xV1Name, string xPrefixV1, string xSuffixV1,
            bool xShowV2, string xV2Name, string xPrefixV2, string xSuffixV2,
            bool xShowPhase, string xPrefixPhase, string xSuffixPhase,
            bool xShowWF, string xPrefixWF, string xSuffixWF,
            bool xShowItem, string xPrefixItem, string xSuffixItem)
        {
            int xSeqNo = xGetNewSeqNo();
            CQBClasses.StripChartSetting xItem = new CQBClasses.StripChartSetting(
                xName, xSeqNo, xShowStructure, xPattentStyle, 
                xShowFromEntity, xPrefixFromEntity, xSuffixFromEntity,
                xShowToEntity, xPrefixToEntity, xSuffixToEntity, 
                xShowQty, xPrefixQty, xSuffixQty, 
                xShowDesQty, xPrefixDesQty, xSuffixDesQty, 
                xShowDateFrom, xPrefixDateFrom, xSuffixDateFrom, 
                xShowDateTo, xPrefixDateTo, xSuffixDateTo,
                xShowRefNo, xPrefixRefNo, xSuffixRefNo,
                xShowRemark, xPrefixRemark, xSuffixRemark,    
                xShowV1, xV1Name, xPrefixV1, xSuffixV1,
                xShowV2, xV2Name, xPrefixV2, xSuffixV2,
                xShowPhase, xPrefixPhase, xSuffixPhase,
                xShowWF, xPrefixWF, xSuffixWF,
                xShowItem, xPrefixItem, xSuffixItem);
            // The item joins the cache before the upload, so it stays in memory even when the
            // database write fails and false is returned.
            mLst.Add(xItem);

            return UpLoadSingle(DBConn, xItem.xName);
        }
        /// <summary>
        /// Appends four preset settings to the cache and, given a connection, rewrites the whole
        /// table from the cache. It returns true even when that upload fails, and false only on an
        /// exception. The presets do not set xSeqNo, the V1 and V2 prefixes, suffixes or names, so
        /// those keep the defaults of StripChartSetting's parameterless constructor.
        /// </summary>
        public static bool xAddDefault(SqlConnection DBConn)
        {
            try
            {
                StripChartSetting xNewItem;

                xNewItem = new StripChartSetting();
                xNewItem.xName = "SC-SPMI(Base Plan)";
                xNewItem.xShowStructure = false;
                xNewItem.xPattentStyle = "None";

                xNewItem.xShowFromEntity = true;
                xNewItem.xPrefixFromEntity = "( CH From :";
                xNewItem.xSuffixFromEntity = "";

                xNewItem.xShowToEntity = true;
                xNewItem.xPrefixToEntity = " To : ";
                xNewItem.xSuffixToEntity = " ) ";

                xNewItem.xShowQty = true;
                xNewItem.xPrefixQty = "( ";
                xNewItem.xSuffixQty = " ) ";

                xNewItem.xShowDesQty = false;
                xNewItem.xPrefixDesQty = "";
                xNewItem.xSuffixDesQty = "";

                xNewItem.xShowDateFrom = true;
                xNewItem.xPrefixDateFrom = "( ";
                xNewItem.xSuffixDateFrom = "";

                xNewItem.xShowDateTo = true;
                xNewItem.xPrefixDateTo = " To : ";
                xNewItem.xSuffixDateTo = " ) ";

                xNewItem.xShowRefNo = false;
                xNewItem.xPrefixRefNo = "";
                xNewItem.xSuffixRefNo = "";

                xNewItem.xShowRemark = false;
                xNewItem.xPrefixRemark = "";
                xNewItem.xSuffixRemark = "";

                xNewItem.xShowV1 = false;
                xNewItem.xShowV2 = false;

                xNewItem.xShowPhase = false;
                xNewItem.xPrefixPhase = "";
                xNewItem.xSuffixPhase = "";

                xNewItem.xShowWF = false;
                xNewItem.xPrefixWF = "( ";
                xNewItem.xSuffixWF = " ) ";

                xNewItem.xShowItem = false;
                xNewItem.xPrefixItem = "( ";
                xNewItem.xSuffixItem = " ) ";
                // xPattentStyle was set to "None" above; this later assignment is the value that
                // is kept.
                xNewItem.xPattentStyle = "Solid";

                mLst.Add(xNewItem);

                xNewItem = new StripChartSetting();
                xNewItem.xName = "SC-SIMP";
                xNewItem.xShowStructure = false;
                xNewItem.xPattentStyle = "None";

                xNewItem.xShowFromEntity = false;
                xNewItem.xPrefixFromEntity = "";
                xNewItem.xSuffixFromEntity = "";

                xNewItem.xShowToEntity = false;
                xNewItem.xPrefixToEntity = "";
                xNewItem.xSuffixToEntity = "";

                xNewItem.xShowQty = true;
                xNewItem.xPrefixQty = " ( ";
                xNewItem.xSuffixQty = " ) ";

                xNewItem.xShowDesQty = false;
                xNewItem.xPrefixDesQty = "";
                xNewItem.xSuffixDesQty = "";

                xNewItem.xShowDateFrom = false;
                xNewItem.xPrefixDateFrom = "";
                xNewItem.xSuffixDateFrom = "";

                xNewItem.xShowDateTo = false;
                xNewItem.xPrefixDateTo = " : ";
                xNewItem.xSuffixDateTo = " ) ";

                xNewItem.xShowRefNo = false;
                xNewItem.xPrefixRefNo = "";
                xNewItem.xSuffixRefNo = "";

                xNewItem.xShowRemark = false;
                xNewItem.xPrefixRemark = "";
                xNewItem.xSuffixRemark = "";

                xNewItem.xShowV1 = false;
                xNewItem.xShowV2 = false;

                xNewItem.xShowPhase = false;
                xNewItem.xPrefixPhase = "";
                xNewItem.xSuffixPhase = "";

                xNewItem.xShowWF = false;
                xNewItem.xPrefixWF = "";
                xNewItem.xSuffixWF = "";

                xNewItem.xShowItem = false;
                xNewItem.xPrefixItem = "";
                xNewItem.xSuffixItem = "";
                xNewItem.xPattentStyle = "Solid";

                mLst.Add(xNewItem);

                xNewItem = new StripChartSetting();
                xNewItem.xName = "SC-SPMI(DPR)";
                xNewItem.xShowStructure = false;
                xNewItem.xPattentStyle = "None";

                xNewItem.xShowFromEntity = false;
                xNewItem.xPrefixFromEntity = "(";
                xNewItem.xSuffixFromEntity = "";

                xNewItem.xShowToEntity = false;
                xNewItem.xPrefixToEntity = "";
                xNewItem.xSuffixToEntity = " ) ";

                xNewItem.xShowQty = true;
                xNewItem.xPrefixQty = "( ";
                xNewItem.xSuffixQty = " ) ";

                xNewItem.xShowDesQty = false;
                xNewItem.xPrefixDesQty = "";
                xNewItem.xSuffixDesQty = "";

                xNewItem.xShowDateFrom = false;
                xNewItem.xPrefixDateFrom = "( ";
                xNewItem.xSuffixDateFrom = "";

                xNewItem.xShowDateTo = false;
                xNewItem.xPrefixDateTo = " To : ";
                xNewItem.xSuffixDateTo = " ) ";

                xNewItem.xShowRefNo = false;
                xNewItem.xPrefixRefNo = "";
                xNewItem.xSuffixRefNo = "";

                xNewItem.xShowRemark = false;
                xNewItem.xPrefixRemark = "";
                xNewItem.xSuffixRemark = "";

                xNewItem.xShowV1 = false;
                xNewItem.xShowV2 = false;

                xNewItem.xShowPhase = false;
                xNewItem.xPrefixPhase = "";
                xNewItem.xSuffixPhase = "";

                xNewItem.xShowWF = false;
                xNewItem.xPrefixWF = "( ";
                xNewItem.xSuffixWF = " ) ";

                xNewItem.xShowItem = false;
                xNewItem.xPrefixItem = "( ";
                xNewItem.xSuffixItem = " ) ";
                xNewItem.xPattentStyle = "Solid";

                mLst.Add(xNewItem);

                xNewItem = new StripChartSetting();
                xNewItem.xName = "SC-TopLayer";
                xNewItem.xShowStructure = false;
                xNewItem.xPattentStyle = "None";

                xNewItem.xShowFromEntity = false;
                xNewItem.xPrefixFromEntity = "(";
                xNewItem.xSuffixFromEntity = "";

                xNewItem.xShowToEntity = false;
                xNewItem.xPrefixToEntity = "";
                xNewItem.xSuffixToEntity = " ) ";

                xNewItem.xShowQty = true;
                xNewItem.xPrefixQty = "( ";
                xNewItem.xSuffixQty = " ) ";

                xNewItem.xShowDesQty = false;
                xNewItem.xPrefixDesQty = "";
                xNewItem.xSuffixDesQty = "";

                xNewItem.xShowDateFrom = false;
                xNewItem.xPrefixDateFrom = "( ";
                xNewItem.xSuffixDateFrom = "";

                xNewItem.xShowDateTo = false;
                xNewItem.xPrefixDateTo = " To : ";
                xNewItem.xSuffixDateTo = " ) ";

                xNewItem.xShowRefNo = false;
                xNewItem.xPrefixRefNo = "";
                xNewItem.xSuffixRefNo = "";

                xNewItem.xShowRemark = false;
                xNewItem.xPrefixRemark = "";
                xNewItem.xSuffixRemark = "";

                xNewItem.xShowV1 = false;
                xNewItem.xShowV2 = false;

                xNewItem.xShowPhase = false;
                xNewItem.xPrefixPhase = "";
                xNewItem.xSuffixPhase = "";

                xNewItem.xShowWF = false;
                xNewItem.xPrefixWF = "( ";
                xNewItem.xSuffixWF = " ) ";

                xNewItem.xShowItem = false;
                xNewItem.xPrefixItem = "( ";
                xNewItem.xSuffixItem = " ) ";
                xNewItem.xPattentStyle = "Solid";

                mLst.Add(xNewItem);

                // A null connection keeps the presets in memory only.
                if (DBConn == null) return true;

                // UpLoad deletes every row first, so the table ends up holding exactly the cache,
                // including any entries that were there before the presets.
                UpLoad(DBConn);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Overwrites every display field of the cached setting named xName, then rewrites its row.
        /// The item returned by xGetByName is the cached object itself, so the edit reaches the
        /// cache directly. There is no try block, so exceptions reach the caller.
        /// </summary>
        public static bool xUpdate(SqlConnection DBConn, string xName, bool xShowStructure, string xPattentStyle,
            bool xShowFromEntity, string xPrefixFromEntity, string xSuffixFromEntity,
            bool xShowToEntity, string xPrefixToEntity, string xSuffixToEntity,
            bool xShowQty, string xPrefixQty, string xSuffixQty,
            bool xShowDesQty, string xPrefixDesQty, string xSuffixDesQty,
            bool xShowDateFrom, string xPrefixDateFrom, string xSuffixDateFrom,
            bool xShowDateTo, string xPrefixDateTo, string xSuffixDateTo,
            bool xShowRefNo, string xPrefixRefNo, string xSuffixRefNo,
            bool xShowRemark, string xPrefixRemark, string xSuffixRemark,
            bool xShowV1, string xV1Name, string xPrefixV1, string xSuffixV1,
            bool xShowV2, string xV2Name, string xPrefixV2, string xSuffixV2,
            bool xShowPhase, string xPrefixPhase, string xSuffixPhase,
            bool xShowWF, string xPrefixWF, string xSuffixWF,
            bool xShowItem, string xPrefixItem, string xSuffixItem)
        {
            // For a name that is not cached this is a detached new object; UpLoadSingle then
            // deletes any row with that name and returns false.
            CQBClasses.StripChartSetting xItem = xGetByName(xName);
            xItem.xName = xName;

            xItem.xShowStructure = xShowStructure;
            xItem.xPattentStyle = xPattentStyle;

            xItem.xShowFromEntity = xShowFromEntity;
            xItem.xPrefixFromEntity = xPrefixFromEntity;
            xItem.xSuffixFromEntity = xSuffixFromEntity;

            xItem.xShowToEntity = xShowToEntity;
            xItem.xPrefixToEntity = xPrefixToEntity;
            xItem.xSuffixToEntity = xSuffixToEntity;

            xItem.xShowQty = xShowQty;
            xItem.xPrefixQty = xPrefixQty;
            xItem.xSuffixQty = xSuffixQty;

            xItem.xShowDesQty = xShowDesQty;
            xItem.xPrefixDesQty = xPrefixDesQty;
            xItem.xSuffixDesQty = xSuffixDesQty;

            xItem.xShowDateFrom = xShowDateFrom;
            xItem.xPrefixDateFrom = xPrefixDateFrom;
            xItem.xSuffixDateFrom = xSuffixDateFrom;

            xItem.xShowDateTo = xShowDateTo;
            xItem.xPrefixDateTo = xPrefixDateTo;
            xItem.xSuffixDateTo = xSuffixDateTo;

            xItem.xShowRefNo = xShowRefNo;
            xItem.xPrefixRefNo = xPrefixRefNo;
            xItem.xSuffixRefNo = xSuffixRefNo;

            xItem.xShowRemark = xShowRemark;
            xItem.xPrefixRemark = xPrefixRemark;
            xItem.xSuffixRemark = xSuffixRemark;

            xItem.xShowV1 = xShowV1;
            xItem.xV1Name = xV1Name;
            xItem.xPrefixV1 = xPrefixV1;
            xItem.xSuffixV1 = xSuffixV1;

            xItem.xShowV2 = xShowV2;
            xItem.xV2Name = xV2Name;
            xItem.xPrefixV2 = xPrefixV2;
            xItem.xSuffixV2 = xSuffixV2;

            xItem.xShowPhase = xShowPhase;
            xItem.xPrefixPhase = xPrefixPhase;
            xItem.xSuffixPhase = xSuffixPhase;

            xItem.xShowWF = xShowWF;
            xItem.xPrefixWF = xPrefixWF;
            xItem.xSuffixWF = xSuffixWF;

            xItem.xShowItem = xShowItem;
            xItem.xPrefixItem = xPrefixItem;
            xItem.xSuffixItem = xSuffixItem;

            // xSeqNo is left alone, so an edited setting keeps its place in the tree order.
            return UpLoadSingle(DBConn, xName);
        }
        /// <summary>
        /// Deletes the row for xName and, only if that succeeds, removes every cached entry with
        /// exactly that name, so a failed delete leaves memory and table still matching.
        /// </summary>
        public static void xDelete(SqlConnection DBConn, string xName)
        {
            try
            {
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjStripChartSetting WHERE xName = '" + xSql(xName) + "' "))
                    return;

                mLst.RemoveAll(p => p.xName == xName);
            }
            catch
            {
            }
        }      

        /// <summary>
        /// Fills the tree view with one top-level node per setting in sequence order, each node
        /// using the name as both key and text. An empty cache is seeded with the four presets
        /// first, and these are written to the table when a connection is given.
        /// </summary>
        public static void xPopTV(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (mLst.Count == 0) 
                    xAddDefault(DBConn);

                // OrderBy is a stable sort, so settings with the same xSeqNo, such as the presets
                // that never get one, keep the order in which they were added.
                List<CQBClasses.StripChartSetting> xSLst = mLst.OrderBy(p => p.xSeqNo).ToList();                
                                
                TV.Nodes.Clear();
                for (int i = 0; i < xSLst.Count; i++)
                {
                    TV.Nodes.Add(xSLst[i].xName, xSLst[i].xName);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Fills a node's children with the setting names in sequence order. With an empty cache it
        /// returns before clearing, so any existing child nodes stay.
        /// </summary>
        public static void xPopTVNode(TreeNode xNode)
        {
            try
            {
                if (mLst.Count == 0) return;

                List<CQBClasses.StripChartSetting> xSLst = mLst.OrderBy(p => p.xSeqNo).ToList();
                xNode.Nodes.Clear();
                for (int i = 0; i < xSLst.Count; i++)
                {
                    xNode.Nodes.Add(xSLst[i].xName, xSLst[i].xName);
                }
            }
            catch
            {
            }
        }
    }
}
