/*
 * Keeps every dashboard layout definition in one static in-memory list and moves those definitions
 * between WinForms controls, a DevExpress spreadsheet, an XML file, comma-separated files and the
 * SQL Server table dbo.PTM_PrjDashBoardDef. The entries form a tree encoded in the length of xID:
 * 3 characters for a group, 6 for a sheet in a group, 9 for a chart, 12 for a cell placed by RowNo
 * and ColNo, and 15 for an item under a cell, with new IDs built by extending the parent's ID. The
 * PopIn and Pop methods fill forms and trees from the list. The Save and Validiate methods turn
 * names typed in text boxes back into stored IDs. The Add, Update and Delete methods change the
 * list, mirror the change to the table when a connection is passed, and rewrite the XML file. All
 * of these share one text-box layout: 0 work front, 1 item, 2 and 3 resources, 4 and 5 processors,
 * 6 phase or quantity field, and 7 the MF value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using CQBClasses;
using System.IO;
using DevExpress.Spreadsheet;

namespace DaldaDex
    {
    /// <summary>
    /// All members work on the static mLst declared at the end of the class, so a change made
    /// through one method is seen at once by every other. Most public methods wrap their whole body
    /// in a try block with an empty or message-only catch. An out-of-range box index or a failed
    /// lookup therefore ends the method quietly, and whatever steps already ran stay applied.
    /// </summary>
    public static class DashBoardDefs
        {
        /// <summary>
        /// Shows the name of the group or sheet whose xID matches. The box is emptied before the
        /// lookup, so an unknown ID leaves it blank instead of showing the previously displayed
        /// name.
        /// </summary>
        public static void PopInRev36(string xID36, TextBox TB)
            {
            try
                {
                TB.Text = "";
                DashBoardDef T = mLst.Find(p => p.xID == xID36);
                if (T == null)
                    return;
                TB.Text = T.Name;
                }
            catch { }
            }

        /// <summary>
        /// Fills the cell editor from a 12-character cell entry. An unknown ID returns before any
        /// control is touched, so every box keeps its earlier text.
        /// </summary>
        public static void PopInRev12(string xID12, TextBox xTBName, TextBox TBRowNo, TextBox TBColNo, TextBox TBRowRange, TextBox TBColRange, ComboBox cmbFontStyle)
            {
            try
                {
                DashBoardDef T = mLst.Find(p => p.xID == xID12);
                if (T == null)
                    return;
                xTBName.Text = T.Name;
                TBRowNo.Text = T.RowNo.ToString();
                TBColNo.Text = T.ColNo.ToString();
                TBRowRange.Text = T.RowRange.ToString();
                TBColRange.Text = T.ColRange.ToString();
                string xFont = T.FontDetails;
                // The selection is made by value: KeyValuePair is a struct, so it equals a combo
                // item only when that item is a KeyValuePair<string, string> with the same key and
                // exactly the name DevExp.GetFontStyleName returns for it.
                cmbFontStyle.SelectedItem = new KeyValuePair<string, string>(xFont, DevExp.GetFontStyleName("FontStyle", xFont));
                }
            catch { }
            }

        /// <summary>
        /// Fills the item editor from a 15-character item entry: category combos, time range, add
        /// or subtract choice, the name boxes for the item's type, and the MF box.
        /// </summary>
        public static void PopInRev15(string xID15, ComboBox Cmb3, ComboBox Cmb6, List<TextBox> xLstTxtBox, RadioButton rbtAdd, RadioButton rbtSub, ComboBox cmbTimeRange, ComboBox cmbMonthPlan)
            {
            try
                {
                // Any ID that is not exactly 15 characters returns before a control changes, so
                // passing a cell or sheet ID here does nothing.
                if (xID15.Length != 15)
                    return;
                DashBoardDef xT = mLst.Find(p => p.xID == xID15);
                if (xT == null)
                    return;
                // GetIDbyCode turns the Type string into a category ID. Its first three characters
                // select the entry in Cmb3 and the whole ID selects the entry in Cmb6. Both
                // selections are KeyValuePair values, so the combos must already hold pairs with
                // the same ID and the name GetNameByID returns.
                string xID = DashBoard_Functions.GetIDbyCode(xT.Type);
                string xID3 = xID.Substring(0, 3);
                string xName3 = DashBoard_Functions.GetNameByID(xID3);
                Cmb3.SelectedItem = new KeyValuePair<string, string>(xID3, xName3);
                string xName6 = DashBoard_Functions.GetNameByID(xID);
                Cmb6.SelectedItem = new KeyValuePair<string, string>(xID, xName6);
                // The time range is selected by string, so it has to be one of the strings
                // PopCmbTimeRange put into this combo for the same type; otherwise the combo does
                // not match it.
                cmbTimeRange.SelectedItem = xT.TimeRange;
                // AddSub true checks the Add button and false checks the Sub button. Checking one
                // radio button of a group unchecks the other, so exactly one ends up set.
                if (xT.AddSub)
                    rbtAdd.Checked = true;
                else
                    rbtSub.Checked = true;

                // The Type string picks the helper that turns stored IDs back into names. A type
                // that matches no branch fills no name boxes and only gets the MF value written
                // below.
                if (xT.Type == "EstQty" || xT.Type == "WFLen" || xT.Type == "STCount")
                    {
                    PopInRev15WFItemPh(xT, xLstTxtBox);
                    }
                else if (xT.Type == "WCQty" || xT.Type == "WCLen" || xT.Type == "WCCount")
                    {
                    PopInRev15WFItemPh(xT, xLstTxtBox);
                    }
                else if (xT.Type == "WIPQty" || xT.Type == "WIPLen" || xT.Type == "WIPCount")
                    {
                    PopInRev15WFItemPh(xT, xLstTxtBox);
                    }
                else if (xT.Type == "DPRQty" || xT.Type == "DPRLen" || xT.Type == "DPRCount")
                    {
                    // DPR types show work front, item and phase, the same three boxes as the
                    // estimate types above.
                    PopInRev15DPR(xT, xLstTxtBox);
                    }
                else if (xT.Type == "PlanMonthQty" || xT.Type == "PlanWeekQty" || xT.Type == "TargetDate" || xT.Type == "TargetBalanceDays")
                    {
                    // Plan and target types fill work front, item and phase the same way as
                    // PopInRev15WFItemPh.
                    PopInRev15WFItemPhMonthPlan(xT, xLstTxtBox, cmbMonthPlan);
                    }

                else if (xT.Type == "Supply")
                    {
                    // Supply and Transfer share one helper because both store one resource, two
                    // processors and a quantity field.
                    PopInRev15Proc1Proc2Res1(xT, xLstTxtBox);
                    }
                else if (xT.Type == "Transfer")
                    {
                    PopInRev15Proc1Proc2Res1(xT, xLstTxtBox);
                    }
                else if (xT.Type == "Production")
                    {
                    // Production, Consumption and AutoConsumption share this helper, which fills
                    // the second resource box as well when Res2SISSAll is set.
                    PopInRev15Proc1Res1(xT, xLstTxtBox);
                    }
                else if (xT.Type == "Consumption")
                    {
                    PopInRev15Proc1Res1(xT, xLstTxtBox);
                    }
                else if (xT.Type == "AutoConsumption")
                    {
                    PopInRev15Proc1Res1(xT, xLstTxtBox);
                    }
                else if (xT.Type == "SiteIssue")
                    {
                    PopInRev15SiteIssue(xT, xLstTxtBox);
                    }
                else if (xT.Type == "StockRecorded")
                    {
                    // StockRecorded and StockCalc show only the resource and the store or plant.
                    PopInRev15StockRes1Proc1(xT, xLstTxtBox);
                    }
                else if (xT.Type == "StockCalc")
                    {
                    PopInRev15StockRes1Proc1(xT, xLstTxtBox);
                    }
                else if (xT.Type == "RDCTotal1")
                    {
                    // RDC totals keep their form column in ItemID and show it in the first box
                    // only.
                    PopInRev15RDCTotal(xT, xLstTxtBox[0]);
                    }
                // Runs after the branch for every type. Each helper catches its own errors, so the
                // MF box is still filled even when a name lookup above failed.
                xLstTxtBox[7].Text = xT.MF.ToString();
                }
            catch { }
            }

        /// <summary>
        /// Turns a supply or transfer item's IDs back into names. Each SISSAll flag picks the
        /// lookup: 1 reads the named list (Resources or Processors) and writes the plain name, and
        /// 2 reads SSs and writes the name with an 'SS:' prefix, the prefix the Save methods strip
        /// again. Any other flag value, 0 included, leaves that box as it was.
        /// </summary>
        public static void PopInRev15Proc1Proc2Res1(DashBoardDef xT, List<TextBox> xLstTxtBox)
            {
            try
                {
                string xName = "";
                if (xT.Res1SISSAll == 1)
                    {
                    if (Resources.xGetNameFromID(xT.Res1ID, out xName))
                        {
                        xLstTxtBox[2].Text = xName;
                        }
                    }
                else if (xT.Res1SISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.Res1ID, out xName))
                        {
                        xLstTxtBox[2].Text = "SS:" + xName;
                        }
                    }

                xName = "";
                if (xT.Proc1SISSAll == 1)
                    {
                    if (Processors.xGetNameFromID(xT.Proc1ID, out xName))
                        {
                        xLstTxtBox[4].Text = xName;
                        }
                    }
                else if (xT.Proc1SISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.Proc1ID, out xName))
                        {
                        xLstTxtBox[4].Text = "SS:" + xName;
                        }
                    }

                xName = "";
                if (xT.Proc2SISSAll == 1)
                    {
                    if (Processors.xGetNameFromID(xT.Proc2ID, out xName))
                        {
                        xLstTxtBox[5].Text = xName;
                        }
                    }
                else if (xT.Proc2SISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.Proc2ID, out xName))
                        {
                        xLstTxtBox[5].Text = "SS:" + xName;
                        }
                    }

                // RTQtySources.GetName turns the stored ResField ID into the display text for box
                // 6. The Save methods send that same text back through RTQtySources.GetID with the
                // same category, so the pair round-trips.
                xLstTxtBox[6].Text = RTQtySources.GetName(xT.ResField, "Quantity");

                }
            catch { }
            }

        /// <summary>
        /// Same flag scheme for two resources and up to two processors. The first processor goes to
        /// box 4 and the second processor to box 6. This helper leaves the quantity-field box
        /// alone.
        /// </summary>
        public static void PopInRev15Proc1Res1Res2(DashBoardDef xT, List<TextBox> xLstTxtBox)
            {
            try
                {
                string xName = "";
                if (xT.Res1SISSAll == 1)
                    {
                    if (Resources.xGetNameFromID(xT.Res1ID, out xName))
                        {
                        xLstTxtBox[2].Text = xName;
                        }
                    }
                else if (xT.Res1SISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.Res1ID, out xName))
                        {
                        xLstTxtBox[2].Text = "SS:" + xName;
                        }
                    }

                xName = "";
                if (xT.Res2SISSAll == 1)
                    {
                    if (Resources.xGetNameFromID(xT.Res2ID, out xName))
                        {
                        xLstTxtBox[3].Text = xName;
                        }
                    }
                else if (xT.Res2SISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.Res2ID, out xName))
                        {
                        xLstTxtBox[3].Text = "SS:" + xName;
                        }
                    }

                xName = "";
                if (xT.Proc1SISSAll == 1)
                    {
                    if (Processors.xGetNameFromID(xT.Proc1ID, out xName))
                        {
                        xLstTxtBox[4].Text = xName;
                        }
                    }
                else if (xT.Proc1SISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.Proc1ID, out xName))
                        {
                        xLstTxtBox[4].Text = "SS:" + xName;
                        }
                    }

                xName = "";
                if (xT.Proc2SISSAll == 1)
                    {
                    if (Processors.xGetNameFromID(xT.Proc2ID, out xName))
                        {
                        xLstTxtBox[6].Text = xName;
                        }
                    }
                else if (xT.Proc2SISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.Proc2ID, out xName))
                        {
                        xLstTxtBox[6].Text = "SS:" + xName;
                        }
                    }
                }
            catch { }
            }

        /// <summary>
        /// Fills the first resource, the optional second resource and the processor, then the
        /// quantity field name in box 6. A second resource whose flag is 0 leaves box 3 untouched.
        /// </summary>
        public static void PopInRev15Proc1Res1(DashBoardDef xT, List<TextBox> xLstTxtBox)
            {
            try
                {
                string xName = "";
                if (xT.Res1SISSAll == 1)
                    {
                    if (Resources.xGetNameFromID(xT.Res1ID, out xName))
                        {
                        xLstTxtBox[2].Text = xName;
                        }
                    }
                else if (xT.Res1SISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.Res1ID, out xName))
                        {
                        xLstTxtBox[2].Text = "SS:" + xName;
                        }
                    }

                xName = "";
                if (xT.Res2SISSAll == 1)
                    {
                    if (Resources.xGetNameFromID(xT.Res2ID, out xName))
                        {
                        xLstTxtBox[3].Text = xName;
                        }
                    }
                else if (xT.Res2SISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.Res2ID, out xName))
                        {
                        xLstTxtBox[3].Text = "SS:" + xName;
                        }
                    }

                xName = "";
                if (xT.Proc1SISSAll == 1)
                    {
                    if (Processors.xGetNameFromID(xT.Proc1ID, out xName))
                        {
                        xLstTxtBox[4].Text = xName;
                        }
                    }
                else if (xT.Proc1SISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.Proc1ID, out xName))
                        {
                        xLstTxtBox[4].Text = "SS:" + xName;
                        }
                    }


                xLstTxtBox[6].Text = RTQtySources.GetName(xT.ResField, "Quantity");

                }
            catch { }
            }

        /// <summary>
        /// Site issues store a work front, an item, a resource and a plant or machine. The item and
        /// the resource both resolve through Resources. The quantity field name then goes to box 6.
        /// </summary>
        public static void PopInRev15SiteIssue(DashBoardDef xT, List<TextBox> xLstTxtBox)
            {
            try
                {
                string xName = "";
                if (xT.WFSISSAll == 1)
                    {
                    if (WorkFronts.xGetNameFromID(xT.WFID, out xName))
                        {
                        xLstTxtBox[0].Text = xName;
                        }
                    }
                else if (xT.WFSISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.WFID, out xName))
                        {
                        xLstTxtBox[0].Text = "SS:" + xName;
                        }
                    }

                xName = "";
                if (xT.ItemSISSAll == 1)
                    {
                    if (Resources.xGetNameFromID(xT.ItemID, out xName))
                        {
                        xLstTxtBox[1].Text = xName;
                        }
                    }
                else if (xT.ItemSISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.ItemID, out xName))
                        {
                        xLstTxtBox[1].Text = "SS:" + xName;
                        }
                    }

                xName = "";
                if (xT.Res1SISSAll == 1)
                    {
                    if (Resources.xGetNameFromID(xT.Res1ID, out xName))
                        {
                        xLstTxtBox[2].Text = xName;
                        }
                    }
                else if (xT.Res1SISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.Res1ID, out xName))
                        {
                        xLstTxtBox[2].Text = "SS:" + xName;
                        }
                    }

                xName = "";
                if (xT.Proc1SISSAll == 1)
                    {
                    if (Processors.xGetNameFromID(xT.Proc1ID, out xName))
                        {
                        xLstTxtBox[4].Text = xName;
                        }
                    }
                else if (xT.Proc1SISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.Proc1ID, out xName))
                        {
                        xLstTxtBox[4].Text = "SS:" + xName;
                        }
                    }


                xLstTxtBox[6].Text = RTQtySources.GetName(xT.ResField, "Quantity");
                }
            catch { }
            }

        /// <summary>
        /// DPR items resolve the work front through WorkFronts, the item through Resources and the
        /// phase through Phases. With flag 2, each of them resolves through SSs instead.
        /// </summary>
        public static void PopInRev15DPR(DashBoardDef xT, List<TextBox> xLstTxtBox)
            {
            try
                {
                string xName = "";
                if (xT.WFSISSAll == 1)
                    {
                    if (WorkFronts.xGetNameFromID(xT.WFID, out xName))
                        {
                        xLstTxtBox[0].Text = xName;
                        }
                    }
                else if (xT.WFSISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.WFID, out xName))
                        {
                        xLstTxtBox[0].Text = "SS:" + xName;
                        }
                    }

                xName = "";
                if (xT.ItemSISSAll == 1)
                    {
                    if (Resources.xGetNameFromID(xT.ItemID, out xName))
                        {
                        xLstTxtBox[1].Text = xName;
                        }
                    }
                else if (xT.ItemSISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.ItemID, out xName))
                        {
                        xLstTxtBox[1].Text = "SS:" + xName;
                        }
                    }

                xName = "";
                if (xT.PhSISSAll == 1)
                    {
                    if (Phases.xGetNameFromID(xT.PhaseID, out xName))
                        {
                        xLstTxtBox[6].Text = xName;
                        }
                    }
                else if (xT.PhSISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.PhaseID, out xName))
                        {
                        xLstTxtBox[6].Text = "SS:" + xName;
                        }
                    }

                }
            catch { }
            }

        /// <summary>
        /// Stock items store a resource and a store or plant processor; no quantity field is shown
        /// for them.
        /// </summary>
        public static void PopInRev15StockRes1Proc1(DashBoardDef xT, List<TextBox> xLstTxtBox)
            {
            try
                {
                string xName = "";
                if (xT.Res1SISSAll == 1)
                    {
                    if (Resources.xGetNameFromID(xT.Res1ID, out xName))
                        {
                        xLstTxtBox[2].Text = xName;
                        }
                    }
                else if (xT.Res1SISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.Res1ID, out xName))
                        {
                        xLstTxtBox[2].Text = "SS:" + xName;
                        }
                    }

                xName = "";
                if (xT.Proc1SISSAll == 1)
                    {
                    if (Processors.xGetNameFromID(xT.Proc1ID, out xName))
                        {
                        xLstTxtBox[4].Text = xName;
                        }
                    }
                else if (xT.Proc1SISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.Proc1ID, out xName))
                        {
                        xLstTxtBox[4].Text = "SS:" + xName;
                        }
                    }
                }
            catch { }
            }

        /// <summary>
        /// Fills only the work front and item boxes, using the same flag rule as the other helpers.
        /// </summary>
        public static void PopInRev15WFItem(DashBoardDef xT, List<TextBox> xLstTxtBox)
            {
            try
                {
                string xName = "";
                if (xT.WFSISSAll == 1)
                    {
                    if (WorkFronts.xGetNameFromID(xT.WFID, out xName))
                        {
                        xLstTxtBox[0].Text = xName;
                        }
                    }
                else if (xT.WFSISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.WFID, out xName))
                        {
                        xLstTxtBox[0].Text = "SS:" + xName;
                        }
                    }

                xName = "";
                if (xT.ItemSISSAll == 1)
                    {
                    if (Resources.xGetNameFromID(xT.ItemID, out xName))
                        {
                        xLstTxtBox[1].Text = xName;
                        }
                    }
                else if (xT.ItemSISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.ItemID, out xName))
                        {
                        xLstTxtBox[1].Text = "SS:" + xName;
                        }
                    }
                }
            catch { }
            }

        /// <summary>
        /// Fills work front, item and phase. The phase goes to box 6, which is the slot the
        /// resource-flow types use for their quantity field.
        /// </summary>
        public static void PopInRev15WFItemPh(DashBoardDef xT, List<TextBox> xLstTxtBox)
            {
            try
                {
                string xName = "";
                if (xT.WFSISSAll == 1)
                    {
                    if (WorkFronts.xGetNameFromID(xT.WFID, out xName))
                        {
                        xLstTxtBox[0].Text = xName;
                        }
                    }
                else if (xT.WFSISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.WFID, out xName))
                        {
                        xLstTxtBox[0].Text = "SS:" + xName;
                        }
                    }

                xName = "";
                if (xT.ItemSISSAll == 1)
                    {
                    if (Resources.xGetNameFromID(xT.ItemID, out xName))
                        {
                        xLstTxtBox[1].Text = xName;
                        }
                    }
                else if (xT.ItemSISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.ItemID, out xName))
                        {
                        xLstTxtBox[1].Text = "SS:" + xName;
                        }
                    }

                xName = "";
                if (xT.PhSISSAll == 1)
                    {
                    if (Phases.xGetNameFromID(xT.PhaseID, out xName))
                        {
                        xLstTxtBox[6].Text = xName;
                        }
                    }
                else if (xT.PhSISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.PhaseID, out xName))
                        {
                        xLstTxtBox[6].Text = "SS:" + xName;
                        }
                    }
                }
            catch { }
            }

        /// <summary>
        /// Fills the same three boxes as PopInRev15WFItemPh. The combo passed in is not read or
        /// written here.
        /// </summary>
        public static void PopInRev15WFItemPhMonthPlan(DashBoardDef xT, List<TextBox> xLstTxtBox, ComboBox cmb)
            {
            try
                {
                string xName = "";
                if (xT.WFSISSAll == 1)
                    {
                    if (WorkFronts.xGetNameFromID(xT.WFID, out xName))
                        {
                        xLstTxtBox[0].Text = xName;
                        }
                    }
                else if (xT.WFSISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.WFID, out xName))
                        {
                        xLstTxtBox[0].Text = "SS:" + xName;
                        }
                    }

                xName = "";
                if (xT.ItemSISSAll == 1)
                    {
                    if (Resources.xGetNameFromID(xT.ItemID, out xName))
                        {
                        xLstTxtBox[1].Text = xName;
                        }
                    }
                else if (xT.ItemSISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.ItemID, out xName))
                        {
                        xLstTxtBox[1].Text = "SS:" + xName;
                        }
                    }

                xName = "";
                if (xT.PhSISSAll == 1)
                    {
                    if (Phases.xGetNameFromID(xT.PhaseID, out xName))
                        {
                        xLstTxtBox[6].Text = xName;
                        }
                    }
                else if (xT.PhSISSAll == 2)
                    {
                    if (SSs.GetNameFromID(xT.PhaseID, out xName))
                        {
                        xLstTxtBox[6].Text = "SS:" + xName;
                        }
                    }
                }
            catch { }
            }

        /// <summary>
        /// The RDC form column is stored in ItemID and turned into display text by RDCDefs. If that
        /// call throws, the box keeps its earlier text.
        /// </summary>
        public static void PopInRev15RDCTotal(DashBoardDef xT, TextBox xTxtBox)
            {
            try
                {
                xTxtBox.Text = RDCDefs.GetFormColNameFromID(xT.ItemID);
                }
            catch { }
            }

        /// <summary>
        /// Builds a two-level tree: groups (3-character IDs) at the root, each holding its sheets
        /// (6-character IDs that begin with the group ID), with both levels ordered by SeqNo. Node
        /// keys are the xIDs, which Add3, Add6, Update3, Update6 and Delete6 rely on when they
        /// select nodes through TV.Nodes[key].
        /// </summary>
        public static void PopTV36(TreeView TV)
            {
            try
                {
                TV.Nodes.Clear();
                // OrderBy is stable, so groups with the same SeqNo keep their order from mLst.
                List<DashBoardDef> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.SeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                    {
                    TreeNode TV3 = TV.Nodes.Add(xLst3[i].xID, xLst3[i].Name);
                    // Sheets are found by prefix, so a sheet whose first three characters match no
                    // group never appears in the tree.
                    List<DashBoardDef> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.SeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                        {
                        TV3.Nodes.Add(xLst6[j].xID, xLst6[j].Name);
                        }
                    }
                }
            catch { }
            }

        /// <summary>
        /// Lists the distinct row numbers of the sheet's 12-character cell entries as root nodes,
        /// in ascending order. Each root node is keyed by the sheet ID followed by the row number,
        /// so row 3 of sheet 101101 gets the key '1011013'.
        /// </summary>
        public static void PopTV12(TreeView TV, string xID6)
            {
            try
                {
                TV.Nodes.Clear();
                List<int> xLstRow12 = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 6) == xID6).Select(p => p.RowNo).Distinct().OrderBy(p => p).ToList();
                for (int i = 0; i < xLstRow12.Count; i++)
                    {
                    TreeNode TVRow = TV.Nodes.Add(xID6 + xLstRow12[i].ToString(), "Row No :" + xLstRow12[i].ToString());
                    List<int> xLstCol12 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6 && p.RowNo == xLstRow12[i]).Select(p => p.ColNo).Distinct().OrderBy(p => p).ToList();
                    for (int j = 0; j < xLstCol12.Count; j++)
                        {
                        DashBoardDef xT = mLst.Find(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6 && p.RowNo == xLstRow12[i] && p.ColNo == xLstCol12[j]);
                        if (xT != null)
                            {
                            TVRow.Nodes.Add(xT.xID, "Col No : " + xT.ColNo.ToString() + " : " + xT.Name);
                            }
                        }
                    }
                }
            catch { }
            }

        /// <summary>
        /// Shows the name of the cell entry at the given sheet position and lists that cell's
        /// items. A position with no cell entry returns after clearing the tree and leaves the text
        /// box unchanged.
        /// </summary>
        public static void PopTV15(TextBox TB, TreeView TV, string xID6, int xRowNo, int xColNo)
            {
            try
                {
                TV.Nodes.Clear();
                DashBoardDef xT12 = mLst.Find(p => p.xID.Length == 12 && p.xID.Substring(0, 6) == xID6 && p.ColNo == xColNo && p.RowNo == xRowNo);
                if (xT12 == null)
                    return;
                TB.Text = xT12.Name;
                // Items belong to the cell whose xID equals their first 12 characters, and they
                // are listed in mLst order, not by SeqNo.
                List<DashBoardDef> xLst15 = mLst.FindAll(p => p.xID.Length == 15 && p.xID.Substring(0, 12) == xT12.xID);
                for (int i = 0; i < xLst15.Count; i++)
                    {
                    DashBoardDef xT15 = xLst15[i];
                    // Node text reads 'Type : Name : (TimeRange)', for example 'EstQty : WF :
                    // North : Items : Pipe : (-)' for an estimate item.
                    TreeNode TV15 = TV.Nodes.Add(xT15.xID, xT15.Type + " : " + xT15.Name + " : (" + xT15.TimeRange + ")");
                    // Items with AddSub false are painted red, matching the Sub radio button that
                    // PopInRev15 checks for them.
                    if (!xT15.AddSub)
                        {
                        TV15.ForeColor = Color.Red;
                        }
                    }
                }
            catch { }
            }

        /// <summary>
        /// Sets up the item form for one type. Every label, box, the time range combo and the rate
        /// combo are disabled and every box is emptied first. Each branch then enables and labels
        /// only the controls its type uses, so a type with no branch leaves just the MF box usable.
        /// </summary>
        public static void PopLabels(string xStyleID, List<Label> xLstLbl, List<TextBox> xLstTxtBox, ComboBox xCmbTimeRange, ComboBox cmbRate)
            {
            try
                {
                cmbRate.Enabled = false;
                foreach (Label xLbl in xLstLbl)
                    {
                    xLbl.Enabled = false;
                    }
                foreach (TextBox xTxt in xLstTxtBox)
                    {
                    xTxt.Enabled = false;
                    }
                foreach (TextBox xTxt in xLstTxtBox)
                    {
                    xTxt.Text = "";
                    }
                xCmbTimeRange.Enabled = false;
                // Box 7 holds MF and is enabled for every type, starting at 1. The Save methods
                // also fall back to 1 when MF is 0 or unreadable.
                xLstTxtBox[7].Enabled = true;
                xLstTxtBox[7].Text = "1";
                // The rate combo is enabled only for the amount types DesAmt, WCAmt, WIPAmt and
                // DPRAmt. Their quantity counterparts show the same boxes without it.
                if (xStyleID == "EstQty" || xStyleID == "DesAmt")
                    {
                    xLstLbl[0].Enabled = true;
                    xLstLbl[1].Enabled = true;
                    xLstTxtBox[0].Enabled = true;
                    xLstTxtBox[1].Enabled = true;

                    xLstLbl[0].Text = "WorkFront";
                    xLstLbl[1].Text = "Item";
                    if (xStyleID == "DesAmt")
                        {
                        cmbRate.Enabled = true;
                        }
                    }
                else if (xStyleID == "WFLen" || xStyleID == "STCount")
                    {
                    xLstLbl[0].Enabled = true;
                    xLstTxtBox[0].Enabled = true;

                    xLstLbl[0].Text = "WorkFront";
                    }
                else if (xStyleID == "WCQty" || xStyleID == "WCAmt")
                    {
                    xLstLbl[0].Enabled = true;
                    xLstLbl[1].Enabled = true;
                    xLstLbl[6].Enabled = true;


                    xLstTxtBox[0].Enabled = true;
                    xLstTxtBox[1].Enabled = true;
                    xLstTxtBox[6].Enabled = true;


                    xLstLbl[0].Text = "WorkFront";
                    xLstLbl[1].Text = "Item";
                    xLstLbl[6].Text = "Phase";
                    if (xStyleID == "WCAmt")
                        {
                        cmbRate.Enabled = true;
                        }
                    }
                else if (xStyleID == "WCLen" || xStyleID == "WCCount")
                    {
                    xLstLbl[0].Enabled = true;
                    xLstLbl[1].Enabled = true;


                    xLstTxtBox[0].Enabled = true;
                    xLstTxtBox[1].Enabled = true;


                    xLstLbl[0].Text = "WorkFront";
                    xLstLbl[1].Text = "Item";
                    }
                else if (xStyleID == "WIPQty" || xStyleID == "WIPLen" || xStyleID == "WIPCount" || xStyleID == "WIPAmt")
                    {
                    xLstLbl[0].Enabled = true;
                    xLstLbl[1].Enabled = true;
                    xLstLbl[6].Enabled = true;


                    xLstTxtBox[0].Enabled = true;
                    xLstTxtBox[1].Enabled = true;
                    xLstTxtBox[6].Enabled = true;


                    xLstLbl[0].Text = "WorkFront";
                    xLstLbl[1].Text = "Item";
                    xLstLbl[6].Text = "Phase";
                    xCmbTimeRange.Enabled = true;

                    if (xStyleID == "WIPAmt")
                        {
                        cmbRate.Enabled = true;
                        }
                    }
                else if (xStyleID == "DPRQty" || xStyleID == "DPRLen" || xStyleID == "DPRCount" || xStyleID == "DPRAmt")
                    {
                    xLstLbl[0].Enabled = true;
                    xLstLbl[1].Enabled = true;
                    xLstLbl[6].Enabled = true;


                    xLstTxtBox[0].Enabled = true;
                    xLstTxtBox[1].Enabled = true;
                    xLstTxtBox[6].Enabled = true;


                    xLstLbl[0].Text = "WorkFront";
                    xLstLbl[1].Text = "Item";
                    xLstLbl[6].Text = "Phase";
                    xCmbTimeRange.Enabled = true;

                    if (xStyleID == "DPRAmt")
                        {
                        cmbRate.Enabled = true;
                        }
                    }
                else if (xStyleID == "PlanMonthQty" || xStyleID == "PlanWeekQty" || xStyleID == "TargetDate" || xStyleID == "TargetBalanceDays")
                    {
                    xLstLbl[0].Enabled = true;
                    xLstLbl[1].Enabled = true;
                    xLstLbl[6].Enabled = true;


                    xLstTxtBox[0].Enabled = true;
                    xLstTxtBox[1].Enabled = true;
                    xLstTxtBox[6].Enabled = true;


                    xLstLbl[0].Text = "WorkFront";
                    xLstLbl[1].Text = "Item";
                    xLstLbl[6].Text = "Phase";

                    }


                else if (xStyleID == "Supply")
                    {
                    xLstLbl[2].Enabled = true;
                    xLstLbl[4].Enabled = true;
                    xLstLbl[5].Enabled = true;
                    xLstLbl[6].Enabled = true;


                    xLstTxtBox[2].Enabled = true;
                    xLstTxtBox[4].Enabled = true;
                    xLstTxtBox[5].Enabled = true;
                    xLstTxtBox[6].Enabled = true;


                    // Box 6 is preset to 'Quantity' for the resource-flow types. The Save methods
                    // later turn this text into the ResField ID through RTQtySources.GetID.
                    xLstTxtBox[6].Text = "Quantity";

                    xLstLbl[2].Text = "Res Supplied";
                    xLstLbl[4].Text = "Supplier";
                    xLstLbl[5].Text = "Rec Store";
                    xLstLbl[6].Text = "Res Qty Field";
                    xCmbTimeRange.Enabled = true;
                    }

                else if (xStyleID == "Production")
                    {
                    xLstLbl[2].Enabled = true;
                    xLstLbl[4].Enabled = true;
                    xLstLbl[6].Enabled = true;


                    xLstTxtBox[2].Enabled = true;
                    xLstTxtBox[4].Enabled = true;
                    xLstTxtBox[6].Enabled = true;

                    xLstTxtBox[6].Text = "Quantity";

                    xLstLbl[2].Text = "Res Produced";
                    xLstLbl[4].Text = "Plant";
                    xLstLbl[6].Text = "Res Qty Field";
                    xCmbTimeRange.Enabled = true;
                    }

                else if (xStyleID == "Consumption")
                    {
                    xLstLbl[2].Enabled = true;
                    xLstLbl[4].Enabled = true;
                    xLstLbl[6].Enabled = true;


                    xLstTxtBox[2].Enabled = true;
                    xLstTxtBox[4].Enabled = true;
                    xLstTxtBox[6].Enabled = true;

                    xLstTxtBox[6].Text = "Quantity";

                    xLstLbl[2].Text = "Res Consumed";
                    xLstLbl[4].Text = "Plant";
                    xLstLbl[6].Text = "Res Qty Field";
                    xCmbTimeRange.Enabled = true;
                    }

                else if (xStyleID == "AutoConsumption")
                    {
                    // AutoConsumption is the only type here that enables the second resource box
                    // (3), for the resource produced next to the one consumed.
                    xLstLbl[2].Enabled = true;
                    xLstLbl[3].Enabled = true;
                    xLstLbl[4].Enabled = true;
                    xLstLbl[6].Enabled = true;


                    xLstTxtBox[2].Enabled = true;
                    xLstTxtBox[3].Enabled = true;
                    xLstTxtBox[4].Enabled = true;
                    xLstTxtBox[6].Enabled = true;

                    xLstTxtBox[6].Text = "Quantity";

                    xLstLbl[2].Text = "Res Cons.";
                    xLstLbl[3].Text = "Res Prod.";
                    xLstLbl[4].Text = "Plant";
                    xLstLbl[6].Text = "Res Qty Field";
                    xCmbTimeRange.Enabled = true;
                    }
                else if (xStyleID == "Transfer")
                    {
                    xLstLbl[2].Enabled = true;
                    xLstLbl[4].Enabled = true;
                    xLstLbl[5].Enabled = true;
                    xLstLbl[6].Enabled = true;


                    xLstTxtBox[2].Enabled = true;
                    xLstTxtBox[4].Enabled = true;
                    xLstTxtBox[5].Enabled = true;
                    xLstTxtBox[6].Enabled = true;


                    xLstTxtBox[6].Text = "Quantity";

                    xLstLbl[2].Text = "Resource";
                    xLstLbl[4].Text = "Supplier";
                    xLstLbl[5].Text = "Receiver";
                    xLstLbl[6].Text = "Res Qty Field";
                    xCmbTimeRange.Enabled = true;
                    }
                else if (xStyleID == "StockCalc" || xStyleID == "StockRecorded")
                    {
                    // Stock types use only the resource and the store or plant, with the time
                    // range enabled.
                    xLstLbl[2].Enabled = true;
                    xLstLbl[4].Enabled = true;
                    xLstTxtBox[2].Enabled = true;
                    xLstTxtBox[4].Enabled = true;
                    xLstLbl[2].Text = "Resource";
                    xLstLbl[4].Text = "Store/Plant";
                    xCmbTimeRange.Enabled = true;
                    }

                else if (xStyleID == "SiteIssue")
                    {
                    // Site issue enables five boxes: work front, item, resource, plant or machine,
                    // and the quantity field in box 6.
                    xLstLbl[0].Enabled = true;
                    xLstLbl[1].Enabled = true;
                    xLstLbl[2].Enabled = true;
                    xLstLbl[4].Enabled = true;
                    xLstLbl[6].Enabled = true;


                    xLstTxtBox[0].Enabled = true;
                    xLstTxtBox[1].Enabled = true;
                    xLstTxtBox[2].Enabled = true;
                    xLstTxtBox[4].Enabled = true;
                    xLstTxtBox[6].Enabled = true;


                    xLstTxtBox[6].Text = "Quantity";

                    xLstLbl[0].Text = "WorkFront";
                    xLstLbl[1].Text = "Item";
                    xLstLbl[2].Text = "Resource";
                    xLstLbl[4].Text = "Plant/MC";
                    xLstLbl[6].Text = "Res Qty Field";
                    xCmbTimeRange.Enabled = true;
                    }
                else if (xStyleID == "RDCTotal1" || xStyleID == "RDCTotal2")
                    {
                    // RDC totals use box 0 for a 'form : column' name rather than a work front.
                    xLstLbl[0].Enabled = true;
                    xLstTxtBox[0].Enabled = true;
                    xLstLbl[0].Text = "Form : Col";
                    xCmbTimeRange.Enabled = true;
                    }
                else if (xStyleID == "BOQ")
                    {
                    // BOQ uses only the item box and keeps the time range combo disabled.
                    xLstLbl[1].Enabled = true;
                    xLstTxtBox[1].Enabled = true;
                    xLstLbl[1].Text = "BOQ Item";
                    }

                }
            catch { }
            }

        /// <summary>
        /// Resets every label and box the way PopLabels does, then enables the controls for one of
        /// two row styles. Any other style code leaves everything disabled and empty.
        /// </summary>
        public static void PopRowLabels(string xRowStyleID, List<Label> xLstLbl, List<TextBox> xLstTxtBox, bool xFirst)
            {
            try
                {
                foreach (Label xLbl in xLstLbl)
                    {
                    xLbl.Enabled = false;
                    }
                foreach (TextBox xTxt in xLstTxtBox)
                    {
                    xTxt.Enabled = false;
                    }
                foreach (TextBox xTxt in xLstTxtBox)
                    {
                    xTxt.Text = "";
                    }

                if (xRowStyleID == "101101")//Day-Item-Lin-Summary
                    {
                    xLstLbl[0].Enabled = true;
                    xLstLbl[1].Enabled = true;
                    xLstLbl[6].Enabled = true;


                    xLstTxtBox[0].Enabled = true;
                    xLstTxtBox[1].Enabled = true;
                    xLstTxtBox[6].Enabled = true;
                    }

                if (xRowStyleID == "101102")//Daily-Proc-Summary
                    {
                    xLstLbl[2].Enabled = true;
                    xLstLbl[4].Enabled = true;


                    xLstTxtBox[2].Enabled = true;
                    xLstTxtBox[4].Enabled = true;
                    }

                }
            catch { }
            }

        /// <summary>
        /// Adds the row style nodes to the tree without clearing it first, so calling this twice
        /// adds the nodes again. The first four styles get their detail children from
        /// PopTVRowDetails.
        /// </summary>
        public static void PopTVRowStyles(TreeView TV)
            {
            try
                {
                PopTVRowDetails(TV.Nodes.Add("101101", "Day-Item-Lin-Summary"), "101101");
                PopTVRowDetails(TV.Nodes.Add("101102", "Daily-Proc-Summary"), "101102");
                PopTVRowDetails(TV.Nodes.Add("101103", "Daily-WC-Len-Summary"), "101103");
                PopTVRowDetails(TV.Nodes.Add("101104", "Daily-WC-Len-Count"), "101104");
                TV.Nodes.Add("101101", "Daily-Item-Non-Lin-Summary");
                TV.Nodes.Add("201101", "Monthly-Item-Lin-Summary");
                TV.Nodes.Add("201101", "Monthly-Item-Non-Lin-Summary");

                }
            catch { }
            }

        /// <summary>
        /// Rebuilds the children of one row style node. The four known style IDs first get two
        /// style-specific children, then every node gets the same eight shared children, all
        /// coloured blue. For an unknown ID, only the eight shared children are added.
        /// </summary>
        public static void PopTVRowDetails(TreeNode xNode, string xID)
            {
            try
                {
                xNode.Nodes.Clear();
                if (xID == "101101")
                    {
                    // Nodes.Add with a single string sets only the node text, so these children
                    // have no key and cannot be found through Nodes[key].
                    xNode.Nodes.Add("Design Quantity");
                    xNode.Nodes.Add("DPR");
                    }
                else if (xID == "101102")
                    {
                    xNode.Nodes.Add("Total Scope");
                    xNode.Nodes.Add("Production");
                    }
                else if (xID == "101103")
                    {
                    xNode.Nodes.Add("Total Scope");
                    xNode.Nodes.Add("Work Complete Length");
                    }
                else if (xID == "101104")
                    {
                    xNode.Nodes.Add("Total Scope");
                    xNode.Nodes.Add("Work Complete Count");
                    }

                xNode.Nodes.Add("Achived Till Month");
                xNode.Nodes.Add("Planned For The Month");
                xNode.Nodes.Add("Achived For The Day");
                xNode.Nodes.Add("Achived For The Month");
                xNode.Nodes.Add("Achived Percent For The Month");
                xNode.Nodes.Add("Achived Till Date");
                xNode.Nodes.Add("Percent Work Complete");
                xNode.Nodes.Add("Balance Quantity");
                foreach (TreeNode n in xNode.Nodes)
                    n.ForeColor = Color.Blue;
                }
            catch { }
            }


        /// <summary>
        /// Starts from the full list of nine time ranges and narrows it for types that allow only
        /// fixed ranges. Each list has at least one entry, so SelectedIndex 0 always exists. For
        /// example, WIPLen gives 'Till Month' and 'Till Date' with 'Till Month' selected.
        /// </summary>
        public static void PopCmbTimeRange(ComboBox Cmb, string xFlag)
            {
            try
                {
                // Items are cleared first so switching types does not leave ranges from the
                // previous type in the combo.
                Cmb.Items.Clear();

                List<string> xLst = new List<string>() { "This Date", "This Week", "This Month", "This Year", "1-7-14-21-31", "Till Date", "Till Month", "Date Range", "All" };
                if (xFlag == "EstQty" || xFlag == "WFLen" || xFlag == "STCount")
                    {
                    xLst = new List<string>() { "N.A." };
                    }
                else if (xFlag == "WCQty" || xFlag == "WCLen" || xFlag == "WCCount")
                    {
                    xLst = new List<string>() { "Till Month" };
                    }
                else if (xFlag == "WIPQty" || xFlag == "WIPLen" || xFlag == "WIPCount")
                    {
                    xLst = new List<string>() { "Till Month", "Till Date" };
                    }
                else if (xFlag == "PlanMonthQty" || xFlag == "PlanWeekQty")
                    {
                    xLst = new List<string>() { "N.A." };
                    }

                for (int i = 0; i < xLst.Count; i++)
                    {
                    Cmb.Items.Add(xLst[i]);
                    }
                Cmb.SelectedIndex = 0;
                }
            catch { }
            }

        #region DataViewer
        /// <summary>
        /// Main datawriter methods...
        /// </summary>
        /// <param name="WB"></param>
        public static void PopDataViewer(DevExpress.Spreadsheet.IWorkbook WB, string xID6)
            {
            // Writes one sheet's cell and item entries to the active worksheet as a flat table.
            // Row 0 holds the headers, then the sheet's cells ordered by RowNo and ColNo, then one
            // empty row, then the items grouped under their cells in the same order. For example,
            // two cells with three items fill rows 1 and 2, leave row 3 empty and fill rows 4 to
            // 6.
            try
                {
                // BeginUpdate is paired with EndUpdate in the finally block, so the workbook
                // leaves update mode even when writing throws.
                WB.BeginUpdate();
                Worksheet WS = WB.Worksheets.ActiveWorksheet;
                // The used range is cleared first so rows left from a longer earlier listing do
                // not stay below the new one.
                WS.GetUsedRange().Clear();
                int xRowNo = 0;
                Row xRow = WS.Rows[0];
                WriteHeaderDashBoard(xRow);

                // Works on a copy of the list, so the rows written here do not depend on later
                // changes to mLst.
                List<DashBoardDef> xLstAll = xGetListAll().OrderBy(p => p.xID).ToList();
                List<DashBoardDef> xLst12 = xLstAll.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 6) == xID6);
                xLst12 = xLst12.OrderBy(p => p.RowNo).ThenBy(p => p.ColNo).ToList();
                for (int d = 0; d < xLst12.Count; d++)
                    {
                    xRow = WS.Rows[++xRowNo];
                    WriteLineDashBoard(xLst12[d], xRow);
                    }
                // Skipping one row number leaves the blank separator row between the cells and
                // their items.
                xRowNo++;
                for (int j = 0; j < xLst12.Count; j++)
                    {
                    List<DashBoardDef> xLst15 = xLstAll.FindAll(p => p.xID.Length == 15 && p.xID.Substring(0, 12) == xLst12[j].xID);
                    // Items copy RowNo and ColNo from their cell in Add15, so this sort rarely
                    // changes anything. OrderBy is stable, so items of one cell keep their list
                    // order.
                    xLst15 = xLst15.OrderBy(p => p.RowNo).ThenBy(p => p.ColNo).ToList();
                    for (int i = 0; i < xLst15.Count; i++)
                        {
                        xRow = WS.Rows[++xRowNo];
                        WriteLineDashBoard(xLst15[i], xRow);
                        }
                    }

                WS.DefaultColumnWidth = 200;
                }
            catch (Exception Ex)
                {
                // Any error is shown to the user; the finally block still ends the update.
                MessageBox.Show(Ex.Message);
                }
            finally
                {
                WB.EndUpdate();
                }
            }

        /// <summary>
        /// Writes one entry in the column layout used by WriteHeaderDashBoard and read back by
        /// xReadFile. Column 10 is left empty in both, and booleans are written as lowercase 'true'
        /// or 'false'. Convert.ToBoolean accepts those values when the file is parsed again.
        /// </summary>
        private static void WriteLineDashBoard(DashBoardDef T, Row xRow)
            {
            try
                {
                xRow[0].Value = T.xID;
                xRow[1].Value = T.RowNo;
                xRow[2].Value = T.ColNo;
                xRow[3].Value = T.RowRange;
                xRow[4].Value = T.ColRange;
                xRow[5].Value = T.FontID;
                xRow[6].Value = T.SeqNo;
                xRow[7].Value = T.Formula;
                xRow[8].Value = T.Name;
                xRow[9].Value = T.Type;

                xRow[11].Value = T.WFID;
                xRow[12].Value = T.ItemID;
                xRow[13].Value = T.PhaseID;
                xRow[14].Value = T.Res1ID;
                xRow[15].Value = T.Res2ID;
                xRow[16].Value = T.Proc1ID;
                xRow[17].Value = T.Proc2ID;
                xRow[18].Value = T.PhSISSAll;
                xRow[19].Value = T.WFSISSAll;
                xRow[20].Value = T.ItemSISSAll;
                xRow[21].Value = T.Res1SISSAll;
                xRow[22].Value = T.Res2SISSAll;
                xRow[23].Value = T.Proc1SISSAll;
                xRow[24].Value = T.Proc2SISSAll;
                xRow[25].Value = T.FontDetails;
                xRow[26].Value = T.MF;
                // Lowercase text keeps the sheet's AddSub and SegSS columns in the form xReadFile
                // parses with Convert.ToBoolean.
                xRow[27].Value = T.AddSub.ToString().ToLower();
                xRow[28].Value = T.TimeRange;
                xRow[29].Value = T.SegSS.ToString().ToLower();
                }
            catch { }
            }
        /// <summary>
        /// Header texts are only labels; xReadFile skips the first line and reads columns by
        /// position, not by these names.
        /// </summary>
        private static void WriteHeaderDashBoard(Row xRow)
            {
            try
                {
                xRow[0].Value = "xID";
                xRow[1].Value = "RowNo";
                xRow[2].Value = "ColNo";
                xRow[3].Value = "RowRange";
                xRow[4].Value = "ColRange";
                xRow[5].Value = "FontID";
                xRow[6].Value = "SeqNo";
                xRow[7].Value = "Formula";
                xRow[8].Value = "Name";
                xRow[9].Value = "Type";

                xRow[11].Value = "WFID";
                xRow[12].Value = "ItemID";
                xRow[13].Value = "PhaseID";
                xRow[14].Value = "Res1ID";
                xRow[15].Value = "Res2ID";
                xRow[16].Value = "Proc1ID";
                xRow[17].Value = "Proc2ID";
                xRow[18].Value = "PhSISSAll";
                xRow[19].Value = "WFSISSAll";
                xRow[20].Value = "ItemSISSAll";
                xRow[21].Value = "Res1SISSAll";
                xRow[22].Value = "Res2SISSAll";
                xRow[23].Value = "Proc1SISSAll";
                xRow[24].Value = "Proc2SISSAll";
                xRow[25].Value = "FontDetails";
                xRow[26].Value = "MF";
                xRow[27].Value = "AddSub.ToString().ToLower()";
                xRow[28].Value = "TimeRange";
                xRow[29].Value = "SegSS.ToString().ToLower()";
                }
            catch { }
            }
        #endregion

        #region Saver

        /// <summary>
        /// Fills the work front of a new item from box 0. Name is set before the lookup and stays
        /// set when false is returned. Text starting with 'SS:' is looked up in SSs under 'WF' and
        /// flagged 2; any other text is looked up in WorkFronts and flagged 1. These are the flags
        /// PopInRev15 reads back.
        /// </summary>
        public static bool SaveWF(List<TextBox> xLstTxtBox, DashBoardDef xT)
            {
            try
                {
                xT.Name = "WF : " + xLstTxtBox[0].Text;
                string xID = "";
                // Substring(3) drops exactly the three prefix characters, so 'SS:North' is looked
                // up as 'North'; a space after the colon would stay part of the name.
                if (xLstTxtBox[0].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("WF", xLstTxtBox[0].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.WFSISSAll = 2;
                    xT.WFID = xID;
                    }
                else
                    {
                    if (!WorkFronts.xGetIDFromName(xLstTxtBox[0].Text, out xID))
                        {
                        return false;
                        }
                    xT.WFSISSAll = 1;
                    xT.WFID = xID;
                    }

                // double.TryParse sets xMF to 0 when the text does not parse, so the 1 assigned
                // here is lost, and the zero check restores it. For example, '2.5' gives 2.5,
                // 'abc' gives 0 and then 1, and '0' also becomes 1. Parsing follows the current
                // culture.
                double xMF = 1; 
                double.TryParse(xLstTxtBox[7].Text, out xMF);
                if (xMF == 0) xMF = 1;
                
                xT.MF = xMF;
                return true;
                }
            catch { return false; }
            }

        /// <summary>
        /// SaveWFItem
        /// </summary>
        /// <param name="xLstTxtBox"></param>
        /// <param name="xT"></param>
        /// <returns></returns>
        public static bool SaveWFItem(List<TextBox> xLstTxtBox, DashBoardDef xT)
            {
            // Resolves the work front from box 0 and then the item from box 1 through Resources or
            // SSs ('Item'). The first name that fails returns false, leaving Name and any IDs set
            // before it in xT.
            try
                {
                xT.Name = "WF : " + xLstTxtBox[0].Text + " : Items : " + xLstTxtBox[1].Text;
                string xID = "";
                if (xLstTxtBox[0].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("WF", xLstTxtBox[0].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.WFSISSAll = 2;
                    xT.WFID = xID;
                    }
                else
                    {
                    if (!WorkFronts.xGetIDFromName(xLstTxtBox[0].Text, out xID))
                        {
                        return false;
                        }
                    xT.WFSISSAll = 1;
                    xT.WFID = xID;
                    }

                if (xLstTxtBox[1].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Item", xLstTxtBox[1].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.ItemSISSAll = 2;
                    xT.ItemID = xID;
                    }
                else
                    {
                    if (!Resources.xGetIDFromName(xLstTxtBox[1].Text, out xID))
                        {
                        return false;
                        }
                    xT.ItemSISSAll = 1;
                    xT.ItemID = xID;
                    }

                double xMF = 1; 
                double.TryParse(xLstTxtBox[7].Text, out xMF);
                if (xMF == 0) xMF = 1;                

                xT.MF = xMF;

                return true;
                }
            catch { return false; }
            }

        public static bool SaveBOQ(List<TextBox> xLstTxtBox, DashBoardDef xT)
            {
            try
                {
                // BOQ items store only an item; all other ID fields keep their defaults.
                xT.Name = "Items : " + xLstTxtBox[1].Text;
                string xID = "";
                if (xLstTxtBox[1].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Item", xLstTxtBox[1].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.ItemSISSAll = 2;
                    xT.ItemID = xID;
                    }
                else
                    {
                    if (!Resources.xGetIDFromName(xLstTxtBox[1].Text, out xID))
                        {
                        return false;
                        }
                    xT.ItemSISSAll = 1;
                    xT.ItemID = xID;
                    }

                double xMF = 1; 
                double.TryParse(xLstTxtBox[7].Text, out xMF);
                if (xMF == 0) xMF = 1;                

                xT.MF = xMF;

                return true;
                }
            catch { return false; }
            }

        /// <summary>
        /// SaveWFItemPh
        /// </summary>
        /// <param name="xLstTxtBox"></param>
        /// <param name="xT"></param>
        /// <returns></returns>
        public static bool SaveWFItemPh(List<TextBox> xLstTxtBox, DashBoardDef xT)
            {
            // Adds the phase from box 6 to the work front and item steps. The phase resolves
            // through Phases, or through SSs under 'Phase' when the text starts with 'SS:'.
            try
                {
                xT.Name = "WF : " + xLstTxtBox[0].Text + " : Items : " + xLstTxtBox[1].Text;
                string xID = "";
                if (xLstTxtBox[0].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("WF", xLstTxtBox[0].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.WFSISSAll = 2;
                    xT.WFID = xID;
                    }
                else
                    {
                    if (!WorkFronts.xGetIDFromName(xLstTxtBox[0].Text, out xID))
                        {
                        return false;
                        }
                    xT.WFSISSAll = 1;
                    xT.WFID = xID;
                    }

                if (xLstTxtBox[1].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Item", xLstTxtBox[1].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.ItemSISSAll = 2;
                    xT.ItemID = xID;
                    }
                else
                    {
                    if (!Resources.xGetIDFromName(xLstTxtBox[1].Text, out xID))
                        {
                        return false;
                        }
                    xT.ItemSISSAll = 1;
                    xT.ItemID = xID;
                    }

                if (xLstTxtBox[6].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Phase", xLstTxtBox[6].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.PhSISSAll = 2;
                    xT.PhaseID = xID;
                    }
                else
                    {
                    if (!Phases.xGetIDFromName(xLstTxtBox[6].Text, out xID))
                        {
                        return false;
                        }
                    xT.PhSISSAll = 1;
                    xT.PhaseID = xID;
                    }

                double xMF = 1; 
                double.TryParse(xLstTxtBox[7].Text, out xMF);
                if (xMF == 0) xMF = 1;                

                xT.MF = xMF;

                return true;
                }
            catch { return false; }
            }
        /// <summary>
        /// SaveWFItemPhMoPlan
        /// </summary>
        /// <param name="xLstTxtBox"></param>
        /// <param name="xT"></param>
        /// <returns></returns>
        public static bool SaveWFItemPhMoPlan(List<TextBox> xLstTxtBox, DashBoardDef xT)
            {
            // Same steps and flags as SaveWFItemPh, used by Add15 for the plan and target types.
            try
                {
                xT.Name = "WF : " + xLstTxtBox[0].Text + " : Items : " + xLstTxtBox[1].Text;
                string xID = "";
                if (xLstTxtBox[0].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("WF", xLstTxtBox[0].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.WFSISSAll = 2;
                    xT.WFID = xID;
                    }
                else
                    {
                    if (!WorkFronts.xGetIDFromName(xLstTxtBox[0].Text, out xID))
                        {
                        return false;
                        }
                    xT.WFSISSAll = 1;
                    xT.WFID = xID;
                    }

                if (xLstTxtBox[1].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Item", xLstTxtBox[1].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.ItemSISSAll = 2;
                    xT.ItemID = xID;
                    }
                else
                    {
                    if (!Resources.xGetIDFromName(xLstTxtBox[1].Text, out xID))
                        {
                        return false;
                        }
                    xT.ItemSISSAll = 1;
                    xT.ItemID = xID;
                    }

                if (xLstTxtBox[6].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Phase", xLstTxtBox[6].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.PhSISSAll = 2;
                    xT.PhaseID = xID;
                    }
                else
                    {
                    if (!Phases.xGetIDFromName(xLstTxtBox[6].Text, out xID))
                        {
                        return false;
                        }
                    xT.PhSISSAll = 1;
                    xT.PhaseID = xID;
                    }

                double xMF = 1; 
                double.TryParse(xLstTxtBox[7].Text, out xMF);
                if (xMF == 0) xMF = 1;                

                xT.MF = xMF;

                return true;
                }
            catch { return false; }
            }

        /// <summary>
        /// Resolves the resource from box 2 (SSs category 'Resource') and the two processors from
        /// boxes 4 and 5 (SSs category 'Processor'), then stores the quantity field and MF.
        /// </summary>
        public static bool SaveProc1Proc2Res1(List<TextBox> xLstTxtBox, DashBoardDef xT)
            {
            try
                {
                xT.Name = "Res1 : " + xLstTxtBox[2].Text + " : Proc1 : " + xLstTxtBox[4].Text + " : Proc2 : " + xLstTxtBox[5].Text;
                string xID = "";
                if (xLstTxtBox[2].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Resource", xLstTxtBox[2].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.Res1SISSAll = 2;
                    xT.Res1ID = xID;
                    }
                else
                    {
                    if (!Resources.xGetIDFromName(xLstTxtBox[2].Text, out xID))
                        {
                        return false;
                        }
                    xT.Res1SISSAll = 1;
                    xT.Res1ID = xID;
                    }

                if (xLstTxtBox[4].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Processor", xLstTxtBox[4].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.Proc1SISSAll = 2;
                    xT.Proc1ID = xID;
                    }
                else
                    {
                    if (!Processors.xGetIDFromName(xLstTxtBox[4].Text, out xID))
                        {
                        return false;
                        }
                    xT.Proc1SISSAll = 1;
                    xT.Proc1ID = xID;
                    }

                if (xLstTxtBox[5].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Processor", xLstTxtBox[5].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.Proc2SISSAll = 2;
                    xT.Proc2ID = xID;
                    }
                else
                    {
                    if (!Processors.xGetIDFromName(xLstTxtBox[5].Text, out xID))
                        {
                        return false;
                        }
                    xT.Proc2SISSAll = 1;
                    xT.Proc2ID = xID;
                    }
                // The quantity field text is turned into its ID with no success check; whatever
                // GetID returns is stored in ResField.
                string xResField = RTQtySources.GetID(xLstTxtBox[6].Text, "101");
                xT.ResField = xResField;
                double xMF = 1; 
                double.TryParse(xLstTxtBox[7].Text, out xMF);
                if (xMF == 0) xMF = 1;                

                xT.MF = xMF;

                return true;
                }
            catch { return false; }
            }

        /// <summary>
        /// Resolves two resources from boxes 2 and 3 and one processor from box 4, then the
        /// quantity field and MF. Add15 uses this method for AutoConsumption.
        /// </summary>
        public static bool SaveProc1Res1Res2(List<TextBox> xLstTxtBox, DashBoardDef xT)
            {
            try
                {
                xT.Name = "Res1 : " + xLstTxtBox[2].Text + " : Res2 : " + xLstTxtBox[3].Text + " : Proc : " + xLstTxtBox[4].Text;
                string xID = "";
                if (xLstTxtBox[2].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Resource", xLstTxtBox[2].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.Res1SISSAll = 2;
                    xT.Res1ID = xID;
                    }
                else
                    {
                    if (!Resources.xGetIDFromName(xLstTxtBox[2].Text, out xID))
                        {
                        return false;
                        }
                    xT.Res1SISSAll = 1;
                    xT.Res1ID = xID;
                    }

                if (xLstTxtBox[3].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Resource", xLstTxtBox[3].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.Res2SISSAll = 2;
                    xT.Res2ID = xID;
                    }
                else
                    {
                    if (!Resources.xGetIDFromName(xLstTxtBox[3].Text, out xID))
                        {
                        return false;
                        }
                    xT.Res2SISSAll = 1;
                    xT.Res2ID = xID;
                    }

                if (xLstTxtBox[4].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Processor", xLstTxtBox[4].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.Proc1SISSAll = 2;
                    xT.Proc1ID = xID;
                    }
                else
                    {
                    if (!Processors.xGetIDFromName(xLstTxtBox[4].Text, out xID))
                        {
                        return false;
                        }
                    xT.Proc1SISSAll = 1;
                    xT.Proc1ID = xID;
                    }
                string xResField = RTQtySources.GetID(xLstTxtBox[6].Text, "101");
                xT.ResField = xResField;
                double xMF = 1; 
                double.TryParse(xLstTxtBox[7].Text, out xMF);
                if (xMF == 0) xMF = 1;                

                xT.MF = xMF;

                return true;
                }
            catch { return false; }
            }

        /// <summary>
        /// Resolves one resource from box 2 and one processor from box 4. Add15 uses this for
        /// production, consumption and the stock types.
        /// </summary>
        public static bool SaveProc1Res1(List<TextBox> xLstTxtBox, DashBoardDef xT)
            {
            try
                {
                xT.Name = "Res : " + xLstTxtBox[2].Text + " : Proc : " + xLstTxtBox[4].Text;
                string xID = "";
                if (xLstTxtBox[2].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Resource", xLstTxtBox[2].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.Res1SISSAll = 2;
                    xT.Res1ID = xID;
                    }
                else
                    {
                    if (!Resources.xGetIDFromName(xLstTxtBox[2].Text, out xID))
                        {
                        return false;
                        }
                    xT.Res1SISSAll = 1;
                    xT.Res1ID = xID;
                    }

                if (xLstTxtBox[4].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Processor", xLstTxtBox[4].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.Proc1SISSAll = 2;
                    xT.Proc1ID = xID;
                    }
                else
                    {
                    if (!Processors.xGetIDFromName(xLstTxtBox[4].Text, out xID))
                        {
                        return false;
                        }
                    xT.Proc1SISSAll = 1;
                    xT.Proc1ID = xID;
                    }

                string xResField = RTQtySources.GetID(xLstTxtBox[6].Text, "101");
                xT.ResField = xResField;
                double xMF = 1; 
                double.TryParse(xLstTxtBox[7].Text, out xMF);
                if (xMF == 0) xMF = 1;                

                xT.MF = xMF;

                return true;
                }
            catch { return false; }
            }

        /// <summary>
        /// Resolves work front, item, resource and processor in that order, each with its own 'SS:'
        /// rule and flag, then the quantity field and MF. Name lists only the work front, item and
        /// processor.
        /// </summary>
        public static bool SaveSiteIssue(List<TextBox> xLstTxtBox, DashBoardDef xT)
            {
            try
                {
                xT.Name = "WF : " + xLstTxtBox[0].Text + " : Items : " + xLstTxtBox[1].Text + " : Proc : " + xLstTxtBox[4].Text;
                string xID = "";
                if (xLstTxtBox[0].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("WF", xLstTxtBox[0].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.WFSISSAll = 2;
                    xT.WFID = xID;
                    }
                else
                    {
                    if (!WorkFronts.xGetIDFromName(xLstTxtBox[0].Text, out xID))
                        {
                        return false;
                        }
                    xT.WFSISSAll = 1;
                    xT.WFID = xID;
                    }

                if (xLstTxtBox[1].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Item", xLstTxtBox[1].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.ItemSISSAll = 2;
                    xT.ItemID = xID;
                    }
                else
                    {
                    if (!Resources.xGetIDFromName(xLstTxtBox[1].Text, out xID))
                        {
                        return false;
                        }
                    xT.ItemSISSAll = 1;
                    xT.ItemID = xID;
                    }
                if (xLstTxtBox[2].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Resource", xLstTxtBox[2].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.Res1SISSAll = 2;
                    xT.Res1ID = xID;
                    }
                else
                    {
                    if (!Resources.xGetIDFromName(xLstTxtBox[2].Text, out xID))
                        {
                        return false;
                        }
                    xT.Res1SISSAll = 1;
                    xT.Res1ID = xID;
                    }
                if (xLstTxtBox[4].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Processor", xLstTxtBox[4].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    xT.Proc1SISSAll = 2;
                    xT.Proc1ID = xID;
                    }
                else
                    {
                    if (!Processors.xGetIDFromName(xLstTxtBox[4].Text, out xID))
                        {
                        return false;
                        }
                    xT.Proc1SISSAll = 1;
                    xT.Proc1ID = xID;
                    }

                string xResField = RTQtySources.GetID(xLstTxtBox[6].Text, "101");
                xT.ResField = xResField;
                double xMF = 1; 
                double.TryParse(xLstTxtBox[7].Text, out xMF);
                if (xMF == 0) xMF = 1;               
                xT.MF = xMF;

                return true;
                }
            catch { return false; }
            }

        public static bool SaveTextDirect()
            {
            try
                {

                return true;
                }
            catch { return false; }
            }

        /// <summary>
        /// Stores the RDC form column chosen in the box. RDCDefs turns the text into the ID kept in
        /// ItemID, and an unknown name returns false after Name has been set.
        /// </summary>
        public static bool SaveRDCTotal(TextBox xTxtBox, DashBoardDef xT)
            {
            try
                {
                xT.Name = "RDC : " + xTxtBox.Text;
                string xID = "";
                if (!RDCDefs.GetIDFromFormColName(xTxtBox.Text, out xID))
                    {
                    return false;
                    }
                xT.ItemID = xID;
                double xMF = 1; 
                double.TryParse(xTxtBox.Text, out xMF);
                if (xMF == 0) xMF = 1;               
                xT.MF = xMF;
                return true;
                }
            catch { return false; }
            }
        #endregion

        #region Validators...
        /// <summary>
        /// Runs the same lookups as SaveWFItem but writes nothing; it returns false at the first
        /// name that does not resolve.
        /// </summary>
        public static bool ValidiateWFItem(List<TextBox> xLstTxtBox)
            {
            try
                {
                string xID = "";
                if (xLstTxtBox[0].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("WF", xLstTxtBox[0].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    }
                else
                    {
                    if (!WorkFronts.xGetIDFromName(xLstTxtBox[0].Text, out xID))
                        {
                        return false;
                        }
                    }

                if (xLstTxtBox[1].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Item", xLstTxtBox[1].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    }
                else
                    {
                    if (!Resources.xGetIDFromName(xLstTxtBox[1].Text, out xID))
                        {
                        return false;
                        }
                    }

                return true;
                }
            catch { return false; }
            }

        /// <summary>
        /// Checks work front, item and phase names with the same prefix rule as SaveWFItemPh.
        /// </summary>
        public static bool ValidiateWFItemPh(List<TextBox> xLstTxtBox)
            {
            try
                {
                string xID = "";
                if (xLstTxtBox[0].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("WF", xLstTxtBox[0].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    }
                else
                    {
                    if (!WorkFronts.xGetIDFromName(xLstTxtBox[0].Text, out xID))
                        {
                        return false;
                        }
                    }

                if (xLstTxtBox[1].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Item", xLstTxtBox[1].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    }
                else
                    {
                    if (!Resources.xGetIDFromName(xLstTxtBox[1].Text, out xID))
                        {
                        return false;
                        }
                    }

                if (xLstTxtBox[6].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Phase", xLstTxtBox[6].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    }
                else
                    {
                    if (!Phases.xGetIDFromName(xLstTxtBox[6].Text, out xID))
                        {
                        return false;
                        }
                    }
                return true;
                }
            catch { return false; }
            }

        /// <summary>
        /// Checks the resource in box 2 and the processors in boxes 4 and 5, matching
        /// SaveProc1Proc2Res1 without the quantity field.
        /// </summary>
        public static bool ValidiateProc1Proc2Res1(List<TextBox> xLstTxtBox)
            {
            try
                {
                string xID = "";
                if (xLstTxtBox[2].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Resource", xLstTxtBox[2].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    }
                else
                    {
                    if (!Resources.xGetIDFromName(xLstTxtBox[2].Text, out xID))
                        {
                        return false;
                        }
                    }

                if (xLstTxtBox[4].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Processor", xLstTxtBox[4].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    }
                else
                    {
                    if (!Processors.xGetIDFromName(xLstTxtBox[4].Text, out xID))
                        {
                        return false;
                        }
                    }

                if (xLstTxtBox[5].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Processor", xLstTxtBox[5].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    }
                else
                    {
                    if (!Processors.xGetIDFromName(xLstTxtBox[5].Text, out xID))
                        {
                        return false;
                        }
                    }

                return true;
                }
            catch { return false; }
            }

        /// <summary>
        /// Checks two resources and one processor, matching SaveProc1Res1Res2 without the quantity
        /// field.
        /// </summary>
        public static bool ValidiateProc1Res1Res2(List<TextBox> xLstTxtBox)
            {
            try
                {
                string xID = "";
                if (xLstTxtBox[2].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Resource", xLstTxtBox[2].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    }
                else
                    {
                    if (!Resources.xGetIDFromName(xLstTxtBox[2].Text, out xID))
                        {
                        return false;
                        }
                    }

                if (xLstTxtBox[3].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Resource", xLstTxtBox[3].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    }
                else
                    {
                    if (!Resources.xGetIDFromName(xLstTxtBox[3].Text, out xID))
                        {
                        return false;
                        }
                    }

                if (xLstTxtBox[4].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Processor", xLstTxtBox[4].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    }
                else
                    {
                    if (!Processors.xGetIDFromName(xLstTxtBox[4].Text, out xID))
                        {
                        return false;
                        }
                    }

                return true;
                }
            catch { return false; }
            }

        /// <summary>
        /// Checks one resource and one processor, matching SaveProc1Res1.
        /// </summary>
        public static bool ValidiateProc1Res1(List<TextBox> xLstTxtBox)
            {
            try
                {
                string xID = "";
                if (xLstTxtBox[2].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Resource", xLstTxtBox[2].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    }
                else
                    {
                    if (!Resources.xGetIDFromName(xLstTxtBox[2].Text, out xID))
                        {
                        return false;
                        }
                    }

                if (xLstTxtBox[4].Text.StartsWith("SS:"))
                    {
                    if (!SSs.GetIDFromName("Processor", xLstTxtBox[4].Text.Substring(3), out xID))
                        {
                        return false;
                        }
                    }
                else
                    {
                    if (!Processors.xGetIDFromName(xLstTxtBox[4].Text, out xID))
                        {
                        return false;
                        }
                    }

                return true;
                }
            catch { return false; }
            }
        #endregion

        #region XML//DB
        /// <summary>
        /// Writes the whole of mLst through PTMFunctions. Unlike most methods here it has no try
        /// block, so a failure propagates to the caller, whose own try block absorbs it.
        /// </summary>
        internal static void xXMLSerialize()
            {
            PTMFunctions.xXMLSerialize(mLst, mFileName);
            }
        /// <summary>
        /// Replaces mLst with the file's contents. If reading throws, the assignment never happens
        /// and the previous list stays in place.
        /// </summary>
        public static void xXMLDeserialize()
            {
            try
                {
                mLst = PTMFunctions.xXMLDeSerialize<DashBoardDef>(mFileName);
                }
            catch { }
            }
        private static string AddParams(List<SqlParameter> xParams, params object[] xValues)
            {
            StringBuilder xSb = new StringBuilder();
            foreach (object xValue in xValues)
                {
                string xName = "@p" + xParams.Count.ToString();
                xParams.Add(new SqlParameter(xName, xValue ?? ""));
                xSb.Append("," + xName);
                }
            return xSb.ToString().Substring(1);
            }
        /// <summary>
        /// Runs one parameterised statement on a connection the caller has opened; the command is
        /// disposed here, the connection is not.
        /// </summary>
        private static void ExeNonQueryParams(SqlConnection DBConn, string xSQL, List<SqlParameter> xParams)
            {
            using (SqlCommand oCommand = new SqlCommand(xSQL, DBConn))
                {
                oCommand.CommandType = CommandType.Text;
                oCommand.Parameters.AddRange(xParams.ToArray());
                oCommand.ExecuteNonQuery();
                }
            }
        /// <summary>
        /// Reads every row of the reader into a new list. A NULL in any numeric or boolean column
        /// makes the conversion throw, and the exception is passed on to the caller.
        /// </summary>
        public static List<DashBoardDef> ActualDBDownLoad(SqlDataReader oReader)
            {
            // Column names must match the table. Only xID, Formula and Name are trimmed; the other
            // texts keep any padding the table returns. FontID is not read, so it keeps the value
            // a new DashBoardDef gives it. The catch only rethrows, so DownLoad's handler deals
            // with the error.
            try
                {
                List<DashBoardDef> xLst = new List<DashBoardDef>();
                while (oReader.Read())
                    {
                    DashBoardDef xT = new DashBoardDef();
                    xT.RowNo = Convert.ToInt32(oReader["RowNo"].ToString());
                    xT.ColNo = Convert.ToInt32(oReader["ColNo"].ToString());
                    xT.RowRange = Convert.ToInt32(oReader["RowRange"].ToString());
                    xT.ColRange = Convert.ToInt32(oReader["ColRange"].ToString());
                    xT.xID = oReader["xID"].ToString().Trim();
                    xT.SeqNo = Convert.ToInt32(oReader["SeqNo"].ToString());
                    xT.Formula = oReader["Formula"].ToString().Trim();
                    xT.Name = oReader["Name"].ToString().Trim();
                    xT.FontDetails = oReader["FontDetails"].ToString();
                    xT.Type = oReader["Type"].ToString();

                    xT.WFID = oReader["WFID"].ToString();
                    xT.ItemID = oReader["ItemID"].ToString();
                    xT.Res1ID = oReader["Res1ID"].ToString();
                    xT.Res2ID = oReader["Res2ID"].ToString();
                    xT.Proc1ID = oReader["Proc1ID"].ToString();
                    xT.Proc2ID = oReader["Proc2ID"].ToString();
                    xT.PhaseID = oReader["PhaseID"].ToString();

                    xT.PhSISSAll = Convert.ToInt32(oReader["PhSISSAll"]);
                    xT.WFSISSAll = Convert.ToInt32(oReader["WFSISSAll"]);
                    xT.ItemSISSAll = Convert.ToInt32(oReader["ItemSISSAll"]);
                    xT.Res1SISSAll = Convert.ToInt32(oReader["Res1SISSAll"]);
                    xT.Res2SISSAll = Convert.ToInt32(oReader["Res2SISSAll"]);
                    xT.Proc1SISSAll = Convert.ToInt32(oReader["Proc1SISSAll"]);
                    xT.Proc2SISSAll = Convert.ToInt32(oReader["Proc2SISSAll"]);
                    xT.ResField = oReader["ResField"].ToString();

                    xT.MF = Convert.ToDouble(oReader["MF"]);
                    xT.AddSub = Convert.ToBoolean(oReader["AddSub"]);
                    xT.TimeRange = oReader["TimeRange"].ToString();
                    xT.SegSS = Convert.ToBoolean(oReader["SegSS"]);
                    // TopLeft and BotRight are the chart corner texts that SaveChart stores and
                    // PopInRevChart shows.
                    xT.TopLeft = oReader["TopLeft"].ToString();
                    xT.BotRight = oReader["BotRight"].ToString();


                    xLst.Add(xT);
                    }
                return xLst;
                }
            catch { throw; }
            }
        /// <summary>
        /// Inserts the list with multi-row INSERT ... VALUES statements of up to 50 rows. Each row
        /// takes 33 parameters (31 fields plus user ID and time stamp), so a full batch uses 1650,
        /// below SQL Server's limit of 2100 parameters per command. All rows written by one call
        /// share one time stamp.
        /// </summary>
        public static void ActualDBUpLoad(SqlConnection DBConn, List<DashBoardDef> xLst)
            {
            try
                {
                int k = 0;
                int i = 0;

                string mTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                // i counts batches, and each pass ends with k at i*50+49, so the loop stops once a
                // whole batch lies past the end. With 120 entries, pass 0 adds 0-49, pass 1 adds
                // 50-99, and pass 2 adds 100-119 and leaves k at 149. With exactly 50 entries a
                // second pass runs, adds nothing and is skipped by xHasData; an empty list runs
                // one pass and sends nothing.
                do
                    {
                    StringBuilder xSb = new StringBuilder();
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    bool xHasData = false;
                    for (int j = 0; j < 50; j++)
                        {
                        k = i * 50 + j;
                        if (k < xLst.Count)
                            {
                            // Each row's parameter names continue from the previous row's because
                            // they share xParams, so the second row of a batch starts at @p33.
                            // AddSub and SegSS are sent as their ToString text.
                            xSb.Append(",(" + AddParams(xParams, xLst[k].RowNo, xLst[k].ColNo, xLst[k].RowRange, xLst[k].ColRange
                                , xLst[k].xID, xLst[k].SeqNo, xLst[k].Formula, xLst[k].Name, xLst[k].FontDetails, xLst[k].Type
                                , xLst[k].WFID, xLst[k].ItemID, xLst[k].Res1ID, xLst[k].Res2ID, xLst[k].Proc1ID, xLst[k].Proc2ID, xLst[k].PhaseID
                                , xLst[k].PhSISSAll, xLst[k].WFSISSAll, xLst[k].ItemSISSAll, xLst[k].Res1SISSAll
                                , xLst[k].Res2SISSAll, xLst[k].Proc1SISSAll, xLst[k].Proc2SISSAll, xLst[k].ResField
                                , xLst[k].MF, xLst[k].AddSub.ToString(), xLst[k].TimeRange, xLst[k].SegSS.ToString()
                                , xLst[k].TopLeft, xLst[k].BotRight
                                , GVar.ConnString.UserID, mTimeStamp) + ")");
                            xHasData = true;
                            }
                        }
                    i++;
                    if (xHasData)
                        {
                        // The column list must stay in the same order as the AddParams arguments
                        // above, because values are matched to columns by position.
                        string xSQL = "INSERT INTO dbo.PTM_PrjDashBoardDef (RowNo,ColNo,RowRange,ColRange,xID,SeqNo,Formula,Name,FontDetails,Type, WFID,ItemID,Res1ID,Res2ID,Proc1ID,Proc2ID,PhaseID,PhSISSAll,WFSISSAll,ItemSISSAll,Res1SISSAll,Res2SISSAll,Proc1SISSAll,Proc2SISSAll,ResField,MF,AddSub,TimeRange,SegSS,TopLeft,BotRight,xUserId,xTimeStamp) VALUES"
                        + xSb.ToString().Substring(1);
                        ExeNonQueryParams(DBConn, xSQL, xParams);
                        }

                    } while (k < xLst.Count);
                }
            catch (Exception Ex)
                {
                // An error in any batch is shown and the remaining batches are not sent; rows from
                // batches already executed stay in the table.
                MessageBox.Show(Ex.Message);
                }
            }
        /// <summary>
        /// Replaces mLst with the table contents. On a query or reader error the error is shown
        /// and mLst keeps its previous entries.
        /// </summary>
        public static List<DashBoardDef> DownLoad(SqlConnection DBConn)
            {
            // xOld is a copy taken before Clear, so the catch can restore the earlier entries. On
            // success the method returns mLst itself, so changes the caller makes to the returned
            // list change the store.
            List<DashBoardDef> xOld = mLst.ToList();
            try
                {
                mLst.Clear();
                SqlCommand oCommand = new SqlCommand(@"SELECT * FROM dbo.PTM_PrjDashBoardDef", DBConn);
                oCommand.CommandType = CommandType.Text;
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                    {
                    mLst = ActualDBDownLoad(oReader);
                    }
                return mLst;
                }
            catch (Exception Ex)
                {
                mLst = xOld;
                MessageBox.Show(Ex.Message);
                return new List<DashBoardDef>();
                }
            }
        /// <summary>
        /// Returns each distinct xID in the table as text. Any error gives an empty list, which
        /// looks the same as an empty table.
        /// </summary>
        public static List<String> GetListID(SqlConnection DBConn)
            {
            try
                {
                List<String> xLst = new List<String>();
                SqlCommand oCommand = new SqlCommand(@"SELECT Distinct(xID) FROM dbo.PTM_PrjDashBoardDef", DBConn);
                oCommand.CommandType = CommandType.Text;
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                    {
                    while (oReader.Read())
                        {
                        xLst.Add(oReader[0].ToString());
                        }
                    }
                return xLst;
                }
            catch { return new List<String>(); }
            }
        /// <summary>
        /// Puts the number of distinct xIDs and the number of rows in the label as 'distinct :
        /// total'. For example, '120 : 122' means two IDs appear on more than one row. The returned
        /// list holds nothing.
        /// </summary>
        public static List<String> GetCount(SqlConnection DBConn, Label lbl)
            {
            try
                {
                List<String> xLst = new List<String>();
                SqlCommand oCommand = new SqlCommand(@"SELECT Count(Distinct(xID)), Count(xID) FROM dbo.PTM_PrjDashBoardDef", DBConn);
                oCommand.CommandType = CommandType.Text;
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                    {
                    while (oReader.Read())
                        {
                        lbl.Text = oReader[0].ToString() + " : " + oReader[1].ToString();
                        }
                    }
                return xLst;
                }
            catch { return new List<String>(); }
            }
        /// <summary>
        /// Replaces the whole table with mLst by a full DELETE followed by batched inserts. If an
        /// insert batch fails after the delete, ActualDBUpLoad shows the error and the table holds
        /// only the batches already sent.
        /// </summary>
        public static void UpLoadAll(SqlConnection DBConn)
            {
            try
                {
                CQSQL.ExeNonQuery(DBConn, @"DELETE FROM dbo.PTM_PrjDashBoardDef", false);
                ActualDBUpLoad(DBConn, mLst);
                }
            catch { }
            }
        public static void UpLoadAll(SqlConnection DBConn, List<DashBoardDef> xLst)
            {
            try
                {
                CQSQL.ExeNonQuery(DBConn, @"DELETE FROM dbo.PTM_PrjDashBoardDef", false);
                // mLst is set to the caller's list object, not a copy, so later changes made
                // through either reference affect both.
                mLst = xLst;
                ActualDBUpLoad(DBConn, mLst);
                }
            catch { }
            }
        /// <summary>
        /// Refreshes one group in the table. Rows whose first three xID characters match are
        /// deleted and the matching entries from mLst are inserted again, including every sheet,
        /// chart, cell and item under the group, since they all share the prefix.
        /// </summary>
        public static void UpLoadBy3(SqlConnection DBConn, string xID3)
            {
            try
                {
                List<SqlParameter> xParams = new List<SqlParameter>();
                ExeNonQueryParams(DBConn, @"DELETE FROM dbo.PTM_PrjDashBoardDef WHERE LEFT(xID,3) = " + AddParams(xParams, xID3), xParams);
                ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xID.Substring(0, 3) == xID3));
                }
            catch { }
            }
        /// <summary>
        /// Refreshes a sheet and everything under it. The Length &gt;= 6 test comes before
        /// Substring(0, 6), so 3-character group entries are skipped instead of throwing.
        /// </summary>
        public static void UpLoadBy6(SqlConnection DBConn, string xID6)
            {
            try
                {
                List<SqlParameter> xParams = new List<SqlParameter>();
                ExeNonQueryParams(DBConn, @"DELETE FROM dbo.PTM_PrjDashBoardDef WHERE LEFT(xID,6) = " + AddParams(xParams, xID6), xParams);
                ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xID.Length >= 6 && p.xID.Substring(0, 6) == xID6));
                }
            catch { }
            }
        /// <summary>
        /// Refreshes only the sheet's 9-character chart entries, in both the table and the uploaded
        /// selection.
        /// </summary>
        public static void UpLoad9By6(SqlConnection DBConn, string xID6)
            {
            try
                {
                List<SqlParameter> xParams = new List<SqlParameter>();
                ExeNonQueryParams(DBConn, @"DELETE FROM dbo.PTM_PrjDashBoardDef WHERE LEFT(xID,6) = " + AddParams(xParams, xID6) + " AND LEN(xID) = 9", xParams);
                ActualDBUpLoad(DBConn, mLst.FindAll(p => p.xID.Length >= 6 && p.xID.Substring(0, 6) == xID6 && p.xID.Length == 9));
                }
            catch { }
            }
        /// <summary>
        /// Refreshes the entries under a sheet whose RowNo and ColNo lie in an inclusive rectangle.
        /// The same bounds filter the table delete and the mLst selection, so rows 2-4 and columns
        /// 1-3 replace all nine positions on both sides. Any entry longer than six characters with
        /// a position in range takes part.
        /// </summary>
        public static void UpLoad1215ByRange(SqlConnection DBConn, string xID6, int LeftColNo, int RightColNo, int TopRowNo, int BotRowNo)
            {
            try
                {
                List<SqlParameter> xParams = new List<SqlParameter>();
                string xSQL = "DELETE FROM dbo.PTM_PrjDashBoardDef WHERE LEN(xID) > 6 AND LEFT(xID,6) = " + AddParams(xParams, xID6) + " AND ColNo >=" + AddParams(xParams, LeftColNo) + " AND ColNo <= " + AddParams(xParams, RightColNo) + " AND RowNo >=" + AddParams(xParams, TopRowNo) + " AND RowNo <= " + AddParams(xParams, BotRowNo);
                ExeNonQueryParams(DBConn, xSQL, xParams);
                List<DashBoardDef> xLst = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6);
                xLst = xLst.FindAll(p => p.ColNo >= LeftColNo && p.ColNo <= RightColNo);
                xLst = xLst.FindAll(p => p.RowNo >= TopRowNo && p.RowNo <= BotRowNo);
                ActualDBUpLoad(DBConn, xLst);
                }
            catch { }
            }
        /// <summary>
        /// Deletes the row for xID, then inserts it again from mLst. When mLst no longer holds the
        /// entry, only the delete happens, so this also removes a single entry from the table.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, string xID)
            {
            try
                {
                List<SqlParameter> xParams = new List<SqlParameter>();
                ExeNonQueryParams(DBConn, @"DELETE FROM dbo.PTM_PrjDashBoardDef WHERE xID = " + AddParams(xParams, xID), xParams);
                DashBoardDef xT = mLst.Find(p => p.xID == xID);
                if (xT == null)
                    return;
                ActualDBUpLoad(DBConn, new List<DashBoardDef>() { xT });
                }
            catch { }
            }
        /// <summary>
        /// Deletes by sheet, row and column rather than by xID, so an older cell entry at the same
        /// position is removed from the table even if its ID differs from T12's. The entry from
        /// mLst whose xID equals T12's is then inserted.
        /// </summary>
        public static void UpLoadSingle12(SqlConnection DBConn, DashBoardDef T12)
            {
            try
                {
                string xID = T12.xID.Substring(0, 6);
                List<SqlParameter> xParams = new List<SqlParameter>();
                string xSQL = @"DELETE FROM dbo.PTM_PrjDashBoardDef WHERE LEN(xID) = 12 ";
                xSQL += "AND LEFT(xID, 6) = " + AddParams(xParams, xID);
                xSQL += " AND RowNo = " + AddParams(xParams, T12.RowNo);
                xSQL += " AND ColNo = " + AddParams(xParams, T12.ColNo);
                ExeNonQueryParams(DBConn, xSQL, xParams);
                DashBoardDef xT = mLst.Find(p => p.xID == T12.xID);
                if (xT == null)
                    return;
                ActualDBUpLoad(DBConn, new List<DashBoardDef>() { xT });
                }
            catch { }
            }
        /// <summary>
        /// Creates a group with the next 3-character ID. The duplicate check trims and lowercases
        /// the new name before comparing, but the name is stored exactly as given. The tree is
        /// rebuilt before the new node is selected because PopTV36 clears all nodes.
        /// </summary>
        public static void Add3(SqlConnection DBConn, string xName, TreeView TV)
            {
            try
                {
                DashBoardDef xT = mLst.Find(p => p.xID.Length == 3 && p.Name.ToLower() == xName.Trim().ToLower());
                if (xT != null)
                    {
                    MessageBox.Show("Duplicate Name...");
                    return;
                    }
                xT = new DashBoardDef();
                // With groups 101 and 102 already present, the new group gets '103'; the first
                // group ever gets '101'.
                xT.xID = GetNewID3();
                xT.SeqNo = GetNewSeqNo3();
                xT.Name = xName.ToString();
                mLst.Add(xT);
                if (DBConn != null)
                    UpLoadSingle(DBConn, xT.xID);
                xXMLSerialize();
                PopTV36(TV);
                TV.SelectedNode = TV.Nodes[xT.xID];
                }
            catch { }
            }
        /// <summary>
        /// Creates a sheet in the group of the selected node. The node's first three key characters
        /// give the group whether a group or a sheet is selected, and duplicate names are checked
        /// only within that group.
        /// </summary>
        public static void Add6(SqlConnection DBConn, string xName, TreeView TV)
            {
            try
                {
                if (TV.SelectedNode == null)
                    return;
                string xID3 = TV.SelectedNode.Name.Substring(0, 3);
                DashBoardDef xT = mLst.Find(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3 && p.Name.ToLower() == xName.Trim().ToLower());
                if (xT != null)
                    {
                    MessageBox.Show("Duplicate Name...");
                    return;
                    }
                xT = new DashBoardDef();
                xT.xID = GetNewID6(xID3);
                xT.SeqNo = GetNewSeqNo6(xID3);
                xT.Name = xName.ToString();
                mLst.Add(xT);
                if (DBConn != null)
                    UpLoadSingle(DBConn, xT.xID);
                xXMLSerialize();
                PopTV36(TV);
                // The new node is reached through its group node, because Nodes[key] on the tree
                // searches only the root level.
                TV.SelectedNode = TV.Nodes[xID3].Nodes[xT.xID];
                }
            catch { }
            }

        /// <summary>
        /// Makes sure a cell entry exists at the cell's position in the sheet and returns true,
        /// unchanged, when one is already there. A new entry gets a random 12-character ID, the
        /// next SeqNo, a size of 1 by 1, '-' for Type and TimeRange, and the font string read from
        /// the cell. Blank text becomes 'Calc'.
        /// </summary>
        public static bool Add12IfReqD(SqlConnection DBConn, string xID6, string xText12, DevExpress.Spreadsheet.Cell xCell)
            {
            try
                {
                int xRowNo = xCell.RowIndex;
                int xColNo = xCell.ColumnIndex;
                DashBoardDef xT = mLst.Find(p => p.xID.Length == 12 && p.xID.Substring(0, 6) == xID6 && p.ColNo == xColNo && p.RowNo == xRowNo);
                if (xT != null)
                    return true;
                xT = new DashBoardDef();
                xT.xID = GetNewID12(xID6);
                xT.SeqNo = GetNewSeqNo12(xID6);
                if (xText12.Trim() == "")
                    xText12 = "Calc";
                xT.Name = xText12;
                xT.ColNo = xColNo;
                xT.RowNo = xRowNo;
                xT.ColRange = 1;
                xT.RowRange = 1;
                xT.Type = "-";
                xT.FontDetails = GetFontDetailsString(xCell);
                xT.TimeRange = "-";
                // Removing any entry at the same position before adding keeps one cell entry per
                // position in mLst.
                mLst.RemoveAll(p => p.xID.Length == 12 && p.xID.Substring(0, 6) == xID6 && p.ColNo == xColNo && p.RowNo == xRowNo);
                mLst.Add(xT);
                if (DBConn != null)
                    UpLoadSingle(DBConn, xT.xID);
                xXMLSerialize();
                return true;
                }
            catch (Exception Ex)
                {
                // Errors are shown, and false tells Add15 not to create the item.
                MessageBox.Show(Ex.Message);
                return false;
                }
            }

        /// <summary>
        /// Adds one item under the cell at xCell. The parent cell entry is created when missing and
        /// then looked up again for its xID. The item copies the cell's row and column and gets the
        /// next 15-character ID, for example '101101234567101' for the first item under cell
        /// '101101234567'. The style picks the Save method that fills IDs from the text boxes. A
        /// failure returns false before the item is added, but a parent created by Add12IfReqD
        /// stays in mLst, the table and the file.
        /// </summary>
        public static bool Add15(SqlConnection DBConn, string xID6, DevExpress.Spreadsheet.Cell xCell, string xText12, string xStyle, List<TextBox> xLstTextBox, string xTimeRange, bool AddSub)
            {
            try
                {
                int xRowNo = xCell.RowIndex;
                int xColNo = xCell.ColumnIndex;
                if (!Add12IfReqD(DBConn, xID6, xText12.Trim(), xCell))
                    {
                    return false;
                    }
                DashBoardDef T12 = mLst.Find(p => p.xID.Length == 12 && p.xID.Substring(0, 6) == xID6 && p.ColNo == xColNo && p.RowNo == xRowNo);
                if (T12 == null)
                    return false;

                DashBoardDef xT = new DashBoardDef();
                xT.xID = GetNewID15(T12.xID);
                xT.ColNo = T12.ColNo;
                xT.RowNo = T12.RowNo;
                xT.SeqNo = GetNewSeqNo15(T12.xID);
                xT.Type = xStyle;
                xT.AddSub = AddSub;
                xT.TimeRange = xTimeRange;
                // Styles without a time range (EstQty, WFLen, STCount, WCLen, WCCount and BOQ)
                // replace the chosen range with '-' once their IDs are saved.
                if (xStyle == "EstQty")
                    {
                    if (!SaveWFItem(xLstTextBox, xT))
                        {
                        return false;
                        }
                    xT.TimeRange = "-";
                    }
                else if (xStyle == "WFLen" || xStyle == "STCount")
                    {
                    if (!SaveWF(xLstTextBox, xT))
                        {
                        return false;
                        }
                    xT.TimeRange = "-";
                    }
                else if (xStyle == "WCQty")
                    {
                    if (!SaveWFItemPh(xLstTextBox, xT))
                        {
                        return false;
                        }
                    }
                else if (xStyle == "WCLen" || xStyle == "WCCount")
                    {
                    if (!SaveWFItem(xLstTextBox, xT))
                        {
                        return false;
                        }
                    xT.TimeRange = "-";
                    }


                else if (xStyle == "WIPQty" || xStyle == "WIPLen" || xStyle == "WIPCount")
                    {
                    if (!SaveWFItemPh(xLstTextBox, xT))
                        {
                        return false;
                        }
                    }

                else if (xStyle == "DPRQty" || xStyle == "DPRLen" || xStyle == "DPRCount")
                    {
                    if (!SaveWFItemPh(xLstTextBox, xT))
                        {
                        return false;
                        }
                    }
                else if (xStyle == "PlanMonthQty" || xStyle == "PlanWeekQty" || xStyle == "TargetDate" || xStyle == "TargetBalanceDays")
                    {
                    if (!SaveWFItemPhMoPlan(xLstTextBox, xT))
                        {
                        return false;
                        }
                    }

                else if (xStyle == "Supply")
                    {
                    if (!SaveProc1Proc2Res1(xLstTextBox, xT))
                        {
                        return false;
                        }
                    }
                else if (xStyle == "Transfer")
                    {
                    if (!SaveProc1Proc2Res1(xLstTextBox, xT))
                        {
                        return false;
                        }
                    }
                else if (xStyle == "Production")
                    {
                    if (!SaveProc1Res1(xLstTextBox, xT))
                        {
                        return false;
                        }
                    }
                else if (xStyle == "Consumption")
                    {
                    if (!SaveProc1Res1(xLstTextBox, xT))
                        {
                        return false;
                        }
                    }
                else if (xStyle == "AutoConsumption")
                    {
                    if (!SaveProc1Res1Res2(xLstTextBox, xT))
                        {
                        return false;
                        }
                    }
                else if (xStyle == "SiteIssue")
                    {
                    if (!SaveSiteIssue(xLstTextBox, xT))
                        {
                        return false;
                        }
                    }

                else if (xStyle == "StockRecorded")
                    {
                    if (!SaveProc1Res1(xLstTextBox, xT))
                        {
                        return false;
                        }
                    }
                else if (xStyle == "StockCalc")
                    {
                    if (!SaveProc1Res1(xLstTextBox, xT))
                        {
                        return false;
                        }
                    }
                else if (xStyle == "RDCTotal1")
                    {
                    if (!SaveRDCTotal(xLstTextBox[0], xT))
                        {
                        return false;
                        }
                    }
                else if (xStyle == "BOQ")
                    {
                    if (!SaveBOQ(xLstTextBox, xT))
                        {
                        return false;
                        }
                    xT.TimeRange = "-";
                    }
                // A style that matches no branch is still added, with only Type, AddSub and
                // TimeRange set.
                mLst.Add(xT);
                if (DBConn != null)
                    UpLoadSingle(DBConn, xT.xID);
                // The file is written after the optional upload, so with no connection the change
                // lives only in memory and in the file.
                xXMLSerialize();
                return true;
                }
            catch { return false; }

            }

        /// <summary>
        /// Appends entries, optionally after clearing the list. With a connection the whole table
        /// is then replaced with mLst; without one, only memory changes, and the XML file is not
        /// written here.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<DashBoardDef> xLst, bool xClear)
            {
            try
                {
                if (xClear)
                    mLst.Clear();
                mLst.AddRange(xLst);
                if (DBConn == null)
                    return;
                UpLoadAll(DBConn);
                }
            catch { }
            }

        /// <summary>
        /// Builds a placeholder cell entry named 'Calc' at the given position without adding it to
        /// mLst; the caller decides whether to add it. The out value is a fresh object even when
        /// false is returned.
        /// </summary>
        public static bool CreateDummyCalc12( string xID6, int xRowNo, int xColNo, out DashBoardDef xT)
            {
            xT = new DashBoardDef();
            try
                {
                xT.xID = GetNewID12(xID6);
                xT.SeqNo = GetNewSeqNo12(xID6);
                xT.Name = "Calc";
                xT.ColNo = xColNo;
                xT.RowNo = xRowNo;
                xT.ColRange = 1;
                xT.RowRange = 1;
                xT.Type = "-";
                xT.FontDetails = "-";
                xT.TimeRange = "-";
                return true;
                }
            catch { return false; }
            }
        /// <summary>
        /// Same as CreateDummyCalc12, but also stores a formula text for the cell.
        /// </summary>
        public static bool CreateFormulaCalc12(string xID6, int xRowNo, int xColNo, string xFormula, out DashBoardDef xT)
            {
            xT = new DashBoardDef();
            try
                {
                xT.xID = GetNewID12(xID6);
                xT.SeqNo = GetNewSeqNo12(xID6);
                xT.Name = "Calc";
                xT.Formula = xFormula;
                xT.ColNo = xColNo;
                xT.RowNo = xRowNo;
                xT.ColRange = 1;
                xT.RowRange = 1;
                xT.Type = "-";
                xT.FontDetails = "-";
                xT.TimeRange = "-";
                return true;
                }
            catch { return false; }
            }

        /// <summary>
        /// Turns a worksheet range, usually a merged block, into a cell entry at its top-left
        /// corner, with its height and width in cells. B3:D4 gives RowNo 2, ColNo 1, RowRange 2 and
        /// ColRange 3, because indexes start at 0. Any cell entry already at that position is
        /// removed first. Only mLst changes, and the new entry is also returned through xT.
        /// </summary>
        public static bool SaveCell12(string xID6, CellRange xCellRange, out DashBoardDef xT)
            {
            xT = new DashBoardDef();
            try
                {
                string xText12 = xCellRange.First().DisplayText.ToString();
                int xRowNo = xCellRange.TopRowIndex;
                int xColNo = xCellRange.LeftColumnIndex;
                int xRowRange = xCellRange.BottomRowIndex - xCellRange.TopRowIndex + 1;
                int xColRange = xCellRange.RightColumnIndex - xCellRange.LeftColumnIndex + 1;
                xT.xID = GetNewID12(xID6);
                xT.SeqNo = GetNewSeqNo12(xID6);
                xT.Name = xText12.ToString();
                xT.ColNo = xColNo;
                xT.RowNo = xRowNo;
                xT.ColRange = xColRange;
                xT.RowRange = xRowRange;
                xT.Type = "-";
                xT.FontDetails = GetFontDetailsString(xCellRange.First());
                xT.TimeRange = "-";

                mLst.RemoveAll(p => p.xID.Length == 12 && p.xID.Substring(0, 6) == xID6 && p.ColNo == xColNo && p.RowNo == xRowNo);
                mLst.Add(xT);
                return true;
                }
            catch { return false; }

            }

        /// <summary>
        /// Rebuilds the cell entries of sheet xID6 from worksheet WS while keeping their calculated
        /// items. Items are set aside first, the cells and items under the sheet are removed, and
        /// cells are re-read. Only items whose 12-digit parent still exists after the re-read are
        /// put back.
        /// </summary>
        public static void SaveSheet(string xID6, Worksheet WS)
            {
            try
                {
                // Items are collected by the sheet prefix before the removal below, so they can be
                // re-attached once the cells have been rebuilt.
                List<DashBoardDef> xLst15 = mLst.FindAll(p => p.xID.Length == 15 && p.xID.Substring(0, 6) == xID6);

                // Length > 6 other than 9 removes cells and items of this sheet, and chart (9)
                // entries are kept. Only the items set aside above are added back.
                mLst.RemoveAll(p => p.xID.Length > 6 && p.xID.Length != 9 && p.xID.Substring(0, 6) == xID6);

                // The tagged pass runs first: cells whose Tag holds a 12-character ID get that ID
                // back, so the items set aside above still find their parent. The untagged pass
                // then gives the remaining cells fresh random IDs and skips positions already
                // filled.
                SaveCellAll(xID6, WS, true);
                SaveCellAll(xID6, WS, false);
                // Row heights and column widths are stored on the 6-character sheet entry itself,
                // in its FontDetails field.
                SaveSheetHeightWidths(mLst.Find(p => p.xID == xID6), WS);

                List<string> xLst12 = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 6) == xID6).Select(p => p.xID).ToList();
                // For example, item '101101234567101' comes back only if a cell with ID
                // '101101234567' was recreated, which requires that cell to still carry the ID in
                // its Tag.
                mLst.AddRange(xLst15.FindAll(p => xLst12.Contains(p.xID.Substring(0, 12))));
                }
            catch (Exception Ex)
                {
                MessageBox.Show(Ex.Message);
                }
            }

        /// <summary>
        /// Encodes the heights of rows 0 to the last used row, then the widths of columns 0 to the
        /// last used column, as 'h0;h1;...-w0;w1;...', and stores the result in the sheet entry's
        /// FontDetails. Two rows of heights 20 and 25 with one column of width 64 give '20;25-64'.
        /// A null entry throws inside the try, and the message is shown.
        /// </summary>
        public static void SaveSheetHeightWidths(DashBoardDef xT, Worksheet WS)
            {
            try
                {
                CellRange xCellRange = WS.GetUsedRange();
                string xRow = "";
                for (int i = 0; i <= xCellRange.BottomRowIndex; i++)
                    {
                    xRow += ";" + WS.Rows[i].Height.ToString();
                    }
                // Each value was appended with a leading ';', so Substring(1) removes only the
                // first separator.
                xRow = xRow.Substring(1);

                string xColumns = "";
                for (int i = 0; i <= xCellRange.RightColumnIndex; i++)
                    {
                    xColumns += ";" + WS.Columns[i].Width.ToString();
                    }
                xColumns = xColumns.Substring(1);

                xT.FontDetails = xRow + "-" + xColumns;

                // The text is cut to 5900 characters, so on very wide or tall sheets the last
                // widths are dropped.
                if (xT.FontDetails.Length > 5900)
                    {
                    xT.FontDetails = xT.FontDetails.Substring(0, 5900);
                    }



                }
            catch (Exception Ex)
                {
                MessageBox.Show(Ex.Message);
                }
            }

        /// <summary>
        /// Adds a cell entry for each non-blank cell of the used range. With HasTag true it takes
        /// only cells tagged with a 12-character ID and keeps that ID; with HasTag false it takes
        /// the others and gives them new IDs. A cell inside a merged block is read through the
        /// block's first cell, so every cell of the block yields the same position. The existence
        /// check lets only the first one through, and a 2 by 3 block becomes one entry with
        /// RowRange 2 and ColRange 3.
        /// </summary>
        public static void SaveCellAll(string xID6, Worksheet WS, bool HasTag)
            {
            try
                {
                CellRange xCellRange = WS.GetUsedRange();
                for (int i = xCellRange.TopRowIndex; i <= xCellRange.BottomRowIndex; i++)
                    {
                    for (int j = xCellRange.LeftColumnIndex; j <= xCellRange.RightColumnIndex; j++)
                        {
                        // GetMergedRanges returns the merged block containing this cell, if any;
                        // an unmerged cell is treated as a range of one.
                        List<CellRange> xLst = WS.Rows[i][j].GetMergedRanges().ToList();
                        CellRange xCell = WS.Rows[i][j];
                        if (xLst.Count != 0)
                            xCell = xLst.First();
                        Cell xC = xCell.First();

                        string xText12 = xC.DisplayText.ToString();
                        // Cells whose display text is empty or only spaces produce no entry, so
                        // empty formatted cells are not stored.
                        if (xText12.Trim() == "")
                            continue;
                        if (HasTag)
                            {
                            if (xC.Tag == null)
                                continue;
                            if (xC.Tag.ToString().Length != 12)
                                continue;
                            }
                        else
                            {
                            // Tags of any other length count as untagged, so such cells get a new
                            // ID in this pass.
                            if (xC.Tag != null)
                                if (xC.Tag.ToString().Length == 12)
                                    continue;
                            }
                        DashBoardDef xT = new DashBoardDef();
                        if (HasTag)
                            {
                            xT.xID = xC.Tag.ToString();
                            }
                        else
                            xT.xID = GetNewID12(xID6);

                        // Also stops a position from being added twice across the two passes.
                        if (mLst.Exists(p => p.xID.Length == 12 && p.xID.Substring(0, 6) == xID6 && p.ColNo == xC.ColumnIndex && p.RowNo == xC.RowIndex))
                            continue;

                        xT.Name = xText12;
                        // Formula is stored only when the cell has one; otherwise the entry keeps
                        // the default Formula of a new DashBoardDef.
                        if (xC.Formula != "")
                            {
                            xT.Formula = xC.Formula.ToString();
                            }

                        xT.ColNo = xC.ColumnIndex;
                        xT.RowNo = xC.RowIndex;

                        xT.ColRange = xCell.RightColumnIndex - xCell.LeftColumnIndex + 1;
                        xT.RowRange = xCell.BottomRowIndex - xCell.TopRowIndex + 1;
                        // SeqNo grows by one per added cell, in row-by-row order through the used
                        // range.
                        xT.SeqNo = GetNewSeqNo12(xID6);
                        xT.FontDetails = GetFontDetailsString(xCell.First());
                        mLst.Add(xT);
                        }
                    }
                }
            catch (Exception Ex)
                {
                MessageBox.Show(Ex.Message);
                }
            }

        /// <summary>
        /// Adds a 9-character chart entry for the sheet covering the given range; a blank name
        /// falls back to the chart type. With a connection, all chart rows of the sheet are deleted
        /// and inserted again from mLst. Returns the new ID, or nine zeros when anything throws.
        /// </summary>
        public static string SaveChart(SqlConnection DBConn, string xID6, string xName, string xChartType, CellRange xCellRange, string TopLeft, string BottomRight)
            {
            try
                {
                int LeftCol = xCellRange.LeftColumnIndex;
                int RightCol = xCellRange.RightColumnIndex;
                int RowNoTop = xCellRange.TopRowIndex;
                int RowNoBot = xCellRange.BottomRowIndex;
                if (xName.Trim() == "")
                    {
                    xName = xChartType;
                    }

                DashBoardDef xT = new DashBoardDef(GetNewID9(xID6), GetNewSeqNo12(xID6), xName, xChartType, LeftCol, RowNoTop, RightCol, RowNoBot, "-");
                xT.TopLeft = TopLeft;
                xT.BotRight = BottomRight;
                mLst.Add(xT);
                if (DBConn != null)
                    UpLoad9By6(DBConn, xID6);
                xXMLSerialize();
                return xT.xID;
                }
            catch { return "000000000"; }
            }

        /// <summary>
        /// Lists the sheet's chart entries, keyed by xID, with the text 'Name : Type'.
        /// </summary>
        public static void PopChart(string xID6, TreeView TV)
            {
            try
                {
                TV.Nodes.Clear();
                List<DashBoardDef> xLst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6);
                for (int i = 0; i < xLst.Count; i++)
                    {
                    TV.Nodes.Add(xLst[i].xID, xLst[i].Name + " : " + xLst[i].Type);
                    }
                }
            catch { }
            }

        /// <summary>
        /// Clears the chart type selection and the name first, so a missing or non-chart selection
        /// leaves both blank. For a chart entry it fills the name and corner boxes and selects the
        /// chart type node whose key is the Type string. It then clears every chart on the active
        /// worksheet and draws only the selected one through PTM_DashBoard_Gen.GenerateChart.
        /// </summary>
        public static void PopInRevChart(TreeView TV, TreeView TVChartTypes, TextBox TB, DevExpress.Spreadsheet.IWorkbook WB, TextBox txtTopLeft, TextBox txtBotRight)
            {
            try
                {
                TVChartTypes.SelectedNode = null;
                TB.Text = "";
                Worksheet WS = WB.Worksheets.ActiveWorksheet;
                if (TV.SelectedNode == null)
                    return;
                string xID9 = TV.SelectedNode.Name;
                if (xID9.Length != 9)
                    return;
                DashBoardDef xT = mLst.Find(p => p.xID.Length == 9 && p.xID == xID9);
                if (xT == null)
                    return;
                TB.Text = xT.Name;
                txtTopLeft.Text = xT.TopLeft;
                txtBotRight.Text = xT.BotRight;
                TVChartTypes.SelectedNode = TVChartTypes.Nodes[xT.Type];
                WS.Charts.Clear();
                PTM_DashBoard_Gen.GenerateChart(WS, new List<DashBoardDef> { xT });
                }
            catch { }
            }

        /// <summary>
        /// Renames the selected group. The duplicate check skips the group's own entry, so changing
        /// only the letter case ('Sales' to 'sales') is allowed.
        /// </summary>
        public static void Update3(SqlConnection DBConn, string xName, TreeView TV)
            {
            try
                {
                if (TV.SelectedNode == null)
                    return;
                string xID3 = TV.SelectedNode.Name.Substring(0, 3);
                DashBoardDef xT = mLst.Find(p => p.xID.Length == 3 && p.xID != xID3 && p.Name.ToLower() == xName.Trim().ToLower());
                if (xT != null)
                    {
                    MessageBox.Show("Duplicate Name...");
                    return;
                    }
                xT = mLst.Find(p => p.xID == xID3);
                if (xT == null)
                    return;
                xT.Name = xName;
                if (DBConn != null)
                    UpLoadSingle(DBConn, xT.xID);
                xXMLSerialize();
                PopTV36(TV);
                TV.SelectedNode = TV.Nodes[xT.xID];
                }
            catch { }
            }

        /// <summary>
        /// Renames the selected sheet; a group node (level 0) or no selection returns without
        /// change.
        /// </summary>
        public static void Update6(SqlConnection DBConn, string xName, TreeView TV)
            {
            try
                {
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0)
                    return;
                string xID6 = TV.SelectedNode.Name;
                DashBoardDef xT = mLst.Find(p => p.xID.Length == 6 && p.xID != xID6 && p.Name.ToLower() == xName.Trim().ToLower());
                if (xT != null)
                    {
                    MessageBox.Show("Duplicate Name...");
                    return;
                    }
                xT = mLst.Find(p => p.xID == xID6);
                if (xT == null)
                    return;
                xT.Name = xName;

                if (DBConn != null)
                    UpLoadSingle(DBConn, xT.xID);
                xXMLSerialize();
                PopTV36(TV);
                TV.SelectedNode = TV.Nodes[xT.xID.Substring(0, 3)].Nodes[xT.xID];
                }
            catch { }
            }

        /// <summary>
        /// Removes the group and everything under it, since all descendants share its first three
        /// characters, from mLst and, with a connection, from the table. With no selected node the
        /// first statement throws inside the try and nothing changes.
        /// </summary>
        public static void Delete3(SqlConnection DBConn, TreeView TV)
            {
            try
                {
                string xID3 = TV.SelectedNode.Name.Substring(0, 3);
                mLst.RemoveAll(p => p.xID.Substring(0, 3) == xID3);
                if (DBConn != null)
                    {
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    ExeNonQueryParams(DBConn, @"DELETE FROM dbo.PTM_PrjDashBoardDef WHERE LEFT(xID,3) = " + AddParams(xParams, xID3), xParams);
                    }
                xXMLSerialize();
                PopTV36(TV);
                }
            catch { }
            }

        /// <summary>
        /// Removes a sheet with its charts, cells and items, then selects and expands its group in
        /// the rebuilt tree.
        /// </summary>
        public static void Delete6(SqlConnection DBConn, TreeView TV)
            {
            try
                {
                string xID6 = TV.SelectedNode.Name;
                if (xID6.Length != 6)
                    return;
                // The Length > 3 test comes before Substring(0, 6), so 3-character group entries
                // are skipped instead of throwing.
                mLst.RemoveAll(p => p.xID.Length > 3 && p.xID.Substring(0, 6) == xID6);
                if (DBConn != null)
                    {
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    ExeNonQueryParams(DBConn, @"DELETE FROM dbo.PTM_PrjDashBoardDef WHERE LEFT(xID,6) = " + AddParams(xParams, xID6), xParams);
                    }
                xXMLSerialize();
                PopTV36(TV);
                TV.SelectedNode = TV.Nodes[xID6.Substring(0, 3)];
                TV.SelectedNode.Expand();
                }
            catch { }
            }

        /// <summary>
        /// Removes one chart entry and refreshes the chart list of its sheet, taken from the first
        /// six characters of the ID.
        /// </summary>
        public static void Delete9(SqlConnection DBConn, TreeView TV)
            {
            try
                {
                string xID9 = TV.SelectedNode.Name;
                if (xID9.Length != 9)
                    return;
                mLst.RemoveAll(p => p.xID == xID9);
                if (DBConn != null)
                    {
                    List<SqlParameter> xParams = new List<SqlParameter>();
                    ExeNonQueryParams(DBConn, @"DELETE FROM dbo.PTM_PrjDashBoardDef WHERE xID = " + AddParams(xParams, xID9), xParams);
                    }
                xXMLSerialize();
                PopChart(xID9.Substring(0, 6), TV);
                }
            catch { }
            }

        /// <summary>
        /// Collects every entry under the sheet whose RowNo and ColNo fall in the range, cells and
        /// items alike. It deletes them from the table with one IN list and then from mLst.
        /// xRowRange and xColRange are exclusive end indexes: rows 2 to 4 give 4 - 2 + 2 + 1 = 5,
        /// so the loop visits rows 2, 3 and 4.
        /// </summary>
        public static bool Delete12(SqlConnection DBConn, string xID6, CellRange xCellRange)
            {
            try
                {
                string xText12 = xCellRange.First().DisplayText.ToString();
                int xRowNo = xCellRange.TopRowIndex;
                int xColNo = xCellRange.LeftColumnIndex;
                int xRowRange = xCellRange.BottomRowIndex - xCellRange.TopRowIndex + xRowNo + 1;
                int xColRange = xCellRange.RightColumnIndex - xCellRange.LeftColumnIndex + xColNo + 1;
                List<string> xLstID = new List<string>();
                for (int i = xRowNo; i < xRowRange; i++)
                    {
                    for (int j = xColNo; j < xColRange; j++)
                        {
                        xLstID.AddRange(mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xID6 && p.RowNo == i && p.ColNo == j).Select(p => p.xID).ToList());
                        }
                    }

                // Returning here when nothing was found keeps AddParams from being called with no
                // values.
                if (xLstID.Count == 0)
                    return true;
                List<SqlParameter> xParams = new List<SqlParameter>();
                string xIDs = AddParams(xParams, xLstID.ToArray());
                ExeNonQueryParams(DBConn, @"DELETE FROM dbo.PTM_PrjDashBoardDef WHERE xID IN (" + xIDs + ")", xParams);
                mLst.RemoveAll(p => xLstID.Contains(p.xID));
                xXMLSerialize();
                return true;
                }
            catch { return false; }
            }

        /// <summary>
        /// Deletes one item and, when its cell has no items left, the cell entry too, in both the
        /// table and mLst.
        /// </summary>
        public static void Delete15(SqlConnection DBConn, string xID15)
            {
            try
                {
                List<SqlParameter> xParams = new List<SqlParameter>();
                ExeNonQueryParams(DBConn, @"DELETE FROM dbo.PTM_PrjDashBoardDef WHERE xID = " + AddParams(xParams, xID15), xParams);
                mLst.RemoveAll(p => p.xID == xID15);
                string xID12 = xID15.Substring(0, 12);
                if (mLst.FindAll(p => p.xID.Length == 15 && p.xID.Substring(0, 12) == xID12).Count == 0)
                    {
                    mLst.RemoveAll(p => p.xID == xID12);
                    List<SqlParameter> xParams12 = new List<SqlParameter>();
                    ExeNonQueryParams(DBConn, @"DELETE FROM dbo.PTM_PrjDashBoardDef WHERE xID = " + AddParams(xParams12, xID12), xParams12);

                    }
                }
            catch { }
            }
        #endregion

        #region Optimize
        /// <summary>
        /// The next group ID is the largest numeric 3-character ID plus one, or '101' for the first
        /// group. IDs 101 and 105 give '106'. After '999' the result '1000' has four characters and
        /// no longer passes the Length == 3 filters. Any conversion error returns '000'.
        /// </summary>
        public static string GetNewID3()
            {
            try
                {
                List<DashBoardDef> xLst = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                if (xLst.Count == 0)
                    return "101";
                return (Convert.ToInt32(xLst[0].xID) + 1).ToString();
                }
            catch { return "000"; }
            }

        /// <summary>
        /// Child IDs are the parent ID plus a 3-digit counter starting at 101, so '101101' and
        /// '101102' give '101103'. Past '101999' the sum is '102000', whose first three characters
        /// belong to group 102.
        /// </summary>
        public static string GetNewID6(string xID3)
            {
            try
                {
                List<DashBoardDef> xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                if (xLst.Count == 0)
                    return xID3 + "101";
                return (Convert.ToInt32(xLst[0].xID) + 1).ToString();
                }
            catch { return "000000"; }
            }

        /// <summary>
        /// Same scheme for chart IDs; a 9-digit number still fits in Int32, whose maximum is
        /// 2,147,483,647.
        /// </summary>
        public static string GetNewID9(string xID6)
            {
            try
                {
                List<DashBoardDef> xLst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();
                if (xLst.Count == 0)
                    return xID6 + "101";
                return (Convert.ToInt32(xLst[0].xID) + 1).ToString();
                }
            catch { return "000000000"; }
            }

        /// <summary>
        /// Cell IDs are not sequential. Each is the sheet ID plus a random number from 100001 to
        /// 999998 (Next excludes its upper bound), drawn until the result matches no xID in mLst.
        /// The generator is seeded from the current ten-thousandths of a second (0-9999).
        /// </summary>
        public static string GetNewID12(string xID6)
            {
            try
                {
                int xCount = 0;
                Random rd = new Random(Convert.ToInt32(DateTime.Now.ToString("ffff")));
                do
                    {
                    int NewKey = rd.Next(100001, 999999);
                    if (!mLst.Exists(p => p.xID == xID6 + NewKey.ToString()))
                        {
                        return xID6 + NewKey.ToString();
                        }
                    } while (xCount < 9999);
                return "000000000000";
                }
            catch { return "000000000000"; }
            }

        /// <summary>
        /// Int64 is needed because a 15-digit ID exceeds Int32. Items under cell '101101234567' are
        /// numbered '101101234567101', '101101234567102' and so on.
        /// </summary>
        public static string GetNewID15(string xID12)
            {
            try
                {
                List<DashBoardDef> xLst = mLst.FindAll(p => p.xID.Length == 15 && p.xID.Substring(0, 12) == xID12).OrderByDescending(p => Convert.ToInt64(p.xID)).ToList();
                if (xLst.Count == 0)
                    return xID12 + "101";
                return (Convert.ToInt64(xLst[0].xID) + 1).ToString();
                }
            catch { return "000000000000000"; }
            }

        /// <summary>
        /// Looks at groups ordered by SeqNo. With no group it gives 101, and if a conversion throws
        /// it gives 1.
        /// </summary>
        public static int GetNewSeqNo3()
            {
            try
                {
                List<DashBoardDef> xLst = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => p.SeqNo).ToList();
                if (xLst.Count == 0)
                    return 101;
                return Convert.ToInt32(xLst[0].xID) + 1;
                }
            catch { return 1; }
            }

        public static int GetNewSeqNo6(string xID3)
            {
            try
                {
                List<DashBoardDef> xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderByDescending(p => p.SeqNo).ToList();
                if (xLst.Count == 0)
                    return 101;
                return Convert.ToInt32(xLst[0].xID) + 1;
                }
            catch { return 1; }
            }

        /// <summary>
        /// Gives the largest SeqNo among the sheet's cells plus one: cells with SeqNo 101 and 107
        /// give 108, and a sheet with no cells gives 101. SaveChart also numbers its chart entries
        /// with this method.
        /// </summary>
        public static int GetNewSeqNo12(string xID6)
            {
            try
                {
                List<DashBoardDef> xLst = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 6) == xID6).OrderByDescending(p => p.SeqNo).ToList();
                if (xLst.Count == 0)
                    return 101;
                return xLst[0].SeqNo + 1;
                }
            catch { return 1; }
            }

        /// <summary>
        /// Gives the largest SeqNo among the cell's items plus one, or 101 for the first item.
        /// </summary>
        public static int GetNewSeqNo15(string xID12)
            {
            try
                {
                List<DashBoardDef> xLst = mLst.FindAll(p => p.xID.Length == 15 && p.xID.Substring(0, 12) == xID12).OrderByDescending(p => p.SeqNo).ToList();
                if (xLst.Count == 0)
                    return 101;
                return Convert.ToInt32(xLst[0].SeqNo) + 1;
                }
            catch { return 1; }
            }

        /// <summary>
        /// Returns false with xT null when no entry has the ID, because Find's null replaces the
        /// new object assigned first. On true, xT is the stored entry itself, so changes to it
        /// change mLst.
        /// </summary>
        public static bool GetByID(string xID, out DashBoardDef xT)
            {
            xT = new DashBoardDef();
            try
                {
                xT = mLst.Find(p => p.xID == xID);
                if (xT == null)
                    return false;
                return true;
                }
            catch { return false; }
            }

        /// <summary>
        /// The returned lists are new, but they hold the stored entries, not copies.
        /// </summary>
        public static List<DashBoardDef> GetList6(string xID3)
            {
            try
                {
                return mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3);
                }
            catch { return new List<DashBoardDef>(); }
            }
        public static List<DashBoardDef> GetList9(string xID6)
            {
            try
                {
                return mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6);
                }
            catch { return new List<DashBoardDef>(); }
            }

        public static List<DashBoardDef> GetList12(string xID6)
            {
            try
                {
                return mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 6) == xID6);
                }
            catch { return new List<DashBoardDef>(); }
            }

        public static List<DashBoardDef> GetList15(string xID12)
            {
            try
                {
                return mLst.FindAll(p => p.xID.Length == 15 && p.xID.Substring(0, 12) == xID12);
                }
            catch { return new List<DashBoardDef>(); }
            }

        /// <summary>
        /// Returns null when no cell is at the position; a fresh empty entry comes back only when
        /// the search throws.
        /// </summary>
        public static DashBoardDef GetByRowColNo(string xID6, int RowNo, int ColNo)
            {
            try
                {
                return mLst.Find(p => p.xID.Length == 12 && p.xID.Substring(0, 6) == xID6 && p.RowNo == RowNo && p.ColNo == ColNo);
                }
            catch { return new DashBoardDef(); }
            }


        /// <summary>
        /// Gives a new list with the same entries: adding to or removing from it leaves mLst alone,
        /// but editing an entry edits the stored one.
        /// </summary>
        public static List<DashBoardDef> xGetListAll()
            {
            try
                {
                return mLst.ToList();
                }
            catch { return new List<DashBoardDef>(); }
            }

        /// <summary>
        /// Swaps the SeqNo of the selected sheet with that of its neighbour in the same group,
        /// which moves it one place in PopTV36's order. For example, sheets A(1), B(2) and C(3)
        /// with B moved up end as A(2), B(1) and C(3). A sheet already first in the chosen
        /// direction, or a group with fewer than two sheets, is left as it is.
        /// </summary>
        public static void xMoveUpOrDown6(SqlConnection DBConn, TreeView TV, bool MoveUp)
            {
            try
                {
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0)
                    return;
                string xID6 = TV.SelectedNode.Name;
                List<DashBoardDef> xLst = new List<DashBoardDef>();
                if (xID6.Length != 6)
                    return;
                xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID6.Substring(0, 3));
                if (xLst.Count < 2)
                    return;
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.SeqNo)).ToList();
                // When any SeqNo repeats, the group's sheets are first renumbered 0, 1, 2 ... in
                // their current order, so the swap below always changes the order.
                if (xLst.Count() != xLst.Select(p => p.SeqNo).Distinct().Count())
                    {
                    for (int i = 0; i < xLst.Count; i++)
                        {
                        xLst[i].SeqNo = i;
                        }
                    }
                // Reversing the list makes 'the entry before' mean the next sheet, so the same
                // swap moves the sheet down.
                if (!MoveUp)
                    xLst.Reverse();
                if (xLst[0].xID == xID6)
                    return;
                for (int i = 1; i < xLst.Count; i++)
                    {
                    if (xLst[i].xID == xID6)
                        {
                        int xSeqNo = xLst[i].SeqNo;
                        xLst[i].SeqNo = xLst[i - 1].SeqNo;
                        xLst[i - 1].SeqNo = xSeqNo;
                        }
                    }
                if (DBConn != null)
                    UpLoadSingle(DBConn, xID6);
                xXMLSerialize();
                PopTV36(TV);
                // The tree is rebuilt and the moved sheet is selected again.
                PTMFunctions.SelectNode(TV, xID6, true);
                }
            catch { }
            }

        /// <summary>
        /// Builds the cell style text stored in FontDetails as seven ';'-separated fields: font
        /// name, size, font colour as ARGB, font style, horizontal alignment, vertical alignment
        /// and fill colour as ARGB. The three enum fields are written as their hash codes. Black
        /// text gives -16777216 and a white fill gives -1. Any error returns an empty string.
        /// </summary>
        private static string GetFontDetailsString(Cell xCell)
            {
            try
                {
                // A fill whose ARGB is 0, as Color.Empty gives, is replaced on the cell itself
                // with opaque white before it is read. This call therefore changes the worksheet,
                // and the string records -1 for the fill.
                if (xCell.FillColor.ToArgb() == 0)
                    {
                    xCell.FillColor = Color.FromArgb(255, 255, 255, 255);
                    }
                return xCell.Font.Name + ";" + xCell.Font.Size.ToString() + ";"
                        + xCell.Font.Color.ToArgb().ToString() + ";" + xCell.Font.FontStyle.GetHashCode().ToString() + ";"
                        + xCell.Alignment.Horizontal.GetHashCode().ToString() + ";" + xCell.Alignment.Vertical.GetHashCode().ToString() + ";"
                        + xCell.FillColor.ToArgb().ToString();
                }
            catch { return ""; }
            }

        /// <summary>
        /// Replaces all non-group entries with rows from a comma-separated file laid out like
        /// PopDataViewer's sheet. The layout is a header line, then xID, positions, FontID, SeqNo,
        /// Formula, Name and Type in columns 0-9, IDs and flags in 11-24, and FontDetails, MF,
        /// AddSub, TimeRange and SegSS in 25-29; column 10 is ignored. Splitting is on plain
        /// commas, so a field holding a comma shifts every later column.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName)
            {
            try
                {
                StreamReader xSR = new StreamReader(xFileName);
                string xLine = "";
                string[] xLineArray;
                List<DashBoardDef> xLst = new List<DashBoardDef>();
                // The first line is the header and is read only to skip it.
                xLine = xSR.ReadLine();//* Ignore Header

                do
                    {
                    xLine = xSR.ReadLine();
                    if (xLine == null)
                        break;
                    xLineArray = xLine.Split(',');

                    DashBoardDef xT = new DashBoardDef();
                    xT.xID = xLineArray[0];
                    xT.RowNo = Convert.ToInt32(xLineArray[1]);
                    xT.ColNo = Convert.ToInt32(xLineArray[2]);
                    xT.RowRange = Convert.ToInt32(xLineArray[3]);
                    xT.ColRange = Convert.ToInt32(xLineArray[4]);
                    xT.FontID = xLineArray[5];
                    xT.SeqNo = Convert.ToInt32(xLineArray[6]);
                    xT.Formula = xLineArray[7];
                    xT.Name = xLineArray[8];
                    xT.Type = xLineArray[9];
                    xT.WFID = xLineArray[11];
                    xT.ItemID = xLineArray[12];
                    xT.PhaseID = xLineArray[13];
                    xT.Res1ID = xLineArray[14];
                    xT.Res2ID = xLineArray[15];
                    xT.Proc1ID = xLineArray[16];
                    xT.Proc2ID = xLineArray[17];

                    xT.PhSISSAll = Convert.ToInt32(xLineArray[18]);
                    xT.WFSISSAll = Convert.ToInt32(xLineArray[19]);
                    xT.ItemSISSAll = Convert.ToInt32(xLineArray[20]);
                    xT.Res1SISSAll = Convert.ToInt32(xLineArray[21]);
                    xT.Res2SISSAll = Convert.ToInt32(xLineArray[22]);
                    xT.Proc1SISSAll = Convert.ToInt32(xLineArray[23]);
                    xT.Proc2SISSAll = Convert.ToInt32(xLineArray[24]);
                    xT.FontDetails = xLineArray[25];
                    xT.MF = Convert.ToDouble(xLineArray[26]);
                    xT.AddSub = Convert.ToBoolean(xLineArray[27]);
                    xT.TimeRange = xLineArray[28];
                    xT.SegSS = Convert.ToBoolean(xLineArray[29]);
                    xLst.Add(xT);
                    } while (xLine != null);


                // The removal happens only after every line has been parsed, so a conversion
                // error leaves mLst as it was and returns false without uploading.
                mLst.RemoveAll(p => p.xID.Length > 3);
                // Group entries (3 characters) are kept. The file's rows then join them, and
                // UpLoadAll replaces the whole table with the combined list.
                mLst.AddRange(xLst);
                UpLoadAll(DBConn);

                return true;

                }
            catch { return false; }
            }
        /// <summary>
        /// Dumps every table row to a new file in GVar.Path.DataFile, one line per row, values in
        /// single quotes separated by commas. The 32-column order is the one xReadFileToTable
        /// expects: ResField is not written, and the current user ID plus one time stamp shared by
        /// all lines are appended.
        /// </summary>
        public static bool xWriteTableToFile(SqlConnection DBConn)
            {
            try
                {
                string xSaveFileName = GVar.Path.DataFile
                  + "DashBoardDef-" + DateTime.Now.ToString("yyyMMddHHmmffss") + ".csv";
                SqlCommand oCommand = new SqlCommand(@"SELECT * FROM dbo.PTM_PrjDashBoardDef ", DBConn);
                oCommand.CommandType = CommandType.Text;
                StringBuilder xSrB = new StringBuilder();
                string mTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                using (SqlDataReader oReader = oCommand.ExecuteReader())
                    {
                    while (oReader.Read())
                        {
                        // The first value gets only a closing quote. The reader strips a leading
                        // and a trailing quote separately, so both forms read back the same.
                        string xData = oReader["RowNo"].ToString().Trim() + "','"
                          + oReader["ColNo"].ToString().Trim() + "','" + oReader["RowRange"].ToString().Trim() + "','"
                          + oReader["ColRange"].ToString().Trim() + "'";
                        xData += ",'" + oReader["xID"].ToString().Trim() + "','" + oReader["SeqNo"].ToString().Trim()
                            + "','" + oReader["Formula"].ToString().Trim() + "'";
                        xData += ",'" + oReader["Name"].ToString().Trim() + "','" + oReader["FontDetails"].ToString().Trim()
                            + "','" + oReader["Type"].ToString().Trim() + "'";

                        xData += ",'" + oReader["WFID"].ToString().Trim() + "','" + oReader["ItemID"].ToString().Trim() + "','" + oReader["Res1ID"].ToString().Trim() + "'";
                        xData += ",'" + oReader["Res2ID"].ToString().Trim() + "','" + oReader["Proc1ID"].ToString().Trim() + "','" + oReader["Proc2ID"].ToString().Trim() + "'";
                        xData += ",'" + oReader["PhaseID"].ToString().Trim() + "','" + oReader["PhSISSAll"].ToString().Trim() + "','" + oReader["WFSISSAll"].ToString().Trim() + "'";
                        xData += ",'" + oReader["ItemSISSAll"].ToString().Trim() + "','" + oReader["Res1SISSAll"].ToString().Trim() + "','" + oReader["Res2SISSAll"].ToString().Trim() + "'";
                        xData += ",'" + oReader["Proc1SISSAll"].ToString().Trim() + "','" + oReader["Proc2SISSAll"].ToString().Trim() + "','" + oReader["MF"].ToString().Trim() + "'";
                        xData += ",'" + oReader["AddSub"].ToString().Trim() + "','" + oReader["TimeRange"].ToString().Trim() + "','" + oReader["SegSS"].ToString().Trim() + "'";
                        xData += ",'" + oReader["TopLeft"].ToString().Trim() + "','" + oReader["BotRight"].ToString().Trim() + "'";
                        xData += ",'" + GVar.ConnString.UserID + "','" + mTimeStamp + "'";
                        xSrB.AppendLine(xData);
                        }
                    }

                StreamWriter xSwOutputFile = new StreamWriter(xSaveFileName);
                xSwOutputFile.Write(xSrB);
                xSwOutputFile.Close();

                return true;
                }
            catch (Exception Ex)
                {
                MessageBox.Show(Ex.Message);
                return false;
                }
            }

        /// <summary>
        /// Replaces the table's contents with a file written by xWriteTableToFile; mLst is not
        /// touched. The table is emptied before the file is opened, so a failure partway leaves
        /// only the batches already inserted. Values are sent as strings and converted by SQL
        /// Server to the column types.
        /// </summary>
        public static bool xReadFileToTable(SqlConnection DBConn, string xFileName)
            {
            try
                {
                // A missing file returns false before the delete, so the table is left intact.
                if (!System.IO.File.Exists(xFileName))
                    {
                    return false;
                    }
                CQSQL.ExeNonQuery(DBConn, @"DELETE FROM dbo.PTM_PrjDashBoardDef", false);
                StreamReader xSR = new StreamReader(xFileName);
                string xLine = "";
                int k = 0;
                StringBuilder xSrB = new StringBuilder();
                List<SqlParameter> xParams = new List<SqlParameter>();
                bool xHasData = false;
                do
                    {
                    xLine = xSR.ReadLine();
                    if (xLine == null)
                        break;
                    string[] xLineArray = xLine.Split(',');
                    // Only lines with exactly 32 fields are used, matching the 32 names in the
                    // INSERT column list. A value holding a comma changes the count and keeps its
                    // line out.
                    if (xLineArray.Length == 32)
                        {
                        for (int n = 0; n < xLineArray.Length; n++)
                            {
                            // One quote is removed from each end independently, so a quote inside
                            // a value stays.
                            if (xLineArray[n].StartsWith("'"))
                                xLineArray[n] = xLineArray[n].Substring(1);
                            if (xLineArray[n].EndsWith("'"))
                                xLineArray[n] = xLineArray[n].Substring(0, xLineArray[n].Length - 1);
                            }
                        xSrB.Append(",(" + AddParams(xParams, xLineArray) + ")");
                        xHasData = true;
                        k++;
                        if (k % 50 == 0)
                            {
                            string xSQL = "INSERT INTO dbo.PTM_PrjDashBoardDef (RowNo,ColNo,RowRange,ColRange,xID,SeqNo,Formula,Name,FontDetails,Type, WFID,ItemID,Res1ID,Res2ID,Proc1ID,Proc2ID,PhaseID,PhSISSAll,WFSISSAll,ItemSISSAll,Res1SISSAll,Res2SISSAll,Proc1SISSAll,Proc2SISSAll,MF,AddSub,TimeRange,SegSS,TopLeft,BotRight,xUserId,xTimeStamp) VALUES"
                                    + xSrB.ToString().Substring(1);
                            ExeNonQueryParams(DBConn, xSQL, xParams);
                            xHasData = false;
                            xSrB.Clear();
                            // A new parameter list restarts the names at @p0 for the next batch.
                            xParams = new List<SqlParameter>();
                            }
                        }
                    else
                        {
                        // Lines with any other field count, blank lines included, are not
                        // inserted, and each one raises a message box.
                        MessageBox.Show("Test");
                        }
                    } while (xLine != null);
                if (xHasData)
                    {

                    string xSQL = "INSERT INTO dbo.PTM_PrjDashBoardDef (RowNo,ColNo,RowRange,ColRange,xID,SeqNo,Formula,Name,FontDetails,Type, WFID,ItemID,Res1ID,Res2ID,Proc1ID,Proc2ID,PhaseID,PhSISSAll,WFSISSAll,ItemSISSAll,Res1SISSAll,Res2SISSAll,Proc1SISSAll,Proc2SISSAll,MF,AddSub,TimeRange,SegSS,TopLeft,BotRight,xUserId,xTimeStamp) VALUES"
                    + xSrB.ToString().Substring(1);
                    ExeNonQueryParams(DBConn, xSQL, xParams);
                    }
                xSR.Close();
                // k counts only the accepted lines, so the number shown is the number of rows
                // sent.
                MessageBox.Show(k.ToString());
                return true;

                }
            catch (Exception Ex)
                {
                MessageBox.Show(Ex.Message);
                return false;
                }
            }
        #endregion

        /// <summary>
        /// The one store behind every method of this class. Groups, sheets, charts, cells and items
        /// sit side by side in one flat list and are told apart only by the length and prefix of
        /// xID. DownLoad, xXMLDeserialize and UpLoadAll with a list assign a new list here, so code
        /// still holding an older reference sees a detached list.
        /// </summary>
        private static List<DashBoardDef> mLst = new List<DashBoardDef>();
        /// <summary>
        /// File name passed to PTMFunctions for the XML save and load of mLst.
        /// </summary>
        private static string mFileName = @"DashBoardDef.cqd";
        }
    }
