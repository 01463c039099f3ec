// Stands in for DevExpress.Spreadsheet (DevExpress is served by no registry here): file formats.
using System;
using System.IO;
namespace DevExpress.Spreadsheet
{
    internal static class SpreadsheetFiles
    {
        public static DocumentFormat FormatFromExtension(string fileName)
        {
            switch ((Path.GetExtension(fileName) ?? string.Empty).ToLowerInvariant())
            {
                case ".xls": return DocumentFormat.Xls;
                case ".xlt": return DocumentFormat.Xlt;
                case ".xlsm": return DocumentFormat.Xlsm;
                case ".xltm": return DocumentFormat.Xltm;
                case ".xltx": return DocumentFormat.Xltx;
                case ".csv": return DocumentFormat.Csv;
                case ".txt": return DocumentFormat.Txt;
                default: return DocumentFormat.Xlsx;
            }
        }
        public static void Load(Workbook book, Stream stream, DocumentFormat format) { throw new NotImplementedException(); }
        public static void Save(Workbook book, Stream stream, DocumentFormat format) { throw new NotImplementedException(); }
    }
}
