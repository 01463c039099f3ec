/*
 * Holds one shared set of spreadsheet cell formatting values in static, writable fields, so a
 * value set anywhere is what every later reader gets.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    internal static class CellFormat
    {
        public static string FontName = "";
        public static SpreadsheetFontStyle FontStyle = new SpreadsheetFontStyle();
        public static double FontSize = 12;
        public static Color FontColor = Color.Black;
        /// <summary>
        /// Starting values give 12-point black text, left-aligned and vertically centred, on a
        /// white fill.
        /// </summary>
        public static SpreadsheetHorizontalAlignment TextHorAln = SpreadsheetHorizontalAlignment.Left;
        public static SpreadsheetVerticalAlignment TextVerAln = SpreadsheetVerticalAlignment.Center;
        public static Color FillColor = Color.White;
    }
}
