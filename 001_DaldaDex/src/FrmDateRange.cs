using System;
using System.Globalization;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Picks the date range the reports and DPR screens filter on. It opens at gCur.DateFrom -
    /// gCur.DateTo; OK writes the range back there (yyyyMMdd), sets gCur.SelDate to the first day,
    /// keeps the range in the current properties ("DateFrom"/"DateTo", read again when the project
    /// opens) and clears GVar.Misc.Cancel. Cancel or closing leaves GVar.Misc.Cancel true and the
    /// range as it was.
    /// </summary>
    public partial class FrmDateRange : Form
    {
        public FrmDateRange()
        {
            InitializeComponent();
            GVar.Misc.Cancel = true;
            dtpFrom.Value = xParse(gCur.DateFrom);
            dtpTo.Value = xParse(gCur.DateTo);
        }

        private static DateTime xParse(string xDate)
        {
            DateTime xD;
            if (DateTime.TryParseExact(xDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xD)) return xD;
            return DateTime.Today;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dtpFrom.Value.Date > dtpTo.Value.Date)
            {
                MessageBox.Show("Date From is after Date To", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            gCur.DateFrom = dtpFrom.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            gCur.DateTo = dtpTo.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            gCur.SelDate = gCur.DateFrom;
            CurrPropertys.xSetPropertyValueByName("DateFrom", gCur.DateFrom, false, 0);
            CurrPropertys.xSetPropertyValueByName("DateTo", gCur.DateTo, true, 0);
            GVar.Misc.Cancel = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
