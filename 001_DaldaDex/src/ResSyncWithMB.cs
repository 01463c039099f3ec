/*
 * Copies units and resources from the MB connection into the CQ connection, running the unit step
 * first, then the resource step, then a step that takes only the CQ connection. Each step catches
 * its own exceptions, so a failure in one step does not stop the next.
 */
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Windows;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.IO.Compression;
using System.Net.Mail;

using Microsoft.Win32;

namespace DaldaDex
{
    public class ResSyncWithMB //Sync Unit And Resource From MB to 4E 
    {
        public static void SyncFromMB(SqlConnection DBCQConn, SqlConnection DBMBConn)
        {
            try
            {
                // The unit copy runs before the resource copy, and each call swallows its own
                // errors so the later calls still run.
                SyncFromMB_Units(DBCQConn, DBMBConn);
                SyncFromMB_Res(DBCQConn, DBMBConn);
                SyncFromMB_AddNewUnits(DBCQConn);
            }
            catch { }
        }

        public static void SyncFromMB_Res(SqlConnection DBCQConn, SqlConnection DBMBConn)
        {
            try
            {
                MyBookResS.DownLoadGrp(DBMBConn, "-",true);//dbconn: MBook, "-": group ID to download 
                // The list is read only after DownLoadGrp has run on the MB connection, and is
                // then added on the CQ connection before the CQ side is downloaded again.
                var xLst = MyBookResS.xGetList();
                Resources.RAddRange(DBCQConn, xLst);
                Resources.DownLoad(DBCQConn);
                
            }
            catch { }
        }

        public static void SyncFromMB_Units(SqlConnection DBCQConn, SqlConnection DBMBConn)
        {
            try
            {
                MyBookUnits.DownLoad(DBMBConn);
                // Same pattern as the resource step: fetch from MB, take the list, add it on CQ,
                // then download from CQ.
                var xLst = MyBookUnits.xGetList();
                Units.AddRange(DBCQConn, xLst, true);
                Units.DownLoad(DBCQConn);

            }
            catch { }
        }

        public static void SyncFromMB_AddNewUnits(SqlConnection DBCQConn)  { }

        public static void SyncFromMB_Comp() 
        {
        }
    }
}
