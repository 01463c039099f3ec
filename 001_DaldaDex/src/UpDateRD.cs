/*
 * Recomputes RD values from chainage fields for the records whose ID starts with the
 * three-character prefix WFID3, then writes the records back through the given SqlConnection. The
 * string UpDate runs ten record-group steps in a fixed order and stops at the first one that
 * fails. Each step loads a list, passes each chainage to KMs.xGetRD, stores the result on the
 * record, and then calls that group's save method. CheckDataExist counts rows in twelve tables and
 * reports whether any of them holds data.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaDex
{
    public static class UpDateRD
    {
        public static void UpDate(SqlConnection DBConn, List<QtByLBD> mLst)
        {
        }
        /// <summary>
        /// Queries the tables one at a time and returns true at the first count above zero, so
        /// later tables are not queried once one is non-empty. Any exception, such as a failed
        /// connection or a missing table, also returns false, so a caller cannot tell a failed
        /// query from twelve empty tables.
        /// </summary>
        public static bool CheckDataExist(SqlConnection DBConn) 
        {
            try
            {
                if (CQSQL.ExeScaler(DBConn, "SELECT COUNT (*) FROM dbo.PTM_PrjBreakCH", false) > 0) return true;
                if (CQSQL.ExeScaler(DBConn, "SELECT COUNT (*) FROM dbo.PTM_PrjActiveStretch", false) > 0) return true;
                if (CQSQL.ExeScaler(DBConn, "SELECT COUNT (*) FROM dbo.PTM_PrjStructure", false) > 0) return true;
                if (CQSQL.ExeScaler(DBConn, "SELECT COUNT (*) FROM dbo.PTM_PrjTCSCH", false) > 0) return true;
                if (CQSQL.ExeScaler(DBConn, "SELECT COUNT (*) FROM dbo.PTM_PrjWFCH", false) > 0) return true;

                // QUANTITY
                if (CQSQL.ExeScaler(DBConn, "SELECT COUNT (*) FROM dbo.PTM_PrjItemQuantity", false) > 0) return true;
                if (CQSQL.ExeScaler(DBConn, "SELECT COUNT (*) FROM dbo.PTM_PrjQtByLBD", false) > 0) return true;

                // TRACK
                if (CQSQL.ExeScaler(DBConn, "SELECT COUNT (*) FROM dbo.PTM_PrjLocation", false) > 0) return true;
                if (CQSQL.ExeScaler(DBConn, "SELECT COUNT (*) FROM dbo.PTM_PrjWorkComplete", false) > 0) return true;
                if (CQSQL.ExeScaler(DBConn, "SELECT COUNT (*) FROM dbo.PTM_ResTransfer1", false) > 0) return true;

                // TaskPlanning
                if (CQSQL.ExeScaler(DBConn, "SELECT COUNT (*) FROM dbo.PTM_PrjTaskPlanning", false) > 0) return true;
                if (CQSQL.ExeScaler(DBConn, "SELECT COUNT (*) FROM dbo.PTM_PrjTask1", false) > 0) return true;
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Runs the steps in the order break chainages, active stretches, structures, WFCH, item
        /// quantities, quantities by LBD, locations, work complete, resource transfers, tasks.
        /// Earlier steps have already called their save methods before a later step fails, and
        /// nothing here undoes them.
        /// </summary>
        public static bool UpDate(SqlConnection DBConn, string WFID3)
        {
            try
            {
                // A step that cannot resolve a chainage shows its own message and returns false,
                // so the user then sees a second message here naming the step.
                if (UpDateBreakCH(DBConn, WFID3) == false) 
                {
                    MessageBox.Show("Error UpDating Break CH");
                    return false;
                }
                if (UpDateActiveStretch(DBConn, WFID3) == false) 
                { 
                    MessageBox.Show("Error Active Stretch Break CH");
                    return false;
                }
                if (UpDateStructure(DBConn, WFID3) == false) 
                { 
                    MessageBox.Show("Error Structure");
                    return false;
                }
                if (UpDateWFCH(DBConn, WFID3) == false)
                {
                    MessageBox.Show("Error UpDate WFCH");
                    return false;
                }
                if (UpDateItemQty(DBConn, WFID3) == false)
                {
                    MessageBox.Show("Error UpDate ItemQty");
                    return false;
                }
                if (UpDateItemQtyByLBD(DBConn, WFID3) == false)
                {
                    MessageBox.Show("Error UpDate ItemQtyByLBD");
                    return false;
                }
                if (UpDateLocation(DBConn, WFID3) == false)
                {
                    MessageBox.Show("Error UpDate UpDate Location");
                    return false;
                }
                if (UpDateWorkComplete(DBConn, WFID3) == false)
                {
                    MessageBox.Show("Error UpDate Work Complete");
                    return false;
                }
                if (UpDateResTransfer(DBConn, WFID3) == false)
                {
                    MessageBox.Show("Error UpDate ResTransfer");
                    return false;
                }
                if (UpDateTask(DBConn, WFID3) == false)
                {
                    MessageBox.Show("Error UpDate Task");
                    return false;
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Assigns RD values to the break chainages returned by GetListByAln for this prefix. The
        /// list passed to AddRange comes from a separate GetListAll call, not mLst.
        /// </summary>
        public static bool UpDateBreakCH(SqlConnection DBConn, string WFID3)
        {
            try
            {
                double xmRD = 0;
                List<BreakCH> mLst = BreakCHs.GetListByAln(WFID3);
                for (int i = 0; i < mLst.Count; i++)
                {
                    // If any chainage fails to resolve, the method returns before AddRange, so
                    // nothing in this group is saved.
                    if (KMs.xGetRD(WFID3, mLst[i].xCH, out xmRD) == false)
                    {
                        MessageBox.Show("BreakChainage Error.." + mLst[i].xCH);
                        return false;
                    }
                    mLst[i].xRD = xmRD;
                }
                return BreakCHs.AddRange(DBConn, BreakCHs.GetListAll(), true);
            }
            catch { return false; }
        }
        public static bool UpDateActiveStretch(SqlConnection DBConn, string WFID3)
        {
            try
            {
                double xmRD = 0;
                List<ActiveStretch> mLst = ActiveStretchs.xGetList();
                for (int i = 0; i < mLst.Count; i++)
                {
                    // Substring(0, 3) throws for an ID shorter than three characters, and the
                    // catch below turns that into a false result for the whole step. An ID
                    // "ABC017" with WFID3 "ABC" is processed, while "ABD017" is skipped.
                    if (mLst[i].xID.Substring(0, 3) != WFID3) continue;
                    if (KMs.xGetRD(WFID3, mLst[i].xKMtrFrom, out xmRD) == false)
                    {
                        MessageBox.Show("ActiveStretch Error.." + mLst[i].xKMtrFrom);
                        return false;
                    }
                    mLst[i].xRDFrom = xmRD;
                    // xmRD is reused for both ends: it is copied into xRDFrom before this second
                    // call overwrites it.
                    if (KMs.xGetRD(WFID3, mLst[i].xKMtrTo, out xmRD) == false)
                    {
                        MessageBox.Show("ActiveStretch Error.." + mLst[i].xKMtrTo);
                        return false;
                    }
                    mLst[i].xRDTo = xmRD;
                }
                // The whole list from xGetList is saved, including records for other prefixes that
                // the loop skipped unchanged.
                return ActiveStretchs.AddRange(DBConn, mLst);
            }
            catch { return false; }
        }
        public static bool UpDateStructure(SqlConnection DBConn, string WFID3)
        {
            try
            {
                double xmRD = 0;
                // Structures.GetList takes the prefix directly, so no prefix check is needed
                // inside the loop.
                List<Structure> mLst = Structures.GetList(WFID3);
                for (int i = 0; i < mLst.Count; i++)
                {
                    if (KMs.xGetRD(WFID3, mLst[i].xKMtr, out xmRD) == false)
                    {
                        MessageBox.Show("Structure Error.." + mLst[i].xKMtr);
                        return false;
                    }
                    // Each structure has a single chainage in xKMtr, so the same RD is written as
                    // both its start and its end.
                    mLst[i].xRD0From = xmRD;
                    mLst[i].xRD0To = xmRD;
                }
                return Structures.AddRange(DBConn, Structures.GetListAll(), true);
            }
            catch { return false; }
        }
        /// <summary>
        /// Resolves both ends of each WFCH record before assigning either, so a record whose end
        /// fails keeps its old values, although the method returns false anyway. The list saved
        /// comes from xGetListAll, not xLst.
        /// </summary>
        public static bool UpDateWFCH(SqlConnection DBConn, string WFID3)
        {
            try
            {
                double xmRDF = 0;
                double xmRDT = 0;
                List<WFCH> xLst = WFCHs.xGetListByAln(WFID3);
                for (int i = 0; i < xLst.Count; i++)
                {
                    if (KMs.xGetRD(WFID3, xLst[i].KMtrFrom, out xmRDF) == false)
                    {
                        MessageBox.Show("WFCH KMFrom Error.." + xLst[i].KMtrFrom);
                        return false;
                    }
                    if (KMs.xGetRD(WFID3, xLst[i].KMtrTo, out xmRDT) == false)
                    {
                        MessageBox.Show("WFCH KMTo Error.." + xLst[i].KMtrTo);
                        return false;
                    }
                    xLst[i].RDFrom = xmRDF;
                    xLst[i].RDTo = xmRDT;
                }
                return WFCHs.AddRange(DBConn, WFCHs.xGetListAll());
            }
            catch { return false; }
        }
        public static bool UpDateItemQty(SqlConnection DBConn, string WFID3)
        {
            try
            {
                double xmRDF = 0;
                double xmRDT = 0;
                List<Phase> xLstP = Phases.xGetList6();
                for (int j = 0; j < xLstP.Count; j++)
                {
                    // The item list is fetched again for each phase and every item of the
                    // alignment is recalculated. Each pass then saves all items through UL_All,
                    // so with N phases the full set is written N times. With no phases nothing is
                    // recalculated or saved, and the step returns true.
                    List<ItemQuantity> xLst = ItemQuantitys.xGetList();
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        // The same three-character prefix check as elsewhere; a short xWFID9
                        // throws and ends the step with false.
                        if (xLst[i].xWFID9.Substring(0, 3) != WFID3) continue;
                        if (KMs.xGetRD(WFID3, xLst[i].xKMtr1, out xmRDF) == false)
                        {
                            // The message names the current phase, even though the same item fails
                            // in the same way on every pass.
                            MessageBox.Show(xLstP[j].xName + "_ItemQty KMFrom Error.." + xLst[i].xKMtr1);
                            return false;
                        }
                        if (KMs.xGetRD(WFID3, xLst[i].xKMtr2, out xmRDT) == false)
                        {
                            MessageBox.Show(xLstP[j].xName + "_ItemQty KMTo Error.." + xLst[i].xKMtr2);
                            return false;
                        }
                        xLst[i].xxRD1 = xmRDF;
                        xLst[i].xxRD2 = xmRDT;
                    }
                    if (ItemQuantitys.UL_All(DBConn) == false) { return false; }
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Filters the full quantity list by the prefix of xWFID9 and sets RDFrom and RDTo from the
        /// two chainages. Items with another prefix are passed to AddRange unchanged.
        /// </summary>
        public static bool UpDateItemQtyByLBD(SqlConnection DBConn, string WFID3)
        {
            try
            {
                double xmRDF = 0;
                double xmRDT = 0;
                List<QtByLBD> xLst = QtByLBDs.xGetList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    if (xLst[i].xWFID9.Substring(0, 3) != WFID3) continue;
                    if (KMs.xGetRD(WFID3, xLst[i].KMtrFrom, out xmRDF) == false)
                    {
                        MessageBox.Show("QtyByLBD KMFrom Error.." + xLst[i].KMtrFrom);
                        return false;
                    }
                    if (KMs.xGetRD(WFID3, xLst[i].KMtrTo, out xmRDT) == false)
                    {
                        MessageBox.Show("QtyByLBD KMTo Error.." + xLst[i].KMtrTo);
                        return false;
                    }
                    xLst[i].RDFrom = xmRDF;
                    xLst[i].RDTo = xmRDT;
                }
                // Once every chainage has resolved, this step returns what AddRange reports.
                return QtByLBDs.AddRange(DBConn, xLst);
            }
            catch { return false; }
        }
        /// <summary>
        /// Locations.xGetList is filtered by the prefix. The list passed to AddRange comes from
        /// xGetListAll, so locations for all prefixes go to the save call.
        /// </summary>
        public static bool UpDateLocation(SqlConnection DBConn, string WFID3)
        {
            try
            {
                double xmRDF = 0;
                List<Location> xLst = Locations.xGetList(WFID3);
                for (int i = 0; i < xLst.Count; i++)
                {
                    // Only one chainage is converted per location, so xmRDF is the only result
                    // variable used here.
                    if (KMs.xGetRD(WFID3, xLst[i].xCH, out xmRDF) == false)
                    {
                        MessageBox.Show("Location Error.." + xLst[i].xCH);
                        return false;
                    }
                    xLst[i].xRD = xmRDF;
                }
                return Locations.AddRange(DBConn, Locations.xGetListAll());
            }
            catch { return false; }
        }
        /// <summary>
        /// Uses the same prefix filter and two-ended conversion as the quantity steps. The third
        /// argument passed to AddRange is true, as in the break chainage and structure steps, but
        /// false is never passed in this class.
        /// </summary>
        public static bool UpDateWorkComplete(SqlConnection DBConn, string WFID3)
        {
            try
            {
                double xmRDF = 0;
                double xmRDT = 0;
                List<WorkComplete> xLst = WorkCompletes.xGetList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    if (xLst[i].xWFID9.Substring(0, 3) != WFID3) continue;
                    if (KMs.xGetRD(WFID3, xLst[i].xKMtrFrom, out xmRDF) == false)
                    {
                        MessageBox.Show("WorkComplete KMFrom Error.." + xLst[i].xKMtrFrom);
                        return false;
                    }
                    if (KMs.xGetRD(WFID3, xLst[i].xKMtrTo, out xmRDT) == false)
                    {
                        MessageBox.Show("WorkComplete KMTo Error.." + xLst[i].xKMtrTo);
                        return false;
                    }
                    xLst[i].xRDFrom = xmRDF;
                    xLst[i].xRDTo = xmRDT;
                }
                return WorkCompletes.AddRange(DBConn, xLst,true);
            }
            catch { return false; }
        }
        /// <summary>
        /// Unlike the other steps, a chainage that cannot be resolved is not an error here. The
        /// record keeps its current xRD, and the step goes on and uploads every loaded record.
        /// </summary>
        public static bool UpDateResTransfer(SqlConnection DBConn, string WFID3)
        {
            try
            {
                double xmRD = 0;
                // The list is read from the database through DL_ALL_456 rather than from a
                // collection already in memory.
                List<ResTransfer> xLst = ResTransfers.DL_ALL_456(DBConn);
                for (int i = 0; i < xLst.Count; i++)
                {
                    // StartsWith does not throw on a short ID. Because of the short-circuit &&,
                    // xGetRD is only called for records with the matching prefix.
                    if (xLst[i].xWFID9.StartsWith(WFID3) && KMs.xGetRD(WFID3, xLst[i].xKmStr, out xmRD) == true)
                    {
                        xLst[i].xRD = xmRD;
                    }
                }
                return ResTransfers.ActualDBUpLoad(DBConn, xLst);
            }
            catch { return false; }
        }
        /// <summary>
        /// Loads the tasks phase by phase from the database and uploads each phase's list before
        /// moving on to the next. A failed upload ends the step, and phases before it stay
        /// uploaded. With no phases the step loads nothing and returns true.
        /// </summary>
        public static bool UpDateTask(SqlConnection DBConn, string WFID3)
        {
            try
            {
                double xmRDF = 0;
                double xmRDT = 0;
                List<Phase> xLstP = Phases.xGetList6();
                for (int j = 0; j < xLstP.Count; j++)
                {
                    List<Task> xLst = MultiTasks.DL_Phase(DBConn, xLstP[j].xID);
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        // Both ends must resolve before either RD is assigned. If only xKMtrFrom
                        // resolves, xmRDF holds its value but the task keeps both old RDs, and no
                        // message is shown.
                        if (xLst[i].xWFID9.StartsWith(WFID3) && KMs.xGetRD(WFID3, xLst[i].xKMtrFrom, out xmRDF) == true && KMs.xGetRD(WFID3, xLst[i].xKMtrTo, out xmRDT) == true)
                        {
                            xLst[i].xRDFrom = xmRDF;
                            xLst[i].xRDTo = xmRDT;
                        }
                    }
                    // The whole phase list is uploaded, including tasks for other prefixes and
                    // tasks whose chainages did not resolve.
                    if (MultiTasks.UL_Phase(DBConn, xLstP[j].xID, xLst) == false) 
                    {
                        return false; 
                    }
                }
                return true;
            }
            catch { return false; }
        }
    }
}
