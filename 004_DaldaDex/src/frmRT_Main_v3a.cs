using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;
using DevExpress.XtraBars;
using System.Windows;
using DevExpress.XtraSpreadsheet.Menu;
using PTM_DLL;
using System.Data.SqlClient;
namespace DaldaDex
{
    public partial class frmRT_Main : Form
    {
        private void SpShApproval2_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem saveItem = new SpreadsheetMenuItem("Save File", new EventHandler(this.SpShApproval2_ClickHandler));
                e.Menu.Items.Add(saveItem);
            }
            catch { }
        }
        public void SpShApproval2_ClickHandler(object sender, EventArgs e)
        {           
            try
            {
                // Runs before SaveDocument, which overwrites any existing file with the same name.
                CQBClasses.BCFunctions.BackUpFiles(mDate.ToString() + "_RT_App2.xls");
                // No folder is given, so the file is saved in the current working directory.
                string fPath = mDate.ToString() + "_RT_App2.xls";
                this.SpShApproval2.Document.SaveDocument(fPath);
                // On .NET 8 UseShellExecute defaults to false; true lets the shell open the .xls
                // in its associated program.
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
