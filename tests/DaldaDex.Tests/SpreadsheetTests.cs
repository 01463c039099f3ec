using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Xunit;

namespace DaldaDex.Tests
{
    // Sheets the program fills from its data, edits and saves through its own code.
    public class SpreadsheetTests
    {
        // Units master sheet: xPopEdSpSh shows the units, a name edited in the sheet is taken in by
        // xSaveSpSh and survives a reload of the units file.
        [Fact]
        public void UnitEditedInTheSheetIsSaved()
        {
            BaseVar.FolderName = Path.Combine(Path.GetTempPath(), "sp-" + Path.GetRandomFileName()) + "/";
            Directory.CreateDirectory(BaseVar.FolderName);
            Units.xDeserialize();
            string xUnit = Units.xAdd6(Units.xAdd3("Rebar lengths", "Rebar lengths"), "RLM", "Rebar metre");

            SpreadsheetControl xSpSh = new SpreadsheetControl();
            Units.xPopEdSpSh(xSpSh);
            Worksheet xWS = xSpSh.Document.Worksheets["Units"];
            int xRow = Enumerable.Range(1, xWS.GetUsedRange().BottomRowIndex).Single(r => xWS.Rows[r][0].DisplayText == xUnit);
            Assert.Equal("RLM", xWS.Rows[xRow][1].DisplayText);

            xWS.Rows[xRow][1].Value = "Rebar m";
            Units.xSaveSpSh(xSpSh);
            Units.xDeserialize();
            Assert.Equal("Rebar m", Units.xGetNameFromID(xUnit));
        }

        // "Save File" of the context menu: frmResource's rate sheet goes to .xls, frmMonthlyIDC's
        // summary sheet to .xlsx; each file loads back with the same cells.
        [Fact]
        public void SheetSavedAsXlsAndXlsxLoadsBack()
        {
            GVar.Path.DataFile = Path.Combine(Path.GetTempPath(), "spf-" + Path.GetRandomFileName()) + "/";
            Directory.CreateDirectory(GVar.Path.DataFile);
            Check(new frmResource(), "SpScRate", f => ((frmResource)f).SpScRate_ClickHandler(null, EventArgs.Empty), "ResourceRate_*.xls");
            Check(new frmMonthlyIDC(), "SPSCSummary", f => ((frmMonthlyIDC)f).SPSCSummary_ClickHandler(null, EventArgs.Empty), "IDCSummary-*.xlsx");
        }

        static void Check(Form xForm, string xCtrl, Action<Form> xSave, string xPattern)
        {
            using (xForm)
            {
                SpreadsheetControl xSpSh = (SpreadsheetControl)xForm.Controls.Find(xCtrl, true).Single();
                Worksheet xWS = xSpSh.Document.Worksheets.ActiveWorksheet;
                xWS.Rows[0][0].Value = "Cement";
                xWS.Rows[0][1].Value = 412.5;
                xWS.Rows[1][0].Value = "Sand";
                xWS.Rows[1][1].Value = 38;
                xSave(xForm);

                string xFile = Directory.GetFiles(GVar.Path.DataFile, xPattern).Single(p => Path.GetExtension(p) == Path.GetExtension(xPattern));
                SpreadsheetControl xBack = new SpreadsheetControl();
                xBack.LoadDocument(xFile);
                Worksheet xWB = xBack.Document.Worksheets[0];
                Assert.Equal("Cement", xWB.Rows[0][0].DisplayText);
                Assert.Equal(412.5, xWB.Rows[0][1].Value.NumericValue, 6);
                Assert.Equal("Sand", xWB.Rows[1][0].DisplayText);
                Assert.Equal(38, xWB.Rows[1][1].Value.NumericValue, 6);
            }
        }
    }
}
