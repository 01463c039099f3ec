/*
 * Serializable row of nine doubles: CH, cut and fill areas, averages, volumes and totals. Each is
 * stored as given; nothing here computes one value from another.
 */
using System;

namespace CQBClasses
{
    [Serializable]
    public class KXVolumeReport 
    {
        /// <summary>
        /// All nine parameters are doubles in a fixed order, so swapping a cut argument with a fill
        /// argument compiles without error.
        /// </summary>
        public KXVolumeReport(double xCH, double xCutArea, double xFillArea, double xAvgCut, double xAvgFill, 
                              double xCutVol, double xFillVol, double xTotCut, double xTotFill)
        {
            CH = xCH;
            CutArea = xCutArea;
            FillArea = xFillArea;
            AvgCut = xAvgCut;
            AvgFill = xAvgFill;
            CutVol = xCutVol;
            FillVol = xFillVol;
            TotCut = xTotCut;
            TotFill = xTotFill;
        }
        public KXVolumeReport()
        {
        }

        public double TotFill;
        public double TotCut;
        public double FillVol;
        public double CutVol;
        public double AvgFill;
        public double AvgCut;
        public double FillArea;
        public double CutArea;
        public double CH;
    }
}
