/*
 * Holds a fixed list of lookup rows, keyed by a table name and a second name, each pairing an
 * input value with an output value, and answers queries by finding the rows around an input. The
 * constructor fills the list once through the loaders; xGetChValue then filters and sorts one
 * table's rows and passes the bracketing pair to xIntForLookUp, whose style string picks the rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Lab Info of all screen
    /// </summary>
    public class LookUpDatas
    {
        /// <summary>
        /// Rows of every table; filled only by the constructor and read by xGetChValue.
        /// </summary>
        List<CQBClasses.LabLookUpTableData> mLst;
        /// <summary>
        /// Class Constructor
        /// </summary>
        public LookUpDatas()
        {
            mLst = new List<CQBClasses.LabLookUpTableData>();
            xLoadData();
        }

        /* Load Data Start */

        private void xLoadData()
        {
            xLoadTb1Data();
            xLoadTb2Data();
        }

        private void xLoadTb1Data() 
        {
            mLst.Add(new LabLookUpTableData("Tb1", "a", 1, 1));
            mLst.Add(new LabLookUpTableData("Tb1", "a", 2, 1.1));
            mLst.Add(new LabLookUpTableData("Tb1", "a", 3, 1.3));
            mLst.Add(new LabLookUpTableData("Tb1", "a", 4, 1.8));
            mLst.Add(new LabLookUpTableData("Tb1", "a", 5, 2.0));

            mLst.Add(new LabLookUpTableData("Tb1", "b", 1, 1));
            mLst.Add(new LabLookUpTableData("Tb1", "b", 2, 1.1));
            mLst.Add(new LabLookUpTableData("Tb1", "b", 3, 1.3));
            mLst.Add(new LabLookUpTableData("Tb1", "b", 4, 1.8));
            mLst.Add(new LabLookUpTableData("Tb1", "b", 5, 2.0));
        }

        private void xLoadTb2Data()
        {
            mLst.Add(new LabLookUpTableData("Tb2", "c", 10, 1.5));
            mLst.Add(new LabLookUpTableData("Tb2", "c", 15, 2.0));

            mLst.Add(new LabLookUpTableData("Tb2", "d", 30, 13));
            mLst.Add(new LabLookUpTableData("Tb2", "d", 40, 18));
            mLst.Add(new LabLookUpTableData("Tb2", "d", 50, 20));
        }

        /* Load Data End */

        /// <summary>
        /// return value
        /// </summary>
        public double xGetChValue(string xTbName,string xCName, double xMValue, string xStyle)
        {
            try
            {
                // Sorting by xMValue lets the loop below stop at the first row above the input;
                // both names must match exactly.
                var xLst = mLst.FindAll(p => p.xTbName == xTbName && p.xChName == xCName).OrderBy(p=>p.xMValue).ToList();
                double xV = 0;
                // An unknown table or name returns 0, like the exception path, so it can't be told
                // from a real 0 result.
                if (xLst.Count == 0) { return 0; }
                // Inputs outside the range are clamped: for Tb2 "d", 25 gives 13 and 60 gives 20.
                if (xMValue < xLst[0].xMValue)
                {
                    xV = xLst[0].xCValue;
                }
                else if (xMValue >= xLst[xLst.Count() - 1].xMValue)
                {
                    xV = xLst[xLst.Count() - 1].xCValue;
                }
                else
                {
                    // Here the input is at least the first row, so the first row above it brackets
                    // it with the one before; for Tb2 "d", 35 falls between 30 and 40.
                    for (int i = 1; i < xLst.Count; i++)
                    {
                        if (xMValue < xLst[i].xMValue)
                        {
                            xV = xIntForLookUp(xLst[i - 1].xMValue, xLst[i].xMValue, xLst[i - 1].xCValue, xLst[i].xCValue, xMValue, xStyle);
                            break;
                        }
                    }
                }
                return xV;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Interpolation method for lookup values
        /// </summary>
        private static double xIntForLookUp(double M1, double M2, double V1, double V2, double M, string xStyle)
        {
            if (xStyle == "Higher")
            {
                return V2;
            }
            else if (xStyle == "Lower")
            {
                return V1;
            }
            else if (xStyle == "Nearest")
            {
                // On a tie the upper value V2 wins, since the test is strictly less-than.
                if (Math.Abs(M1 - M) < Math.Abs(M2 - M))
                {
                    return V1;
                }
                else
                {
                    return V2;
                }
            }
            else
            {
                // Any other style, null included, interpolates linearly: Tb2 "d" at 35 gives 13 +
                // 5 * 5 / 10 = 15.5.
                return V1 + ((M - M1) * (V2 - V1) / (M2 - M1));
            }
        }
    }
}
