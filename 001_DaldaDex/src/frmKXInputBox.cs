using System;
using System.Windows.Forms;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Asks for a name (a report definition or subset name). OK leaves the trimmed text in
    /// GVar.Misc.InputName; Cancel or closing leaves it empty, which the callers take as no name.
    /// </summary>
    public partial class frmKXInputBox : Form
    {
        public frmKXInputBox()
        {
            InitializeComponent();
            GVar.Misc.InputName = "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GVar.Misc.InputName = txtInput.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            GVar.Misc.InputName = "";
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
