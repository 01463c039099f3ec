/*
 * Copies units, then resources, read over the MB connection into the CQ database, reloading that
 * kind's local list from the CQ side after each write. Each method swallows its own exceptions, so
 * a failed units step still lets the resource step run, and SyncFromMB never reports an error.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace DaldaDex
{
    public class ResSyncWithMB
    {
        public static void SyncFromMB(SqlConnection DBCQConn, SqlConnection DBMBConn)
        {
            try
            {
                SyncFromMB_Units(DBCQConn, DBMBConn);

                SyncFromMB_Res(DBCQConn, DBMBConn);

                SyncFromMB_AddNewUnits(DBCQConn);
            }
            catch
            {
            }
        }

        public static void SyncFromMB_Res(SqlConnection DBCQConn, SqlConnection DBMBConn)
        {
            try
            {
                MyBookResS.DownLoadGrp(DBMBConn, "-", true);
                List<CQBClasses.Resource> LRes = MyBookResS.xGetList();
                Resources.RAddRange(DBCQConn, LRes);

                // Reloads from the CQ database after the write, so the in-memory resources include
                // the rows just added.
                Resources.DownLoad(DBCQConn);
            }
            catch
            {
            }
        }

        public static void SyncFromMB_Units(SqlConnection DBCQConn, SqlConnection DBMBConn)
        {
            try
            {
                MyBookUnits.DownLoad(DBMBConn);
                List<CQBClasses.Unit> LUnt = MyBookUnits.xGetList();
                Units.AddRange(DBCQConn, LUnt, true);

                Units.DownLoad(DBCQConn);
            }
            catch
            {
            }
        }

        public static void SyncFromMB_AddNewUnits(SqlConnection DBCQConn)
        {
        }

        public static void SyncFromMB_Comp()
        {
        }
    }
}
