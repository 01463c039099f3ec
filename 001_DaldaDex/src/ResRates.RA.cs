/*
 * Works out resource rates by rolling up compositions, and fills the active DevExpress worksheet
 * with lists of resource rates. xGetResRate resets a shared call counter and then calls
 * xxGetResRate. xxGetResRate multiplies each component quantity by that component's own
 * recursively computed rate and sums the results. A resource with no composition falls back to its
 * stored rate. Both sheet fillers clear the sheet, write a bold frozen header above a hidden id
 * column, and then write one row per resource.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    // Rate-Analysis members moved from the 003 copy (003_DaldaDex/src/DaldaDex/ResRates.cs): the XML-file
    // based behaviour that 003's kept files and frmRAMain call, beside the database members of this class.
    public partial class ResRates
    {
        /// <summary>
        /// Counts xxGetResRate calls since the last reset in xGetResRate. It is shared by the whole
        /// recursion rather than tracked per branch.
        /// </summary>
        private static int mCounter = 0;
///===================================================================================================================
public static double xGetResRate(string xResID) {
    try {
        // Resetting here gives each top-level lookup a fresh budget; calling xxGetResRate directly
        // continues from the current count.
        mCounter = 0;
        return xxGetResRate(xResID);
    } catch {
        return 0;
    }
}
///===================================================================================================================
public static double xxGetResRate(string xResID) {
    try {
        double xResCost = 0;
        mCounter++;
        // The 100th and every later call in one lookup return 0, which stops cyclic compositions.
        // Because this counts total calls rather than depth, a wide tree with more than 99
        // components also gets zeros for the later ones.
        if (mCounter > 99) return 0;
        Resource xRes = new Resource();
        if (!Resources.xGetByID(xResID, out xRes)) return 0;
        ResComposition xRC = ResCompositions.xGetList().Find(p => p.xPResID == xResID);
        // Leaves and resources with an empty composition use their own stored rate.
        if (xRC == null || xRC.xLstResQty.Count == 0) return xRes.xRate;
        List<ResQty> xLstResQty = xRC.xLstResQty;
        for (int i = 0; i < xLstResQty.Count; i++) {
            double _rate = xxGetResRate(xLstResQty[i].xResID);
            // Example: 2 of A (rate 5) plus 0.5 of B, where B is 4 of C (rate 3), gives 2*5 +
            // 0.5*(4*3) = 16.
            xResCost += xLstResQty[i].xQuantity * _rate;
        }
        return xResCost;
    } catch {
        // A failure makes this call return 0, so the caller's sum quietly leaves out that
        // component.
        return 0;
    }
}
///===================================================================================================================
public static void xPopWSForRateByResID3(DevExpress.Spreadsheet.IWorkbook xWB, string xResID3) {
    try {
        xWB.BeginUpdate();
        Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
        // Clearing first removes rows left over from a longer earlier list.
        xWS.GetUsedRange().Clear();
        DevExp.CheckWBStyle(xWB, "BOLD");
        xWS.Rows[0].Style = xWB.Styles["BOLD"];
        xWS.FreezeRows(0);
        CellRange xRow = xWS.Rows[0];
        xRow[0].Value = "xResID";
        xRow[1].Value = "Resource";
        xRow[2].Value = "Unit";
        xRow[3].Value = "Rate";
        // Column 0 holds each row's resource id, which stays out of view.
        xWS.Columns[0].Visible = false;
        xWS.Columns[1].Width = 800; xWS.Columns[2].Width = 300; xWS.Columns[3].Width = 300;
        xWS.Cells.FillColor = Color.FromArgb(240, 240, 240);
        xWS.Columns[3].FillColor = Color.White;
        xWS.Cells.Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);

        int _row = 0;
        //--------------------------------------------------------------------
        List<CQBClasses.Resource> xLstResUser = Resources.xGetList6(xResID3).OrderBy(p => p.xID).ToList();
        for (int i = 0; i < xLstResUser.Count; i++) {
            // Tracks whether the gray row for resource i has been written. Since that row is
            // written inside the inner loop, a resource with no xGetList9 entries gets no row at
            // all.
            bool xBlue = false;
            List<CQBClasses.Resource> xLstResLevel = Resources.xGetList9(xLstResUser[i].xID).OrderBy(p => p.xID).ToList();
            for (int ii = 0; ii < xLstResLevel.Count; ii++) {
                if (!xBlue) {
                    _row++;
                    xRow = xWS.Rows[_row];
                    xRow[0].Value = xLstResUser[i].xID;
                    xRow[1].Value = xLstResUser[i].xName;
                    xRow[2].Value = Units.xGetNameFromID(xLstResUser[i].xUnitID);
                    xRow[3].Value = xLstResUser[i].xRate;
                    // "A:D" is relative to the row, so only the four used cells turn gray.
                    xWS.Rows[_row]["A:D"].Fill.BackgroundColor = Color.LightGray;
                    xBlue = true;
                }
                _row++;
                xRow = xWS.Rows[_row];
                xRow[0].Value = xLstResLevel[ii].xID;
                xRow[1].Value = xLstResLevel[ii].xName;
                xRow[2].Value = Units.xGetNameFromID(xLstResLevel[ii].xUnitID);
                xRow[3].Value = xLstResLevel[ii].xRate;
            }
        }

    } catch (Exception ee) {
        // Rows written before the failure stay on the sheet.
        MessageBox.Show(ee.Message);
    } finally {
        // Runs on every path so that BeginUpdate is always matched.
        xWB.EndUpdate();
    }
}
///===================================================================================================================
public static void xPopWSForRateByResID6(DevExpress.Spreadsheet.IWorkbook xWB, string xResID6) {
    try {
        xWB.BeginUpdate();
        Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
        xWS.GetUsedRange().Clear();
        DevExp.CheckWBStyle(xWB, "BOLD");
        xWS.Rows[0].Style = xWB.Styles["BOLD"];
        xWS.FreezeRows(0);
        CellRange xRow = xWS.Rows[0];
        xRow[0].Value = "xResID";
        xRow[1].Value = "Resource";
        xRow[2].Value = "Unit";
        xRow[3].Value = "Rate";
        xWS.Columns[0].Visible = false;
        xWS.Columns[1].Width = 800; xWS.Columns[2].Width = 300; xWS.Columns[3].Width = 300;
        xWS.Cells.FillColor = Color.FromArgb(240, 240, 240);
        xWS.Columns[3].FillColor = Color.White;
        xWS.Cells.Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);

        int _row = 0;
        //--------------------------------------------------------------------
        List<CQBClasses.Resource> xLstResLevel = Resources.xGetList9(xResID6).OrderBy(p => p.xID).ToList();
        // Uses the same layout as xPopWSForRateByResID3, but lists only the xGetList9 resources of
        // xResID6, with no gray rows.
        for (int ii = 0; ii < xLstResLevel.Count; ii++) {
            _row++;
            xRow = xWS.Rows[_row];
            xRow[0].Value = xLstResLevel[ii].xID;
            xRow[1].Value = xLstResLevel[ii].xName;
            xRow[2].Value = Units.xGetNameFromID(xLstResLevel[ii].xUnitID);
            xRow[3].Value = xLstResLevel[ii].xRate;
        }
    } catch (Exception ee) {
        MessageBox.Show(ee.Message);
    } finally {
        xWB.EndUpdate();
    }
}
    }
}
