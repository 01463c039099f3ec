/*
 * The constructor fills the phase label and defaults to copying yesterday onto today. The Copy
 * handler turns both picked days into yyyyMMdd keys and reads the source day's entries for the
 * phase. It clones each entry onto the target day and uploads the clones in one call. One
 * connection serves both the read and the upload. The finally block closes it and restores the
 * cursor on every exit path, early returns included.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Copies the DPR entries of one day of the current linear phase (gCur.PhID1) to another day,
    /// for work that repeats. The copies are added to what the target day already holds
    /// (MultiTasks.UL_Day_Phase without delete); an entry spanning days keeps its span.
    /// </summary>
    public partial class frmPTM_DPR_Copy : Form
    {
        public frmPTM_DPR_Copy()
        {
            InitializeComponent();
            lblPhase.Text = "Phase : " + Phases.xGetNameFromID(gCur.PhID1);
            dtpFrom.Value = DateTime.Today.AddDays(-1);
            dtpTo.Value = DateTime.Today;
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Only the yyyyMMdd key is compared, so the pickers' time of day is ignored and two
            // picks on the same calendar day are rejected.
            string xFrom = dtpFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            string xTo = dtpTo.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            if (xFrom == xTo)
            {
                MessageBox.Show("Pick two different days", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                List<CQBClasses.Task> xLst = MultiTasks.DL_Day_Phase(DBConn, gCur.PhID1, xFrom);
                if (xLst.Count == 0)
                {
                    MessageBox.Show("No DPR entries on " + dtpFrom.Value.ToString("dd.MM.yyyy"), GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Returning inside try still runs finally, so the connection closes and the
                    // wait cursor is reset.
                    return;
                }
                List<CQBClasses.Task> xNew = new List<CQBClasses.Task>();
                foreach (CQBClasses.Task xT in xLst)
                {
                    CQBClasses.Task xC;
                    PTMFunctions.xCopyTask(xT, out xC);
                    // Every clone starts on the target day, whatever day the source entry started
                    // on.
                    xC.xDateFrom = xTo;
                    DateTime xDF, xDT;
                    if (DateTime.TryParseExact(xT.xDateFrom, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xDF) &&
                        DateTime.TryParseExact(xT.xDateTo, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xDT))
                    {
                        // Keeps the source span in whole days: an entry from day 5 to day 7 (span
                        // 2) copied to day 10 ends on day 12.
                        xC.xDateTo = dtpTo.Value.Date.AddDays((xDT - xDF).Days).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // If either source date fails to parse, the clone becomes a one-day entry
                        // on the target day.
                        xC.xDateTo = xTo;
                    }
                    xNew.Add(xC);
                }
                if (!MultiTasks.UL_Day_Phase(DBConn, gCur.PhID1, xTo, xNew, false))
                {
                    MessageBox.Show("Copy failed", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show(xNew.Count + " entries copied to " + dtpTo.Value.ToString("dd.MM.yyyy"), GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any exception from open, read or upload ends the copy and only its message is
                // shown.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
