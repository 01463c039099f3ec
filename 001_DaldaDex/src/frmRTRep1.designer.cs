using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraEditors;

namespace DaldaDex
{
    public partial class frmRTRep1 : Form
    {
        private void btnIssueItemDetails_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (cmbIssI.SelectedItem == null) return;
                string selectedName = mDef6.xName;
                if (!this.SpShIssueItem.Document.Worksheets.Contains(selectedName)) return;
                Worksheet wsFrom = this.SpShIssueItem.Document.Worksheets[selectedName];
                CellRange selection = wsFrom.SelectedCell;
                if (selection.Count() == 0) return;
                int nCellCol = selection[0].ColumnIndex;
                int nCellRow = selection[0].RowIndex;

                int hRow = -1; ;
                if (!GetHeaderRowIndex(wsFrom, nCellRow, out hRow))
                    return;

                Resource r = new Resource();
                //we use rows id of resource
                if (!Resources.xGetByID(wsFrom.Rows[nCellRow][0].Value.ToString(), out r))
                {
                    MessageBox.Show("Please Select a Valid Row"); return;
                }
                Resource iss = new Resource();
                if (!Resources.xGetByName(wsFrom.Rows[hRow][nCellCol].Value.ToString(), out iss))
                {
                    MessageBox.Show("Invalid Resource."); return;
                }
                string newName = "Issue_" + r.xName + "_" + iss.xName;
                if (newName.Length > 30) newName = newName.Substring(0, 30);
                DevExp.CheckWSExists(this.SpShIssueItem.Document, newName);
                this.SpShIssueItem.Document.Worksheets.ActiveWorksheet = this.SpShIssueItem.Document.Worksheets[newName];
                DBConn.Open();
                this.SpShIssueItem.Document.BeginUpdate();
                Worksheet wsTo = this.SpShIssueItem.Document.Worksheets[newName];
                StyleCollection Styles = this.SpShIssueItem.Document.Styles;
                RTRep41s.xGenRep_Details(DBConn, wsTo, Styles, r, iss, chkConMCDateRange.Checked);
            }
            catch { }
            finally
            {
                this.SpShIssueItem.Document.EndUpdate();
                DBConn.Close();
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void lblIssueItemDate_Click(object sender, EventArgs e)
        {
            SelectDateRange();
        }

        #region -------Iss
        private void btnIssueResGenerate_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (cmbIssR.SelectedItem == null) return;
                DBConn.Open();
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string selectedName = mDef6.xName;
                DevExp.CheckWSExists(this.SpShIssueRes.Document, selectedName);
                this.SpShIssueRes.BeginUpdate();
                Worksheet wsTo = this.SpShIssueRes.Document.Worksheets[selectedName];
                StyleCollection Styles = this.SpShIssueRes.Document.Styles;

                DevExp.CheckWBStyle(this.SpShIssueRes.Document, "BOLD");
                SetQtyFlag(cmbIssResQtyType);
                RTRep42s.xGenRep(mDef6, DBConn, wsTo, Styles, chkIssueResDateRange.Checked, mQtyFlag);
                this.SpShIssueRes.Document.Worksheets.ActiveWorksheet = wsTo;

            }
            catch
            {
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            finally
            {
                this.SpShIssueRes.EndUpdate();
                DBConn.Close();
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void btnIssueResDetails_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (cmbIssR.SelectedItem == null) return;
                string selectedName = mDef6.xName;
                if (!this.SpShIssueRes.Document.Worksheets.Contains(selectedName)) return;
                Worksheet wsFrom = this.SpShIssueRes.Document.Worksheets[selectedName];
                CellRange selection = wsFrom.SelectedCell;
                if (selection.Count() == 0) return;
                int nCellCol = selection[0].ColumnIndex;
                int nCellRow = selection[0].RowIndex;

                int hRow = -1;
                if (!GetHeaderRowIndex(wsFrom, nCellRow, out hRow))
                    return;

                Resource iss = new Resource();
                if (!Resources.xGetByName(wsFrom.Rows[hRow][nCellCol].Value.ToString(), out iss))
                {
                    MessageBox.Show("Please Select a Valid Row"); return;
                }
                // find the selected resource using id key
                Resource r = new Resource();
                if (!Resources.xGetByID(wsFrom.Rows[nCellRow][0].Value.ToString(), out r))
                {
                    MessageBox.Show("Invalid Resource."); return;
                }
                string newName = "Issue_" + iss.xName+"_"+ r.xName;
                if (newName.Length > 30) newName = newName.Substring(0, 30);
                DevExp.CheckWSExists(this.SpShIssueRes.Document, newName);
                this.SpShIssueRes.Document.Worksheets.ActiveWorksheet = this.SpShIssueRes.Document.Worksheets[newName];
                DBConn.Open();
                this.SpShIssueRes.Document.BeginUpdate();
                Worksheet wsTo = this.SpShIssueRes.Document.Worksheets[newName];
                StyleCollection Styles = this.SpShIssueRes.Document.Styles;
                RTRep42s.xGenRep_Details(DBConn, wsTo, Styles, iss, r, chkIssueResDateRange.Checked);
            }
            catch { }
            finally
            {
                this.SpShIssueRes.Document.EndUpdate();
                DBConn.Close();
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void lblIssueResDate_Click(object sender, EventArgs e)
        {
            SelectDateRange();
        }

        #endregion

        #region -----Tra-V
        private void btnTranVehGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
                try
                {
                    if (cmbTraV.SelectedItem == null) return;
                    DBConn.Open();
                    Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    string selectedName = mDef6.xName;
                    DevExp.CheckWSExists(this.SpShTranVeh.Document, selectedName);
                    this.SpShTranVeh.Document.Worksheets.ActiveWorksheet = this.SpShTranVeh.Document.Worksheets[selectedName];
                    this.SpShTranVeh.Document.BeginUpdate();
                    Worksheet wsTo = this.SpShTranVeh.Document.Worksheets[selectedName];
                    StyleCollection Styles = this.SpShTranVeh.Document.Styles;

                    DevExp.CheckWBStyle(this.SpShTranVeh.Document, "BOLD");
                    SetQtyFlag(cmbTranVehQtyType);
                    RTRep51s.xGenRep(mDef6, DBConn, wsTo, Styles, chkTranVehDateRange.Checked, mQtyFlag);
                }
                catch { }
                finally
                {
                    this.SpShTranVeh.Document.EndUpdate();
                    DBConn.Close();
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch { }
        }

        private void btnTranVehDetails_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;

                if (cmbTraV.SelectedItem == null) return;
                string selectedName = mDef6.xName;
                if (!this.SpShTranVeh.Document.Worksheets.Contains(selectedName)) return;
                Worksheet wsFrom = this.SpShTranVeh.Document.Worksheets[selectedName];
                CellRange selection = wsFrom.SelectedCell;
                if (selection.Count() == 0) return;
                int nCellRow = selection[0].RowIndex;
                // find the selected Proc using Name key
                Processor p = new Processor();
                if (wsFrom.Rows[nCellRow][0].Value == null || !Processors.xGetByName(wsFrom.Rows[nCellRow][0].Value.ToString(), out p))
                {
                    MessageBox.Show("Please Select a Valid Row"); return;
                }
                DBConn.Open();
                this.SpShTranVeh.Document.BeginUpdate();
                StyleCollection Styles = this.SpShTranVeh.Document.Styles;
                TranVehDetails(DBConn, p, Styles);
            }
            catch { }
            finally
            {
                DBConn.Close();
                Cursor = System.Windows.Forms.Cursors.Default;
                this.SpShTranVeh.Document.EndUpdate();
            }
        }
        private void TranVehDetails(SqlConnection DBConn, Processor xProc, StyleCollection xStyles)
        {
            try
            {
                string newName = "Trans_" + xProc.xName;
                if (newName.Length > 30) newName = newName.Substring(0, 30);
                DevExp.CheckWSExists(this.SpShTranVeh.Document, newName);
                this.SpShTranVeh.Document.Worksheets.ActiveWorksheet = this.SpShTranVeh.Document.Worksheets[newName];
                Worksheet wsTo = this.SpShTranVeh.Document.Worksheets[newName];
                RTRep51s.xGenRep_Details(DBConn, wsTo, xStyles, xProc, chkTranVehDateRange.Checked);
            }
            catch { }
        }
        private void lblTranVehDate_Click(object sender, EventArgs e)
        {
            SelectDateRange();
        }

        private void btnTranVehDetailsAll_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (cmbTraV.SelectedItem == null) return;
                DBConn.Open();
                List<string> lProcID = new List<string>();
                lProcID.AddRange(SSs.xGetLstSSMemberID_BySSID(mDef6.xProcSS));
                this.SpShTranVeh.Document.BeginUpdate();
                StyleCollection Styles = this.SpShTranVeh.Document.Styles;
                for (int i = 0; i < lProcID.Count; i++)
                {
                    TranVehDetails(DBConn, Processors.xGetByID(lProcID[i]), Styles);
                }
            }
            catch { }
            finally
            {
                DBConn.Close();
                Cursor = System.Windows.Forms.Cursors.Default;
                this.SpShTranVeh.Document.EndUpdate();
            }
        }

        #endregion
        #region---Tra-R
        private void lblTranResDate_Click(object sender, EventArgs e)
        {
            SelectDateRange();
        }

        private void btnTranResGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
                try
                {
                    if (cmbTranR.SelectedItem == null) return;
                    Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    DBConn.Open();
                    string selectedName = mDef6.xName;
                    DevExp.CheckWSExists(this.SpShTranRes.Document, selectedName);
                    this.SpShTranRes.Document.Worksheets.ActiveWorksheet = this.SpShTranRes.Document.Worksheets[selectedName];
                    this.SpShTranRes.Document.BeginUpdate();
                    Worksheet wsTo = this.SpShTranRes.Document.Worksheets[selectedName];
                    StyleCollection Styles = this.SpShTranRes.Document.Styles;

                    DevExp.CheckWBStyle(this.SpShTranRes.Document, "BOLD");
                    SetQtyFlag(cmbTranResQtyType);
                    RTRep52s.xGenRep(mDef6, DBConn, wsTo, Styles, chkTranResDateRange.Checked, mQtyFlag);
                }
                catch { }
                finally
                {
                    this.SpShTranRes.Document.EndUpdate();
                    DBConn.Close();
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch { }
        }

        private void btnTranResDetails_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                    Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    if (cmbTranR.SelectedItem == null) return;
                    string selectedName = mDef6.xName;
                    if (!this.SpShTranRes.Document.Worksheets.Contains(selectedName)) return;
                    Worksheet wsFrom = this.SpShTranRes.Document.Worksheets[selectedName];
                    CellRange selection = wsFrom.SelectedCell;
                    if (selection.Count() == 0) return;
                    int nCellCol = selection[0].ColumnIndex;

                    Resource r = new Resource();
                    if (wsFrom.Columns[nCellCol][0].Value == null || !Resources.xGetByName(wsFrom.Columns[nCellCol][0].Value.ToString(), out r))
                    {
                        MessageBox.Show("Please Select a Valid Col"); return;
                    }

                    string newName = "Trans_" + r.xName;
                    if (newName.Length > 30) newName = newName.Substring(0, 30);
                    DevExp.CheckWSExists(this.SpShTranRes.Document, newName);
                    this.SpShTranRes.Document.Worksheets.ActiveWorksheet = this.SpShTranRes.Document.Worksheets[newName];
                    DBConn.Open();
                    this.SpShTranRes.Document.BeginUpdate();
                    Worksheet wsTo = this.SpShTranRes.Document.Worksheets[newName];
                    StyleCollection Styles = this.SpShTranRes.Document.Styles;
                    RTRep52s.xGenRep_Details(DBConn, wsTo, Styles, r, chkTranResDateRange.Checked);
            }
            catch { }
            finally
            {
                DBConn.Close();
                Cursor = System.Windows.Forms.Cursors.Default;
                this.SpShTranRes.Document.EndUpdate();
            }
        }

        #endregion
        #region--- Stock - S
        private void btnStockStoreGenerate_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (cmbStockS.SelectedItem == null) return;
                DBConn.Open();
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                
                string selectedName = mDef6.xName;
                DevExp.CheckWSExists(this.SpShStockStore.Document, selectedName);
                this.SpShStockStore.Document.Worksheets.ActiveWorksheet = this.SpShStockStore.Document.Worksheets[selectedName];
                this.SpShStockStore.Document.BeginUpdate();
                Worksheet wsTo = this.SpShStockStore.Document.Worksheets[selectedName];
                StyleCollection Styles = this.SpShStockStore.Document.Styles;
                
                DevExp.CheckWBStyle(this.SpShStockStore.Document, "BOLD");
                SetQtyFlag(cmbStockStoreQtyType);
                RTRep61s.xGenRep(mDef6, DBConn, wsTo, Styles, chkStockStoreDateRange.Checked, mQtyFlag);

            }
            catch
            {
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            finally
            {
                this.SpShStockStore.Document.EndUpdate();
                DBConn.Close();
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void btnStockStoreDetailsIssue_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (cmbStockS.SelectedItem == null) return;
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string selectedName = mDef6.xName;
                if (!this.SpShStockStore.Document.Worksheets.Contains(selectedName)) return;
                Worksheet wsFrom = this.SpShStockStore.Document.Worksheets[selectedName];
                CellRange selection = wsFrom.SelectedCell;
                if (selection.Count() == 0) return;
                int nCellRow = selection[0].RowIndex;
                if (wsFrom.Rows[nCellRow][0].Value == null || wsFrom.Rows[nCellRow][2].Value == null)
                {
                    MessageBox.Show("Please Select a Valid Row"); return;
                }
                // find the selected resource using id key
                string sRes = wsFrom.Rows[nCellRow][0].Value.ToString();
                string sProc = wsFrom.Rows[nCellRow][2].Value.ToString();
                Resource res = new Resource();
                Processor proc = new Processor();
                if (!Resources.xGetByID(sProc, out res) || !Processors.xGetByID(sRes, out proc))
                {
                    MessageBox.Show("Please Select a Valid Row"); return;
                }
                string newName = "I_" + proc.xName + "_" + res.xName;
                if (newName.Length > 30) newName = newName.Substring(0, 30);
                DevExp.CheckWSExists(this.SpShStockStore.Document, newName);
                this.SpShStockStore.Document.Worksheets.ActiveWorksheet = this.SpShStockStore.Document.Worksheets[newName];
                DBConn.Open();
                this.SpShStockStore.Document.BeginUpdate();
                Worksheet wsTo = this.SpShStockStore.Document.Worksheets[newName];
                StyleCollection Styles = this.SpShStockStore.Document.Styles;
                RTRep61s.xGenRep_Details_Issue(DBConn, wsTo, Styles, proc, res, chkStockStoreDateRange.Checked);
                this.SpShStockStore.Document.EndUpdate();
            }
            catch
            {
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            finally
            {
                this.SpShStockStore.Document.EndUpdate();
                DBConn.Close();
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void btnStockStoreDetailsRec_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (cmbStockS.SelectedItem == null) return;
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string selectedName = mDef6.xName;
                if (!this.SpShStockStore.Document.Worksheets.Contains(selectedName)) return;
                Worksheet wsFrom = this.SpShStockStore.Document.Worksheets[selectedName];
                CellRange selection = wsFrom.SelectedCell;
                if (selection.Count() == 0) return;
                int nCellRow = selection[0].RowIndex;
                if (wsFrom.Rows[nCellRow][0].Value == null || wsFrom.Rows[nCellRow][2].Value == null)
                {
                    MessageBox.Show("Please Select a Valid Row"); return;
                }
                // find the selected resource using id key
                string sRes = wsFrom.Rows[nCellRow][0].Value.ToString();
                string sProc = wsFrom.Rows[nCellRow][2].Value.ToString();
                Resource res = new Resource();
                Processor proc = new Processor();
                if (!Resources.xGetByID(sProc, out res) || !Processors.xGetByID(sRes, out proc))
                {
                    MessageBox.Show("Please Select a Valid Row"); return;
                }
                string newName = "R_" + proc.xName + "_" + res.xName;
                if (newName.Length > 30) newName = newName.Substring(0, 30);
                DevExp.CheckWSExists(this.SpShStockStore.Document, newName);
                this.SpShStockStore.Document.Worksheets.ActiveWorksheet = this.SpShStockStore.Document.Worksheets[newName];
                DBConn.Open();
                this.SpShStockStore.Document.BeginUpdate();
                Worksheet wsTo = this.SpShStockStore.Document.Worksheets[newName];
                StyleCollection Styles = this.SpShStockStore.Document.Styles;
                RTRep61s.xGenRep_Details_Rec(DBConn, wsTo, Styles, proc, res, chkStockStoreDateRange.Checked);
                this.SpShStockStore.Document.EndUpdate();
            }
            catch
            {
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            finally
            {
                this.SpShStockStore.Document.EndUpdate();
                DBConn.Close();
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void btnStockStoreDetailsByDay_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (cmbStockS.SelectedItem == null) return;
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string selectedName = mDef6.xName;
                if (!this.SpShStockStore.Document.Worksheets.Contains(selectedName)) return;
                Worksheet wsFrom = this.SpShStockStore.Document.Worksheets[selectedName];
                CellRange selection = wsFrom.SelectedCell;
                if (selection.Count() == 0) return;
                int nCellRow = selection[0].RowIndex;
                if (wsFrom.Rows[nCellRow][0].Value == null || wsFrom.Rows[nCellRow][2].Value == null)
                {
                    MessageBox.Show("Please Select a Valid Row"); return;
                }
                // find the selected resource using id key
                string sRes = wsFrom.Rows[nCellRow][0].Value.ToString();
                string sProc = wsFrom.Rows[nCellRow][2].Value.ToString();
                Resource res = new Resource();
                Processor proc = new Processor();
                if (!Resources.xGetByID(sProc, out res) || !Processors.xGetByID(sRes, out proc))
                {
                    MessageBox.Show("Please Select a Valid Row"); return;
                }
                string newName = "D_" + proc.xName + "_" + res.xName;
                if (newName.Length > 30) newName = newName.Substring(0, 30);
                DevExp.CheckWSExists(this.SpShStockStore.Document, newName);
                this.SpShStockStore.Document.Worksheets.ActiveWorksheet = this.SpShStockStore.Document.Worksheets[newName];
                DBConn.Open();
                this.SpShStockStore.Document.BeginUpdate();
                Worksheet wsTo = this.SpShStockStore.Document.Worksheets[newName];
                StyleCollection Styles = this.SpShStockStore.Document.Styles;
                RTRep61s.xGenRep_ByDay(DBConn, wsTo, Styles, proc, res, chkStockStoreDateRange.Checked);
                this.SpShStockStore.Document.EndUpdate();
            }
            catch
            {
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            finally
            {
                this.SpShStockStore.Document.EndUpdate();
                DBConn.Close();
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void lblStockStoreDat_Click(object sender, EventArgs e)
        {
            SelectDateRange();
        }

        private void chkStockStoreDateRange_CheckedChanged(object sender, EventArgs e)
        {
            SelectDateChk(chkStockStoreDateRange.Checked);
        }
        #endregion

        #region--- Stock-R
        private void btnStockResGenerate_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (cmbStockR.SelectedItem == null) return;
                DBConn.Open();
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string selectedName = mDef6.xName;
                DevExp.CheckWSExists(this.SpShStockRes.Document, selectedName);
                this.SpShStockRes.Document.Worksheets.ActiveWorksheet = this.SpShStockRes.Document.Worksheets[selectedName];
                this.SpShStockRes.Document.BeginUpdate();
                Worksheet wsTo = this.SpShStockRes.Document.Worksheets[selectedName];
                StyleCollection Styles = this.SpShStockRes.Document.Styles;

                DevExp.CheckWBStyle(this.SpShStockRes.Document, "BOLD");
                SetQtyFlag(cmbStockResQtyType);
                RTRep62s.xGenRep(mDef6, DBConn, wsTo, Styles, chkStockResDateRange.Checked, mQtyFlag);
            }
            catch
            {
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            finally
            {
                this.SpShStockRes.Document.EndUpdate();
                DBConn.Close();
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion
    }

}
