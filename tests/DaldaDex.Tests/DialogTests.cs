/*
 * Drives the confirmation and date-range dialogs through their own controls while they are shown,
 * then checks the values the program reads after they close. Confirm builds the confirmation form,
 * which hands its code out through an out parameter, types a text into it, clicks a button and
 * compares that code with GVar.PTM.Sel.Confirmation. The date-range test makes a new project
 * database, stores three transfers and checks that the supply total counts only the transfers
 * inside the picked range.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // The dialogs the screens ask before a step (frmPTMSel_Confirmation) and for the report date
    // range (FrmDateRange), driven through their own controls as the user would.
    public class DialogTests
    {
        static T Ctl<T>(Form xF, string xName) where T : Control
        {
            // Find with true searches nested containers too, so controls on tab pages are reached;
            // [0] throws when no control has that name, which fails the test.
            return (T)xF.Controls.Find(xName, true)[0];
        }

        // The callers' check after the dialog (frmResource, frmWF, ...): the step goes on only
        // when the code handed out equals GVar.PTM.Sel.Confirmation.
        static bool Confirm(string xTyped, string xButton)
        {
            string xCode;
            using (frmPTMSel_Confirmation xF = new frmPTMSel_Confirmation("All Resource Group Data Will Be Deleted", out xCode))
            {
                xF.Show();
                // A null text means the right code: ?? falls back to the code the constructor
                // handed out, so Confirm(null, ...) leaves only the button to decide.
                Ctl<TextBox>(xF, "txtCode").Text = xTyped ?? xCode;
                Ctl<Button>(xF, xButton).PerformClick();
            }
            return xCode == GVar.PTM.Sel.Confirmation;
        }

        [Fact]
        public void ConfirmationGoesOnOnlyWithTheCodeAndOK()
        {
            // Only the right code with OK may pass; Cancel with the right code, and OK with a
            // wrong code, must both leave the global different from the handed-out code.
            Assert.True(Confirm(null, "btnOK"));
            Assert.False(Confirm(null, "btnCancel"));
            Assert.False(Confirm("0", "btnOK"));
        }

        // frmRTRep1 / RTRep11s: the range picked on FrmDateRange limits the supply a vendor made.
        [Fact]
        public void PickedDateRangeFiltersTheSupplyReport()
        {
            // The data folder variable is set only when it is missing, so a value from the
            // environment or from an earlier test in the process is kept.
            if (Environment.GetEnvironmentVariable("DALDADEX_DATA") == null)
            {
                string xData = Path.Combine(Path.GetTempPath(), "dlg-data");
                Directory.CreateDirectory(xData);
                Environment.SetEnvironmentVariable("DALDADEX_DATA", xData);
            }
            GVar.ConnString.DB_IPAddress = "127.0.0.1";
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            // A random eight-hex-digit suffix gives every run a database name that does not exist
            // yet, so CREATE DATABASE cannot collide.
            GVar.ConnString.DBName = "DLG" + Guid.NewGuid().ToString("N").Substring(0, 8);
            GVar.Path.DataFile = Path.Combine(Path.GetTempPath(), GVar.ConnString.DBName) + "_";
            using (SqlConnection xMaster = new SqlConnection(GVar.ConnString.ServerMaster))
            {
                xMaster.Open();
                new SqlCommand("CREATE DATABASE " + GVar.ConnString.DBName, xMaster).ExecuteNonQuery();
            }
            using (SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                xConn.Open();
                TBStrs.CheckAndCreateTables_Prj(xConn, new TreeNode());
                List<ResTransfer> xLst = new List<ResTransfer>();
                // Each quantity is the two month digits of its yyyyMMdd string, so the transfers
                // carry 1, 3 and 6; the range picked below drops the first and keeps the other
                // two, giving the 3 + 6 asserted at the end.
                foreach (string xDate in new[] { "20250105", "20250310", "20250620" })
                    xLst.Add(new ResTransfer { xStyleID = "102101101", xProc1 = "V01", xProc2 = "S01", xResID = "R01", xDate = xDate, xQuantity = double.Parse(xDate.Substring(4, 2)) });
                ResTransfers.UpLoad(xConn, xLst);

                using (FrmDateRange xF = new FrmDateRange())
                {
                    xF.Show();
                    Ctl<DateTimePicker>(xF, "dtpFrom").Value = new DateTime(2025, 2, 1);
                    Ctl<DateTimePicker>(xF, "dtpTo").Value = new DateTime(2025, 6, 20);
                    Ctl<Button>(xF, "btnOK").PerformClick();
                }
                // The OK click must leave the shared cancel flag false, or the report would not
                // run.
                Assert.False(GVar.Misc.Cancel);
                // The trailing 6 is the decimal precision of the double comparison, not part of
                // the expected value.
                Assert.Equal(3 + 6, RTCalc.xGetRT_Supply_ByProc1_Qty(xConn, "V01", "R01", true, "101"), 6);
            }
        }
    }
}
