using System;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Asks before a destructive or long step. The constructor makes the code the user has to type
    /// (a fresh random number, or the key the caller names) and hands it out at once; it also
    /// clears GVar.PTM.Sel.Confirmation. OK stores the typed text in GVar.PTM.Sel.Confirmation, so
    /// the caller goes on only when it equals the code; Cancel or closing leaves it empty.
    /// </summary>
    public partial class frmPTMSel_Confirmation : Form
    {
        private static readonly Random mRandom = new Random();

        public frmPTMSel_Confirmation(string xMessage, out string xCode)
            : this(xMessage, mRandom.Next(1000, 10000).ToString(), out xCode)
        {
        }

        public frmPTMSel_Confirmation(string xMessage, string xKey, out string xCode)
        {
            InitializeComponent();
            xCode = xKey;
            GVar.PTM.Sel.Confirmation = "";
            lblMessage.Text = xMessage;
            lblCode.Text = "Type  " + xKey + "  to go on";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GVar.PTM.Sel.Confirmation = txtCode.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            GVar.PTM.Sel.Confirmation = "";
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
