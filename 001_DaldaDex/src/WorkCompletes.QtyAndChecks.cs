/*
 * Checks, trims and measures cached work-completion records held in mLst, each a stretch from
 * xRDFrom to xRDTo on a 9-character work-front ID (xWFID9), for one month and one item. One group
 * of methods edits caller-supplied lists in place: they normalise direction, trim overlaps within
 * a front, or split a completion along the front's merged CH segments. The other group reads mLst
 * and turns records into lengths or quantities. Lengths come from RD differences, and quantities
 * come from ItemQuantitys, StQuants or KMs. Front IDs are grouped by their first three characters,
 * and every public method catches exceptions and returns false, zero or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using System.Data.Common;

namespace DaldaDex
{
    public partial class WorkCompletes
    {
        //**1)-CHECK OVER LAPPING FOR WORK COMPLETIONS
        public static bool xChkOverlapDir(List<WorkComplete> xLst)
        {
            // Any exception returns false; changes already made to xLst and its records before the
            // throw are kept.
            try
            {
                #region Item and Month are the same for all records

                // Mixed months or items are rejected before anything is edited. An empty list
                // passes both checks and returns true.
                if (xLst.Select(p => p.xMonth).Distinct().Count() > 1)
                {
                    return false;
                }
                if (xLst.Select(p => p.xItemID).Distinct().Count() > 1)
                {
                    return false;
                }

                #endregion Item and Month are the same for all records

                #region remove records with From RD and To RD are same

                // Zero-length records are removed in place; i is stepped back so the record that
                // slides into slot i is still checked.
                for (int i = 0; i < xLst.Count; i++)
                {
                    if (xLst[i].xRDFrom == xLst[i].xRDTo)
                    {
                        xLst.RemoveAt(i);
                        i--;
                    }
                }
                #endregion remove records with From RD and To RD are same

                // Reversed records are turned to run forward. The chainage text is swapped with
                // the RD values so xKMtrFrom and xKMtrTo keep matching them.
                for (int i = 0; i < xLst.Count; i++)
                {
                    if (xLst[i].xRDFrom > xLst[i].xRDTo)
                    {
                        double xTemp = xLst[i].xRDFrom;
                        xLst[i].xRDFrom = xLst[i].xRDTo;
                        xLst[i].xRDTo = xTemp;

                        string xTempKM = xLst[i].xKMtrFrom;
                        xLst[i].xKMtrFrom = xLst[i].xKMtrTo;
                        xLst[i].xKMtrTo = xTempKM;
                    }
                }

                #region get list of WFID9

                // Overlap only counts within a single front, so the trimming below runs once per
                // distinct xWFID9.
                List<string> xLstWF3 = xLst.Select(p => p.xWFID9).Distinct().ToList();

                #endregion get list of WFID9 

                #region process one work front at a time

                for (int i = 0; i < xLstWF3.Count; i++)
                {
                    #region Sort the records for Front
                    
                    // Sorting by start means each record only has to be compared with the one kept
                    // just before it.
                    List<WorkComplete> xW = xLst
                        .FindAll(p => p.xWFID9 == xLstWF3[i])
                        .OrderBy(p => p.xRDFrom)
                        .ToList();

                    for (int j = 1; j < xW.Count; j++)
                    {
                        // A record that starts before the previous one ends is trimmed to start at
                        // that end. For example, 0–100 followed by 50–150 becomes 0–100 and
                        // 100–150.
                        if (xW[j].xRDFrom < xW[j - 1].xRDTo)
                        {
                            //overlap exists so changing the from
                            xW[j].xRDFrom = xW[j - 1].xRDTo;
                            xW[j].xKMtrFrom = xW[j - 1].xKMtrTo;

                            // A record lying wholly inside the previous one ends up with start >=
                            // end and is dropped. For example, 0–100 followed by 50–80 trims the
                            // second to 100–80, which is removed. j is stepped back so the next
                            // record is compared with the last kept one.
                            if (xW[j].xRDFrom >= xW[j].xRDTo)
                            {
                                //remove the record - nothing to add as overlapping completely
                                xW.RemoveAt(j);
                                j--;
                            }

                        }
                    }

                    #endregion Sort the records for Front
                    #region Remove the records for the current Front and replace with xW

                    // The trimmed front replaces its old records at the end of xLst, so on return
                    // records are grouped by front in processing order.
                    xLst.RemoveAll(p => p.xWFID9 == xLstWF3[i]);
                    xLst.AddRange(xW);

                    #endregion Remove the records for the current Front and replace with xW
                }

                #endregion process one work front at a time

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }



        //**2)-CHECK VALID WF ITEM CH FOR ALL ITEMS
        public static bool xChkValidWFItemCH(List<WorkComplete> xLstWC, string xItemID)
        {
            // Rebuilds each front's records so that they follow the front's CH segments, editing
            // xLstWC in place. It returns false on mixed month or item, or on any exception.
            try
            {
            
                #region Item and Month are the same for all records

                if (xLstWC.Select(p => p.xMonth).Distinct().Count() > 1)
                {
                    return false;
                }
                if (xLstWC.Select(p => p.xItemID).Distinct().Count() > 1)
                {
                    return false;
                }

                #endregion Item and Month are the same for all records

                List<string> xLstWF3 = xLstWC.Select(p => p.xWFID9).Distinct().ToList();
                #region for all front ids
                for (int i = 0; i < xLstWF3.Count; i++)
                {
                    // Fronts for which the item check fails are skipped, and their records stay in
                    // xLstWC untouched.
                    if (!WFItems.xChkItemForWF3(xLstWF3[i], xItemID)) continue;
                    
                    List<WorkComplete> xTempWCLin = new List<WorkComplete>();
                    List<WorkComplete> xLWC = xLstWC.FindAll(p => p.xWFID9 == xLstWF3[i]);

                    // The merged CH list is fetched once per front. Each record gets its own copy
                    // (ToList below) because xChkValidWFItemCH1 removes entries from the list it
                    // receives.
                    List<WFCH> xLstWFCH = WFCHs.xGetMergedListByWFID9(xLstWF3[i]);

                    for (int j = 0; j < xLWC.Count; j++)
                    {
                        // One completion may come back as zero, one or several records, depending
                        // on the CH segments it crosses.
                        xTempWCLin.AddRange(xChkValidWFItemCH1(xLWC[j], xLstWFCH.ToList()));
                    }

                    #region remove all search front data and add current ones

                    // The front's old records are swapped for the rebuilt set. A front whose
                    // records all came back empty disappears from xLstWC.
                    xLstWC.RemoveAll(p => p.xWFID9 == xLstWF3[i]);
                    xLstWC.AddRange(xTempWCLin);

                    #endregion remove all search front data and add current ones
                }
                #endregion for all front ids
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Splits one completion along CH segments and prunes the given list. It returns an empty
        /// list when no segment overlaps, the completion itself when a neutral segment overlaps,
        /// and otherwise one record per non-generic segment plus clipped generic ends.
        /// </summary>
        public static List<WorkComplete> xChkValidWFItemCH1(WorkComplete xWC, List<WFCH> xLstWFCH)
        {
            try 
            {
                List<WorkComplete> xLst = new List<WorkComplete>();

                // These two removals keep only segments that strictly overlap the completion.
                // Segments that merely touch an end, such as RDTo equal to xRDFrom, are removed.
                xLstWFCH.RemoveAll(p => p.RDTo <= xWC.xRDFrom);
                xLstWFCH.RemoveAll(p => p.RDFrom >= xWC.xRDTo);

                if (xLstWFCH.Count == 0)
                {
                    return new List<WorkComplete>();
                }

                // If any overlapping segment is the neutral response, the completion is kept whole
                // and no splitting is done.
                if (xLstWFCH.Find(p => p.xId == CHITMConstants.mNeutralResponse) != null)
                {
                    return new List<WorkComplete>() { xWC };
                }
                //IF ANY OTHER THEN GENERIC, SO ADD ALL
                foreach (var xCH in xLstWFCH
                    .FindAll(p => p.xId != CHITMConstants.mGenericResponse))
                {
                    // Each overlapping non-generic segment becomes a record built from the segment
                    // itself, with the completion's item and month, not clipped to the
                    // completion's range.
                    xLst.Add(new WorkComplete(xCH, xWC.xItemID, xWC.xMonth));
                }
                
                // Only generic segments remain after this. The first whose range holds the
                // completion's start gets its start replaced by the completion's start and
                // chainage.
                xLstWFCH.RemoveAll(p => p.xId != CHITMConstants.mGenericResponse);
                //From IN RANGE
                WFCH xC = xLstWFCH.Find(p => p.RDFrom <= xWC.xRDFrom && xWC.xRDFrom < p.RDTo);
                // For example, a completion 100–300 with generic segments 0–200 and 200–400 yields
                // a record built from 0–200 with its start set to 100, and then one built from
                // 200–400 with its end set to 300.
                if (xC != null)
                {
                    WorkComplete xW = new WorkComplete(xC, xWC.xItemID, xWC.xMonth);
                    xW.xRDFrom = xWC.xRDFrom;
                    xW.xKMtrFrom = xWC.xKMtrFrom;
                    xLst.Add(xW);
                }
                //TO IN RANGE
                WFCH xC1 = xLstWFCH.Find(p => p.RDFrom < xWC.xRDTo && xWC.xRDTo <= p.RDTo);
                // This lookup uses end-inclusive bounds (xRDTo <= RDTo), so an end landing exactly
                // on a segment's end still matches that segment.
                if (xC1 != null)
                {
                    WorkComplete xW = new WorkComplete(xC1, xWC.xItemID, xWC.xMonth);
                    xW.xRDTo = xWC.xRDTo;
                    xW.xKMtrTo = xWC.xKMtrTo;
                    xLst.Add(xW);
                }
                return xLst;
            }
            catch (Exception ex)
            {
                return new List<WorkComplete>();
            }
        }

        //**3-ForGivenMonthItemIDsRemoveOverlappingWCs  
        //GET THE UNREFERENCED SECTION WITH THOSE SECTIONS, BUT NOT REQUIRED, WE NEED ONLY UNREFFERENCE PORTION ONLY
        public static List<WorkComplete> xGetUnRefByMonthItemLin(string xMonth, string xItemId9, string xWFID9)
        {
            // Tries the given minor item first and falls back to its major item only when the two
            // differ and the minor lookup found nothing.
            List<WorkComplete> xULst = new List<WorkComplete>();
            try
            {
                //get major item id
                string xMajorItem = ItemMajorMinors.xGetMajorForMinor("102", xItemId9);

                //first check on sub itemID 
                xULst = xGetUnRefByMonthItemLin1(xMonth, xItemId9, xWFID9);

                // When the item is its own major, a second lookup would repeat the first, so the
                // first result is returned even if empty.
                if (xMajorItem == xItemId9)
                {
                    return xULst;
                }

                if (xULst.Count > 0)
                {
                    return xULst;
                }

                //second check on major itemID
                return xGetUnRefByMonthItemLin1(xMonth, xMajorItem, xWFID9);
            }
            catch
            {
                return new List<WorkComplete>();
            }
        }

        /// <summary>
        /// Returns merged stretches for one month, item and front, built from copies so mLst
        /// records are never changed. With no matching records the result is empty.
        /// </summary>
        public static List<WorkComplete> xGetUnRefByMonthItemLin1(string xMonth, string xItemId9, string xWFID9)
        {
            try
            {
                List<WorkComplete> xWCLst = new List<WorkComplete>();

                //SELECT ALL WORKCOMPLETION FOR RESOURCE ID AND WF ID AND MONTH
                List<WorkComplete> xLst = mLst
                    .FindAll(p => p.xMonth == xMonth
                            && p.xItemID == xItemId9
                            && p.xWFID9 == xWFID9);

                List<WorkComplete> xLst1 = new List<WorkComplete>();

                foreach (var p in xLst)
                {
                    // Each copy carries the requested item ID, which matters when this runs for
                    // the major item on behalf of a minor.
                    xLst1.Add(new WorkComplete(p, xItemId9));
                }


                // Sorted by start so that merging only needs to compare neighbours.
                xLst1 = xLst1.OrderBy(p => p.xRDFrom).ToList();
                //IF THERE IS ONLY ONE RECORD, THEN NO NEED TO VALIDATE
                if (xLst1.Count == 1)
                {
                    xWCLst.Add(xLst1[0]);
                }
                else
                {
                    // Touching or overlapping neighbours are joined: the earlier record takes the
                    // later one's end and chainage, and the later is removed. For example, 0–100,
                    // 100–150 and 200–250 become 0–150 and 200–250. i is stepped back so the
                    // widened record is compared with the next one.
                    for (int i = 1; i < xLst1.Count; i++)
                    {
                        if (xLst1[i - 1].xRDTo >= xLst1[i].xRDFrom)
                        {
                            xLst1[i - 1].xKMtrTo = xLst1[i].xKMtrTo;
                            xLst1[i - 1].xRDTo = xLst1[i].xRDTo;
                            xLst1.RemoveAt(i);
                            i--;
                        }
                    }
                    xWCLst.AddRange(xLst1);
                }
                return xWCLst;
            }
            catch
            {
                return new List<WorkComplete>();
            }
        }

        //ForGivenMonthItemIDsRemoveOverlappingWCs
        public static List<WorkComplete> xGetByMonthAndItem(string xMonth, string xItemId9)
        {
            List<WorkComplete> xULst = new List<WorkComplete>();
            try
            {
                // FindAll gives a new list, but its items are the cached mLst objects, so edits to
                // them change the cache.
                return mLst.FindAll(p => p.xMonth == xMonth
                                    && p.xItemID == xItemId9);
            }
            catch
            {
                return new List<WorkComplete>();
            }
        }

        //MergeWorkCompletions
        public static void xMerge(SqlConnection DBConn, string xMonth)
        {
            // Any exception, such as Substring on an empty item ID, is shown in a message box
            // instead of being passed to the caller.
            try
            {
                //TAKE COPIES OF THE LINEAR WORK COMPLETIONS OF THE MONTH, MERGE THEM AND UPLOAD THE RESULT
                List<WorkComplete> xLst = mLst.FindAll(p => p.xItemID.Substring(0, 1) == "1" && p.xMonth == xMonth);

                #region fill in all records and perform merge operation

                if (xLst.Count == 0)
                {
                    return;
                }
                List<WorkComplete> xTemp = new List<WorkComplete>();
                foreach (var p in xLst)
                {
                    // Copies are merged so the cached records keep their values while the merged
                    // result is uploaded.
                    xTemp.Add(new WorkComplete(p));
                }
                List<WorkComplete> xBuffer = xMerge1(xTemp);

                // Nothing is uploaded when there are no records for the month or when xMerge1
                // returns nothing.
                if (xBuffer.Count == 0)
                {
                    return;
                }
                UpLoad_Month(DBConn, "1", xMonth, xBuffer);

                #endregion fill in all records and perform merge operation
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //GetWCQtyLinKM 
        public static double GetWCQtyLinKM(string WFID3, string xMonth,
                                                      Resource xxItem, double RDFrom, double RDTo)
        {
            // Sums quantities for one item and month over the RD window RDFrom–RDTo, across every
            // front whose ID starts with WFID3. Each completion contributes only the part that
            // lies inside the window.
            try
            {
                double RDQty = 0;

                List<WorkComplete> xLst = mLst.FindAll(p => p.xWFID9.Substring(0, 3) == WFID3
                         && p.xMonth == xMonth
                         && p.xItemID == xxItem.xID);
                
                if (xLst.Count == 0)
                {
                    return 0;
                }

                // These two removals drop records wholly outside the window. Records that only
                // touch an edge remain but match no branch below, so they add zero.
                xLst.RemoveAll(p => p.xRDTo < RDFrom);
                xLst.RemoveAll(p => RDTo < p.xRDFrom);

                List<string> xLstWF9 = xLst.Select(p => p.xWFID9).Distinct().ToList();

                for (int i = 0; i < xLstWF9.Count; i++)
                {
                    List<WorkComplete> xLstWF9C = xLst.FindAll(p => p.xWFID9 == xLstWF9[i]);
                    //THERE MIGHT BE MULTIPLE COMPLETION SO PICK EACH AND DO THIS
                    for (int j = 0; j < xLstWF9C.Count; j++)
                    {
                        double xRDQty = 0;
                        //comples within or overlaps
                        if (xLstWF9C[j].xRDFrom <= RDFrom && RDTo <= xLstWF9C[j].xRDTo)
                        {
                            ItemQuantitys.xCalCHQtyByRD(xLstWF9C[j].xWFID9, xxItem.xID, RDFrom, RDTo, out xRDQty);
                        }
                        else if (RDFrom < xLstWF9C[j].xRDFrom && xLstWF9C[j].xRDTo < RDTo)
                        {
                            ItemQuantitys.xCalCHQtyByRD(xLstWF9C[j].xWFID9, xxItem.xID,
                                xLstWF9C[j].xRDFrom, xLstWF9C[j].xRDTo, out xRDQty);
                        }
                        else if (xLstWF9C[j].xRDFrom <= RDFrom && RDFrom < xLstWF9C[j].xRDTo)
                        {
                            ItemQuantitys.xCalCHQtyByRD(xLstWF9C[j].xWFID9, xxItem.xID,
                                RDFrom, xLstWF9C[j].xRDTo, out xRDQty);
                        }
                        else if (xLstWF9C[j].xRDFrom < RDTo && RDTo <= xLstWF9C[j].xRDTo)
                        {
                            ItemQuantitys.xCalCHQtyByRD(xLstWF9C[j].xWFID9, xxItem.xID,
                                xLstWF9C[j].xRDFrom, RDTo, out xRDQty);
                        }
                        // xRDQty starts at zero for each record, so a record that matches no
                        // branch adds nothing.
                        RDQty += xRDQty;
                    }
                }

                return RDQty;
            }
            catch
            {
                return 0;
            }
        }
        
        //GetWCLenLinByAln
        public static double GetWCLenLinByAln(string xxMonth, Resource xxItem,
                                                               string xxWFID3)
        {
            try
            {
                List<WorkComplete> xLWCSet = new List<WorkComplete>();

                double xQty = 0;

                //GET ALL WFS RELATED TO THE ALN
                List<WorkFront> xLstWF = WorkFronts.xGetList9By3(xxWFID3);


                //FOR ALL WFs CALL WCs FUNCTION TO GET THE QTY AND ADD TO QTY
                for (int i = 0; i < xLstWF.Count; i++)
                {
                    // The record list returned through the out parameter is not used; only the
                    // lengths are summed.
                    xQty += GetWCLenLin(xxMonth, xxItem, xLstWF[i].xID, out xLWCSet);
                }

                return xQty;
            }
            catch
            {
                return 0;
            }
        }



        //GetWCLenLin
        public static double GetWCLenLin(string xxMonth,
                                          Resource xxItem, string xxWFID9,
                                          out List<WorkComplete> xLst)
        {
            // The out list is set before the try so callers get an empty list even when an
            // exception occurs.
            xLst = new List<WorkComplete>();
            try
            {
                double xQty = 0;
                //xMonth and WFID matches
                xLst = mLst.FindAll(p => p.xMonth == xxMonth && p.xItemID == xxItem.xID && p.xWFID9 == xxWFID9);
                
                if (xLst.Count == 0)
                {
                    return 0;
                }
                //IF THERE YOU HAVE MULTIPLE RECORDS
                double xLastRD = xLst[0].xRDFrom;
                for (int i = 0; i < xLst.Count; i++)
                {
                    //RECORD HAS TO BE THERE
                    if (xLastRD >= xLst[i].xRDTo)
                    { continue; }
                    double xTempQty;
                    // A record starting before xLastRD counts only from there. For example, 0–100
                    // followed by 50–150 counts 100 + 50 = 150. xLastRD only grows, because
                    // covered records are skipped before it is updated.
                    if (xLastRD > xLst[i].xRDFrom)
                    {
                        xTempQty = xLst[i].xRDTo - xLastRD;
                    }
                    else
                    {
                        xTempQty = xLst[i].xRDTo - xLst[i].xRDFrom;
                    }
                    xLastRD = xLst[i].xRDTo;
                    xQty += xTempQty;
                }
                return xQty;
            }
            catch
            {
                return 0;
            }
        }



        /// <summary>
        /// Lists the distinct three-character front prefixes, keeping only IDs whose fourth
        /// character is "1" or "2" when that code is passed, and all of them for any other value.
        /// </summary>
        public static List<string> GetWF3(string xLinOrNonLin)
        {
            try
            {
                if (xLinOrNonLin == "1")
                {
                    return mLst.FindAll(p => p.xWFID9.Substring(3, 1) == "1")
                               .Select(p => p.xWFID9.Substring(0, 3)).Distinct().ToList();
                }
                else if (xLinOrNonLin == "2")
                {
                    return mLst.FindAll(p => p.xWFID9.Substring(3, 1) == "2")
                               .Select(p => p.xWFID9.Substring(0, 3)).Distinct().ToList();
                }
                else
                {
                    return mLst.Select(p => p.xWFID9.Substring(0, 3)).Distinct().ToList();
                }
            }
            catch
            { return new List<string>(); }
        }


        //GetWCQtyLin
        public static double GetWCQtyLin(string xxMonth,
                                         Resource xxItem, string xxWFID9)
        {
            // Walks records in the same way as GetWCLenLin, so overlap between successive records
            // is counted once. For items completed by 'Q' each uncounted stretch is priced through
            // ItemQuantitys, and for other items its RD length is used.
            try
            {
                double xQty = 0;

                List<WorkComplete> xLst = mLst.FindAll(p => p.xMonth == xxMonth
                                             && p.xItemID == xxItem.xID
                                             && p.xWFID9 == xxWFID9);

                if (xLst.Count == 0)
                {
                    return 0;
                }

                double xLastRD = xLst[0].xRDFrom;

                for (int i = 0; i < xLst.Count; i++)
                {
                    if (xxItem.xCompletionBy == 'Q')
                    {
                        //RECORD HAS TO BE THERE
                        if (xLastRD >= xLst[i].xRDTo)
                        { continue; }
                        double xTempQty;
                        if (xLastRD > xLst[i].xRDFrom)
                        {
                            // Only the stretch from xLastRD to the record's end is priced,
                            // matching the partial length used in the length branch.
                            ItemQuantitys.xCalCHQtyByRD(xLst[i].xWFID9, xxItem.xID, xLastRD, xLst[i].xRDTo, out xTempQty);
                        }
                        else
                        {
                            ItemQuantitys.xCalCHQtyByRD(xLst[i].xWFID9, xxItem.xID, xLst[i].xRDFrom, xLst[i].xRDTo, out xTempQty);
                        }
                        xLastRD = xLst[i].xRDTo;
                        xQty += xTempQty;
                    }
                    else
                    {
                        //RECORD HAS TO BE THERE
                        if (xLastRD >= xLst[i].xRDTo)
                        { continue; }
                        double xTempQty;
                        if (xLastRD > xLst[i].xRDFrom)
                        {
                            xTempQty = xLst[i].xRDTo - xLastRD;
                        }
                        else
                        {
                            xTempQty = xLst[i].xRDTo - xLst[i].xRDFrom;
                        }
                        xLastRD = xLst[i].xRDTo;
                        xQty += xTempQty;
                    }
                }
                return xQty;
            }
            catch
            {
                return 0;
            }
        }


        //GetWCQtyLinAllAln
        public static double GetWCQtyLinAllAln(string xxMonth, Resource xxItem)
        {
            try
            {
                double xAllAlnQty = 0;
                // Goes through every three-character front and each of its nine-character fronts.
                // Rounding to two decimals happens once on the grand total, not per front.
                List<WorkFront> xLstWF = WorkFronts.xGetList3();

                for (int i = 0; i < xLstWF.Count; i++)
                {
                    List<WorkFront> xLstWF9 = WorkFronts.xGetList9By3(xLstWF[i].xID);
                    for (int j = 0; j < xLstWF9.Count; j++)
                    {
                        xAllAlnQty += GetWCQtyLin(xxMonth, xxItem, xLstWF9[j].xID);
                    }
                }
                xAllAlnQty = Math.Round(xAllAlnQty, 2);
                return xAllAlnQty;
            }
            catch
            {
                return 0;
            }
        }


        //GetWCQtyLinByAln
        public static double GetWCQtyLinByAln(string xxMonth,
                                                           Resource xxItem, string WFID3)
        {
            try
            {
                double xxQty = 0;
                // Same as GetWCQtyLinAllAln but limited to the nine-character fronts under WFID3,
                // with the total rounded to two decimals.
                List<WorkFront> xLWF = WorkFronts.xGetList9By3(WFID3);
                for (int i = 0; i < xLWF.Count; i++)
                {
                    xxQty += GetWCQtyLin(xxMonth, xxItem, xLWF[i].xID);
                }

                xxQty = Math.Round(xxQty, 2);
                return xxQty;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Finds parts of this month's completions on one front that no task covers, and returns
        /// them in xLstMTasks as placeholder tasks with "-" fields. Each one is priced through
        /// ItemQuantitys at the end. It returns true on success and false on any exception, keeping
        /// whatever was added before the throw.
        /// </summary>
        public static bool GetMissingLength(string PHID, string xMonth, WorkFront xWF9, Resource xItem,
                                    out List<Task> xLstMTasks)
        {
            xLstMTasks = new List<Task>();
            try
            {
                string xWF3 = xWF9.xID.Substring(0, 3);
                // Keeps tasks whose start date, read as a number from its first six characters, is
                // not later than xMonth read as a number.
                List<Task> xTList = MultiTasks.DL_SI_SWF(null, PHID, xItem.xID, xWF9.xID).FindAll(p =>
                                Convert.ToDouble(p.xDateFrom.Substring(0, 6)) <= Convert.ToDouble(xMonth));
                List<WorkComplete> xWCLst = mLst.FindAll(p => p.xMonth == xMonth & p.xWFID9 == xWF9.xID && p.xItemID == xItem.xID);

                xTList = xTList.OrderBy(p => p.xRDFrom).ToList();

                //IF NO DATA FOUND, COMPLETE PROGRESS SHOULD BE TAKEN
                if (xTList.Count == 0)
                {
                    for (int j = 0; j < xWCLst.Count; j++)
                    {
                        double xQty = 0;
                        xLstMTasks.Add(new Task("-", "-", xWF9.xID, xItem.xID, "-", "", xWCLst[j].xKMtrFrom, xWCLst[j].xKMtrTo,
                                                                 xWCLst[j].xRDFrom, xWCLst[j].xRDTo, xQty,"-"));
                    }
                    //returning true as every thing is taken care of
                    return true;
                }

                for (int j = 0; j < xWCLst.Count; j++)
                {
                    //COPY VALS TO LOCAL VARIABLES
                    double WCRDFrom = xWCLst[j].xRDFrom;
                    double WCRDTo = xWCLst[j].xRDTo;
                    
                    List<Task> xTL = xTList.ToList();
                    // Only tasks that strictly overlap this completion are kept; tasks that just
                    // touch an end are dropped.
                    xTL.RemoveAll(p => p.xRDTo <= WCRDFrom || p.xRDFrom >= WCRDTo);
                    xTL = xTL.OrderBy(p => p.xRDFrom).ToList();

                    if (xTL.Count == 0)
                    {
                        //NO TASK COVERS THIS COMPLETION, SO THE WHOLE RANGE IS MISSING
                        double xQty = 0;
                        xLstMTasks.Add(new Task("-", "-", xWF9.xID, xItem.xID, "-", "",
                                                xWCLst[j].xKMtrFrom, xWCLst[j].xKMtrTo,
                                                WCRDFrom, WCRDTo, xQty, "-"));
                        continue;
                    }

                    // A gap before the first task runs from the completion's start to that task's
                    // start, using the stored chainage text of both.
                    if (xTL[0].xRDFrom > WCRDFrom)
                    {
                        //first task starts after the completion starts
                        //so add the part before it
                        //update temp RDFrom, storing as same is useful incase RDFRom and RDTo are overlapping
                        double xQty = 0;

                        xLstMTasks.Add(new Task("-", "-", xWF9.xID, xItem.xID, "-", "",
                                                xWCLst[j].xKMtrFrom, xTL[0].xKMtrFrom,
                                                xWCLst[j].xRDFrom, xTL[0].xRDFrom, xQty,"-"));
                        WCRDFrom = xTL[0].xRDFrom;
                    }

                    // WCRDFrom marks how far coverage has reached. Any task starting beyond it
                    // leaves a gap, and each task's end pushes it forward. For example, completion
                    // 0–100 with tasks 20–40 and 60–120 gives missing stretches 0–20 and 40–60,
                    // and nothing after, because coverage reaches 120.
                    for (int k = 0; k < xTL.Count; k++)
                    {
                        //reduce RDFrom too
                        if (WCRDFrom < xTL[k].xRDFrom)
                        {
                            double xQty = 0;
                            
                            // Gap bounds here are RD values worked out in the loop, so their
                            // chainage text is looked up through KMs using the three-character
                            // front prefix.
                            xLstMTasks.Add(new Task("-", "-", xWF9.xID, xItem.xID, "-", "",
                                                    KMs.xGetKMtrFromRD(xWF3,WCRDFrom), KMs.xGetKMtrFromRD(xWF3,xTL[k].xRDFrom),
                                                    WCRDFrom, xTL[k].xRDFrom, xQty, "-"));
                        }
                        if (WCRDFrom < xTL[k].xRDTo)
                        {
                            WCRDFrom = xTL[k].xRDTo;
                        }
                    }
                    xTL.Reverse();
                    // Anything still uncovered after the last task, from WCRDFrom to the
                    // completion's end, is reported as a final gap.
                    if (WCRDFrom < WCRDTo)
                    {
                        //the tasks end before the completion ends
                        //so add the remaining part
                        double xQty = 0;

                        xLstMTasks.Add(new Task("-", "-", xWF9.xID, xItem.xID, "-", "",
                                                KMs.xGetKMtrFromRD(xWF3,WCRDFrom), KMs.xGetKMtrFromRD(xWF3,WCRDTo),
                                                WCRDFrom, WCRDTo, xQty, "-"));
                    }

                }
                //CALCULATING QUANLTITY
                for (int j = 0; j < xLstMTasks.Count; j++)
                {
                    double xQty = 0;
                    // A stretch whose quantity calculation fails keeps the zero it was created
                    // with. On success both quantity fields get the same rounded value.
                    if (ItemQuantitys.xCalculateQty(xWF9.xID, xItem, xLstMTasks[j].xRDFrom, xLstMTasks[j].xRDTo, out xQty))
                    {
                        xLstMTasks[j].xQuantity = Math.Round(xQty, 2);
                        xLstMTasks[j].xAQuantity = Math.Round(xQty, 2);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        //GetListFromWCIDVER
        public static List<WorkComplete>             xSTGetCompleteByMonthAndItem(string xMonth, string xWFID9, string xItemID)
        {
            try
            {
                // Takes fully complete records (xPCComplete == 1) for the item, month and front,
                // then adds the major item's complete records for structures not already listed.
                List<WorkComplete> xWCLst = mLst
                                        .FindAll(p => p.xMonth == xMonth
                                            && p.xWFID9 == xWFID9
                                            && p.xItemID == xItemID
                                            && p.xPCComplete == 1)
                                        .ToList();
                
                //GET MAJOR ITEM ID
                string xMajorItem = ItemMajorMinors.xGetMajorForMinor("102", xItemID);

                //GET ALL RECORDS FROM MAJOR ITEM AND ADD IF NOT ALREADY THERE
                foreach (WorkComplete xT in mLst
                                        .FindAll(p => p.xMonth == xMonth
                                            && p.xWFID9 == xWFID9
                                            && p.xItemID == xMajorItem
                                            && p.xPCComplete == 1)
                                        .ToList())
                {

                    //if xT is not there in xWCLst
                    if (!xWCLst.Exists(p => p.xSTId == xT.xSTId))
                    {
                        //add copy given record to xWCLst
                        WorkComplete xW = new WorkComplete(xT);
                        // The copy is relabelled with the requested item so the cached major
                        // record keeps its own item ID.
                        xW.xItemID = xItemID;
                        xWCLst.Add(xW);
                    }
                }
                
                return xWCLst;
            }
            catch
            {
                return new List<WorkComplete>();
            }
        }

        //GetWCQtyNonLin
        public static double GetWCQtyNonLin(string xxMonth,
                             Resource xxItem, string xxWFID9)
        {
            try
            {
                double xQty = 0;

                List<WorkComplete> xLst = mLst.FindAll(p => p.xMonth == xxMonth
                                            && p.xItemID == xxItem.xID
                                            && p.xWFID9 == xxWFID9);



                for (int i = 0; i < xLst.Count; i++)
                {
                    // Each record adds the quantity of its structure. Two records for the same
                    // structure add it twice.
                    xQty += StQuants.xGetSTRQty(xxWFID9, xLst[i].xSTId, xxItem.xID);
                }
                return xQty;
            }
            catch
            {
                return 0;
            }
        }

        //GetWCQtyNonLin overload
        public static double GetWCQtyNonLin(string xWFID3, string xxMonth, Resource xxItem, string xSTID)
        {
            try
            {
                double xQty = 0;

                // Counts one structure's records across every front under the three-character
                // prefix. Each record is priced with its own front ID, not the prefix.
                List<WorkComplete> xLst = mLst.FindAll(p => p.xMonth == xxMonth
                                            && p.xItemID == xxItem.xID
                                            && p.xWFID9.Substring(0, 3) == xWFID3
                                            && p.xSTId == xSTID);

                if (xLst.Count == 0)
                {
                    return 0;
                }


                foreach (var p in xLst)
                {
                    xQty += StQuants.xGetSTRQty(p.xWFID9, xSTID, xxItem.xID);
                }
                return xQty;
            }
            catch
            {
                return 0;
            }
        }

        //GetWCQtyNonLinbyST 
        public static double GetWCQtyNonLinbyST(string xxMonth,
                                         Resource xxItem, string xSTID)
        {
            try
            {
                // No front filter is applied, so every front holding a completion of this
                // structure in the month contributes.
                List<WorkComplete> xLst = mLst.FindAll(p => p.xMonth == xxMonth
                                            && p.xItemID == xxItem.xID
                                            && p.xSTId == xSTID);

                if (xLst.Count == 0)
                {
                    return 0;
                }

                //WF9 available and reductive stutcture in all WF9 so find out qty 
                double xQty = 0;
                for (int i = 0; i < xLst.Count; i++)
                {
                    // The quantity is looked up per record's front because the same structure ID
                    // may carry different quantities on different fronts.
                    xQty += StQuants.xGetSTRQty(xLst[i].xWFID9, xSTID, xxItem.xID);
                }
                return xQty;
            }
            catch
            {
                return 0;
            }
        }
    }
}
