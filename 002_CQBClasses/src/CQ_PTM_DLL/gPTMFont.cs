using System;

namespace CQ_PTM_DLL
{
    /// <summary>
    /// A text style of the PTM drawings (gPTMFonts): number and name, text size, orientation, offsets dX/dY,
    /// precision, horizontal and vertical alignment, colour index, layer, prefix, suffix and separator.
    /// </summary>
    [Serializable]
    public class gPTMFont
    {
        public string xNo;
        public string xName;
        public double Size;
        public double Oritentation;
        public double dX;
        public double dY;
        public string Precision;
        public string HorAln;
        public string VerAln;
        public int Color;
        public string Layer;
        public string Prefix;
        public string Suffix;
        public string Seprator;

        public gPTMFont() { }

        public gPTMFont(string xxNo, string xxName, double xxSize, double xxOritentation, double xxdX, double xxdY, string xxPrecision,
            string xxHorAln, string xxVerAln, int xxColor, string xxLayer, string xxPrefix, string xxSuffix, string xxSeprator)
        {
            xNo = xxNo;
            xName = xxName;
            Size = xxSize;
            Oritentation = xxOritentation;
            dX = xxdX;
            dY = xxdY;
            Precision = xxPrecision;
            HorAln = xxHorAln;
            VerAln = xxVerAln;
            Color = xxColor;
            Layer = xxLayer;
            Prefix = xxPrefix;
            Suffix = xxSuffix;
            Seprator = xxSeprator;
        }
    }
}
