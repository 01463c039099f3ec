/*
 * Handlers on a report form that build transfer reports into DevExpress spreadsheet controls from
 * a SQL database, reorder report definitions in a tree view, and keep every date-range label and
 * checkbox on the form in step. The transfer handlers share the `mDef6` field, which
 * `cmbConR_SelectedIndexChanged` sets from the chosen definition. They use its `xName` as a
 * worksheet name. The resource summary also reads `mQtyFlag`, which `SetQtyFlag` must fill before
 * generation. Each database handler opens its own connection and closes it in `finally`, restoring
 * the cursor there too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using CQBClasses;

namespace DaldaDex
{
    public partial class frmRTRep1 : Form
    {

        /// <summary>
        /// Builds a detail sheet for the one cell selected on the definition's summary sheet. The
        /// selected row's first cell is looked up as a processor ID, and the header cell above the
        /// selected column is looked up as a resource name.
        /// </summary>
        private void btnTransferOutStoreDetails_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Early returns still run the `finally` block, which closes the connection and
                // resets the cursor.
                if (cmbTransferOutStore.SelectedItem is null)
                    return;

                // If no definition has been chosen in `cmbConR`, `mDef6` can be null here, and the
                // exception is shown by the catch block.
                string mRepDefID = mDef6.xName;


                if (!SpShTransferOutStore.Document.Worksheets.Contains(mRepDefID))
                    return;

                Worksheet sh = SpShTransferOutStore.Document.Worksheets[mRepDefID];

                CellRange rg = sh.SelectedCell;

                if (rg.Count() == 0)
                    return;



                // Processor
                int iRow = rg[0].RowIndex;
                Processor xP = new Processor();
                // A row whose first cell is not a known processor ID, for example a header or
                // total row, stops here with a prompt.
                if (!Processors.xGetByID(sh.Rows[iRow][0].Value.ToString(), out xP))
                {
                    MessageBox.Show("Please Select a Valid Row");
                    return;
                }

                // Resource
                int iHeaderRow = -1;
                // A false result ends the handler without any message to the user.
                if(!GetHeaderRowIndex(sh, iRow, out iHeaderRow))
                    return;

                int iCol = rg[0].ColumnIndex;
                Resource xR = new Resource();
                // The resource name comes from the header row found above, in the same column as
                // the selected cell.
                if (!Resources.xGetByName(sh.Columns[iCol][iHeaderRow].Value.ToString(), out xR))
                {
                    MessageBox.Show("Invalid Resource");
                    return;
                }

                // XID
                string xID = xR.xID;

                // The name is cut to 30 characters. "TransferOut_Mill_Wheat" is 22 characters and
                // is kept whole, while a 35-character name loses its last 5. Pairs that share the
                // first 30 characters reuse the same sheet.
                string mWSName = "TransferOut_" + xP.xName + "_" + xR.xName;
                if (mWSName.Length > 30)
                    mWSName = mWSName.Substring(0, 30);

                // This runs before the next line, which indexes the worksheet collection by this
                // name.
                DevExp.CheckWSExists(SpShTransferOutStore.Document, mWSName);

                SpShTransferOutStore.Document.Worksheets.ActiveWorksheet = SpShTransferOutStore.Document.Worksheets[mWSName];

                // The connection is opened only after every selection check has passed.
                cn.Open();

                SpShTransferOutStore.Document.BeginUpdate();


                // `sh` now points at the target detail sheet instead of the summary sheet the
                // selection was read from.
                sh = SpShTransferOutStore.Document.Worksheets[mWSName];

                StyleCollection Sb = SpShTransferOutStore.Document.Styles;

                // The transfer-out date checkbox decides whether the date range applies to the
                // detail query.
                RTRep83s.xGenRep_Details(cn, sh, Sb, xP, xR, chkTransferOutDate.Checked);


                SpShTransferOutStore.Document.Worksheets.ActiveWorksheet = sh;

                return;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                cn.Close();
                this.Cursor = Cursors.Default;

                // `EndUpdate` runs on every exit path, pairing with the `BeginUpdate` above so the
                // control is not left suspended.
                SpShTransferOutStore.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Regenerates the resource summary on the sheet named after the chosen definition. Unlike
        /// the store details handler, any failure is swallowed silently.
        /// </summary>
        private void btnTransferResSummary_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                if (cmbTransferRes.SelectedItem is null)
                    return;

                cn.Open();

                this.Cursor = Cursors.WaitCursor;

                string mRepDefID = mDef6.xName;

                DevExp.CheckWSExists(SpShTransferRes.Document, mRepDefID);

                // This suspends the spreadsheet control rather than its document. It is paired
                // with the `EndUpdate` in `finally`.
                SpShTransferRes.BeginUpdate();

                Worksheet sh = SpShTransferRes.Document.Worksheets[mRepDefID];

                DevExpress.Spreadsheet.StyleCollection Sb = SpShTransferRes.Document.Styles;

                // Makes sure a "BOLD" workbook style is present before the report writer runs with
                // the document's styles.
                DevExp.CheckWBStyle(SpShTransferRes.Document, "BOLD");

                // This must come before `xGenRep`, because it sets the `mQtyFlag` field that call
                // receives.
                SetQtyFlag(cmbTrfResQtyType);

                RTRep82s.xGenRep(mDef6, cn, sh, Sb, chkTransferResDate.Checked, mQtyFlag);

                SpShTransferRes.Document.Worksheets.ActiveWorksheet = sh;

            }
            catch
            {
                this.Cursor = Cursors.Default;
                return;
            }
            finally
            {
                SpShTransferRes.EndUpdate();
                cn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Moves the selected definition node up. Root nodes are rejected, so only second-level
        /// nodes are reordered. The `true` argument selects the upward direction.
        /// </summary>
        private void btnMoveUp6_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);

            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (TVDef.SelectedNode is null || TVDef.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select Second Level ");
                    return;
                }

                cn.Open();

                RTRepDef1s.xMoveUpOrDown6(cn, TVDef, true);
            }
            catch
            {
                return;
            }
            finally
            {
                cn.Close();
                this.Cursor = Cursors.Default;
            }


        }

        /// <summary>
        /// Same as the move-up handler, but passes `false` to move the node down.
        /// </summary>
        private void btnMoveDown6_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new(GVar.ConnString.CQPrj);

            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (TVDef.SelectedNode is null || TVDef.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Move Up/Down is Rep Definitions");
                    return;
                }

                cn.Open();

                RTRepDef1s.xMoveUpOrDown6(cn, TVDef, false);
            }
            catch
            {
                return;
            }
            finally
            {
                cn.Close();
                this.Cursor = Cursors.Default;
            }

        }

        private void btnTransferResDetails_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads the definition chosen in `cmbConR` into `mDef6`. The combo's items are string
        /// pairs whose key is the definition ID. If the lookup throws, the error is ignored and the
        /// previous `mDef6` stays in place.
        /// </summary>
        private void cmbConR_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbConR.SelectedItem is null)
                    return;

                mDef6 = RTRepDef1s.xGetByID(((KeyValuePair<string, string>)cmbConR.SelectedItem).Key);

            }
            catch
            {

            }
        }



        private void lblSupVDate_Click(object sender, EventArgs e)
        {
            SelectDateRange();
        }

        /// <summary>
        /// Shows the date-range dialog modally and then refreshes all eighteen date labels, so
        /// every report tab shows the same range. The dialog's outcome is read from
        /// `GVar.Misc.Cancel` after it closes. When that flag is set, the labels are left
        /// unchanged.
        /// </summary>
        private void SelectDateRange()
        {
            try
            {
                FrmDateRange fd = new FrmDateRange();
                fd.ShowDialog();
                if (GVar.Misc.Cancel)
                    return;

                PTMFunctions.xPopDateRange(lblSupVDate);
                PTMFunctions.xPopDateRange(lblSupResDate);
                PTMFunctions.xPopDateRange(lblSupStoreDate);
                PTMFunctions.xPopDateRange(lblProdMCDate);
                PTMFunctions.xPopDateRange(lblProdResDate);
                PTMFunctions.xPopDateRange(lblConMCDate);
                PTMFunctions.xPopDateRange(lblConResDate);
                PTMFunctions.xPopDateRange(lblIssueItemDate);
                PTMFunctions.xPopDateRange(lblIssueResDate);
                PTMFunctions.xPopDateRange(lblTransferInStoreDate);
                PTMFunctions.xPopDateRange(lblTransferResDate);
                PTMFunctions.xPopDateRange(lblTransferOutDate);
                PTMFunctions.xPopDateRange(lblTranVehDate);
                PTMFunctions.xPopDateRange(lblTranResDate);
                PTMFunctions.xPopDateRange(lblStockStoreDate);
                PTMFunctions.xPopDateRange(lblStockResDate);
                PTMFunctions.xPopDateRange(lblConVsProdDate);
                PTMFunctions.xPopDateRange(lblProcAuditDate);

            }
            catch
            {

            }
        }

        private void lblTransferInStoreDate_Click(object sender, EventArgs e)
        {
            SelectDateRange();
        }

        private void lblTransferResDate_Click(object sender, EventArgs e)
        {
            SelectDateRange();
        }

        private void lblTransferOutDate_Click(object sender, EventArgs e)
        {
            SelectDateRange();
        }

        /// <summary>
        /// Sets all eighteen date-range checkboxes to one state, so ticking any one of them ticks
        /// them all. Each box that changes raises its `CheckedChanged`, and its handler calls back
        /// here with the same value. Boxes already at that value raise nothing, so the nested calls
        /// stop.
        /// </summary>
        private void SelectDateChk(bool xFlag)
        {
            try
            {
                chkSupVDateRange.Checked = xFlag;
                chkSupResDateRange.Checked = xFlag;
                chkSupStoreDateRange.Checked = xFlag;
                chkProdMCDateRange.Checked = xFlag;
                chkProdResDateRange.Checked = xFlag;
                chkConMCDateRange.Checked = xFlag;
                chkConResDateRange.Checked = xFlag;
                chkIssueItemDateRange.Checked = xFlag;
                chkIssueResDateRange.Checked = xFlag;
                chkTransferInStoreDate.Checked = xFlag;
                chkTransferResDate.Checked = xFlag;
                chkTransferOutDate.Checked = xFlag;
                chkTranVehDateRange.Checked = xFlag;
                chkTranResDateRange.Checked = xFlag;
                chkStockResDateRange.Checked = xFlag;
                chkStockStoreDateRange.Checked = xFlag;
                chkConVsProdDateRange.Checked = xFlag;
                ChkProcAuditDateRange.Checked = xFlag;
            }
            catch
            {


            }
        }

        private void chkSupResDateRange_CheckedChanged(object sender, EventArgs e)
        {
            SelectDateChk(chkSupResDateRange.Checked);
        }

        private void chkSupStoreDateRange_CheckedChanged(object sender, EventArgs e)
        {
            SelectDateChk(chkSupStoreDateRange.Checked);
        }

        private void chkProdMCDateRange_CheckedChanged(object sender, EventArgs e)
        {
            SelectDateChk(chkProdMCDateRange.Checked);
        }

        private void chkProdResDateRange_CheckedChanged(object sender, EventArgs e)
        {
            SelectDateChk(chkProdResDateRange.Checked);
        }

        private void chkConMCDateRange_CheckedChanged(object sender, EventArgs e)
        {
            SelectDateChk(chkConMCDateRange.Checked);
        }

        private void chkConResDateRange_CheckedChanged(object sender, EventArgs e)
        {
            SelectDateChk(chkConResDateRange.Checked);
        }

        private void chkIssueItemDateRange_CheckedChanged(object sender, EventArgs e)
        {
            SelectDateChk(chkIssueItemDateRange.Checked);

        }

        private void chkIssueResDateRange_CheckedChanged(object sender, EventArgs e)
        {
            SelectDateChk(chkIssueResDateRange.Checked);

        }

        private void chkTransferInStoreDate_CheckedChanged(object sender, EventArgs e)
        {
            SelectDateChk(chkTransferInStoreDate.Checked);
        }

        private void chkTransferResDate_CheckedChanged(object sender, EventArgs e)
        {
            SelectDateChk(chkTransferResDate.Checked);
        }

        private void chkTransferOutDate_CheckedChanged(object sender, EventArgs e)
        {
            SelectDateChk(chkTransferOutDate.Checked);
        }

        private void chkTranVehDateRange_CheckedChanged(object sender, EventArgs e)
        {
            SelectDateChk(chkTranVehDateRange.Checked);
        }

        private void chkTranResDateRange_CheckedChanged(object sender, EventArgs e)
        {
            SelectDateChk(chkTranResDateRange.Checked);
        }

        private void chkStockResDateRange_CheckedChanged(object sender, EventArgs e)
        {
            SelectDateChk(chkStockResDateRange.Checked);
        }

        private void chkSupVDateRange_CheckedChanged(object sender, EventArgs e)
        {
            SelectDateChk(chkSupVDateRange.Checked);
        }

        /// <summary>
        /// Stores the key of the selected quantity type in `mQtyFlag`. The value falls back to
        /// "101" when nothing is selected or the item is not a string pair.
        /// </summary>
        private void SetQtyFlag(ComboBox cmb)
        {
            mQtyFlag = "101";
            try
            {
                if (cmb.SelectedItem is null)
                    return;
                mQtyFlag = ((KeyValuePair<string, string>)cmb.SelectedItem).Key;
            }
            catch
            {
            }
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
