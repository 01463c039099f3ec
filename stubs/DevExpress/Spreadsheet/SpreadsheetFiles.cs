// Stands in for DevExpress.Spreadsheet (DevExpress is served by no registry here): reading and
// writing .xls/.xlt (BIFF, NPOI's HSSF), .xlsx/.xlsm/.xltx/.xltm (NPOI's XSSF) and .csv/.txt.
// Values, formulas, fonts, fills, borders, alignment, number formats, column widths, row heights,
// hidden rows/columns, merges, freeze panes and the active sheet are kept.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NpoiWorkbook = NPOI.SS.UserModel.IWorkbook;

namespace DevExpress.Spreadsheet
{
    internal static class SpreadsheetFiles
    {
        private const double PixelsPerDocUnit = 96.0 / 300.0;

        public static DocumentFormat FormatFromExtension(string fileName)
        {
            switch ((System.IO.Path.GetExtension(fileName) ?? string.Empty).ToLowerInvariant())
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

        private static bool IsBiff(DocumentFormat f) { return f == DocumentFormat.Xls || f == DocumentFormat.Xlt; }
        private static bool IsText(DocumentFormat f) { return f == DocumentFormat.Csv || f == DocumentFormat.Txt; }

        // ================= saving =================
        public static void Save(Workbook book, Stream stream, DocumentFormat format)
        {
            // Save writes only cell values, formulas, formats, sheet layout, merges, freeze panes
            // and the active sheet. It never reads the workbook's Styles collection or any chart,
            // so neither goes into the file. DevExpress saves named styles and charts with the
            // document.
            if (format == DocumentFormat.Undefined) format = DocumentFormat.Xlsx;
            if (IsText(format)) { SaveText(book.Worksheets.ActiveWorksheet, stream, format == DocumentFormat.Csv ? ',' : '\t'); return; }
            NpoiWorkbook wb = IsBiff(format) ? new HSSFWorkbook() : new XSSFWorkbook();
            StyleWriter styles = new StyleWriter(wb);
            foreach (Worksheet ws in book.Worksheets) SaveSheet(ws, wb, styles);
            int active = book.Worksheets.IndexOf(book.Worksheets.ActiveWorksheet);
            if (active >= 0) { wb.SetActiveSheet(active); wb.SetSelectedTab(active); }
            using (MemoryStream ms = new MemoryStream())
            {
                wb.Write(ms);
                byte[] data = ms.ToArray();
                stream.Write(data, 0, data.Length);
            }
        }

        private static void SaveSheet(Worksheet ws, NpoiWorkbook wb, StyleWriter styles)
        {
            // File formats allow 31 characters and no []:*?/\ in a sheet name.
            string name = WorkbookUtil.CreateSafeSheetName(ws.Name);
            for (int k = 2; wb.GetSheet(name) != null; k++)
            {
                string suffix = " (" + k + ")";
                name = (name.Length + suffix.Length > 31 ? name.Substring(0, 31 - suffix.Length) : name) + suffix;
            }
            ISheet s = wb.CreateSheet(name);
            // Widths and heights are converted through fixed factors, while DevExpress measures
            // column widths against the workbook's default font. For example, a default width of
            // 2000 units gives 2000 × 0.32 / 7 ≈ 91 characters here, whatever the font is.
            s.DefaultColumnWidth = Math.Max(1, (int)Math.Round(ws.DefaultColumnWidth * PixelsPerDocUnit / 7.0));
            s.DefaultRowHeightInPoints = (float)(ws.DefaultRowHeight * 72.0 / 300.0);
            foreach (KeyValuePair<int, double> kv in ws.columnWidths)
                s.SetColumnWidth(kv.Key, Math.Min(255 * 256, (int)Math.Round(kv.Value * PixelsPerDocUnit / 7.0 * 256)));
            foreach (int c in ws.hiddenColumns) s.SetColumnHidden(c, true);
            foreach (KeyValuePair<int, CellFormat> kv in ws.columnFormats)
                s.SetDefaultColumnStyle(kv.Key, styles.Get(kv.Value));

            HashSet<int> rowsUsed = new HashSet<int>(ws.rowHeights.Keys.Concat(ws.hiddenRows).Concat(ws.rowFormats.Keys));
            foreach (long k in ws.cells.Keys) rowsUsed.Add((int)(k / Worksheet.MaxColumns));
            foreach (int r in rowsUsed.OrderBy(x => x))
            {
                IRow row = s.GetRow(r) ?? s.CreateRow(r);
                double h;
                if (ws.rowHeights.TryGetValue(r, out h)) row.HeightInPoints = (float)(h * 72.0 / 300.0);
                if (ws.hiddenRows.Contains(r)) row.ZeroHeight = true;
                CellFormat rf;
                if (ws.rowFormats.TryGetValue(r, out rf)) row.RowStyle = styles.Get(rf);
            }
            foreach (KeyValuePair<long, CellData> kv in ws.cells.OrderBy(x => x.Key))
            {
                int r = (int)(kv.Key / Worksheet.MaxColumns), c = (int)(kv.Key % Worksheet.MaxColumns);
                CellData d = kv.Value;
                IRow row = s.GetRow(r) ?? s.CreateRow(r);
                ICell cell = row.CreateCell(c);
                CellFormat f = ws.GetFormat(r, c);
                CellValue v = ws.GetValue(r, c);
                if (d.Formula != null)
                {
                    bool ok = false;
                    try { cell.SetCellFormula(d.Formula); ok = true; }
                    catch (Exception) { }
                    if (!ok) WriteValue(cell, v);
                }
                else WriteValue(cell, d.Value);
                if (!ReferenceEquals(f, ws.defaultFormat) || d.Value.IsDateTime) cell.CellStyle = styles.Get(f);
            }
            foreach (CellRange m in ws.merges)
            {
                try { s.AddMergedRegion(new CellRangeAddress(m.TopRowIndex, m.BottomRowIndex, m.LeftColumnIndex, m.RightColumnIndex)); }
                catch (Exception) { }
            }
            if (ws.FrozenRows > 0 || ws.FrozenColumns > 0) s.CreateFreezePane(ws.FrozenColumns, ws.FrozenRows);
        }

        private static void WriteValue(ICell cell, CellValue v)
        {
            if (v == null || v.IsEmpty) { cell.SetBlank(); return; }
            if (v.IsText) cell.SetCellValue(v.TextValue);
            else if (v.IsBoolean) cell.SetCellValue(v.BooleanValue);
            else if (v.IsDateTime) cell.SetCellValue(v.DateTimeValue);
            else if (v.IsError) cell.SetCellErrorValue(FormulaErrorCode(v.ErrorValue));
            else cell.SetCellValue(v.NumericValue);
        }

        private static byte FormulaErrorCode(string code)
        {
            switch (code)
            {
                case "#NULL!": return 0x00;
                case "#DIV/0!": return 0x07;
                case "#VALUE!": return 0x0F;
                case "#REF!": return 0x17;
                case "#NAME?": return 0x1D;
                case "#NUM!": return 0x24;
                default: return 0x2A;
            }
        }

        /// <summary>Makes one NPOI cell style per distinct format.</summary>
        private sealed class StyleWriter
        {
            private readonly NpoiWorkbook wb;
            private readonly Dictionary<string, ICellStyle> cache = new Dictionary<string, ICellStyle>();
            private readonly Dictionary<string, IFont> fonts = new Dictionary<string, IFont>();
            private readonly Dictionary<int, short> paletteIndex = new Dictionary<int, short>();
            private short nextPalette = 0x3F;
            private readonly IDataFormat dataFormat;

            public StyleWriter(NpoiWorkbook wb) { this.wb = wb; dataFormat = wb.CreateDataFormat(); }

            private bool Biff { get { return wb is HSSFWorkbook; } }

            /// <summary>A BIFF palette index for a colour, setting a palette entry when needed.</summary>
            private short Index(Color c)
            {
                short idx;
                int argb = c.ToArgb();
                if (paletteIndex.TryGetValue(argb, out idx)) return idx;
                HSSFPalette pal = ((HSSFWorkbook)wb).GetCustomPalette();
                HSSFColor found = pal.FindColor(c.R, c.G, c.B);
                if (found != null) idx = found.Indexed;
                else if (nextPalette >= 0x08) { idx = nextPalette--; pal.SetColorAtIndex(idx, c.R, c.G, c.B); }
                else idx = pal.FindSimilarColor(c.R, c.G, c.B).Indexed;
                paletteIndex[argb] = idx;
                return idx;
            }

            private static XSSFColor XColor(Color c) { return new XSSFColor(new byte[] { c.R, c.G, c.B }); }

            private IFont Font(CellFormat f)
            {
                string key = string.Join("|", f.FontName, f.FontSize, f.Bold, f.Italic, f.Strike, f.Underline, f.FontColor.ToArgb());
                IFont font;
                if (fonts.TryGetValue(key, out font)) return font;
                font = wb.CreateFont();
                font.FontName = f.FontName;
                font.FontHeightInPoints = f.FontSize;
                font.IsBold = f.Bold;
                font.IsItalic = f.Italic;
                font.IsStrikeout = f.Strike;
                font.Underline = f.Underline == UnderlineType.None ? FontUnderlineType.None : f.Underline == UnderlineType.Double ? FontUnderlineType.Double : FontUnderlineType.Single;
                if (!f.FontColor.IsEmpty)
                {
                    if (Biff) font.Color = Index(f.FontColor);
                    else ((XSSFFont)font).SetColor(XColor(f.FontColor));
                }
                fonts[key] = font;
                return font;
            }

            public ICellStyle Get(CellFormat f)
            {
                string key = f.Key();
                ICellStyle st;
                if (cache.TryGetValue(key, out st)) return st;
                // .xls holds at most 4000 cell styles: past that, cells keep the default style.
                if (wb.NumCellStyles >= (Biff ? 3990 : 64000)) return wb.GetCellStyleAt(0);
                st = wb.CreateCellStyle();
                st.SetFont(Font(f));
                st.Alignment = (HorizontalAlignment)(int)f.Horizontal;
                st.VerticalAlignment = (VerticalAlignment)(int)f.Vertical;
                st.Rotation = (short)Math.Max(-90, Math.Min(90, f.Rotation));
                st.WrapText = f.Wrap;
                st.Indention = (short)f.Indent;
                st.IsLocked = f.Locked;
                st.IsHidden = f.Hidden;
                if (!string.IsNullOrEmpty(f.NumberFormat)) st.DataFormat = dataFormat.GetFormat(f.NumberFormat);
                if (f.Pattern != PatternType.None)
                {
                    st.FillPattern = (FillPattern)(int)f.Pattern;
                    Color fg = f.Pattern == PatternType.Solid ? f.FillColor : (f.PatternColor.IsEmpty ? Color.Black : f.PatternColor);
                    Color bg = f.Pattern == PatternType.Solid ? Color.Empty : f.FillColor;
                    if (Biff)
                    {
                        if (!fg.IsEmpty) st.FillForegroundColor = Index(fg);
                        if (!bg.IsEmpty) st.FillBackgroundColor = Index(bg);
                    }
                    else
                    {
                        XSSFCellStyle xs = (XSSFCellStyle)st;
                        if (!fg.IsEmpty) xs.SetFillForegroundColor(XColor(fg));
                        if (!bg.IsEmpty) xs.SetFillBackgroundColor(XColor(bg));
                    }
                }
                Border(st, f.Left, BorderSideKind.Left);
                Border(st, f.Right, BorderSideKind.Right);
                Border(st, f.Top, BorderSideKind.Top);
                Border(st, f.Bottom, BorderSideKind.Bottom);
                cache[key] = st;
                return st;
            }

            private void Border(ICellStyle st, BorderSide b, BorderSideKind side)
            {
                if (b.Style == BorderLineStyle.None) return;
                BorderStyle bs = (BorderStyle)(int)b.Style;
                Color c = b.Color.IsEmpty ? Color.Black : b.Color;
                switch (side)
                {
                    case BorderSideKind.Left: st.BorderLeft = bs; break;
                    case BorderSideKind.Right: st.BorderRight = bs; break;
                    case BorderSideKind.Top: st.BorderTop = bs; break;
                    default: st.BorderBottom = bs; break;
                }
                if (Biff)
                {
                    short i = Index(c);
                    switch (side)
                    {
                        case BorderSideKind.Left: st.LeftBorderColor = i; break;
                        case BorderSideKind.Right: st.RightBorderColor = i; break;
                        case BorderSideKind.Top: st.TopBorderColor = i; break;
                        default: st.BottomBorderColor = i; break;
                    }
                }
                else
                {
                    XSSFCellStyle xs = (XSSFCellStyle)st;
                    NPOI.XSSF.UserModel.Extensions.BorderSide xside = side == BorderSideKind.Left ? NPOI.XSSF.UserModel.Extensions.BorderSide.LEFT
                        : side == BorderSideKind.Right ? NPOI.XSSF.UserModel.Extensions.BorderSide.RIGHT
                        : side == BorderSideKind.Top ? NPOI.XSSF.UserModel.Extensions.BorderSide.TOP : NPOI.XSSF.UserModel.Extensions.BorderSide.BOTTOM;
                    xs.SetBorderColor(xside, XColor(c));
                }
            }
        }

        private static void SaveText(Worksheet ws, Stream stream, char separator)
        {
            StringBuilder sb = new StringBuilder();
            int lastRow, lastCol;
            ws.GetDataExtent(out lastRow, out lastCol);
            for (int r = 0; r <= lastRow; r++)
            {
                for (int c = 0; c <= lastCol; c++)
                {
                    if (c > 0) sb.Append(separator);
                    CellValue v = ws.GetValue(r, c);
                    string text = v.IsEmpty ? string.Empty
                        : string.IsNullOrEmpty(ws.GetFormat(r, c).NumberFormat) && v.IsNumeric && !v.IsDateTime ? v.NumericValue.ToString("R", CultureInfo.CurrentCulture)
                        : ws.GetDisplayText(r, c);
                    if (text.IndexOfAny(new[] { separator, '"', '\r', '\n' }) >= 0) text = "\"" + text.Replace("\"", "\"\"") + "\"";
                    sb.Append(text);
                }
                sb.Append("\r\n");
            }
            byte[] data = new UTF8Encoding(true).GetBytes(sb.ToString());
            stream.Write(data, 0, data.Length);
        }

        // ================= loading =================
        public static void Load(Workbook book, Stream stream, DocumentFormat format)
        {
            byte[] data;
            using (MemoryStream ms = new MemoryStream()) { stream.CopyTo(ms); data = ms.ToArray(); }
            if (format == DocumentFormat.Undefined) format = Sniff(data);
            book.BeginUpdate();
            try
            {
                if (IsText(format)) { LoadText(book, data, format == DocumentFormat.Csv ? ',' : '\t'); return; }
                NpoiWorkbook wb;
                using (MemoryStream ms = new MemoryStream(data))
                    wb = IsBiff(format) && !IsZip(data) || !IsBiff(format) && !IsZip(data) && IsOle(data) ? new HSSFWorkbook(ms) : new XSSFWorkbook(ms);
                // Reset swaps in an empty StyleCollection and nothing here reads named styles from
                // the file. After a load, Styles is therefore always empty in this stub, whereas
                // DevExpress loads the document's named cell styles.
                book.Reset();
                StyleReader styles = new StyleReader(wb);
                for (int i = 0; i < wb.NumberOfSheets; i++) LoadSheet(book, wb.GetSheetAt(i), styles);
                if (book.Worksheets.Count == 0) book.Worksheets.Add("Sheet1");
                int active = wb.ActiveSheetIndex;
                if (active >= 0 && active < book.Worksheets.Count) book.Worksheets.SetActiveSilently(book.Worksheets[active]);
            }
            finally { book.EndUpdate(); }
        }

        private static bool IsZip(byte[] d) { return d.Length > 4 && d[0] == 0x50 && d[1] == 0x4B; }
        private static bool IsOle(byte[] d) { return d.Length > 8 && d[0] == 0xD0 && d[1] == 0xCF && d[2] == 0x11 && d[3] == 0xE0; }
        private static DocumentFormat Sniff(byte[] d) { return IsZip(d) ? DocumentFormat.Xlsx : IsOle(d) ? DocumentFormat.Xls : DocumentFormat.Csv; }

        private static void LoadSheet(Workbook book, ISheet s, StyleReader styles)
        {
            Worksheet ws = book.Worksheets.AddLoaded(s.SheetName);
            ws.DefaultColumnWidth = s.DefaultColumnWidth * 7.0 / PixelsPerDocUnit;
            ws.DefaultRowHeight = s.DefaultRowHeightInPoints * 300.0 / 72.0;
            int maxCol = -1;
            for (int r = s.FirstRowNum; r <= s.LastRowNum; r++)
            {
                IRow row = s.GetRow(r);
                if (row == null) continue;
                if (row.ZeroHeight) ws.hiddenRows.Add(r);
                else if (Math.Abs(row.HeightInPoints - s.DefaultRowHeightInPoints) > 0.01) ws.rowHeights[r] = row.HeightInPoints * 300.0 / 72.0;
                if (row.IsFormatted && row.RowStyle != null) ws.rowFormats[r] = styles.Read(row.RowStyle);
                foreach (ICell cell in row.Cells)
                {
                    int c = cell.ColumnIndex;
                    if (c > maxCol) maxCol = c;
                    CellData d = null;
                    switch (cell.CellType)
                    {
                        case CellType.Formula:
                            d = ws.GetOrCreateCell(r, c);
                            d.Formula = cell.CellFormula;
                            break;
                        case CellType.Numeric:
                            d = ws.GetOrCreateCell(r, c);
                            d.Value = DateUtil.IsCellDateFormatted(cell) ? (CellValue)DateOf(cell) : cell.NumericCellValue;
                            break;
                        case CellType.String:
                            d = ws.GetOrCreateCell(r, c);
                            d.Value = cell.StringCellValue;
                            break;
                        case CellType.Boolean:
                            d = ws.GetOrCreateCell(r, c);
                            d.Value = cell.BooleanCellValue;
                            break;
                        case CellType.Error:
                            d = ws.GetOrCreateCell(r, c);
                            d.Value = CellValue.Error(FormulaError.ForInt(cell.ErrorCellValue).String);
                            break;
                    }
                    if (cell.CellStyle != null && cell.CellStyle.Index != 0)
                    {
                        if (d == null) d = ws.GetOrCreateCell(r, c);
                        d.Format = styles.Read(cell.CellStyle);
                    }
                }
            }
            int widthCols = Math.Max(maxCol, 255);
            double defaultUnits = s.DefaultColumnWidth * 256;
            for (int c = 0; c <= widthCols; c++)
            {
                if (s.IsColumnHidden(c)) ws.hiddenColumns.Add(c);
                double w = s.GetColumnWidth(c);
                if (Math.Abs(w - defaultUnits) > 1 && w > 0) ws.columnWidths[c] = w / 256.0 * 7.0 / PixelsPerDocUnit;
                ICellStyle cs = s.GetColumnStyle(c);
                if (cs != null && cs.Index != 0) ws.columnFormats[c] = styles.Read(cs);
            }
            for (int i = 0; i < s.NumMergedRegions; i++)
            {
                CellRangeAddress a = s.GetMergedRegion(i);
                ws.merges.Add(new CellRange(ws, a.FirstRow, a.FirstColumn, a.LastRow, a.LastColumn));
            }
            PaneInformation pane = s.PaneInformation;
            if (pane != null && pane.IsFreezePane()) ws.SetFrozen(pane.HorizontalSplitPosition, pane.VerticalSplitPosition);
        }

        private static DateTime DateOf(ICell cell)
        {
            try { DateTime? d = cell.DateCellValue; if (d.HasValue) return d.Value; } catch (Exception) { }
            return DateTime.FromOADate(cell.NumericCellValue);
        }

        /// <summary>Turns NPOI cell styles back into formats.</summary>
        private sealed class StyleReader
        {
            private readonly NpoiWorkbook wb;
            private readonly Dictionary<short, CellFormat> cache = new Dictionary<short, CellFormat>();
            public StyleReader(NpoiWorkbook wb) { this.wb = wb; }

            private Color BiffColor(short index)
            {
                if (index == HSSFColor.Automatic.Index || index == 0x7FFF || index == 0x40 || index == 0x41) return Color.Empty;
                HSSFColor c = ((HSSFWorkbook)wb).GetCustomPalette().GetColor(index);
                if (c == null) return Color.Empty;
                byte[] t = c.GetTriplet();
                return Color.FromArgb(t[0], t[1], t[2]);
            }

            private static Color XColor(XSSFColor c)
            {
                if (c == null) return Color.Empty;
                byte[] rgb = c.RGB;
                if (rgb == null || rgb.Length < 3) return Color.Empty;
                return rgb.Length == 4 ? Color.FromArgb(rgb[1], rgb[2], rgb[3]) : Color.FromArgb(rgb[0], rgb[1], rgb[2]);
            }

            public CellFormat Read(ICellStyle st)
            {
                CellFormat cached;
                if (cache.TryGetValue(st.Index, out cached)) return cached.Clone();
                CellFormat f = new CellFormat();
                IFont font = st.GetFont(wb);
                if (font != null)
                {
                    f.FontName = font.FontName;
                    f.FontSize = font.FontHeightInPoints;
                    f.Bold = font.IsBold;
                    f.Italic = font.IsItalic;
                    f.Strike = font.IsStrikeout;
                    f.Underline = font.Underline == FontUnderlineType.None ? UnderlineType.None : font.Underline == FontUnderlineType.Double ? UnderlineType.Double : UnderlineType.Single;
                    f.FontColor = wb is HSSFWorkbook ? BiffColor(font.Color) : XColor(((XSSFFont)font).GetXSSFColor());
                    if (f.FontColor.ToArgb() == Color.Black.ToArgb() && wb is HSSFWorkbook && font.Color == HSSFColor.Black.Index) f.FontColor = Color.Black;
                }
                f.Horizontal = (SpreadsheetHorizontalAlignment)Math.Max(0, (int)st.Alignment);
                f.Vertical = (SpreadsheetVerticalAlignment)Math.Max(0, (int)st.VerticalAlignment);
                f.Rotation = st.Rotation;
                f.Wrap = st.WrapText;
                f.Indent = st.Indention;
                f.Locked = st.IsLocked;
                f.Hidden = st.IsHidden;
                string nf = st.GetDataFormatString();
                f.NumberFormat = nf == null || nf == "General" ? string.Empty : nf;
                f.Pattern = (PatternType)Math.Max(0, Math.Min(18, (int)st.FillPattern));
                if (f.Pattern != PatternType.None)
                {
                    Color fg, bg;
                    if (wb is HSSFWorkbook) { fg = BiffColor(st.FillForegroundColor); bg = BiffColor(st.FillBackgroundColor); }
                    else { fg = XColor(((XSSFCellStyle)st).FillForegroundXSSFColor); bg = XColor(((XSSFCellStyle)st).FillBackgroundXSSFColor); }
                    if (f.Pattern == PatternType.Solid) f.FillColor = fg;
                    else { f.FillColor = bg; f.PatternColor = fg; }
                }
                f.Left = Side(st.BorderLeft, st, BorderSideKind.Left);
                f.Right = Side(st.BorderRight, st, BorderSideKind.Right);
                f.Top = Side(st.BorderTop, st, BorderSideKind.Top);
                f.Bottom = Side(st.BorderBottom, st, BorderSideKind.Bottom);
                cache[st.Index] = f;
                return f.Clone();
            }

            private BorderSide Side(BorderStyle bs, ICellStyle st, BorderSideKind side)
            {
                if (bs == BorderStyle.None) return default(BorderSide);
                Color c;
                if (wb is HSSFWorkbook)
                {
                    short i = side == BorderSideKind.Left ? st.LeftBorderColor : side == BorderSideKind.Right ? st.RightBorderColor : side == BorderSideKind.Top ? st.TopBorderColor : st.BottomBorderColor;
                    c = BiffColor(i);
                }
                else
                {
                    XSSFCellStyle xs = (XSSFCellStyle)st;
                    NPOI.XSSF.UserModel.Extensions.BorderSide xside = side == BorderSideKind.Left ? NPOI.XSSF.UserModel.Extensions.BorderSide.LEFT
                        : side == BorderSideKind.Right ? NPOI.XSSF.UserModel.Extensions.BorderSide.RIGHT
                        : side == BorderSideKind.Top ? NPOI.XSSF.UserModel.Extensions.BorderSide.TOP : NPOI.XSSF.UserModel.Extensions.BorderSide.BOTTOM;
                    c = XColor(xs.GetBorderColor(xside));
                }
                return new BorderSide((BorderLineStyle)(int)bs, c.IsEmpty ? Color.Black : c);
            }
        }

        private static void LoadText(Workbook book, byte[] data, char separator)
        {
            string text = DecodeText(data);
            book.Reset();
            Worksheet ws = book.Worksheets.AddLoaded("Sheet1");
            int r = 0, c = 0, i = 0;
            StringBuilder field = new StringBuilder();
            bool quoted = false, wasQuoted = false, any = false;
            while (i <= text.Length)
            {
                char ch = i < text.Length ? text[i] : '\n';
                bool end = i == text.Length;
                if (quoted)
                {
                    if (ch == '"')
                    {
                        if (i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i += 2; continue; }
                        quoted = false; i++; continue;
                    }
                    if (end) quoted = false; else { field.Append(ch); i++; continue; }
                }
                if (ch == '"' && field.Length == 0 && !wasQuoted) { quoted = true; wasQuoted = true; any = true; i++; continue; }
                if (ch == separator || ch == '\n' || ch == '\r')
                {
                    string f = field.ToString();
                    if (f.Length > 0 || wasQuoted) ws.GetOrCreateCell(r, c).Value = wasQuoted ? (CellValue)f : Worksheet.ParseInput(f);
                    field.Clear(); wasQuoted = false;
                    if (ch == separator) { c++; any = true; }
                    else
                    {
                        if (ch == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                        if (any || c > 0 || f.Length > 0) r++;
                        c = 0; any = false;
                    }
                    i++;
                    if (end) break;
                    continue;
                }
                field.Append(ch); any = true; i++;
            }
            // Dates typed in the file keep a date format.
            foreach (KeyValuePair<long, CellData> kv in ws.cells)
                if (kv.Value.Value.IsDateTime) { kv.Value.Format = ws.defaultFormat.Clone(); kv.Value.Format.NumberFormat = "m/d/yyyy"; }
        }

        private static string DecodeText(byte[] data)
        {
            if (data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF) return Encoding.UTF8.GetString(data, 3, data.Length - 3);
            if (data.Length >= 2 && data[0] == 0xFF && data[1] == 0xFE) return Encoding.Unicode.GetString(data, 2, data.Length - 2);
            try { return new UTF8Encoding(false, true).GetString(data); }
            catch (DecoderFallbackException) { return Encoding.Default.GetString(data); }
        }
    }
}
