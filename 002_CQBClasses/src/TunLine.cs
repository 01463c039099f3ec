/*
 * Serializable record of two coordinate pairs, (X1, Y1) and (X2, Y2), tagged with a Ch value, a
 * loop number and a number, plus two values V1 and V2.
 */
using System;

namespace CQBClasses
{
    [Serializable]
    public class TunLine
    {
       public TunLine()
        {
        }

       public TunLine(double xCh, int xLoopNo, double xX1, double xY1, double xX2, double xY2, int xNo)
        {
           Ch = xCh;
           LoopNo = xLoopNo;
           X1 = xX1;
           Y1 = xY1;
           X2 = xX2;
           Y2 = xY2;
           // V1 and V2 are not parameters; they start at 0 here, which is also their default.
           V1 = 0;
           V2 = 0;
           No = xNo;
        }
        public double Ch;
        public int LoopNo;
        public int No;
        public double X1;
        public double Y1;
        public double X2;
        public double Y2;
        public double V1;
        public double V2;
    }
}
