/*
 * Recomputes RD values for a series of project record lists and writes them back over a
 * SqlConnection, and checks whether those record tables already hold rows. The WF3 UpDate runs ten
 * steps in a fixed order. Each step loads a list, converts each entry's KMtr or CH field into an
 * RD value with KMs.xGetRD for the given WFID3, and saves the list through that collection's own
 * AddRange or upload method. The first step that returns false shows a message box and stops the
 * chain, so later steps do not run. Every step catches its own exceptions and turns them into
 * false.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Has no fields, and each method receives the SqlConnection as its first parameter.
    /// </summary>
    public static class UpDateRD
    {
        public static void UpDate(SqlConnection DBConn, List<QtByLBD> mLst)
        {
        }

        /// <summary>
        /// Counts rows in twelve tables in turn and returns true as soon as one count is above
        /// zero, so the remaining tables are not queried. It returns false only when all twelve
        /// counts are zero or when any query throws.
        /// </summary>
        public static bool CheckDataExist(SqlConnection DBConn)
        {
            try
            {
                // Example: if PTM_PrjBreakCH is empty and PTM_PrjActiveStretch has 3 rows, the
                // second count returns 3 and the method returns true without running the other ten
                // queries.
                String strQry = "SELECT COUNT (*) FROM dbo.PTM_PrjBreakCH";
                int Cnt = CQSQL.ExeScaler(DBConn, strQry, false);
                if (Cnt > 0) return true;

                strQry = "SELECT COUNT (*) FROM dbo.PTM_PrjActiveStretch";
                Cnt = CQSQL.ExeScaler(DBConn, strQry, false);
                if (Cnt > 0) return true;

                strQry = "SELECT COUNT (*) FROM dbo.PTM_PrjStructure";
                Cnt = CQSQL.ExeScaler(DBConn, strQry, false);
                if (Cnt > 0) return true;

                strQry = "SELECT COUNT (*) FROM dbo.PTM_PrjTCSCH";
                Cnt = CQSQL.ExeScaler(DBConn, strQry, false);
                if (Cnt > 0) return true;

                strQry = "SELECT COUNT (*) FROM dbo.PTM_PrjWFCH";
                Cnt = CQSQL.ExeScaler(DBConn, strQry, false);
                if (Cnt > 0) return true;

                strQry = "SELECT COUNT (*) FROM dbo.PTM_PrjItemQuantity";
                Cnt = CQSQL.ExeScaler(DBConn, strQry, false);
                if (Cnt > 0) return true;

                strQry = "SELECT COUNT (*) FROM dbo.PTM_PrjQtByLBD";
                Cnt = CQSQL.ExeScaler(DBConn, strQry, false);
                if (Cnt > 0) return true;

                strQry = "SELECT COUNT (*) FROM dbo.PTM_PrjLocation";
                Cnt = CQSQL.ExeScaler(DBConn, strQry, false);
                if (Cnt > 0) return true;

                strQry = "SELECT COUNT (*) FROM dbo.PTM_PrjWorkComplete";
                Cnt = CQSQL.ExeScaler(DBConn, strQry, false);
                if (Cnt > 0) return true;

                strQry = "SELECT COUNT (*) FROM dbo.PTM_ResTransfer1";
                Cnt = CQSQL.ExeScaler(DBConn, strQry, false);
                if (Cnt > 0) return true;

                strQry = "SELECT COUNT (*) FROM dbo.PTM_PrjTaskPlanning";
                Cnt = CQSQL.ExeScaler(DBConn, strQry, false);
                if (Cnt > 0) return true;

                strQry = "SELECT COUNT (*) FROM dbo.PTM_PrjTask1";
                Cnt = CQSQL.ExeScaler(DBConn, strQry, false);
                if (Cnt > 0) return true;

                // Reached only when every one of the twelve counts was zero.
                return false;
            }
            catch
            {
                return false;
            }
        }

        #region ///For New WF3

        /// <summary>
        /// Runs BreakCH, ActiveStretch, Structure, WFCH, ItemQty, ItemQtyByLBD, Location,
        /// WorkComplete, ResTransfer and Task in that order. A step that cannot convert a value
        /// usually shows its own message first. For example, a chainage that KMs.xGetRD rejects in
        /// UpDateBreakCH shows "BreakChainage Error.." and then "Error UpDating Break CH", and no
        /// later step runs.
        /// </summary>
        public static bool UpDate(SqlConnection DBConn, string WFID3)
        {
            try
            {
                if (!UpDateBreakCH(DBConn, WFID3))
                {
                    System.Windows.Forms.MessageBox.Show("Error UpDating Break CH");
                    return false;
                }

                if (!UpDateActiveStretch(DBConn, WFID3))
                {
                    System.Windows.Forms.MessageBox.Show("Error Active Stretch Break CH");
                    return false;
                }

                if (!UpDateStructure(DBConn, WFID3))
                {
                    System.Windows.Forms.MessageBox.Show("Error Structure");
                    return false;
                }

                if (!UpDateWFCH(DBConn, WFID3))
                {
                    System.Windows.Forms.MessageBox.Show("Error UpDate WFCH");
                    return false;
                }

                if (!UpDateItemQty(DBConn, WFID3))
                {
                    System.Windows.Forms.MessageBox.Show("Error UpDate ItemQty");
                    return false;
                }

                if (!UpDateItemQtyByLBD(DBConn, WFID3))
                {
                    System.Windows.Forms.MessageBox.Show("Error UpDate ItemQtyByLBD");
                    return false;
                }

                if (!UpDateLocation(DBConn, WFID3))
                {
                    System.Windows.Forms.MessageBox.Show("Error UpDate UpDate Location");
                    return false;
                }

                if (!UpDateWorkComplete(DBConn, WFID3))
                {
                    System.Windows.Forms.MessageBox.Show("Error UpDate Work Complete");
                    return false;
                }

                if (!UpDateResTransfer(DBConn, WFID3))
                {
                    System.Windows.Forms.MessageBox.Show("Error UpDate ResTransfer");
                    return false;
                }

                if (!UpDateTask(DBConn, WFID3))
                {
                    System.Windows.Forms.MessageBox.Show("Error UpDate Task");
                    return false;
                }


                // Returns true only when every step succeeds.
                return true;
            }
            catch
            {
                // An exception reaching this level also yields false, but without a message box.
                return false;
            }
        }
        /// <summary>
        /// Loads BreakCH entries through BreakCHs.GetListByAln keyed by gCur.WFID3 and sets each
        /// xRD from its xCH. The list is saved with AddRange and false as the third argument. An
        /// xCH that cannot be converted returns false before AddRange is reached, so nothing from
        /// this list is saved.
        /// </summary>
        public static bool UpDateBreakCH(SqlConnection DBConn, string WFID3)
        {
            try
            {
                List<BreakCH> aLst = DaldaDex.BreakCHs.GetListByAln(gCur.WFID3);

                for (int i = 0; i < aLst.Count; i++)
                {
                    double rdValue = 0;
                    // xGetRD reports failure through its return value; rdValue is then not copied
                    // into the entry.
                    if (!KMs.xGetRD(WFID3, aLst[i].xCH, out rdValue))
                    {
                        System.Windows.Forms.MessageBox.Show("BreakChainage Error.." + aLst[i].xCH);
                        return false;
                    }
                    aLst[i].xRD = rdValue;
                }

                return BreakCHs.AddRange(DBConn, aLst, false);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Converts xKMtrFrom and xKMtrTo separately for each stretch. If xKMtrFrom fails, xKMtrTo
        /// is never tried, and the method returns before ActiveStretchs.AddRange is reached.
        /// </summary>
        public static bool UpDateActiveStretch(SqlConnection DBConn, string WFID3)
        {
            try
            {
                List<ActiveStretch> aLst = ActiveStretchs.xGetList();

                for (int i = 0; i < aLst.Count; i++)
                {
                    double rdValue = 0;
                    if (!KMs.xGetRD(WFID3, aLst[i].xKMtrFrom, out rdValue))
                    {
                        System.Windows.Forms.MessageBox.Show("ActiveStretch Error.." + aLst[i].xKMtrFrom);
                        return false;
                    }
                    aLst[i].xRDFrom = rdValue;
                    if (!KMs.xGetRD(WFID3, aLst[i].xKMtrTo, out rdValue))
                    {
                        System.Windows.Forms.MessageBox.Show("ActiveStretch Error.." + aLst[i].xKMtrTo);
                        return false;
                    }
                    aLst[i].xRDTo = rdValue;
                }

                return ActiveStretchs.AddRange(DBConn, aLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// A structure has a single xKMtr, so its one converted value fills both xRD0From and
        /// xRD0To. For example, an xKMtr that converts to 1250 sets both fields to 1250. The list
        /// is loaded by gCur.WFID3 and saved with AddRange and true as the third argument.
        /// </summary>
        public static bool UpDateStructure(SqlConnection DBConn, string WFID3)
        {
            try
            {
                List<Structure> aLst = Structures.GetList(gCur.WFID3);

                for (int i = 0; i < aLst.Count; i++)
                {
                    double rdValue = 0;
                    if (!KMs.xGetRD(WFID3, aLst[i].xKMtr, out rdValue))
                    {
                        System.Windows.Forms.MessageBox.Show("Structure Error.." + aLst[i].xKMtr);
                        return false;
                    }
                    aLst[i].xRD0From = rdValue;
                    aLst[i].xRD0To = rdValue;
                }

                return Structures.AddRange(DBConn, aLst, true);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Converts both ends of each WFCH entry before assigning either. A failing KMtrTo
        /// therefore returns false while that entry's RDFrom is still unchanged. The list is loaded
        /// by gCur.WFID3.
        /// </summary>
        public static bool UpDateWFCH(SqlConnection DBConn, string WFID3)
        {
            try
            {
                List<WFCH> aLst = DaldaDex.WFCHs.xGetListByAln(gCur.WFID3);

                for (int i = 0; i < aLst.Count; i++)
                {
                    double rdValue1 = 0;
                    double rdValue2 = 0;
                    if (!KMs.xGetRD(WFID3, aLst[i].KMtrFrom, out rdValue1))
                    {
                        System.Windows.Forms.MessageBox.Show("WFCH KMFrom Error.." + aLst[i].KMtrFrom);
                        return false;
                    }
                    if (!KMs.xGetRD(WFID3, aLst[i].KMtrTo, out rdValue2))
                    {
                        System.Windows.Forms.MessageBox.Show("WFCH KMTo Error.." + aLst[i].KMtrTo);
                        return false;
                    }
                    aLst[i].RDFrom = rdValue1;
                    aLst[i].RDTo = rdValue2;
                }

                return WFCHs.AddRange(DBConn, aLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Repeats the conversion once for each phase returned by Phases.xGetList6. Each pass
        /// fetches ItemQuantitys.xGetList, sets xxRD1 and xxRD2 from xKMtr1 and xKMtr2, and then
        /// calls UL_All. UL_All receives only the connection, not mLst. With an empty phase list,
        /// nothing is converted and the method returns true.
        /// </summary>
        public static bool UpDateItemQty(SqlConnection DBConn, string WFID3)
        {
            try
            {
                List<CQBClasses.Phase> pLst = Phases.xGetList6();
                for (int x = 0; x < pLst.Count; x++)
                {
                    List<ItemQuantity> mLst = ItemQuantitys.xGetList();

                    for (int i = 0; i < mLst.Count; i++)
                    {
                        double rdValue1 = 0;
                        double rdValue2 = 0;
                        if (!KMs.xGetRD(WFID3, mLst[i].xKMtr1, out rdValue1))
                        {
                            // The phase name is prefixed to the message so the user can see which
                            // pass failed.
                            System.Windows.Forms.MessageBox.Show(pLst[x].xName + "_ItemQty KMFrom Error.." + mLst[i].xKMtr1);
                            return false;
                        }
                        if (!KMs.xGetRD(WFID3, mLst[i].xKMtr2, out rdValue2))
                        {
                            System.Windows.Forms.MessageBox.Show(pLst[x].xName + "_ItemQty KMTo Error.." + mLst[i].xKMtr2);
                            return false;
                        }
                        mLst[i].xxRD1 = rdValue1;
                        mLst[i].xxRD2 = rdValue2;
                    }

                    // A failed upload for one phase stops the loop, so later phases are not
                    // processed.
                    if (!ItemQuantitys.UL_All(DBConn))
                    {
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Follows the same both-ends pattern as UpDateWFCH, converting KMtrFrom and KMtrTo into
        /// RDFrom and RDTo for every QtByLBD entry.
        /// </summary>
        public static bool UpDateItemQtyByLBD(SqlConnection DBConn, string WFID3)
        {
            try
            {
                List<QtByLBD> aLst = DaldaDex.QtByLBDs.xGetList();

                for (int i = 0; i < aLst.Count; i++)
                {
                    double rdValue1 = 0;
                    double rdValue2 = 0;
                    if (!KMs.xGetRD(WFID3, aLst[i].KMtrFrom, out rdValue1))
                    {
                        System.Windows.Forms.MessageBox.Show("QtyByLBD KMFrom Error.." + aLst[i].KMtrFrom);
                        return false;
                    }
                    if (!KMs.xGetRD(WFID3, aLst[i].KMtrTo, out rdValue2))
                    {
                        System.Windows.Forms.MessageBox.Show("QtyByLBD KMTo Error.." + aLst[i].KMtrTo);
                        return false;
                    }
                    aLst[i].RDFrom = rdValue1;
                    aLst[i].RDTo = rdValue2;
                }

                // Once conversion succeeds, this step returns what AddRange reports.
                return QtByLBDs.AddRange(DBConn, aLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Unlike the BreakCH and Structure steps, this step loads its list with the WFID3
        /// parameter. It converts each location's xCH into xRD and saves the list through
        /// Locations.AddRange.
        /// </summary>
        public static bool UpDateLocation(SqlConnection DBConn, string WFID3)
        {
            try
            {
                List<Location> aLst = Locations.xGetList(WFID3);

                for (int i = 0; i < aLst.Count; i++)
                {
                    double rdValue = 0;
                    if (!KMs.xGetRD(WFID3, aLst[i].xCH, out rdValue))
                    {
                        System.Windows.Forms.MessageBox.Show("Location Error.." + aLst[i].xCH);
                        return false;
                    }
                    aLst[i].xRD = rdValue;
                }

                return Locations.AddRange(DBConn, aLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Converts xKMtrFrom and xKMtrTo for each WorkComplete entry and saves the list with
        /// AddRange and true as the third argument. Any conversion failure returns false before
        /// anything is saved.
        /// </summary>
        public static bool UpDateWorkComplete(SqlConnection DBConn, string WFID3)
        {
            try
            {
                List<WorkComplete> aLst = WorkCompletes.xGetList();

                for (int i = 0; i < aLst.Count; i++)
                {
                    double rdValue1 = 0;
                    double rdValue2 = 0;
                    if (!KMs.xGetRD(WFID3, aLst[i].xKMtrFrom, out rdValue1))
                    {
                        System.Windows.Forms.MessageBox.Show("WorkComplete KMFrom Error.." + aLst[i].xKMtrFrom);
                        return false;
                    }
                    if (!KMs.xGetRD(WFID3, aLst[i].xKMtrTo, out rdValue2))
                    {
                        System.Windows.Forms.MessageBox.Show("WorkComplete KMTo Error.." + aLst[i].xKMtrTo);
                        return false;
                    }
                    aLst[i].xRDFrom = rdValue1;
                    aLst[i].xRDTo = rdValue2;
                }

                return WorkCompletes.AddRange(DBConn, aLst, true);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Loads the transfers directly from the database through DL_ALL_456. Unlike the earlier
        /// steps, a failed conversion does not stop this method. For example, if one of three
        /// xKmStr values is rejected, that entry keeps the xRD it was loaded with, and all three
        /// are still passed to ActualDBUpLoad.
        /// </summary>
        public static bool UpDateResTransfer(SqlConnection DBConn, string WFID3)
        {
            try
            {
                List<ResTransfer> aLst = ResTransfers.DL_ALL_456(DBConn);
                for (int i = 0; i < aLst.Count; i++)
                {
                    double rdValue = 0;
                    if (KMs.xGetRD(WFID3, aLst[i].xKmStr, out rdValue))
                    {
                        aLst[i].xRD = rdValue;
                    }
                }
                
                return ResTransfers.ActualDBUpLoad(DBConn, aLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Works phase by phase. It downloads each phase's tasks with MultiTasks.DL_Phase, converts
        /// them, and uploads them with UL_Phase for the same xID. A failed upload returns false
        /// after earlier phases have already been uploaded.
        /// </summary>
        public static bool UpDateTask(SqlConnection DBConn, string WFID3)
        {
            try
            {
                List<CQBClasses.Phase> pLst = Phases.xGetList6();
                for (int x = 0; x < pLst.Count; x++)
                {
                    List<CQBClasses.Task> items = MultiTasks.DL_Phase(DBConn,pLst[x].xID);


                    for (int i = 0; i < items.Count; i++)
                    {
                        double rdFrom = 0;
                        double rdTo = 0;
                        // Both conversions must succeed before either field is set. If xKMtrFrom
                        // fails, xKMtrTo is not tried. If only xKMtrTo fails, the computed rdFrom
                        // is discarded. In both cases the task keeps its loaded xRDFrom and xRDTo
                        // and is still uploaded.
                        if (KMs.xGetRD(WFID3, items[i].xKMtrFrom, out rdFrom)
                            && KMs.xGetRD(WFID3, items[i].xKMtrTo, out rdTo))
                        {
                            items[i].xRDFrom = rdFrom;
                            items[i].xRDTo = rdTo;
                        }
                    }

                    if (!MultiTasks.UL_Phase(DBConn,pLst[x].xID, items))
                    {
                        return false;
                    }
                }

                // Also reached when Phases.xGetList6 returns no phases, in which case no task is
                // touched.
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
