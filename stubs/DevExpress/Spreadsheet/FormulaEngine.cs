// Stands in for DevExpress.Spreadsheet (DevExpress is served by no registry here): evaluates cell
// formulas: numbers, text, booleans, cell and range references (also on other sheets), the
// operators + - * / ^ % & = <> < > <= >= and the common worksheet functions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DevExpress.Spreadsheet
{
    internal static class FormulaEngine
    {
        [ThreadStatic] private static HashSet<long> evaluating;
        [ThreadStatic] private static Dictionary<Worksheet, int> sheetIds;

        private sealed class ErrorVal
        {
            public readonly string Code;
            public ErrorVal(string code) { Code = code; }
        }

        private sealed class RangeVal
        {
            public Worksheet Sheet; public int R1, C1, R2, C2;
            public IEnumerable<object> Values()
            {
                int rb = R2, cb = C2;
                if (R2 - R1 > 100000 || C2 - C1 > 1000)
                {
                    int lr, lc; Sheet.GetDataExtent(out lr, out lc);
                    rb = Math.Min(rb, lr); cb = Math.Min(cb, lc);
                }
                for (int r = R1; r <= rb; r++)
                    for (int c = C1; c <= cb; c++)
                        yield return FromCell(Sheet.GetValue(r, c));
            }
        }

        private sealed class FormulaException : Exception
        {
            public readonly string Code;
            public FormulaException(string code) { Code = code; }
        }

        public static CellValue Evaluate(Worksheet sheet, int row, int column, string formula)
        {
            if (evaluating == null) evaluating = new HashSet<long>();
            if (sheetIds == null) sheetIds = new Dictionary<Worksheet, int>();
            int sid;
            if (!sheetIds.TryGetValue(sheet, out sid)) { sid = sheetIds.Count; sheetIds[sheet] = sid; }
            long key = ((long)sid << 40) ^ Worksheet.Key(row, column);
            if (!evaluating.Add(key)) return CellValue.Number(0);   // circular reference
            try
            {
                Parser p = new Parser(sheet, formula);
                object v = p.ParseFormula();
                v = Scalar(v);
                return ToCellValue(v);
            }
            catch (FormulaException e) { return CellValue.Error(e.Code); }
            catch (Exception) { return CellValue.Error("#VALUE!"); }
            finally
            {
                evaluating.Remove(key);
                if (evaluating.Count == 0) sheetIds.Clear();
            }
        }

        private static object FromCell(CellValue v)
        {
            if (v == null || v.IsEmpty) return null;
            if (v.IsError) return new ErrorVal(v.ErrorValue);
            if (v.IsText) return v.TextValue;
            if (v.IsBoolean) return v.BooleanValue;
            return v.NumericValue;
        }

        private static CellValue ToCellValue(object v)
        {
            if (v == null) return CellValue.Number(0);
            if (v is ErrorVal) return CellValue.Error(((ErrorVal)v).Code);
            if (v is string) return (string)v;
            if (v is bool) return (bool)v;
            return CellValue.Number(Convert.ToDouble(v, CultureInfo.InvariantCulture));
        }

        private static object Scalar(object v)
        {
            RangeVal r = v as RangeVal;
            if (r == null) return v;
            // A range used where one value is needed always gives its top-left cell here. Excel,
            // whose rules DevExpress follows, instead takes the cell in the formula's own row or
            // column (implicit intersection).
            return FromCell(r.Sheet.GetValue(r.R1, r.C1));
        }

        private static void ThrowIfError(object v)
        {
            ErrorVal e = v as ErrorVal;
            if (e != null) throw new FormulaException(e.Code);
        }

        private static double Num(object v)
        {
            v = Scalar(v);
            ThrowIfError(v);
            if (v == null) return 0;
            if (v is double) return (double)v;
            if (v is bool) return (bool)v ? 1 : 0;
            string s = v as string;
            double d;
            if (s != null)
            {
                if (s.Length == 0) return 0;
                if (double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out d)) return d;
                DateTime dt;
                if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt)) return dt.ToOADate();
                throw new FormulaException("#VALUE!");
            }
            return Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }

        private static string Str(object v)
        {
            v = Scalar(v);
            ThrowIfError(v);
            if (v == null) return string.Empty;
            if (v is bool) return (bool)v ? "TRUE" : "FALSE";
            if (v is double) return NumberFormatter.General((double)v);
            return v.ToString();
        }

        private static bool Bool(object v)
        {
            v = Scalar(v);
            ThrowIfError(v);
            if (v == null) return false;
            if (v is bool) return (bool)v;
            if (v is double) return (double)v != 0;
            string s = (string)v;
            if (string.Equals(s, "TRUE", StringComparison.OrdinalIgnoreCase)) return true;
            if (string.Equals(s, "FALSE", StringComparison.OrdinalIgnoreCase)) return false;
            throw new FormulaException("#VALUE!");
        }

        /// <summary>The values of the arguments, ranges opened up.</summary>
        private static IEnumerable<object> Flatten(IEnumerable<object> args, bool rangesOnlyNumbers, out List<bool> fromRange)
        {
            List<object> list = new List<object>();
            fromRange = new List<bool>();
            foreach (object a in args)
            {
                RangeVal r = a as RangeVal;
                if (r != null) { foreach (object v in r.Values()) { list.Add(v); fromRange.Add(true); } }
                else { list.Add(a); fromRange.Add(false); }
            }
            return list;
        }

        /// <summary>The numbers among the arguments: from ranges only numbers count; typed values are converted.</summary>
        private static List<double> Numbers(IEnumerable<object> args)
        {
            List<bool> fromRange;
            List<object> vals = Flatten(args, true, out fromRange).ToList();
            List<double> nums = new List<double>();
            for (int i = 0; i < vals.Count; i++)
            {
                object v = vals[i];
                ThrowIfError(v);
                if (fromRange[i]) { if (v is double) nums.Add((double)v); }
                else if (v != null) nums.Add(Num(v));
            }
            return nums;
        }

        private static int Compare(object a, object b)
        {
            a = Scalar(a); b = Scalar(b);
            ThrowIfError(a); ThrowIfError(b);
            if (a == null) a = b is string ? string.Empty : b is bool ? false : 0.0;
            if (b == null) b = a is string ? string.Empty : a is bool ? false : 0.0;
            if (a is double && b is double) return ((double)a).CompareTo((double)b);
            if (a is string && b is string) return string.Compare((string)a, (string)b, StringComparison.OrdinalIgnoreCase);
            if (a is bool && b is bool) return ((bool)a).CompareTo((bool)b);
            // numbers < text < booleans
            return Rank(a).CompareTo(Rank(b));
        }
        private static int Rank(object v) { return v is double ? 0 : v is string ? 1 : 2; }

        private static bool Matches(object value, object criterion)
        {
            string c = Str(criterion);
            string op = "=";
            foreach (string o in new[] { "<>", ">=", "<=", "=", ">", "<" })
                if (c.StartsWith(o)) { op = o; c = c.Substring(o.Length); break; }
            object target;
            double d;
            if (double.TryParse(c, NumberStyles.Float, CultureInfo.CurrentCulture, out d)) target = d;
            else target = c;
            if (value == null) value = target is double ? null : (object)string.Empty;
            if (value == null) return op == "<>";
            if (target is string && value is string && op == "=" && ((string)target).IndexOfAny(new[] { '*', '?' }) >= 0)
                return System.Text.RegularExpressions.Regex.IsMatch((string)value, "^" + System.Text.RegularExpressions.Regex.Escape((string)target).Replace("\\*", ".*").Replace("\\?", ".") + "$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (target is double && !(value is double)) return op == "<>";
            int cmp = Compare(value, target);
            switch (op)
            {
                case "<>": return cmp != 0;
                case ">=": return cmp >= 0;
                case "<=": return cmp <= 0;
                case ">": return cmp > 0;
                case "<": return cmp < 0;
                default: return cmp == 0;
            }
        }

        private static double RoundTo(double v, int digits, MidpointRounding mode)
        {
            double f = Math.Pow(10, digits);
            return Math.Round(v * f, MidpointRounding.AwayFromZero) / f;
        }

        private static object Call(string name, List<object> a)
        {
            switch (name)
            {
                case "SUM": return Numbers(a).Sum();
                case "PRODUCT": { List<double> n = Numbers(a); return n.Count == 0 ? 0.0 : n.Aggregate(1.0, (x, y) => x * y); }
                case "AVERAGE": { List<double> n = Numbers(a); if (n.Count == 0) throw new FormulaException("#DIV/0!"); return n.Average(); }
                case "MIN": { List<double> n = Numbers(a); return n.Count == 0 ? 0.0 : n.Min(); }
                case "MAX": { List<double> n = Numbers(a); return n.Count == 0 ? 0.0 : n.Max(); }
                case "COUNT":
                    {
                        List<bool> fr; int k = 0;
                        List<object> vals = Flatten(a, true, out fr).ToList();
                        for (int i = 0; i < vals.Count; i++)
                        {
                            object v = vals[i];
                            if (v is double) k++;
                            else if (!fr[i] && v is string) { double d; if (double.TryParse((string)v, out d)) k++; }
                        }
                        return (double)k;
                    }
                case "COUNTA": { List<bool> fr; return (double)Flatten(a, false, out fr).Count(v => v != null); }
                case "COUNTBLANK": { List<bool> fr; return (double)Flatten(a, false, out fr).Count(v => v == null || (v is string && ((string)v).Length == 0)); }
                case "IF":
                    {
                        if (a.Count < 2) throw new FormulaException("#N/A");
                        bool c = Bool(a[0]);
                        return c ? Scalar(a[1]) ?? 0.0 : (a.Count > 2 ? Scalar(a[2]) ?? 0.0 : false);
                    }
                case "IFERROR":
                    {
                        object v = Scalar(a[0]);
                        return v is ErrorVal ? Scalar(a[1]) : v;
                    }
                case "ISERROR": return Scalar(a[0]) is ErrorVal;
                case "ISBLANK": return Scalar(a[0]) == null;
                case "ISNUMBER": return Scalar(a[0]) is double;
                case "ISTEXT": return Scalar(a[0]) is string;
                // With no logical values (every value blank, or no arguments), AND gives TRUE and
                // OR gives FALSE in this stub. Excel returns #VALUE! in that case.
                case "AND": { List<bool> fr; return Flatten(a, false, out fr).Where(v => v != null).All(v => Bool(v)); }
                case "OR": { List<bool> fr; return Flatten(a, false, out fr).Where(v => v != null).Any(v => Bool(v)); }
                case "NOT": return !Bool(a[0]);
                case "TRUE": return true;
                case "FALSE": return false;
                case "ABS": return Math.Abs(Num(a[0]));
                case "INT": return Math.Floor(Num(a[0]));
                case "SQRT": { double d = Num(a[0]); if (d < 0) throw new FormulaException("#NUM!"); return Math.Sqrt(d); }
                case "POWER": return Math.Pow(Num(a[0]), Num(a[1]));
                case "MOD": { double d = Num(a[1]); if (d == 0) throw new FormulaException("#DIV/0!"); double n = Num(a[0]); return n - d * Math.Floor(n / d); }
                case "ROUND": return RoundTo(Num(a[0]), a.Count > 1 ? (int)Num(a[1]) : 0, MidpointRounding.AwayFromZero);
                case "ROUNDUP": { double f = Math.Pow(10, a.Count > 1 ? (int)Num(a[1]) : 0); double v = Num(a[0]) * f; return (v < 0 ? -Math.Ceiling(-v) : Math.Ceiling(v)) / f; }
                case "ROUNDDOWN": { double f = Math.Pow(10, a.Count > 1 ? (int)Num(a[1]) : 0); double v = Num(a[0]) * f; return (v < 0 ? -Math.Floor(-v) : Math.Floor(v)) / f; }
                case "SUMIF":
                    {
                        RangeVal test = a[0] as RangeVal;
                        RangeVal sum = a.Count > 2 ? a[2] as RangeVal : test;
                        if (test == null || sum == null) throw new FormulaException("#VALUE!");
                        List<object> tv = test.Values().ToList();
                        List<object> sv = new RangeVal { Sheet = sum.Sheet, R1 = sum.R1, C1 = sum.C1, R2 = sum.R1 + (test.R2 - test.R1), C2 = sum.C1 + (test.C2 - test.C1) }.Values().ToList();
                        double total = 0;
                        for (int i = 0; i < tv.Count && i < sv.Count; i++) if (Matches(tv[i], a[1]) && sv[i] is double) total += (double)sv[i];
                        return total;
                    }
                case "COUNTIF":
                    {
                        RangeVal test = a[0] as RangeVal;
                        if (test == null) throw new FormulaException("#VALUE!");
                        return (double)test.Values().Count(v => Matches(v, a[1]));
                    }
                case "AVERAGEIF":
                    {
                        RangeVal test = a[0] as RangeVal;
                        RangeVal avg = a.Count > 2 ? a[2] as RangeVal : test;
                        if (test == null || avg == null) throw new FormulaException("#VALUE!");
                        List<object> tv = test.Values().ToList();
                        List<object> sv = new RangeVal { Sheet = avg.Sheet, R1 = avg.R1, C1 = avg.C1, R2 = avg.R1 + (test.R2 - test.R1), C2 = avg.C1 + (test.C2 - test.C1) }.Values().ToList();
                        List<double> hits = new List<double>();
                        for (int i = 0; i < tv.Count && i < sv.Count; i++) if (Matches(tv[i], a[1]) && sv[i] is double) hits.Add((double)sv[i]);
                        if (hits.Count == 0) throw new FormulaException("#DIV/0!");
                        return hits.Average();
                    }
                case "CONCATENATE":
                case "CONCAT": { StringBuilder sb = new StringBuilder(); List<bool> fr; foreach (object v in Flatten(a, false, out fr)) sb.Append(Str(v)); return sb.ToString(); }
                case "LEN": return (double)Str(a[0]).Length;
                // A negative character count gives an empty string here, because it is clamped to
                // 0. Excel's LEFT and RIGHT return #VALUE! for a negative count.
                case "LEFT": { string s = Str(a[0]); int n = a.Count > 1 ? (int)Num(a[1]) : 1; return s.Substring(0, Math.Max(0, Math.Min(n, s.Length))); }
                case "RIGHT": { string s = Str(a[0]); int n = a.Count > 1 ? (int)Num(a[1]) : 1; n = Math.Max(0, Math.Min(n, s.Length)); return s.Substring(s.Length - n); }
                // A negative length is clamped to 0 and gives an empty string. Excel's MID returns
                // #VALUE! when num_chars is negative.
                case "MID": { string s = Str(a[0]); int st = (int)Num(a[1]) - 1, n = (int)Num(a[2]); if (st < 0) throw new FormulaException("#VALUE!"); if (st >= s.Length) return string.Empty; return s.Substring(st, Math.Max(0, Math.Min(n, s.Length - st))); }
                case "UPPER": return Str(a[0]).ToUpper();
                case "LOWER": return Str(a[0]).ToLower();
                case "TRIM": return string.Join(" ", Str(a[0]).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                case "VALUE": return Num(Str(a[0]));
                case "TEXT": return NumberFormatter.Format(CellValue.Number(Num(a[0])), Str(a[1]));
                case "TODAY": return DateTime.Today.ToOADate();
                case "NOW": return DateTime.Now.ToOADate();
                // The year is used exactly as given, so DATE(24,1,1) means year 24. Excel adds
                // 1900 to a year from 0 to 1899, which would make this 1924.
                case "DATE": return new DateTime((int)Num(a[0]), 1, 1).AddMonths((int)Num(a[1]) - 1).AddDays((int)Num(a[2]) - 1).ToOADate();
                case "YEAR": return (double)DateTime.FromOADate(Num(a[0])).Year;
                case "MONTH": return (double)DateTime.FromOADate(Num(a[0])).Month;
                case "DAY": return (double)DateTime.FromOADate(Num(a[0])).Day;
                case "PI": return Math.PI;
                case "CEILING": { double n = Num(a[0]), m = a.Count > 1 ? Num(a[1]) : 1; return m == 0 ? 0.0 : Math.Ceiling(n / m) * m; }
                case "FLOOR": { double n = Num(a[0]), m = a.Count > 1 ? Num(a[1]) : 1; if (m == 0) throw new FormulaException("#DIV/0!"); return Math.Floor(n / m) * m; }
                case "MEDIAN":
                    {
                        List<double> n = Numbers(a); if (n.Count == 0) throw new FormulaException("#NUM!");
                        n.Sort(); return n.Count % 2 == 1 ? n[n.Count / 2] : (n[n.Count / 2 - 1] + n[n.Count / 2]) / 2;
                    }
                case "NA": return new ErrorVal("#N/A");
                case "ISNA": { object v = Scalar(a[0]); return v is ErrorVal && ((ErrorVal)v).Code == "#N/A"; }
                case "IFNA": { object v = Scalar(a[0]); return v is ErrorVal && ((ErrorVal)v).Code == "#N/A" ? Scalar(a[1]) : v; }
                case "SUMPRODUCT":
                    {
                        List<List<object>> lists = a.Select(x => x is RangeVal ? ((RangeVal)x).Values().ToList() : new List<object> { Scalar(x) }).ToList();
                        int len = lists.Count == 0 ? 0 : lists[0].Count;
                        if (lists.Any(l => l.Count != len)) throw new FormulaException("#VALUE!");
                        double total = 0;
                        for (int i = 0; i < len; i++)
                        {
                            double p = 1;
                            foreach (List<object> l in lists) { ThrowIfError(l[i]); p *= l[i] is double ? (double)l[i] : 0; }
                            total += p;
                        }
                        return total;
                    }
                case "SUMIFS":
                case "COUNTIFS":
                case "AVERAGEIFS":
                    {
                        int first = name == "COUNTIFS" ? 0 : 1;
                        List<object> target = name == "COUNTIFS" ? null : ((RangeVal)a[0]).Values().ToList();
                        List<bool> hit = null;
                        for (int k = first; k + 1 < a.Count; k += 2)
                        {
                            RangeVal test = a[k] as RangeVal;
                            if (test == null) throw new FormulaException("#VALUE!");
                            List<object> tv = test.Values().ToList();
                            if (hit == null) hit = tv.Select(v => true).ToList();
                            for (int i = 0; i < hit.Count && i < tv.Count; i++) hit[i] = hit[i] && Matches(tv[i], a[k + 1]);
                        }
                        if (hit == null) throw new FormulaException("#VALUE!");
                        if (name == "COUNTIFS") return (double)hit.Count(h => h);
                        List<double> vals = new List<double>();
                        for (int i = 0; i < hit.Count && i < target.Count; i++) if (hit[i] && target[i] is double) vals.Add((double)target[i]);
                        if (name == "SUMIFS") return vals.Sum();
                        if (vals.Count == 0) throw new FormulaException("#DIV/0!");
                        return vals.Average();
                    }
                case "MATCH":
                    {
                        RangeVal r = a[1] as RangeVal;
                        if (r == null) throw new FormulaException("#N/A");
                        List<object> vals = r.Values().ToList();
                        object key = Scalar(a[0]);
                        int type = a.Count > 2 ? (int)Num(a[2]) : 1;
                        int found = -1;
                        for (int i = 0; i < vals.Count; i++)
                        {
                            if (vals[i] == null) continue;
                            int c = Compare(vals[i], key);
                            // An exact match here compares whole values only. Excel's MATCH with
                            // match type 0 also treats * and ? in a text key as wildcards.
                            if (type == 0) { if (c == 0) { found = i; break; } }
                            else if (type > 0) { if (c <= 0) found = i; else break; }
                            else { if (c >= 0) found = i; else break; }
                        }
                        if (found < 0) throw new FormulaException("#N/A");
                        return (double)(found + 1);
                    }
                case "INDEX":
                    {
                        RangeVal r = a[0] as RangeVal;
                        if (r == null) throw new FormulaException("#REF!");
                        int row = a.Count > 1 && a[1] != null ? (int)Num(a[1]) : 1, col = a.Count > 2 && a[2] != null ? (int)Num(a[2]) : 1;
                        if (r.R1 == r.R2 && a.Count == 2) { col = row; row = 1; }
                        // Row or column 0 gives #REF! here. In Excel, a 0 there selects the whole
                        // column or the whole row of the range.
                        if (row < 1 || col < 1 || r.R1 + row - 1 > r.R2 || r.C1 + col - 1 > r.C2) throw new FormulaException("#REF!");
                        return FromCell(r.Sheet.GetValue(r.R1 + row - 1, r.C1 + col - 1));
                    }
                case "VLOOKUP":
                case "HLOOKUP":
                    {
                        RangeVal r = a[1] as RangeVal;
                        if (r == null) throw new FormulaException("#N/A");
                        object key = Scalar(a[0]);
                        int idx = (int)Num(a[2]);
                        bool approx = a.Count < 4 || a[3] == null || Bool(a[3]);
                        bool v = name == "VLOOKUP";
                        int count = v ? r.R2 - r.R1 + 1 : r.C2 - r.C1 + 1;
                        if (v && r.R2 - r.R1 > 100000) { int lr, lc; r.Sheet.GetDataExtent(out lr, out lc); count = Math.Max(0, lr - r.R1 + 1); }
                        if (idx < 1 || idx > (v ? r.C2 - r.C1 + 1 : r.R2 - r.R1 + 1)) throw new FormulaException("#REF!");
                        int found = -1;
                        for (int i = 0; i < count; i++)
                        {
                            object cell = FromCell(v ? r.Sheet.GetValue(r.R1 + i, r.C1) : r.Sheet.GetValue(r.R1, r.C1 + i));
                            if (cell == null) continue;
                            int c = Compare(cell, key);
                            // Exact lookup compares whole values only. Excel's VLOOKUP and HLOOKUP
                            // also honour * and ? wildcards in a text key. Approximate lookup here
                            // scans in order and stops at the first larger value, which gives
                            // Excel's result only when the first column or row is sorted.
                            if (c == 0) { found = i; break; }
                            if (approx) { if (c < 0) found = i; else break; }
                        }
                        if (found < 0) throw new FormulaException("#N/A");
                        return FromCell(v ? r.Sheet.GetValue(r.R1 + found, r.C1 + idx - 1) : r.Sheet.GetValue(r.R1 + idx - 1, r.C1 + found));
                    }
                default: throw new FormulaException("#NAME?");
            }
        }

        /// <summary>Reads a formula and works out its value on the way.</summary>
        private sealed class Parser
        {
            private readonly Worksheet sheet;
            private readonly string s;
            private int pos;

            public Parser(Worksheet sheet, string formula) { this.sheet = sheet; s = formula ?? string.Empty; }

            public object ParseFormula()
            {
                object v = Comparison();
                SkipWs();
                if (pos < s.Length) throw new FormulaException("#NAME?");
                return v;
            }

            private void SkipWs() { while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++; }
            private bool Take(string t)
            {
                SkipWs();
                if (string.CompareOrdinal(s, pos, t, 0, t.Length) == 0) { pos += t.Length; return true; }
                return false;
            }

            private object Comparison()
            {
                object a = Concat();
                while (true)
                {
                    SkipWs();
                    string op = null;
                    foreach (string o in new[] { "<>", ">=", "<=", "=", "<", ">" })
                        if (string.CompareOrdinal(s, pos, o, 0, o.Length) == 0) { op = o; break; }
                    if (op == null) return a;
                    pos += op.Length;
                    object b = Concat();
                    int c = Compare(a, b);
                    switch (op)
                    {
                        case "=": a = c == 0; break;
                        case "<>": a = c != 0; break;
                        case "<": a = c < 0; break;
                        case ">": a = c > 0; break;
                        case "<=": a = c <= 0; break;
                        default: a = c >= 0; break;
                    }
                }
            }

            private object Concat()
            {
                object a = Additive();
                while (Take("&")) { object b = Additive(); a = Str(a) + Str(b); }
                return a;
            }

            private object Additive()
            {
                object a = Term();
                while (true)
                {
                    if (Take("+")) { object b = Term(); a = Num(a) + Num(b); }
                    else if (Take("-")) { object b = Term(); a = Num(a) - Num(b); }
                    else return a;
                }
            }

            private object Term()
            {
                object a = Power();
                while (true)
                {
                    if (Take("*")) { object b = Power(); a = Num(a) * Num(b); }
                    else if (Take("/"))
                    {
                        object b = Power();
                        double d = Num(b), n = Num(a);
                        if (d == 0) throw new FormulaException("#DIV/0!");
                        a = n / d;
                    }
                    else return a;
                }
            }

            private object Power()
            {
                object a = Unary();
                while (Take("^")) { object b = Unary(); a = Math.Pow(Num(a), Num(b)); }
                return a;
            }

            private object Unary()
            {
                if (Take("-")) return -Num(Unary());
                if (Take("+")) return Unary();
                object v = Primary();
                while (Take("%")) v = Num(v) / 100.0;
                return v;
            }

            private object Primary()
            {
                SkipWs();
                if (pos >= s.Length) throw new FormulaException("#VALUE!");
                char ch = s[pos];
                if (ch == '(')
                {
                    pos++;
                    object v = Comparison();
                    if (!Take(")")) throw new FormulaException("#VALUE!");
                    return v;
                }
                if (ch == '"')
                {
                    StringBuilder sb = new StringBuilder();
                    pos++;
                    while (pos < s.Length)
                    {
                        if (s[pos] == '"')
                        {
                            if (pos + 1 < s.Length && s[pos + 1] == '"') { sb.Append('"'); pos += 2; continue; }
                            pos++;
                            return sb.ToString();
                        }
                        sb.Append(s[pos++]);
                    }
                    throw new FormulaException("#VALUE!");
                }
                if (char.IsDigit(ch) || ch == '.')
                {
                    // a row range such as 2:5 starts with digits too
                    int save = pos;
                    object rr = TryReference();
                    if (rr != null) return rr;
                    pos = save;
                    int start = pos;
                    while (pos < s.Length && (char.IsDigit(s[pos]) || s[pos] == '.')) pos++;
                    if (pos < s.Length && (s[pos] == 'E' || s[pos] == 'e'))
                    {
                        int p2 = pos + 1;
                        if (p2 < s.Length && (s[p2] == '+' || s[p2] == '-')) p2++;
                        if (p2 < s.Length && char.IsDigit(s[p2])) { pos = p2; while (pos < s.Length && char.IsDigit(s[pos])) pos++; }
                    }
                    return double.Parse(s.Substring(start, pos - start), CultureInfo.InvariantCulture);
                }
                if (ch == '#')
                {
                    foreach (string e in new[] { "#DIV/0!", "#N/A", "#NAME?", "#NULL!", "#NUM!", "#REF!", "#VALUE!" })
                        if (string.CompareOrdinal(s, pos, e, 0, e.Length) == 0) { pos += e.Length; return new ErrorVal(e); }
                    throw new FormulaException("#NAME?");
                }
                if (ch == '\'' || ch == '$' || char.IsLetter(ch) || ch == '_')
                {
                    int save = pos;
                    // function call
                    int p = pos;
                    while (p < s.Length && (char.IsLetterOrDigit(s[p]) || s[p] == '.' || s[p] == '_')) p++;
                    int q = p;
                    while (q < s.Length && char.IsWhiteSpace(s[q])) q++;
                    if (ch != '\'' && ch != '$' && q < s.Length && s[q] == '(')
                    {
                        string name = s.Substring(pos, p - pos).ToUpperInvariant();
                        if (name.StartsWith("_XLFN.")) name = name.Substring(6);
                        pos = q + 1;
                        List<object> args = new List<object>();
                        SkipWs();
                        if (!Take(")"))
                        {
                            while (true)
                            {
                                SkipWs();
                                if (pos < s.Length && (s[pos] == ',' || s[pos] == ')')) args.Add(null);
                                else
                                {
                                    // An error inside an argument is that argument's value (IFERROR, ISERROR read it).
                                    try { args.Add(Comparison()); }
                                    catch (FormulaException e) { args.Add(new ErrorVal(e.Code)); }
                                }
                                if (Take(",")) continue;
                                if (Take(")")) break;
                                throw new FormulaException("#VALUE!");
                            }
                        }
                        return Call(name, args);
                    }
                    object r = TryReference();
                    if (r != null) return r;
                    pos = save;
                    string word = s.Substring(pos, p - pos).ToUpperInvariant();
                    if (word == "TRUE") { pos = p; return true; }
                    if (word == "FALSE") { pos = p; return false; }
                    // Any other word, a defined name included, gives #NAME? in this stub. Excel
                    // resolves names defined in the workbook.
                    throw new FormulaException("#NAME?");
                }
                // Array constants such as {1,2,3} fall through to this line and give #VALUE! here.
                // Excel accepts them in formulas.
                throw new FormulaException("#VALUE!");
            }

            /// <summary>A reference: A1, $A$1, A1:B2, A:A, 1:3, Sheet1!A1, 'My sheet'!A1:B2.</summary>
            private object TryReference()
            {
                int save = pos;
                Worksheet ws = sheet;
                SkipWs();
                if (pos < s.Length && s[pos] == '\'')
                {
                    int end = pos + 1;
                    StringBuilder sb = new StringBuilder();
                    while (end < s.Length)
                    {
                        if (s[end] == '\'') { if (end + 1 < s.Length && s[end + 1] == '\'') { sb.Append('\''); end += 2; continue; } break; }
                        sb.Append(s[end++]);
                    }
                    if (end + 1 < s.Length && s[end + 1] == '!')
                    {
                        ws = sheet.Workbook.Worksheets.Find(sb.ToString());
                        if (ws == null) throw new FormulaException("#REF!");
                        pos = end + 2;
                    }
                    else { pos = save; return null; }
                }
                else
                {
                    int p = pos;
                    while (p < s.Length && (char.IsLetterOrDigit(s[p]) || s[p] == '_' || s[p] == '.')) p++;
                    if (p < s.Length && s[p] == '!' && p > pos)
                    {
                        ws = sheet.Workbook.Worksheets.Find(s.Substring(pos, p - pos));
                        if (ws == null) throw new FormulaException("#REF!");
                        pos = p + 1;
                    }
                }
                int r1, c1, r2, c2; bool hr1, hc1, hr2, hc2;
                int at = pos;
                if (!RefParser.TryParseCell(s, ref at, out r1, out c1, true, true, out hr1, out hc1)) { pos = save; return null; }
                // a name made of letters and digits that goes on (e.g. a function name) is not a reference
                if (at < s.Length && (char.IsLetterOrDigit(s[at]) || s[at] == '_' || s[at] == '(')) { pos = save; return null; }
                RangeVal rv = new RangeVal { Sheet = ws };
                if (at < s.Length && s[at] == ':')
                {
                    int at2 = at + 1;
                    if (!RefParser.TryParseCell(s, ref at2, out r2, out c2, true, true, out hr2, out hc2) || hr1 != hr2 || hc1 != hc2) { pos = save; return null; }
                    rv.R1 = hr1 ? Math.Min(r1, r2) : 0; rv.R2 = hr1 ? Math.Max(r1, r2) : Worksheet.MaxRows - 1;
                    rv.C1 = hc1 ? Math.Min(c1, c2) : 0; rv.C2 = hc1 ? Math.Max(c1, c2) : Worksheet.MaxColumns - 1;
                    pos = at2;
                    return rv;
                }
                if (!hr1 || !hc1) { pos = save; return null; }
                rv.R1 = rv.R2 = r1; rv.C1 = rv.C2 = c1;
                pos = at;
                return rv;
            }
        }
    }
}
