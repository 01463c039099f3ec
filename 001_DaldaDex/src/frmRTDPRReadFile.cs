/*
 * Loads a spreadsheet file into the sheet control, checks its data rows against the current
 * phase's tasks read from the database, and saves matching rows as resource-transfer records. On
 * load, the style combo is filled and the remembered 4-column or 7-column layout is restored from
 * the registry. Check and Save both reload mLstTasks and match rows on date, work front, chainages
 * and item; Check only colours unmatched rows red. Save builds mLstRT through SaveRow4 or
 * SaveRow7, then replaces all records of mStyleID9 inside one SQL transaction. mStyleID9 starts as
 * the constructor argument and follows the combo selection.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmRTDPRReadFile : Form
    {
        /// <summary>
        /// Reloaded at the start of every Check and Save; CheckRow and SaveRow only search it.
        /// </summary>
        private List<Task> mLstTasks = new List<Task>();
        /// <summary>
        /// Filled by SaveRow4 and SaveRow7 and uploaded as one batch; cleared at the start of each
        /// save so a second save does not upload the first save's rows again.
        /// </summary>
        private List<ResTransfer> mLstRT = new List<ResTransfer>();
        /// <summary>
        /// Used as the key for deleting old records and stamped on every new record as xStyleID, so
        /// changing the combo selection changes which style a save replaces.
        /// </summary>
        private string mStyleID9 = "000000000";

        public frmRTDPRReadFile(string xStyleID9)
        {
            InitializeComponent();
            mStyleID9 = xStyleID9;
        }

        #region Event and Methods
        private void frmRTDPRReadFile_Load(object sender, EventArgs e)
        {
            try
            {
                // The combo is filtered by the first six characters of the style ID, so a shorter
                // ID makes Substring throw; the empty catch then leaves the form open with an
                // unfilled combo.
                RTFormDef912s.xPopCmbList(cmbStyle, mStyleID9.Substring(0, 6), "DPR");
                // KeyValuePair is a struct compared field by field, so this selects an existing
                // item only when both the ID and the name match; the selection change also runs
                // cmbStyle_SelectedIndexChanged.
                cmbStyle.SelectedItem = new KeyValuePair<string, string>(mStyleID9, RTFormDef912s.xGetByID(mStyleID9).xStyleName);

                // "Mac" is the default when the value is missing, and any other stored text
                // selects the material layout; setting Checked runs the CheckedChanged handlers,
                // which write the value back.
                if (Application.UserAppDataRegistry.GetValue("ReadRTDPR", "Mac").ToString() == "Mac")
                { rbtMac.Checked = true; }
                else { rbtMat.Checked = true; }
            }
            catch { }
        }
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // BeginUpdate is always paired with EndUpdate in finally, which also runs when the
                // dialog is cancelled and the method returns early.
                SP.BeginUpdate();

                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "All Files (*.*) | *.*";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) { return; }
                string FileNamenOpen = mOpenFile.FileName;

                Cursor = Cursors.WaitCursor;
                PTMFunctions.OpenFile(FileNamenOpen, SP);
                SP.Update();
                SP.SaveDocument();
            }
            catch { }
            finally
            {
                SP.EndUpdate();
                Cursor = Cursors.Default;
            }
        }
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // The connection is closed in finally even if Open failed, since Close on a closed
            // connection does nothing.
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                SP.BeginUpdate();

                Conn.Open();

                mLstTasks = DL_A_Tasks.AI_AWF_DateAll_CHAll(Conn, gCur.PhID, "");

                Worksheet hSheet = SP.ActiveWorksheet;
                // Resets the whole sheet to black so that red marks from an earlier check or save
                // do not linger.
                hSheet.Cells.Font.Color = System.Drawing.Color.Black;

                // Row 0 is treated as a header. The increment makes the loop reach the last used
                // row: a used range ending at row index 10 checks rows 1 to 10.
                var hLastRow = hSheet.GetUsedRange().BottomRowIndex;
                hLastRow++;
                for (int I = 1; I < hLastRow; I++)
                {
                    var hRow = hSheet.Rows[I];
                    CheckRow(hRow);
                }

            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                SP.EndUpdate();
                Conn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Columns A to E hold date, work-front name, chainage from, chainage to and item name. All
        /// five must equal a task's fields as text, so the displayed date format must match
        /// xDateFrom exactly. Parentheses become spaces and the ends are trimmed, so "(12+500)"
        /// matches "12+500". Any exception leaves the row uncoloured.
        /// </summary>
        private void CheckRow(Row xRow)
        {
            try
            {
                string xDate = xRow[0].DisplayText;
                string xWF = WorkFronts.xGetIDFromName(xRow[1].DisplayText);
                string xCHFrom = (xRow[2].DisplayText).Replace('(', ' ').Replace(')', ' ').Trim();
                string xCHTo = (xRow[3].DisplayText).Replace('(', ' ').Replace(')', ' ').Trim();
                string xItem = Resources.xGetIDFromName(xRow[4].DisplayText);

                var mTask = mLstTasks.Find(p => p.xDateFrom == xDate &&
                                         p.xWFID9 == xWF &&
                                         p.xItemID == xItem &&
                                         p.xKMtrFrom == xCHFrom &&
                                         p.xKMtrTo == xCHTo);
                if (mTask == null)
                {
                    xRow.Font.Color = System.Drawing.Color.Red;
                }
            }
            catch { }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // Clearing first ensures the batch holds only rows from the sheet as it is now.
                mLstRT.Clear();
                SP.BeginUpdate();

                Conn.Open();

                mLstTasks = DL_A_Tasks.AI_AWF_DateAll_CHAll(Conn, gCur.PhID, "");

                Worksheet hSheet = SP.ActiveWorksheet;
                hSheet.Cells.Font.Color = System.Drawing.Color.Black;

                var hLastRow = hSheet.GetUsedRange().BottomRowIndex;
                hLastRow++;
                for (int I = 1; I < hLastRow; I++)
                {
                    var hRow = hSheet.Rows[I];
                    SaveRow(hRow);
                }

                // The transaction starts only after every row is parsed. Because &&
                // short-circuits, a failed delete skips the upload, and either failure rolls back
                // both, leaving the old records of the style in place.
                CQSQL.ExeNonQuery(Conn, "BEGIN TRANSACTION", false);
                if (ResTransfers.Del_StyleID9(Conn, mStyleID9) && ResTransfers.ActualDBUpLoad(Conn, mLstRT))
                    CQSQL.ExeNonQuery(Conn, "COMMIT TRANSACTION", false);
                else
                {
                    CQSQL.ExeNonQuery(Conn, "ROLLBACK TRANSACTION", false);
                    MessageBox.Show("Error Saving", GVar.PTM.Prj.Caption);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                SP.EndUpdate();
                Conn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Uses the same five-column match as CheckRow; an unmatched row is marked red and adds
        /// nothing, and a matched row is read in the layout chosen by the radio buttons.
        /// </summary>
        private void SaveRow(Row xRow)
        {
            try
            {
                string xDate = xRow[0].DisplayText;
                string xWF9 = WorkFronts.xGetIDFromName(xRow[1].DisplayText);
                string xCHFrom = (xRow[2].DisplayText).Replace('(', ' ').Replace(')', ' ').Trim();
                string xCHTo = (xRow[3].DisplayText).Replace('(', ' ').Replace(')', ' ').Trim();
                string xItem = Resources.xGetIDFromName(xRow[4].DisplayText);

                var mTask = mLstTasks.Find(p => p.xDateFrom == xDate &&
                                         p.xWFID9 == xWF9 &&
                                         p.xItemID == xItem &&
                                         p.xKMtrFrom == xCHFrom &&
                                         p.xKMtrTo == xCHTo);
                if (mTask == null)
                {
                    xRow.Font.Color = System.Drawing.Color.Red;
                    return;
                }

                // If neither button is checked, a matched row adds no records.
                if (rbtMac.Checked) { SaveRow4(xRow, mTask); }
                else if (rbtMat.Checked) { SaveRow7(xRow, mTask); }
            }
            catch { }
        }
        private void SaveRow4(Row xRow, Task T)
        {
            try
            {
                BaseCH mCH = new BaseCH();
                // The record's chainage and RD come from the midpoint found for the task's from
                // and to chainages on the first three characters of the work-front ID; if none is
                // found, the row adds nothing.
                if (BaseCHS.xGetMidKM(T.xWFID9.Substring(0, 3), T.xKMtrFrom, T.xKMtrTo, out mCH) == false)
                { return; }

                for (int I = 5; I < 200; I += 4)
                {
                    ResTransfer ResTran = new ResTransfer();

                    ResTran.xDate = T.xDateFrom;
                    ResTran.xKmStr = mCH.xKMtr;
                    ResTran.xRD = mCH.xRD;
                    ResTran.xWFID9 = T.xWFID9;
                    ResTran.xItemID = T.xItemID;
                    ResTran.xSTID = T.xSTId;
                    ResTran.xItemComp = T.xCompositionName;
                    ResTran.xStyleID = mStyleID9;
                    ResTran.xDPRID = T.xID;

                    Processor mPro = new Processor();
                    Resource mRes = new Resource();
                    double mQty = 0;

                    if (Processors.xGetByName(xRow[I + 0].DisplayText, out mPro) == false)
                    { return; }
                    ResTran.xProc1 = mPro.xID;

                    if (Resources.xGetByName(xRow[I + 1].DisplayText, out mRes) == false)
                    { return; }
                    ResTran.xResID = mRes.xID;
                    string mResCompName = xRow[I + 2].DisplayText;
                    // An unknown composition name does not end the row; it is saved as "Default".
                    if (ResCompositions.xNameExist(mResCompName, mRes.xID) == false)
                    { mResCompName = "Default"; }
                    ResTran.xResComp = mResCompName;

                    if ((double.TryParse(xRow[I + 3].DisplayText, out mQty)) == false)
                    { return; }
                    ResTran.xQuantity = mQty;

                    mLstRT.Add(ResTran);
                }
            }
            catch { }
        }
        private void SaveRow7(Row xRow, Task T)
        {
            try
            {
                BaseCH mCH = new BaseCH();
                if (BaseCHS.xGetMidKM(T.xWFID9.Substring(0, 3), T.xKMtrFrom, T.xKMtrTo, out mCH) == false)
                { return; }

                for (int I = 5; I < 200; I += 7)
                {
                    ResTransfer ResTran = new ResTransfer();

                    ResTran.xDate = T.xDateFrom;
                    ResTran.xKmStr = mCH.xKMtr;
                    ResTran.xRD = mCH.xRD;
                    ResTran.xWFID9 = T.xWFID9;
                    ResTran.xItemID = T.xItemID;
                    ResTran.xSTID = T.xSTId;
                    ResTran.xItemComp = T.xCompositionName;
                    ResTran.xStyleID = mStyleID9;
                    ResTran.xDPRID = T.xID;

                    Processor mPro1 = new Processor();
                    Resource mRes = new Resource();
                    double mQty = 0;
                    Processor mPro2 = new Processor();
                    Resource mTranRes = new Resource();
                    double mLeadDist = 0;

                    if (Processors.xGetByName(xRow[I + 0].DisplayText, out mPro1) == false)
                    { return; }
                    ResTran.xProc1 = mPro1.xID;

                    if (Resources.xGetByName(xRow[I + 1].DisplayText, out mRes) == false)
                    { return; }
                    ResTran.xResID = mRes.xID;
                    string mResCompName = xRow[I + 2].DisplayText;
                    if (ResCompositions.xNameExist(mResCompName, mRes.xID) == false)
                    { mResCompName = "Default"; }
                    ResTran.xResComp = mResCompName;

                    if ((double.TryParse(xRow[I + 3].DisplayText, out mQty)) == false)
                    { return; }
                    ResTran.xQuantity = mQty;

                    if (Processors.xGetByName(xRow[I + 4].DisplayText, out mPro2) == false)
                    { return; }
                    ResTran.xProc3 = mPro2.xID;

                    if (Resources.xGetByName(xRow[I + 5].DisplayText, out mTranRes) == false)
                    { return; }
                    ResTran.xTranResID = mTranRes.xID;

                    // A blank or non-numeric lead cell counts as 1, so it never ends the row.
                    if ((double.TryParse(xRow[I + 6].DisplayText, out mLeadDist)) == false)
                    { mLeadDist = 1; }
                    ResTran.xNo = mLeadDist;

                    // Example: if GetLeadDist returns 2.5 and xNo is 4, the lead distance is 10;
                    // with quantity 3, xxxMH is 30.
                    ResTran.xxxLeadDist = RTCalc.GetLeadDist(ResTran) * ResTran.xNo;
                    ResTran.xxxMH = ResTran.xxxLeadDist * ResTran.xQuantity;

                    mLstRT.Add(ResTran);
                }
            }
            catch { }
        }
        /// <summary>
        /// Switching layouts raises CheckedChanged on both buttons; only the newly checked one
        /// writes, so the registry ends up holding the current choice.
        /// </summary>
        private void rbtMat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtMat.Checked == true)
                {
                    Application.UserAppDataRegistry.SetValue("ReadRTDPR", "Mat");
                }
            }
            catch { }
        }
        private void rbtMac_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtMac.Checked == true)
                {
                    Application.UserAppDataRegistry.SetValue("ReadRTDPR", "Mac");
                }
            }
            catch { }
        }
        /// <summary>
        /// The cast assumes the combo items are KeyValuePair&lt;string, string&gt; as added in
        /// Load; if it fails, the catch leaves mStyleID9 unchanged.
        /// </summary>
        private void cmbStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbStyle.SelectedItem == null) { return; }
                mStyleID9 = ((KeyValuePair<string, string>)cmbStyle.SelectedItem).Key;
                var mStyle = RTFormDef912s.xGetByID(mStyleID9);
                var mStyleName = mStyle.xStyleName;
                if (mStyleName == null) { return; }
                // Stores the style name under a key separate from "ReadRTDPR"; mStyleID9 has
                // already changed even if the name is null and this write is skipped.
                Application.UserAppDataRegistry.SetValue("frmPTMRT_456_StyleGen", mStyleName);

            }
            catch { }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose, not from the finalizer.
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
        #endregion
    }
}
