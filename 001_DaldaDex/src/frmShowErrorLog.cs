using System;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Shows the lines of GVar.ErrorLog (for example the rows a file read rejected).
    /// </summary>
    public partial class frmShowErrorLog : Form
    {
        public frmShowErrorLog()
        {
            InitializeComponent();
            lstLog.Items.Clear();
            foreach (string xLine in GVar.ErrorLog)
            {
                lstLog.Items.Add(xLine);
            }
            lblCount.Text = "Errors : " + GVar.ErrorLog.Count;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
