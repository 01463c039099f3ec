/*
 * Adds "Save File" items to the right-click menus of the report spreadsheet controls, so the user
 * can write a workbook to a timestamped .xls under GVar.Path.DataFile and open it with the shell.
 * Report combo boxes store the chosen definition in the shared mDef6 field, and the transfer
 * report buttons read it later. For the transfer-in and transfer-out reports, the buttons take
 * mDef6 and open a SQL connection on GVar.ConnString.CQPrj. They then prepare a worksheet and the
 * "BOLD" style and pass them to the RTRep81s or RTRep83s generators. The usual order is to pick a
 * definition, run Summary, then select a cell in the summary sheet and run Details.
 */
namespace DaldaDex
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net.Mail;
	using System.Windows.Forms;
	using DrareRel;
	using DevExpress.Spreadsheet;
	using DevExpress.Utils;
	using DevExpress.XtraSpreadsheet;

	public partial class frmRTRep1 : Form
	{
		/// <summary>
		/// Saves SpShProdMC as "Prod_ProdPlantMC-" plus a timestamp and ".xls" under
		/// GVar.Path.DataFile. It then passes the path to Process.Start, which opens the file with
		/// whatever program the shell associates with .xls. Any exception, such as a missing folder
		/// or a locked file, is swallowed, so a failed save gives the user no message.
		/// </summary>
		public void SpShProdPlantMC_MyClickHandler(object sender, EventArgs e)
		{
			try
			{
				// The "yyyyMMddHHmmss" stamp is 14 digits and only goes down to the second, so two
				// saves of the same report within one second build the same file name.
				var vFileName = GVar.Path.DataFile + "Prod_ProdPlantMC-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
				SpShProdMC.Document.SaveDocument(vFileName);
				System.Diagnostics.Process.Start(vFileName);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs when the SpShProdRes context menu is about to show and adds a "Save File" item
		/// bound to SpShProdRes_MyClickHandler. Each PopupMenuShowing handler below follows this
		/// pattern for its own spreadsheet control and its own save handler.
		/// </summary>
		private void SpShProdRes_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			try
			{
				var vSaveToPdfItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpShProdRes_MyClickHandler);
				e.Menu.Items.Add(vSaveToPdfItem);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same save-and-open sequence for SpShProdRes, with the prefix "Prod_Res-".
		/// </summary>
		public void SpShProdRes_MyClickHandler(object sender, EventArgs e)
		{
			try
			{
				var vFileName = GVar.Path.DataFile + "Prod_Res-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
				SpShProdRes.Document.SaveDocument(vFileName);
				System.Diagnostics.Process.Start(vFileName);
			}
			catch
			{
			}
		}

		private void SpShConPlantMC_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			try
			{
				var vSaveToPdfItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpShConPlantMC_MyClickHandler);
				e.Menu.Items.Add(vSaveToPdfItem);
			}
			catch
			{
			}
		}

		/// <summary>
		/// This handler saves the SpShConMC control, not a control named after ConPlantMC, using
		/// the prefix "Con_PlanMC-".
		/// </summary>
		public void SpShConPlantMC_MyClickHandler(object sender, EventArgs e)
		{
			try
			{
				var vFileName = GVar.Path.DataFile + "Con_PlanMC-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
				SpShConMC.Document.SaveDocument(vFileName);
				System.Diagnostics.Process.Start(vFileName);
			}
			catch
			{
			}
		}

		private void SpShConRes_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			try
			{
				var vSaveToPdfItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpShConRes_MyClickHandler);
				e.Menu.Items.Add(vSaveToPdfItem);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Saves SpShConRes with the prefix "Con_Res-"; errors are swallowed as in the other save
		/// handlers.
		/// </summary>
		public void SpShConRes_MyClickHandler(object sender, EventArgs e)
		{
			try
			{
				var vFileName = GVar.Path.DataFile + "Con_Res-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
				SpShConRes.Document.SaveDocument(vFileName);
				System.Diagnostics.Process.Start(vFileName);
			}
			catch
			{
			}
		}

		private void SpShIssueItem_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			try
			{
				var vSaveToPdfItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpShIssueItem_MyClickHandler);
				e.Menu.Items.Add(vSaveToPdfItem);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Saves SpShIssueItem with the prefix "Issue_Item-".
		/// </summary>
		public void SpShIssueItem_MyClickHandler(object sender, EventArgs e)
		{
			try
			{
				var vFileName = GVar.Path.DataFile + "Issue_Item-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
				SpShIssueItem.Document.SaveDocument(vFileName);
				System.Diagnostics.Process.Start(vFileName);
			}
			catch
			{
			}
		}

		private void SpShIssueRes_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			try
			{
				var vSaveToPdfItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpShIssueRes_MyClickHandler);
				e.Menu.Items.Add(vSaveToPdfItem);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Saves SpShIssueRes with the prefix "Issue_Res-".
		/// </summary>
		public void SpShIssueRes_MyClickHandler(object sender, EventArgs e)
		{
			try
			{
				var vFileName = GVar.Path.DataFile + "Issue_Res-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
				SpShIssueRes.Document.SaveDocument(vFileName);
				System.Diagnostics.Process.Start(vFileName);
			}
			catch
			{
			}
		}

		private void SpShTranVeh_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			try
			{
				var vSaveToPdfItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpShTranVeh_MyClickHandler);
				e.Menu.Items.Add(vSaveToPdfItem);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Saves SpShTranVeh with the prefix "Tran_Veh-".
		/// </summary>
		public void SpShTranVeh_MyClickHandler(object sender, EventArgs e)
		{
			try
			{
				var vFileName = GVar.Path.DataFile + "Tran_Veh-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
				SpShTranVeh.Document.SaveDocument(vFileName);
				System.Diagnostics.Process.Start(vFileName);
			}
			catch
			{
			}
		}

		private void SpShTranRes_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			try
			{
				var vSaveToPdfItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpShTranRes_MyClickHandler);
				e.Menu.Items.Add(vSaveToPdfItem);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Saves SpShTranRes with the prefix "Tran_Res-".
		/// </summary>
		public void SpShTranRes_MyClickHandler(object sender, EventArgs e)
		{
			try
			{
				var vFileName = GVar.Path.DataFile + "Tran_Res-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
				SpShTranRes.Document.SaveDocument(vFileName);
				System.Diagnostics.Process.Start(vFileName);
			}
			catch
			{
			}
		}

		private void SpShStockStore_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			try
			{
				var vSaveToPdfItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpShStockStore_MyClickHandler);
				e.Menu.Items.Add(vSaveToPdfItem);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Saves SpShStockStore with the prefix "Report_Stock-".
		/// </summary>
		public void SpShStockStore_MyClickHandler(object sender, EventArgs e)
		{
			try
			{
				var vFileName = GVar.Path.DataFile + "Report_Stock-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
				SpShStockStore.Document.SaveDocument(vFileName);
				System.Diagnostics.Process.Start(vFileName);
			}
			catch
			{
			}
		}

		private void SpShStockRes_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			try
			{
				var vSaveToPdfItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpShStockRes_MyClickHandler);
				e.Menu.Items.Add(vSaveToPdfItem);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Saves SpShStockRes, but the file prefix is "Store_Res-".
		/// </summary>
		public void SpShStockRes_MyClickHandler(object sender, EventArgs e)
		{
			try
			{
				var vFileName = GVar.Path.DataFile + "Store_Res-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
				SpShStockRes.Document.SaveDocument(vFileName);
				System.Diagnostics.Process.Start(vFileName);
			}
			catch
			{
			}
		}

		/// <summary>
		/// The menu event is SpShCPH's, but the click handler it wires up saves the SpShConVsProd
		/// control.
		/// </summary>
		private void SpShCPH_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			try
			{
				var vSaveToPdfItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpShCPH_MyClickHandler);
				e.Menu.Items.Add(vSaveToPdfItem);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes SpShConVsProd's workbook as "Report_ConsumptionProduction-" plus the timestamp.
		/// </summary>
		public void SpShCPH_MyClickHandler(object sender, EventArgs e)
		{
			try
			{
				var vFileName = GVar.Path.DataFile + "Report_ConsumptionProduction-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
				SpShConVsProd.Document.SaveDocument(vFileName);
				System.Diagnostics.Process.Start(vFileName);
			}
			catch
			{
			}
		}

		/// <summary>
		/// The menu event is SpShCPV's, but the click handler it wires up saves the SpShProcAudit
		/// control.
		/// </summary>
		private void SpShCPV_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			try
			{
				var vSaveToPdfItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpShCPV_MyClickHandler);
				e.Menu.Items.Add(vSaveToPdfItem);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes SpShProcAudit's workbook as "Report_Processor_Audit-" plus the timestamp.
		/// </summary>
		public void SpShCPV_MyClickHandler(object sender, EventArgs e)
		{
			try
			{
				var vFileName = GVar.Path.DataFile + "Report_Processor_Audit-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
				SpShProcAudit.Document.SaveDocument(vFileName);
				System.Diagnostics.Process.Start(vFileName);
			}
			catch
			{
			}
		}

		private void SpShTransferInStore_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			try
			{
				var vSaveToPdfItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File",
					SpShTransferInStore_MyClickHandler);
				e.Menu.Items.Add(vSaveToPdfItem);
			}
			catch
			{
			}
		}

		/// <summary>
		/// From here on, the transfer file names put an underscore rather than a hyphen between the
		/// prefix and the timestamp.
		/// </summary>
		public void SpShTransferInStore_MyClickHandler(object sender, EventArgs e)
		{
			try
			{
				// Example shape: "Report_TransferInStore_" followed by 14 digits and ".xls".
				var vFileName = GVar.Path.DataFile + "Report_TransferInStore_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
				SpShTransferInStore.Document.SaveDocument(vFileName);
				System.Diagnostics.Process.Start(vFileName);
			}
			catch
			{
			}
		}

		private void SpShTransferRes_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			try
			{
				var vSaveToPdfItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpShTransferRes_MyClickHandler);
				e.Menu.Items.Add(vSaveToPdfItem);
			}
			catch
			{
			}
		}

		public void SpShTransferRes_MyClickHandler(object sender, EventArgs e)
		{
			try
			{
				// Saves SpShTransferRes as "Report_TransferRes_" plus the timestamp.
				var vFileName = GVar.Path.DataFile + "Report_TransferRes_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
				SpShTransferRes.Document.SaveDocument(vFileName);
				System.Diagnostics.Process.Start(vFileName);
			}
			catch
			{
			}
		}

		private void SpShTransferOutStore_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			try
			{
				var vSaveToPdfItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File",
					SpShTransferOutStore_MyClickHandler);
				e.Menu.Items.Add(vSaveToPdfItem);
			}
			catch
			{
			}
		}

		public void SpShTransferOutStore_MyClickHandler(object sender, EventArgs e)
		{
			try
			{
				// Saves SpShTransferOutStore as "Report_TransferOutStore_" plus the timestamp.
				var vFileName = GVar.Path.DataFile + "Report_TransferOutStore_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
				SpShTransferOutStore.Document.SaveDocument(vFileName);
				System.Diagnostics.Process.Start(vFileName);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Looks up the report definition for the cmbSupV selection. The item is cast to
		/// KeyValuePair&lt;string,string&gt;, and its Key is passed to RTRepDef1s.xGetByID, whose
		/// result replaces mDef6. With no selection the method returns and the previous mDef6
		/// stays. A failed cast or lookup is swallowed, which also leaves mDef6 as it was.
		/// </summary>
		private void cmbSupV_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cmbSupV.SelectedItem == null) return;
				this.mDef6 = RTRepDef1s.xGetByID(((KeyValuePair<string, string >)cmbSupV.SelectedItem).Key);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Every combo handler from here down writes the same mDef6 field. Whichever combo changed
		/// last therefore decides the definition that the next report button uses, whichever tab
		/// that button is on.
		/// </summary>
		private void cmbSupR_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cmbSupR.SelectedItem == null) return;
				this.mDef6 = RTRepDef1s.xGetByID(((KeyValuePair<string, string>)cmbSupR.SelectedItem).Key);
			}
			catch
			{
			}
		}

		private void cmbSupS_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cmbSupS.SelectedItem == null) return;
				this.mDef6 = RTRepDef1s.xGetByID(((KeyValuePair<string, string>)cmbSupS.SelectedItem).Key);
			}
			catch
			{
			}
		}

		private void cmbProdM_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cmbProdM.SelectedItem == null) return;
				this.mDef6 = RTRepDef1s.xGetByID(((KeyValuePair<string, string>)cmbProdM.SelectedItem).Key);
			}
			catch
			{
			}
		}

		private void cmbProdR_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cmbProdR.SelectedItem == null) return;
				this.mDef6 = RTRepDef1s.xGetByID(((KeyValuePair<string, string>)cmbProdR.SelectedItem).Key);
			}
			catch
			{
			}
		}

		private void cmbConM_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cmbConM.SelectedItem == null) return;
				this.mDef6 = RTRepDef1s.xGetByID(((KeyValuePair<string, string>)cmbConM.SelectedItem).Key);
			}
			catch
			{
			}
		}

		private void cmbIssI_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cmbIssI.SelectedItem == null) return;
				this.mDef6 = RTRepDef1s.xGetByID(((KeyValuePair<string, string>)cmbIssI.SelectedItem).Key);
			}
			catch
			{
			}
		}

		private void cmbIssR_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cmbIssR.SelectedItem == null) return;
				this.mDef6 = RTRepDef1s.xGetByID(((KeyValuePair<string, string>)cmbIssR.SelectedItem).Key);
			}
			catch
			{
			}
		}

		private void cmbTraV_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cmbTraV.SelectedItem == null) return;
				this.mDef6 = RTRepDef1s.xGetByID(((KeyValuePair<string, string>)cmbTraV.SelectedItem).Key);
			}
			catch
			{
			}
		}

		private void cmbTranR_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cmbTranR.SelectedItem == null) return;
				this.mDef6 = RTRepDef1s.xGetByID(((KeyValuePair<string, string>)cmbTranR.SelectedItem).Key);
			}
			catch
			{
			}
		}

		private void cmbStockS_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cmbStockS.SelectedItem == null) return;
				this.mDef6 = RTRepDef1s.xGetByID(((KeyValuePair<string, string>)cmbStockS.SelectedItem).Key);
			}
			catch
			{
			}
		}

		private void cmbStockR_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cmbStockR.SelectedItem == null) return;
				this.mDef6 = RTRepDef1s.xGetByID(((KeyValuePair<string, string>)cmbStockR.SelectedItem).Key);
			}
			catch
			{
			}
		}

		private void cmbConProd_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cmbConProd.SelectedItem == null) return;
				this.mDef6 = RTRepDef1s.xGetByID(((KeyValuePair<string, string>)cmbConProd.SelectedItem).Key);
			}
			catch
			{
			}
		}

		private void cmbProcAudit_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cmbProcAudit.SelectedItem == null) return;
				this.mDef6 = RTRepDef1s.xGetByID(((KeyValuePair<string, string>)cmbProcAudit.SelectedItem).Key);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Chooses the definition that the transfer-in Summary, Monthly and Details buttons read
		/// through mDef6.
		/// </summary>
		private void cmbTransferInStore_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cmbTransferInStore.SelectedItem == null) return;
				this.mDef6 = RTRepDef1s.xGetByID(((KeyValuePair<string, string>)cmbTransferInStore.SelectedItem).Key);
			}
			catch
			{
			}
		}

		private void cmbTransferRes_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cmbTransferRes.SelectedItem == null) return;
				this.mDef6 = RTRepDef1s.xGetByID(((KeyValuePair<string, string>)cmbTransferRes.SelectedItem).Key);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Chooses the definition that the transfer-out Summary and Monthly buttons read through
		/// mDef6.
		/// </summary>
		private void cmbTransferOutStore_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cmbTransferOutStore.SelectedItem == null) return;
				this.mDef6 = RTRepDef1s.xGetByID(((KeyValuePair<string, string>)cmbTransferOutStore.SelectedItem).Key);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds the transfer-in summary into a worksheet named after mDef6.xName. The sheet is
		/// prepared inside a BeginUpdate/EndUpdate pair and the BOLD style is checked. The quantity
		/// flag is then set, and RTRep81s.xGenRep fills the sheet from the database before the
		/// sheet is made active.
		/// </summary>
		private void btnTransferInStoreSummary_Click(object sender, EventArgs e)
		{
			// The connection is created before the try block so that the finally block can always
			// reach it to close it.
			var cn = new Microsoft.Data.SqlClient.SqlConnection(GVar.ConnString.CQPrj);
			try
			{
				// The guard only checks this tab's combo; the definition actually used is whatever
				// mDef6 holds at this point.
				if (cmbTransferInStore.SelectedItem == null) return;
				cn.Open();
				Cursor = Cursors.WaitCursor;
				var vWSName = mDef6.xName;

				// Called with the definition's name before the sheet is looked up by that name on
				// the next lines.
				DaldaDex.DevExp.CheckWSExists(SpShTransferInStore.Document, vWSName);
				SpShTransferInStore.BeginUpdate();
				var vWorksheet = SpShTransferInStore.Document.Worksheets[vWSName];
				var vStyles = SpShTransferInStore.Document.Styles;
				// BOLD is checked on the workbook before the generator gets the Styles collection
				// it may look up.
				DaldaDex.DevExp.CheckWBStyle(SpShTransferInStore.Document, "BOLD");

				// Runs before mQtyFlag is read in the next statement, so the generator sees the
				// flag for the current cmbTrfInStoreQtyType choice.
				this.SetQtyFlag(this.cmbTrfInStoreQtyType);

				// The date check box is passed as a plain flag alongside the definition, the open
				// connection and the target sheet.
				RTRep81s.xGenRep(mDef6, cn, vWorksheet, vStyles,
					chkTransferInStoreDate.Checked, mQtyFlag);
				SpShTransferInStore.Document.Worksheets.ActiveWorksheet = vWorksheet;
			}
			catch
			{
				Cursor = Cursors.Default;
			}
			finally
			{
				// EndUpdate sits in finally, so the control comes out of update mode whether the
				// generator succeeds or throws.
				SpShTransferInStore.EndUpdate();
				cn.Close();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Builds the monthly transfer-in view into a sheet named "Monthly_" plus mDef6.xName. It
		/// passes mDef6.xProcSS as the master value to RTRep81s.xGenRep_Monthly.
		/// </summary>
		private void btnTransferInStoreMonthly_Click(object sender, EventArgs e)
		{
			var cn = new Microsoft.Data.SqlClient.SqlConnection(GVar.ConnString.CQPrj);
			try
			{
				if (cmbTransferInStore.SelectedItem == null) return;
				cn.Open();
				Cursor = Cursors.WaitCursor;
				var vMaster = mDef6.xProcSS;

				SpShTransferInStore.BeginUpdate();
				var vWsName = "Monthly_" + mDef6.xName;
				var vStyles = SpShTransferInStore.Document.Styles;
				DaldaDex.DevExp.CheckWBStyle(SpShTransferInStore.Document, "BOLD");

				DaldaDex.DevExp.CheckWSExists(SpShTransferInStore.Document, vWsName);
				// If the named sheet is still absent after CheckWSExists, the method leaves
				// without generating anything; finally still ends the update and closes the
				// connection.
				if (!SpShTransferInStore.Document.Worksheets.Contains(vWsName)) return;
				var vWorksheet = SpShTransferInStore.Document.Worksheets[vWsName];

				RTRep81s.xGenRep_Monthly(cn, vMaster, vWorksheet, vStyles,
					chkTransferInStoreDate.Checked);
				SpShTransferInStore.Document.Worksheets.ActiveWorksheet = vWorksheet;
			}
			catch
			{
				Cursor = Cursors.Default;
			}
			finally
			{
				SpShTransferInStore.EndUpdate();
				cn.Close();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Drills into one processor/resource cell of the transfer-in summary sheet, which must
		/// already exist under mDef6.xName. The processor comes from the selected row and the
		/// resource from a header row. The detail rows are written by RTRep81s.xGenRep_Details into
		/// their own sheet.
		/// </summary>
		private void btnTransferInStoreDetails_Click(object sender, EventArgs e)
		{
			var cn = new Microsoft.Data.SqlClient.SqlConnection(GVar.ConnString.CQPrj);
			// Records whether Document.BeginUpdate was reached, so that finally only calls
			// EndUpdate after a matching BeginUpdate and not after an early return.
			var vUpdating = false;
			try
			{
				if (cmbTransferInStore.SelectedItem == null) return;
				Cursor = Cursors.WaitCursor;
				var vWSName = mDef6.xName;
				// Without the summary sheet there is no cell to drill into, so the method returns
				// quietly.
				if (!SpShTransferInStore.Document.Worksheets.Contains(vWSName)) return;
				var vWorksheet = SpShTransferInStore.Document.Worksheets[vWSName];
				var vRange = vWorksheet.SelectedCell;
				// The first cell of the selection is the anchor; its row picks the processor and
				// its column picks the resource.
				if (vRange.Count() == 0) return;
				var vStartCol = vRange[0].ColumnIndex;
				var vStartRow = vRange[0].RowIndex;
				Processor vProcessor = new Processor();
				// Column 0 of the selected row must hold a processor ID that Processors.xGetByID
				// resolves. An empty cell or an unknown ID shows "Please Select a Valid Row".
				if (vWorksheet.Rows[vStartRow][0].Value == null ||
				    !Processors.xGetByID(vWorksheet.Rows[vStartRow][0].Value.ToString(), out vProcessor))
				{
					MessageBox.Show("Please Select a Valid Row");
					return;
				}

				int vX;
				// GetHeaderRowIndex gives vX, the row whose cell in the selected column is read as
				// the resource name; if it reports failure, the method returns with no message.
				if (!GetHeaderRowIndex(vWorksheet, vStartRow, out vX)) return;
				Resource vResource = new Resource();
				// The header text is matched by name through Resources.xGetByName; a name that
				// doesn't match shows "Invalid Resource".
				if (!Resources.xGetByName(vWorksheet.Columns[vStartCol][vX].Value.ToString(), out vResource))
				{
					MessageBox.Show("Invalid Resource");
					return;
				}

				var vUnit = vResource.xID;

				var vWsName = "TransferIn_" + vProcessor.xName + "_" + vResource.xName;
				// Keeps the sheet name to 30 characters, inside Excel's 31-character limit. For
				// example, "TransferIn_" is 11 characters, so a 12-character processor name plus
				// "_" leaves 6 characters of the resource name.
				if (vWsName.Length > 30) vWsName = vWsName.Substring(0, 30);
				DaldaDex.DevExp.CheckWSExists(SpShTransferInStore.Document, vWsName);

				// The detail sheet is activated before the connection opens and is activated again
				// after the generator finishes.
				SpShTransferInStore.Document.Worksheets.ActiveWorksheet =
					SpShTransferInStore.Document.Worksheets[vWsName];

				cn.Open();
				SpShTransferInStore.Document.BeginUpdate();
				vUpdating = true;
				vWorksheet = SpShTransferInStore.Document.Worksheets[vWsName];
				var vStyles = SpShTransferInStore.Document.Styles;

				RTRep81s.xGenRep_Details(cn, vWorksheet, vStyles, vProcessor, vResource, chkTransferInStoreDate.Checked);
				SpShTransferInStore.Document.Worksheets.ActiveWorksheet = vWorksheet;
			}
			catch (Exception ex)
			{
				// Unlike the summary and monthly handlers, this one shows the exception text
				// instead of dropping it.
				MessageBox.Show(ex.Message);
			}
			finally
			{
				cn.Close();
				Cursor = Cursors.Default;
				if (vUpdating) SpShTransferInStore.Document.EndUpdate();
			}
		}

		/// <summary>
		/// Mirrors the transfer-in summary, but for SpShTransferOutStore, using
		/// cmbTrfOutStoreQtyType, chkTransferOutDate and RTRep83s.xGenRep.
		/// </summary>
		private void btnTransferOutStoreSummary_Click(object sender, EventArgs e)
		{
			var cn = new Microsoft.Data.SqlClient.SqlConnection(GVar.ConnString.CQPrj);
			try
			{
				if (cmbTransferOutStore.SelectedItem == null) return;
				cn.Open();
				Cursor = Cursors.WaitCursor;
				var vWSName = mDef6.xName;

				DaldaDex.DevExp.CheckWSExists(SpShTransferOutStore.Document, vWSName);
				SpShTransferOutStore.BeginUpdate();
				var vWorksheet = SpShTransferOutStore.Document.Worksheets[vWSName];
				var vStyles = SpShTransferOutStore.Document.Styles;
				DaldaDex.DevExp.CheckWBStyle(SpShTransferOutStore.Document, "BOLD");

				// As with the transfer-in summary, this runs before mQtyFlag is handed to the
				// generator.
				this.SetQtyFlag(this.cmbTrfOutStoreQtyType);

				RTRep83s.xGenRep(mDef6, cn, vWorksheet, vStyles,
					chkTransferOutDate.Checked, mQtyFlag);

				SpShTransferOutStore.Document.Worksheets.ActiveWorksheet = vWorksheet;
			}
			catch
			{
				Cursor = Cursors.Default;
			}
			finally
			{
				SpShTransferOutStore.EndUpdate();
				cn.Close();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Mirrors the transfer-in monthly flow for transfer-out, writing "Monthly_" plus
		/// mDef6.xName through RTRep83s.xGenRep_Monthly with mDef6.xProcSS as the master value.
		/// </summary>
		private void btnTransferOutStoreMonthly_Click(object sender, EventArgs e)
		{
			var cn = new Microsoft.Data.SqlClient.SqlConnection(GVar.ConnString.CQPrj);
			try
			{
				if (cmbTransferOutStore.SelectedItem == null) return;
				cn.Open();
				Cursor = Cursors.WaitCursor;
				var vMaster = mDef6.xProcSS;

				var vWorksheet = this.SpShTransferOutStore.ActiveWorksheet;
				SpShTransferOutStore.BeginUpdate();
				var vWsName = "Monthly_" + mDef6.xName;
				var vStyles = SpShTransferOutStore.Document.Styles;
				DaldaDex.DevExp.CheckWBStyle(SpShTransferOutStore.Document, "BOLD");

				DaldaDex.DevExp.CheckWSExists(SpShTransferOutStore.Document, vWsName);
				// If the sheet is still missing, the method returns before vWorksheet is pointed
				// at the named sheet.
				if (!SpShTransferOutStore.Document.Worksheets.Contains(vWsName)) return;
				vWorksheet = SpShTransferOutStore.Document.Worksheets[vWsName];

				RTRep83s.xGenRep_Monthly(cn, vMaster, vWorksheet, vStyles,
					chkTransferOutDate.Checked);
				SpShTransferOutStore.Document.Worksheets.ActiveWorksheet = vWorksheet;
			}
			catch
			{
				Cursor = Cursors.Default;
			}
			finally
			{
				SpShTransferOutStore.EndUpdate();
				cn.Close();
				Cursor = Cursors.Default;
			}
		}
	}
}
