/*
 * Shows a dialog that reads the distinct stored days for a phase ("DPR") or a form ("RT") from the
 * project database and lists them newest first. The user can take one of those days or type
 * another into the date box. The constructor sets the cancel results, puts today in the box and
 * fills the list at once. Picking from the list only copies the day into the box. OK or a
 * double-click writes the box's day into the shared GVar fields, which the caller reads after the
 * dialog closes.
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
    /// Picks a day. The list shows the days that already hold entries: for "DPR" the days of the
    /// phase's tasks (PTM_PrjTask1.xDateFrom), for "RT" the days of the resource-tracking form's
    /// rows (PTM_ResTransfer1, xStyleID starting with the form ID). Any other day can be set in the
    /// date box. OK leaves the day in GVar.PTM.Sel.Item as yyyyMMdd with GVar.Misc.Cancel false;
    /// Cancel or closing leaves Sel.Item "-9999" and Misc.Cancel true.
    /// </summary>
    public partial class frmSelDate : Form
    {
        /// <summary>
        /// Chains to the three-argument constructor with "1" as xFlag.
        /// </summary>
        public frmSelDate(string xType, string xID)
            : this(xType, xID, "1")
        {
        }

        public frmSelDate(string xType, string xID, string xFlag)
        {
            InitializeComponent();
            // These are set before anything else, so every exit except OK leaves the cancel values
            // in place, including the close box and a failed read.
            GVar.PTM.Sel.Item = "-9999";
            GVar.Misc.Cancel = true;
            // If the user presses OK without picking a day, the result is today.
            dtpDate.Value = DateTime.Today;
            xPopDates(xType, xID);
        }

        private void xPopDates(string xType, string xID)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                string xSql;
                if (xType == "RT")
                {
                    xSql = "SELECT DISTINCT xDate FROM dbo.PTM_ResTransfer1 WHERE xStyleID LIKE @xID";
                    // The trailing % makes LIKE match any xStyleID that begins with xID. A null ID
                    // becomes "%" alone and matches every row.
                    xID = (xID ?? "") + "%";
                }
                else
                {
                    xSql = "SELECT DISTINCT xDateFrom AS xDate FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @xID";
                }
                List<DateTime> xLst = new List<DateTime>();
                DBConn.Open();
                using (SqlCommand oCmd = new SqlCommand(xSql, DBConn))
                {
                    oCmd.Parameters.AddWithValue("@xID", (object)xID ?? "");
                    using (SqlDataReader oReader = oCmd.ExecuteReader())
                    {
                        while (oReader.Read())
                        {
                            DateTime xDate;
                            string xText = Convert.ToDouble(oReader["xDate"]).ToString("0", CultureInfo.InvariantCulture);
                            // Rounding can turn two distinct stored numbers into the same day, so
                            // duplicates are checked again here despite DISTINCT.
                            if (DateTime.TryParseExact(xText, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xDate) && !xLst.Contains(xDate))
                            {
                                xLst.Add(xDate);
                            }
                        }
                    }
                }
                xLst.Sort((a, b) => b.CompareTo(a));
                foreach (DateTime xDate in xLst)
                {
                    // This format must stay the one that lstDates_SelectedIndexChanged parses
                    // back.
                    lstDates.Items.Add(xDate.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture));
                }
                lblDates.Text = "Dates with entries : " + xLst.Count;
            }
            catch
            {
                // On any failure the dialog still opens, and only the date box can be used.
                lblDates.Text = "Dates with entries : (not read)";
            }
            finally
            {
                DBConn.Close();
            }
        }

        private void lstDates_SelectedIndexChanged(object sender, EventArgs e)
        {
            DateTime xDate;
            if (lstDates.SelectedItem != null &&
                DateTime.TryParseExact(lstDates.SelectedItem.ToString(), "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out xDate))
            {
                dtpDate.Value = xDate;
            }
        }

        /// <summary>
        /// Also runs on a double-click in the list, because the designer wires that event to this
        /// handler.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            GVar.PTM.Sel.Item = dtpDate.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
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
