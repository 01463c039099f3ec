/*
 * Picks one task query out of DL_A_Tasks from the current state of the filter tree and the
 * date-range mode, and returns its result. The texts of the "Item", "WF" and "ST" nodes of
 * TVFilter and the mDateRange field form a grid of 3 × 3 × 4 × 3 = 108 branches. Each branch ends
 * in exactly one DL_A_Tasks call, fed with ids from gCur, member lists from SSs, and the date and
 * ST strings the caller supplies. The connection and SQL suffix pass through unchanged on every
 * path. A combination that matches no branch, and any exception, both yield an empty list, so a
 * caller cannot tell "no rows" from a failure.
 */
using CQBClasses;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmPTM_DPR_Bld : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns the tasks for the filter currently shown in the form. TVFilter must hold nodes
        /// keyed "Item", "WF" and "ST", and gCur must carry the ids the chosen branch reads.
        /// xDateFrom is read by the Day, Month and Range modes, xDateTo only by Range, and mSTID39
        /// only when the ST node says Single or Type. DBConn is passed on as given; this method
        /// neither opens nor closes it.
        /// </summary>
        private List<CQBClasses.Task> xGetData(SqlConnection DBConn, string xDateFrom, string xDateTo, string mSTID39, string xSQL_Suffix)
        {
            // The whole dispatch sits inside one try. A missing tree node, a null gCur, a
            // Substring past the end of a short string, or an error raised inside a DL_A_Tasks
            // query all end in the catch at the bottom. Each of these comes back as an empty list
            // instead of reaching the form.
            try
            {
                List<CQBClasses.Task> xTs = new List<CQBClasses.Task>();
                // Node text is tested with Contains, which is ordinal and case-sensitive, in the
                // order Single, SS, All, and the first match wins. A text holding both "Single"
                // and "All" therefore takes the Single branch. TreeNodeCollection's string indexer
                // returns null for an unknown key, which makes this line throw and land in the
                // catch.
                if (TVFilter.Nodes["Item"].Text.Contains("Single"))
                {
                    // In the Single item mode every call below passes this one id from gCur. The
                    // SI methods take the item as a string, where the MI methods further down take
                    // a list.
                    string xItemID9 = gCur.ItemID9;
                    // The workfront node is tested the same way. Single passes gCur.WFID9, SS
                    // passes a filtered member list, and the All branch's calls have no workfront
                    // parameter.
                    if (TVFilter.Nodes["WF"].Text.Contains("Single"))
                    {
                        // Read once and reused by all twelve date/ST combinations of this branch,
                        // so gCur.WFID9 must be set before the call whenever the WF node says
                        // Single.
                        string xWFID = gCur.WFID9;
                        // mDateRange is compared with ==, so only the exact strings "Day",
                        // "Month", "Range" and "All" select a block. Any other value, including
                        // null, matches none of them, and control drops to the empty return at the
                        // end of the method.
                        if (mDateRange == "Day")
                        {
                            // Within each date block the ST node is tested in the order Single,
                            // Type, All. Single passes mSTID39 whole, while the All call takes no
                            // ST value at all, so a null mSTID39 does no harm there. If the ST
                            // text contains none of the three words, no return fires and the
                            // method ends with an empty list.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_SI_SWF_Date_STId(DBConn, gCur.BldID3, xItemID9, xWFID, xDateFrom, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_SI_SWF_Date_STType(DBConn, gCur.BldID3, xItemID9, xWFID, xDateFrom, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_SI_SWF_Date_STAll(DBConn, gCur.BldID3, xItemID9, xWFID, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            // Month queries receive only the first six characters of xDateFrom, so
                            // "12345678" becomes "123456". A value shorter than six characters
                            // makes Substring throw, and the catch returns an empty list. xDateTo
                            // is not read in this mode.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_SI_SWF_Month_STId(DBConn, gCur.BldID3, xItemID9, xWFID, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
                            // Type queries receive the first three characters of mSTID39, so
                            // "ABC123456" gives "ABC". A null mSTID39, or one shorter than three
                            // characters, throws and yields an empty list.
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_SI_SWF_Month_STType(DBConn, gCur.BldID3, xItemID9, xWFID, xDateFrom.Substring(0, 6), mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_SI_SWF_Month_STAll(DBConn, gCur.BldID3, xItemID9, xWFID, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            // Range is the only mode that reads xDateTo. Both bounds are passed on
                            // unchanged, so any rule about their order or format is left to the
                            // DL_A_Tasks method.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_SI_SWF_DateFromTo_STId(DBConn, gCur.BldID3, xItemID9, xWFID, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_SI_SWF_DateFromTo_STType(DBConn, gCur.BldID3, xItemID9, xWFID, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_SI_SWF_DateFromTo_STAll(DBConn, gCur.BldID3, xItemID9, xWFID, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            // The DateAll calls take no date argument, so in this mode neither
                            // xDateFrom nor xDateTo affects the result.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_SI_SWF_DateAll_STId(DBConn, gCur.BldID3, xItemID9, xWFID, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_SI_SWF_DateAll_STType(DBConn, gCur.BldID3, xItemID9, xWFID, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_SI_SWF_DateAll_STAll(DBConn, gCur.BldID3, xItemID9, xWFID, xSQL_Suffix);
                        }
                    }
                    else if (TVFilter.Nodes["WF"].Text.Contains("SS"))
                    {
                        // Only members whose fourth character (index 3) is "2" are kept: "ABC2X"
                        // stays and "ABC1X" is dropped. A member shorter than four characters
                        // makes Substring throw, and a null list from the lookup makes FindAll
                        // throw; both end in an empty result. If every member fails the test, the
                        // MWF query receives an empty list.
                        List<string> xWFIDs = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9).FindAll(delegate (string p) { return p.Substring(3, 1) == "2"; });
                        // The four date blocks under the SS workfront mode repeat the Single
                        // workfront layout exactly, with xWFIDs standing where xWFID stood.
                        if (mDateRange == "Day")
                        {
                            // The MWF variants take the whole filtered list in place of a single
                            // workfront id. Otherwise the argument order is the same as in the SWF
                            // calls: connection, building, item, workfronts, date, ST value,
                            // suffix.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_SI_MWF_Date_STId(DBConn, gCur.BldID3, xItemID9, xWFIDs, xDateFrom, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_SI_MWF_Date_STType(DBConn, gCur.BldID3, xItemID9, xWFIDs, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_SI_MWF_Date_STAll(DBConn, gCur.BldID3, xItemID9, xWFIDs, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            // As in every Month block, the list-based queries get the
                            // six-character prefix of xDateFrom and, for Type, the three-character
                            // prefix of mSTID39.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_SI_MWF_Month_STId(DBConn, gCur.BldID3, xItemID9, xWFIDs, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_SI_MWF_Month_STType(DBConn, gCur.BldID3, xItemID9, xWFIDs, xDateFrom.Substring(0, 6), mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_SI_MWF_Month_STAll(DBConn, gCur.BldID3, xItemID9, xWFIDs, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            // Both xDateFrom and xDateTo reach the MWF range queries unchanged,
                            // alongside the filtered workfront list.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_SI_MWF_DateFromTo_STId(DBConn, gCur.BldID3, xItemID9, xWFIDs, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_SI_MWF_DateFromTo_STType(DBConn, gCur.BldID3, xItemID9, xWFIDs, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_SI_MWF_DateFromTo_STAll(DBConn, gCur.BldID3, xItemID9, xWFIDs, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            // With no date argument, these calls narrow only by building, item,
                            // the filtered workfronts and the ST value.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_SI_MWF_DateAll_STId(DBConn, gCur.BldID3, xItemID9, xWFIDs, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_SI_MWF_DateAll_STType(DBConn, gCur.BldID3, xItemID9, xWFIDs, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_SI_MWF_DateAll_STAll(DBConn, gCur.BldID3, xItemID9, xWFIDs, xSQL_Suffix);
                        }

                    }
                    else if (TVFilter.Nodes["WF"].Text.Contains("All"))
                    {
                        List<string> xWFIDs = WorkFronts.xGetList6().Select(p => p.xID).ToList();
                        if (mDateRange == "Day")
                        {
                            // The AWF calls take no workfront argument. They receive the building,
                            // the item, the date values and the ST value only.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_SI_AWF_Date_STId(DBConn, gCur.BldID3, xItemID9, xDateFrom, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_SI_AWF_Date_STType(DBConn, gCur.BldID3, xItemID9, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_SI_AWF_Date_STAll(DBConn, gCur.BldID3, xItemID9, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            // Month handling is the same as in the other branches: six characters
                            // of xDateFrom, and three characters of mSTID39 for Type.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_SI_AWF_Month_STId(DBConn, gCur.BldID3, xItemID9, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_SI_AWF_Month_STType(DBConn, gCur.BldID3, xItemID9, xDateFrom.Substring(0, 6), mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_SI_AWF_Month_STAll(DBConn, gCur.BldID3, xItemID9, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            // The range bounds are passed straight through, as in the SWF and MWF
                            // range blocks.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_SI_AWF_DateFromTo_STId(DBConn, gCur.BldID3, xItemID9, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_SI_AWF_DateFromTo_STType(DBConn, gCur.BldID3, xItemID9, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_SI_AWF_DateFromTo_STAll(DBConn, gCur.BldID3, xItemID9, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            // This is the widest query available in the Single item mode: the
                            // workfront and date filters are both absent, and only the ST
                            // selection narrows it.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_SI_AWF_DateAll_STId(DBConn, gCur.BldID3, xItemID9, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_SI_AWF_DateAll_STType(DBConn, gCur.BldID3, xItemID9, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_SI_AWF_DateAll_STAll(DBConn, gCur.BldID3, xItemID9, xSQL_Suffix);
                        }

                    }
                }
                else if (TVFilter.Nodes["Item"].Text.Contains("SS"))
                {
                    // In the SS item mode the item ids are the member list of gCur.ItemSSID, with
                    // no character filter, unlike the workfront lists. The MI queries receive this
                    // list as it comes back. A null list is not touched here; what happens to it
                    // depends on each MI method.
                    List<string> xItemIDs = SSs.xGetLstSSMemberID_BySSID(gCur.ItemSSID);
                    // The workfront and date dispatch under this item mode mirrors the Single item
                    // block one for one. Only the item argument changes, from a string to
                    // xItemIDs.
                    if (TVFilter.Nodes["WF"].Text.Contains("Single"))
                    {
                        // Same precondition as in the Single item branch: gCur.WFID9 must be set
                        // whenever the WF node says Single.
                        string xWFID = gCur.WFID9;
                        if (mDateRange == "Day")
                        {
                            // In each MI call xItemIDs takes the place that xItemID9 holds in the
                            // SI calls; the other arguments keep their positions.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_MI_SWF_Date_STId(DBConn, gCur.BldID3, xItemIDs, xWFID, xDateFrom, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_MI_SWF_Date_STType(DBConn, gCur.BldID3, xItemIDs, xWFID, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_MI_SWF_Date_STAll(DBConn, gCur.BldID3, xItemIDs, xWFID, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            // Trace: Item text contains "SS", WF text contains "Single",
                            // mDateRange is "Month", ST text contains "Type", xDateFrom is
                            // "12345678" and mSTID39 is "ABC123456". This lands on the Type call
                            // on the next line, which receives "123456" and "ABC".
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_MI_SWF_Month_STId(DBConn, gCur.BldID3, xItemIDs, xWFID, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_MI_SWF_Month_STType(DBConn, gCur.BldID3, xItemIDs, xWFID, xDateFrom.Substring(0, 6), mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_MI_SWF_Month_STAll(DBConn, gCur.BldID3, xItemIDs, xWFID, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            // This Range block passes the item list, the single workfront id and
                            // both dates unchanged.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_MI_SWF_DateFromTo_STId(DBConn, gCur.BldID3, xItemIDs, xWFID, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_MI_SWF_DateFromTo_STType(DBConn, gCur.BldID3, xItemIDs, xWFID, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_MI_SWF_DateFromTo_STAll(DBConn, gCur.BldID3, xItemIDs, xWFID, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            // These DateAll calls ignore both dates and filter by item list,
                            // workfront and ST value.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_MI_SWF_DateAll_STId(DBConn, gCur.BldID3, xItemIDs, xWFID, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_MI_SWF_DateAll_STType(DBConn, gCur.BldID3, xItemIDs, xWFID, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_MI_SWF_DateAll_STAll(DBConn, gCur.BldID3, xItemIDs, xWFID, xSQL_Suffix);
                        }
                    }
                    else if (TVFilter.Nodes["WF"].Text.Contains("SS"))
                    {
                        // Same fourth-character filter as in the Single item branch, so the MI_MWF
                        // queries see exactly the workfront members the SI_MWF queries would.
                        List<string> xWFIDs = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9).FindAll(delegate (string p) { return p.Substring(3, 1) == "2"; });
                        if (mDateRange == "Day")
                        {
                            // Both ids are lists here: xItemIDs unfiltered from the item SS, and
                            // xWFIDs filtered from the workfront SS.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_MI_MWF_Date_STId(DBConn, gCur.BldID3, xItemIDs, xWFIDs, xDateFrom, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_MI_MWF_Date_STType(DBConn, gCur.BldID3, xItemIDs, xWFIDs, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_MI_MWF_Date_STAll(DBConn, gCur.BldID3, xItemIDs, xWFIDs, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            // As elsewhere, a date string shorter than six characters, or an ST id
                            // shorter than three in the Type case, throws before the query runs
                            // and yields an empty list.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_MI_MWF_Month_STId(DBConn, gCur.BldID3, xItemIDs, xWFIDs, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_MI_MWF_Month_STType(DBConn, gCur.BldID3, xItemIDs, xWFIDs, xDateFrom.Substring(0, 6), mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_MI_MWF_Month_STAll(DBConn, gCur.BldID3, xItemIDs, xWFIDs, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            // The range bounds reach the MI_MWF queries unchanged, after the item
                            // list and the filtered workfront list.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_MI_MWF_DateFromTo_STId(DBConn, gCur.BldID3, xItemIDs, xWFIDs, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_MI_MWF_DateFromTo_STType(DBConn, gCur.BldID3, xItemIDs, xWFIDs, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_MI_MWF_DateFromTo_STAll(DBConn, gCur.BldID3, xItemIDs, xWFIDs, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            // No date argument is passed, so only the item list, the filtered
                            // workfronts and the ST value narrow these queries.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_MI_MWF_DateAll_STId(DBConn, gCur.BldID3, xItemIDs, xWFIDs, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_MI_MWF_DateAll_STType(DBConn, gCur.BldID3, xItemIDs, xWFIDs, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_MI_MWF_DateAll_STAll(DBConn, gCur.BldID3, xItemIDs, xWFIDs, xSQL_Suffix);
                        }

                    }
                    else if (TVFilter.Nodes["WF"].Text.Contains("All"))
                    {
                        List<string> xWFIDs = WorkFronts.xGetList6().Select(p => p.xID).ToList();
                        if (mDateRange == "Day")
                        {
                            // The MI_AWF calls carry the item list but no workfront argument,
                            // matching the SI_AWF shape with a list in place of the single item
                            // id.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_MI_AWF_Date_STId(DBConn, gCur.BldID3, xItemIDs, xDateFrom, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_MI_AWF_Date_STType(DBConn, gCur.BldID3, xItemIDs, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_MI_AWF_Date_STAll(DBConn, gCur.BldID3, xItemIDs, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            // Month prefixing here follows the same rule as every other Month
                            // block.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_MI_AWF_Month_STId(DBConn, gCur.BldID3, xItemIDs, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_MI_AWF_Month_STType(DBConn, gCur.BldID3, xItemIDs, xDateFrom.Substring(0, 6), mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_MI_AWF_Month_STAll(DBConn, gCur.BldID3, xItemIDs, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            // Both dates pass through unchanged, as in the other Range blocks.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_MI_AWF_DateFromTo_STId(DBConn, gCur.BldID3, xItemIDs, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_MI_AWF_DateFromTo_STType(DBConn, gCur.BldID3, xItemIDs, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_MI_AWF_DateFromTo_STAll(DBConn, gCur.BldID3, xItemIDs, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            // The only narrowing left in these calls is the building, the item
                            // list and the ST value.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_MI_AWF_DateAll_STId(DBConn, gCur.BldID3, xItemIDs, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_MI_AWF_DateAll_STType(DBConn, gCur.BldID3, xItemIDs, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_MI_AWF_DateAll_STAll(DBConn, gCur.BldID3, xItemIDs, xSQL_Suffix);
                        }

                    }
                }
                else if (TVFilter.Nodes["Item"].Text.Contains("All"))
                {
                    // All Item
                    List<string> xItemIDs = Resources.xGetList9or12().FindAll(delegate (Resource p) { return p.xID.Substring(0, 1) == "2"; }).Select(p => p.xID).ToList();
                    // The AI calls below have no item parameter. They take only building,
                    // workfront, date and ST values.
                    if (TVFilter.Nodes["WF"].Text.Contains("Single"))
                    {
                        // Same WFID9 precondition as in the other Single workfront branches.
                        string xWFID = gCur.WFID9;
                        if (mDateRange == "Day")
                        {
                            // The AI_SWF calls shift left by one argument compared with SI_SWF:
                            // the workfront id follows the building id directly.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_AI_SWF_Date_STId(DBConn, gCur.BldID3, xWFID, xDateFrom, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_AI_SWF_Date_STType(DBConn, gCur.BldID3, xWFID, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_AI_SWF_Date_STAll(DBConn, gCur.BldID3, xWFID, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            // Six characters of xDateFrom, and three of mSTID39 for Type, as
                            // elsewhere.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_AI_SWF_Month_STId(DBConn, gCur.BldID3, xWFID, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_AI_SWF_Month_STType(DBConn, gCur.BldID3, xWFID, xDateFrom.Substring(0, 6), mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_AI_SWF_Month_STAll(DBConn, gCur.BldID3, xWFID, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            // Both date bounds pass through unchanged.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_AI_SWF_DateFromTo_STId(DBConn, gCur.BldID3, xWFID, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_AI_SWF_DateFromTo_STType(DBConn, gCur.BldID3, xWFID, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_AI_SWF_DateFromTo_STAll(DBConn, gCur.BldID3, xWFID, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            // These calls narrow by building, one workfront and the ST value only.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_AI_SWF_DateAll_STId(DBConn, gCur.BldID3, xWFID, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_AI_SWF_DateAll_STType(DBConn, gCur.BldID3, xWFID, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_AI_SWF_DateAll_STAll(DBConn, gCur.BldID3, xWFID, xSQL_Suffix);
                        }
                    }
                    else if (TVFilter.Nodes["WF"].Text.Contains("SS"))
                    {
                        // Same fourth-character filter on the workfront members as in the other SS
                        // workfront branches, so a short member id ends the call with an empty
                        // list.
                        List<string> xWFIDs = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9).FindAll(delegate (string p) { return p.Substring(3, 1) == "2"; });
                        if (mDateRange == "Day")
                        {
                            // The filtered workfront list follows the building id directly, since
                            // the AI calls have no item argument.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_AI_MWF_Date_STId(DBConn, gCur.BldID3, xWFIDs, xDateFrom, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_AI_MWF_Date_STType(DBConn, gCur.BldID3, xWFIDs, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_AI_MWF_Date_STAll(DBConn, gCur.BldID3, xWFIDs, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            // Month prefixing follows the same rule as every other Month block.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_AI_MWF_Month_STId(DBConn, gCur.BldID3, xWFIDs, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_AI_MWF_Month_STType(DBConn, gCur.BldID3, xWFIDs, xDateFrom.Substring(0, 6), mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_AI_MWF_Month_STAll(DBConn, gCur.BldID3, xWFIDs, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            // Both date bounds pass through unchanged, after the filtered
                            // workfront list.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_AI_MWF_DateFromTo_STId(DBConn, gCur.BldID3, xWFIDs, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_AI_MWF_DateFromTo_STType(DBConn, gCur.BldID3, xWFIDs, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_AI_MWF_DateFromTo_STAll(DBConn, gCur.BldID3, xWFIDs, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            // Only the building, the filtered workfronts and the ST value narrow
                            // these calls.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_AI_MWF_DateAll_STId(DBConn, gCur.BldID3, xWFIDs, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_AI_MWF_DateAll_STType(DBConn, gCur.BldID3, xWFIDs, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_AI_MWF_DateAll_STAll(DBConn, gCur.BldID3, xWFIDs, xSQL_Suffix);
                        }

                    }
                    else if (TVFilter.Nodes["WF"].Text.Contains("All"))
                    {
                        List<string> xWFIDs = WorkFronts.xGetList6().Select(p => p.xID).ToList();
                        if (mDateRange == "Day")
                        {
                            // With both item and workfront set to All, these calls narrow only by
                            // building, date and ST value, which makes them the broadest queries
                            // for a given date.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_AI_AWF_Date_STId(DBConn, gCur.BldID3, xDateFrom, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_AI_AWF_Date_STType(DBConn, gCur.BldID3, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_AI_AWF_Date_STAll(DBConn, gCur.BldID3, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            // The six-character prefix of xDateFrom is the only date value sent.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_AI_AWF_Month_STId(DBConn, gCur.BldID3, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_AI_AWF_Month_STType(DBConn, gCur.BldID3, xDateFrom.Substring(0, 6), mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_AI_AWF_Month_STAll(DBConn, gCur.BldID3, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            // Both bounds are sent unchanged, with no item or workfront argument
                            // before them.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_AI_AWF_DateFromTo_STId(DBConn, gCur.BldID3, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_AI_AWF_DateFromTo_STType(DBConn, gCur.BldID3, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_AI_AWF_DateFromTo_STAll(DBConn, gCur.BldID3, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            // The DateAll_STAll call here receives just the connection, the
                            // building id and the suffix, the widest query this dispatch can
                            // reach.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single")) return DL_A_Tasks.NonLin_AI_AWF_DateAll_STId(DBConn, gCur.BldID3, mSTID39, xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("Type")) return DL_A_Tasks.NonLin_AI_AWF_DateAll_STType(DBConn, gCur.BldID3, mSTID39.Substring(0, 3), xSQL_Suffix);
                            if (TVFilter.Nodes["ST"].Text.Contains("All")) return DL_A_Tasks.NonLin_AI_AWF_DateAll_STAll(DBConn, gCur.BldID3, xSQL_Suffix);
                        }

                    }
                }


                // Reached when a node text or mDateRange matches none of the tested words. The
                // caller gets an empty list, the same result the catch gives for a failure.
                return new List<CQBClasses.Task>();
            }
            catch { return new List<CQBClasses.Task>(); }
        }
    }
}
