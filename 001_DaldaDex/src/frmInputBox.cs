using System;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Asks for one line of text. OK leaves the text in GVar.PTM.Sel.Item with GVar.Misc.Cancel
    /// false; Cancel or closing leaves GVar.Misc.Cancel true.
    /// </summary>
    public partial class frmInputBox : Form
    {
        public frmInputBox()
        {
            InitializeComponent();
            GVar.Misc.Cancel = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GVar.PTM.Sel.Item = txtInput.Text;
            GVar.Misc.Cancel = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            GVar.Misc.Cancel = true;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
