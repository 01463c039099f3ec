/*
 * Serializable record of a named, typed item with a style and a numeric PlusMinus value. It also
 * holds two groups of paired strings, Lv11/Pt11 through Lv22/Pt22, and two extra values V1 and V2.
 */
using System;

namespace CQBClasses
{
    [Serializable]
    public class KXItemLength1
    {
        /// <summary>
        /// Parameters run in reverse of the field order, so a positional call starts with v2 and
        /// ends with xtype. All the strings are stored without parsing, so swapped string arguments
        /// still compile.
        /// </summary>
        public KXItemLength1(string v2, string v1, string pt22, string lv22, string pt21, string lv21, double plusminus,
                             string pt12, string lv12, string pt11, string lv11, string xstyle, string xname, int xtype)
        {
            V2 = v2;
            V1 = v1;
            Pt22 = pt22;
            Lv22 = lv22;
            Pt21 = pt21;
            Lv21 = lv21;
            PlusMinus = plusminus;
            Pt12 = pt12;
            Lv12 = lv12;
            Pt11 = pt11;
            Lv11 = lv11;
            xStyle = xstyle;
            xName = xname;
            xType = xtype;
        }
        public KXItemLength1()
        {
        }
        public int xType;
        public string xName;
        public string xStyle;
        public string Lv11;
        public string Pt11;
        public string Lv12;
        public string Pt12;
        public double PlusMinus;
        public string Lv21;
        public string Pt21;
        public string Lv22;
        public string Pt22;
        public string V1;
        public string V2;
    }
}
