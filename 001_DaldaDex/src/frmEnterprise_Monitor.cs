/*
 * Lists each project with its vertical and its latest road and structure DPR dates in a
 * spreadsheet. Load reads project data over the master connection. Show walks the verticals and
 * their projects, points GVar.ConnString.DBName at each project's database to query the two dates,
 * and restores the earlier name when the run ends. The mShow flag is shared by the filling loop
 * and Stop: Stop clears it, and the loop notices this before its next row and asks whether to
 * quit. Save File writes whatever the sheet holds at that moment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DrareRel;

namespace DaldaDex
{
    /// <summary>
    /// The enterprise monitor FrmLogIn opens after the MBADMIN/MBREADER check: the status of every
    /// project, computed as the admin console's Project Status tab does (one row per project of
    /// each vertical of the master database, with the latest road and structure DPR dates of its
    /// database), with Stop and Save File.
    /// </summary>
    public partial class frmEnterprise_Monitor : Form
    {
        /// <summary>
        /// True while a Show run should go on; false before the first Show and after Stop has been
        /// pressed.
        /// </summary>
        private bool mShow = false;

        public frmEnterprise_Monitor()
        {
            InitializeComponent();
        }

        private void frmEnterprise_Monitor_Load(object sender, EventArgs e)
        {
            Text = "Monitor ( " + GVar.ConnString.mUserName + " : " + GVar.ConnString.UserRole + " )";
            // The connection is closed in finally even when Open throws, so a failure only shows
            // its message and leaves the form open.
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.MB);
            try
            {
                DBConn.Open();
                Projects.DownLoad(DBConn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
            }
        }

        private void btnShowPrjStatus_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The project databases are read through GVar's DBName, which is put back afterwards.
            string xDBName = GVar.ConnString.DBName;
            try
            {
                // Set before filling so that a Stop left over from an earlier run does not bring
                // up the prompt at the first row.
                mShow = true;
                xPopWS();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                GVar.ConnString.DBName = xDBName;
                Cursor = Cursors.Default;
            }
        }

        private void xPopWS()
        {
            IWorkbook wb = SPSCPrjStatus.Document;
            // Runs before the header is given wb.Styles["BOLD"] at the end of this block.
            DevExp.CheckWBStyle(wb, "BOLD");
            Worksheet ws = wb.Worksheets.ActiveWorksheet;
            // Clearing the used range makes a repeated Show replace the earlier output instead of
            // mixing with it.
            ws.GetUsedRange().Clear();
            ws.FreezeRows(0);
            CellRange rg = ws.Range.FromLTRB(0, 0, 3, 0);
            rg[0].Value = "Vertical";
            rg[1].Value = "Project Name";
            rg[2].Value = "DPR_Road";
            rg[3].Value = "DPR_Structure";
            rg[0].ColumnWidth = 300;
            rg[1].ColumnWidth = 1500;
            rg[2].ColumnWidth = 300;
            rg[3].ColumnWidth = 300;
            rg.Style = wb.Styles["BOLD"];

            // Row 0 holds the header and rIndex is raised before each write, so the first project
            // lands in row 1 and each later project of any vertical takes the next row.
            int rIndex = 0;
            // Every vertical except the one whose xID is "100" is listed, and the projects of each
            // come from xGetList6 by that vertical's ID.
            List<MBProject> lstV = Projects.xGetList3().FindAll(p => p.xID != "100").ToList();
            for (int i = 0; i < lstV.Count; i++)
            {
                List<MBProject> lstP = Projects.xGetList6(lstV[i].xID);
                for (int j = 0; j < lstP.Count; j++)
                {
                    // Lets Stop run during the loop.
                    Application.DoEvents();
                    // Answering Yes ends the run and keeps the rows written so far; No sets the
                    // flag again and carries on with this project.
                    if (!mShow)
                    {
                        if (MessageBox.Show("Do You Want To Stop ? ", "", MessageBoxButtons.YesNo) == DialogResult.Yes) return;
                        mShow = true;
                    }
                    rIndex++;
                    ws.Rows[rIndex][0].Value = lstV[i].xName;
                    ws.Rows[rIndex][1].Value = lstP[j].xName;
                    // The upper-cased project name is used as the database name, and an empty
                    // result is left blank rather than passed to DBToDashDate.
                    string xDate = xGetDate(lstP[j].xName.ToUpper(), "1");
                    if (xDate != "") xDate = CalenderDays.DBToDashDate(xDate);
                    ws.Rows[rIndex][2].Value = xDate;
                    xDate = xGetDate(lstP[j].xName.ToUpper(), "2");
                    if (xDate != "") xDate = CalenderDays.DBToDashDate(xDate);
                    ws.Rows[rIndex][3].Value = xDate;
                }
            }
        }

        /// <summary>
        /// The latest DPR date (yyyyMMdd) of the project's tasks whose item ID starts with the flag
        /// ("1" road, "2" structure); "" when there is none or the database cannot be read.
        /// </summary>
        private string xGetDate(string xPrjName, string xFlagLinOrNonLin)
        {
            // Sets the shared DBName before CQPrj is read for the connection;
            // btnShowPrjStatus_Click puts the earlier value back when the run ends.
            GVar.ConnString.DBName = xPrjName;
            SqlConnection dbPrj = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                dbPrj.Open();
                string xDate = "";
                // Casting to INT lets MAX pick the latest yyyyMMdd value, because numeric order of
                // such values matches calendar order; with no matching task MAX yields NULL, and
                // DBNull.ToString() gives an empty string, so xDate stays empty.
                SqlCommand lmd = new SqlCommand("SELECT MAX(CAST(xDateFrom AS INT)) FROM dbo.PTM_PrjTask1 WHERE LEFT(xItemID,1) = @xFlag ", dbPrj);
                lmd.CommandType = CommandType.Text;
                lmd.Parameters.AddWithValue("@xFlag", (object)xFlagLinOrNonLin ?? DBNull.Value);
                using (SqlDataReader rdr = lmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        xDate = rdr[0].ToString();
                    }
                }
                return xDate;
            }
            catch { return ""; }
            finally { dbPrj.Close(); }
        }

        private void btnPrjStatusStop_Click(object sender, EventArgs e)
        {
            // Only clears the flag; the filling loop, kept running by its own DoEvents calls, sees
            // it before the next row and asks for confirmation.
            mShow = false;
            Application.DoEvents();
        }

        private void btnPrjStatusSaveFile_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog xDlg = new SaveFileDialog())
            {
                xDlg.Filter = "Excel|*.xls";
                // A time stamp down to the second gives each save a distinct default name;
                // cancelling the dialog saves nothing.
                xDlg.FileName = "ProjectStatus-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                if (xDlg.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    SPSCPrjStatus.Document.SaveDocument(xDlg.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
