/*
 * Drives the image-browsing part of the form. Choosing a node in the tree fills the active
 * spreadsheet sheet with records from mLstForImage that match one id: item, work front, structure,
 * resource or first processor. Each sheet row keeps the image file name in a hidden first column.
 * The Show button reads that name to download the image into the picture box, where it can be
 * dragged to pan and optionally saved to the local images folder. The Open button hands that local
 * copy to the shell. The date buttons, calendar and Day/Month radio buttons update mDate and
 * mDayMoAll, then call popTVImages.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DrareRel;
using System.IO;

namespace DaldaDex
{
    public partial class frmRT_Main
    {
        /// <summary>
        /// Date shown in txtImagesDate as dd.MM.yyyy. It starts at the current time, moves one day
        /// per click of the previous/next buttons and is replaced by a calendar pick.
        /// </summary>
        DateTime mDate = DateTime.Now;
        RTFormDef36 mForm36 = new RTFormDef36();
        RTFormDef912 mStyleGen = new RTFormDef912();
        RTFormDef912 mStyleDE = new RTFormDef912();
        List<RTColumn> mLstHeaderText = new List<RTColumn>();
        string mFlag = "";
        /// <summary>
        /// Holds "Day" or "Month", set by the two radio buttons; the date handlers compare it with
        /// "Month".
        /// </summary>
        string mDayMoAll = "Day";

        /// <summary>
        /// Panning state for the picture box. mMovingPoint is the offset at which PB_Paint draws
        /// the image. mStartingPoint is the mouse position minus that offset at the moment of the
        /// press. Both go back to empty whenever a new image is loaded, so it first appears at the
        /// top-left.
        /// </summary>
        Point mStartingPoint = Point.Empty;
        Point mMovingPoint = Point.Empty;

        /// <summary>
        /// Records the popWSImages methods filter by one id field; each one carries a file name,
        /// item, work front, structure, resource, quantity and processor ids.
        /// </summary>
        List<ResTransfer> mLstForImage = new List<ResTransfer>();

        Phase mDPRPhase = new Phase();
        List<PhaseDetail> mLstPhDtl = new List<PhaseDetail>();
        string mDefaultResource = "105101101";
        List<Task> mLstDPRDay = new List<Task>();

        public frmRT_Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the given form definition after building the controls. An exception from either
        /// step is swallowed, in which case mForm36 keeps the default instance created by its
        /// initializer.
        /// </summary>
        public frmRT_Main(RTFormDef36 xType)
        {
            try
            {
                InitializeComponent();
                mForm36 = xType;
            }
            catch
            { }
        }

        /// <summary>
        /// Shows the records whose xItemID equals xItemID. It clears the used range, writes a bold
        /// header in row 0 and hides column 0, then writes one row per match starting at row 1,
        /// with ids turned into names. BeginUpdate/EndUpdate bracket the whole fill, and the
        /// finally ends the update even when a lookup throws; in that case the rows already written
        /// stay.
        /// </summary>
        private void popWSImagesItem(IWorkbook xWB, string xItemID)
        {
            xWB.BeginUpdate();
            try
            {
                var lst = mLstForImage.FindAll(p => p.xItemID == xItemID);

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                ws.GetUsedRange().Clear();
                Row row1 = ws.Rows[0];
                row1.Font.Bold = true;
                ws.FreezeRows(0);
                row1[0].Value = "IFileName";
                row1[1].Value = "Item";
                row1[2].Value = "WorkFront";
                row1[3].Value = "Resource";
                row1[4].Value = "Quantity";
                row1[5].Value = "Processor 1";
                row1[6].Value = "Processor 3";
                row1[7].Value = "Processor 11";
                row1[8].Value = "Processor 12";
                row1[9].Value = "Processor 13";
                // Column 0 is hidden but still holds the file name, which btnImagesShow_Click and
                // btnImagesOpen_Click read back from the active cell's row.
                ws.Columns[0].Visible = false;
                ws.DefaultColumnWidth = 500;

                // xRow is incremented before each write, so it is always i + 1 and the first
                // record lands under the header. For example, three matches fill rows 1, 2 and 3.
                int xRow = 0;
                for (int i = 0; i < lst.Count; i++)
                {
                    xRow = xRow + 1;
                    Row row2 = ws.Rows[xRow];
                    row2[0].Value = lst[i].xIFileName;
                    row2[1].Value = Resources.xGetNameFromID(lst[i].xItemID);
                    row2[2].Value = WorkFronts.xGetNameFromID(lst[i].xWFID9);
                    row2[3].Value = Resources.xGetNameFromID(lst[i].xResID);
                    row2[4].Value = lst[i].xQuantity;
                    row2[5].Value = Processors.xGetNameFromID(lst[i].xProc1);
                    row2[6].Value = Processors.xGetNameFromID(lst[i].xProc3);
                    row2[7].Value = Processors.xGetNameFromID(lst[i].xProc11);
                    row2[8].Value = Processors.xGetNameFromID(lst[i].xProc12);
                    row2[9].Value = Processors.xGetNameFromID(lst[i].xProc13);
                }
                return;
            }
            catch
            { return; }
            finally
            { xWB.EndUpdate(); }
        }
        /// <summary>
        /// Same layout as popWSImagesItem, but it matches on xWFID9 and puts the work front name
        /// first, before the item.
        /// </summary>
        private void popWSImagesWF(IWorkbook xWB, string xWFID)
        {
            xWB.BeginUpdate();
            try
            {
                var lst = mLstForImage.FindAll(p => p.xWFID9 == xWFID);

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                ws.GetUsedRange().Clear();
                Row row1 = ws.Rows[0];
                row1.Font.Bold = true;
                ws.FreezeRows(0);
                row1[0].Value = "IFileName";
                row1[1].Value = "WorkFront";
                row1[2].Value = "Item";
                row1[3].Value = "Resource";
                row1[4].Value = "Quantity";
                row1[5].Value = "Processor 1";
                row1[6].Value = "Processor 3";
                row1[7].Value = "Processor 11";
                row1[8].Value = "Processor 12";
                row1[9].Value = "Processor 13";
                ws.Columns[0].Visible = false;
                ws.DefaultColumnWidth = 500;

                int xRow = 0;
                for (int i = 0; i < lst.Count; i++)
                {
                    xRow = xRow + 1;
                    Row row2 = ws.Rows[xRow];
                    row2[0].Value = lst[i].xIFileName;
                    row2[1].Value = WorkFronts.xGetNameFromID(lst[i].xWFID9);
                    row2[2].Value = Resources.xGetNameFromID(lst[i].xItemID);
                    row2[3].Value = Resources.xGetNameFromID(lst[i].xResID);
                    row2[4].Value = lst[i].xQuantity;
                    row2[5].Value = Processors.xGetNameFromID(lst[i].xProc1);
                    row2[6].Value = Processors.xGetNameFromID(lst[i].xProc3);
                    row2[7].Value = Processors.xGetNameFromID(lst[i].xProc11);
                    row2[8].Value = Processors.xGetNameFromID(lst[i].xProc12);
                    row2[9].Value = Processors.xGetNameFromID(lst[i].xProc13);
                }
                return;
            }
            catch
            { return; }
            finally
            { xWB.EndUpdate(); }
        }
        /// <summary>
        /// Matches on xSTID and adds a Structure column ahead of Item. This shifts the processor
        /// names one column right, so the last one is in column 10 instead of 9.
        /// </summary>
        private void popWSImagesStructure(IWorkbook xWB, string xSTID)
        {
            xWB.BeginUpdate();
            try
            {
                var lst = mLstForImage.FindAll(p => p.xSTID == xSTID);

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                ws.GetUsedRange().Clear();
                Row row1 = ws.Rows[0];
                row1.Font.Bold = true;
                ws.FreezeRows(0);
                row1[0].Value = "IFileName";
                row1[1].Value = "Structure";
                row1[2].Value = "Item";
                row1[3].Value = "WorkFront";
                row1[4].Value = "Resource";
                row1[5].Value = "Quantity";
                row1[6].Value = "Processor 1";
                row1[7].Value = "Processor 3";
                row1[8].Value = "Processor 11";
                row1[9].Value = "Processor 12";
                row1[10].Value = "Processor 13";
                ws.Columns[0].Visible = false;
                ws.DefaultColumnWidth = 500;

                int xRow = 0;
                for (int i = 0; i < lst.Count; i++)
                {
                    xRow = xRow + 1;
                    Row row2 = ws.Rows[xRow];
                    row2[0].Value = lst[i].xIFileName;
                    row2[1].Value = Structures.GetNameByID(lst[i].xSTID);
                    row2[2].Value = Resources.xGetNameFromID(lst[i].xItemID);
                    row2[3].Value = WorkFronts.xGetNameFromID(lst[i].xWFID9);
                    row2[4].Value = Resources.xGetNameFromID(lst[i].xResID);
                    row2[5].Value = lst[i].xQuantity;
                    row2[6].Value = Processors.xGetNameFromID(lst[i].xProc1);
                    row2[7].Value = Processors.xGetNameFromID(lst[i].xProc3);
                    row2[8].Value = Processors.xGetNameFromID(lst[i].xProc11);
                    row2[9].Value = Processors.xGetNameFromID(lst[i].xProc12);
                    row2[10].Value = Processors.xGetNameFromID(lst[i].xProc13);
                }
                return;
            }
            catch
            { return; }
            finally
            { xWB.EndUpdate(); }
        }
        /// <summary>
        /// Matches on xResID and puts the resource name first. There is no separate Resource column
        /// after WorkFront, so quantity sits in column 4.
        /// </summary>
        private void popWSImagesRes(IWorkbook xWB, string xResID)
        {
            xWB.BeginUpdate();
            try
            {
                var lst = mLstForImage.FindAll(p => p.xResID == xResID);

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                ws.GetUsedRange().Clear();
                Row row1 = ws.Rows[0];
                row1.Font.Bold = true;
                ws.FreezeRows(0);
                row1[0].Value = "IFileName";
                row1[1].Value = "Resource";
                row1[2].Value = "Item";
                row1[3].Value = "WorkFront";
                row1[4].Value = "Quantity";
                row1[5].Value = "Processor 1";
                row1[6].Value = "Processor 3";
                row1[7].Value = "Processor 11";
                row1[8].Value = "Processor 12";
                row1[9].Value = "Processor 13";
                ws.Columns[0].Visible = false;
                ws.DefaultColumnWidth = 500;

                int xRow = 0;
                for (int i = 0; i < lst.Count; i++)
                {
                    xRow = xRow + 1;
                    Row row2 = ws.Rows[xRow];
                    row2[0].Value = lst[i].xIFileName;
                    row2[1].Value = Resources.xGetNameFromID(lst[i].xResID);
                    row2[2].Value = Resources.xGetNameFromID(lst[i].xItemID);
                    row2[3].Value = WorkFronts.xGetNameFromID (lst[i].xWFID9);
                    row2[4].Value = lst[i].xQuantity;
                    row2[5].Value = Processors.xGetNameFromID(lst[i].xProc1);
                    row2[6].Value = Processors.xGetNameFromID(lst[i].xProc3);
                    row2[7].Value = Processors.xGetNameFromID(lst[i].xProc11);
                    row2[8].Value = Processors.xGetNameFromID(lst[i].xProc12);
                    row2[9].Value = Processors.xGetNameFromID(lst[i].xProc13);
                }
                return;
            }
            catch
            { return; }
            finally
            { xWB.EndUpdate(); }
        }
        /// <summary>
        /// Matches only on xProc1, with that processor's name first. Unlike the other layouts it
        /// also lists xProc2, giving eleven columns that end at column 10.
        /// </summary>
        private void popWSImagesProc1(IWorkbook xWB, string xProcID)
        {
            xWB.BeginUpdate();
            try
            {
                var lst = mLstForImage.FindAll(p => p.xProc1 == xProcID);

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                ws.GetUsedRange().Clear();
                Row row1 = ws.Rows[0];
                row1.Font.Bold = true;
                ws.FreezeRows(0);
                row1[0].Value = "IFileName";
                row1[1].Value = "Processor 1";
                row1[2].Value = "Item";
                row1[3].Value = "WorkFront";
                row1[4].Value = "Resource";
                row1[5].Value = "Quantity";
                row1[6].Value = "Processor 2";
                row1[7].Value = "Processor 3";
                row1[8].Value = "Processor 11";
                row1[9].Value = "Processor 12";
                row1[10].Value = "Processor 13";
                ws.Columns[0].Visible = false;
                ws.DefaultColumnWidth = 500;

                int xRow = 0;
                for (int i = 0; i < lst.Count; i++)
                {
                    xRow = xRow + 1;
                    Row row2 = ws.Rows[xRow];
                    row2[0].Value = lst[i].xIFileName;
                    row2[1].Value = Processors.xGetNameFromID(lst[i].xProc1);
                    row2[2].Value = Resources.xGetNameFromID(lst[i].xItemID);
                    row2[3].Value = WorkFronts.xGetNameFromID(lst[i].xWFID9);
                    row2[4].Value = Resources.xGetNameFromID(lst[i].xResID);
                    row2[5].Value = lst[i].xQuantity;
                    row2[6].Value = Processors.xGetNameFromID(lst[i].xProc2);
                    row2[7].Value = Processors.xGetNameFromID(lst[i].xProc3);
                    row2[8].Value = Processors.xGetNameFromID(lst[i].xProc11);
                    row2[9].Value = Processors.xGetNameFromID(lst[i].xProc12);
                    row2[10].Value = Processors.xGetNameFromID(lst[i].xProc13);
                }
                return;
            }
            catch
            { return; }
            finally
            { xWB.EndUpdate(); }
        }

        /// <summary>
        /// Only a node at level 2 loads data. The text of its root node (Parent.Parent) picks the
        /// filter, and the node's Name is passed as the id. For example, a leaf under a root whose
        /// text starts with "Resource" calls popWSImagesRes with the leaf's Name. Any other level
        /// or root text leaves the sheet empty.
        /// </summary>
        private void TVImagesSelection_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The sheet is cleared before the level checks, so selecting a root or middle node
                // also blanks it.
                SpShImages.ActiveWorksheet.GetUsedRange().Clear();
                if (TVImagesSelection.SelectedNode == null) { return; }
                if (TVImagesSelection.SelectedNode.Level != 2) { return; }
                // At level 2 the selected node has both a parent and a grandparent, so
                // Parent.Parent cannot be null here.
                TreeNode xTN = TVImagesSelection.SelectedNode.Parent.Parent;
                if (xTN.Text.StartsWith("Item"))
                {
                    string xItemID = TVImagesSelection.SelectedNode.Name;
                    popWSImagesItem(SpShImages.Document, xItemID);
                }
                else if (xTN.Text.StartsWith("WorkFront"))
                {
                    string xWFID = TVImagesSelection.SelectedNode.Name;
                    popWSImagesWF(SpShImages.Document, xWFID);
                }
                else if (xTN.Text.StartsWith("Resource"))
                {
                    string xResID = TVImagesSelection.SelectedNode.Name;
                    popWSImagesRes(SpShImages.Document, xResID);
                }
                else if (xTN.Text.StartsWith("Structure"))
                {
                    string xSTID = TVImagesSelection.SelectedNode.Name;
                    popWSImagesStructure(SpShImages.Document, xSTID);
                }
                else if (xTN.Text.StartsWith("Processor"))
                {
                    string xProcID = TVImagesSelection.SelectedNode.Name;
                    popWSImagesProc1(SpShImages.Document, xProcID);
                }
                return;
            }
            catch
            { return; }
            finally
            { SpShImages.EndUpdate(); }
        }

        /// <summary>
        /// Steps mDate back one day, shows it in the text box and calls popTVImages. It is called
        /// on every step, whether or not the year-month text changed.
        /// </summary>
        private void btnImagesDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                // Captures the year-month text from before the step, for comparison with the new
                // date.
                string xDate = mDate.ToString("yyyyyMM");
                mDate = mDate.AddDays(-1);
                txtImagesDate.Text = mDate.ToString("dd.MM.yyyy");
                if (mDayMoAll == "Month" && mDate.ToString("yyyyyMM") != xDate)
                {
                    popTVImages();
                }
                else { popTVImages(); }
            }
            catch
            { }
        }
        /// <summary>
        /// Mirror of the previous-day handler: it steps mDate forward one day, updates the text box
        /// and calls popTVImages.
        /// </summary>
        private void btnImagesDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                string xDate = mDate.ToString("yyyyyMM");
                mDate = mDate.AddDays(1);
                txtImagesDate.Text = mDate.ToString("dd.MM.yyyy");
                if (mDayMoAll == "Month" && mDate.ToString("yyyyyMM") != xDate)
                {
                    popTVImages();
                }
                else { popTVImages(); }
            }
            catch
            { }
        }
        /// <summary>
        /// Sets mDate from the calendar's current selection start, then shows the calendar. The
        /// text box and tree are only refreshed when a date is picked in xCalImages_DateSelected.
        /// </summary>
        private void txtImagesDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                mDate = xCalImages.SelectionStart;
                xCalImages.Visible = true;
            }
            catch
            { }
        }
        /// <summary>
        /// Hides the calendar, takes its selection start as the new mDate, shows it as dd.MM.yyyy
        /// and calls popTVImages.
        /// </summary>
        private void xCalImages_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                string xDate = mDate.ToString("yyyyyMM");
                xCalImages.Visible = false;
                mDate = xCalImages.SelectionStart;
                txtImagesDate.Text = mDate.ToString("dd.MM.yyyy");
                if (mDayMoAll == "Month" && mDate.ToString("yyyyyMM") != xDate)
                {
                    popTVImages();
                }
                else { popTVImages(); }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads the file name from hidden column 0 of the active cell's row, builds a download
        /// address from the connection settings, project id, file name and RegKey, and loads it
        /// into PB. Any failure, such as a missing active cell or a failed download, is swallowed
        /// and the previous image stays.
        /// </summary>
        private void btnImagesShow_Click(object sender, EventArgs e)
        {
            try
            {
                int xRowIndex = SpShImages.ActiveCell.RowIndex;
                string xIFile = SpShImages.ActiveWorksheet.Rows[xRowIndex][0].DisplayText;
                // The extension test is case-insensitive and removes the last four characters. For
                // example, "IMG_01.JPG" becomes "IMG_01", and ".jpg" is added back for the local
                // name.
                if (xIFile.ToLower().EndsWith(".jpg"))
                { xIFile = xIFile.Substring(0, xIFile.Length - 4); }

                string xLoc = "";
                // A server name of exactly "Azure" selects a fixed https host. Any other value
                // builds an http address from IPWithPort.
                if (GVar.ConnString.xServerName == "Azure")
                { xLoc = "https://dpr-images.example"; }
                else { xLoc = "http://" + GVar.ConnString.IPWithPort; }
                xLoc = xLoc + "/api/Common/DownloadImage/" + GVar.PTM.Prj.ID + "/" + xIFile + "/" + GVar.ConnString.RegKey;

                // Offsets are reset before loading, so a new image is not drawn at the previous
                // image's pan position.
                mStartingPoint = Point.Empty;
                mMovingPoint = Point.Empty;
                PB.Load(xLoc);
                string xLocalName = GVar.Path.Images + xIFile + ".jpg";
                // Saving happens only when the checkbox is ticked and the name contains no path
                // separator or other invalid file-name character and is not "." or "..". That way
                // GVar.Path.Images + name + ".jpg" names a file directly in the images folder.
                if (chkImagesSaveToLocal.Checked && xIsPlainFileName(xIFile))
                {
                    // Any existing copy is deleted before saving, so the downloaded image replaces
                    // it.
                    if (File.Exists(xLocalName)) { File.Delete(xLocalName); }
                    PB.Image.Save(xLocalName, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Starts a drag and stores the press point minus the current offset. Worked example: with
        /// offset (20,10), a press at (100,50) stores (80,40). A move to (130,70) then gives offset
        /// (50,30), so the image moves exactly as far as the mouse did.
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
            catch
            { }
        }
        /// <summary>
        /// Only while the button is held does it recompute the offset from the stored start point
        /// and invalidate the box, so PB_Paint redraws at the new position.
        /// </summary>
        private void PB_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (mPanning == true)
                {
                    mMovingPoint = new Point(e.Location.X - mStartingPoint.X, e.Location.Y - mStartingPoint.Y);
                    PB.Invalidate();
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Clears to white and draws the image at its natural size at the pan offset. With no image
        /// loaded, DrawImage throws on the null image and the exception is swallowed, leaving a
        /// white box.
        /// </summary>
        private void PB_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                e.Graphics.Clear(Color.White);
                e.Graphics.DrawImage(PB.Image, mMovingPoint);
            }
            catch
            { }
        }

        /// <summary>
        /// Acts only for the button that became checked, so switching modes calls popTVImages once,
        /// not once for each radio button.
        /// </summary>
        private void rbtnImagesDay_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnImagesDay.Checked)
                {
                    mDayMoAll = "Day";
                    popTVImages();
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Sets month mode and repopulates the tree. The date handlers test for "Month" to compare
        /// the year-month before and after a step.
        /// </summary>
        private void rbtnImagesMonth_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnImagesMonth.Checked)
                {
                    mDayMoAll = "Month";
                    popTVImages();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Saves the checkbox state in the per-user application-data registry key under
        /// "RTImageSave", as the strings "true" or "false".
        /// </summary>
        private void chkImagesSaveToLocal_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkImagesSaveToLocal.Checked)
                { Application.UserAppDataRegistry.SetValue("RTImageSave", "true"); }
                else { Application.UserAppDataRegistry.SetValue("RTImageSave", "false"); }
            }
            catch
            { }
        }

        /// <summary>
        /// Takes the file name the same way as btnImagesShow_Click, returns if it fails
        /// xIsPlainFileName, and asks the shell to open the local .jpg with the default program. It
        /// does not check that the file exists; if it is missing, Process.Start throws and the
        /// exception is swallowed.
        /// </summary>
        private void btnImagesOpen_Click(object sender, EventArgs e)
        {
            try
            {
                int xRowIndex = SpShImages.ActiveCell.RowIndex;
                string xIFile = SpShImages.ActiveWorksheet.Rows[xRowIndex][0].DisplayText;
                if (xIFile.ToLower().EndsWith(".jpg"))
                { xIFile = xIFile.Substring(0, xIFile.Length - 4); }

                if (!xIsPlainFileName(xIFile)) { return; }

                string xLocalName = GVar.Path.Images + xIFile + ".jpg";
                System.Diagnostics.ProcessStartInfo xInfo = new System.Diagnostics.ProcessStartInfo();
                xInfo.FileName = xLocalName;
                xInfo.UseShellExecute = true;
                System.Diagnostics.Process.Start(xInfo);
            }
            catch
            { }
        }

        /// <summary>
        /// True only for a non-empty name that contains none of Path.GetInvalidFileNameChars and is
        /// not "." or "..". For example, "IMG_01" passes, while "a\b", "" and ".." fail.
        /// </summary>
        private static bool xIsPlainFileName(string xName)
        {
            return !string.IsNullOrEmpty(xName)
                && xName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && xName != "." && xName != "..";
        }
    }
}
