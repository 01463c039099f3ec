/*
 * Keeps one shared, in-memory table of dashboard functions and feeds it to Windows Forms controls.
 * LoadDefaults fills the static list, the lookup methods translate between code, ID and name by
 * scanning it, and the combo-box fillers list either the entries whose xID has three characters or
 * the six-character xIDs that start with a chosen three-character one. LoadDefaults must run
 * before the lookups or fillers, or they find nothing: lookups return an empty string and the
 * combo boxes come out empty. The tree-view filler builds its nodes from its own literals and
 * never reads the list.
 */
using System.Collections.Generic;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Every member is static, so all callers share a single list and a single state.
    /// </summary>
    class DashBoard_Functions
    {
        
        #region Defaults
        
        /// <summary>
        /// Read by every method here except PopTVFuncStyles; it stays empty until LoadDefaults
        /// runs, and being public it can be changed from anywhere.
        /// </summary>
        public static List<DashBoardFunction> mLst = new List<DashBoardFunction>();
        //Code ID... Lenght 3 means Group, 6 means Sub Group... See Dasboard_Function.LoadDefaults();
        
        public static void LoadDefaults()
        {
            // Any exception is swallowed, leaving mLst holding only the entries added before it.
            try
            {
                // Clearing first lets LoadDefaults be called again without Add appending a second
                // copy of every entry.
                mLst.Clear();
                // Each block adds its three-digit entry first and then its six-digit entries;
                // xPopCom3 and xPopCom6 keep this insertion order in the lists they build.
                mLst.Add(new CQBClasses.DashBoardFunction("Des", "Design", "101", 1));
                mLst.Add(new CQBClasses.DashBoardFunction("EstQty", "Estimated Quantity", "101101", 1));
                mLst.Add(new CQBClasses.DashBoardFunction("WFLen", "WorkFront Length", "101102", 2));
                mLst.Add(new CQBClasses.DashBoardFunction("STCount", "Structure Count", "101103", 3));
                mLst.Add(new CQBClasses.DashBoardFunction("DesAmt", "Design Amount", "101104", 4));
                mLst.Add(new CQBClasses.DashBoardFunction("BOQ", "BOQ Qty", "101109", 5));

                mLst.Add(new CQBClasses.DashBoardFunction("WC", "Work Complete", "102", 2));
                mLst.Add(new CQBClasses.DashBoardFunction("WCQty", "WC Quantity", "102101", 1));
                mLst.Add(new CQBClasses.DashBoardFunction("WCLen", "WC Length", "102102", 2));
                mLst.Add(new CQBClasses.DashBoardFunction("WCCount", "WC Count", "102103", 3));
                mLst.Add(new CQBClasses.DashBoardFunction("WCAmt", "WC Amount", "102104", 4));

                mLst.Add(new CQBClasses.DashBoardFunction("WIP", "Work In Progress", "103", 1));
                mLst.Add(new CQBClasses.DashBoardFunction("WIPQty", "WIP Quantity", "103101", 1));
                mLst.Add(new CQBClasses.DashBoardFunction("WIPLen", "WIP Length", "103102", 2));
                mLst.Add(new CQBClasses.DashBoardFunction("WIPCount", "WIP Count", "103103", 3));
                mLst.Add(new CQBClasses.DashBoardFunction("WIPAmt", "WIP Amount", "103104", 4));

                mLst.Add(new CQBClasses.DashBoardFunction("DPR", "Work Done - DPR", "104", 1));
                mLst.Add(new CQBClasses.DashBoardFunction("DPRQty", "DPR Quantity", "104101", 1));
                mLst.Add(new CQBClasses.DashBoardFunction("DPRLen", "DPR Length", "104102", 2));
                mLst.Add(new CQBClasses.DashBoardFunction("DPRCount", "DPR Count", "104103", 3));
                mLst.Add(new CQBClasses.DashBoardFunction("DPRAmt", "DPR Amount", "104104", 4));

                mLst.Add(new CQBClasses.DashBoardFunction("Plan", "Planning", "105", 1));
                mLst.Add(new CQBClasses.DashBoardFunction("PlanMonthQty", "Planned Qty (Monthly)", "105101", 1));
                mLst.Add(new CQBClasses.DashBoardFunction("PlanWeekQty", "Planned Qty (Weekly)", "105102", 2));
                mLst.Add(new CQBClasses.DashBoardFunction("TargetDate", "TargetDate", "105103", 3));
                mLst.Add(new CQBClasses.DashBoardFunction("TargetBalanceDays", "TargetBalanceDays", "105104", 4));

                mLst.Add(new CQBClasses.DashBoardFunction("RT", "Resource Tracking", "106", 1));
                mLst.Add(new CQBClasses.DashBoardFunction("Supply", "Supply (From Vendor)", "106101", 1));
                mLst.Add(new CQBClasses.DashBoardFunction("Transfer", "Transfer (Store To Store)", "106102", 2));
                mLst.Add(new CQBClasses.DashBoardFunction("Production", "Production (Plant & MC) ", "106103", 3));
                mLst.Add(new CQBClasses.DashBoardFunction("Consumption", "Consumption (Plant & MC)", "106104", 4));
                mLst.Add(new CQBClasses.DashBoardFunction("AutoConsumption", "AutoConsumption", "106105", 5));
                mLst.Add(new CQBClasses.DashBoardFunction("SiteIssue", "SiteIssue", "106106", 6));
                mLst.Add(new CQBClasses.DashBoardFunction("StockRecorded", "StockRecorded", "106107", 7));
                mLst.Add(new CQBClasses.DashBoardFunction("StockCalc", "StockCalc", "106108", 8));

                mLst.Add(new CQBClasses.DashBoardFunction("RDC", "Raw Data Collection", "107", 7));
                // These two entries pass the same display string, "RDC Total", so the text alone
                // cannot tell them apart.
                mLst.Add(new CQBClasses.DashBoardFunction("RDCTotal1", "RDC Total", "107101", 1));
                mLst.Add(new CQBClasses.DashBoardFunction("RDCTotal2", "RDC Total", "107102", 2));

                
                mLst.Add(new CQBClasses.DashBoardFunction("Misc.", "Misc.", "190", 7));
                mLst.Add(new CQBClasses.DashBoardFunction("Today", "Date Today", "190101", 1));
                mLst.Add(new CQBClasses.DashBoardFunction("SelDate", "Selected Date", "190102", 2));

            }
            catch (System.Exception Ex)
            {
            }
        }
        
        #endregion
        
        #region Function-GetFromList
        
        public static string GetIDbyCode(string xCode)
        {
            try
            {
                // List.Find returns null when nothing matches, so reading .xID throws a
                // NullReferenceException and the catch turns it into "". If several entries share
                // a code, the first one in insertion order wins.
                return mLst.Find(p => p.xCode == xCode).xID;
            }
            catch { return ""; }
        }
        
        
        public static string GetCodeByID(string xID)
        {
            try
            {
                // Same pattern as GetIDbyCode, matching on xID instead: a miss, or an empty list,
                // gives "".
                return mLst.Find(p => p.xID == xID).xCode;
            }
            catch { return ""; }
        }
        
        public static string GetNameByID(string xID)
        {
            try
            {
                // A miss gives "" here too, so callers cannot tell an unknown ID from an entry
                // whose name is empty.
                return mLst.Find(p => p.xID == xID).xName;
            }
            catch { return ""; }
        }

        #endregion

        #region Functions-FillComboBoxes

        //Fill ComboBox with the All 3 Digits Functions
        
        public static void xPopCom3(System.Windows.Forms.ComboBox cmb)
        {
            // An exception from the control or the list is swallowed, leaving the combo box with
            // whatever items were added before it.
            try
            {
                // These name the Value and Key properties of the KeyValuePair items added below,
                // so the box shows the name while SelectedItem carries the ID as its Key.
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";

                // Clearing stops repeated calls from stacking a second copy of every entry.
                cmb.Items.Clear();

                // Only entries whose xID is exactly three characters long pass; a null xID throws
                // here and ends up in the empty catch.
                List<DashBoardFunction> Lst = mLst.FindAll(p => p.xID.Length == 3);

                for (int i = 0; i < Lst.Count; i++)
                {
                    cmb.Items.Add(new KeyValuePair<string, string>(Lst[i].xID, Lst[i].xName));
                }
            }
            catch
            {
            }
        }

        //Fill ComboBox with the All 6 Digits Functions selected 3 digits Function...

        public static void xPopCom6(System.Windows.Forms.ComboBox cmb, string xID3)
        {
            try
            {
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";

                cmb.Items.Clear();

                // The && short-circuits, so Substring(0, 3) only runs on six-character IDs and
                // cannot throw for shorter ones. With xID3 "101", "101104" passes because its
                // first three characters are "101", while "102101" is dropped. An unknown or null
                // xID3 leaves the combo box empty.
                List<DashBoardFunction> Lst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3);

                for (int i = 0; i < Lst.Count; i++)
                {
                    cmb.Items.Add(new KeyValuePair<string, string>(Lst[i].xID, Lst[i].xName));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds group nodes and their children to TV.Nodes without clearing it first, so a second
        /// call appends a duplicate set. The keys and texts are literals rather than values read
        /// from mLst, so entries that exist only in LoadDefaults, such as the Misc. block, do not
        /// appear in the tree. The keys are the short codes, which Nodes.Find and the string
        /// indexer can look up.
        /// </summary>
        public static void PopTVFuncStyles(System.Windows.Forms.TreeView TV)
        {
            // An exception stops the build partway and is swallowed, leaving only the nodes added
            // so far.
            try
            {
                // TN is reused: each top-level Add returns the new group node, and the children
                // that follow go under it until the next group reassigns TN.
                System.Windows.Forms.TreeNode TN = TV.Nodes.Add("Design", "Design");
                TN.Nodes.Add("EstQty", "Estimated Quantity");
                TN.Nodes.Add("WFLen", "WorkFront Length");
                TN.Nodes.Add("STCount", "Structure Count");
                TN.Nodes.Add("DesAmt", "Design Amoutt");

                TN = TV.Nodes.Add("WC", "Work Complete");
                TN.Nodes.Add("WCQty", "WC Quantity");
                TN.Nodes.Add("WCLen", "WC Length");
                TN.Nodes.Add("WCCount", "WC Count");
                TN.Nodes.Add("WCAmt", "WC Amount");

                TN = TV.Nodes.Add("WIP", "Work In Progress");
                TN.Nodes.Add("WIPQty", "WIP Quantity");
                TN.Nodes.Add("WIPLen", "WIP Length");
                TN.Nodes.Add("WIPCount", "WIP Count");
                TN.Nodes.Add("WIPAmt", "WIP Amount");

                TN = TV.Nodes.Add("DPR", "Work Done - DPR");
                TN.Nodes.Add("DPRQty", "DPR Quantity");
                TN.Nodes.Add("DPRLen", "DPR Length");
                TN.Nodes.Add("DPRCount", "DPR Count");
                TN.Nodes.Add("DPRAmt", "DPR Amount");

                TN = TV.Nodes.Add("Plan", "Planning");
                TN.Nodes.Add("PlanMonthQty", "Planned Qty (Monthly)");
                TN.Nodes.Add("PlanWeekQty", "Planned Qty (Weekly)");
                TN.Nodes.Add("TargetDate", "TargetDate");
                TN.Nodes.Add("TargetBalanceDays", "TargetBalanceDays");

                TN = TV.Nodes.Add("RT", "Resource Tracking");
                TN.Nodes.Add("Supply", "Supply (From Vendor)");
                TN.Nodes.Add("Transfer", "Transfer (Store To Store)");
                TN.Nodes.Add("Production", "Production (Plant & MC) ");
                TN.Nodes.Add("Consumption", "Consumption (Plant & MC)");
                TN.Nodes.Add("AutoConsumption", "AutoConsumption");
                TN.Nodes.Add("SiteIssue", "SiteIssue");
                TN.Nodes.Add("StockRecorded", "StockRecorded");
                TN.Nodes.Add("StockCalc", "StockCalc");

                TN = TV.Nodes.Add("RDC", "Raw Data Collection");
                TN.Nodes.Add("RDCTotal1", "RDC Total");
                TN.Nodes.Add("RDCTotal2", "RDC Total");
            }
            catch
            {
            }
        }
        #endregion
    }
}
