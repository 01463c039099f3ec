/*
 * Drives six report tabs on this form, each backed by its own spreadsheet control: supply/storage,
 * production by processor, production by resource, consumption by processor, consumption by
 * resource, and issue by item. Generate handlers build a summary worksheet named after the shared
 * mDef6 definition. They pass that sheet to a report class together with an open connection, the
 * tab's date-range check box and mQtyFlag. Details handlers read the cell the user selected on
 * that summary sheet, resolve a processor and a resource from its row and a header cell, and fill
 * a drill-down sheet for that pair. Monthly handlers fill a monthly sheet in the same document,
 * and each date label opens the shared date-range picker.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraGantt;
using Microsoft.Data.SqlClient;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CQBClasses;
using CQ_PTM_DLL;

namespace DaldaDex
{
    public partial class frmRTRep1 : Form
    {
        /// <summary>
        /// Builds the supply/storage summary sheet. The sheet name comes from mDef6.xName, so
        /// generating again with the same definition writes into the same sheet. The Details and
        /// Monthly handlers later look the sheet up by that same name.
        /// </summary>
        private void btnSupStoreGenerate_Click(object sender, EventArgs e)
        {
            // The connection is created outside try so that finally can close it on every path;
            // closing a SqlConnection that was never opened does nothing, so the early return
            // below is harmless.
            SqlConnection xConn = new(GVar.ConnString.CQPrj);

            try
            {
                // With nothing picked in the combo there is nothing to report; returning here
                // still runs finally.
                if (cmbSupS.SelectedItem == null)
                {
                    return;
                }

                xConn.Open();
                // The wait cursor is set only after the connection opens; the finally block puts
                // the default cursor back on every path.
                this.Cursor = Cursors.WaitCursor;

                string xName = mDef6.xName;
                // CheckWSExists runs before the Worksheets indexer below, which looks the sheet up
                // by xName. BeginUpdate then holds back redraw while the report writes its cells.
                DevExp.CheckWSExists(SpShSupStore.Document, xName);
                SpShSupStore.BeginUpdate();

                Worksheet SpWSup = SpShSupStore.Document.Worksheets[xName];
                StyleCollection xStyles = SpShSupStore.Document.Styles;
                // The BOLD style is checked here, before the styles collection is handed to the
                // report class.
                DevExp.CheckWBStyle(SpShSupStore.Document, "BOLD");

                // SetQtyFlag runs with this tab's quantity-type combo before mQtyFlag is passed
                // on, so any change it makes to that shared field is what the report receives.
                SetQtyFlag(this.cmbSupStoQtyType);

                // The check box decides whether the report uses the date range picked through
                // SelectDateRange.
                RTRep13s.xGenRep(mDef6, xConn, SpWSup, xStyles, chkSupStoreDateRange.Checked, mQtyFlag);

                // Activating the filled sheet brings it to the front for the user.
                SpShSupStore.Document.Worksheets.ActiveWorksheet = SpWSup;
            }
            catch
            {
                this.Cursor = Cursors.Default;
            }
            finally
            {
                // Ends the update block opened on the control, so the spreadsheet redraws with the
                // new content.
                SpShSupStore.EndUpdate();
                xConn.Close();
                this.Cursor = Cursors.Default;

            }
        }

        /// <summary>
        /// Drills down from one cell of the supply/storage summary. Column 0 of the selected row
        /// holds a processor ID, and a header row holds resource names, so the selected cell picks
        /// out one processor and resource pair. The result goes to its own worksheet, named after
        /// the pair, which is then shown.
        /// </summary>
        private void btnSupStoreDetails_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new(GVar.ConnString.CQPrj);

            try
            {
                // The cursor is set before the checks, so every early return below passes through
                // finally, which restores it.
                this.Cursor = Cursors.WaitCursor;

                if (cmbSupS.SelectedItem == null)
                {
                    return;
                }

                string xWSName = mDef6.xName;

                // The summary sheet only exists once Generate has run for this definition; without
                // it there is nothing to drill into.
                if (SpShSupStore.Document.Worksheets.Contains(xWSName) == false)
                {
                    return;
                }

                Worksheet SpWSSup = SpShSupStore.Document.Worksheets[xWSName];
                CellRange cell = SpWSSup.SelectedCell;

                // An empty selection ends the handler. If several cells are selected, only the
                // first one, cell[0], is used.
                if (cell.Count() == 0)
                {
                    return;
                }

                int rIndex = cell[0].RowIndex;

                Processor xProc1 = new();
                // Column 0 of the selected row must hold a known processor ID. A miss, for example
                // on a header or blank row, shows a message and stops.
                if (Processors.xGetByID(SpWSSup.Rows[rIndex][0].Value.ToString(), out xProc1) == false)
                {
                    _ = MessageBox.Show("Please Select a Valid Row");
                    return;
                }

                int xResRow = -1;
                // GetHeaderRowIndex returns, through xResRow, the row whose cells name the
                // resources for the selected row; a false result ends the handler without a
                // message.
                if (GetHeaderRowIndex(SpWSSup, rIndex, out xResRow) == false)
                {
                    return;
                }

                int cIndex = cell[0].ColumnIndex;
                Resource xRes = new();
                // The cell at the header row in the selected column gives the resource name under
                // which the clicked value sits.
                if (Resources.xGetByName(SpWSSup.Columns[cIndex][xResRow].Value.ToString(), out xRes) == false)
                {
                    _ = MessageBox.Show("Invalid Resource");
                    return;
                }

                // Example: processor "Mixer01" and resource "PalmOilRefinedBlend" give
                // "Supply_Mixer01_PalmOilRefinedBlend", which is 34 characters, so it is cut to
                // the first 30: "Supply_Mixer01_PalmOilRefinedB".
                string xWBName = "Supply_" + xProc1.xName + "_" + xRes.xName;

                // Cutting to 30 keeps the name under the 31-character sheet-name limit of Excel
                // workbooks. Two pairs whose names match in their first 30 characters write to the
                // same sheet.
                if (xWBName.Length > 30)
                {
                    xWBName = xWBName.Substring(0, 30);
                }

                DevExp.CheckWSExists(SpShSupStore.Document, xWBName);
                // The drill-down sheet is made active before the connection opens, so it is
                // already in front while the report runs.
                SpShSupStore.Document.Worksheets.ActiveWorksheet = SpShSupStore.Document.Worksheets[xWBName];

                xConn.Open();
                // Here the update block is opened on the Document, not on the control as in
                // Generate, and finally ends it on the Document to match.
                SpShSupStore.Document.BeginUpdate();


                Worksheet SpWP = SpShSupStore.Document.Worksheets[xWBName];
                StyleCollection xStyles = SpShSupStore.Document.Styles;

                // RTRep13s fills the drill-down for the chosen processor and resource, applying
                // the tab's date-range setting.
                RTRep13s.xGenRep_Details_Supply(xConn, SpWP, xStyles, xProc1, xRes, chkSupStoreDateRange.Checked);

                SpShSupStore.Document.Worksheets.ActiveWorksheet = SpWP;

            }
            catch (Exception ex)
            {
                // Failed lookups, connection errors and report errors all end here and are shown
                // as a message.
                _ = MessageBox.Show(ex.Message);
            }
            finally
            {
                xConn.Close();
                this.Cursor = Cursors.Default;
                SpShSupStore.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Fills a monthly sheet in the supply/storage document named "Monthly_" plus the
        /// definition name; for example, a definition named "North" gives "Monthly_North". The
        /// report receives mDef6.xProcSS, not the selected cell.
        /// </summary>
        private void btnSupStoreMonthlyDetails_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new(GVar.ConnString.CQPrj);

            try
            {
                if (cmbSupS.SelectedItem == null)
                {
                    return;
                }
                xConn.Open();

                this.Cursor = Cursors.WaitCursor;
                string s1 = mDef6.xProcSS;
                // SpWS starts out as the currently active sheet and is replaced by the monthly
                // sheet once that sheet is found.
                Worksheet LastSelected = SpShSupStore.ActiveWorksheet;
                SpShSupStore.BeginUpdate();
                string Monthly = "Monthly_" + mDef6.xName;

                StyleCollection xStyles = SpShSupStore.Document.Styles;
                DevExp.CheckWBStyle(SpShSupStore.Document, "BOLD");
                Worksheet SpWS = LastSelected;
                DevExp.CheckWSExists(SpShSupStore.Document, Monthly);
                // If the monthly sheet is still absent after CheckWSExists, the handler returns
                // instead of letting the report write into the previously active sheet.
                if (SpShSupStore.Document.Worksheets.Contains(Monthly) == false)
                {
                    return;
                }
                else
                {
                    SpWS = SpShSupStore.Document.Worksheets[Monthly];
                }

                // RTRep13s builds the monthly breakdown, using the same date-range check box as
                // the other supply/storage reports.
                RTRep13s.xGenRep_Monthly(xConn, s1, SpWS, xStyles, chkSupStoreDateRange.Checked);
                SpShSupStore.Document.Worksheets.ActiveWorksheet = SpWS;
            }
            catch
            {
                this.Cursor = Cursors.Default;
            }
            finally
            {
                SpShSupStore.EndUpdate();
                xConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Every tab's date label calls the same SelectDateRange, so the range picked is shared by
        /// all tabs; each tab's check box decides whether its reports use it.
        /// </summary>
        private void lblSupStoreDate_Click(object sender, EventArgs e)
        {
            SelectDateRange();
        }

        /// <summary>
        /// Builds the production-by-processor summary with RTRep21s. It follows the same steps as
        /// the supply/storage Generate, but uses this tab's combo, check box and quantity-type
        /// combo.
        /// </summary>
        private void btnProdMCGenerate_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new(GVar.ConnString.CQPrj);
            try
            {
                if (cmbProdM.SelectedItem == null)
                {
                    return;
                }

                xConn.Open();
                this.Cursor = Cursors.WaitCursor;

                string xName = mDef6.xName;
                DevExp.CheckWSExists(SpShProdMC.Document, xName);
                SpShProdMC.BeginUpdate();

                Worksheet SpWP = SpShProdMC.Document.Worksheets[xName];
                StyleCollection xStyles = SpShProdMC.Document.Styles;
                DevExp.CheckWBStyle(SpShProdMC.Document, "BOLD");

                // The quantity flag is taken from this tab's own combo just before RTRep21s reads
                // it.
                SetQtyFlag(this.cmbProdMCQtyType);

                RTRep21s.xGenRep(mDef6, xConn, SpWP, xStyles, chkProdMCDateRange.Checked, mQtyFlag);

                SpShProdMC.Document.Worksheets.ActiveWorksheet = SpWP;
            }
            catch
            {
                this.Cursor = Cursors.Default;
            }
            finally
            {
                SpShProdMC.EndUpdate();
                xConn.Close();
                this.Cursor = Cursors.Default;

            }
        }

        /// <summary>
        /// Drills down from the production-by-processor summary. The row gives the processor ID in
        /// column 0, the header row gives the resource name, and RTRep91s fills a sheet named
        /// "Prod_" plus processor and resource.
        /// </summary>
        private void btnProdMCDetail_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new(GVar.ConnString.CQPrj);

            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (cmbProdM.SelectedItem == null)
                {
                    return;
                }

                string xWSName = mDef6.xName;
                if (SpShProdMC.Document.Worksheets.Contains(xWSName) == false)
                {
                    return;
                }

                Worksheet SpWP = SpShProdMC.Document.Worksheets[xWSName];

                CellRange cell = SpWP.SelectedCell;
                if (cell.Count() == 0)
                {
                    return;
                }

                int rIndex = cell[0].RowIndex;
                Processor xProc1 = new();
                // The row must have values in both columns 0 and 2. The null tests come first in
                // the || chain, so ToString is only reached on a non-null value.
                if (SpWP.Rows[rIndex][0].Value == null || SpWP.Rows[rIndex][2].Value == null || Processors.xGetByID(SpWP.Rows[rIndex][0].Value.ToString(), out xProc1) == false)
                {
                    MessageBox.Show("Please Select a Valid Row");
                    return;
                }

                int xResRow = -1;
                // The header row is found from the selected row, as on the supply tab; a false
                // result ends the handler without a message.
                if (GetHeaderRowIndex(SpWP, cell[0].RowIndex, out xResRow) == false)
                {
                    return;
                }

                Resource xRes = new();
                int xResCI = cell[0].ColumnIndex;
                // The resource name is read from the header row in the selected column.
                if (Resources.xGetByName(SpWP.Columns[xResCI][xResRow].Value.ToString(), out xRes) == false)
                {
                    MessageBox.Show("Please Select a Valid Coloumn");
                    return;
                }

                // Uses the same "Prod_" naming as the production-by-resource drill-down, so one
                // pair gives the same sheet name on both tabs, each in its own document.
                string xWBName = "Prod_" + xProc1.xName + "_" + xRes.xName;
                // As on the supply tab, the name is cut to 30 characters.
                if (xWBName.Length > 30)
                {
                    xWBName = xWBName.Substring(0, 30);
                }

                DevExp.CheckWSExists(SpShProdMC.Document, xWBName);
                SpShProdMC.Document.Worksheets.ActiveWorksheet = SpShProdMC.Document.Worksheets[xWBName];

                xConn.Open();
                SpShProdMC.Document.BeginUpdate();
                Worksheet SpWP1 = SpShProdMC.Document.Worksheets[xWBName];
                StyleCollection xStyles = SpShProdMC.Document.Styles;

                // RTRep91s produces the production drill-down for both production tabs.
                RTRep91s.xGenRep_Details_Prod(xConn, SpWP1, xStyles, xProc1, xRes, chkProdMCDateRange.Checked);

                SpShProdMC.Document.Worksheets.ActiveWorksheet = SpWP1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                xConn.Close();
                this.Cursor = Cursors.Default;
                SpShProdMC.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Fills "Monthly_" plus the definition name in the production-by-processor document,
        /// passing mDef6.xProcSS to RTRep21s. Unlike the supply monthly handler, it first requires
        /// the summary sheet to exist.
        /// </summary>
        private void btnProdMCDetailsMonthly_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new(GVar.ConnString.CQPrj);

            try
            {
                if (cmbProdM.SelectedItem == null)
                {
                    return;
                }

                xConn.Open();
                this.Cursor = Cursors.WaitCursor;
                string s1 = mDef6.xProcSS;
                string sWSName = mDef6.xName;
                // The monthly report runs only after Generate has created the summary sheet for
                // this definition.
                if (SpShProdMC.Document.Worksheets.Contains(sWSName) == false)
                {
                    return;
                }
                SpShProdMC.BeginUpdate();
                Worksheet LastSelected = SpShProdMC.Document.Worksheets[sWSName];
                string Monthly = "Monthly_" + mDef6.xName;
                StyleCollection xStyles = SpShProdMC.Document.Styles;

                DevExp.CheckWBStyle(SpShProdMC.Document, "BOLD");

                Worksheet SpWS = LastSelected;
                DevExp.CheckWSExists(SpShProdMC.Document, Monthly);
                // As on the supply tab, the handler stops if the monthly sheet is still missing
                // rather than writing into the summary sheet.
                if (SpShProdMC.Document.Worksheets.Contains(Monthly) == false)
                {
                    return;
                }
                else
                {
                    SpWS = SpShProdMC.Document.Worksheets[Monthly];
                }

                RTRep21s.xGenRep_Monthly(xConn, s1, SpWS, xStyles, chkProdMCDateRange.Checked);
                SpShProdMC.Document.Worksheets.ActiveWorksheet = SpWS;
            }
            catch
            {
                this.Cursor = Cursors.Default;
            }
            finally
            {
                SpShProdMC.EndUpdate();
                xConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void lblProdMCDate_Click(object sender, EventArgs e)
        {
            SelectDateRange();
        }

        /// <summary>
        /// Builds the production-by-resource summary with RTRep22s, using this tab's combo,
        /// date-range check box and quantity-type combo.
        /// </summary>
        private void btnProdResGenerate_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new(GVar.ConnString.CQPrj);

            try
            {
                if (cmbProdR.SelectedItem == null)
                {
                    return;
                }

                xConn.Open();
                this.Cursor = Cursors.WaitCursor;

                string xName = mDef6.xName;

                DevExp.CheckWSExists(SpShProdRes.Document, xName);
                SpShProdRes.BeginUpdate();

                Worksheet SpWBProdRes = SpShProdRes.Document.Worksheets[xName];
                StyleCollection xStyles = SpShProdRes.Document.Styles;
                DevExp.CheckWBStyle(SpShProdRes.Document, "BOLD");

                // The quantity flag comes from this tab's own combo and is set before the report
                // reads mQtyFlag.
                SetQtyFlag(this.cmbProdResQtyType);

                RTRep22s.xGenRep(mDef6, xConn, SpWBProdRes, xStyles, chkProdResDateRange.Checked, mQtyFlag);

                SpShProdRes.Document.Worksheets.ActiveWorksheet = SpWBProdRes;
            }
            catch
            {
                this.Cursor = Cursors.Default;
            }
            finally
            {
                SpShProdRes.EndUpdate();
                xConn.Close();
                this.Cursor = Cursors.Default;

            }

        }

        private void lblProdResDate_Click(object sender, EventArgs e)
        {
            SelectDateRange();
        }

        /// <summary>
        /// Drill-down for production by resource. The layout is the reverse of the processor tab:
        /// column 0 of the selected row holds a resource ID, and the header row holds processor
        /// names.
        /// </summary>
        private void btnProdResDetails_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new(GVar.ConnString.CQPrj);

            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (cmbProdR.SelectedItem == null)
                {
                    return;
                }

                string xWSName = mDef6.xName;
                if (SpShProdRes.Document.Worksheets.Contains(xWSName) == false)
                {
                    return;
                }

                Worksheet SpWP = SpShProdRes.Document.Worksheets[xWSName];
                CellRange cell = SpWP.SelectedCell;
                if (cell.Count() == 0)
                {
                    return;
                }

                int rIndex = cell[0].RowIndex;
                int xResRow = -1;
                // The header row must be found before the processor can be read from the selected
                // column.
                if (GetHeaderRowIndex(SpWP, cell[0].RowIndex, out xResRow) == false)
                {
                    return;
                }

                Processor xProc1 = new();
                int xPCol = cell[0].ColumnIndex;
                // The processor is looked up by the name in the header cell above the selection.
                if (Processors.xGetByName(SpWP.Columns[xPCol][xResRow].Value.ToString(), out xProc1) == false)
                {
                    _ = MessageBox.Show("Please Select a Valid Row");
                    return;
                }

                Resource xRes = new();
                // The resource is looked up by the ID in column 0 of the selected row.
                string xResID = (SpWP.Rows[rIndex][0].Value).ToString();
                if (Resources.xGetByID(xResID, out xRes) == false)
                {
                    _ = MessageBox.Show("Invalid Resource.");
                    return;
                }

                string xWBName = "Prod_" + xProc1.xName + "_" + xRes.xName;
                if (xWBName.Length > 30)
                {
                    xWBName = xWBName.Substring(0, 30);
                }

                DevExp.CheckWSExists(SpShProdRes.Document, xWBName);
                SpShProdRes.Document.Worksheets.ActiveWorksheet = SpShProdRes.Document.Worksheets[xWBName];

                xConn.Open();
                SpShProdRes.Document.BeginUpdate();
                Worksheet SpWP1 = SpShProdRes.Document.Worksheets[xWBName];
                StyleCollection xStyles = SpShProdRes.Document.Styles;

                // The same RTRep91s method as the processor tab fills the sheet, with this tab's
                // date-range setting.
                RTRep91s.xGenRep_Details_Prod(xConn, SpWP1, xStyles, xProc1, xRes, chkProdResDateRange.Checked);

                SpShProdRes.Document.Worksheets.ActiveWorksheet = SpWP1;
            }
            catch (Exception ex)
            {
                _ = MessageBox.Show(ex.Message);
            }
            finally
            {
                xConn.Close();
                this.Cursor = Cursors.Default;
                SpShProdRes.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Fills the production-by-resource monthly sheet, passing mDef6.xRes1SS to RTRep22s. The
        /// sheet name is always "Monthly", so each definition on this tab writes into that one
        /// sheet.
        /// </summary>
        private void btnProdResDetailsMonthly_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new(GVar.ConnString.CQPrj);

            try
            {
                if (cmbProdR.SelectedItem == null)
                {
                    return;
                }

                xConn.Open();
                this.Cursor = Cursors.WaitCursor;
                string s1 = mDef6.xRes1SS;
                string sWSName = mDef6.xName;
                // The monthly report needs the summary sheet for the current definition to exist
                // first.
                if (SpShProdRes.Document.Worksheets.Contains(sWSName) == false)
                {
                    return;
                }
                SpShProdRes.BeginUpdate();
                Worksheet LastSelected = SpShProdRes.Document.Worksheets[sWSName];
                string Monthly = "Monthly";
                StyleCollection xStyles = SpShProdRes.Document.Styles;

                DevExp.CheckWBStyle(SpShProdRes.Document, "BOLD");

                Worksheet SpWS = LastSelected;
                DevExp.CheckWSExists(SpShProdRes.Document, Monthly);
                if (SpShProdRes.Document.Worksheets.Contains(Monthly) == false)
                {
                    return;
                }
                else
                {
                    SpWS = SpShProdRes.Document.Worksheets[Monthly];
                }

                RTRep22s.xGenRep_Monthly(xConn, s1, SpWS, xStyles, chkProdResDateRange.Checked);
                SpShProdRes.Document.Worksheets.ActiveWorksheet = SpWS;
            }
            catch
            {
                this.Cursor = Cursors.Default;
            }
            finally
            {
                SpShProdRes.EndUpdate();
                xConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Drill-down for consumption by processor. The row gives the processor ID and the header
        /// row gives the resource name, and RTRep32s fills a sheet named "Con_" plus processor and
        /// resource. The sheet is made active before the report runs and is not activated again
        /// afterwards.
        /// </summary>
        private void btnConMCDetail_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            // This flag records whether BeginUpdate has run, so that finally can pair EndUpdate
            // with it.
            bool xUpdating = false;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (cmbConM.SelectedItem == null)
                {
                    return;
                }

                string xWSName = mDef6.xName;
                if (SpShConMC.Document.Worksheets.Contains(xWSName) == false)
                {
                    return;
                }

                Worksheet SpWP = SpShConMC.Document.Worksheets[xWSName];

                CellRange cell = SpWP.SelectedCell;
                if (cell.Count() == 0)
                {
                    return;
                }

                int rIndex = cell[0].RowIndex;
                Processor xProc1 = new();
                // Column 0 of the selected row must hold a known processor ID.
                if (Processors.xGetByID(SpWP.Rows[rIndex][0].Value.ToString(), out xProc1) == false)
                {
                    _ = MessageBox.Show("Please Select a Valid Row");
                    return;
                }

                int xResRow = -1;
                if (GetHeaderRowIndex(SpWP, cell[0].RowIndex, out xResRow) == false)
                {
                    return;
                }

                int cIndex = cell[0].ColumnIndex;
                Resource xRes = new Resource();
                if (Resources.xGetByName(SpWP.Columns[cIndex][xResRow].Value.ToString(), out xRes) == false)
                {
                    _ = MessageBox.Show("InValid Resource");
                    return;
                }

                // Same 30-character cut as the other drill-downs; the "Con_" prefix is also used
                // by the consumption-by-resource drill-down.
                string xWBName = "Con_" + xProc1.xName + "_" + xRes.xName;
                if (xWBName.Length > 30)
                {
                    xWBName = xWBName.Substring(0, 30);
                }

                DevExp.CheckWSExists(SpShConMC.Document, xWBName);

                SpShConMC.Document.Worksheets.ActiveWorksheet = SpShConMC.Document.Worksheets[xWBName];

                xConn.Open();
                // From here on an exception still reaches EndUpdate, which runs in finally.
                // Errors are shown in a message.
                SpShConMC.Document.BeginUpdate();
                // Set only after BeginUpdate succeeds. Every early return above leaves it false,
                // so finally never calls EndUpdate without a matching BeginUpdate.
                xUpdating = true;

                Worksheet SpWP1 = SpShConMC.Document.Worksheets[xWBName];
                StyleCollection xStyles = SpShConMC.Document.Styles;

                RTRep32s.xGenRep_Details_Con(xConn, SpWP1, xStyles, xProc1, xRes, chkConMCDateRange.Checked);
            }
            catch (Exception ex)
            {
                _ = MessageBox.Show(ex.Message);
            }
            finally
            {
                xConn.Close();
                this.Cursor = Cursors.Default;
                if (xUpdating) SpShConMC.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Builds the consumption-by-processor summary with RTRep31s, using this tab's combo, check
        /// box and quantity-type combo.
        /// </summary>
        private void btnConMCGenerate_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new(GVar.ConnString.CQPrj);
            try
            {
                if (cmbConM.SelectedItem == null)
                {
                    return;
                }

                xConn.Open();
                this.Cursor = Cursors.WaitCursor;

                string xName = mDef6.xName;

                DevExp.CheckWSExists(SpShConMC.Document, xName);
                SpShConMC.BeginUpdate();

                Worksheet SpWP = SpShConMC.Document.Worksheets[xName];
                StyleCollection xStyles = SpShConMC.Document.Styles;
                DevExp.CheckWBStyle(SpShConMC.Document, "BOLD");

                // The quantity flag for this tab is read from its own combo before mQtyFlag is
                // passed on.
                SetQtyFlag(this.cmbConMCQtyType);

                RTRep31s.xGenRep(mDef6, xConn, SpWP, xStyles, chkConMCDateRange.Checked, mQtyFlag);
                SpShConMC.Document.Worksheets.ActiveWorksheet = SpWP;

            }
            catch
            {
                this.Cursor = Cursors.Default;
            }
            finally
            {
                SpShConMC.EndUpdate();
                xConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void lblConMCDate_Click(object sender, EventArgs e)
        {
            SelectDateRange();
        }

        /// <summary>
        /// Builds the consumption-by-resource summary with RTRep32s, the same class that fills the
        /// consumption-by-processor drill-down.
        /// </summary>
        private void btnConResGenerate_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new(GVar.ConnString.CQPrj);
            try
            {
                if (cmbConR.SelectedItem == null)
                {
                    return;
                }
                xConn.Open();
                this.Cursor = Cursors.WaitCursor;

                string xName = mDef6.xName;
                DevExp.CheckWSExists(SpShConRes.Document, xName);
                SpShConRes.BeginUpdate();

                Worksheet SpWBConRes = SpShConRes.Document.Worksheets[xName];

                StyleCollection xStyles = SpShConRes.Document.Styles;

                DevExp.CheckWBStyle(SpShConRes.Document, "BOLD");

                // The quantity flag for this tab is read from its own combo before mQtyFlag is
                // passed on.
                SetQtyFlag(this.cmbConResQtyType);

                RTRep32s.xGenRep(mDef6, xConn, SpWBConRes, xStyles, chkConResDateRange.Checked, mQtyFlag);

                SpShConRes.Document.Worksheets.ActiveWorksheet = SpWBConRes;

            }
            catch
            {
                this.Cursor = Cursors.Default;
            }
            finally
            {
                SpShConRes.EndUpdate();
                xConn.Close();
                this.Cursor = Cursors.Default;
            }

        }

        private void lblConResDate_Click(object sender, EventArgs e)
        {
            SelectDateRange();
        }

        /// <summary>
        /// Drill-down for consumption by resource. Column 0 of the row holds a resource ID, and the
        /// processor name is read from row index 2 of the selected column; this tab does not call
        /// GetHeaderRowIndex.
        /// </summary>
        private void btnConResDetails_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new(GVar.ConnString.CQPrj);
            // As in the consumption-by-processor drill-down, this flag keeps EndUpdate in finally
            // paired with BeginUpdate.
            bool xUpdating = false;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (cmbConR.SelectedItem == null)
                {
                    return;
                }
                string xWSName = mDef6.xName;
                if (SpShConRes.Document.Worksheets.Contains(xWSName) == false)
                {
                    return;
                }

                Worksheet SpWP = SpShConRes.Document.Worksheets[xWSName];

                CellRange cell = SpWP.SelectedCell;
                if (cell.Count() == 0)
                {
                    return;
                }

                int rIndex = cell[0].RowIndex;

                // Checking for null first means the ToString call below only runs on a cell that
                // has a value.
                if (SpWP.Rows[rIndex][0].Value == null)
                {
                    _ = MessageBox.Show("Please Select a Valid Row");
                    return;
                }
                Resource xRes = new();
                string xResID = SpWP.Rows[rIndex][0].Value.ToString();
                if (Resources.xGetByID(xResID, out xRes) == false)
                {
                    _ = MessageBox.Show("Invalid Resource.");
                    return;
                }

                int cIndex = cell[0].ColumnIndex;
                // Row index 2 of the selected column must hold a processor name; a blank cell
                // there means the click was outside the processor columns.
                if (SpWP.Columns[cIndex][2].Value == null)
                {
                    _ = MessageBox.Show("Please Select a Valid Coloumn");
                    return;
                }
                string xColName = SpWP.Columns[cIndex][2].Value.ToString();
                Processor xProc1 = new();
                if (Processors.xGetByName(xColName, out xProc1) == false)
                {
                    _ = MessageBox.Show("Invalid Processor.");
                    return;
                }
                // Same "Con_" naming as the consumption-by-processor drill-down, cut to 30
                // characters below.
                string xWBName = "Con_" + xProc1.xName + "_" + xRes.xName;

                if (xWBName.Length > 30)
                {
                    xWBName = xWBName.Substring(0, 30);
                }

                DevExp.CheckWSExists(SpShConRes.Document, xWBName);

                SpShConRes.Document.Worksheets.ActiveWorksheet = SpShConRes.Document.Worksheets[xWBName];

                xConn.Open();
                SpShConRes.Document.BeginUpdate();
                xUpdating = true;

                Worksheet SpWP1 = SpShConRes.Document.Worksheets[xWBName];
                StyleCollection xStyles = SpShConRes.Document.Styles;

                // RTRep91s, the class behind the production drill-downs, also fills this
                // consumption drill-down.
                RTRep91s.xGenRep_Details_Con(xConn, SpWP1, xStyles, xProc1, xRes, chkConResDateRange.Checked);

            }
            catch (Exception ex)
            {
                _ = MessageBox.Show(ex.Message);
            }
            finally
            {
                xConn.Close();
                this.Cursor = Cursors.Default;
                // EndUpdate runs only when BeginUpdate above has been reached.
                if (xUpdating) SpShConRes.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Fills a sheet always named "Monthly" in the consumption-by-resource document. The
        /// Resource passed to RTRep32s is constructed here and not looked up from the selection.
        /// </summary>
        private void btnConResDetailsMonthly_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new(GVar.ConnString.CQPrj);

            try
            {
                if (cmbConR.SelectedItem == null)
                {
                    return;
                }

                xConn.Open();
                this.Cursor = Cursors.WaitCursor;

                string sWSName = mDef6.xName;

                // As on the other resource tab, the summary sheet must exist before the monthly
                // report runs.
                if (SpShConRes.Document.Worksheets.Contains(sWSName) == false)
                {
                    return;
                }

                SpShConRes.BeginUpdate();
                Worksheet LastSelected = SpShConRes.Document.Worksheets[sWSName];

                Resource xRes = new Resource();

                string Monthly = "Monthly";
                StyleCollection xStyles = SpShConRes.Document.Styles;
                DevExp.CheckWBStyle(SpShConRes.Document, "BOLD");

                Worksheet SpWS = LastSelected;
                DevExp.CheckWSExists(SpShConRes.Document, Monthly);
                // The handler stops if the "Monthly" sheet is still absent after CheckWSExists.
                if (SpShConRes.Document.Worksheets.Contains(Monthly) == false)
                {
                    return;
                }
                else
                {
                    SpWS = SpShConRes.Document.Worksheets[Monthly];
                }

                RTRep32s.xGenRep_Monthly(xConn, xRes, SpWS, xStyles, chkConResDateRange.Checked);
                SpShConRes.Document.Worksheets.ActiveWorksheet = SpWS;

            }
            catch
            {
                this.Cursor = Cursors.Default;
            }
            finally
            {
                SpShConRes.EndUpdate();
                xConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the issue-by-item summary with RTRep41s. It follows the same steps as the other
        /// Generate handlers, with this tab's combo, date-range check box and quantity-type combo.
        /// </summary>
        private void btnIssueItemGenerate_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new(GVar.ConnString.CQPrj);
            try
            {
                if (cmbIssI.SelectedItem == null)
                {
                    return;
                }
                xConn.Open();
                this.Cursor = Cursors.WaitCursor;

                string xName = mDef6.xName;
                DevExp.CheckWSExists(SpShIssueItem.Document, xName);
                SpShIssueItem.BeginUpdate();

                Worksheet SpWS = SpShIssueItem.Document.Worksheets[xName];

                StyleCollection xStyles = SpShIssueItem.Document.Styles;

                DevExp.CheckWBStyle(SpShIssueItem.Document, "BOLD");

                // The quantity flag for the issue tab comes from its own combo and is set just
                // before mQtyFlag is passed to RTRep41s.
                SetQtyFlag(this.cmbIssItemQtyType);

                RTRep41s.xGenRep(mDef6, xConn, SpWS, xStyles, chkIssueItemDateRange.Checked, mQtyFlag);

                SpShIssueItem.Document.Worksheets.ActiveWorksheet = SpWS;

            }
            catch
            {
                this.Cursor = Cursors.Default;
            }
            finally
            {
                SpShIssueItem.EndUpdate();
                xConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
    }
}
