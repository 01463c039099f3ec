/*
 * Holds one serializable record of display settings: a name, two ids, a double position xRD, an
 * xCH string, a colour number, line type, line weight and a visibility flag. Its constructors only
 * store values.
 */
using System;

namespace CQBClasses
{
    [Serializable]
    public class BreakCH
    {
        public String xName;
        public String xWFId3, xID;
        public double xRD;
        public String xCH;
        public int xColor;
        public String xLineType;
        public String xLineWt;
        /// <summary>
        /// Starts true, so an object made by the empty constructor is shown. The full constructor
        /// overwrites it with its last argument.
        /// </summary>
        public bool xShow = true;

        public BreakCH()
        {

        }
        public BreakCH(String xxWFId3, String xxName, String xxID, double xxRD, String xxCH, int xxColor,
                        String xxLineType, String xxLineWt, bool xxShow)
        {
            xWFId3 = xxWFId3;
            xName = xxName;
            xID = xxID;
            xRD = xxRD;
            xCH = xxCH;
            xColor = xxColor;
            xLineType = xxLineType;
            xLineWt = xxLineWt;
            xShow = xxShow;
        }
    }
}
