// Stands in for DevExpress.Spreadsheet (DevExpress is served by no registry here): turns a cell
// value into the text shown for it under an Excel-style number format.
using System;
using System.Globalization;
using System.Text;

namespace DevExpress.Spreadsheet
{
    /// <summary>
    /// Turns a cell value into display text. Text, boolean and error values pass through unchanged.
    /// An empty, General or "@" format falls back to General. A format that IsDateFormat accepts is
    /// rendered code by code through FormatDate, and a number is first converted from an OLE date.
    /// Any other format is split on ';' so that the second section serves negatives and the third
    /// serves zero. The chosen section is then rewritten into a .NET custom numeric format.
    /// </summary>
    internal static class NumberFormatter
    {
        public static bool IsDateFormat(string format)
        {
            if (string.IsNullOrEmpty(format) || format == "@") return false;
            string f = StripLiterals(format).ToLowerInvariant();
            if (f == "general") return false;
            return f.IndexOfAny(new[] { 'd', 'y', 'h', 's' }) >= 0 || (f.Contains("m") && !f.Contains("0") && !f.Contains("#"));
        }

        private static string StripLiterals(string format)
        {
            StringBuilder sb = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < format.Length; i++)
            {
                char ch = format[i];
                if (ch == '"') { quoted = !quoted; continue; }
                if (quoted) continue;
                if (ch == '\\' || ch == '_' || ch == '*') { i++; continue; }
                if (ch == '[') { int j = format.IndexOf(']', i); if (j > i) { i = j; continue; } }
                sb.Append(ch);
            }
            return sb.ToString();
        }

        public static string Format(CellValue value, string format)
        {
            if (value == null || value.IsEmpty) return string.Empty;
            if (value.IsText) return value.TextValue;
            if (value.IsBoolean) return value.BooleanValue ? "TRUE" : "FALSE";
            if (value.IsError) return value.ErrorValue;
            string f = format ?? string.Empty;
            if (f.Length == 0 || string.Equals(f, "General", StringComparison.OrdinalIgnoreCase) || f == "@")
            {
                if (value.IsDateTime) return FormatDate(value.DateTimeValue, value.DateTimeValue.TimeOfDay == TimeSpan.Zero ? "m/d/yyyy" : "m/d/yyyy h:mm");
                return General(value.NumericValue);
            }
            if (IsDateFormat(f))
            {
                DateTime dt = value.DateTimeValue;
                if (!value.IsDateTime)
                {
                    try { dt = DateTime.FromOADate(value.NumericValue); } catch { return General(value.NumericValue); }
                }
                return FormatDate(dt, f);
            }
            try
            {
                string[] sections = f.Split(';');
                double d = value.NumericValue;
                string sec = sections[0];
                if (d < 0 && sections.Length > 1) { sec = sections[1]; d = -d; }
                else if (d == 0 && sections.Length > 2) sec = sections[2];
                return d.ToString(ToNetNumberFormat(sec), CultureInfo.CurrentCulture);
            }
            catch (FormatException) { return General(value.NumericValue); }
        }

        /// <summary>Numbers without a format: up to 11 significant digits, as a sheet shows them.</summary>
        public static string General(double d)
        {
            if (d == Math.Floor(d) && Math.Abs(d) < 1e11) return d.ToString("0", CultureInfo.CurrentCulture);
            string s = d.ToString("G10", CultureInfo.CurrentCulture);
            return s;
        }

        private static string ToNetNumberFormat(string sec)
        {
            StringBuilder sb = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < sec.Length; i++)
            {
                char ch = sec[i];
                if (ch == '"') { quoted = !quoted; sb.Append(ch); continue; }
                if (quoted) { sb.Append(ch); continue; }
                if (ch == '_' || ch == '*') { i++; continue; }
                if (ch == '[') { int j = sec.IndexOf(']', i); if (j > i) { i = j; continue; } }
                if (ch == '?') { sb.Append('0'); continue; }
                sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>Excel date codes (d, m, y, h, s, AM/PM) to .NET ones; m after h or before s is minutes.</summary>
        private static string FormatDate(DateTime dt, string format)
        {
            string f = format;
            bool ampm = f.IndexOf("AM/PM", StringComparison.OrdinalIgnoreCase) >= 0;
            StringBuilder sb = new StringBuilder();
            bool lastWasHour = false;
            for (int i = 0; i < f.Length; i++)
            {
                char ch = f[i];
                if (ch == '"') { int j = f.IndexOf('"', i + 1); if (j < 0) j = f.Length - 1; sb.Append(f, i + 1, j - i - 1); i = j; continue; }
                if (ch == '\\' && i + 1 < f.Length) { sb.Append(f[i + 1]); i++; continue; }
                if (ch == '[') { int j = f.IndexOf(']', i); if (j > i) { i = j; continue; } }
                if (string.Compare(f, i, "AM/PM", 0, 5, StringComparison.OrdinalIgnoreCase) == 0) { sb.Append(dt.Hour < 12 ? "AM" : "PM"); i += 4; continue; }
                int n = 1;
                while (i + n < f.Length && char.ToLowerInvariant(f[i + n]) == char.ToLowerInvariant(ch)) n++;
                char lc = char.ToLowerInvariant(ch);
                switch (lc)
                {
                    case 'y': sb.Append(n <= 2 ? dt.ToString("yy") : dt.Year.ToString("0000")); lastWasHour = false; break;
                    case 'd':
                        if (n == 1) sb.Append(dt.Day);
                        else if (n == 2) sb.Append(dt.Day.ToString("00"));
                        else if (n == 3) sb.Append(CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(dt.DayOfWeek));
                        else sb.Append(CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(dt.DayOfWeek));
                        lastWasHour = false; break;
                    case 'm':
                        bool minutes = (lastWasHour || NextIsSeconds(f, i + n)) && n <= 2;
                        if (minutes) sb.Append(n == 1 ? dt.Minute.ToString() : dt.Minute.ToString("00"));
                        else if (n == 1) sb.Append(dt.Month);
                        else if (n == 2) sb.Append(dt.Month.ToString("00"));
                        else if (n == 3) sb.Append(CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(dt.Month));
                        else sb.Append(CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(dt.Month));
                        lastWasHour = false; break;
                    case 'h':
                        int h = ampm ? (dt.Hour % 12 == 0 ? 12 : dt.Hour % 12) : dt.Hour;
                        sb.Append(n == 1 ? h.ToString() : h.ToString("00"));
                        lastWasHour = true; break;
                    case 's': sb.Append(n == 1 ? dt.Second.ToString() : dt.Second.ToString("00")); lastWasHour = false; break;
                    default: sb.Append(f, i, n); break;
                }
                i += n - 1;
            }
            return sb.ToString();
        }

        private static bool NextIsSeconds(string f, int from)
        {
            for (int i = from; i < f.Length; i++)
            {
                char c = char.ToLowerInvariant(f[i]);
                if (c == 's') return true;
                if (char.IsLetter(c)) return false;
            }
            return false;
        }
    }
}
