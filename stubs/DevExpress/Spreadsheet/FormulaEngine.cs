// Stands in for DevExpress.Spreadsheet (DevExpress is served by no registry here): formula evaluation.
namespace DevExpress.Spreadsheet
{
    internal static class FormulaEngine
    {
        public static CellValue Evaluate(Worksheet sheet, int row, int column, string formula)
        {
            return CellValue.Error("#NAME?");
        }
    }
}
