/*
 * Deletes plans (計畫) and reports (回報) from two places with a single call: a DBDel_ step that works
 * on the given SqlConnection, then the MTDel_ routine with the same selector. Each wrapper runs
 * the DBDel_ step first and calls the MTDel_ step only when the first returns true. In every
 * wrapper except Del_Plan_All, the MTDel_ result becomes the return value. A catch-all turns any
 * exception from either step into false, so callers get only a bool and cannot tell which step
 * failed. Plan and DPR wrappers with the same selector share one MTDel_ routine; only the database
 * step differs.
 */
using System.Collections.Generic;
using DevExpress.XtraScheduler;
using System.Net.Mail;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Serialization;
using DevExpress.XtraGantt;
using DevExpress.XtraGantt.Localization;
using DevExpress.XtraGantt.Native;
using DevExpress.XtraGantt.Printing;
using DevExpress.XtraGantt.Services;
using DevExpress.XtraGantt.Services.Implementation;
using System.Data.SqlClient;


namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region for Plan para 指定序工项， CompID
        // 刪除某件計畫(CompID)
        private static bool Del_Plan_Single(SqlConnection DBConn, string xPhaseID, string xID)
        {
            // Both steps sit inside one try, so an exception from DBDel_Plan_Single or from
            // MTDel_Single comes back as false instead of reaching the caller.
            try
            {
                // The database delete goes first, and the early return means MTDel_Single is never
                // called when it reports false, so that side is left as it was by this method.
                if (!DBDel_Plan_Single(DBConn, xPhaseID, xID)) { return false; }
                // Once the rows are gone this call alone decides the result: DB true with
                // MTDel_Single false returns false even though the database deletion has already
                // happened.
                return MTDel_Single(xPhaseID, xID);
            }
            catch
            {
                // Every exception type lands here. If the throw came from MTDel_Single, the
                // database deletion has already run and nothing here reverses it.
                return false;
            }
        }
        // 刪除某些計畫(CompID)
        private static bool Del_Plan_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID)
        {
            try
            {
                // The list goes unchanged to DBDel_Plan_Lst and then to MTDel_LstID. This wrapper
                // does no null or empty check, so those callees decide what an empty or null list
                // does.
                if (!DBDel_Plan_Lst(DBConn, xPhaseID, xLstID)) { return false; }
                // This shares MTDel_LstID with Del_DPR_LstID. Only the database call above is
                // specific to plans.
                return MTDel_LstID(xPhaseID, xLstID);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某件計畫(ItemID + WFID69)
        private static bool Del_Plan_SI_SWF(SqlConnection DBConn, string xPhaseID, 
            string xItemId69, string xWFID69)
        {
            try
            {
                // The same xItemId69 and xWFID69 reach both steps, so both sides are filtered by
                // the same item and WF keys.
                if (!DBDel_Plan_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID69)) { return false; }
                // It is reached only after the database side reports success. A false here is
                // returned as is, with the database rows already deleted.
                return MTDel_SI_SWF(xPhaseID, xItemId69, xWFID69);
            }
            catch
            {
                return false;
            }
        }
        // 刪除多件計畫(ItemID + LstWFID69)
        private static bool Del_Plan_SI_MWF(SqlConnection DBConn, string xPhaseID, 
            string xItemID69, List<string> xLstWFID69)
        {
            try
            {
                // One item key with a WF list. The list is forwarded as given, so duplicates or an
                // empty list are handled by the callees.
                if (!DBDel_Plan_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID69)) { return false; }
                return MTDel_SI_MWF(xPhaseID, xItemID69, xLstWFID69);
            }
            catch
            {
                return false;
            }
        }
        // 刪除所有計畫(ItemID + All WFID)
        private static bool Del_Plan_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID)
        {
            try
            {
                // Only the item key is passed and no WF filter reaches either step, so every WF
                // entry under xItemID in the phase is selected.
                if (!DBDel_Plan_SI_AllWF(DBConn, xPhaseID, xItemID)) { return false; }
                return MTDel_SI_AllWF(xPhaseID, xItemID);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某些工項的某件計畫(LstItemId + WFID36)
        private static bool Del_Plan_MI_SWF(SqlConnection DBConn, string xPhaseID, 
            List<string> xLstItemId69, string xWFID36)
        {
            try
            {
                // This is the reverse of the SI_MWF case: a list of item keys with one xWFID36.
                if (!DBDel_Plan_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36)) { return false; }
                return MTDel_MI_SWF(xPhaseID, xLstItemId69, xWFID36);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某些工項的某些計畫(LstItemID +  LstWFID36)
        private static bool Del_Plan_MI_MWF(SqlConnection DBConn, string xPhaseID,
            List<string> xLstItemId69, List<string> xLstWFID36)
        {
            try
            {
                // Both lists pass through unchanged. How item and WF lists are combined is left to
                // DBDel_Plan_MI_MWF and MTDel_MI_MWF.
                if (!DBDel_Plan_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36)) { return false; }
                return MTDel_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某些工項的所有計畫(LstItemID +  AllWF)
        private static bool Del_Plan_MI_AllWF(SqlConnection DBConn, string xPhaseID,
            List<string> xLstItemId69)
        {
            try
            {
                // The item list is the only filter below the phase, so all WF entries of each
                // listed item are removed.
                if (!DBDel_Plan_MI_AllWF(DBConn, xPhaseID, xLstItemId69)) { return false; }
                return MTDel_MI_AllWF(xPhaseID, xLstItemId69);
            }
            catch
            {
                return false;
            }
        }
        // 刪除所有工項(AllItemID) 某件工作組的計畫(WFID)
        private static bool Del_Plan_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID)
        {
            try
            {
                // Only the phase and one WF key bound this delete, so it reaches across every item
                // of the phase.
                if (!DBDel_Plan_AllI_SWF(DBConn, xPhaseID, xWFID)) { return false; }
                return MTDel_AllI_SWF(xPhaseID, xWFID);
            }
            catch
            {
                return false;
            }
        }
        // 刪除所有工項(AllItemID) 某些工作組的計畫(LstWFID36)
        private static bool Del_Plan_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36)
        {
            try
            {
                // This is the list form of Del_Plan_AllI_SWF. The WF list is forwarded to both
                // steps unchanged.
                if (!DBDel_Plan_AllI_MWF(DBConn, xPhaseID, xLstWFID36)) { return false; }
                return MTDel_AllI_MWF(xPhaseID, xLstWFID36);
            }
            catch
            {
                return false;
            }
        }
        // 刪除所有工項(AllItemID) 所有工作組的計畫(AllWF)
        private static bool Del_Plan_AllI_AllWF(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                // Only xPhaseID limits what DBDel_Plan_AllI_AllWF and MTDel_AllI_AllWF remove.
                if (!DBDel_Plan_AllI_AllWF(DBConn, xPhaseID)) { return false; }
                return MTDel_AllI_AllWF(xPhaseID);
            }
            catch
            {
                return false;
            }
        }
        // Del_Plan_LinOrNonLin 刪除線性或非線性甘特圖 xLinOrNonLin: Lin, NonLin
        public static bool Del_Plan_LinOrNonLin(SqlConnection DBConn, string xPhaseID, 
            string xLinOrNonLin)
        {
            // This is public, unlike the selector wrappers above, and it keeps the same
            // DB-then-MTDel_ order and the same catch-all.
            try
            {
                // xLinOrNonLin is forwarded as a raw string with no check here, so a value other
                // than the two the comment names reaches both callees as is.
                if (!DBDel_Plan_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin)) { return false; }
                // This shares MTDel_LinOrNonLin with Del_DPR_LinOrNonLin, so the same Lin/NonLin
                // selection logic applies to plans and reports on that side.
                return MTDel_LinOrNonLin(xPhaseID, xLinOrNonLin);
            }
            catch
            {
                return false;
            }
        }
        // 刪除所有計畫(包含CPM/Geantt，線性和非線性)
        public static bool Del_Plan_All(SqlConnection dbConn)
        {
            // It takes no phase argument, so nothing here limits the delete to one phase.
            try
            {
                // If the database delete fails, MTDelAll is not called and the method returns
                // false.
                if (!DBDel_Plan_All(dbConn)) { return false; }
                else
                {
                    // The return value of MTDelAll is discarded. The string "Plan" is the only
                    // argument it gets.
                    MTDelAll("Plan");
                    // True is returned whenever DBDel_Plan_All succeeded and MTDelAll did not
                    // throw, whatever MTDelAll returned. Del_DPR_All returns it instead.
                    return true;
                }
            }
            catch
            {
                // An exception from MTDelAll still ends here as false, with the database side
                // already cleared.
                return false;
            }
        }
        #endregion
        #region for DPR para 指定序工項， CompID
        //--------------------------------------------------------------------------------
        // 刪除某件回報(CompID)
        private static bool Del_DPR_Single(SqlConnection DBConn, string xPhaseID, string xID)
        {
            try
            {
                // The report rows go first. MTDel_Single is the same routine Del_Plan_Single
                // calls, so only this DB step separates reports from plans.
                if (!DBDel_DPR_Single(DBConn, xPhaseID, xID)) { return false; }
                // Its result is returned directly, so DB success followed by a false here still
                // yields false.
                return MTDel_Single(xPhaseID, xID);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某些回報(CompID)
        private static bool Del_DPR_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID)
        {
            try
            {
                // Unlike the plan version, whose database call is DBDel_Plan_Lst, the database
                // step here is named DBDel_DPR_LstID. The list is passed as given.
                if (!DBDel_DPR_LstID(DBConn, xPhaseID, xLstID)) { return false; }
                return MTDel_LstID(xPhaseID, xLstID);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某件工項的某件回報(ItemID + WFID36)
        private static bool Del_DPR_SI_SWF(SqlConnection DBConn, string xPhaseID, 
            string xItemId9, string xWFID36)
        {
            try
            {
                // One item and one WF key. Both steps receive the same xItemId9 and xWFID36.
                if (!DBDel_DPR_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36)) { return false; }
                return MTDel_SI_SWF(xPhaseID, xItemId9, xWFID36);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某件工項的多件回報(ItemID + LstWFID36)
        private static bool Del_DPR_SI_MWF(SqlConnection DBConn, string xPhaseID, 
            string xItemID9, List<string> xLstWFID36)
        {
            try
            {
                // The WF list reaches both steps untouched, so an empty or duplicate list is
                // handled by the callees.
                if (!DBDel_DPR_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36)) { return false; }
                return MTDel_SI_MWF(xPhaseID, xItemID9, xLstWFID36);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某件工項的所有回報(ItemID + All WFID)
        private static bool Del_DPR_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9)
        {
            try
            {
                // No WF key is passed, so all WF entries of xItemID9 within the phase are
                // targeted.
                if (!DBDel_DPR_SI_AllWF(DBConn, xPhaseID, xItemID9)) { return false; }
                return MTDel_SI_AllWF(xPhaseID, xItemID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某些工項的某件(工作組)回報(LstItemID + WFID36)
        private static bool Del_DPR_MI_SWF(SqlConnection DBConn, string xPhaseID, 
            List<string> xLstItemID9, string xWFID36)
        {
            try
            {
                // A list of items with one WF key. The list is forwarded without checks.
                if (!DBDel_DPR_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID36)) { return false; }
                return MTDel_MI_SWF(xPhaseID, xLstItemID9, xWFID36);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某些工項的多件(工作組)回報(LstItemID + LstWFID36)
        private static bool Del_DPR_MI_MWF(SqlConnection DBConn, string xPhaseID, 
            List<string> xLstItemID9, List<string> xLstWFID36)
        {
            try
            {
                // Both lists go to the database first, then to MTDel_MI_MWF only if that
                // succeeded.
                if (!DBDel_DPR_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36)) { return false; }
                return MTDel_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某些工項的所有回報(LstItemID + All WFID)
        private static bool Del_DPR_MI_AllWF(SqlConnection DBConn, string xPhaseID, 
            List<string> xLstItemID9)
        {
            try
            {
                // Each listed item loses all its reports in the phase. This is the item-list
                // counterpart of Del_DPR_SI_AllWF.
                if (!DBDel_DPR_MI_AllWF(DBConn, xPhaseID, xLstItemID9)) { return false; }
                return MTDel_MI_AllWF(xPhaseID, xLstItemID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除所有工項某件(工作組)的回報(AllItemID + WFID)
        private static bool Del_DPR_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID)
        {
            try
            {
                // Only the phase and xWFID bound this, so it spans every item of the phase.
                if (!DBDel_DPR_AllI_SWF(DBConn, xPhaseID, xWFID)) { return false; }
                return MTDel_AllI_SWF(xPhaseID, xWFID);
            }
            catch
            {
                return false;
            }
        }
        // 刪除所有工項某些(工作組)的回報(AllItemID + LstWFID36)
        private static bool Del_DPR_AllI_MWF(SqlConnection DBConn, string xPhaseID, 
            List<string> xLstWFID)
        {
            try
            {
                // The WF list is passed as xLstWFID to both steps.
                if (!DBDel_DPR_AllI_MWF(DBConn, xPhaseID, xLstWFID)) { return false; }
                return MTDel_AllI_MWF(xPhaseID, xLstWFID);
            }
            catch
            {
                return false;
            }
        }
        // 刪除所有工項所有(工作組)的回報(AllItemID + All WFID)
        private static bool Del_DPR_AllI_AllWF(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                // Only the phase limits both deletions.
                if (!DBDel_DPR_AllI_AllWF(DBConn, xPhaseID)) { return false; }
                return MTDel_AllI_AllWF(xPhaseID);
            }
            catch
            {
                return false;
            }
        }
        // Del_DPR_LinOrNonLin 刪除線/非線性甘特圖回報(整個或部份工期)
        // 非線性甘特圖是刪除非LinBar的回報(Lin Bar = TmType=3)
        // 線性甘特圖是指刪除Lin BAr的回報(Lin Bar = TmType=3)
        private static bool Del_DPR_LinOrNonLin(SqlConnection DBConn, string xPhaseID, 
            string xLinOrNonLin)
        {
            try
            {
                // The Lin/NonLin choice travels as a string, and this wrapper does not validate it
                // before the database call.
                if (!DBDel_DPR_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin)) { return false; }
                // Same MTDel_LinOrNonLin as the plan wrapper, so both wrappers get the same
                // handling on that side for a given xLinOrNonLin.
                return MTDel_LinOrNonLin(xPhaseID, xLinOrNonLin);
            }
            catch
            {
                return false;
            }
        }
        // Del_DPR_Phase 刪除某期的所有回報，包含線性，非線性，CPM回報
        private static bool Del_DPR_Phase(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                // This is the widest phase-scoped DPR delete here. MTDel_Phase runs only after the
                // database side succeeded.
                if (!DBDel_DPR_Phase(DBConn, xPhaseID)) { return false; }
                return MTDel_Phase(xPhaseID);
            }
            catch
            {
                return false;
            }
        }
        //--------------------------------
        public static bool Del_DPR_All(SqlConnection dbConn)
        {
            try
            {
                // This is a public entry point with no phase argument. If DBDel_DPR_All fails,
                // MTDelAll is not called.
                if (!DBDel_DPR_All(dbConn)) { return false; }
                else
                {
                    // Unlike Del_Plan_All, the MTDelAll result is returned, so a false from
                    // MTDelAll("DPR") makes the whole call false.
                    return MTDelAll("DPR");
                }
            }
            catch
            {
                // The database may already be cleared when this is reached, if MTDelAll threw.
                return false;
            }
        }
        #endregion
        #region for DPR para 日期 
        //--------------------------------------------------------------------------------
        // 刪除某件回報(ItemID_WFiD) of 日期
        private static bool Del_DPR_Day_SI_SWF(SqlConnection DBConn, string xPhaseID,
            string xItemID9, string xWFID, string xDate)
        {
            try
            {
                // xDate is a string and is not parsed or checked here, so both callees must read
                // it in the same format.
                if (!DBDel_DPR_Day_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID,xDate))
                { return false; }
                // It receives the same date string, so both sides filter the same day.
                return MTDel_Day_SI_SWF(xPhaseID, xItemID9, xWFID, xDate);
            }
            catch
            {
                return false;
            }
        }
        // 刪除日期的某件工項的多件(工作組)回報(ItemID + LstWFID36)
        private static bool Del_DPR_Day_SI_MWF(SqlConnection DBConn, string xPhaseID,
            string xItemID9, List<string> xLstWFID36, string xDate)
        {
            try
            {
                // One item, a WF list and a date. All four selectors pass through unchanged.
                if (!DBDel_DPR_Day_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xDate))
                { return false; }
                return MTDel_Day_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xDate);
            }
            catch
            {
                return false;
            }
        }
        // 刪除日期的某件工項的所有回報(ItemID + All WFID)
        private static bool Del_DPR_Day_SI_AllWF(SqlConnection DBConn, string xPhaseID, 
            string xItemID9, string xDate)
        {
            try
            {
                // No WF filter is passed, so all of xItemID9's reports for that date are selected.
                if (!DBDel_DPR_Day_SI_AllWF(DBConn, xPhaseID, xItemID9, xDate)) { return false; }
                return MTDel_Day_SI_AllWF(xPhaseID, xItemID9, xDate);
            }
            catch
            {
                return false;
            }
        }
        // 刪除日期的某些工項的某件回報(LstItemid + WFiD36)
        private static bool Del_DPR_Day_MI_SWF(SqlConnection DBConn, string xPhaseID,
            List<string> xLstItemID9, string xWFID36, string xDate)
        {
            try
            {
                // The item list and the single WF key are limited to xDate on both sides.
                if (!DBDel_DPR_Day_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID36, xDate))
                { return false; }
                return MTDel_Day_MI_SWF(xPhaseID, xLstItemID9, xWFID36, xDate);
            }
            catch
            {
                return false;
            }
        }
        // 刪除日期的某些工項的多件(工作組)回報(LstItemID + LstWFID36)
        private static bool Del_DPR_Day_MI_MWF(SqlConnection DBConn, string xPhaseID,
            List<string> xLstItemID9, List<string> xLstWFID36, string xDate)
        {
            try
            {
                // This is the list-by-list form for one date. Neither list is checked here.
                if (!DBDel_DPR_Day_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xDate))
                { return false; }
                return MTDel_Day_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xDate);
            }
            catch
            {
                return false;
            }
        }
        // 刪除日期的某些工項的所有回報(LstItemID + All WFID)
        private static bool Del_DPR_Day_MI_AllWF(SqlConnection DBConn, string xPhaseID, 
            List<string> xLstItemID9, string xDate)
        {
            try
            {
                // Every WF entry of each listed item on xDate is selected.
                if (!DBDel_DPR_Day_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xDate)) { return false; }
                return MTDel_Day_MI_AllWF(xPhaseID, xLstItemID9, xDate);
            }
            catch
            {
                return false;
            }
        }
        // 刪除日期,所有工項某件(工作組)的回報(AllItemID + WFID)
        private static bool Del_DPR_Day_AllI_SWF(SqlConnection DBConn, string xPhaseID,
            string xWFID, string xDate)
        {
            try
            {
                // Only phase, WF key and date bound this, so it spans all items.
                if (!DBDel_DPR_Day_AllI_SWF(DBConn, xPhaseID, xWFID, xDate))
                { return false; }
                return MTDel_Day_AllI_SWF(xPhaseID, xWFID, xDate);
            }
            catch
            {
                return false;
            }
        }
        // 刪除日期的所有工項某些(工作組)的回報(AllItemID + LstWFID36)
        private static bool Del_DPR_Day_AllI_MWF(SqlConnection DBConn, string xPhaseID,
            List<string> xLstWFID, string xDate)
        {
            try
            {
                // The WF list is forwarded as xLstWFID together with the date.
                if (!DBDel_DPR_Day_AllI_MWF(DBConn, xPhaseID, xLstWFID, xDate))
                { return false; }
                return MTDel_Day_AllI_MWF(xPhaseID, xLstWFID, xDate);
            }
            catch
            {
                return false;
            }
        }
        // 刪除日期的所有工項所有(工作組)的回報(AllItemID + All WFID)
        private static bool Del_DPR_Day_AllI_AllWF(SqlConnection DBConn, string xPhaseID,
            string xDate)
        {
            try
            {
                // Only the phase and date limit the deletion.
                if (!DBDel_DPR_Day_AllI_AllWF(DBConn, xPhaseID, xDate)) { return false; }
                return MTDel_Day_AllI_AllWF(xPhaseID, xDate);
            }
            catch
            {
                return false;
            }
        }
        // Del_DPR_Day_LinOrNonLin 刪除日期的線性/非線性甘特圖回報(整個或部份工期)
        // 非線性甘特圖是刪除非LinBar的回報(Lin Bar = TmType=3)
        // 線性甘特圖是指刪除Lin BAr的回報(Lin Bar = TmType=3)
        private static bool Del_DPR_Day_LinOrNonLin(SqlConnection DBConn, string xPhaseID,
            string xDate, string xLinOrNonLin, string xUserID)
        {
            try
            {
                // xUserID is passed only to the database step. MTDel_Day_LinOrNonLin below does
                // not receive it.
                if (!DBDel_DPR_Day_LinOrNonLin(DBConn, xPhaseID, xDate, xLinOrNonLin, xUserID)) { return false; }
                // Argument order here is phase, date, Lin/NonLin, the same order as the database
                // call minus the user ID.
                return MTDel_Day_LinOrNonLin(xPhaseID, xDate, xLinOrNonLin);
            }
            catch
            {
                return false;
            }
        }
        // Del_DPR_Day_Phase 刪除日期的某期的所有回報，包含線性，非線性，CPM回報
        private static bool Del_DPR_Day_Phase(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            try
            {
                // The else only pairs with the early return, so the flow is the same as in the
                // other wrappers: MTDel_Day_Phase runs only after database success.
                if (!DBDel_DPR_Day_Phase(DBConn, xPhaseID, xDate)) { return false; }
                else return MTDel_Day_Phase(xPhaseID, xDate);
            }
            catch
            {
                return false;
            }
        }
        //--------------------------------
        #endregion
        #region for DPR para 月份
        //--------------------------------------------------------------------------------
        // 刪除某件回報(ItemID_WFiD) of 月份
        private static bool Del_DPR_Month_SI_SWF(SqlConnection DBConn, string xPhaseID,
            string xItemID9, string xWFID, string xMonth)
        {
            try
            {
                // The month-scoped wrappers mirror the date-scoped ones, with xMonth in place of
                // xDate. The string is not validated here.
                if (!DBDel_DPR_Month_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID,xMonth))
                { return false; }
                // It receives the same xMonth, so both sides use one month filter.
                return MTDel_Month_SI_SWF(xPhaseID, xItemID9, xWFID, xMonth);
            }
            catch
            {
                return false;
            }
        }
        // 刪除月份的某件工項的多件(工作組)回報(ItemID + LstWFID36)
        private static bool Del_DPR_Month_SI_MWF(SqlConnection DBConn, string xPhaseID,
            string xItemID9, List<string> xLstWFID36, string xMonth)
        {
            try
            {
                // One item and a WF list for a month, all forwarded as given.
                if (!DBDel_DPR_Month_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xMonth))
                { return false; }
                return MTDel_Month_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xMonth);
            }
            catch
            {
                return false;
            }
        }
        // 刪除月份的某件工項的所有回報(ItemID + All WFID)
        private static bool Del_DPR_Month_SI_AllWF(SqlConnection DBConn, string xPhaseID, 
            string xItemID9, string xMonth)
        {
            try
            {
                // No WF key is passed, so all reports of xItemID9 in that month are selected.
                if (!DBDel_DPR_Month_SI_AllWF(DBConn, xPhaseID, xItemID9, xMonth)) { return false; }
                return MTDel_Month_SI_AllWF(xPhaseID, xItemID9, xMonth);
            }
            catch
            {
                return false;
            }
        }
        // 刪除月份的某些工項的某件回報(LstItemid + WFiD36)
        private static bool Del_DPR_Month_MI_SWF(SqlConnection DBConn, string xPhaseID,
            List<string> xLstItemID9, string xWFID36, string xMonth)
        {
            try
            {
                // The item list with one WF key, limited to xMonth.
                if (!DBDel_DPR_Month_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID36, xMonth))
                { return false; }
                return MTDel_Month_MI_SWF(xPhaseID, xLstItemID9, xWFID36, xMonth);
            }
            catch
            {
                return false;
            }
        }
        // 刪除月份的某些工項的多件(工作組)回報(LstItemID + LstWFID36)
        private static bool Del_DPR_Month_MI_MWF(SqlConnection DBConn, string xPhaseID,
            List<string> xLstItemID9, List<string> xLstWFID36, string xMonth)
        {
            try
            {
                // Both lists and the month go first to the database, then to MTDel_Month_MI_MWF.
                if (!DBDel_DPR_Month_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xMonth))
                { return false; }
                return MTDel_Month_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xMonth);
            }
            catch
            {
                return false;
            }
        }
        // 刪除月份的某些工項的所有回報(LstItemID + All WFID)
        private static bool Del_DPR_Month_MI_AllWF(SqlConnection DBConn, string xPhaseID, 
            List<string> xLstItemID9, string xMonth)
        {
            try
            {
                // Each listed item loses every WF entry for the month.
                if (!DBDel_DPR_Month_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xMonth)) { return false; }
                return MTDel_Month_MI_AllWF(xPhaseID, xLstItemID9, xMonth);
            }
            catch
            {
                return false;
            }
        }
        // 刪除月份,所有工項某件(工作組)的回報(AllItemID + WFID)
        private static bool Del_DPR_Month_AllI_SWF(SqlConnection DBConn, string xPhaseID,
            string xWFID, string xMonth)
        {
            try
            {
                // Only phase, WF key and month bound this. It covers all items.
                if (!DBDel_DPR_Month_AllI_SWF(DBConn, xPhaseID, xWFID, xMonth))
                { return false; }
                return MTDel_Month_AllI_SWF(xPhaseID, xWFID, xMonth);
            }
            catch
            {
                return false;
            }
        }
        // 刪除月份的所有工項某些(工作組)的回報(AllItemID + LstWFID36)
        private static bool Del_DPR_Month_AllI_MWF(SqlConnection DBConn, string xPhaseID,
            List<string> xLstWFID, string xMonth)
        {
            try
            {            
                // The WF list is passed unchanged along with the month.
                if (!DBDel_DPR_Month_AllI_MWF(DBConn, xPhaseID, xLstWFID, xMonth))
                { return false; }
                return MTDel_Month_AllI_MWF(xPhaseID, xLstWFID, xMonth);
            }
            catch
            {
                return false;
            }
        }
        // 刪除月份的所有工項所有(工作組)的回報(AllItemID + All WFID)
        private static bool Del_DPR_Month_AllI_AllWF(SqlConnection DBConn, string xPhaseID,
            string xMonth)
        {
            try
            {
                // Only the phase and month limit both deletions.
                if (!DBDel_DPR_Month_AllI_AllWF(DBConn, xPhaseID, xMonth)) { return false; }
                return MTDel_Month_AllI_AllWF(xPhaseID, xMonth);
            }
            catch
            {
                return false;
            }
        }
        // Del_DPR_Month_LinOrNonLin 刪除月份的線性/非線性甘特圖回報(整個或部份工期)
        // 非線性甘特圖是刪除非LinBar的回報(Lin Bar = TmType=3)
        // 線性甘特圖是指刪除Lin BAr的回報(Lin Bar = TmType=3)
        private static bool Del_DPR_Month_LinOrNonLin(SqlConnection DBConn, string xPhaseID,
            string xMonth, string xLinOrNonLin)
        {
            try
            {
                // Unlike the date version, no user ID is passed here. Both steps get phase, month
                // and the Lin/NonLin string.
                if (!DBDel_DPR_Month_LinOrNonLin(DBConn, xPhaseID, xMonth, xLinOrNonLin)) { return false; }
                return MTDel_Month_LinOrNonLin(xPhaseID, xMonth, xLinOrNonLin);
            }
            catch
            {
                return false;
            }
        }
        // Del_DPR_Month_Phase 刪除月份的某期的所有回報，包含線性，非線性，CPM回報
        private static bool Del_DPR_Month_Phase(SqlConnection DBConn, string xPhaseID, string xMonth)
        {
            try
            {
                // MTDel_Month_Phase is reached only when the database delete returns true.
                if (!DBDel_DPR_Month_Phase(DBConn, xPhaseID, xMonth)) { return false; }
                else return MTDel_Month_Phase(xPhaseID, xMonth);
            }
            catch
            {
                return false;
            }
        }
        //--------------------------------
        #endregion
        #region Del_XXX for Item9X
        // 刪除Plan.SchduleTask中的STID9=Item9X的Swim Lane紀錄
        // 只考慮用到CPM的本期計畫，不考慮Plan/Lin/Plan/NonLin/Plna/DPR
        //-----------
        // 刪除某件計畫(CompID)
        private static bool Del_Plan_STID9_Single(SqlConnection DBConn, string xPhaseID,
            string xID, string xSTID9)
        {
            try
            {
                // Each STID9 wrapper adds xSTID9 as a last argument to both steps. Otherwise the
                // flow matches the non-STID9 wrappers.
                if (!DBDel_Plan_STID9_Single(DBConn, xPhaseID, xID,xSTID9)) { return false; }
                // MTDel_STID9_Single is shared with Del_DPR_STID9_Single.
                return MTDel_STID9_Single(xPhaseID, xID, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某些計畫(CompID)
        private static bool Del_Plan_STID9_LstID(SqlConnection DBConn, string xPhaseID,
            List<string> xLstID, string xSTID9)
        {
            try
            {
                // The list and xSTID9 are forwarded unchanged. No check is made for an empty list.
                if (!DBDel_Plan_STID9_LstID(DBConn, xPhaseID, xLstID,xSTID9))
                { return false; }
                return MTDel_STID9_LstID(xPhaseID, xLstID,xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某件計畫(ItemID_WFiD)
        private static bool Del_Plan_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, 
            string xItemId69, string xWFID36, string xSTID9)
        {
            try
            {
                // Same item/WF pair plus xSTID9 on both sides.
                if (!DBDel_Plan_STID9_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36,xSTID9))
                { return false; }
                return MTDel_STID9_SI_SWF(xPhaseID, xItemId69, xWFID36,xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除多件計畫(ItemID + LstWFID36)
        private static bool Del_Plan_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, 
            string xItemID69, List<string> xLstWFID36, string xSTID9)
        {
            try
            {
                // One item, a WF list and the STID9 value.
                if (!DBDel_Plan_STID9_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36,xSTID9))
                { return false; }
                return MTDel_STID9_SI_MWF(xPhaseID, xItemID69, xLstWFID36,xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除所有計畫(ItemID + AllWFID)
        private static bool Del_Plan_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, 
            string xItemID, string xSTID9)
        {
            try
            {
                // No WF key is passed. Both steps filter by phase, item and xSTID9 only.
                if (!DBDel_Plan_STID9_SI_AllWF(DBConn, xPhaseID, xItemID,xSTID9)) { return false; }
                return MTDel_STID9_SI_AllWF(xPhaseID, xItemID,xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某些工項的某件計畫(LstItemId + WFID36)
        private static bool Del_Plan_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID,
            List<string> xLstItemId69, string xWFID36, string xSTID9)
        {
            try
            {
                // An item list with one WF key, still limited to xSTID9.
                if (!DBDel_Plan_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36,xSTID9))
                { return false; }
                return MTDel_STID9_MI_SWF(xPhaseID, xLstItemId69, xWFID36,xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某些工項的某些計畫(LstItemID +  LstWFID36)
        private static bool Del_Plan_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID,
            List<string> xLstItemId69, List<string> xLstWFID36, string xSTID9)
        {
            try
            {
                // Both lists plus xSTID9 pass through to the database first.
                if (!DBDel_Plan_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID9))
                { return false; }
                return MTDel_STID9_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某些工項的所有計畫(LstItemID +  AllWFID)
        private static bool Del_Plan_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID,
            List<string> xLstItemId69, string xSTID9)
        {
            try
            {
                // All WF entries of each listed item that match xSTID9 are selected.
                if (!DBDel_Plan_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69,xSTID9))
                { return false; }
                return MTDel_STID9_MI_AllWF(xPhaseID, xLstItemId69,xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除所有工項(AllItemID) 某件工作組的計畫(WFID)
        private static bool Del_Plan_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID,
            string xWFID, string xSTID9)
        {
            try
            {
                // Spans every item for one WF key and xSTID9.
                if (!DBDel_Plan_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xSTID9)) { return false; }
                return MTDel_STID9_AllI_SWF(xPhaseID, xWFID, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除所有工項(AllItemID) 某些工作組的計畫(LstWFID)
        private static bool Del_Plan_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID,
            List<string> xLstWFID36, string xSTID9)
        {
            try
            {
                // The WF list is forwarded with xSTID9 to both steps.
                if (!DBDel_Plan_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID9))
                { return false; }
                return MTDel_STID9_AllI_MWF(xPhaseID, xLstWFID36,xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除所有工項(AllItemID) 所有工作組的計畫(AllWF)
        private static bool Del_Plan_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTID9)
        {
            try
            {
                // Only phase and xSTID9 bound this.
                if (!DBDel_Plan_STID9_AllI_AllWF(DBConn, xPhaseID, xSTID9)) { return false; }
                return MTDel_STID9_AllI_AllWF(xPhaseID, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // Del_Plan_STID9_Phase: 刪除某期所有的STID9 記錄
        private static bool Del_Plan_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xSTID9)
        {
            try
            {
                // Same filters as Del_Plan_STID9_AllI_AllWF, but the calls are the Phase-named
                // DBDel_/MTDel_ routines.
                if (!DBDel_Plan_STID9_Phase(DBConn, xPhaseID, xSTID9)) { return false; }
                return MTDel_STID9_Phase(xPhaseID, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        //-----------
        // 刪除Plan.SchduleTask中的STID9=Item9X的Swim Lane紀錄
        // 只考慮用到CPM的本期回報，不考慮Plan/Lin/Plan/NonLin/Plna/DPR
        //-----------
        // 刪除某件回報(CompID)
        private static bool Del_DPR_STID9_Single(SqlConnection DBConn, string xPhaseID,
            string xID, string xSTID9)
        {
            try
            {
                // The report-side STID9 wrappers share the MTDel_STID9_ routines with the plan
                // side. Only this database step differs.
                if (!DBDel_DPR_STID9_Single(DBConn, xPhaseID, xID, xSTID9)) { return false; }
                return MTDel_STID9_Single(xPhaseID, xID, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某些回報(CompID)
        private static bool Del_DPR_STID9_LstID(SqlConnection DBConn, string xPhaseID,
            List<string> xLstID, string xSTID9)
        {
            try
            {
                // The list and xSTID9 go to DBDel_DPR_STID9_LstID first. MTDel_STID9_LstID runs
                // only on success.
                if (!DBDel_DPR_STID9_LstID(DBConn, xPhaseID, xLstID, xSTID9))
                { return false; }
                return MTDel_STID9_LstID(xPhaseID, xLstID, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某件回報(ItemID_WFiD)
        private static bool Del_DPR_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID,
            string xItemId9, string xWFID36, string xSTID9)
        {
            try
            {
                // One item and one WF key with xSTID9, forwarded unchanged.
                if (!DBDel_DPR_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xSTID9))
                { return false; }
                return MTDel_STID9_SI_SWF(xPhaseID, xItemId9, xWFID36, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除多件回報(ItemID + LstWFID36)
        private static bool Del_DPR_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID,
            string xItemID9, List<string> xLstWFID36, string xSTID9)
        {
            try
            {
                // The WF list is not checked here and reaches both steps as given.
                if (!DBDel_DPR_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xSTID9))
                { return false; }
                return MTDel_STID9_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除所有回報(ItemID + AllWFID)
        private static bool Del_DPR_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID,
            string xItemID9, string xSTID9)
        {
            try
            {
                // No WF filter is passed, so all WF entries of xItemID9 matching xSTID9 are
                // selected.
                if (!DBDel_DPR_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xSTID9)) { return false; }
                return MTDel_STID9_SI_AllWF(xPhaseID, xItemID9, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某些工項的某件回報(LstItemId + WFID36)
        private static bool Del_DPR_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID,
            List<string> xLstItemID9, string xWFID36, string xSTID9)
        {
            try
            {
                // An item list with one WF key and xSTID9.
                if (!DBDel_DPR_STID9_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID36, xSTID9))
                { return false; }
                return MTDel_STID9_MI_SWF(xPhaseID, xLstItemID9, xWFID36, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某些工項的某些回報(LstItemID +  LstWFID36)
        private static bool Del_DPR_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID,
            List<string> xLstItemID9, List<string> xLstWFID36, string xSTID9)
        {
            try
            {
                // Both lists and xSTID9 pass through in the same order to both steps.
                if (!DBDel_DPR_STID9_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xSTID9))
                { return false; }
                return MTDel_STID9_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除某些工項的所有回報(LstItemID +  AllWFID)
        private static bool Del_DPR_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID,
            List<string> xLstItemID9, string xSTID9)
        {
            try
            {
                // Each listed item's entries for all WF keys under xSTID9 are targeted.
                if (!DBDel_DPR_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xSTID9))
                { return false; }
                return MTDel_STID9_MI_AllWF(xPhaseID, xLstItemID9, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除所有工項(AllItemID) 某件工作組的回報(WFID)
        private static bool Del_DPR_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID,
            string xWFID, string xSTID9)
        {
            try
            {
                // Only phase, WF key and xSTID9 bound this. It spans all items.
                if (!DBDel_DPR_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xSTID9)) { return false; }
                return MTDel_STID9_AllI_SWF(xPhaseID, xWFID, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        // 刪除所有工項(AllItemID) 某些工作組的回報(LstWFID)
        private static bool Del_DPR_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID,
            List<string> xLstWFID36, string xSTID9)
        {
            try
            {
                // The WF list goes with xSTID9 to the database first.
                if (!DBDel_DPR_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID9))
                { return false; }
                return MTDel_STID9_AllI_MWF(xPhaseID, xLstWFID36, xSTID9);
            }
            catch
            {
                // As in every wrapper here, a throw from either step becomes false, and a database
                // deletion that already ran is not undone.
                return false;
            }
        }
        #endregion
    }
}
