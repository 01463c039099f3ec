using System;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// The project's named date ranges (DateRanges, PTM_PrjDateRange), dates entered as
    /// dd.MM.yyyy. A report whose interval is "User Range" has one column per range
    /// (CalenderDays.xFillRptDateTable); "All" is the project's whole period, kept by the project
    /// property screen.
    /// </summary>
    public partial class frmDateRanges : Form
    {
        public frmDateRanges()
        {
            InitializeComponent();
        }

        private void frmDateRanges_Load(object sender, EventArgs e)
        {
            xRun(DBConn =>
            {
                DateRanges.DownLoad(DBConn);
                DateRanges.xPopTV(TV);
            });
        }

        private void xRun(Action<SqlConnection> xStep)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                xStep(DBConn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The two dates as the table keeps them (yyyyMMdd); false, with a message, when either is
        /// not a date.
        /// </summary>
        private bool xGetDates(out string xFrom, out string xTo)
        {
            // DotToDBDate gives 00010101 for a text that is not a dd.MM.yyyy date.
            xFrom = CalenderDays.DotToDBDate(txtFrom.Text.Trim());
            xTo = CalenderDays.DotToDBDate(txtTo.Text.Trim());
            if (xFrom != "00010101" && xTo != "00010101")
                return true;
            MessageBox.Show("Invalid Date (dd.MM.yyyy)", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            DateRanges.xPopInRev(TV, txtName, txtFrom, txtTo);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string xFrom, xTo;
            if (txtName.Text.Trim() == "" || !xGetDates(out xFrom, out xTo)) return;
            xRun(DBConn =>
            {
                DateRanges.xAdd(DBConn, txtName.Text.Trim(), xFrom, xTo);
                DateRanges.xPopTV(TV);
            });
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            string xFrom, xTo;
            if (!xGetDates(out xFrom, out xTo)) return;
            xRun(DBConn => DateRanges.xUpdateClick(DBConn, TV, txtName.Text, xFrom, xTo));
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            xRun(DBConn => DateRanges.xDelete(DBConn, TV));
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            xRun(DBConn => DateRanges.UpOrDown(DBConn, TV, sender == btnUp));
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
