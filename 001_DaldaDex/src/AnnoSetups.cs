/*
 * Keeps an in-memory cache of annotation setup rows (item ID, phase ID, show flag) that mirrors
 * the table dbo.PTM_PrjAnnoSetup. DownLoad fills the cache from the table. UpLoad deletes every
 * table row and then calls UpLoadDBActual to insert the cache again in batches of 100, so the
 * table ends up matching the cache. AddRange, xAddDefault and xDelGarbage change the cache first
 * and then call UpLoad, while xDelForItemID and xDelForPhase delete from the table first and trim
 * the cache only when that works. Errors are caught inside each method, which then returns false
 * or just stops.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Every member is static, so the whole process shares one cache and one loaded flag.
    /// </summary>
    public class AnnoSetups
    {
        #region Table

        /// <summary>
        /// Annotation Setup
        /// </summary>
        private static List<AnnoSetup> mLst = new List<AnnoSetup>();

        /// <summary>
        /// True when the last DownLoad read the whole table.
        /// </summary>
        private static bool mLoaded = false;
        #endregion

        /// <summary>
        /// Uploads the actual database.
        /// </summary>
        /// <param name="DBConn">The database connection.</param>
        /// <param name="xLst">The x list.</param>
        /// <returns></returns>
        public static bool UpLoadDBActual(SqlConnection DBConn, List<AnnoSetup> xLst)
        {
            try
            {
                // All rows inserted by one call share a single 14-digit local timestamp.
                int xIndex = 0, xBatch = 0; string xTimeStamp;
                xTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");


                // Batch b covers indices b*100 to b*100+99. With 250 items the batches are 0, 1
                // and 2, and the third adds only 200 to 249. xIndex then ends at 299, which is not
                // below 250, so the loop stops.
                do
                {
                    StringBuilder xValues = new StringBuilder();
                    Boolean xHasRows = false;
                    for (int x = 0; x < 100; x++)
                    {
                        xIndex = (xBatch * 100) + x;
                        if (xIndex < xLst.Count)
                        {
                            AnnoSetup xItem;
                            xItem = xLst[xIndex];
                            // Each tuple starts with a comma. Strings are quote-escaped through
                            // xSqlStr, and xShow is written as the bool's text inside quotes.
                            xValues.Append(",('" + xSqlStr(xItem.xItemID) + "','" + xSqlStr(xItem.xPhaseID) + "','" + xItem.xShow.ToString() + "','" + xSqlStr(Convert.ToString(GVar.ConnString.UserID)) + "','" + xTimeStamp + "')");
                            xHasRows = true;
                        }
                    }
                    xBatch++;

                    // With 100 items, batch 1 finds no rows. The loop still runs once more because
                    // xIndex was 99 after batch 0. Without this check, Substring(1) would run on
                    // an empty string and throw.
                    if (xHasRows) //以防只是一顆空的,所以要檢查 int 是否為 0
                    {

                        string xSql;
                        // Substring(1) removes the leading comma of the first tuple.
                        xSql = "INSERT INTO dbo.PTM_PrjAnnoSetup (xItemID,xPhaseID,xShow,xUserId,xTimeStamp) VALUES" + xValues.ToString().Substring(1);
                        // When a batch fails this returns false, and batches already inserted are
                        // not removed here.
                        if (!CQSQL.ExeNonQuery(DBConn, xSql, false)) { return false; }
                    }
                }
                while (xIndex < xLst.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Uploads to DB
        /// </summary>
        /// <param name="DBConn"></param>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                //wipeout command source data

                string v1;
                // Every row is removed first, so after a full success the table holds exactly
                // mLst. If the insert fails partway, it holds only the batches that were inserted.
                v1 = "DELETE FROM dbo.PTM_PrjAnnoSetup";
                if (!CQSQL.ExeNonQuery(DBConn, v1, false)) { return false; }
                return AnnoSetups.UpLoadDBActual(DBConn, mLst);

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Actuals the database down load.
        /// </summary>
        /// <param name="oReader">The o reader.</param>
        /// <returns></returns>
        public static List<AnnoSetup> ActualDBDownLoad(SqlDataReader oReader)
        {
            // Builds a separate list from a reader the caller supplies and leaves mLst alone. Any
            // exception, such as a null xShow giving "" to Convert.ToBoolean, discards the rows
            // already read and returns an empty list.
            try
            {
                List<AnnoSetup> xResult = new List<AnnoSetup>();


                while (oReader.Read())
                {
                    AnnoSetup xItem = new AnnoSetup();
                    xItem.xItemID = oReader["xItemID"].ToString().Trim();
                    xItem.xPhaseID = oReader["xPhaseID"].ToString().Trim();
                    // The value is converted via its text, so only "True"/"False" style text
                    // converts. Anything else throws.
                    xItem.xShow = Convert.ToBoolean(oReader["xShow"].ToString());
                    xResult.Add(xItem);
                }

                return xResult;
            }
            catch
            {
                return new List<AnnoSetup>();
            }
        }

        /// <summary>
        /// Downloads from DB
        /// </summary>
        /// <param name="DBConn"></param>
        public static void DownLoad(SqlConnection DBConn)
        {
            try
            {
                // The flag and list are reset before reading, so on an exception the cache keeps
                // whatever rows were read and mLoaded stays false.
                mLoaded = false;
                mLst.Clear();
                string v1;
                v1 = "SELECT * FROM dbo.PTM_PrjAnnoSetup";
                SqlCommand oCmd = new SqlCommand(v1, DBConn);
                oCmd.CommandType = CommandType.Text;
                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        AnnoSetup xItem = new AnnoSetup();
                        xItem.xItemID = oReader["xItemID"].ToString().Trim();
                        xItem.xPhaseID = oReader["xPhaseID"].ToString().Trim();
                        xItem.xShow = Convert.ToBoolean(oReader["xShow"].ToString());
                        mLst.Add(xItem);
                    }
                }
                mLoaded = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gets the full list.
        /// </summary>
        /// <returns></returns>
        public static List<AnnoSetup> xGetList()
        {
            // Returns a new list, so callers can add to it or remove from it without changing the
            // cache.
            return mLst.ToList();
        }

        /// <summary>
        /// Adds a range of annotation items to the list.
        /// </summary>
        /// <param name="DBConn">The database connection.</param>
        /// <param name="xLst">The x list.</param>
        public static void AddRange(SqlConnection DBConn, List<AnnoSetup> xLst)
        {
            try
            {
                // Replaces the whole cache and then rewrites the table, and the upload result is
                // ignored. A null xLst throws after Clear, which leaves the cache empty.
                mLst.Clear();
                mLst.AddRange(xLst);
                UpLoad(DBConn);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Rebuilds the list with every item shown in every phase.
        /// </summary>
        /// <param name="DBConn">The database connection.</param>
        public static bool xAddDefault(SqlConnection DBConn)
        {
            try
            {
                // Builds one entry per item and phase pair, all shown. For example, 3 items and 4
                // phases give 12 entries.
                mLst.Clear();
                List<Resource> xItems = Resources.xGetItemList();
                List<Phase> xPhases = Phases.xGetList6();


                if (xItems != null && xItems.Count != 0)
                {
                    for (int i = 0; i < xItems.Count; i++)
                    {
                        for (int j = 0; j < xPhases.Count; j++)
                        {
                            xAdd(xItems[i].xID, xPhases[j].xID, true);
                        }
                    }
                }
                // A null connection rebuilds only the cache and still reports true.
                if (DBConn == null) { return true; }
                // Returns true whether or not this upload succeeds.
                AnnoSetups.UpLoad(DBConn);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the specified xItemID.
        /// </summary>
        /// <param name="xItemID">The xItemID.</param>
        /// <param name="xPhID">The xPhID.</param>
        /// <param name="xShow">The xShow.</param>
        public static void xAdd(string xItemID, string xPhID, bool xShow)
        {
            // Appends to the cache only, with no duplicate check and no database write.
            try
            {
                AnnoSetup v1 = new AnnoSetup();
                v1.xItemID = xItemID;
                v1.xPhaseID = xPhID;
                v1.xShow = xShow;
                mLst.Add(v1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes for item ID
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xItemID"></param>
        public static void xDelForItemID(SqlConnection DBConn, string xItemID)
        {
            try
            {
                string v1;
                // The database row goes first, and the cache is trimmed only when the delete
                // succeeds, so the two stay in step.
                v1 = "DELETE FROM dbo.PTM_PrjAnnoSetup WHERE xItemID = '" + xSqlStr(xItemID) + "' ";
                if (!CQSQL.ExeNonQuery(DBConn, v1, false)) { return; }
                mLst.RemoveAll(p => p.xItemID == xItemID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes all data with InValid ID
        /// </summary>
        /// <param name="xWS">The x ws.</param>
        /// <param name="dbConn">The database connection.</param>
        public static void xDelGarbage(DevExpress.Spreadsheet.Worksheet xWS, SqlConnection dbConn)
        {
            try
            {
                // Row 0 becomes the header, and column index 3 stays empty here and in every
                // logged row.
                xWS.GetUsedRange().Clear();
                var rng = xWS.Range.FromLTRB(0, 0, 7, 0);
                rng[0].Value = "ItemID";
                rng[1].Value = "Item";
                rng[2].Value = "PhaseID";
                rng[4].Value = "Phase";
                rng[5].Value = "Show";
                rng[6].Value = "Remark";

                // Reloads items, phases and this cache so the checks below use the current table
                // contents.
                Resources.DownLoad(dbConn);
                Phases.DownLoad(dbConn);
                DownLoad(dbConn);
                if (!mLoaded) { return; }
                List<string> xLstItem9 = Resources.xGetList9().Select(p => p.xID).ToList();

                // Entries whose item ID is not among the xGetList9 IDs are logged and then dropped
                // from the cache.
                List<AnnoSetup> xLst = mLst.FindAll(p => !xLstItem9.Contains(p.xItemID));
                PopInValidAnnoSetup(xWS, xLst, "InValid Item");  //log to worksheet
                mLst.RemoveAll(p => !xLstItem9.Contains(p.xItemID));
                xLst = new List<AnnoSetup>();

                List<string> xLstPhase6 = Phases.xGetList6().Select(p => p.xID).ToList();
                // This runs on the already-trimmed cache, so an entry with both a bad item and a
                // bad phase is logged once, as "InValid Item".
                xLst = mLst.FindAll(p => !xLstPhase6.Contains(p.xPhaseID));
                PopInValidAnnoSetup(xWS, xLst, "Invalid Phase");
                mLst.RemoveAll(p => !xLstPhase6.Contains(p.xPhaseID));  //Delete from memory table

                // Rewrites the table from the cleaned cache.
                AnnoSetups.UpLoad(dbConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes for selected phase
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="PhID6"></param>
        public static void xDelForPhase(SqlConnection DBConn, string PhID6)
        {
            try
            {
                string v1;
                // Same order as xDelForItemID: the database delete comes first and the cache is
                // trimmed only on success.
                v1 = "DELETE FROM dbo.PTM_PrjAnnoSetup WHERE xPhaseID = '" + xSqlStr(PhID6) + "' ";
                if (!CQSQL.ExeNonQuery(DBConn, v1, false)) { return; }
                mLst.RemoveAll(p => p.xPhaseID == PhID6);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pops the in valid annotation setup.
        /// </summary>
        /// <param name="xLst">IDs with remarks to log.</param>
        /// <param name="xWS">The x ws.</param>
        private static void PopInValidAnnoSetup(DevExpress.Spreadsheet.Worksheet xWS, List<AnnoSetup> xLst, string xRemark)
        {
            try
            {
                // Writes below the last used row. Because of the header, the first logged row is
                // at least row 1.
                int xStartRow = xWS.GetUsedRange().BottomRowIndex + 1;


                for (int i = 0; i < xLst.Count; i++)
                {
                    var xRow = xWS.Range.FromLTRB(0, xStartRow + i, 7, xStartRow + i);
                    xRow[0].Value = xLst[i].xItemID;
                    xRow[1].Value = Resources.xGetNameFromID(xLst[i].xItemID);
                    xRow[2].Value = xLst[i].xPhaseID;
                    xRow[4].Value = Phases.xGetNameFromID(xLst[i].xPhaseID);
                    xRow[5].Value = xLst[i].xShow;
                    xRow[6].Value = xRemark;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Escapes a value for use inside a SQL string literal.
        /// </summary>
        private static string xSqlStr(string xVal)
        {
            // Doubles each single quote, so a'b becomes a''b. A null becomes an empty string.
            return xVal == null ? "" : xVal.Replace("'", "''");
        }
    }
}
