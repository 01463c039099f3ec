// Stands in for DevExpress.Spreadsheet (DevExpress is served by no registry here): a cell's value.
using System;
using System.Globalization;

namespace DevExpress.Spreadsheet
{
    public enum CellValueType { None, Boolean, Error, Numeric, DateTime, Text, Unknown }

    /// <summary>A cell value: empty, text, number, date/time, boolean or error.</summary>
    public class CellValue : IEquatable<CellValue>
    {
        private readonly CellValueType type;
        private readonly object value;

        public static readonly CellValue Empty = new CellValue(CellValueType.None, null);

        private CellValue(CellValueType type, object value) { this.type = type; this.value = value; }

        internal static CellValue Error(string code) { return new CellValue(CellValueType.Error, code); }

        public CellValueType Type { get { return type; } }
        public bool IsEmpty { get { return type == CellValueType.None; } }
        public bool IsText { get { return type == CellValueType.Text; } }
        public bool IsNumeric { get { return type == CellValueType.Numeric || type == CellValueType.DateTime; } }
        public bool IsDateTime { get { return type == CellValueType.DateTime; } }
        public bool IsBoolean { get { return type == CellValueType.Boolean; } }
        public bool IsError { get { return type == CellValueType.Error; } }

        public double NumericValue
        {
            get
            {
                switch (type)
                {
                    case CellValueType.Numeric: return (double)value;
                    case CellValueType.DateTime: return ((DateTime)value).ToOADate();
                    case CellValueType.Boolean: return (bool)value ? 1 : 0;
                    default: return 0;
                }
            }
        }
        public string TextValue { get { return type == CellValueType.Text ? (string)value : null; } }
        public bool BooleanValue { get { return type == CellValueType.Boolean && (bool)value; } }
        public DateTime DateTimeValue
        {
            get
            {
                if (type == CellValueType.DateTime) return (DateTime)value;
                if (type == CellValueType.Numeric) { try { return DateTime.FromOADate((double)value); } catch { } }
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// This gives the error's code as a string, or null when the value is not an error.
        /// DevExpress returns an ErrorValueInfo object here instead.
        /// </summary>
        public string ErrorValue { get { return type == CellValueType.Error ? (string)value : null; } }

        public object ToObject()
        {
            return type == CellValueType.None ? null : value;
        }

        public override string ToString()
        {
            return ToString(CultureInfo.CurrentCulture);
        }

        public string ToString(IFormatProvider provider)
        {
            switch (type)
            {
                case CellValueType.None: return string.Empty;
                case CellValueType.Text: return (string)value;
                case CellValueType.Numeric: return ((double)value).ToString(provider);
                case CellValueType.DateTime: return ((DateTime)value).ToString(provider);
                case CellValueType.Boolean: return (bool)value ? "TRUE" : "FALSE";
                default: return Convert.ToString(value, provider);
            }
        }

        public static CellValue FromObject(object obj)
        {
            if (obj == null || obj is DBNull) return Empty;
            CellValue cv = obj as CellValue;
            if (cv != null) return cv;
            if (obj is string) return new CellValue(CellValueType.Text, (string)obj);
            if (obj is DateTime) return new CellValue(CellValueType.DateTime, (DateTime)obj);
            if (obj is bool) return new CellValue(CellValueType.Boolean, (bool)obj);
            if (obj is char) return new CellValue(CellValueType.Text, obj.ToString());
            if (obj is TimeSpan) return new CellValue(CellValueType.Numeric, ((TimeSpan)obj).TotalDays);
            if (obj is IConvertible)
            {
                TypeCode tc = ((IConvertible)obj).GetTypeCode();
                if (tc >= TypeCode.SByte && tc <= TypeCode.Decimal)
                    return new CellValue(CellValueType.Numeric, Convert.ToDouble(obj, CultureInfo.InvariantCulture));
            }
            return new CellValue(CellValueType.Text, obj.ToString());
        }

        internal static CellValue Number(double d)
        {
            if (double.IsNaN(d) || double.IsInfinity(d)) return Error("#NUM!");
            return new CellValue(CellValueType.Numeric, d);
        }

        public static implicit operator CellValue(string v) { return v == null ? Empty : new CellValue(CellValueType.Text, v); }
        public static implicit operator CellValue(double v) { return Number(v); }
        public static implicit operator CellValue(float v) { return Number(v); }
        public static implicit operator CellValue(decimal v) { return Number((double)v); }
        public static implicit operator CellValue(int v) { return Number(v); }
        public static implicit operator CellValue(long v) { return Number(v); }
        public static implicit operator CellValue(short v) { return Number(v); }
        public static implicit operator CellValue(byte v) { return Number(v); }
        public static implicit operator CellValue(uint v) { return Number(v); }
        public static implicit operator CellValue(ulong v) { return Number(v); }
        public static implicit operator CellValue(ushort v) { return Number(v); }
        public static implicit operator CellValue(sbyte v) { return Number(v); }
        public static implicit operator CellValue(bool v) { return new CellValue(CellValueType.Boolean, v); }
        public static implicit operator CellValue(DateTime v) { return new CellValue(CellValueType.DateTime, v); }
        public static implicit operator CellValue(char v) { return new CellValue(CellValueType.Text, v.ToString()); }
        public static implicit operator CellValue(TimeSpan v) { return Number(v.TotalDays); }

        public bool Equals(CellValue other)
        {
            if (ReferenceEquals(other, null)) return false;
            // An empty cell equals the empty text: the callers test a blank cell with Value == "".
            if (type != other.type) return (IsEmpty || other.IsEmpty) && ToString() == "" && other.ToString() == "";
            return Equals(value, other.value);
        }
        public override bool Equals(object obj) { return Equals(obj as CellValue); }
        public override int GetHashCode() { return string.IsNullOrEmpty(value as string) ? 0 : value.GetHashCode(); }

        public static bool operator ==(CellValue a, CellValue b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return false;
            return a.Equals(b);
        }
        public static bool operator !=(CellValue a, CellValue b) { return !(a == b); }
    }
}
