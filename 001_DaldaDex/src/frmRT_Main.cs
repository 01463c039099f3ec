/*
 * Shows images tied to transfer records and lists those records in a spreadsheet. Selecting a tree
 * node picks a grouping key, and one of five popWSImages methods filters mLstForImage by that key,
 * clears the active sheet and writes a bold, frozen header plus one row per match. Column 0 of
 * each sheet is hidden and holds the image file name, which btnImagesShow_Click and
 * btnImagesOpen_Click read back from the active row. The date buttons, the calendar and the
 * day/month radio buttons update mDate or mDayMoAll and then call popTVImages. The mouse handlers
 * share mStartingPoint and mMovingPoint to drag the drawn image.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public partial class frmRT_Main : Form
    {
        /// <summary>
        /// Date the images view is working on. It starts at the current moment and moves in whole
        /// days through the date buttons, or jumps to a calendar pick.
        /// </summary>
        private DateTime mDate = DateTime.Now;
        private CQBClasses.RTFormDef36 mForm36 = new CQBClasses.RTFormDef36();        
        private CQBClasses.RTFormDef912 mStyleGen = new CQBClasses.RTFormDef912();
        private CQBClasses.RTFormDef912 mStyleDE = new CQBClasses.RTFormDef912();
        private List<CQBClasses.RTColumn> mLstHeaderText = new List<CQBClasses.RTColumn>();
        private string mFlag = "";
        /// <summary>
        /// Holds "Day" or "Month", set by the two radio buttons. The date handlers compare it with
        /// "Month" to decide whether the month changed.
        /// </summary>
        private string mDayMoAll = "Day";
        /// <summary>
        /// Mouse position minus the drawing offset, captured on mouse down. Subtracting it from
        /// later mouse positions gives the new offset.
        /// </summary>
        private Point mStartingPoint = Point.Empty;
        /// <summary>
        /// Offset at which the image is drawn. It is reset to the origin before each new image is
        /// loaded.
        /// </summary>
        private Point mMovingPoint = Point.Empty;
        /// <summary>
        /// Records that every popWSImages method filters. Each method matches on a single key:
        /// item, work front, resource, structure or processor 1.
        /// </summary>
        private List<CQBClasses.ResTransfer> mLstForImage = new List<CQBClasses.ResTransfer>();
        private CQBClasses.Phase mDPRPhase = new CQBClasses.Phase();
        private List<CQBClasses.PhaseDetail> mLstPhDtl = new List<CQBClasses.PhaseDetail>();
        private string mDefaultResource = "105101101";
        private List<CQBClasses.Task> mLstDPRDay = new List<CQBClasses.Task>();

        public frmRT_Main()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Keeps the given definition in mForm36 after the designer setup. Any exception is
        /// swallowed, which leaves the form with the default instance from the field initializer.
        /// </summary>
        public frmRT_Main(CQBClasses.RTFormDef36 xType)
        {
            try
            {
                InitializeComponent();
                mForm36 = xType;
            }
            catch { }
        }

        //Report By Images Start
        #region "Images"

        private void popWSImagesItem(IWorkbook xWB, string xItemID)
        {
            // BeginUpdate batches all the sheet edits, and the finally block always pairs it with
            // EndUpdate, even when a lookup throws inside the loop.
            xWB.BeginUpdate();
            try
            {
                // Exact string match on xItemID. With no matches, the sheet keeps only its header
                // row.
                List<CQBClasses.ResTransfer> xLstThisItem = mLstForImage.FindAll(p => p.xItemID == xItemID);
                Worksheet wks = xWB.Worksheets.ActiveWorksheet;
                // Clears everything left by the previous selection, because the new list may have
                // fewer rows than the old one.
                wks.GetUsedRange().Clear();
                Row row = wks.Rows[0];
                row.Font.Bold = true;
                // FreezeRows(0) freezes the top row, so the header stays visible while scrolling.
                wks.FreezeRows(0);
                row[0].Value = "IFileName"; row[1].Value = "Item"; row[2].Value = "WorkFront";
                row[3].Value = "Resource"; row[4].Value = "Quantity"; row[5].Value = "Processor 1";
                row[6].Value = "Processor 3"; row[7].Value = "Processor 11"; row[8].Value = "Processor 12"; row[9].Value = "Processor 13";
                // The hidden file-name column is what the Show and Open buttons read from the
                // active row.
                wks.Columns[0].Visible = false;
                wks.DefaultColumnWidth = 500f;

                // Data starts at row 1 under the header. For example, two matching records fill
                // rows 1 and 2.
                int curRow = 0;
                for (int j = 0; j < xLstThisItem.Count; j++)
                {
                    curRow++;
                    Row row2 = wks.Rows[curRow];

                    row2[0].Value = xLstThisItem[j].xIFileName; 
                    // Each ID is written as the display name returned by its lookup class. The raw
                    // quantity is written unchanged.
                    row2[1].Value = Resources.xGetNameFromID(xLstThisItem[j].xItemID);
                    row2[2].Value = WorkFronts.xGetNameFromID(xLstThisItem[j].xWFID9);
                    row2[3].Value = Resources.xGetNameFromID(xLstThisItem[j].xResID);
                    row2[4].Value = xLstThisItem[j].xQuantity;
                    row2[5].Value = Processors.xGetNameFromID(xLstThisItem[j].xProc1); 
                    row2[6].Value = Processors.xGetNameFromID(xLstThisItem[j].xProc3);
                    row2[7].Value = Processors.xGetNameFromID(xLstThisItem[j].xProc11); 
                    row2[8].Value = Processors.xGetNameFromID(xLstThisItem[j].xProc12); 
                    row2[9].Value = Processors.xGetNameFromID(xLstThisItem[j].xProc13);
                }
            }
            catch { }
            finally { xWB.EndUpdate(); }
        }
        /// <summary>
        /// Same layout as popWSImagesItem, but it filters on xWFID9 and puts the work front in
        /// column 1, ahead of the item.
        /// </summary>
        private void popWSImagesWF(IWorkbook xWB, string xWFID)
        {
            xWB.BeginUpdate();
            try
            {
                // Matches the tree node's Name against xWFID9 exactly.
                List<CQBClasses.ResTransfer> xLstThisWF = mLstForImage.FindAll(p => p.xWFID9 == xWFID);
                Worksheet wks = xWB.Worksheets.ActiveWorksheet;
                wks.GetUsedRange().Clear();
                Row row = wks.Rows[0];
                row.Font.Bold = true;
                wks.FreezeRows(0);
                row[0].Value = "IFileName"; row[1].Value = "WorkFront"; row[2].Value = "Item";
                row[3].Value = "Resource"; row[4].Value = "Quantity"; row[5].Value = "Processor 1";
                row[6].Value = "Processor 3"; row[7].Value = "Processor 11"; row[8].Value = "Processor 12"; row[9].Value = "Processor 13";
                wks.Columns[0].Visible = false;
                wks.DefaultColumnWidth = 500f;

                int curRow = 0;
                for (int j = 0; j < xLstThisWF.Count; j++)
                {
                    curRow++;
                    Row row2 = wks.Rows[curRow];

                    row2[0].Value = xLstThisWF[j].xIFileName; 
                    row2[1].Value = WorkFronts.xGetNameFromID(xLstThisWF[j].xWFID9);
                    row2[2].Value = Resources.xGetNameFromID(xLstThisWF[j].xItemID);
                    row2[3].Value = Resources.xGetNameFromID(xLstThisWF[j].xResID);
                    row2[4].Value = xLstThisWF[j].xQuantity;
                    row2[5].Value = Processors.xGetNameFromID(xLstThisWF[j].xProc1); 
                    row2[6].Value = Processors.xGetNameFromID(xLstThisWF[j].xProc3);
                    row2[7].Value = Processors.xGetNameFromID(xLstThisWF[j].xProc11); 
                    row2[8].Value = Processors.xGetNameFromID(xLstThisWF[j].xProc12); 
                    row2[9].Value = Processors.xGetNameFromID(xLstThisWF[j].xProc13);
                }
            }
            catch { }
            finally { xWB.EndUpdate(); }
        }
        /// <summary>
        /// Filters on xSTID and adds a Structure column, so this sheet has 11 columns (indexes
        /// 0–10) instead of 10.
        /// </summary>
        private void popWSImagesStructure(IWorkbook xWB, string xSTID)
        {
            xWB.BeginUpdate();
            try
            {
                List<CQBClasses.ResTransfer> xLstThisRes = mLstForImage.FindAll(p => p.xSTID == xSTID);
                Worksheet wks = xWB.Worksheets.ActiveWorksheet;
                wks.GetUsedRange().Clear();
                Row row = wks.Rows[0];
                row.Font.Bold = true;
                wks.FreezeRows(0);
                row[0].Value = "IFileName"; row[1].Value = "Structure"; row[2].Value = "Item";
                row[3].Value = "WorkFront"; row[4].Value = "Resource"; row[5].Value = "Quantity";
                row[6].Value = "Processor 1"; row[7].Value = "Processor 3"; row[8].Value = "Processor 11"; row[9].Value = "Processor 12"; row[10].Value = "Processor 13";
                wks.Columns[0].Visible = false;
                wks.DefaultColumnWidth = 500f;

                int curRow = 0;
                for (int j = 0; j < xLstThisRes.Count; j++)
                {
                    curRow++;
                    Row row2 = wks.Rows[curRow];

                    row2[0].Value = xLstThisRes[j].xIFileName; 
                    // Structures uses GetNameByID, unlike the xGetNameFromID lookups used for the
                    // other columns.
                    row2[1].Value = Structures.GetNameByID(xLstThisRes[j].xSTID);
                    row2[2].Value = Resources.xGetNameFromID(xLstThisRes[j].xItemID);
                    row2[3].Value = WorkFronts.xGetNameFromID(xLstThisRes[j].xWFID9);
                    row2[4].Value = Resources.xGetNameFromID(xLstThisRes[j].xResID);
                    row2[5].Value = xLstThisRes[j].xQuantity;
                    row2[6].Value = Processors.xGetNameFromID(xLstThisRes[j].xProc1); 
                    row2[7].Value = Processors.xGetNameFromID(xLstThisRes[j].xProc3);
                    row2[8].Value = Processors.xGetNameFromID(xLstThisRes[j].xProc11); 
                    row2[9].Value = Processors.xGetNameFromID(xLstThisRes[j].xProc12); 
                    row2[10].Value = Processors.xGetNameFromID(xLstThisRes[j].xProc13);
                }
            }
            catch { }
            finally { xWB.EndUpdate(); }
        }
        /// <summary>
        /// Filters on xResID and puts the resource name in column 1, ahead of the item.
        /// </summary>
        private void popWSImagesRes(IWorkbook xWB, string xResID)
        {
            xWB.BeginUpdate();
            try
            {
                List<CQBClasses.ResTransfer> xLstThisRes = mLstForImage.FindAll(p => p.xResID == xResID);
                Worksheet wks = xWB.Worksheets.ActiveWorksheet;
                wks.GetUsedRange().Clear();
                Row row = wks.Rows[0];
                row.Font.Bold = true;
                wks.FreezeRows(0);
                row[0].Value = "IFileName"; row[1].Value = "Resource"; row[2].Value = "Item";
                row[3].Value = "WorkFront"; row[4].Value = "Quantity"; row[5].Value = "Processor 1";
                row[6].Value = "Processor 3"; row[7].Value = "Processor 11"; row[8].Value = "Processor 12"; row[9].Value = "Processor 13";
                wks.Columns[0].Visible = false;
                wks.DefaultColumnWidth = 500f;

                int curRow = 0;
                for (int j = 0; j < xLstThisRes.Count; j++)
                {
                    curRow++;
                    Row row2 = wks.Rows[curRow];

                    row2[0].Value = xLstThisRes[j].xIFileName; 
                    row2[1].Value = Resources.xGetNameFromID(xLstThisRes[j].xResID);
                    row2[2].Value = Resources.xGetNameFromID(xLstThisRes[j].xItemID);
                    row2[3].Value = WorkFronts.xGetNameFromID(xLstThisRes[j].xWFID9);
                    row2[4].Value = xLstThisRes[j].xQuantity;
                    row2[5].Value = Processors.xGetNameFromID(xLstThisRes[j].xProc1); 
                    row2[6].Value = Processors.xGetNameFromID(xLstThisRes[j].xProc3);
                    row2[7].Value = Processors.xGetNameFromID(xLstThisRes[j].xProc11); 
                    row2[8].Value = Processors.xGetNameFromID(xLstThisRes[j].xProc12); 
                    row2[9].Value = Processors.xGetNameFromID(xLstThisRes[j].xProc13);
                }
            }
            catch { }
            finally { xWB.EndUpdate(); }
        }
        /// <summary>
        /// Filters on xProc1 and shows that processor in column 1. It is the only sheet that also
        /// lists Processor 2, giving 11 columns in total.
        /// </summary>
        private void popWSImagesProc1(IWorkbook xWB, string xProcID)
        {
            xWB.BeginUpdate();
            try
            {
                List<CQBClasses.ResTransfer> xLstThisProc = mLstForImage.FindAll(p => p.xProc1 == xProcID);
                Worksheet wks = xWB.Worksheets.ActiveWorksheet;
                wks.GetUsedRange().Clear();
                Row row = wks.Rows[0];
                row.Font.Bold = true;
                wks.FreezeRows(0);
                row[0].Value = "IFileName"; row[1].Value = "Processor 1"; row[2].Value = "Item";
                row[3].Value = "WorkFront"; row[4].Value = "Resource"; row[5].Value = "Quantity";
                row[6].Value = "Processor 2"; row[7].Value = "Processor 3"; row[8].Value = "Processor 11"; row[9].Value = "Processor 12"; row[10].Value = "Processor 13";
                wks.Columns[0].Visible = false;
                wks.DefaultColumnWidth = 500f;

                int curRow = 0;
                for (int j = 0; j < xLstThisProc.Count; j++)
                {
                    curRow++;
                    Row row2 = wks.Rows[curRow];

                    row2[0].Value = xLstThisProc[j].xIFileName; 
                    row2[1].Value = Processors.xGetNameFromID(xLstThisProc[j].xProc1);
                    row2[2].Value = Resources.xGetNameFromID(xLstThisProc[j].xItemID);
                    row2[3].Value = WorkFronts.xGetNameFromID(xLstThisProc[j].xWFID9);
                    row2[4].Value = Resources.xGetNameFromID(xLstThisProc[j].xResID);
                    row2[5].Value = xLstThisProc[j].xQuantity;
                    row2[6].Value = Processors.xGetNameFromID(xLstThisProc[j].xProc2);
                    row2[7].Value = Processors.xGetNameFromID(xLstThisProc[j].xProc3);
                    row2[8].Value = Processors.xGetNameFromID(xLstThisProc[j].xProc11);
                    row2[9].Value = Processors.xGetNameFromID(xLstThisProc[j].xProc12);
                    row2[10].Value = Processors.xGetNameFromID(xLstThisProc[j].xProc13);
                }
            }
            catch { }
            finally { xWB.EndUpdate(); }
        }
        /// <summary>
        /// Only level-2 nodes load a sheet. The text of the node's grandparent chooses the grouping
        /// by prefix, and the node's Name supplies the ID to filter on.
        /// </summary>
        private void TVImagesSelection_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The sheet is cleared before the level check, so selecting a node at another
                // level, or clearing the selection, leaves it empty.
                SpShImages.ActiveWorksheet.GetUsedRange().Clear();
                if (TVImagesSelection.SelectedNode == null || TVImagesSelection.SelectedNode.Level != 2) return;
                // A level-2 node always has two ancestors, so Parent.Parent is not null here.
                TreeNode curParent = TVImagesSelection.SelectedNode.Parent.Parent;
                // The prefixes are tested in order and the first match wins. A grandparent whose
                // text matches none of them leaves the sheet empty.
                if (curParent.Text.StartsWith("Item"))
                {
                    string xID = TVImagesSelection.SelectedNode.Name;
                    popWSImagesItem(SpShImages.Document, xID);
                }
                else if (curParent.Text.StartsWith("WorkFront"))
                {
                    string xID = TVImagesSelection.SelectedNode.Name;
                    popWSImagesWF(SpShImages.Document, xID);
                }
                else if (curParent.Text.StartsWith("Resource"))
                {
                    string xID = TVImagesSelection.SelectedNode.Name;
                    popWSImagesRes(SpShImages.Document, xID);
                }
                else if (curParent.Text.StartsWith("Structure"))
                {
                    string xID = TVImagesSelection.SelectedNode.Name;
                    popWSImagesStructure(SpShImages.Document, xID);
                }
                else if (curParent.Text.StartsWith("Processor"))
                {
                    string xID = TVImagesSelection.SelectedNode.Name;
                    popWSImagesProc1(SpShImages.Document, xID);
                }
            }
            catch { }
            finally { SpShImages.EndUpdate(); }
        }

        /// <summary>
        /// Moves back one day and rebuilds. In month mode it first records the year-month string so
        /// that a change of month can be detected.
        /// </summary>
        private void btnImagesDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                // Year-and-month text taken before the move. It is compared with the same format
                // after the move.
                string curMonth = mDate.ToString("yyyyyMM");
                mDate = mDate.AddDays(-1);
                txtImagesDate.Text = mDate.ToString("dd.MM.yyyy");
                // Both branches call popTVImages, so the tree is repopulated after every step,
                // whatever the mode.
                if (mDayMoAll == "Month" && mDate.ToString("yyyyyMM") != curMonth)
                {
                    popTVImages();
                    return;
                }
                else popTVImages();
            }
            catch { }
        }
        /// <summary>
        /// Mirror of btnImagesDatePre_Click, moving forward one day.
        /// </summary>
        private void btnImagesDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                string curMonth = mDate.ToString("yyyyyMM");
                mDate = mDate.AddDays(1);
                txtImagesDate.Text = mDate.ToString("dd.MM.yyyy");
                if (mDayMoAll == "Month" && mDate.ToString("yyyyyMM") != curMonth)
                {
                    popTVImages();
                    return;
                }
                else popTVImages();
            }
            catch { }
        }
        /// <summary>
        /// Double-clicking the date box opens the calendar and sets mDate to the calendar's current
        /// selection, before the user picks a new date.
        /// </summary>
        private void txtImagesDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                mDate = xCalImages.SelectionStart;
                xCalImages.Visible = true;
            }
            catch { }
        }
        /// <summary>
        /// Runs when a date is picked. It hides the calendar, takes the start of the selection as
        /// the new mDate and repopulates the tree.
        /// </summary>
        private void xCalImages_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                // The year-month text is read before mDate is replaced by the pick.
                string curMonth = mDate.ToString("yyyyyMM");
                xCalImages.Visible = false;
                mDate = xCalImages.SelectionStart;
                txtImagesDate.Text = mDate.ToString("dd.MM.yyyy");
                if (mDayMoAll == "Month" && mDate.ToString("yyyyyMM") != curMonth)
                {
                    popTVImages();
                    return;
                }
                else popTVImages();
            }
            catch { }
        }

        /// <summary>
        /// Reads the hidden file name from column 0 of the active row and downloads that image
        /// through the API.
        /// </summary>
        private void btnImagesShow_Click(object sender, EventArgs e)
        {
            try
            {
                int curRow = SpShImages.ActiveCell.RowIndex;
                // If the active cell is in the header row, this reads the text "IFileName".
                string cIFN = SpShImages.ActiveWorksheet.Rows[curRow][0].DisplayText.ToString();

                // The extension is removed case-insensitively, since the URL carries the bare
                // name. For example, "A12.JPG" becomes "A12".
                if (cIFN.ToLower().EndsWith(".jpg")) cIFN = cIFN.Substring(0, cIFN.Length - 4);

                string xUrlAPI = "";
                // The base address depends on the configured server name: "Azure" selects a fixed
                // HTTPS host, and anything else uses the configured IP and port over HTTP.
                if (CQBClasses.GVar.ConnString.xServerName == "Azure")
                    xUrlAPI = "https://imageservice.example";
                else
                    xUrlAPI = "http://" + CQBClasses.GVar.ConnString.IPWithPort;


                // URL path: /api/Common/DownloadImage/{project ID}/{bare file name}/{RegKey}.
                xUrlAPI = xUrlAPI + "/api/Common/DownloadImage/" + CQBClasses.GVar.PTM.Prj.ID + "/" + cIFN + "/" + CQBClasses.GVar.ConnString.RegKey;
                // Resets the pan offset so the new image is drawn from the origin.
                mStartingPoint = Point.Empty;
                mMovingPoint = Point.Empty;
                // Load is synchronous, so the image is available on the following lines. If the
                // download fails it throws, the catch ends the handler and nothing is saved.
                PB.Load(xUrlAPI);

                // Local copies always use a ".jpg" name under the configured images folder,
                // whatever case the original extension had.
                string imagePath = CQBClasses.GVar.Path.Images + cIFN + ".jpg";
                if (chkImagesSaveToLocal.Checked)
                {
                    // Any existing file is deleted first, so the download replaces it.
                    if (File.Exists(imagePath)) File.Delete(imagePath);
                    PB.Image.Save(imagePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
            catch { }
        }
        /// <summary>
        /// Stores the mouse position minus the current offset. For example, with offset (30,10) and
        /// a press at (100,50), the start becomes (70,40).
        /// </summary>
        private void PB_MouseDown(object sender, MouseEventArgs e)
        {
            mPanning = true;
            mStartingPoint = new Point(e.Location.X - mMovingPoint.X, e.Location.Y - mMovingPoint.Y);
        }
        private void PB_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                mPanning = false;
            }
            catch { }
        }
        /// <summary>
        /// While the button is held, the offset is the mouse position minus the stored start.
        /// Continuing the example, moving to (120,60) gives offset (50,20), so the drag resumes
        /// from where the image last sat.
        /// </summary>
        private void PB_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (mPanning)
                {
                    mMovingPoint = new Point(e.Location.X - mStartingPoint.X, e.Location.Y - mStartingPoint.Y);
                    // Invalidate triggers PB_Paint, which redraws the image at the new offset.
                    PB.Invalidate();
                }
            }
            catch { }
        }
        /// <summary>
        /// Clears to white and draws the image at mMovingPoint. When there is no image, DrawImage
        /// throws and the catch swallows it, leaving a white area.
        /// </summary>
        private void PB_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                e.Graphics.Clear(Color.White);
                e.Graphics.DrawImage(PB.Image, mMovingPoint);
            }
            catch { }
        }
        /// <summary>
        /// Acts only on the button that became checked. The mode is set before popTVImages runs.
        /// </summary>
        private void rbtnImagesDay_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnImagesDay.Checked) { mDayMoAll = "Day"; popTVImages(); }
            }
            catch { }
        }
        private void rbtnImagesMonth_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnImagesMonth.Checked) { mDayMoAll = "Month"; popTVImages(); }
            }
            catch { }
        }
        /// <summary>
        /// Stores the checkbox state as the string "true" or "false" under RTImageSave in the
        /// user's application-data registry key.
        /// </summary>
        private void chkImagesSaveToLocal_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkImagesSaveToLocal.Checked)
                    Application.UserAppDataRegistry.SetValue("RTImageSave", "true");
                else
                    Application.UserAppDataRegistry.SetValue("RTImageSave", "false");
            }
            catch { }
        }
        /// <summary>
        /// Opens the local copy, at the path built the same way as in btnImagesShow_Click, with the
        /// default shell handler.
        /// </summary>
        private void btnImagesOpen_Click(object sender, EventArgs e)
        {
            try
            {
                int curRow = SpShImages.ActiveCell.RowIndex;
                string cIFN = SpShImages.ActiveWorksheet.Rows[curRow][0].DisplayText.ToString();

                if (cIFN.ToLower().EndsWith(".jpg")) cIFN = cIFN.Substring(0, cIFN.Length - 4);
                string imagePath = CQBClasses.GVar.Path.Images + cIFN + ".jpg";

                // If the file was never saved locally, Process.Start throws and the catch swallows
                // it, so nothing opens.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(imagePath) { UseShellExecute = true });
            }
            catch { }
        }
        #endregion
    }
}
