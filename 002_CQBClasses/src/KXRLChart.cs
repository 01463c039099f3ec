/*
 * Serializable named row of ten string values, V1 to V10, with no numeric parsing.
 */
using System;

namespace CQBClasses
{
    [Serializable]
    public class KXRLChart
    {
        /// <summary>
        /// Arguments go from V10 down to V1 and end with the name, so a positional call lists the
        /// values in descending order. All are strings, so misordering is not caught when
        /// compiling.
        /// </summary>
        public KXRLChart(string v10, string v9, string v8, string v7, string v6, string v5, string v4, string v3,
                         string v2, string v1, string xname)
        {
            V10 = v10;
            V9 = v9;
            V8 = v8;
            V7 = v7;
            V6 = v6;
            V5 = v5;
            V4 = v4;
            V3 = v3;
            V2 = v2;
            V1 = v1;
            xName = xname;
        }
        public KXRLChart()
        {
        }
        public string xName;
        public string V1;
        public string V2;
        public string V3;
        public string V4;
        public string V5;
        public string V6;
        public string V7;
        public string V8;
        public string V9;
        public string V10;
    }
}
