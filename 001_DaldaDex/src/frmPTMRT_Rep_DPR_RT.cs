/*
 * Two-tab report form. On the Define tab the user keeps named report definitions, each an ordered
 * list of resource-tracking forms with a repeat count of 1 to 99, and every edit is saved through
 * RepDPRRTDefs. On the Generate tab a chosen definition and the day held in mDate drive
 * xGenReport. xGenReport finds that day's DPR tasks for the definition's forms and writes one
 * worksheet per phase into SpShGen. Each sheet has a header row, then one row per task: thirteen
 * fixed task columns, the phase detail columns, and one repeated column block per form slot.
 * mDefID carries the last chosen definition between the two tabs, and the spreadsheet's context
 * menu saves the result as a CSV file and opens it.
 */
namespace DaldaDex;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using DevExpress.XtraTreeList;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.Spreadsheet;
using System.Diagnostics;

/// <summary>
/// frmPTMRT_Rep_DPR_RT
/// </summary>
public class frmPTMRT_Rep_DPR_RT : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TabControl TC;
    private System.Windows.Forms.TabPage tabDefine;
    private System.Windows.Forms.TabPage tabGenerate;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.SplitContainer splitContainer20;
    private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShGen;
    private System.Windows.Forms.SplitContainer splitContainer2;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TreeView TVDef;
    private System.Windows.Forms.SplitContainer splitContainer3;
    private System.Windows.Forms.TreeView TVRep;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.SplitContainer splitContainer4;
    private System.Windows.Forms.TreeView TVSel;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button btnRemove;
    private System.Windows.Forms.Button btnUp;
    private System.Windows.Forms.Button btnDown;
    private System.Windows.Forms.Button btnAdd;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.TextBox txtName;
    private System.Windows.Forms.Button btnDelete;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox txtCount;
    private System.Windows.Forms.SplitContainer splitContainer5;
    private System.Windows.Forms.TreeView TVGenerate;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Button btnGenerate;
    private System.Windows.Forms.TextBox txtGenDate;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Button btnGenDatePre;
    private System.Windows.Forms.Button btnGenDateNext;
    private System.Windows.Forms.MonthCalendar CalGen;
    /// <summary>
    /// Day the report is built for. It starts at the current time and changes only through the
    /// previous/next buttons and the calendar; text typed into txtGenDate does not change it.
    /// </summary>
    private DateTime mDate = DateTime.Now;
    /// <summary>
    /// Node name of the definition last selected on either tab. TC_SelectedIndexChanged reselects
    /// it so both tabs show the same definition.
    /// </summary>
    private string mDefID = "";

    public frmPTMRT_Rep_DPR_RT()
    {
        // Creates the controls and wires every event handler used below, so it must run before the
        // form is shown.
        InitializeComponent();
    }
     
    //========================================================
    private void frmPTMRT_ByDPR_Load(object sender, System.EventArgs e)
    {
        // Any failure while loading is swallowed, so the form still opens, possibly with empty
        // trees.
        try
        {
            // Loads the stored definitions first, so that PopTVNames can fill the report list from
            // them on the next line.
            RepDPRRTDefs.xDeserialize();
            RepDPRRTDefs.PopTVNames(TVRep);
            // The form tree is filled from RTFormDef36s with the argument "107", passed on as is.
            RTFormDef36s.xPopTV6(TVDef, "107");

            // Same dd.MM.yyyy pattern that txtGenDate_MouseDoubleClick parses back.
            txtGenDate.Text = mDate.ToString("dd.MM.yyyy");
        }
        catch { }
    }
    //========================================================
    private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
    {
        try
        {
            // One owner-draw handler shared by all four trees (TVRep, TVDef, TVSel, TVGenerate),
            // since each is set to OwnerDrawText.
            CQBClasses.BCFunctions.TVDrawNode(sender, e);
        }
        catch { }
    }
    //========================================================
    private void btnAdd_Click(object sender, EventArgs e)
    {
        try
        {
            // Needs both a target report and a source form; otherwise nothing changes and nothing
            // is saved.
            if (TVRep.SelectedNode == null || TVDef.SelectedNode == null) { return; }

            string xKey = TVDef.SelectedNode.Name;

            // Adding a form that is already listed first drops the old node, so the new count
            // replaces it. The re-added form then moves to the end of the list.
            if (TVSel.Nodes[xKey.ToString()] != null) { TVSel.Nodes.Remove(TVSel.Nodes[xKey.ToString()]); }
            int cnt = 0;
            int.TryParse(txtCount.Text, out cnt);
            // Unparsable, zero, negative or over-99 input falls back to 1, so the count always
            // fits two digits. For example, "5" gives "( 05 )", while "150" or "x" gives "( 01 )".
            if (cnt < 1 || cnt > 99) { cnt = 1; };
            // The node text ends with the count in the form "NN )". TVSel_AfterSelect reads it
            // back from the last four characters.
            TVSel.Nodes.Add( TVDef.SelectedNode.Name, TVDef.SelectedNode.Text + "( "+cnt.ToString("00")+" )");
            // The whole selected list is saved under the report node's text after every change.
            RepDPRRTDefs.xSave(TVRep.SelectedNode.Text, TVSel);
        }
        catch{}
    }
    //========================================================
    private void btnRemove_Click(object sender, EventArgs e)
    {
        try
        {
            if (TVRep.SelectedNode == null || TVSel.SelectedNode == null) { return; }

            // Removal is saved right away; there is no separate commit step.
            TVSel.Nodes.Remove(TVSel.SelectedNode);
            RepDPRRTDefs.xSave(TVRep.SelectedNode.Text, TVSel);
        }
        catch { }
    }
    //========================================================
    private void btnUp_Click(object sender, EventArgs e)
    {
        try
        {
            if (TVRep.SelectedNode == null || TVSel.SelectedNode == null) { return; }
            // The first node cannot move up.
            if (TVSel.SelectedNode.Index == 0) { return; }

            int xIdx        = TVSel.SelectedNode.Index;
            TreeNode xNode  = TVSel.SelectedNode;

            // TreeView has no move operation, so the node is taken out and reinserted one slot
            // higher.
            TVSel.Nodes.Remove(xNode);
            TVSel.Nodes.Insert(xIdx - 1, xNode);
            // Reselecting the moved node keeps it current, so repeated clicks keep moving the same
            // entry.
            TVSel.SelectedNode = xNode;

            // The order matters because xGenReport lays out the form column blocks in the order of
            // the saved entries.
            RepDPRRTDefs.xSave(TVRep.SelectedNode.Text, TVSel);
        }
        catch { }
    }
    //========================================================
    private void btnDown_Click(object sender, EventArgs e)
    {
        try
        {
            if (TVRep.SelectedNode == null || TVSel.SelectedNode == null) { return; }
            // The last node cannot move down.
            if (TVSel.SelectedNode.Index == TVSel.Nodes.Count - 1) { return; }

            int xIdx = TVSel.SelectedNode.Index;
            TreeNode xNode = TVSel.SelectedNode;

            TVSel.Nodes.Remove(xNode);
            // Same remove-and-reinsert as btnUp_Click, one slot lower.
            TVSel.Nodes.Insert(xIdx + 1, xNode);
            TVSel.SelectedNode = xNode;

            RepDPRRTDefs.xSave(TVRep.SelectedNode.Text, TVSel);
        }
        catch { }
    }
    //========================================================
    private void btnSave_Click(object sender, EventArgs e)
    {
        try
        {
            // The name is used as both node key and text, which is what TVRep_AfterSelect and
            // xSave rely on.
            string xKey = txtName.Text;

            // Duplicate names are ignored silently.
            if (TVRep.Nodes.ContainsKey(xKey)) { return; }

            // Only adds the node. Nothing is stored until a form is added to it, because
            // btnAdd_Click is the first to call xSave for this name.
            TVRep.Nodes.Add(xKey, xKey);
        }
        catch { }
    }
    //========================================================
    private void TVRep_AfterSelect(object sender, TreeViewEventArgs e)
    {
        try
        {
            if (TVRep.SelectedNode == null) { return; }
            // Members are looked up by node text, while mDefID keeps the node name. The two are
            // equal for nodes created by btnSave_Click.
            string xID = TVRep.SelectedNode.Text;

            mDefID = TVRep.SelectedNode.Name;

            RepDPRRTDefs.PopTVMembers(xID, TVSel);

        }
        catch { }
    }
    //========================================================
    private void btnDelete_Click(object sender, EventArgs e)
    {
        // What gets removed, and from where, is decided by RepDPRRTDefs.Delete, which receives the
        // whole tree.
        try
        {
            RepDPRRTDefs.Delete(TVRep);
        }
        catch { }
    }
    //========================================================
    private void TVSel_AfterSelect(object sender, TreeViewEventArgs e)
    {
        try
        {
            if (TVSel.SelectedNode == null) { return; }

            // Selects the matching top-level node in the form tree by key, so Add can re-save that
            // form with a new count.
            TVDef.SelectedNode = TVDef.Nodes[TVSel.SelectedNode.Name.ToString()];

            int xLen = TVSel.SelectedNode.Text.Length;
            // Pulls the two count digits out of a text such as "Name( 07 )", giving "07". A text
            // shorter than four characters throws, and the catch ignores it.
            txtCount.Text = TVSel.SelectedNode.Text.Substring(xLen-4, 2);
        }
        catch { }
    }
    //========================================================
    private void TC_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Reselecting mDefID in TVRep raises TVRep_AfterSelect when the node changes, which
            // reloads TVSel for that definition.
            if (TC.SelectedTab == tabDefine)
            {
                TVRep.SelectedNode = TVRep.Nodes[mDefID];
            }
            else if (TC.SelectedTab == tabGenerate)
            {
                // The list is rebuilt on every visit, so reports added on the Define tab appear
                // here. The previous choice is then restored by key.
                RepDPRRTDefs.PopTV(TVGenerate);
                TVGenerate.SelectedNode = TVGenerate.Nodes[mDefID];
            }
        }
        catch { }
    }
    //========================================================
    private void txtGenDate_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        try
        {
            // The calendar is seeded only when the box holds a valid dd.MM.yyyy date; otherwise it
            // keeps its last date.
            if (DateTime.TryParseExact(txtGenDate.Text, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime xDtTm))
            {
                // Generation is triggered later by CalGen_DateSelected, not by this handler.
                CalGen.SetDate(xDtTm);
            }
            CalGen.Visible = true;
        }
        catch { }
    }
    //========================================================
    private void btnGenDatePre_Click(object sender, EventArgs e)
    {
        // Every generate path opens its own connection, hands it to xGenReport, and closes it in
        // finally, even if generation fails.
        SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            // AddDays carries across month and year ends. Text and data are refreshed for the new
            // day before the report is rebuilt.
            mDate = mDate.AddDays(-1);
            txtGenDate.Text = mDate.ToString("dd.MM.yyyy");
            DBConn.Open();
            xGenReport(DBConn);
        }
        catch { }
        finally
        {
            DBConn.Close();
            this.Cursor = Cursors.Default;
        }
    }
    //========================================================
    private void btnGenDateNext_Click(object sender, EventArgs e)
    {
        SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            // One day later; otherwise the same flow as btnGenDatePre_Click.
            mDate = mDate.AddDays(1);
            txtGenDate.Text = mDate.ToString("dd.MM.yyyy");
            DBConn.Open();
            xGenReport(DBConn);
        }
        catch { }
        finally
        {
            DBConn.Close();
            this.Cursor = Cursors.Default;
        }
    }
    //========================================================
    private void CalGen_DateSelected(object sender, DateRangeEventArgs e)
    {
        SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            // The calendar hides again once a date is picked.
            CalGen.Visible = false;
            // For a dragged range, only the first day is used.
            mDate = CalGen.SelectionStart;
            txtGenDate.Text = mDate.ToString("dd.MM.yyyy");
            DBConn.Open();
            xGenReport(DBConn);
        }
        catch { }
        finally
        {
            DBConn.Close();
            this.Cursor = Cursors.Default;
        }
    }
    //========================================================
    private void xGenReport(SqlConnection DBConn)
    {
        // Screen updates are held until the whole workbook is rebuilt. EndUpdate in finally runs
        // even on the early returns below.
        SpShGen.BeginUpdate();
        try
        {
            // Without a chosen report, or when its definition is not found by node name, the
            // sheets are left as they are.
            if (TVGenerate.SelectedNode == null) { return; }

            if (!RepDPRRTDefs.GetByName(TVGenerate.SelectedNode.Name, out CQBClasses.RepDPRRTDef xRepDef)) { return; }

            // Each comma-separated entry is read as a two-digit count followed by a form ID. For
            // example, an entry of "02" then an ID gives count 2 and that ID. LstFormID keeps only
            // the IDs for the day lookup.
            List<string> LstFormID9    = xRepDef.xVal.Split(',').Select(p => p).ToList();
            List<string> LstFormID     = LstFormID9.Select(p => p.Substring(2)).ToList();

            // The day is passed as yyyyMMdd. Only DPRs tied to the definition's forms on mDate are
            // returned.
            List<string> LstDPRID = ResTransfers.GetDPRIDByDay(DBConn, LstFormID, mDate.ToString("yyyyMMdd"));

            List<CQBClasses.Task> xLstDPR = DL_A_Tasks.DL_By_LstID(DBConn, LstDPRID);

            // Each distinct phase among the tasks gets its own worksheet, named after the phase.
            // Sheets for phases not in this run are not touched.
            List<string> LstPhases = xLstDPR.Select(p => p.xPhaseID).Distinct().ToList();

            for (int i = 0; i < LstPhases.Count; i++)
            {
                if (Phases.xGetByID(LstPhases[i], out CQBClasses.Phase xPhase))
                {
                    DevExp.CheckWSExists(SpShGen.Document, xPhase.xName);

                    // Details are sorted by xColName here; the header and task writers sort the
                    // same way, so detail columns line up.
                    List<CQBClasses.PhaseDetail> xLstPhDtl = PhaseDetails.xGetList(xPhase.xID).OrderBy(p => p.xColName).ToList();
                    var xWS1 = SpShGen.Document.Worksheets[xPhase.xName];

                    if (xWS1 != null)
                    {
                        // Clears the previous run's cells, so a shorter result leaves no old rows
                        // behind.
                        xWS1.GetUsedRange().Clear();
                        var xRow = xWS1.Rows[0];
                        
                        // Row 0 is the header; task rows start at row 1.
                        xGenReportPopRowHeader(DBConn, xRow, xRepDef, LstFormID9, xLstPhDtl);

                        // Newest tasks come first. Transfers are fetched once for the phase's
                        // tasks and then split per task below.
                        List<CQBClasses.Task> xLstDPR1 = xLstDPR.FindAll(p => p.xPhaseID == xPhase.xID).OrderByDescending(p => p.xTimeStamp).ToList();
                        List<string> xLstDPRID = xLstDPR1.Select(p => p.xID).ToList();
                        List<CQBClasses.ResTransfer> xLstRT = ResTransfers.DL_Lst_DPRID(DBConn, xLstDPRID);

                        int ii = 0;
                        for (int j = 0; j < xLstDPR1.Count; j++)
                        {
                            // ii runs one ahead of j, so task j lands on row j + 1 under the
                            // header.
                            ii++;
                            xRow = xWS1.Rows[ii];

                            var xT = xLstRT.FindAll(p => p.xDPRID == xLstDPR1[j].xID);
                            xGenReportPopRow(DBConn, LstFormID9, xRow, xLstDPR1[j], xT, xLstPhDtl);
                        }

                        // Columns are sized after all rows are written, so the widest value
                        // counts.
                        xWS1.GetUsedRange().AutoFitColumns();
                    }
                 }
            }

        }
        catch {; }
        finally { SpShGen.EndUpdate(); }
    }
    //========================================================
    private void xGenReportPopRow(SqlConnection DBConn, List<string> xLstForms, DevExpress.Spreadsheet.Row xRow, 
        CQBClasses.Task xTask, List<CQBClasses.ResTransfer> xLstRT, List<CQBClasses.PhaseDetail> xLstPhDtl )
    {
        try
        {
            // Cells 0 to 12 and the phase detail columns come first.
            xGenReportPopRowTask(DBConn, xRow, xTask, xLstPhDtl);
            // Equals 13 plus the detail count, the same start xGenReportPopRowHeader uses. With 2
            // details this is 15, and the first form value goes to column 16, because writers
            // pre-increment.
            int xxColNo = 12 + xLstPhDtl.Count + 1;

            for (int i = 0; i < xLstForms.Count; i++)
            {
                int zCnt = 0;
                // Entries whose first two characters are not a number get no columns in either the
                // header or the rows.
                if (int.TryParse(xLstForms[i].Substring(0, 2), out zCnt))
                {
                    var xRTForm   = RTFormDef36s.xGetByID(xLstForms[i].Substring(2));
                    // A transfer belongs to this form when the first six characters of its style
                    // ID equal the form ID.
                    var xLstRT1   = xLstRT.FindAll(p => p.xStyleID.Substring(0, 6) == xLstForms[i].Substring(2));
                    var xColCnt   = RTFormDef36s.xGetColCount(xLstForms[i].Substring(2));
       
                    for (int j = 0; j < zCnt; j++)
                    {
                        // Slots beyond the available transfers stay empty, and transfers beyond
                        // the count are not shown. With count 2 and three transfers, only the
                        // first two appear.
                        if (j < xLstRT1.Count)
                        {
                            xGenReportPopRow1(xRTForm, xRow, xxColNo, xLstRT1[j]);
                        }

                        // Every slot advances by the form's column count plus one blank separator,
                        // whether filled or not. This stays aligned with the header only while
                        // xGetColCount equals the number of cells written per slot.
                        xxColNo = xxColNo + xColCnt + 1;
                    }
                }
            }
        }
        catch {; }
    }
    //========================================================
    private void xGenReportPopRow1(CQBClasses.RTFormDef36 xRTForm, DevExpress.Spreadsheet.Row xRow, int xxColNo, CQBClasses.ResTransfer xT)
    {
        try
        {
            // Writing starts one past xxColNo because each write pre-increments.
            int xCol = xxColNo;

            // Field order and conditions must match xGenReportPopRowHeader exactly, or values fall
            // under the wrong headings.
            if (xRTForm.xProc1.xIsAlive)     { xRow[++xCol].Value = Processors.xGetNameFromID(xT.xProc1); }
            if (xRTForm.xProc3.xIsAlive)     { xRow[++xCol].Value = Processors.xGetNameFromID(xT.xProc3); }
           
            // Resource name, composition and quantity are written for every transfer; all other
            // fields only when the form marks them alive.
            xRow[++xCol].Value = Resources.xGetNameFromID(xT.xResID);

            xRow[++xCol].Value = xT.xResComp;
            xRow[++xCol].Value = xT.xQuantity;
            if (xRTForm.xTransQty.xIsAlive)  { xRow[++xCol].Value = xT.xTransQty; }

            if (xRTForm.xProc11.xIsAlive)    { xRow[++xCol].Value = Processors.xGetNameFromID(xT.xProc11); }
            if (xRTForm.xProc12.xIsAlive)    { xRow[++xCol].Value = Processors.xGetNameFromID(xT.xProc12); }
            if (xRTForm.xProc13.xIsAlive)    { xRow[++xCol].Value = Processors.xGetNameFromID(xT.xProc13); }

            if (xRTForm.xRate.xIsAlive)      { xRow[++xCol].Value = xT.xRate; }
            if (xRTForm.xRoyaltyNo.xIsAlive) { xRow[++xCol].Value = xT.xRoyaltyNo; }
            if (xRTForm.xInvoiceNo.xIsAlive) { xRow[++xCol].Value = xT.xInvoiceNo; }
            if (xRTForm.xRemark1.xIsAlive)   { xRow[++xCol].Value = xT.xRemark1; }
            if (xRTForm.xRemark2.xIsAlive)   { xRow[++xCol].Value = xT.xRemark2; }
            if (xRTForm.xBatchNo.xIsAlive)   { xRow[++xCol].Value = xT.xBatchNo; }
            if (xRTForm.xTime.xIsAlive)      { xRow[++xCol].Value = xT.xTime; }

            if (xRTForm.xVehicleNo.xIsAlive) { xRow[++xCol].Value = xT.xVehicleNo; }
            if (xRTForm.xL.xIsAlive)         { xRow[++xCol].Value = xT.xL; }
            if (xRTForm.xB.xIsAlive)         { xRow[++xCol].Value = xT.xB; }
            if (xRTForm.xD.xIsAlive)         { xRow[++xCol].Value = xT.xD; }
            if (xRTForm.xNo.xIsAlive)        { xRow[++xCol].Value = xT.xNo; }
            if (xRTForm.xSrcQty.xIsAlive)    { xRow[++xCol].Value = xT.xSrcQty; }
            if (xRTForm.xSecQty.xIsAlive)    { xRow[++xCol].Value = xT.xSecQty; }

            if (xRTForm.xODFrom.xIsAlive)    { xRow[++xCol].Value = xT.xODFrom; }
            if (xRTForm.xODTo.xIsAlive)      { xRow[++xCol].Value = xT.xODTo; }
            if (xRTForm.xTimeFrom.xIsAlive)  { xRow[++xCol].Value = xT.xTimeFrom; }
            if (xRTForm.xTimeTo.xIsAlive)    { xRow[++xCol].Value = xT.xTimeTo; }

            if (xRTForm.xWBExtention.xIsAlive) { xRow[++xCol].Value = xT.xWBExtention; }
            if (xRTForm.xGrossWt.xIsAlive)     { xRow[++xCol].Value = xT.xGrossWt; }
            if (xRTForm.xTareWt.xIsAlive)      { xRow[++xCol].Value = xT.xTareWt; }
            if (xRTForm.xChallanNo.xIsAlive)   { xRow[++xCol].Value = xT.xChallanNo; }
            if (xRTForm.xTicketNo.xIsAlive)    { xRow[++xCol].Value = xT.xTicketNo; }

            if (xRTForm.V1.xIsAlive) { xRow[++xCol].Value = xT.V1; }
            if (xRTForm.V2.xIsAlive) { xRow[++xCol].Value = xT.V2; }
            if (xRTForm.V3.xIsAlive) { xRow[++xCol].Value = xT.V3; }
            if (xRTForm.V4.xIsAlive) { xRow[++xCol].Value = xT.V4; }
            if (xRTForm.V5.xIsAlive) { xRow[++xCol].Value = xT.V5; }
            if (xRTForm.V6.xIsAlive) { xRow[++xCol].Value = xT.V6; }
            if (xRTForm.V7.xIsAlive) { xRow[++xCol].Value = xT.V7; }
            if (xRTForm.V8.xIsAlive) { xRow[++xCol].Value = xT.V8; }
        }
        catch {; }
    }
    //========================================================
    private void xGenReportPopRowHeader(SqlConnection DBConn, DevExpress.Spreadsheet.Row xRow, 
        CQBClasses.RepDPRRTDef xRepDef, List<string> xLstForms, List<CQBClasses.PhaseDetail> xLstPhDtl)
    {
        try
        {
            // Bolds the whole header row.
            xRow.Font.Bold = true;
            // Columns 0 to 12 are fixed and must match the order in xGenReportPopRowTask.
            xRow[0].Value  = "xID";
            xRow[1].Value  = "CH From";
            xRow[2].Value  = "CH To";
            xRow[3].Value  = "WorkFront";
            xRow[4].Value  = "Item";
            xRow[5].Value  = "Activity";
            xRow[6].Value  = "Item Composition";
            xRow[7].Value  = "Quantity";
            xRow[8].Value  = "Length";
            xRow[9].Value  = "Width";
            xRow[10].Value = "Depth";
            xRow[11].Value = "No";
            xRow[12].Value = "Remark";

            xLstPhDtl      = xLstPhDtl.OrderBy(p => p.xColName).ToList();
            for (int i = 0; i < xLstPhDtl.Count; i++)
            {
                // Phase detail names go from column 13 upward, in xColName order.
                xRow[13 + i].Value = xLstPhDtl[i].xName;
            }
            int xxColNo = 13 + xLstPhDtl.Count;

            // Column 13 plus the detail count stays blank; the first form heading goes one past
            // it.
            int xCol = xxColNo;
            for (int i = 0; i < xLstForms.Count; i++)
            {
                int zCnt = 0;
                if (int.TryParse(xLstForms[i].Substring(0, 2), out zCnt))
                {
                    var xRTForm = RTFormDef36s.xGetByID(xLstForms[i].Substring(2));
                    // An unknown form ID gives no headings.
                    if (xRTForm != null)
                    {

                        for (int j = 0; j < zCnt; j++)
                        {
                            if (xRTForm.xProc1.xIsAlive) { xRow[++xCol].Value = xRTForm.xProc1.xName; }
                            if (xRTForm.xProc3.xIsAlive) { xRow[++xCol].Value = xRTForm.xProc3.xName; }
                            // These three headings are always present, matching the three
                            // unconditional values in xGenReportPopRow1.
                            xRow[++xCol].Value = xRTForm.xResID.xName;
                            xRow[++xCol].Value = xRTForm.xResComp.xName;
                            xRow[++xCol].Value = xRTForm.xQuantity.xName;
                            if (xRTForm.xTransQty.xIsAlive) { xRow[++xCol].Value = xRTForm.xTransQty.xName; }

                            if (xRTForm.xProc11.xIsAlive) { xRow[++xCol].Value = xRTForm.xProc11.xName; }
                            if (xRTForm.xProc12.xIsAlive) { xRow[++xCol].Value = xRTForm.xProc12.xName; }
                            if (xRTForm.xProc13.xIsAlive) { xRow[++xCol].Value = xRTForm.xProc13.xName; }

                            if (xRTForm.xRate.xIsAlive) { xRow[++xCol].Value = xRTForm.xRate.xName; }
                            if (xRTForm.xRoyaltyNo.xIsAlive) { xRow[++xCol].Value = xRTForm.xRoyaltyNo.xName; }
                            if (xRTForm.xInvoiceNo.xIsAlive) { xRow[++xCol].Value = xRTForm.xInvoiceNo.xName; }
                            if (xRTForm.xRemark1.xIsAlive) { xRow[++xCol].Value = xRTForm.xRemark1.xName; }
                            if (xRTForm.xRemark2.xIsAlive) { xRow[++xCol].Value = xRTForm.xRemark2.xName; }
                            if (xRTForm.xBatchNo.xIsAlive) { xRow[++xCol].Value = xRTForm.xBatchNo.xName; }
                            if (xRTForm.xTime.xIsAlive) { xRow[++xCol].Value = xRTForm.xTime.xName; }

                            if (xRTForm.xVehicleNo.xIsAlive) { xRow[++xCol].Value = xRTForm.xVehicleNo.xName;  }
                            if (xRTForm.xL.xIsAlive) { xRow[++xCol].Value = xRTForm.xL.xName; }
                            if (xRTForm.xB.xIsAlive) { xRow[++xCol].Value = xRTForm.xB.xName; }
                            if (xRTForm.xD.xIsAlive) { xRow[++xCol].Value = xRTForm.xD.xName; }
                            if (xRTForm.xNo.xIsAlive) { xRow[++xCol].Value = xRTForm.xNo.xName; }
                            if (xRTForm.xSrcQty.xIsAlive) { xRow[++xCol].Value = xRTForm.xSrcQty.xName; }
                            if (xRTForm.xSecQty.xIsAlive) { xRow[++xCol].Value = xRTForm.xSecQty.xName; }

                            if (xRTForm.xODFrom.xIsAlive) { xRow[++xCol].Value = xRTForm.xODFrom.xName; }
                            if (xRTForm.xODTo.xIsAlive) { xRow[++xCol].Value = xRTForm.xODTo.xName; }
                            if (xRTForm.xTimeFrom.xIsAlive) { xRow[++xCol].Value = xRTForm.xTimeFrom.xName; }
                            if (xRTForm.xTimeTo.xIsAlive) { xRow[++xCol].Value = xRTForm.xTimeTo.xName; }

                            if (xRTForm.xWBExtention.xIsAlive) { xRow[++xCol].Value = xRTForm.xWBExtention.xName; }
                            if (xRTForm.xGrossWt.xIsAlive) { xRow[++xCol].Value = xRTForm.xGrossWt.xName; }
                            if (xRTForm.xTareWt.xIsAlive) { xRow[++xCol].Value = xRTForm.xTareWt.xName; }
                            if (xRTForm.xChallanNo.xIsAlive) { xRow[++xCol].Value = xRTForm.xChallanNo.xName; }
                            if (xRTForm.xTicketNo.xIsAlive) { xRow[++xCol].Value = xRTForm.xTicketNo.xName; }

                            if (xRTForm.V1.xIsAlive) { xRow[++xCol].Value = xRTForm.V1.xName; }
                            if (xRTForm.V2.xIsAlive) { xRow[++xCol].Value = xRTForm.V2.xName; }
                            if (xRTForm.V3.xIsAlive) { xRow[++xCol].Value = xRTForm.V3.xName; }
                            if (xRTForm.V4.xIsAlive) { xRow[++xCol].Value = xRTForm.V4.xName; }
                            if (xRTForm.V5.xIsAlive) { xRow[++xCol].Value = xRTForm.V5.xName; }
                            if (xRTForm.V6.xIsAlive) { xRow[++xCol].Value = xRTForm.V6.xName; }
                            if (xRTForm.V7.xIsAlive) { xRow[++xCol].Value = xRTForm.V7.xName; }
                            if (xRTForm.V8.xIsAlive) { xRow[++xCol].Value = xRTForm.V8.xName; }
                            // Leaves one blank column after each slot, matching the "+ 1" in
                            // xGenReportPopRow's step.
                            xCol = xCol + 1;

                        }
                    }
                }
            }
        }
        catch {; }
    }
    //========================================================
    private void xGenReportPopRowTask(SqlConnection DBConn, DevExpress.Spreadsheet.Row xRow, 
        CQBClasses.Task xTask, List<CQBClasses.PhaseDetail> xLstPhDtl)
    {
        try
        {
            xRow[0].Value = xTask.xID;
            xRow[1].Value = xTask.xKMtrFrom;
            xRow[2].Value = xTask.xKMtrTo;
            xRow[3].Value = WorkFronts.xGetNameFromID(xTask.xWFID9);
            // Column 4 looks up the name for the first nine characters of the item ID; column 5
            // uses the full ID.
            xRow[4].Value = Resources.xGetNameFromID(xTask.xItemID.Substring(0, 9));
            xRow[5].Value = Resources.xGetNameFromID(xTask.xItemID);
            xRow[6].Value = xTask.xCompositionName;
            xRow[7].Value = xTask.xQuantity;
            xRow[8].Value = xTask.xL;
            xRow[9].Value = xTask.xW;
            xRow[10].Value = xTask.xD;
            xRow[11].Value = xTask.xNo;
            xRow[12].Value = xTask.xRemark;

            xLstPhDtl = xLstPhDtl.OrderBy(p => p.xColName).ToList();
            for (int i = 0; i < xLstPhDtl.Count; i++)
            {
                // xPopPhDtlsValues receives the whole sorted detail list and start column 13,
                // matching the header's detail columns.
                DPRFunctions.xPopPhDtlsValues(xRow, xTask, xLstPhDtl, 13);
            }
        }
        catch {; }
    }

    //========================================================
    private void btnGenerate_Click(object sender, EventArgs e)
    {
        SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
        this.Cursor = Cursors.WaitCursor;
        try
        {
            DBConn.Open();
            // Rebuilds for the current mDate without changing it.
            xGenReport(DBConn);
        }
        catch { }
        finally
        {
            DBConn.Close();
            this.Cursor = Cursors.Default;
        }
    }
    //========================================================
    private void SpShGen_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
    {
        // A "Save File" item is added each time any spreadsheet context menu opens.
        var xMenuItem = new SpreadsheetMenuItem("Save File", SpShRead_ClickHandler);
        e.Menu.Items.Add(xMenuItem);
    }
    //========================================================
    public void SpShRead_ClickHandler(object sender, EventArgs e)
    {
        try
        {
            // The file name is built from the data path, the report date as yyyyMMdd, the selected
            // report's text and the save time as yyyyMMddHHmmss. No separator is placed between
            // the report text and the save time. With no report selected this throws and nothing
            // is saved.
            string xFile  = CQBClasses.GVar.Path.DataFile + "DPRRTReport_" + mDate.ToString("yyyyMMdd") + "_" + TVGenerate.SelectedNode.Text + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv" ;

            this.SpShGen.Document.SaveDocument(xFile);
            // The saved file is opened with the shell's default program for its extension.
            Process.Start(new ProcessStartInfo(xFile) { UseShellExecute = true });
        }
        catch { }
    }
    //========================================================
    private void TVGenerate_AfterSelect(object sender, TreeViewEventArgs e)
    {
        try
        {
            // Remembers the choice so that switching to Define reselects the same definition.
            mDefID = TVGenerate.SelectedNode.Name;
        }
        catch { }
    }
    //========================================================
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            // Releases components held in the designer container before the base form cleans up.
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    //========================================================
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPTMRT_Rep_DPR_RT));
        this.TC = new System.Windows.Forms.TabControl();
        this.tabDefine = new System.Windows.Forms.TabPage();
        this.splitContainer1 = new System.Windows.Forms.SplitContainer();
        this.txtName = new System.Windows.Forms.TextBox();
        this.btnDelete = new System.Windows.Forms.Button();
        this.btnSave = new System.Windows.Forms.Button();
        this.splitContainer3 = new System.Windows.Forms.SplitContainer();
        this.TVRep = new System.Windows.Forms.TreeView();
        this.label1 = new System.Windows.Forms.Label();
        this.splitContainer2 = new System.Windows.Forms.SplitContainer();
        this.TVDef = new System.Windows.Forms.TreeView();
        this.label5 = new System.Windows.Forms.Label();
        this.splitContainer4 = new System.Windows.Forms.SplitContainer();
        this.label3 = new System.Windows.Forms.Label();
        this.txtCount = new System.Windows.Forms.TextBox();
        this.btnRemove = new System.Windows.Forms.Button();
        this.btnUp = new System.Windows.Forms.Button();
        this.btnDown = new System.Windows.Forms.Button();
        this.btnAdd = new System.Windows.Forms.Button();
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.TVSel = new System.Windows.Forms.TreeView();
        this.label2 = new System.Windows.Forms.Label();
        this.tabGenerate = new System.Windows.Forms.TabPage();
        this.splitContainer20 = new System.Windows.Forms.SplitContainer();
        this.txtGenDate = new System.Windows.Forms.TextBox();
        this.label6 = new System.Windows.Forms.Label();
        this.btnGenDatePre = new System.Windows.Forms.Button();
        this.btnGenDateNext = new System.Windows.Forms.Button();
        this.btnGenerate = new System.Windows.Forms.Button();
        this.splitContainer5 = new System.Windows.Forms.SplitContainer();
        this.TVGenerate = new System.Windows.Forms.TreeView();
        this.label4 = new System.Windows.Forms.Label();
        this.CalGen = new System.Windows.Forms.MonthCalendar();
        this.SpShGen = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
        this.TC.SuspendLayout();
        this.tabDefine.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
        this.splitContainer3.Panel1.SuspendLayout();
        this.splitContainer3.Panel2.SuspendLayout();
        this.splitContainer3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
        this.splitContainer2.Panel1.SuspendLayout();
        this.splitContainer2.Panel2.SuspendLayout();
        this.splitContainer2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
        this.splitContainer4.Panel1.SuspendLayout();
        this.splitContainer4.Panel2.SuspendLayout();
        this.splitContainer4.SuspendLayout();
        this.tabGenerate.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer20)).BeginInit();
        this.splitContainer20.Panel1.SuspendLayout();
        this.splitContainer20.Panel2.SuspendLayout();
        this.splitContainer20.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
        this.splitContainer5.Panel1.SuspendLayout();
        this.splitContainer5.Panel2.SuspendLayout();
        this.splitContainer5.SuspendLayout();
        this.SuspendLayout();
        // 
        // TC
        // 
        this.TC.Controls.Add(this.tabDefine);
        this.TC.Controls.Add(this.tabGenerate);
        this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TC.Location = new System.Drawing.Point(5, 5);
        this.TC.Name = "TC";
        this.TC.SelectedIndex = 0;
        this.TC.Size = new System.Drawing.Size(1274, 651);
        this.TC.TabIndex = 2;
        this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
        // 
        // tabDefine
        // 
        this.tabDefine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.tabDefine.Controls.Add(this.splitContainer1);
        this.tabDefine.Location = new System.Drawing.Point(4, 22);
        this.tabDefine.Name = "tabDefine";
        this.tabDefine.Padding = new System.Windows.Forms.Padding(3);
        this.tabDefine.Size = new System.Drawing.Size(1266, 625);
        this.tabDefine.TabIndex = 0;
        this.tabDefine.Text = "Define";
        this.tabDefine.UseVisualStyleBackColor = true;
        // 
        // splitContainer1
        // 
        this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer1.Location = new System.Drawing.Point(3, 3);
        this.splitContainer1.Name = "splitContainer1";
        this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.splitContainer1.Panel1.Controls.Add(this.txtName);
        this.splitContainer1.Panel1.Controls.Add(this.btnDelete);
        this.splitContainer1.Panel1.Controls.Add(this.btnSave);
        this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
        this.splitContainer1.Size = new System.Drawing.Size(1258, 617);
        this.splitContainer1.SplitterDistance = 60;
        this.splitContainer1.TabIndex = 2;
        // 
        // txtName
        // 
        this.txtName.Location = new System.Drawing.Point(126, 22);
        this.txtName.Name = "txtName";
        this.txtName.Size = new System.Drawing.Size(240, 20);
        this.txtName.TabIndex = 3;
        // 
        // btnDelete
        // 
        this.btnDelete.Location = new System.Drawing.Point(372, 18);
        this.btnDelete.Name = "btnDelete";
        this.btnDelete.Size = new System.Drawing.Size(84, 27);
        this.btnDelete.TabIndex = 2;
        this.btnDelete.Text = "Delete";
        this.btnDelete.UseVisualStyleBackColor = true;
        this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
        // 
        // btnSave
        // 
        this.btnSave.Location = new System.Drawing.Point(36, 18);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new System.Drawing.Size(84, 27);
        this.btnSave.TabIndex = 1;
        this.btnSave.Text = "Save";
        this.btnSave.UseVisualStyleBackColor = true;
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // splitContainer3
        // 
        this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.splitContainer3.IsSplitterFixed = true;
        this.splitContainer3.Location = new System.Drawing.Point(0, 0);
        this.splitContainer3.Name = "splitContainer3";
        this.splitContainer3.Panel1.Controls.Add(this.TVRep);
        this.splitContainer3.Panel1.Controls.Add(this.label1);
        this.splitContainer3.Panel2.Controls.Add(this.splitContainer2);
        this.splitContainer3.Size = new System.Drawing.Size(1258, 553);
        this.splitContainer3.SplitterDistance = 300;
        this.splitContainer3.TabIndex = 4;
        // 
        // TVRep
        // 
        this.TVRep.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVRep.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
        this.TVRep.HideSelection = false;
        this.TVRep.Location = new System.Drawing.Point(0, 28);
        this.TVRep.Name = "TVRep";
        this.TVRep.Size = new System.Drawing.Size(298, 523);
        this.TVRep.TabIndex = 258;
        this.TVRep.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVRep.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVRep_AfterSelect);
        // 
        // label1
        // 
        this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label1.Dock = System.Windows.Forms.DockStyle.Top;
        this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label1.Location = new System.Drawing.Point(0, 0);
        this.label1.Name = "label1";
        this.label1.Padding = new System.Windows.Forms.Padding(5);
        this.label1.Size = new System.Drawing.Size(298, 28);
        this.label1.TabIndex = 257;
        this.label1.Text = "Reports";
        // 
        // splitContainer2
        // 
        this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.splitContainer2.IsSplitterFixed = true;
        this.splitContainer2.Location = new System.Drawing.Point(0, 0);
        this.splitContainer2.Name = "splitContainer2";
        this.splitContainer2.Panel1.Controls.Add(this.TVDef);
        this.splitContainer2.Panel1.Controls.Add(this.label5);
        this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
        this.splitContainer2.Size = new System.Drawing.Size(954, 553);
        this.splitContainer2.SplitterDistance = 300;
        this.splitContainer2.TabIndex = 3;
        // 
        // TVDef
        // 
        this.TVDef.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVDef.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
        this.TVDef.HideSelection = false;
        this.TVDef.Location = new System.Drawing.Point(0, 28);
        this.TVDef.Name = "TVDef";
        this.TVDef.Size = new System.Drawing.Size(298, 523);
        this.TVDef.TabIndex = 258;
        this.TVDef.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
        // 
        // label5
        // 
        this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label5.Dock = System.Windows.Forms.DockStyle.Top;
        this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label5.Location = new System.Drawing.Point(0, 0);
        this.label5.Name = "label5";
        this.label5.Padding = new System.Windows.Forms.Padding(5);
        this.label5.Size = new System.Drawing.Size(298, 28);
        this.label5.TabIndex = 257;
        this.label5.Text = "Resource Tracking Forms";
        // 
        // splitContainer4
        // 
        this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.splitContainer4.IsSplitterFixed = true;
        this.splitContainer4.Location = new System.Drawing.Point(0, 0);
        this.splitContainer4.Name = "splitContainer4";
        this.splitContainer4.Panel1.Controls.Add(this.label3);
        this.splitContainer4.Panel1.Controls.Add(this.txtCount);
        this.splitContainer4.Panel1.Controls.Add(this.btnRemove);
        this.splitContainer4.Panel1.Controls.Add(this.btnUp);
        this.splitContainer4.Panel1.Controls.Add(this.btnDown);
        this.splitContainer4.Panel1.Controls.Add(this.btnAdd);
        this.splitContainer4.Panel2.Controls.Add(this.textBox1);
        this.splitContainer4.Panel2.Controls.Add(this.TVSel);
        this.splitContainer4.Panel2.Controls.Add(this.label2);
        this.splitContainer4.Size = new System.Drawing.Size(650, 553);
        this.splitContainer4.SplitterDistance = 100;
        this.splitContainer4.TabIndex = 4;
        // 
        // label3
        // 
        this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label3.Dock = System.Windows.Forms.DockStyle.Top;
        this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label3.Location = new System.Drawing.Point(0, 0);
        this.label3.Name = "label3";
        this.label3.Padding = new System.Windows.Forms.Padding(5);
        this.label3.Size = new System.Drawing.Size(98, 28);
        this.label3.TabIndex = 258;
        this.label3.Text = "Count";
        // 
        // txtCount
        // 
        this.txtCount.Location = new System.Drawing.Point(3, 31);
        this.txtCount.Name = "txtCount";
        this.txtCount.Size = new System.Drawing.Size(92, 20);
        this.txtCount.TabIndex = 4;
        // 
        // btnRemove
        // 
        this.btnRemove.Location = new System.Drawing.Point(23, 128);
        this.btnRemove.Name = "btnRemove";
        this.btnRemove.Size = new System.Drawing.Size(45, 27);
        this.btnRemove.TabIndex = 3;
        this.btnRemove.Text = "<";
        this.btnRemove.UseVisualStyleBackColor = true;
        this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
        // 
        // btnUp
        // 
        this.btnUp.Location = new System.Drawing.Point(23, 161);
        this.btnUp.Name = "btnUp";
        this.btnUp.Size = new System.Drawing.Size(45, 27);
        this.btnUp.TabIndex = 2;
        this.btnUp.Text = "/\\";
        this.btnUp.UseVisualStyleBackColor = true;
        this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
        // 
        // btnDown
        // 
        this.btnDown.Location = new System.Drawing.Point(23, 194);
        this.btnDown.Name = "btnDown";
        this.btnDown.Size = new System.Drawing.Size(45, 27);
        this.btnDown.TabIndex = 1;
        this.btnDown.Text = "\\/";
        this.btnDown.UseVisualStyleBackColor = true;
        this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
        // 
        // btnAdd
        // 
        this.btnAdd.Location = new System.Drawing.Point(23, 95);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Size = new System.Drawing.Size(45, 27);
        this.btnAdd.TabIndex = 0;
        this.btnAdd.Text = ">";
        this.btnAdd.UseVisualStyleBackColor = true;
        this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
        // 
        // textBox1
        // 
        this.textBox1.Location = new System.Drawing.Point(-81, 31);
        this.textBox1.Name = "textBox1";
        this.textBox1.Size = new System.Drawing.Size(45, 20);
        this.textBox1.TabIndex = 4;
        // 
        // TVSel
        // 
        this.TVSel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVSel.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
        this.TVSel.HideSelection = false;
        this.TVSel.Location = new System.Drawing.Point(0, 28);
        this.TVSel.Name = "TVSel";
        this.TVSel.Size = new System.Drawing.Size(544, 523);
        this.TVSel.TabIndex = 259;
        this.TVSel.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVSel.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSel_AfterSelect);
        // 
        // label2
        // 
        this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label2.Dock = System.Windows.Forms.DockStyle.Top;
        this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label2.Location = new System.Drawing.Point(0, 0);
        this.label2.Name = "label2";
        this.label2.Padding = new System.Windows.Forms.Padding(5);
        this.label2.Size = new System.Drawing.Size(544, 28);
        this.label2.TabIndex = 260;
        this.label2.Text = "Resource Tracking Forms";
        // 
        // tabGenerate
        // 
        this.tabGenerate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.tabGenerate.Controls.Add(this.splitContainer20);
        this.tabGenerate.Location = new System.Drawing.Point(4, 22);
        this.tabGenerate.Name = "tabGenerate";
        this.tabGenerate.Padding = new System.Windows.Forms.Padding(3);
        this.tabGenerate.Size = new System.Drawing.Size(1266, 625);
        this.tabGenerate.TabIndex = 1;
        this.tabGenerate.Text = "Generate";
        this.tabGenerate.UseVisualStyleBackColor = true;
        // 
        // splitContainer20
        // 
        this.splitContainer20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer20.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer20.Location = new System.Drawing.Point(3, 3);
        this.splitContainer20.Name = "splitContainer20";
        this.splitContainer20.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.splitContainer20.Panel1.Controls.Add(this.txtGenDate);
        this.splitContainer20.Panel1.Controls.Add(this.label6);
        this.splitContainer20.Panel1.Controls.Add(this.btnGenDatePre);
        this.splitContainer20.Panel1.Controls.Add(this.btnGenDateNext);
        this.splitContainer20.Panel1.Controls.Add(this.btnGenerate);
        this.splitContainer20.Panel2.Controls.Add(this.splitContainer5);
        this.splitContainer20.Size = new System.Drawing.Size(1258, 617);
        this.splitContainer20.SplitterDistance = 60;
        this.splitContainer20.TabIndex = 2;
        // 
        // txtGenDate
        // 
        this.txtGenDate.Location = new System.Drawing.Point(563, 28);
        this.txtGenDate.Name = "txtGenDate";
        this.txtGenDate.Size = new System.Drawing.Size(130, 20);
        this.txtGenDate.TabIndex = 275;
        this.txtGenDate.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtGenDate_MouseDoubleClick);
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label6.Location = new System.Drawing.Point(566, 9);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(35, 16);
        this.label6.TabIndex = 274;
        this.label6.Text = "Date";
        this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // btnGenDatePre
        // 
        this.btnGenDatePre.Location = new System.Drawing.Point(522, 27);
        this.btnGenDatePre.Name = "btnGenDatePre";
        this.btnGenDatePre.Size = new System.Drawing.Size(35, 23);
        this.btnGenDatePre.TabIndex = 276;
        this.btnGenDatePre.Text = "<";
        this.btnGenDatePre.UseVisualStyleBackColor = true;
        this.btnGenDatePre.Click += new System.EventHandler(this.btnGenDatePre_Click);
        // 
        // btnGenDateNext
        // 
        this.btnGenDateNext.Location = new System.Drawing.Point(699, 26);
        this.btnGenDateNext.Name = "btnGenDateNext";
        this.btnGenDateNext.Size = new System.Drawing.Size(35, 23);
        this.btnGenDateNext.TabIndex = 277;
        this.btnGenDateNext.Text = ">";
        this.btnGenDateNext.UseVisualStyleBackColor = true;
        this.btnGenDateNext.Click += new System.EventHandler(this.btnGenDateNext_Click);
        // 
        // btnGenerate
        // 
        this.btnGenerate.Location = new System.Drawing.Point(304, 14);
        this.btnGenerate.Name = "btnGenerate";
        this.btnGenerate.Size = new System.Drawing.Size(84, 27);
        this.btnGenerate.TabIndex = 2;
        this.btnGenerate.Text = "Generate";
        this.btnGenerate.UseVisualStyleBackColor = true;
        this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
        // 
        // splitContainer5
        // 
        this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.splitContainer5.IsSplitterFixed = true;
        this.splitContainer5.Location = new System.Drawing.Point(0, 0);
        this.splitContainer5.Name = "splitContainer5";
        this.splitContainer5.Panel1.Controls.Add(this.TVGenerate);
        this.splitContainer5.Panel1.Controls.Add(this.label4);
        this.splitContainer5.Panel2.Controls.Add(this.CalGen);
        this.splitContainer5.Panel2.Controls.Add(this.SpShGen);
        this.splitContainer5.Size = new System.Drawing.Size(1258, 553);
        this.splitContainer5.SplitterDistance = 300;
        this.splitContainer5.TabIndex = 277;
        // 
        // TVGenerate
        // 
        this.TVGenerate.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TVGenerate.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
        this.TVGenerate.HideSelection = false;
        this.TVGenerate.Location = new System.Drawing.Point(0, 28);
        this.TVGenerate.Name = "TVGenerate";
        this.TVGenerate.Size = new System.Drawing.Size(298, 523);
        this.TVGenerate.TabIndex = 258;
        this.TVGenerate.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
        this.TVGenerate.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVGenerate_AfterSelect);
        // 
        // label4
        // 
        this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.label4.Dock = System.Windows.Forms.DockStyle.Top;
        this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.label4.Location = new System.Drawing.Point(0, 0);
        this.label4.Name = "label4";
        this.label4.Padding = new System.Windows.Forms.Padding(5);
        this.label4.Size = new System.Drawing.Size(298, 28);
        this.label4.TabIndex = 257;
        this.label4.Text = "Reports";
        // 
        // CalGen
        // 
        this.CalGen.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.CalGen.Location = new System.Drawing.Point(231, 9);
        this.CalGen.Name = "CalGen";
        this.CalGen.TabIndex = 277;
        this.CalGen.Visible = false;
        this.CalGen.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.CalGen_DateSelected);
        // 
        // SpShGen
        // 
        this.SpShGen.Dock = System.Windows.Forms.DockStyle.Fill;
        this.SpShGen.Location = new System.Drawing.Point(0, 0);
        this.SpShGen.Name = "SpShGen";
        this.SpShGen.Size = new System.Drawing.Size(952, 551);
        this.SpShGen.TabIndex = 276;
        this.SpShGen.Text = "spreadsheetControl1";
        this.SpShGen.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShGen_PopupMenuShowing);
        // 
        // frmPTMRT_Rep_DPR_RT
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(1284, 661);
        this.Controls.Add(this.TC);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmPTMRT_Rep_DPR_RT";
        this.Padding = new System.Windows.Forms.Padding(5);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "DPR ResTransfer";
        this.Load += new System.EventHandler(this.frmPTMRT_ByDPR_Load);
        this.TC.ResumeLayout(false);
        this.tabDefine.ResumeLayout(false);
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel1.PerformLayout();
        this.splitContainer1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
        this.splitContainer1.ResumeLayout(false);
        this.splitContainer3.Panel1.ResumeLayout(false);
        this.splitContainer3.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
        this.splitContainer3.ResumeLayout(false);
        this.splitContainer2.Panel1.ResumeLayout(false);
        this.splitContainer2.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
        this.splitContainer2.ResumeLayout(false);
        this.splitContainer4.Panel1.ResumeLayout(false);
        this.splitContainer4.Panel1.PerformLayout();
        this.splitContainer4.Panel2.ResumeLayout(false);
        this.splitContainer4.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
        this.splitContainer4.ResumeLayout(false);
        this.tabGenerate.ResumeLayout(false);
        this.splitContainer20.Panel1.ResumeLayout(false);
        this.splitContainer20.Panel1.PerformLayout();
        this.splitContainer20.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer20)).EndInit();
        this.splitContainer20.ResumeLayout(false);
        this.splitContainer5.Panel1.ResumeLayout(false);
        this.splitContainer5.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
        this.splitContainer5.ResumeLayout(false);
        this.ResumeLayout(false);
    }

}
