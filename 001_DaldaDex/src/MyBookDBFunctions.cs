/*
 * Backs up or restores one database table, chosen by exact table name. Backup calls the matching
 * cache class's download step, then copies that class's list into the backup object. Restore hands
 * the backup's list to the same class and, for some tables, also calls an upload step. The two
 * differ on failure: backup turns exceptions into false, while restore passes them on.
 */
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
namespace DaldaDex
{
    /// <summary>
    /// Static helpers only, with no state of their own; all data lives in the cache classes they
    /// call.
    /// </summary>
    public class MyBookDBFunctions
    {
        /// <summary>
        /// Returns true whenever no exception occurs. That includes an unknown table name, after
        /// the message box, and PTM_PlannerLogIns, which fills nothing. Each branch calls the
        /// class's download step before reading its list.
        /// </summary>
        public static bool xBackUpMBData(SqlConnection DBMBConn,DrareRel.BackUpDataMB xBUMBData,string xTBName)
        {
            try
            {
                if(xTBName == "PTM_MyBookResource")
                {
                    MyBookResS.DownLoadGrp(DBMBConn, "-",true);
                    xBUMBData.xLstRes = MyBookResS.xGetList();
                }
               else if (xTBName == "PTM_MyBookComposition")
                {
                    MyBookCompositions.DownLoadAll(DBMBConn);
                    xBUMBData.xLstResComposition = MyBookCompositions.xGetListAll();
                }
                else if (xTBName == "PTM_MyBookSubset")
                {
                    MyBookSSs.DownLoad(DBMBConn);
                    xBUMBData.xLstSubset = MyBookSSs.xGetListAll();
                }
                else if (xTBName == "PTM_MyBookIDC")
                {
                    MyBookIDCs.DownLoad(DBMBConn);
                    xBUMBData.xLstIDC = MyBookIDCs.xGetList();
                }
                else if (xTBName == "PTM_MyBookProcessor")
                {
                    MyBookProcessors.DownLoad(DBMBConn);
                    xBUMBData.xLstProcessor = MyBookProcessors.xGetList();
                }
                else if (xTBName == "PTM_MyBookUnit")
                {
                    MyBookUnits.DownLoad(DBMBConn);
                    xBUMBData.xLstUnit = MyBookUnits.xGetList();
                }
                else if (xTBName == "PTM_SAPResMap")
                {
                    SAPResMaps.DownLoadAll(DBMBConn);
                    xBUMBData.xLstSAPResMap = SAPResMaps.xGetList();
                }
                else if (xTBName == "PTM_MyBookProject")
                {
                    MBProjects.DownLoad(DBMBConn);
                    xBUMBData.xLstProjects = MBProjects.xGetList();
                }
                else if (xTBName == "PTM_MyBookUser")
                {
                    MyBookUsers.DL_MB(DBMBConn);
                    xBUMBData.xLstUsers = MyBookUsers.xGetList();
                }
                else if (xTBName == "PTM_MyBookPrjUser")
                {
                    MBPrjUsers.DownLoad(DBMBConn);
                    xBUMBData.xLstPrjUsers = MBPrjUsers.xGetList();
                }
                else if (xTBName == "PTM_MyBookRPResMap")
                {
                    // This table's download returns the list directly instead of going through a
                    // separate getter.
                    xBUMBData.xLstRPResMap = MyBookRPResMaps.DownLoadAll(DBMBConn);
                }
                else if (xTBName == "PTM_PlannerLogIns")
                {

                }
                else
                {
                    MessageBox.Show("Error : Downloading Table " + xTBName);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes one table's backed-up list back through its cache class. Any exception is
        /// passed on to the caller, so a failed restore can be detected.
        /// </summary>
        public static void xRestoreMBData(SqlConnection DBMBConn, DrareRel.BackUpDataMB xBUMBData,string xTBName)
        {
            try
            {
                if (xTBName == "PTM_MyBookResource")
                {
                    MyBookResS.AddRange(DBMBConn,xBUMBData.xLstRes);
                    MyBookResS.UpLoadAll(DBMBConn);
                }
                else if (xTBName == "PTM_MyBookComposition")
                {
                    // The composition rows are added to the cache, and then UpLoad writes the
                    // whole cache, not just the restored rows.
                    MyBookCompositions.AddRangeAll(xBUMBData.xLstResComposition);
                    MyBookCompositions.UpLoad(DBMBConn);
                }
                else if (xTBName == "PTM_MyBookSubset")
                {
                    MyBookSSs.AddRange(DBMBConn,xBUMBData.xLstSubset);
                    MyBookSSs.UpLoad(DBMBConn);
                }
                else if (xTBName == "PTM_MyBookIDC")
                {
                    MyBookIDCs.AddRange(xBUMBData.xLstIDC);
                    MyBookIDCs.UpLoad(DBMBConn);
                }
                else if (xTBName == "PTM_MyBookProcessor")
                {
                    // For this table and the following ones up to PTM_MyBookPrjUser, only AddRange
                    // is called, with the connection passed in. No separate upload call follows.
                    MyBookProcessors.AddRange(DBMBConn,xBUMBData.xLstProcessor);
                }
                else if (xTBName == "PTM_MyBookUnit")
                {
                    MyBookUnits.AddRange(xBUMBData.xLstUnit,DBMBConn);
                }
                else if (xTBName == "PTM_SAPResMap")
                {
                    SAPResMaps.AddRange(DBMBConn,xBUMBData.xLstSAPResMap);
                }
                else if (xTBName == "PTM_MyBookProject")
                {
                    MBProjects.AddRange(DBMBConn,xBUMBData.xLstProjects);
                }
                else if (xTBName == "PTM_MyBookUser")
                {
                    MyBookUsers.AddRange(DBMBConn,xBUMBData.xLstUsers);
                }
                else if (xTBName == "PTM_MyBookPrjUser")
                {
                    MBPrjUsers.AddRange(DBMBConn,xBUMBData.xLstPrjUsers);
                }
                else if (xTBName == "PTM_MyBookRPResMap")
                {
                    // The list goes straight to an upload call, with no add step first.
                    MyBookRPResMaps.xUpLoadLst(DBMBConn, xBUMBData.xLstRPResMap);
                }
                else { MessageBox.Show(xTBName+" Not Found"); };
            }
            catch { throw; }
        }
        
    }
}
