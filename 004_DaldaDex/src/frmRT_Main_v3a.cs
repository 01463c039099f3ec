/*
 * Each time the SpShApproval2 spreadsheet's context menu is about to open, adds a "Save File"
 * entry whose clicks go to SpShApproval2_ClickHandler.
 */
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
            // Any exception while creating or adding the item is discarded, so the handler returns
            // normally.
            try
            {
                SpreadsheetMenuItem saveItem = new SpreadsheetMenuItem("Save File", new EventHandler(this.SpShApproval2_ClickHandler));
                e.Menu.Items.Add(saveItem);
            }
            catch { }
        }
    }
}
