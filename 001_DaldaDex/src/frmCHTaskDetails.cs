/*
 * Shows a read-only grid of tasks filtered by phase, workfront and item sets, one RD position and
 * the current date range held in gCur. The constructor stores an RD value. Load turns it into
 * kilometre text in txtKM, and xPopDGV turns that text back into an RD before filtering
 * TasksP.GetList results. The set and date labels open modal pickers and refresh their own text
 * afterwards. The grid is rebuilt only on load or when Show Details is clicked.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmCHTaskDetails : Form
    {        
        /// <summary>
        /// Replaced with a fresh list each time xPopDGV runs, then narrowed in place by RemoveAll.
        /// </summary>
        List<Task> mLst = [];
        /// <summary>
        /// Used only on load to seed txtKM; later runs read the RD from txtKM instead.
        /// </summary>
        double mRD = 0.000;
        public frmCHTaskDetails(double xRD)
        {
            InitializeComponent();
            mRD = xRD;
        }

        /// <summary>
        /// txtKM must be filled before xPopDGV, because xPopDGV parses that text and stops with a
        /// message if it is invalid.
        /// </summary>
        private void frmTaskDetails_Load(object sender, EventArgs e)
        {
            lblPhaseSS.Text = gCur.PhaseSSID; lblWFSS.Text = gCur.WFSSID9; lblItemSS.Text = gCur.ItemSSID;
            txtKM.Text = KMs.xGetKMtrFromRD(gCur.WFID3, mRD);
            this.Text = GVar.PTM.Prj.Caption + ":" + GVar.Version + ":" + GVar.PTM.Prj.Name;
            xPopDGV();
            PTMFunctions.xPopDateRange(lblDateRange);
        }
        /// <summary>
        /// Errors are discarded here, and xPopDGV also swallows its own exceptions, so a failed
        /// refresh shows nothing.
        /// </summary>
        private void cmdShow_Click(object sender, EventArgs e)
        {
            try
            {
                xPopDGV();
            }
            catch
            {
            }
        }
        private void xPopDGV()
        {
            try
            {
                double xRD = 0.000;
                // On invalid text the method returns before the grid is cleared, so the previous
                // rows stay visible.
                if (!KMs.xGetRD(gCur.WFID3, txtKM.Text, out xRD))
                {
                    MessageBox.Show("InValid KMtr.");
                    return;
                }
                // Starts from every task for gCur.PhID0; each later step only removes tasks.
                mLst = TasksP.GetList(gCur.PhID0);
                // Checked keeps only the exact current phase. Unchecked keeps tasks whose phase is
                // a member of the selected phase set.
                if (chkCurPhase.Checked)
                    mLst.RemoveAll(p => p.xPhaseID != gCur.PhID);
                else
                {
                    List<string> xSS = SSs.xGetLstSSMemberID_BySSID(gCur.PhaseSSID);
                    mLst.RemoveAll(p => !xSS.Contains(p.xPhaseID));
                }
                if (chkCurWF.Checked)
                    mLst.RemoveAll(p => p.xWFID9 != gCur.WFID9);
                else
                {
                    List<string> xSS = SSs.xGetLstSSMemberID_BySSID(gCur.WFSSID9);
                    mLst.RemoveAll(p => !xSS.Contains(p.xWFID9));
                }
                if (chkCurItem.Checked)
                    mLst.RemoveAll(p => p.xItemID != gCur.ItemID9);
                else
                {
                    List<string> xSS = SSs.xGetLstSSMemberID_BySSID(gCur.ItemSSID);
                    mLst.RemoveAll(p => !xSS.Contains(p.xItemID));
                }
                // A task is dropped only when both ends lie on the same side of xRD, so any range
                // touching it stays. For task 10 to 20: xRD 15 or 20 keeps it, 25 drops it. A
                // reversed range such as 20 to 10 behaves the same way.
                mLst.RemoveAll(p => p.xRDFrom < xRD && p.xRDTo < xRD);
                mLst.RemoveAll(p => p.xRDFrom > xRD && p.xRDTo > xRD);
                // Same overlap test on dates compared as integers. A value Convert.ToInt32 cannot
                // parse throws into the catch before the grid is touched.
                mLst.RemoveAll(p => Convert.ToInt32(p.xDateFrom) < Convert.ToInt32(gCur.DateFrom) && Convert.ToInt32(p.xDateTo) < Convert.ToInt32(gCur.DateFrom));
                mLst.RemoveAll(p => Convert.ToInt32(p.xDateFrom) > Convert.ToInt32(gCur.DateTo) && Convert.ToInt32(p.xDateTo) > Convert.ToInt32(gCur.DateTo));
                if (chkCurPhase.Checked)
                    mLst.RemoveAll(p => p.xPhaseID != gCur.PhID);
                if (chkCurWF.Checked)
                    mLst.RemoveAll(p => p.xWFID9 != gCur.WFID9);

                // Removing all columns also drops the existing rows, so each run starts from an
                // empty grid.
                DGV.Columns.Clear();
                DGV.Columns.Add("Task ID", "Task ID");
                DGV.Columns.Add("Phase ID", "Phase ID");
                DGV.Columns.Add("WF ID", "WF ID");
                DGV.Columns.Add("Item ID", "Item ID");
                DGV.Columns.Add("Phase", "Phase");
                DGV.Columns.Add("WorkFront", "WorkFront");
                DGV.Columns.Add("Item", "Item");
                DGV.Columns.Add("Start DT", "Start DT");
                DGV.Columns.Add("End DT", "End DT");
                DGV.Columns.Add("Start CH", "Start CH");
                DGV.Columns.Add("End CH", "End CH");
                DGV.Columns.Add("Qty", "Qty");
                DGV.Columns.Add("ROE", "ROE");
                DGV.Columns.Add("Remark", "Remark");                
                // The four ID columns stay hidden and hold raw IDs next to the readable names in
                // columns 4 to 6.
                DGV.Columns[0].Visible = false;
                DGV.Columns[1].Visible = false;
                DGV.Columns[2].Visible = false;
                DGV.Columns[3].Visible = false;
                // An empty result leaves only the headers.
                if (mLst.Count == 0) return;                
                for (int i = 0; i < mLst.Count; i++)
                {                    
                    int xRowIndex = DGV.Rows.Add();
                    DGV.Rows[xRowIndex].Cells[0].Value = mLst[i].xID;
                    DGV.Rows[xRowIndex].Cells[1].Value = mLst[i].xPhaseID;
                    DGV.Rows[xRowIndex].Cells[2].Value = mLst[i].xWFID9;
                    DGV.Rows[xRowIndex].Cells[3].Value = mLst[i].xItemID;
                    DGV.Rows[xRowIndex].Cells[4].Value = Phases.xGetNameFromID(mLst[i].xPhaseID);
                    DGV.Rows[xRowIndex].Cells[5].Value = WorkFronts.xGetNameFromID(mLst[i].xWFID9);
                    DGV.Rows[xRowIndex].Cells[6].Value = Resources.xGetNameFromID(mLst[i].xItemID);
                    // A "-9999" result from DBToDotDate is shown as an empty cell instead of that
                    // text.
                    var date = CalenderDays.DBToDotDate( mLst[i].xDateFrom);
                    if (date == "-9999")
                    {
                        DGV.Rows[xRowIndex].Cells[7].Value = "";
                    }
                    else
                    {
                        DGV.Rows[xRowIndex].Cells[7].Value = date;
                    }
                    date = CalenderDays.DBToDotDate(mLst[i].xDateTo);
                    if (date == "-9999")
                    {
                        DGV.Rows[xRowIndex].Cells[8].Value = "";
                    }
                    else
                    {
                        DGV.Rows[xRowIndex].Cells[8].Value = date;
                    }
                    // The CH columns show the task's kilometre values, not the RD used for
                    // filtering. The Remark column is left empty.
                    DGV.Rows[xRowIndex].Cells[9].Value = mLst[i].xKMtrFrom;
                    DGV.Rows[xRowIndex].Cells[10].Value = mLst[i].xKMtrTo;
                    DGV.Rows[xRowIndex].Cells[11].Value = mLst[i].xQuantity;
                    DGV.Rows[xRowIndex].Cells[12].Value = mLst[i].xRateOfExec;                    
                }                
            }
            catch { }
            finally { }
        }
        /// <summary>
        /// After the modal picker closes, unless GVar.Misc.Cancel is set, gCur.PhaseSSID is saved
        /// through CurrPropertys and shown. The grid is not refreshed until Show Details.
        /// </summary>
        private void lblPhaseSS_Click(object sender, EventArgs e)
        {
            try
            {
                frmListTVTab xfrm = new("Phase", "0");
                xfrm.ShowDialog();
                xfrm.Dispose();
                if (GVar.Misc.Cancel) return;
                CurrPropertys.xSetPropertyValueByName("CurPhaseSSID", gCur.PhaseSSID, xSer: true);
                lblPhaseSS.Text = gCur.PhaseSSID;                
            }
            catch { }
        }
        /// <summary>
        /// Same flow for the item set, using gCur.ItemSSID.
        /// </summary>
        private void lblItemSS_Click(object sender, EventArgs e)
        {
            try
            {
                frmListTVTab xfrm = new("Item", "0");
                xfrm.ShowDialog();
                xfrm.Dispose();
                if (GVar.Misc.Cancel) return;
                CurrPropertys.xSetPropertyValueByName("CurItemSSID", gCur.ItemSSID, xSer: true);
                lblItemSS.Text = gCur.ItemSSID;
            }
            catch { }
        }
        /// <summary>
        /// Same flow for the workfront set, but this one passes xSer: false where the phase and
        /// item handlers pass true.
        /// </summary>
        private void lblWFSS_Click(object sender, EventArgs e)
        {
            try
            {
                frmListTVTab xfrm = new("WF", "0");
                xfrm.ShowDialog();
                xfrm.Dispose();
                if (GVar.Misc.Cancel) return;
                CurrPropertys.xSetPropertyValueByName("CurWFSSID", gCur.WFSSID9, xSer: false);
                lblWFSS.Text = gCur.WFSSID9;
            }
            catch { }
        }
        private void lblRD_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Only the label text is refreshed. Tasks are filtered against the new range on the next
        /// Show Details click.
        /// </summary>
        private void lblDateRange_Click(object sender, EventArgs e)
        {
            try
            {
                FrmDateRange xfrm = new ();
                xfrm.ShowDialog();
                xfrm.Dispose();
                if (GVar.Misc.Cancel) return;
                PTMFunctions.xPopDateRange(lblDateRange);
            }
            catch { }

        }
        private void chkCurWF_MouseClick(object sender, MouseEventArgs e)
        {
        }
    }
}
