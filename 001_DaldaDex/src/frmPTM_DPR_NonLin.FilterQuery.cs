/*
 * Picks one task query out of a fixed table of data-layer calls and returns its rows to the form.
 * The choice comes from three TVFilter node labels, keyed "Item", "WF" and "ST", plus the form's
 * mDateRange field. The IDs that narrow the query come from the shared gCur object and from member
 * lists fetched through SSs, WorkFronts and Resources. The caller supplies the open connection,
 * the date strings, the schedule-type ID and the suffix, and this routine only forwards or trims
 * them. The three tree nodes must exist and gCur must be filled before the call, because every
 * path reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using CQBClasses;

using Task = CQBClasses.Task;
using System.Data;
using Microsoft.Data.SqlClient;
#nullable disable
namespace DaldaDex
{
    public partial class frmPTM_DPR_NonLin : Form
    {

        #region Functions

        /// <summary>
        /// Loads the task list for the current filter selection. The filter is a combination of
        /// four independent choices: the item scope from the "Item" node, the work-front scope from
        /// the "WF" node, the schedule-type scope from the "ST" node, and the date scope from
        /// mDateRange. Each combination maps to exactly one DL_A_Tasks call, so there are 3 × 3 × 4
        /// × 3 = 108 leaves. Never returns null. If no branch matches or any call throws, the
        /// result is an empty list, so the caller cannot tell "no rows" apart from "query failed".
        /// </summary>
        private List<Task> xGetData(SqlConnection DBConn, string xDateFrom, string xDateTo, string mSTID39, string xSQL_Suffix)
        {
            // Everything below runs inside one try. An exception from a missing TreeView node, a
            // Substring on a short string, or the data layer ends in the catch. That includes a
            // null gCur field or a null mSTID39.
            try
            {
                // Scope matching uses Contains on the node's display text, not equality. Renaming
                // or relabelling a node changes which branch runs. Text holding none of "Single",
                // "SS" or "All" falls through every branch to the empty result.
                if (TVFilter.Nodes["Item"].Text.Contains("Single"))
                {
                    // Item holds gCur.ItemID9 as read on entry and is shared by all thirty-six
                    // single-item leaves across the SWF, MWF and AWF branches. It is forwarded
                    // unchanged, with no length or format check here.
                    string Item = gCur.ItemID9;
                    // The work-front test is nested inside each item scope. The same three-way
                    // split is repeated for Single, SS and All items, so a change to one
                    // work-front rule has to be made in all three copies.
                    if (TVFilter.Nodes["WF"].Text.Contains("Single"))
                    {
                        // WF is read only in this single work-front branch and goes in the fourth
                        // position, after connection, phase and item. The order of the tests
                        // decides ties: a label holding both "Single" and "SS" takes this branch,
                        // because "Single" is tested first.
                        string WF = gCur.WFID9;
                        // mDateRange is compared with ordinal, case-sensitive equality. Only
                        // "Day", "Month", "Range" and "All" are handled. Any other value skips the
                        // whole block and produces an empty list.
                        if (mDateRange == "Day")
                        {
                            // Schedule type has three modes. "Single" passes the full mSTID39.
                            // "Type" passes a prefix of it. "All" passes no schedule-type
                            // argument.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // In this item-Single, WF-Single, Day branch, the caller's suffix
                                // reaches the query, as in the other branches.
                                return DL_A_Tasks.NonLin_SI_SWF_Date_STId(DBConn, gCur.PhID2, Item, WF, xDateFrom, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // Like every other STType call, this branch passes
                                // mSTID39.Substring(0, 3).
                                return DL_A_Tasks.NonLin_SI_SWF_Date_STType(DBConn, gCur.PhID2, Item, WF, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // The caller's suffix is passed here as well.
                                return DL_A_Tasks.NonLin_SI_SWF_Date_STAll(DBConn, gCur.PhID2, Item, WF, xDateFrom, xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "Month")
                        {
                            // Schedule-type labels are tested in the order Single, Type, All, and
                            // the ST node is looked up by key again for each test. A label such as
                            // "Single (All)" therefore picks the STId call. A label with none of
                            // the three words leaves the block without a return and falls through
                            // to the empty list.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // Month queries take the first six characters of xDateFrom as the
                                // month key. If xDateFrom is "20240315", the key is "202403". This
                                // assumes a date string that starts with the year and month and is
                                // at least six characters long. A shorter string throws and ends
                                // in the empty-list catch. xDateTo is ignored for Month.
                                return DL_A_Tasks.NonLin_SI_SWF_Month_STId(DBConn, gCur.PhID2, Item, WF, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // The type key is the first three characters of mSTID39. If
                                // mSTID39 is "ABC123456", the key is "ABC". An mSTID39 shorter
                                // than three characters throws inside the try and yields an empty
                                // list.
                                return DL_A_Tasks.NonLin_SI_SWF_Month_STType(DBConn, gCur.PhID2, Item, WF, xDateFrom.Substring(0, 6), mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // With ST "All" the month call takes no schedule-type value, so
                                // mSTID39 is never read on this path. It may be short, empty or
                                // null here without raising an exception.
                                return DL_A_Tasks.NonLin_SI_SWF_Month_STAll(DBConn, gCur.PhID2, Item, WF, xDateFrom.Substring(0, 6), xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "Range")
                        {
                            // The Range leaves forward xDateFrom and xDateTo in the order
                            // received. This method neither parses them nor compares them, so both
                            // strings must already be in the form the data layer expects.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // Range is the only mode that passes xDateTo. Day and Month read
                                // only xDateFrom, and All reads neither.
                                return DL_A_Tasks.NonLin_SI_SWF_DateFromTo_STId(DBConn, gCur.PhID2, Item, WF, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // Both date strings pass through unchanged, while the
                                // schedule-type key is cut to three characters. For mSTID39
                                // "XYZ000001" the call receives "XYZ".
                                return DL_A_Tasks.NonLin_SI_SWF_DateFromTo_STType(DBConn, gCur.PhID2, Item, WF, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // The only filters passed here are phase, the one item, the one
                                // work front, the two date bounds and the suffix.
                                return DL_A_Tasks.NonLin_SI_SWF_DateFromTo_STAll(DBConn, gCur.PhID2, Item, WF, xDateFrom, xDateTo, xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "All")
                        {
                            // mDateRange is tested by exact equality, not by Contains as the node
                            // labels are. A value such as "All dates" would not select this block.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // Date-All calls take no date argument at all, so xDateFrom and
                                // xDateTo may hold any value here.
                                return DL_A_Tasks.NonLin_SI_SWF_DateAll_STId(DBConn, gCur.PhID2, Item, WF, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // With no date argument, the three-character type key is the only
                                // narrowing value besides phase, item and work front.
                                return DL_A_Tasks.NonLin_SI_SWF_DateAll_STType(DBConn, gCur.PhID2, Item, WF, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // This is the broadest single-item, single-work-front call:
                                // besides the connection it takes only phase, item, work front and
                                // suffix.
                                return DL_A_Tasks.NonLin_SI_SWF_DateAll_STAll(DBConn, gCur.PhID2, Item, WF, xSQL_Suffix);
                            }
                        }
                    }
                    else if (TVFilter.Nodes["WF"].Text.Contains("SS"))
                    {
                        // Work-front members come from the saved set gCur.WFSSID9. Only IDs whose
                        // fourth character is "2" are kept. Substring(3, 1) throws on any member
                        // ID shorter than four characters, which turns the whole load into an
                        // empty list. If no member passes the filter, an empty WFs list reaches
                        // the query.
                        List<string> WFs = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9).FindAll(p => p.Substring(3, 1) == "2");
                        // The WFs list is built once, before the date test. The member lookup
                        // therefore runs, and can throw, even when mDateRange matches none of the
                        // handled values.
                        if (mDateRange == "Day")
                        {
                            // Day leaves send xDateFrom whole. The same string that Month trims to
                            // six characters must here be in the full one-day form the data layer
                            // expects.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // The MWF calls take the filtered WFs list in place of the single
                                // WF string.
                                return DL_A_Tasks.NonLin_SI_MWF_Date_STId(DBConn, gCur.PhID2, Item, WFs, xDateFrom, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // Item stays a single string while WFs is a list. Each MWF call
                                // takes the list in the same fourth position where the SWF calls
                                // take WF.
                                return DL_A_Tasks.NonLin_SI_MWF_Date_STType(DBConn, gCur.PhID2, Item, WFs, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // A WFs list left empty because no member passed the "2" filter is
                                // still forwarded. What the query returns for it is decided by the
                                // data layer.
                                return DL_A_Tasks.NonLin_SI_MWF_Date_STAll(DBConn, gCur.PhID2, Item, WFs, xDateFrom, xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "Month")
                        {
                            // Month with the work-front set follows the same six-character
                            // month-key rule as the single work-front branch.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // For xDateFrom "20231107" and mSTID39 "PQR000123", this call
                                // receives the month "202311" and the full ID "PQR000123".
                                return DL_A_Tasks.NonLin_SI_MWF_Month_STId(DBConn, gCur.PhID2, Item, WFs, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // Two Substring calls run before the data-layer call, and
                                // arguments are evaluated left to right. A short xDateFrom
                                // therefore fails before the type key is taken, though either
                                // failure ends in the same empty list.
                                return DL_A_Tasks.NonLin_SI_MWF_Month_STType(DBConn, gCur.PhID2, Item, WFs, xDateFrom.Substring(0, 6), mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // The suffix is always the last argument, whatever the leaf's
                                // other arguments are.
                                return DL_A_Tasks.NonLin_SI_MWF_Month_STAll(DBConn, gCur.PhID2, Item, WFs, xDateFrom.Substring(0, 6), xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "Range")
                        {
                            // xDateTo is read only in Range leaves, and these three MWF calls are
                            // among them.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // In the item-Single, WF-SS, Range and Date-All branches, the
                                // caller's xSQL_Suffix is passed on.
                                return DL_A_Tasks.NonLin_SI_MWF_DateFromTo_STId(DBConn, gCur.PhID2, Item, WFs, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // Arguments run phase, item, work-front list, start, end, type
                                // key, suffix. Both dates are strings, so swapping them would
                                // still compile.
                                return DL_A_Tasks.NonLin_SI_MWF_DateFromTo_STType(DBConn, gCur.PhID2, Item, WFs, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // Neither mSTID39 nor any part of it is read on this path.
                                return DL_A_Tasks.NonLin_SI_MWF_DateFromTo_STAll(DBConn, gCur.PhID2, Item, WFs, xDateFrom, xDateTo, xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "All")
                        {
                            // "All" is the last date value tested. An mDateRange that is empty or
                            // null matches none of them, so this block falls through to the empty
                            // list.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // No date argument reaches this call, so xDateFrom and xDateTo are
                                // never read on this path and may be empty or null.
                                return DL_A_Tasks.NonLin_SI_MWF_DateAll_STId(DBConn, gCur.PhID2, Item, WFs, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // If mSTID39 is exactly three characters long, Substring(0, 3)
                                // returns the whole string, so the type key and the ID are the
                                // same.
                                return DL_A_Tasks.NonLin_SI_MWF_DateAll_STType(DBConn, gCur.PhID2, Item, WFs, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // This leaf narrows only by phase, the one item and the filtered
                                // work-front list, plus the suffix.
                                return DL_A_Tasks.NonLin_SI_MWF_DateAll_STAll(DBConn, gCur.PhID2, Item, WFs, xSQL_Suffix);
                            }
                        }
                        
                    }
                    else if (TVFilter.Nodes["WF"].Text.Contains("All"))
                    {
                        // This list of all work-front IDs is built but not passed to any AWF call
                        // below. Those calls take no work-front argument, but the list lookup
                        // still runs, and any exception from it ends in the empty-list catch.
                        List<string> WFs = WorkFronts.xGetList6().Select(p => p.xID).ToList();
                        // mDateRange is a form field rather than a parameter. It must be set
                        // together with the tree labels before this method runs, or every branch
                        // misses.
                        if (mDateRange == "Day")
                        {
                            // Because the AWF calls have no work-front argument, the date moves up
                            // to the fourth position, directly after the item.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // The AWF calls omit the work-front argument entirely.
                                return DL_A_Tasks.NonLin_SI_AWF_Date_STId(DBConn, gCur.PhID2, Item, xDateFrom, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // gCur.PhID2 is read at the moment of each call and is always the
                                // first value after the connection.
                                return DL_A_Tasks.NonLin_SI_AWF_Date_STType(DBConn, gCur.PhID2, Item, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // Here the one item and the day are the only narrowing values
                                // besides phase.
                                return DL_A_Tasks.NonLin_SI_AWF_Date_STAll(DBConn, gCur.PhID2, Item, xDateFrom, xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "Month")
                        {
                            // The Month rules of the other branches hold here unchanged: the key
                            // is the first six characters of xDateFrom.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // xDateTo is not read by any Month leaf, so a Month request
                                // behaves the same whatever end date the caller passes.
                                return DL_A_Tasks.NonLin_SI_AWF_Month_STId(DBConn, gCur.PhID2, Item, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // Both the month key and the type key are taken just before the
                                // call, so either string being too short discards the whole
                                // result.
                                return DL_A_Tasks.NonLin_SI_AWF_Month_STType(DBConn, gCur.PhID2, Item, xDateFrom.Substring(0, 6), mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // Only phase, the item and the month key narrow this query.
                                return DL_A_Tasks.NonLin_SI_AWF_Month_STAll(DBConn, gCur.PhID2, Item, xDateFrom.Substring(0, 6), xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "Range")
                        {
                            // The AWF Range leaves take start and end right after the item, with
                            // no work-front value between them.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // The full mSTID39 is sent here, so the schedule-type ID may be
                                // any length on this path.
                                return DL_A_Tasks.NonLin_SI_AWF_DateFromTo_STId(DBConn, gCur.PhID2, Item, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // For a range from "20240101" to "20240131" with mSTID39 "DEF987",
                                // this call receives both dates unchanged and the key "DEF".
                                return DL_A_Tasks.NonLin_SI_AWF_DateFromTo_STType(DBConn, gCur.PhID2, Item, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // Only the item and the two date bounds narrow this query besides
                                // phase.
                                return DL_A_Tasks.NonLin_SI_AWF_DateFromTo_STAll(DBConn, gCur.PhID2, Item, xDateFrom, xDateTo, xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "All")
                        {
                            // The ST tests here repeat the same order, and their results are not
                            // shared between blocks; each test reads the node text afresh.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // Phase, item and the full schedule-type ID are the only filters
                                // in this call.
                                return DL_A_Tasks.NonLin_SI_AWF_DateAll_STId(DBConn, gCur.PhID2, Item, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // Phase, item and the three-character type key are the only
                                // filters in this call.
                                return DL_A_Tasks.NonLin_SI_AWF_DateAll_STType(DBConn, gCur.PhID2, Item, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // This is the widest single-item call: every work front, every
                                // date and every schedule type for the one item in the phase.
                                return DL_A_Tasks.NonLin_SI_AWF_DateAll_STAll(DBConn, gCur.PhID2, Item, xSQL_Suffix);
                            }
                        }
                    }
                }
                else if (TVFilter.Nodes["Item"].Text.Contains("SS"))
                {
                    // Item members come from the saved set gCur.ItemSSID without any prefix
                    // filter, unlike the work-front set, which keeps only IDs with "2" at index 3.
                    // Note also that this field name has no "9" suffix, unlike ItemID9 and
                    // WFSSID9.
                    List<string> Items = SSs.xGetLstSSMemberID_BySSID(gCur.ItemSSID);
                    // Items is fetched before the work-front test and shared by all thirty-six
                    // multi-item leaves. Whatever list the lookup returns is forwarded, including
                    // an empty one.
                    if (TVFilter.Nodes["WF"].Text.Contains("Single"))
                    {
                        // Each item branch keeps its own local WF copy, and all three read the
                        // same gCur.WFID9 field.
                        string WF = gCur.WFID9;
                        // The date blocks here match the single-item ones. Only the second data
                        // argument changes from one string to a list.
                        if (mDateRange == "Day")
                        {
                            // The MI calls take Items as the third argument, directly after phase.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // The MI calls take the Items list in place of the single Item
                                // string.
                                return DL_A_Tasks.NonLin_MI_SWF_Date_STId(DBConn, gCur.PhID2, Items, WF, xDateFrom, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // The type key is cut from mSTID39 exactly as in every other Type
                                // leaf.
                                return DL_A_Tasks.NonLin_MI_SWF_Date_STType(DBConn, gCur.PhID2, Items, WF, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // Here the item set, the one work front and the day are the
                                // filters.
                                return DL_A_Tasks.NonLin_MI_SWF_Date_STAll(DBConn, gCur.PhID2, Items, WF, xDateFrom, xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "Month")
                        {
                            // Month keys are cut from xDateFrom here as in every other Month leaf.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // For xDateFrom "20240915" the month argument is "202409", and
                                // mSTID39 is sent whole.
                                return DL_A_Tasks.NonLin_MI_SWF_Month_STId(DBConn, gCur.PhID2, Items, WF, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // A short xDateFrom or a short mSTID39 throws before the query is
                                // sent.
                                return DL_A_Tasks.NonLin_MI_SWF_Month_STType(DBConn, gCur.PhID2, Items, WF, xDateFrom.Substring(0, 6), mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // Only the item set, the work front and the month key narrow this
                                // call besides phase.
                                return DL_A_Tasks.NonLin_MI_SWF_Month_STAll(DBConn, gCur.PhID2, Items, WF, xDateFrom.Substring(0, 6), xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "Range")
                        {
                            // xDateTo is read only in these Range leaves of the multi-item, single
                            // work-front block.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // Both dates are forwarded as received, along with the full
                                // schedule-type ID.
                                return DL_A_Tasks.NonLin_MI_SWF_DateFromTo_STId(DBConn, gCur.PhID2, Items, WF, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // The dates stay whole and only the schedule-type ID is trimmed to
                                // three characters.
                                return DL_A_Tasks.NonLin_MI_SWF_DateFromTo_STType(DBConn, gCur.PhID2, Items, WF, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // No schedule-type value is sent, so mSTID39 is not read on this
                                // path.
                                return DL_A_Tasks.NonLin_MI_SWF_DateFromTo_STAll(DBConn, gCur.PhID2, Items, WF, xDateFrom, xDateTo, xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "All")
                        {
                            // The date tests here match the other blocks, so any unmatched
                            // mDateRange leaves this block without a query.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // No date reaches this call, only the item set, work front and
                                // full schedule-type ID.
                                return DL_A_Tasks.NonLin_MI_SWF_DateAll_STId(DBConn, gCur.PhID2, Items, WF, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // The item set, work front and three-character type key are the
                                // filters here.
                                return DL_A_Tasks.NonLin_MI_SWF_DateAll_STType(DBConn, gCur.PhID2, Items, WF, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // This call spans all dates and schedule types for the item set
                                // and the one work front.
                                return DL_A_Tasks.NonLin_MI_SWF_DateAll_STAll(DBConn, gCur.PhID2, Items, WF, xSQL_Suffix);
                            }
                        }
                    }
                    else if (TVFilter.Nodes["WF"].Text.Contains("SS"))
                    {
                        // The same fourth-character "2" filter is applied to the work-front set as
                        // in the single-item branch.
                        List<string> WFs = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9).FindAll(p => p.Substring(3, 1) == "2");
                        // Both member lists are resolved before the date test, so a failure in
                        // either lookup discards the whole load.
                        if (mDateRange == "Day")
                        {
                            // The order of the ST tests holds here too: Single wins over Type, and
                            // Type wins over All.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // Items and WFs go to the call as two separate lists, and no
                                // pairing between their elements is made here.
                                return DL_A_Tasks.NonLin_MI_MWF_Date_STId(DBConn, gCur.PhID2, Items, WFs, xDateFrom, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // The three-character type key is taken only when this leaf is
                                // reached.
                                return DL_A_Tasks.NonLin_MI_MWF_Date_STType(DBConn, gCur.PhID2, Items, WFs, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // Only the two lists, the day and the suffix narrow this call
                                // besides phase.
                                return DL_A_Tasks.NonLin_MI_MWF_Date_STAll(DBConn, gCur.PhID2, Items, WFs, xDateFrom, xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "Month")
                        {
                            // Month leaves in this block read xDateFrom but never xDateTo.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // The two lists come before the month key, and the full
                                // schedule-type ID follows it.
                                return DL_A_Tasks.NonLin_MI_MWF_Month_STId(DBConn, gCur.PhID2, Items, WFs, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // A failure in either Substring ends in the catch and yields the
                                // empty list.
                                return DL_A_Tasks.NonLin_MI_MWF_Month_STType(DBConn, gCur.PhID2, Items, WFs, xDateFrom.Substring(0, 6), mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // Only the two lists and the month key narrow this call.
                                return DL_A_Tasks.NonLin_MI_MWF_Month_STAll(DBConn, gCur.PhID2, Items, WFs, xDateFrom.Substring(0, 6), xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "Range")
                        {
                            // This is the only date block in the MI/MWF group that forwards
                            // xDateTo.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // Eight arguments follow the connection pattern here: phase,
                                // items, work fronts, start, end, ID, suffix.
                                return DL_A_Tasks.NonLin_MI_MWF_DateFromTo_STId(DBConn, gCur.PhID2, Items, WFs, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // The dates are passed as received, and only the schedule-type ID
                                // is trimmed.
                                return DL_A_Tasks.NonLin_MI_MWF_DateFromTo_STType(DBConn, gCur.PhID2, Items, WFs, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // mSTID39 is not read on this path, so its length does not matter.
                                return DL_A_Tasks.NonLin_MI_MWF_DateFromTo_STAll(DBConn, gCur.PhID2, Items, WFs, xDateFrom, xDateTo, xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "All")
                        {
                            // Date-All leaves read neither date string, so callers may leave them
                            // unset for this mode.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // The item set, work-front set and full schedule-type ID are the
                                // only filters.
                                return DL_A_Tasks.NonLin_MI_MWF_DateAll_STId(DBConn, gCur.PhID2, Items, WFs, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // The item set, work-front set and type key are the only filters
                                // here.
                                return DL_A_Tasks.NonLin_MI_MWF_DateAll_STType(DBConn, gCur.PhID2, Items, WFs, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // This is the broadest query that still takes both member lists.
                                return DL_A_Tasks.NonLin_MI_MWF_DateAll_STAll(DBConn, gCur.PhID2, Items, WFs, xSQL_Suffix);
                            }
                        }
                    }
                    else if (TVFilter.Nodes["WF"].Text.Contains("All"))
                    {
                        // As in the single-item branch, this all-work-front list is built and then
                        // not passed on.
                        List<string> WFs = WorkFronts.xGetList6().Select(p => p.xID).ToList();
                        // Day is tested first, as in every block, so the date tests cost the same
                        // number of comparisons whatever the scope.
                        if (mDateRange == "Day")
                        {
                            // In MI/AWF calls the item set is followed directly by the date, with
                            // no work-front value between them.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // The item set, day and full schedule-type ID are sent.
                                return DL_A_Tasks.NonLin_MI_AWF_Date_STId(DBConn, gCur.PhID2, Items, xDateFrom, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // The item set, day and type key are sent.
                                return DL_A_Tasks.NonLin_MI_AWF_Date_STType(DBConn, gCur.PhID2, Items, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // Only the item set and the day narrow this call.
                                return DL_A_Tasks.NonLin_MI_AWF_Date_STAll(DBConn, gCur.PhID2, Items, xDateFrom, xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "Month")
                        {
                            // The month key is taken from xDateFrom as in the other Month leaves.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // For xDateFrom "20240630" the month argument is "202406".
                                return DL_A_Tasks.NonLin_MI_AWF_Month_STId(DBConn, gCur.PhID2, Items, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // Both the month key and the type key must be cut successfully
                                // before the call runs.
                                return DL_A_Tasks.NonLin_MI_AWF_Month_STType(DBConn, gCur.PhID2, Items, xDateFrom.Substring(0, 6), mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // Only the item set and the month key narrow this call.
                                return DL_A_Tasks.NonLin_MI_AWF_Month_STAll(DBConn, gCur.PhID2, Items, xDateFrom.Substring(0, 6), xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "Range")
                        {
                            // The start and end dates follow the item set directly.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // Both dates and the full ID are forwarded unchanged.
                                return DL_A_Tasks.NonLin_MI_AWF_DateFromTo_STId(DBConn, gCur.PhID2, Items, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // The dates stay whole, and the ID is trimmed to three characters.
                                return DL_A_Tasks.NonLin_MI_AWF_DateFromTo_STType(DBConn, gCur.PhID2, Items, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // No schedule-type value is sent here.
                                return DL_A_Tasks.NonLin_MI_AWF_DateFromTo_STAll(DBConn, gCur.PhID2, Items, xDateFrom, xDateTo, xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "All")
                        {
                            // The date-less leaves of the item-set group follow.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // Only the item set and the full schedule-type ID narrow this
                                // call.
                                return DL_A_Tasks.NonLin_MI_AWF_DateAll_STId(DBConn, gCur.PhID2, Items, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // Only the item set and the type key narrow this call.
                                return DL_A_Tasks.NonLin_MI_AWF_DateAll_STType(DBConn, gCur.PhID2, Items, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // This returns every task for the item set in the phase, across
                                // all work fronts, dates and schedule types.
                                return DL_A_Tasks.NonLin_MI_AWF_DateAll_STAll(DBConn, gCur.PhID2, Items, xSQL_Suffix);
                            }
                        }
                    }
                }
                else if (TVFilter.Nodes["Item"].Text.Contains("All"))
                {
                    // ResIDs keeps resource IDs whose first character is "2", but it is not passed
                    // to any AI call below. The AI calls take no item argument. Any failure in
                    // this lookup still empties the result through the catch.
                    List<string> ResIDs = Resources.xGetList9or12().FindAll(p => p.xID.Substring(0, 1) == "2").Select(p => p.xID).ToList();
                    // With item scope "All" no item argument is passed, so the calls below start
                    // with phase and then the work-front scope.
                    if (TVFilter.Nodes["WF"].Text.Contains("Single"))
                    {
                        // WF is the third local copy of gCur.WFID9, used only by the AI/SWF
                        // leaves.
                        string WF = gCur.WFID9;
                        // The same four date values are matched here, in the same order.
                        if (mDateRange == "Day")
                        {
                            // A label containing "Single" wins here even if it also contains
                            // "All".
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // The work-front ID follows phase directly, because no item
                                // argument is present.
                                return DL_A_Tasks.NonLin_AI_SWF_Date_STId(DBConn, gCur.PhID2, WF, xDateFrom, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // The type key is cut from mSTID39 just before this call.
                                return DL_A_Tasks.NonLin_AI_SWF_Date_STType(DBConn, gCur.PhID2, WF, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // Only the work front and the day narrow this call.
                                return DL_A_Tasks.NonLin_AI_SWF_Date_STAll(DBConn, gCur.PhID2, WF, xDateFrom, xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "Month")
                        {
                            // Month leaves here read only xDateFrom.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // For xDateFrom "20241201" the month argument is "202412".
                                return DL_A_Tasks.NonLin_AI_SWF_Month_STId(DBConn, gCur.PhID2, WF, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // A short xDateFrom or a short mSTID39 discards the result through
                                // the catch.
                                return DL_A_Tasks.NonLin_AI_SWF_Month_STType(DBConn, gCur.PhID2, WF, xDateFrom.Substring(0, 6), mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // Only the work front and the month key narrow this call.
                                return DL_A_Tasks.NonLin_AI_SWF_Month_STAll(DBConn, gCur.PhID2, WF, xDateFrom.Substring(0, 6), xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "Range")
                        {
                            // The start and end dates follow the work-front ID.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // The dates and the full ID are forwarded as received.
                                return DL_A_Tasks.NonLin_AI_SWF_DateFromTo_STId(DBConn, gCur.PhID2, WF, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // The dates stay whole, and the ID is trimmed to three characters.
                                return DL_A_Tasks.NonLin_AI_SWF_DateFromTo_STType(DBConn, gCur.PhID2, WF, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // No schedule-type value is sent here.
                                return DL_A_Tasks.NonLin_AI_SWF_DateFromTo_STAll(DBConn, gCur.PhID2, WF, xDateFrom, xDateTo, xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "All")
                        {
                            // These leaves take no date, only the work front and the schedule-type
                            // scope.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // The work front and the full schedule-type ID are the filters
                                // here.
                                return DL_A_Tasks.NonLin_AI_SWF_DateAll_STId(DBConn, gCur.PhID2, WF, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // The work front and the type key are the filters here.
                                return DL_A_Tasks.NonLin_AI_SWF_DateAll_STType(DBConn, gCur.PhID2, WF, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // This spans every item, date and schedule type for the one work
                                // front.
                                return DL_A_Tasks.NonLin_AI_SWF_DateAll_STAll(DBConn, gCur.PhID2, WF, xSQL_Suffix);
                            }
                        }
                    }
                    else if (TVFilter.Nodes["WF"].Text.Contains("SS"))
                    {
                        // The same fourth-character "2" filter is applied to the work-front set.
                        List<string> WFs = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9).FindAll(p => p.Substring(3, 1) == "2");
                        // The filtered WFs list is the only scope value in the AI/MWF leaves
                        // besides phase.
                        if (mDateRange == "Day")
                        {
                            // The ST tests repeat in the same Single, Type, All order.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // The work-front list follows phase directly.
                                return DL_A_Tasks.NonLin_AI_MWF_Date_STId(DBConn, gCur.PhID2, WFs, xDateFrom, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // The type key is taken just before the call.
                                return DL_A_Tasks.NonLin_AI_MWF_Date_STType(DBConn, gCur.PhID2, WFs, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // Only the work-front list and the day narrow this call.
                                return DL_A_Tasks.NonLin_AI_MWF_Date_STAll(DBConn, gCur.PhID2, WFs, xDateFrom, xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "Month")
                        {
                            // Month keys are six characters of xDateFrom here too.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // The month key and the full schedule-type ID follow the
                                // work-front list.
                                return DL_A_Tasks.NonLin_AI_MWF_Month_STId(DBConn, gCur.PhID2, WFs, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // Either Substring failing returns the empty list.
                                return DL_A_Tasks.NonLin_AI_MWF_Month_STType(DBConn, gCur.PhID2, WFs, xDateFrom.Substring(0, 6), mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // Only the work-front list and the month key narrow this call.
                                return DL_A_Tasks.NonLin_AI_MWF_Month_STAll(DBConn, gCur.PhID2, WFs, xDateFrom.Substring(0, 6), xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "Range")
                        {
                            // Only these Range leaves in this group read xDateTo.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // Both dates and the full ID are forwarded.
                                return DL_A_Tasks.NonLin_AI_MWF_DateFromTo_STId(DBConn, gCur.PhID2, WFs, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // The dates stay whole, and the ID is trimmed.
                                return DL_A_Tasks.NonLin_AI_MWF_DateFromTo_STType(DBConn, gCur.PhID2, WFs, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // No schedule-type value is sent.
                                return DL_A_Tasks.NonLin_AI_MWF_DateFromTo_STAll(DBConn, gCur.PhID2, WFs, xDateFrom, xDateTo, xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "All")
                        {
                            // No date is read in these leaves.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // The work-front list and the full ID are the filters here.
                                return DL_A_Tasks.NonLin_AI_MWF_DateAll_STId(DBConn, gCur.PhID2, WFs, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // The work-front list and the type key are the filters here.
                                return DL_A_Tasks.NonLin_AI_MWF_DateAll_STType(DBConn, gCur.PhID2, WFs, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // This spans every item, date and schedule type for the filtered
                                // work-front set.
                                return DL_A_Tasks.NonLin_AI_MWF_DateAll_STAll(DBConn, gCur.PhID2, WFs, xSQL_Suffix);
                            }
                        }
                    }
                    else if (TVFilter.Nodes["WF"].Text.Contains("All"))
                    {
                        // The all-work-front list is built here too and not used by the AI/AWF
                        // calls.
                        List<string> WFs = WorkFronts.xGetList6().Select(p => p.xID).ToList();
                        // Neither an item nor a work-front value reaches these calls, so the date
                        // and schedule type are the only scope beyond phase.
                        if (mDateRange == "Day")
                        {
                            // As elsewhere, "Single" is tested before "Type" and "All".
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // Besides phase and the suffix, this call takes only the day and
                                // the full schedule-type ID.
                                return DL_A_Tasks.NonLin_AI_AWF_Date_STId(DBConn, gCur.PhID2, xDateFrom, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // Besides phase and the suffix, this call takes only the day and
                                // the type key.
                                return DL_A_Tasks.NonLin_AI_AWF_Date_STType(DBConn, gCur.PhID2, xDateFrom, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // Only the day narrows this call besides phase.
                                return DL_A_Tasks.NonLin_AI_AWF_Date_STAll(DBConn, gCur.PhID2, xDateFrom, xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "Month")
                        {
                            // The month key is cut from xDateFrom as in every Month leaf.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // For xDateFrom "20250210" and ID "LMN000777", this call receives
                                // "202502" and "LMN000777".
                                return DL_A_Tasks.NonLin_AI_AWF_Month_STId(DBConn, gCur.PhID2, xDateFrom.Substring(0, 6), mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // For the same inputs, this call would receive "202502" and "LMN".
                                return DL_A_Tasks.NonLin_AI_AWF_Month_STType(DBConn, gCur.PhID2, xDateFrom.Substring(0, 6), mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // Only the month key narrows this call besides phase.
                                return DL_A_Tasks.NonLin_AI_AWF_Month_STAll(DBConn, gCur.PhID2, xDateFrom.Substring(0, 6), xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "Range")
                        {
                            // The two date bounds follow phase directly.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // Both dates and the full ID are forwarded as received.
                                return DL_A_Tasks.NonLin_AI_AWF_DateFromTo_STId(DBConn, gCur.PhID2, xDateFrom, xDateTo, mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // The dates stay whole, and the ID is trimmed to three characters.
                                return DL_A_Tasks.NonLin_AI_AWF_DateFromTo_STType(DBConn, gCur.PhID2, xDateFrom, xDateTo, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // Only the date range narrows this call besides phase.
                                return DL_A_Tasks.NonLin_AI_AWF_DateFromTo_STAll(DBConn, gCur.PhID2, xDateFrom, xDateTo, xSQL_Suffix);
                            }
                        }
                        else if (mDateRange == "All")
                        {
                            // This is the last block tested; if the ST label matches none of its
                            // words here, control reaches the final empty-list return.
                            if (TVFilter.Nodes["ST"].Text.Contains("Single"))
                            {
                                // AI/AWF with Date-All narrows only by phase and schedule type.
                                // With ST "All", only gCur.PhID2 and the suffix limit the rows.
                                return DL_A_Tasks.NonLin_AI_AWF_DateAll_STId(DBConn, gCur.PhID2,  mSTID39, xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("Type"))
                            {
                                // Only phase, the type key and the suffix are sent.
                                return DL_A_Tasks.NonLin_AI_AWF_DateAll_STType(DBConn, gCur.PhID2, mSTID39.Substring(0, 3), xSQL_Suffix);
                            }
                            else if (TVFilter.Nodes["ST"].Text.Contains("All"))
                            {
                                // With every scope set to "All", this is the call with the fewest
                                // arguments in the table.
                                return DL_A_Tasks.NonLin_AI_AWF_DateAll_STAll(DBConn, gCur.PhID2, xSQL_Suffix);
                            }
                        }
                    }
                }
                // This is reached when a node's text or mDateRange matches none of the handled
                // values.
                return new List<Task>();
            }
            catch
            {
                // Every exception is swallowed and reported as an empty list. This covers TreeView
                // node lookups by key, Substring bounds, null fields and data-access errors alike.
                return new List<Task>();
            }
        }

        #endregion
    }
}
