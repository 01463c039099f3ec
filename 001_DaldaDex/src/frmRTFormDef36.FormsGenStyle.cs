/*
 * Edits a form definition and its styles through this form's controls. Field settings from an
 * RTFormDef36 are laid out as grid rows, and tree views, a spreadsheet and database calls drive
 * the "Gen" and "DE" styles. Each database handler opens a new SqlConnection on
 * GVar.ConnString.CQPrj, passes it to static RTFormDef912s or RTFormDef36s methods, then closes it
 * and resets the cursor in finally. Selecting a node in TVGenStyleStyle456 sets the shared field
 * mRTForm36, which the tab-filling methods and the add, update and DE handlers read, so a style
 * should be selected first. Every method has an empty catch, so failures are not reported.
 */
using System;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using CQBClasses;

namespace DaldaDex
{
  public partial class frmRTFormDef36 : Form
  {
    /// <summary>
    /// Writes both strings into their text box and label, then hides a pair only when its string is
    /// exactly "-". For example ("Crusher", "-") shows the Proc1 pair with "Crusher" and hides the
    /// Proc2 pair; the hidden controls still hold "-".
    /// </summary>
    void xShowHideProc23(String xProc1, String xProc2)
    {
      try
      {
        txtProc1.Text = xProc1;
        lblProc1.Text = xProc1;

        txtProc2.Text = xProc2;
        lblProc2.Text = xProc2;
        // The check is an exact, case-sensitive string match, so " -" or "" leaves the pair
        // visible.
        if (xProc1 == "-")
        {
          txtProc1.Visible = false;
          lblProc1.Visible = false;
        }
        else
        {
          txtProc1.Visible = true;
          lblProc1.Visible = true;
        }

        if (xProc2 == "-")
        {
          txtProc2.Visible = false;
          lblProc2.Visible = false;
        }
        else
        {
          txtProc2.Visible = true;
          lblProc2.Visible = true;
        }
      }
      catch
      {
      }
    }
    /// <summary>
    /// Static, so it fills whichever grid is passed in, not necessarily this form's DGV. It removes
    /// all columns, rebuilds a Select checkbox column plus Name, Caption and SeqNo, then writes one
    /// row per field of xRT. Each row gets its alive flag, a fixed label, the field's name and its
    /// sequence number.
    /// </summary>
    public static void xPopDGV(DataGridView DGV, RTFormDef36 xRT)
    {
      try
      {
        DGV.Columns.Clear();
        DataGridViewCheckBoxColumn al = new DataGridViewCheckBoxColumn();
        al.Name = "Select";
        al.HeaderText = "Select";
        // Only the checkbox column gets an explicit width; the three text columns use the grid's
        // default.
        al.Width = 50;
        DGV.Columns.Add(al);
        DGV.Columns.Add("Name", "Name");
        DGV.Columns.Add("Caption", "Caption");
        DGV.Columns.Add("SeqNo", "SeqNo");

        // Name holds the fixed label written by this method. Caption and SeqNo stay editable, and
        // so does the checkbox.
        DGV.Columns["Name"].ReadOnly = true;

        // Exactly 35 rows are added for the 35 field blocks below. Adding a block without raising
        // this count makes its row index fall out of range. The empty catch would then end filling
        // silently at that block.
        DGV.Rows.Add(35);

        // Row starts at -1 and each block's first line pre-increments it with Row += 1, so the
        // first block writes row 0. The other three lines of a block reuse that same Row.
        Int32 Row = -1;
        // Column 0 is the checkbox cell, so xIsAlive decides whether the row starts ticked.
        DGV.Rows[Row += 1].Cells[0].Value = xRT.xProc11.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "Proc11";
        DGV.Rows[Row].Cells[2].Value = xRT.xProc11.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xProc11.xSeqNo;


        DGV.Rows[Row += 1].Cells[0].Value = xRT.xProc12.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "Proc12";
        DGV.Rows[Row].Cells[2].Value = xRT.xProc12.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xProc12.xSeqNo;


        DGV.Rows[Row += 1].Cells[0].Value = xRT.xProc13.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "Proc13";
        DGV.Rows[Row].Cells[2].Value = xRT.xProc13.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xProc13.xSeqNo;


        DGV.Rows[Row += 1].Cells[0].Value = xRT.xTransQty.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "TransQty";
        DGV.Rows[Row].Cells[2].Value = xRT.xTransQty.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xTransQty.xSeqNo;



        DGV.Rows[Row += 1].Cells[0].Value = xRT.xInvoiceNo.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "InvoiceNo";
        DGV.Rows[Row].Cells[2].Value = xRT.xInvoiceNo.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xInvoiceNo.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.xChallanNo.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "ChallanNo";
        DGV.Rows[Row].Cells[2].Value = xRT.xChallanNo.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xChallanNo.xSeqNo;


        DGV.Rows[Row += 1].Cells[0].Value = xRT.xTicketNo.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "TicketNo";
        DGV.Rows[Row].Cells[2].Value = xRT.xTicketNo.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xTicketNo.xSeqNo;


        DGV.Rows[Row += 1].Cells[0].Value = xRT.xRemark1.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "Remark1";
        DGV.Rows[Row].Cells[2].Value = xRT.xRemark1.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xRemark1.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.xRemark2.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "Remark2";
        DGV.Rows[Row].Cells[2].Value = xRT.xRemark2.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xRemark2.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.xBatchNo.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "BatchNo";
        DGV.Rows[Row].Cells[2].Value = xRT.xBatchNo.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xBatchNo.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.xTime.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "Time";
        DGV.Rows[Row].Cells[2].Value = xRT.xTime.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xTime.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.xRate.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "Rate";
        DGV.Rows[Row].Cells[2].Value = xRT.xRate.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xRate.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.xVehicleNo.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "VehicleNo";
        DGV.Rows[Row].Cells[2].Value = xRT.xVehicleNo.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xVehicleNo.xSeqNo;


        DGV.Rows[Row += 1].Cells[0].Value = xRT.xODFrom.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "ODFrom";
        DGV.Rows[Row].Cells[2].Value = xRT.xODFrom.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xODFrom.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.xODTo.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "ODTo";
        DGV.Rows[Row].Cells[2].Value = xRT.xODTo.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xODTo.xSeqNo;


        DGV.Rows[Row += 1].Cells[0].Value = xRT.xTimeFrom.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "TimeFrom";
        DGV.Rows[Row].Cells[2].Value = xRT.xTimeFrom.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xTimeFrom.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.xTimeTo.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "TimeTo";
        DGV.Rows[Row].Cells[2].Value = xRT.xTimeTo.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xTimeTo.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.xRoyaltyNo.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "RoyaltyNo";
        DGV.Rows[Row].Cells[2].Value = xRT.xRoyaltyNo.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xRoyaltyNo.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.xL.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "L";
        DGV.Rows[Row].Cells[2].Value = xRT.xL.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xL.xSeqNo;


        DGV.Rows[Row += 1].Cells[0].Value = xRT.xB.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "B";
        DGV.Rows[Row].Cells[2].Value = xRT.xB.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xB.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.xD.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "D";
        DGV.Rows[Row].Cells[2].Value = xRT.xD.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xD.xSeqNo;

        // The label "Trips" differs from the property name xNo; column 1 shows the label, not the
        // property.
        DGV.Rows[Row += 1].Cells[0].Value = xRT.xNo.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "Trips";
        DGV.Rows[Row].Cells[2].Value = xRT.xNo.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xNo.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.xSecQty.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "SecQty";
        DGV.Rows[Row].Cells[2].Value = xRT.xSecQty.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xSecQty.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.xSrcQty.xIsAlive;
        // Here the label is "SourceQty" while the property read is xSrcQty.
        DGV.Rows[Row].Cells[1].Value = "SourceQty";
        DGV.Rows[Row].Cells[2].Value = xRT.xSrcQty.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xSrcQty.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.xWBExtention.xIsAlive;
        // The label is shortened to "WB" for the xWBExtention property.
        DGV.Rows[Row].Cells[1].Value = "WB";
        DGV.Rows[Row].Cells[2].Value = xRT.xWBExtention.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xWBExtention.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.xGrossWt.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "GrossWt";
        DGV.Rows[Row].Cells[2].Value = xRT.xGrossWt.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xGrossWt.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.xTareWt.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "TareWt";
        DGV.Rows[Row].Cells[2].Value = xRT.xTareWt.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.xTareWt.xSeqNo;

        // V1 to V8 are read as direct members of xRT, without the x prefix the other fields use;
        // they fill the last eight rows, 27 to 34.
        DGV.Rows[Row += 1].Cells[0].Value = xRT.V1.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "V1";
        DGV.Rows[Row].Cells[2].Value = xRT.V1.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.V1.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.V2.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "V2";
        DGV.Rows[Row].Cells[2].Value = xRT.V2.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.V2.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.V3.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "V3";
        DGV.Rows[Row].Cells[2].Value = xRT.V3.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.V3.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.V4.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "V4";
        DGV.Rows[Row].Cells[2].Value = xRT.V4.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.V4.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.V5.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "V5";
        DGV.Rows[Row].Cells[2].Value = xRT.V5.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.V5.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.V6.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "V6";
        DGV.Rows[Row].Cells[2].Value = xRT.V6.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.V6.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.V7.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "V7";
        DGV.Rows[Row].Cells[2].Value = xRT.V7.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.V7.xSeqNo;

        DGV.Rows[Row += 1].Cells[0].Value = xRT.V8.xIsAlive;
        DGV.Rows[Row].Cells[1].Value = "V8";
        DGV.Rows[Row].Cells[2].Value = xRT.V8.xName;
        DGV.Rows[Row].Cells[3].Value = xRT.V8.xSeqNo;

      }
      catch
      {
      }
    }

    /// <summary>
    /// Ties txtProc3's visibility to the checkbox state on every change, with no other side effect.
    /// </summary>
    private void chkTransporter_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        txtProc3.Visible = chkTransporter.Checked;
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Ticks the Select checkbox of every row. Inside this instance method DGV is the form's grid,
    /// not the parameter that shadows it in xPopDGV.
    /// </summary>
    private void btnFormSelAll_Click(object sender, EventArgs e)
    {
      try
      {
        for (int i = 0; i < DGV.Rows.Count; i++)
        {
          DGV.Rows[i].Cells[0].Value = true;
        }
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Clears the Select checkbox of every row of the form's grid; captions and sequence numbers
    /// are left alone.
    /// </summary>
    private void btnFormUnSelAll_Click(object sender, EventArgs e)
    {
      try
      {
        for (int i = 0; i < DGV.Rows.Count; i++)
        {
          DGV.Rows[i].Cells[0].Value = false;
        }
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Overwrites every SeqNo cell with its zero-based row index as a string, so the third row gets
    /// "2". This discards any sequence numbers loaded by xPopDGV.
    /// </summary>
    private void btnFormReSetAll_Click(object sender, EventArgs e)
    {
      try
      {
        for (int i = 0; i < DGV.Rows.Count; i++)
        {
          DGV.Rows[i].Cells[3].Value = i.ToString();
        }
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// BCFunctions.BackUpFiles is called with this prefix first, so whatever it does happens before
    /// RTFormDef36s.xWrite(true) runs.
    /// </summary>
    private void btnFormWrite_Click(object sender, EventArgs e)
    {
      try
      {
        BCFunctions.BackUpFiles("501_ResTracking_FormDef_");
        RTFormDef36s.xWrite(true);
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Picks a file, asks for confirmation, then reads the file into the definitions and rebuilds
    /// the forms tree. The connection is opened only after both dialogs pass. Closing a
    /// SqlConnection that was never opened does nothing, so early returns still go cleanly through
    /// finally.
    /// </summary>
    private void btnFormRead_Click(object sender, EventArgs e)
    {
      SqlConnection conn = new SqlConnection(GVar.ConnString.CQPrj);
      try
      {
        this.mOpenFile.InitialDirectory = GVar.Path.DataFile;
        this.mOpenFile.Filter = "All Files (*.*) | *.*";
        // Cancelling returns before the wait cursor is set; finally still resets the cursor to
        // Default.
        if (this.mOpenFile.ShowDialog() == DialogResult.Cancel) return;
        String FilePath = this.mOpenFile.FileName;

        this.Cursor = Cursors.WaitCursor;

        // The heading warns that existing data will be deleted; Code receives its value through
        // the dialog constructor's out parameter.
        String Heading = "All Data Will Be Deleted , Do You Wish To Delete", Code = "";
        using (frmPTMSel_Confirmation xfrmPTMSel_Confirmation = new frmPTMSel_Confirmation(Heading, out Code))
        {
          xfrmPTMSel_Confirmation.ShowDialog();
        }
        // Only a Code equal to GVar.PTM.Sel.Confirmation lets the read go ahead; any other value
        // returns without touching the database.
        if (Code != GVar.PTM.Sel.Confirmation) return;

        conn.Open();
        // xReadFile gets the open connection and the chosen path; the tree is refreshed only if
        // this call does not throw.
        RTFormDef36s.xReadFile(conn, FilePath);
        // Repopulates TVFormForms from the just-read definitions, passing false for its flag.
        RTFormDef36s.xPopTV(TVFormForms, false);
      }
      catch (Exception ex)
      {
      }
      finally
      {
        conn.Close();
        this.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// On selection, clears the style name box and loads the definition whose ID is the node name's
    /// first 6 characters. It refills the Gen tab trees, then branches on the node's depth.
    /// </summary>
    private void TVGenStyleStyle456_AfterSelect(object sender, TreeViewEventArgs e)
    {
      try
      {
        TreeNode xNode = TVGenStyleStyle456.SelectedNode;
        txtGenStyleName.Text = "";
        // With no selected node the name box stays cleared and nothing else changes.
        if (xNode == null) return;
        // A node named "A00012xyz" yields ID "A00012". A name shorter than 6 characters makes
        // Substring throw, and the catch ends the handler with the name box already cleared.
        String xStyleID = TVGenStyleStyle456.SelectedNode.Name.Substring(0, 6);
        mRTForm36 = RTFormDef36s.xGetByID(xStyleID);
        // mRTForm36 must be set before PopTabGenStyle, which reads its Proc fields to label and
        // show the trees.
        PopTabGenStyle();

        if (xNode.Level == 1)
        {
          // A level-1 node passes its full name, not the 6-character ID, together with the style
          // trees and name box, to xPopInRev456.
          RTFormDef912s.xPopInRev456(TVGenStyleStyle456.SelectedNode.Name, TVGenStyleProc1, TVGenStyleItem, TVGenStyleProc3, TVGenStyleProc11, TVGenStyleProc12, TVGenStyleProc13, txtGenStyleName);
        }
        // Nodes at any other level rebuild their child list in "Gen" mode and are expanded to show
        // it.
        if (xNode.Level != 1)
        {
          RTFormDef912s.xPopTVNodeList9(xNode, "Gen");
          xNode.Expand();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Passes true to xAddUpdateGenClick456, while btnGenDefUpdate_Click passes false to the same
    /// call. The wait cursor is set before the try, so finally always restores it.
    /// </summary>
    private void btnGenStyleAdd_Click(object sender, EventArgs e)
    {
      SqlConnection conn = new SqlConnection(GVar.ConnString.CQPrj);
      this.Cursor = Cursors.WaitCursor;

      try
      {
        conn.Open();
        RTFormDef912s.xAddUpdateGenClick456(conn, mRTForm36, true, TVGenStyleStyle456, TVGenStyleProc1, TVGenStyleProc3, TVGenStyleItem, TVGenStyleProc11, TVGenStyleProc12, TVGenStyleProc13, this.txtGenStyleName);
      }
      catch
      {
      }
      finally
      {
        conn.Close();
        this.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// The Yes/No prompt comes before the connection opens. Answering No returns early, and finally
    /// closes the unopened connection and resets the cursor.
    /// </summary>
    private void btnGenStyleDelete_Click(object sender, EventArgs e)
    {
      SqlConnection conn = new SqlConnection(GVar.ConnString.CQPrj);
      this.Cursor = Cursors.WaitCursor;
      try
      {
        if (MessageBox.Show("Are you sure ? You Want To Delete.", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
        conn.Open();
        // Deletes using the current selection of TVGenStyleStyle456 in "Gen" mode; the tree itself
        // is handed to the helper.
        RTFormDef912s.xDeleteStyleGen(conn, TVGenStyleStyle456, "Gen");
      }
      catch
      {
      }
      finally
      {
        conn.Close();
        this.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Same call as btnGenStyleAdd_Click but with false, using the same mRTForm36, trees and name
    /// box.
    /// </summary>
    private void btnGenDefUpdate_Click(object sender, EventArgs e)
    {
      SqlConnection conn = new SqlConnection(GVar.ConnString.CQPrj);
      this.Cursor = Cursors.WaitCursor;
      try
      {
        conn.Open();
        RTFormDef912s.xAddUpdateGenClick456(conn, mRTForm36, false, TVGenStyleStyle456, TVGenStyleProc1, TVGenStyleProc3, TVGenStyleItem, TVGenStyleProc11, TVGenStyleProc12, TVGenStyleProc13, this.txtGenStyleName);
      }
      catch
      {
      }
      finally
      {
        conn.Close();
        this.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Labels the DPR tab from mRTForm36. Proc1's label and tree keep their current visibility,
    /// while the Proc3, Proc11, Proc12 and Proc13 labels and trees follow each field's xIsAlive. If
    /// mRTForm36 is null the first line throws and nothing on the tab changes.
    /// </summary>
    private void PopTabDPRStyle()
    {
      try
      {
        //--Proc1
        lblDPRProc1.Text = mRTForm36.xProc1.xName;
        SSs.xPopTVSSNames(TVDPRProc1, "Processor", true);

        //--Proc3
        lblDPRProc3.Visible = mRTForm36.xProc3.xIsAlive;
        lblDPRProc3.Text = mRTForm36.xProc3.xName;
        TVDPRProc3.Visible = mRTForm36.xProc3.xIsAlive;
        // Trees are filled with "Processor" names even when hidden, so they are ready if the field
        // becomes alive.
        SSs.xPopTVSSNames(TVDPRProc3, "Processor", true);

        //--Proc11
        lblDPRProc11.Visible = mRTForm36.xProc11.xIsAlive;
        lblDPRProc11.Text = mRTForm36.xProc11.xName;
        TVDPRProc11.Visible = mRTForm36.xProc11.xIsAlive;
        SSs.xPopTVSSNames(TVDPRProc11, "Processor", true);

        //--Proc12
        lblDPRProc12.Visible = mRTForm36.xProc12.xIsAlive;
        lblDPRProc12.Text = mRTForm36.xProc12.xName;
        TVDPRProc12.Visible = mRTForm36.xProc12.xIsAlive;
        SSs.xPopTVSSNames(TVDPRProc12, "Processor", true);

        //--Proc13
        lblDPRProc13.Visible = mRTForm36.xProc13.xIsAlive;
        lblDPRProc13.Text = mRTForm36.xProc13.xName;
        TVDPRProc13.Visible = mRTForm36.xProc13.xIsAlive;
        SSs.xPopTVSSNames(TVDPRProc13, "Processor", true);

      }
      catch { }
    }

    /// <summary>
    /// Same pattern as PopTabDPRStyle for the Gen tab. The one addition is the Item tree, filled
    /// from the "Item" list and never hidden here.
    /// </summary>
    private void PopTabGenStyle()
    {
      try
      {
        //--Proc1
        lblGenStyleProc1.Text = mRTForm36.xProc1.xName;
        SSs.xPopTVSSNames(TVGenStyleProc1, "Processor", true);
        SSs.xPopTVSSNames(TVGenStyleItem, "Item", true);


        //--Proc3
        lblGenStyleProc3.Visible = mRTForm36.xProc3.xIsAlive;
        lblGenStyleProc3.Text = mRTForm36.xProc3.xName;
        TVGenStyleProc3.Visible = mRTForm36.xProc3.xIsAlive;
        SSs.xPopTVSSNames(TVGenStyleProc3, "Processor", true);

        //--Proc11
        lblGenStyleProc11.Visible = mRTForm36.xProc11.xIsAlive;
        lblGenStyleProc11.Text = mRTForm36.xProc11.xName;
        TVGenStyleProc11.Visible = mRTForm36.xProc11.xIsAlive;
        SSs.xPopTVSSNames(TVGenStyleProc11, "Processor", true);

        //--Proc12
        lblGenStyleProc12.Visible = mRTForm36.xProc12.xIsAlive;
        lblGenStyleProc12.Text = mRTForm36.xProc12.xName;
        TVGenStyleProc12.Visible = mRTForm36.xProc12.xIsAlive;
        SSs.xPopTVSSNames(TVGenStyleProc12, "Processor", true);

        //--Proc13
        lblGenStyleProc13.Visible = mRTForm36.xProc13.xIsAlive;
        lblGenStyleProc13.Text = mRTForm36.xProc13.xName;
        TVGenStyleProc13.Visible = mRTForm36.xProc13.xIsAlive;
        SSs.xPopTVSSNames(TVGenStyleProc13, "Processor", true);

      }
      catch { }
    }

    /// <summary>
    /// Only top-level nodes load members; child nodes and double-clicks with no selection do
    /// nothing. The handler reads SelectedNode rather than the clicked node in the event args.
    /// </summary>
    private void TVGenStyleProc3_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      try
      {
        if (TVGenStyleProc3.SelectedNode == null || TVGenStyleProc3.SelectedNode.Level != 0) return;
        SSs.xPopMembers_Node(TVGenStyleProc3.SelectedNode, "Processor", "");
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Same top-level-only rule for the Proc1 tree, loading "Processor" members with an empty third
    /// argument.
    /// </summary>
    private void TVGenStyleProc1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      try
      {
        if (TVGenStyleProc1.SelectedNode == null || TVGenStyleProc1.SelectedNode.Level != 0) return;
        SSs.xPopMembers_Node(TVGenStyleProc1.SelectedNode, "Processor", "");
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Same rule for the Proc11 tree.
    /// </summary>
    private void TVGenStyleProc11_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      try
      {
        if (TVGenStyleProc11.SelectedNode == null || TVGenStyleProc11.SelectedNode.Level != 0) return;
        SSs.xPopMembers_Node(TVGenStyleProc11.SelectedNode, "Processor", "");
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Same rule for the Proc12 tree.
    /// </summary>
    private void TVGenStyleProc12_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      try
      {
        if (TVGenStyleProc12.SelectedNode == null || TVGenStyleProc12.SelectedNode.Level != 0) return;
        SSs.xPopMembers_Node(TVGenStyleProc12.SelectedNode, "Processor", "");
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Same rule for the Proc13 tree.
    /// </summary>
    private void TVGenStyleProc13_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      try
      {
        if (TVGenStyleProc13.SelectedNode == null || TVGenStyleProc13.SelectedNode.Level != 0) return;
        SSs.xPopMembers_Node(TVGenStyleProc13.SelectedNode, "Processor", "");
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Same rule, but members come from the "Item" category to match how TVGenStyleItem is filled.
    /// </summary>
    private void TVGenStyleItem_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      try
      {
        if (TVGenStyleItem.SelectedNode == null || TVGenStyleItem.SelectedNode.Level != 0) return;
        SSs.xPopMembers_Node(TVGenStyleItem.SelectedNode, "Item", "");
      }
      catch (Exception ex)
      {
      }
    }
    /// <summary>
    /// Adds a DE style built from the DE trees and the style text box. The name is trimmed in the
    /// box itself before the box is passed along, so the helper and the user both see the trimmed
    /// text.
    /// </summary>
    private void btnDEStyleAdd_Click(object sender, EventArgs e)
    {
      SqlConnection conn = new SqlConnection(GVar.ConnString.CQPrj);

      this.Cursor = Cursors.WaitCursor;
      try
      {
        conn.Open();
        txtDEStyle.Text = txtDEStyle.Text.Trim();
        RTFormDef912s.xAddDE456(conn, mRTForm36, txtDEStyle, TVDEStyleProc1, TVDEStyleItemComp, TVDEStyleProc3, TVDEStyleResComp, TVDEStyleProc11, TVDEStyleProc12, TVDEStyleProc13, TVDEStyleStyle456);

      }
      catch
      {
      }
      finally
      {
        conn.Close();
        this.Cursor = Cursors.Default;
      }
    }
    /// <summary>
    /// Deletes the selected DE style, then refreshes the sibling list and clears the spreadsheet.
    /// Unlike the other delete handlers, the connection opens before the confirmation prompt.
    /// </summary>
    private void btnDEStyleDeleteAll_Click(object sender, EventArgs e)
    {
      SqlConnection conn = new SqlConnection(GVar.ConnString.CQPrj);
      this.Cursor = Cursors.WaitCursor;
      try
      {
        conn.Open();

        if (MessageBox.Show("Are you sure ? You Want To Delete.", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;

        RTFormDef912s.xDEDelStyle(conn, TVDEStyleStyle456);
        // The list is rebuilt from the selected node's parent in "DE" mode, so the deleted style's
        // siblings are shown again.
        RTFormDef912s.xPopTVNodeList9(TVDEStyleStyle456.SelectedNode.Parent, "DE");
        // Clears only the used range of the active worksheet, leaving other sheets untouched.
        SpShDEStyle456.ActiveWorksheet.GetUsedRange().Clear();

      }
      catch
      {
      }
      finally
      {
        conn.Close();
        this.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Deletes the single DE entry whose row holds the spreadsheet's active cell, then redraws the
    /// worksheet for the selected style.
    /// </summary>
    private void btnDEStyleDelete_Click(object sender, EventArgs e)
    {
      SqlConnection conn = new SqlConnection(GVar.ConnString.CQPrj);
      this.Cursor = Cursors.WaitCursor;

      try
      {
        if (MessageBox.Show("Are you sure ? You Want To Delete.", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;

        // A missing selection or a level-0 node stops the handler, so only nodes below the top
        // level can be used.
        if (TVDEStyleStyle456.SelectedNode == null || TVDEStyleStyle456.SelectedNode.Level == 0)
           return;

        // Here the whole node name is the style ID, unlike the Gen handler, which keeps only the
        // first 6 characters.
        String xStyleID = TVDEStyleStyle456.SelectedNode.Name;
        // The entry to delete is found from the active cell's row index, so the user selects a row
        // in the sheet, not a tree node.
        String xID = RTSpSh.GetIDByRowNo(SpShDEStyle456.ActiveCell.RowIndex);

        conn.Open();
        RTFormDef912s.Del_ID12(conn, xID);
        // Redraws the sheet from the document for the same style and mRTForm36, so the deleted row
        // disappears.
        Pop_WSDEStyle(SpShDEStyle456.Document, xStyleID, mRTForm36);
      }
      catch
      {
      }
      finally
      {
        conn.Close();
        this.Cursor = Cursors.Default;
      }
    }
  }
}
