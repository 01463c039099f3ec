/*
 * Saves the second approval spreadsheet to an .xls file named from mDate and opens it with the
 * associated program; it also disposes the form's component container.
 */
using System;
using System.Windows.Forms;
namespace DaldaDex
{
    // Moved from the 004 copy (004_DaldaDex/src/frmRT_Main_v3a.cs): members only that copy held.
    public partial class frmRT_Main : Form
    {
        public void SpShApproval2_ClickHandler(object sender, EventArgs e)
        {           
            try
            {
                // Runs on the same file name before SaveDocument writes to it, so it sees whatever
                // file was there before this export.
                CQBClasses.BCFunctions.BackUpFiles(mDate.ToString() + "_RT_App2.xls");
                string fPath = mDate.ToString() + "_RT_App2.xls";
                this.SpShApproval2.Document.SaveDocument(fPath);
                // UseShellExecute lets the operating system open the .xls with its registered
                // application.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = fPath,
                    UseShellExecute = true
                });
            }
            catch { }            
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
