/*
 * Keeps RepCustomGrpName records in the static list mLst and moves them to and from the table
 * dbo.PTM_RepCustomGrpName. CreateTable creates the table, UpLoad replaces the whole table with
 * mLst inside one transaction, and DownLoad reloads mLst from the table. ActualDBDownLoad instead
 * reads records from a reader the caller supplies and returns them without touching mLst.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DaldaDex
{
    public class RepCustomGrpNames
    {

        /// <summary>
        /// DownLoad reads this flag but does not set it.
        /// </summary>
        public static bool mDataDL = false;
        static List<RepCustomGrpName> mLst = new List<RepCustomGrpName>();

        /// <summary>
        /// Any failure, such as the table already existing, is swallowed.
        /// </summary>
        public static void CreateTable(SqlConnection DBConn)
        {
            try
            {
                string xSQLText = "CREATE TABLE dbo.PTM_RepCustomGrpName (xID varchar(20),xOName varchar(2000),xGName varchar(2000));";
                CQSQL.ExeNonQuery(DBConn, xSQLText, false);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes every row, then inserts mLst in batches of up to 100 rows per INSERT, using at
        /// most 300 parameters per command. Any failure rolls back the delete as well, leaving the
        /// table as it was. With an empty list the table is just emptied.
        /// </summary>
        public static void UpLoad(SqlConnection DBConn)
        {
            SqlTransaction xTrans = null;
            try
            {
                xTrans = DBConn.BeginTransaction();
                string xSQLText = "DELETE FROM dbo.PTM_RepCustomGrpName";
                new SqlCommand(xSQLText, DBConn, xTrans).ExecuteNonQuery();
                int xCounter = 0;
                int xBatch = 0;
                while (xCounter < mLst.Count)
                {
                    bool xDataAdded = false;
                    StringBuilder xStr = new StringBuilder();
                    SqlCommand sCmd = new SqlCommand();
                    for (int j = 0; j < 100; j++)
                    {
                        // xCounter ends each batch at batch·100 + 99, which ends the loop.
                        // Example: with 250 records, batch 2 fills slots 0–49, skips the rest and
                        // leaves xCounter at 299, so the loop stops.
                        xCounter = xBatch * 100 + j;
                        if (xCounter < mLst.Count)
                        {
                            // Every tuple starts with a comma; Substring(1) below drops the first
                            // one.
                            xStr.Append(",(@ID" + j + ",@OName" + j + ",@GName" + j + ")");
                            // Null fields are sent as DBNull so they are stored as SQL NULL.
                            sCmd.Parameters.AddWithValue("@ID" + j, (object)mLst[xCounter].xID ?? DBNull.Value);
                            sCmd.Parameters.AddWithValue("@OName" + j, (object)mLst[xCounter].xOName ?? DBNull.Value);
                            sCmd.Parameters.AddWithValue("@GName" + j, (object)mLst[xCounter].xGName ?? DBNull.Value);
                            xDataAdded = true;
                        }
                    }
                    xBatch++;
                    if (xDataAdded)
                    {
                        xSQLText = "INSERT INTO dbo.PTM_RepCustomGrpName (xID, xOName,xGName) VALUES" + xStr.ToString().Substring(1);
                        sCmd.CommandText = xSQLText;
                        sCmd.Connection = DBConn;
                        sCmd.Transaction = xTrans;
                        sCmd.ExecuteNonQuery();
                    }
                }
                xTrans.Commit();
            }
            catch
            {
                // The rollback has its own try so that a failing rollback does not escape the
                // method.
                try { xTrans?.Rollback(); } catch { }
            }
            finally
            {
                xTrans?.Dispose();
            }
        }

        /// <summary>
        /// Reads xOName and xGName from every remaining row of a reader the caller opened and owns;
        /// xID is not read. On an error it returns an empty list, losing rows already read.
        /// </summary>
        public static List<RepCustomGrpName> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<RepCustomGrpName> xLst = new List<RepCustomGrpName>();
                while (oReader.Read())
                {
                    RepCustomGrpName xNew = new RepCustomGrpName();
                    xNew.xOName = oReader["xOName"].ToString();
                    xNew.xGName = oReader["xGName"].ToString();
                    xLst.Add(xNew);
                }
                return xLst;
            }
            catch
            {
                return new List<RepCustomGrpName>();
            }
        }


        public static void DownLoad(SqlConnection DBConn, bool xOptinal)
        {
            try
            {
                // mLst is replaced before the query runs, so a failed read leaves it empty or
                // partly filled.
                if (xOptinal && mDataDL) return;
                mLst = new List<RepCustomGrpName>();
                SqlCommand sCmd = new SqlCommand("SELECT * FROM dbo.PTM_RepCustomGrpName", DBConn);
                sCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader oReader = sCmd.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        RepCustomGrpName xNew = new RepCustomGrpName();
                        xNew.xOName = oReader["xOName"].ToString();
                        xNew.xGName = oReader["xGName"].ToString();
                        mLst.Add(xNew);
                    }
                }
            }
            catch
            {

            }
        }


        public static void xSave(string xOName, string xGName)
        {

        }

        public static void xCheckDefaults(string xOName, string xGName)
        {
            RepCustomGrpName xTmp = mLst.Find(p => p.xID == "101");
        }
    }
}
