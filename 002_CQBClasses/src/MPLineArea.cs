/*
 * Serializable triple of doubles holding a line number, a CH position and a value, stored as
 * passed.
 */
using System;
namespace CQBClasses
{
    [Serializable]
    public class MPLineArea
    {
        /// <summary>
        /// The line number is a double, so exact comparisons on it follow floating-point rules.
        /// </summary>
        public double xLineNo;
        public double xCH;
        public double xValue;
        public MPLineArea()
        {
        }
        public MPLineArea(double xxLineNo, double xxCH, double xxValue)
        {
            xLineNo = xxLineNo;
            xCH = xxCH;
            xValue = xxValue;
        }
    }
}
