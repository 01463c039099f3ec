/*
 * Picks and runs the data loads behind a filtered task view, a strip chart and a per-user data
 * sheet on this form, steered by the texts of filter tree nodes and by form-level mode fields.
 * xGetData reads the Item and WF node texts and the mDateRange and mCHRange fields to choose one
 * DL_A_Tasks loader from a grid of item scope, work-front scope, date mode and range mode. The two
 * suffix builders turn the App and Field nodes into " AND ..." SQL condition text. GenStripChart1
 * relies on CreateRepdef to turn the same Item and WF node texts into a chart definition and ID
 * lists before it loads and draws. The user-data part keeps the chosen day in mDate1: the date
 * buttons and calendar move it, and PopDPRUserData reads it when Show is pressed and writes it
 * into the shared gCur.Date before querying. Failures are mostly caught where they occur, and are
 * either shown in a message box or dropped.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Menu;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmPTMRFI_Linear : Form
    {
        /// <summary>
        /// Chooses at most one DL_A_Tasks loader through three levels of choice in order: the Item
        /// node text (Single, SS, All), then the WF node text (Single, SS, All), then mDateRange
        /// (Day, Month, Range, All), with mCHRange picking the CHFromTo or CHAll form. Every chosen
        /// loader gets gCur.PhID1 and xSQL_Suffix, and the date and RD bounds go only to the forms
        /// that take them. When no text or mode matches, control falls through to the empty list at
        /// the end.
        /// </summary>
        List<Task> xGetData(SqlConnection DBConn, string xDateFrom, string xDateTo, double xRDFrom, double xRDTo, string xSQL_Suffix)
        {
            try
            {
                List<Task> xTasks = new List<Task>();
                // The Contains tests are ordered, so a node text that holds more than one keyword
                // is treated as the first one tested: Single, then SS, then All.
                if (this.TVFilter.Nodes["Item"].Text.Contains("Single"))
                {
                    // The single-item ID comes from the shared gCur selection rather than from a
                    // parameter, so gCur must already hold the current item before this runs.
                    string xItem = gCur.ItemID9;
                    if (this.TVFilter.Nodes["WF"].Text.Contains("Single"))
                    {
                        string xWF = gCur.WFID9;
                        // Day passes xDateFrom whole, Month passes only its first six characters,
                        // Range passes both xDateFrom and xDateTo, and All passes no dates;
                        // xDateTo is used only in Range mode.
                        if (mDateRange == "Day")
                        {
                            // An mCHRange of exactly "Range" selects the CHFromTo form, which also
                            // takes xRDFrom and xRDTo; any other value, not only "All", selects
                            // CHAll, and the RD bounds are then ignored.
                            if (mCHRange == "Range")
                                return DL_A_Tasks.SI_SWF_Date_CHFromTo(DBConn, gCur.PhID1, xItem, xWF, xDateFrom, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.SI_SWF_Date_CHAll(DBConn, gCur.PhID1, xItem, xWF, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            // If xDateFrom is yyyyMMdd text, Substring(0, 6) leaves yyyyMM; a
                            // string shorter than six characters throws, and the catch below turns
                            // that into a message and an empty list.
                            if (mCHRange == "Range")
                                return DL_A_Tasks.SI_SWF_Month_CHFromto(DBConn, gCur.PhID1, xItem, xWF, xDateFrom.Substring(0, 6), xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.SI_SWF_Month_CHAll(DBConn, gCur.PhID1, xItem, xWF, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.SI_SWF_DateFromTo_CHFromTo(DBConn, gCur.PhID1, xItem, xWF, xDateFrom, xDateTo, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.SI_SWF_DateFromTo_CHAll(DBConn, gCur.PhID1, xItem, xWF, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.SI_SWF_DateAll_CHFromTo(DBConn, gCur.PhID1, xItem, xWF, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.SI_SWF_DateAll_CHAll(DBConn, gCur.PhID1, xItem, xWF, xSQL_Suffix);
                        }
                        
                    }
                    else if (this.TVFilter.Nodes["WF"].Text.Contains("SS"))
                    {
                        // Only set members whose ID begins with "1" are kept as work fronts; the
                        // set is looked up by gCur.WFSSID9.
                        List<string> xWFs = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9).FindAll(p => p.Substring(0, 1) == "1");
                        if (mDateRange == "Day")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.SI_MWF_Date_CHFromTo(DBConn, gCur.PhID1, xItem, xWFs, xDateFrom, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.SI_MWF_Date_CHAll(DBConn, gCur.PhID1, xItem, xWFs, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.SI_MWF_Month_CHFromto(DBConn, gCur.PhID1, xItem, xWFs, xDateFrom.Substring(0, 6), xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.SI_MWF_Month_CHAll(DBConn, gCur.PhID1, xItem, xWFs, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.SI_MWF_DateFromTo_CHFromTo(DBConn, gCur.PhID1, xItem, xWFs, xDateFrom, xDateTo, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.SI_MWF_DateFromTo_CHAll(DBConn, gCur.PhID1, xItem, xWFs, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.SI_MWF_DateAll_CHFromTo(DBConn, gCur.PhID1, xItem, xWFs, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.SI_MWF_DateAll_CHAll(DBConn, gCur.PhID1, xItem, xWFs, xSQL_Suffix);
                        }
                    }
                    else if (this.TVFilter.Nodes["WF"].Text.Contains("All"))
                    {
                        List<string> xWFs = WorkFronts.xGetList9By3(gCur.WFID3).Select(p => p.xID).ToList();
                        if (mDateRange == "Day")
                        {
                            // With all work fronts, the loaders take no work-front argument, so
                            // only phase, item, date and RD values and the suffix go through.
                            if (mCHRange == "Range")
                                return DL_A_Tasks.SI_AWF_Day_CHFromTo(DBConn, gCur.PhID1, xItem, xDateFrom, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.SI_AWF_Day_CHAll(DBConn, gCur.PhID1, xItem, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.SI_AWF_Month_CHFromTo(DBConn, gCur.PhID1, xItem, xDateFrom.Substring(0, 6), xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.SI_AWF_Month_CHAll(DBConn, gCur.PhID1, xItem, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.SI_AWF_DateFromTo_CHFromTo(DBConn, gCur.PhID1, xItem, xDateFrom, xDateTo, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.SI_AWF_DateFromTo_CHAll(DBConn, gCur.PhID1, xItem, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.SI_AWF_DateAll_CHFromTo(DBConn, gCur.PhID1, xItem, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.SI_AWF_DateAll_CHAll(DBConn, gCur.PhID1, xItem, xSQL_Suffix);
                        }
                        
                    }
                }
                else if (this.TVFilter.Nodes["Item"].Text.Contains("SS"))
                {
                    // The item set is used with every member ID; no first-character filter is
                    // applied, unlike the work-front sets.
                    List<string> xItems = SSs.xGetLstSSMemberID_BySSID(gCur.ItemSSID);
                    if (this.TVFilter.Nodes["WF"].Text.Contains("Single"))
                    {
                        string xWF = gCur.WFID9;
                        if (mDateRange == "Day")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.MI_SWF_Date_CHFromTo(DBConn, gCur.PhID1, xItems, xWF, xDateFrom, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.MI_SWF_Date_CHAll(DBConn, gCur.PhID1, xItems, xWF, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.MI_SWF_Month_CHFromto(DBConn, gCur.PhID1, xItems, xWF, xDateFrom.Substring(0, 6), xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.MI_SWF_Month_CHAll(DBConn, gCur.PhID1, xItems, xWF, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.MI_SWF_DateFromTo_CHFromTo(DBConn, gCur.PhID1, xItems, xWF, xDateFrom, xDateTo, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.MI_SWF_DateFromTo_CHAll(DBConn, gCur.PhID1, xItems, xWF, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.MI_SWF_DateAll_CHFromTo(DBConn, gCur.PhID1, xItems, xWF, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.MI_SWF_DateAll_CHAll(DBConn, gCur.PhID1, xItems, xWF, xSQL_Suffix);
                        }
                    }
                    else if (this.TVFilter.Nodes["WF"].Text.Contains("SS"))
                    {
                        // Same leading-"1" filtering of work-front set members as in the
                        // single-item branch.
                        List<string> xWFs = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9).FindAll(p => p.Substring(0, 1) == "1");
                        if (mDateRange == "Day")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.MI_MWF_Date_CHFromTo(DBConn, gCur.PhID1, xItems, xWFs, xDateFrom, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.MI_MWF_Date_CHAll(DBConn, gCur.PhID1, xItems, xWFs, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.MI_MWF_Month_CHFromto(DBConn, gCur.PhID1, xItems, xWFs, xDateFrom.Substring(0, 6), xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.MI_MWF_Month_CHAll(DBConn, gCur.PhID1, xItems, xWFs, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.MI_MWF_DateFromTo_CHFromTo(DBConn, gCur.PhID1, xItems, xWFs, xDateFrom, xDateTo, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.MI_MWF_DateFromTo_CHAll(DBConn, gCur.PhID1, xItems, xWFs, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.MI_MWF_DateAll_CHFromTo(DBConn, gCur.PhID1, xItems, xWFs, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.MI_MWF_DateAll_CHAll(DBConn, gCur.PhID1, xItems, xWFs, xSQL_Suffix);
                        }
                    }
                    else if (this.TVFilter.Nodes["WF"].Text.Contains("All"))
                    {
                        List<string> xWFs = WorkFronts.xGetList9By3(gCur.WFID3).Select(p => p.xID).ToList();
                        if (mDateRange == "Day")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.MI_AWF_Day_CHFromTo(DBConn, gCur.PhID1, xItems, xDateFrom, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.MI_AWF_Day_CHAll(DBConn, gCur.PhID1, xItems, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.MI_AWF_Month_CHFromTo(DBConn, gCur.PhID1, xItems, xDateFrom.Substring(0, 6), xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.MI_AWF_Month_CHAll(DBConn, gCur.PhID1, xItems, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.MI_AWF_DateFromTo_CHFromTo(DBConn, gCur.PhID1, xItems, xDateFrom, xDateTo, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.MI_AWF_DateFromTo_CHAll(DBConn, gCur.PhID1, xItems, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.MI_AWF_DateAll_CHFromTo(DBConn, gCur.PhID1, xItems, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.MI_AWF_DateAll_CHAll(DBConn, gCur.PhID1, xItems, xSQL_Suffix);
                        }
                        
                    }
                }
                else if (this.TVFilter.Nodes["Item"].Text.Contains("All"))
                {
                    List<string> xItems = Resources.xGetList9or12().FindAll(p => p.xID.Substring(0, 1) == "1").Select(p => p.xID).ToList();
                    if (this.TVFilter.Nodes["WF"].Text.Contains("Single"))
                    {
                        string xWF = gCur.WFID9;
                        if (mDateRange == "Day")
                        {
                            // With all items, no item argument is passed; the loader receives only
                            // phase, work front, date and RD values and the suffix.
                            if (mCHRange == "Range")
                                return DL_A_Tasks.AI_SWF_Date_CHFromTo(DBConn, gCur.PhID1, xWF, xDateFrom, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.AI_SWF_Date_CHAll(DBConn, gCur.PhID1, xWF, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.AI_SWF_Month_CHFromto(DBConn, gCur.PhID1, xWF, xDateFrom.Substring(0, 6), xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.AI_SWF_Month_CHAll(DBConn, gCur.PhID1, xWF, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.AI_SWF_DateFromTo_CHFromTo(DBConn, gCur.PhID1, xWF, xDateFrom, xDateTo, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.AI_SWF_DateFromTo_CHAll(DBConn, gCur.PhID1, xWF, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.AI_SWF_DateAll_CHFromTo(DBConn, gCur.PhID1, xWF, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.AI_SWF_DateAll_CHAll(DBConn, gCur.PhID1, xWF, xSQL_Suffix);
                        }
                    }
                    else if (this.TVFilter.Nodes["WF"].Text.Contains("SS"))
                    {
                        List<string> xWFs = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9).FindAll(p => p.Substring(0, 1) == "1");
                        if (mDateRange == "Day")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.AI_MWF_Date_CHFromTo(DBConn, gCur.PhID1, xWFs, xDateFrom, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.AI_MWF_Date_CHAll(DBConn, gCur.PhID1, xWFs, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.AI_MWF_Month_CHFromto(DBConn, gCur.PhID1, xWFs, xDateFrom.Substring(0, 6), xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.AI_MWF_Month_CHAll(DBConn, gCur.PhID1, xWFs, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.AI_MWF_DateFromTo_CHFromTo(DBConn, gCur.PhID1, xWFs, xDateFrom, xDateTo, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.AI_MWF_DateFromTo_CHAll(DBConn, gCur.PhID1, xWFs, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.AI_MWF_DateAll_CHFromTo(DBConn, gCur.PhID1, xWFs, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.AI_MWF_DateAll_CHAll(DBConn, gCur.PhID1, xWFs, xSQL_Suffix);
                        }
                    }
                    else if (this.TVFilter.Nodes["WF"].Text.Contains("All"))
                    {
                        List<string> xWFs = WorkFronts.xGetList9By3(gCur.WFID3).Select(p => p.xID).ToList();
                        if (mDateRange == "Day")
                        {
                            // With all items and all work fronts, only phase, date and RD values
                            // and the suffix reach the loader.
                            if (mCHRange == "Range")
                                return DL_A_Tasks.AI_AWF_Day_CHFromTo(DBConn, gCur.PhID1, xDateFrom, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, gCur.PhID1, xDateFrom, xSQL_Suffix);
                        }
                        else if (mDateRange == "Month")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.AI_AWF_Month_CHFromTo(DBConn, gCur.PhID1, xDateFrom.Substring(0, 6), xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.AI_AWF_Month_CHAll(DBConn, gCur.PhID1, xDateFrom.Substring(0, 6), xSQL_Suffix);
                        }
                        else if (mDateRange == "Range")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.AI_AWF_DateFromTo_CHFromTo(DBConn, gCur.PhID1, xDateFrom, xDateTo, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.AI_AWF_DateFromTo_CHAll(DBConn, gCur.PhID1, xDateFrom, xDateTo, xSQL_Suffix);
                        }
                        else if (mDateRange == "All")
                        {
                            if (mCHRange == "Range")
                                return DL_A_Tasks.AI_AWF_DateAll_CHFromTo(DBConn, gCur.PhID1, xRDFrom, xRDTo, xSQL_Suffix);
                            else
                                return DL_A_Tasks.AI_AWF_DateAll_CHAll(DBConn, gCur.PhID1, xSQL_Suffix);
                        }                        
                    }
                }
                // Reached only when a node text or mode value matched none of the branches above;
                // the caller gets an empty list rather than null.
                return new List<Task>();
            }
            catch (Exception e)
            {
                // Any exception, such as a failing loader or a too-short date string, is shown to
                // the user, and the caller receives an empty list instead of the exception.
                MessageBox.Show(e.Message);
                return new List<Task>();
            }
        }

        /// <summary>
        /// Maps the App node's lowercased text to an approval code and returns it as an extra
        /// condition on xApproval, or returns empty text when no filter applies. For example, node
        /// text "Approved 2 (5)" lowercases to "approved 2 (5)", matches "approved 2" and yields "
        /// AND xApproval = '4'".
        /// </summary>
        private string xGetFilterDataSuffix1()
        {
            try
            {
                string mApp = this.TVFilter.Nodes["App"].Text.ToLower();
                // "all" is tested first, so any text that contains it disables the filter,
                // whatever else the text holds.
                if (mApp.Contains("all"))
                {
                    return "";
                }
                else if (mApp.Contains("rejected 2"))
                {
                    // Each label maps to a fixed code from -2 to 4, and the code is later written
                    // inside quotes, so the SQL compares against a string literal.
                    mApp = "-2";
                }
                else if (mApp.Contains("rejected 1"))
                {
                    mApp = "-1";
                }
                else if (mApp.Contains("submitted"))
                {
                    mApp = "0";
                }
                else if (mApp.Contains("onhold 1"))
                {
                    mApp = "1";
                }
                else if (mApp.Contains("approved 1"))
                {
                    mApp = "2";
                }
                else if (mApp.Contains("onhold 2"))
                {
                    mApp = "3";
                }
                else if (mApp.Contains("approved 2"))
                {
                    mApp = "4";
                }
                else
                {
                    // An unrecognised label also means no filter rather than an error.
                    return "";
                }
                // The leading space and AND let the result be appended directly after an existing
                // WHERE condition.
                return " AND xApproval = '" + mApp + "'";
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return "";
            }
        }

        /// <summary>
        /// Turns mFilterField, held as "column:value", into an equality condition unless the Field
        /// node text contains "all". For example, "xCol:A'B" splits into "xCol" and "A'B" and
        /// yields " AND xCol = 'A''B'".
        /// </summary>
        private string xGetFilterDataSuffix2 ()
        {
            try
            {
                if (this.TVFilter.Nodes["Field"].Text.ToLower().Contains("all"))
                {
                    return "";
                }
                // Split cuts at every colon and only the first two parts are used, so a value that
                // contains a further colon loses everything after it.
                List<string> mFields = this.mFilterField.Split(':').ToList();
                // Text without a colon splits into a single part, so no condition is added; a null
                // mFilterField throws, and the catch also returns empty text.
                if (mFields.Count < 2)
                {
                    return "";
                }                
                // Single quotes in the value are doubled so the value stays inside its SQL quotes;
                // the column part is inserted as it is.
                return " AND " + mFields[0] + " = '" + mFields[1].Replace("'", "''") + "'";
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return "";
            }
        }                
                        

        /// <summary>
        /// Stores the checkbox state as the text "true" or "false" under RTImageSave in the
        /// application's per-user registry key, so the choice persists between runs; registry
        /// failures are ignored.
        /// </summary>
        private void chkImagesSaveToLocal_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkImagesSaveToLocal.Checked == true)
                {
                    Application.UserAppDataRegistry.SetValue("RTImageSave", "true");
                }
                else
                {
                    Application.UserAppDataRegistry.SetValue("RTImageSave", "false");
                }
            }
            catch
            {

            }
        }
        private void btnImagesOpen_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Builds a strip chart in the SPSCRep spreadsheet. It clears the sheet, takes the
        /// definition and the item and work-front ID lists from CreateRepdef, sets the definition
        /// ID to "000000" and the stored strip chart settings, loads data for those lists through
        /// MultiTasks.DL_MI_MWF, then has GenStripChart.GenerateSPMI draw into the document. Errors
        /// are dropped silently, which leaves whatever part of the sheet was already written.
        /// </summary>
        private void GenStripChart1()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // BeginUpdate holds redrawing until the EndUpdate in finally, which runs on
                // success and on error alike, so the sheet does not stay frozen.
                SPSCRep.BeginUpdate();
                SPSCRep.ActiveWorksheet.GetUsedRange().Clear();
                StripChartDef xRepDef = new StripChartDef();
                List<string> xLstItem9 = new List<string>();
                List<string> xLstWF9 = new List<string>();
                CreateRepdef(out xRepDef, out xLstItem9, out xLstWF9);
                xRepDef.xID = "000000";
                xRepDef.xSetting = GVar.PTM.Sel.StripchartSettings;
                // The connection opens only after the definition is built, and the finally closes
                // it whether or not loading succeeds.
                DBConn.Open();
                MultiTasks.DL_MI_MWF(DBConn, gCur.PhID1, xLstItem9, xLstWF9);
                GenStripChart.GenerateSPMI(SPSCRep.Document, xRepDef);
            }
            catch
            {
            }
            finally
            {
                SPSCRep.EndUpdate();
                this.Cursor = Cursors.Default;
                DBConn.Close();
            }
        }
        /// <summary>
        /// Turns the Item and WF node texts into chart labels and ID lists, using the same Single,
        /// SS, All choices as xGetData, and reports whether it succeeded. The phase label is "SI"
        /// plus gCur.PhID1, and item and work-front labels are "SI" plus the single ID, "SS" plus
        /// the set ID, or "All". It returns false when either node text matches none of the three
        /// keywords or when a lookup throws.
        /// </summary>
        private bool CreateRepdef(out StripChartDef xRepDef, out List<string> xLstItem9, out List<string> xLstWF9)
        {
            // The out values are created before the try, so even on a false return the caller
            // holds non-null objects that may be partly filled.
            xRepDef = new StripChartDef();
            xLstItem9 = new List<string>();
            xLstWF9 = new List<string> ();
            try
            {
                xRepDef.xPhase = "SI" + gCur.PhID1;
                if (this.TVFilter.Nodes["Item"].Text.Contains("Single"))
                {
                    xRepDef.xItem = "SI" + gCur.ItemID9;
                    xLstItem9.Add(gCur.ItemID9);
                }
                else if (this.TVFilter.Nodes["Item"].Text.Contains("SS"))
                {
                    xRepDef.xItem = "SS" + gCur.ItemSSID;
                    xLstItem9.AddRange(SSs.xGetLstSSMemberID_BySSID(gCur.ItemSSID));
                }
                else if (this.TVFilter.Nodes["Item"].Text.Contains("All"))
                {
                    xRepDef.xItem = "All";
                    // All items come from Resources.xGetList9, filtered to IDs starting with "1";
                    // xGetData uses xGetList9or12 for the same choice.
                    xLstItem9.AddRange(Resources.xGetList9().FindAll(p => p.xID.Substring(0, 1) == "1").Select(p => p.xID).ToList());
                }
                else
                {
                    return false;
                }
                if (this.TVFilter.Nodes["WF"].Text.Contains("Single"))
                {
                    xRepDef.xWF = "SI" + gCur.WFID9;
                    xLstWF9.Add(gCur.WFID9);
                }
                else if (this.TVFilter.Nodes["WF"].Text.Contains("SS"))
                {
                    xRepDef.xWF = "SS" + gCur.WFSSID9;
                    // Work-front set members are added here without a first-character filter,
                    // whereas xGetData keeps only members that start with "1".
                    xLstWF9.AddRange(SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9));
                }
                else if (this.TVFilter.Nodes["WF"].Text.Contains("All"))
                {
                    xRepDef.xWF = "All";
                    // All work fronts are those from WorkFronts.xGetList9ByType("1"), not the
                    // gCur.WFID3-based list that xGetData builds.
                    xLstWF9.AddRange(WorkFronts.xGetList9ByType("1").Select(p => p.xID).ToList());
                }
                else
                {
                    return false;
                }
                xRepDef.xStrSSID = "-";
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Fills SpShUserData with one user's tasks for the day, the month or all time, as chosen
        /// by the radio buttons. The user must be a level-2 node in TVUserData. The day is mDate1,
        /// which is also written into the shared gCur.Date as yyyyMMdd, so other code that reads
        /// gCur.Date sees this date afterwards. Errors are dropped silently.
        /// </summary>
        private void PopDPRUserData(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                // Level 2 is treated as the user level; a null selection or a node at any other
                // depth shows a prompt and loads nothing.
                if (this.TVUserData.SelectedNode == null || this.TVUserData.SelectedNode.Level != 2)
                {
                    MessageBox.Show("Select User");
                    return;
                }
                string xUserID = "";

                this.SpShUserData.BeginUpdate();
                gCur.Date = this.mDate1.ToString("yyyyMMdd");
                string mDateGrpPara = "";
                // Day passes the full yyyyMMdd date and Month passes its first six characters,
                // yyyyMM; for All the parameter stays empty and no loader receives it.
                if (this.rbtnUserDataDay.Checked == true)
                    mDateGrpPara = gCur.Date;
                else if (this.rbtnUserDataMonth.Checked == true)
                    mDateGrpPara = gCur.Date.Substring(0, 6);                
                List<Task> xData = new List<Task>();
                if (this.TVUserData.SelectedNode.Level == 2)
                {
                    xUserID= TV.SelectedNode.Name;
                    // IDs that carry a "999" prefix lose it before querying, so "999123" becomes
                    // "123".
                    if (xUserID.StartsWith("999"))
                    {
                        xUserID = xUserID.Substring(3);
                    }
                }
                // The three checks are independent, so when none of the buttons is checked xData
                // stays empty and the sheet is filled from an empty list.
                if (this.rbtnUserDataDay.Checked == true)
                {
                    xData = DL_A_Tasks.AI_AWF_Date_CHAll_User(DBConn, gCur.PhID1, xUserID, mDateGrpPara);
                }
                if (this.rbtnUserDataMonth.Checked == true)
                {
                    xData = DL_A_Tasks.AI_AWF_Month_CHAll_User(DBConn, gCur.PhID1, xUserID, mDateGrpPara);
                }
                if (this.rbtnUserDataAll.Checked == true)
                {
                    // The all-time result is narrowed in memory to rows whose xUserId equals the
                    // stripped ID.
                    xData = DL_A_Tasks.AI_AWF_DateAll_CHAll_User(DBConn, gCur.PhID1, xUserID).FindAll(p=>p.xUserId == xUserID);
                }
                                                
                xPopSPSH(this.SpShUserData.Document, xData, "UserData");
            }
            catch
            {

            }
            finally
            {
                this.SpShUserData.EndUpdate();
            }
        }
        /// <summary>
        /// Moves the user-data date back one day and shows it as dd.MM.yyyy; this handler only
        /// changes the date and its display and loads no data.
        /// </summary>
        private void btnUserDataDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                this.mDate1 = this.mDate1.AddDays(-1);
                this.txtUserDataDate.Text = this.mDate1.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same as the previous-day handler, but moves the date one day forward.
        /// </summary>
        private void btnUserDataDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                this.mDate1 = this.mDate1.AddDays(1);
                this.txtUserDataDate.Text = this.mDate1.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }
        /// <summary>
        /// mCalCaller = 1 records that the user-data date box opened the calendar. The calendar opens
        /// at the current date.
        /// </summary>
        private void txtUserDataDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                this.mCalCaller = 1;
                this.xUserDataCalender.SelectionStart = this.mDate1;
                this.xUserDataCalender.Visible = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Hides the calendar and takes SelectionStart as the new mDate1, so only the first day of
        /// a dragged range is kept.
        /// </summary>
        private void xUserDataCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                this.xUserDataCalender.Visible = false;
                this.mDate1 = this.xUserDataCalender.SelectionStart;
                this.txtUserDataDate.Text = this.mDate1.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens a connection for the length of one PopDPRUserData call; the finally closes it and
        /// restores the cursor even when opening or loading fails.
        /// </summary>
        private void btnUserDataShow_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                this.PopDPRUserData(DBConn, this.TVUserData);
                DBConn.Close();
            }
            catch
            {

            }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void TVUserData_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Clears the sheet on every selection change, so a previously shown user's data
                // does not stay beside a new selection.
                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
                if (this.TVUserData.SelectedNode == null)
                    return;
                // A level-4 node is replaced by its parent. Setting SelectedNode raises
                // AfterSelect again, and that second pass sees level 3 and stops.
                if (this.TVUserData.SelectedNode.Level == 4)
                    this.TVUserData.SelectedNode = this.TVUserData.SelectedNode.Parent;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds a "Save File" entry to the spreadsheet's context menu each time the menu is about
        /// to show, wired to SpShUserData_ClickHandler.
        /// </summary>
        private void SpShUserData_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xMenuItem = new SpreadsheetMenuItem("Save File", SpShUserData_ClickHandler);
                e.Menu.Items.Add(xMenuItem);
            }
            catch
            {
            }
        }
    }
}
