/*
 * Serializable record of a CH value, an mMF value, and either one area or separate cut and fill
 * areas. The number of arguments chooses which form is filled.
 */
using System;
namespace CQBClasses
{
    [Serializable]
    public class KXRepArea
    {
        public KXRepArea()
        {
        }
        /// <summary>
        /// Three arguments select this overload, which zeroes cut and fill. For example, (100,
        /// 12.5, 1) gives mArea 12.5 with cut and fill 0.
        /// </summary>
        public KXRepArea(double CH, double Area, double MF)
        {
            mCH = CH;
            mArea = Area;
            mMF = MF;
            mCutArea = 0;
            mFillArea = 0;
        }
        /// <summary>
        /// Four arguments select this overload, which zeroes mArea instead. For example, (100, 4,
        /// 6, 1) gives cut 4 and fill 6.
        /// </summary>
        public KXRepArea(double CH, double CutArea, double FillArea, double MF)
        {
            mCH = CH;
            mArea = 0;
            mMF = MF;
            mCutArea = CutArea;
            mFillArea = FillArea;
        }
        public double mCH;
        public double mArea;
        public double mMF;
        public double mCutArea;
        public double mFillArea;
    }
}
