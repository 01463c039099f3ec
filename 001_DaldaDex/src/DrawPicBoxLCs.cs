/*
 * Draws rulers onto WinForms PictureBoxes with GDI+ through CreateGraphics, clearing the box to
 * white each time. gDrawPicBoxLC draws a vertical scale with labels from CalenderDays at evenly
 * spaced values. gDrawPicBoxTC draws a horizontal chainage scale: for each KM in the visible range
 * it labels the chainages that fall on a rounded step chosen by xSetStartCHIncr and centres the KM
 * number over them. gDrawPicBoxTCSTOnly labels each selected structure at its position. Drawing
 * done through CreateGraphics is not kept by the control, so a repaint of the box erases it.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public class DrawPicBoxLCs
    {
        public static void gDrawPicBoxLC(PictureBox gPicBox, double xTopNo, double xBotNo)
        {
            try
            {
                //Graphics
                Font elementfont = new Font("Arial", 8); //so no change in TEXT size
                Brush elementbrush = new SolidBrush(Color.DarkSlateGray);
                Pen pen = new Pen(elementbrush);
                Graphics g = gPicBox.CreateGraphics();
                g.Clear(Color.White);

                double xLtX = gPicBox.Width - 5;     //Label X

                Int16 xIncrement = 10;
                // The label step is about a tenth of the range, rounded by Int16 conversion, and
                // at least 1. Top and bottom must fit in Int16 and differ; otherwise a conversion
                // throws and the catch ends drawing with the box already cleared.
                Int16 xAnnIncr = Convert.ToInt16((xTopNo - xBotNo) / xIncrement);
                double xInc = (xTopNo - xBotNo) / xIncrement;
                if (xAnnIncr == 0) { xAnnIncr = 1; }
                Int16 xBCH = Convert.ToInt16(xTopNo);
                Int16 xECH = Convert.ToInt16(xBotNo);
                // Pixels per unit value. For a top of 130, a bottom of 30 and a height of 200,
                // this is 2.
                double xUnitHtTC = Convert.ToDouble(gPicBox.Height / (xTopNo - xBotNo));
                // Offset from the bottom value up to the next multiple of the step. With a bottom
                // of 33 and a step of 10, the offset is 7, so ticks fall on 40, 50 and so on. A
                // bottom of 30 gives 10, which is reset to 0.
                double iTemp = xAnnIncr - Convert.ToDouble(xBotNo) % xAnnIncr;
                if (iTemp == xAnnIncr) { iTemp = 0; }
                StringFormat fmt = new StringFormat();
                fmt.Alignment = StringAlignment.Far;
                fmt.LineAlignment = StringAlignment.Center;
                Int32 xLChainX1 = gPicBox.Width;
                Int32 xLChainX2 = xLChainX1 - 5;
                // Starting one step below the bottom adds one extra tick. It lies past the lower
                // edge when the bottom is already on a multiple.
                for (double j = (xBotNo - xAnnIncr); j < xTopNo; j = j + xAnnIncr)
                {
                    double xST = (j + iTemp);
                    // Larger values are drawn higher: the top value maps to y 0 and the bottom
                    // value to the box height.
                    float xX9 = Convert.ToSingle((xTopNo - xST) * xUnitHtTC);
                    string xLabel = CalenderDays.xGetOnScreenLHSDateFromID(Convert.ToInt32(xST));
                    // "-9999" from the lookup means no label, and neither the text nor the tick is
                    // drawn.
                    if (xLabel != "-9999")
                    {
                        // Labels are right-aligned 5 pixels from the right edge, with a 5-pixel
                        // tick at the edge.
                        g.DrawString(xLabel, elementfont, elementbrush, new PointF(Convert.ToSingle(xLtX),
                                                     Convert.ToSingle(xX9)), fmt);

                        g.DrawLine(pen, new PointF(xLChainX1, xX9), new PointF(xLChainX2, xX9));
                    }
                }

                pen.Dispose();
                elementbrush.Dispose();
                elementfont.Dispose();
                g.Dispose();
            }
            catch
            {
            }
        }



        /// <summary>
        /// Draws the picture box tc.
        /// </summary>
        /// <param name="gPicBox">The g pic box.</param>
        /// <param name="xRightNo">The x right no.</param>
        /// <param name="xLeftNo">The x left no.</param>
        public static void gDrawPicBoxTC(PictureBox gPicBox, double xRightNo, double xLeftNo)
        {
            try
            {
                Font elementfont = new Font("Arial", 8); //so no change in TEXT size
                Brush elementbrush = new SolidBrush(Color.DarkSlateGray);
                Pen pen = new Pen(elementbrush);
                Graphics g = gPicBox.CreateGraphics();
                g.Clear(Color.White);

                //Lines settings
                //Line parameters

                double xIncr1, xStartCH;

                float xPointX = 0;

                float xPointY = gPicBox.Height / 2;


                int xCHY1 = gPicBox.Height;    //chainage line Y1

                int xCHYMid = gPicBox.Height - 1;    //chainage line Y1
                int xCHY2 = gPicBox.Height;  //chainage line Y2

                int xOcpYEnd = gPicBox.Height - 50;

                double xIncrement = 10;
                // The rough step is a tenth of the visible range. For example, a range of 600
                // gives 60.
                double iTempMain = Convert.ToInt16((xRightNo - xLeftNo) / xIncrement);
                double xUnitWt = Convert.ToDouble(gPicBox.Width / (xRightNo - xLeftNo));


                double iTemp = iTempMain - Convert.ToDouble(xLeftNo) % iTempMain;
                if (iTemp == iTempMain) { iTemp = 0; }
                double xSTStartCH = xLeftNo + iTemp;
                // Only xIncr1 is used afterwards. It is the rough step rounded up through the
                // table in xSetStartCHIncr, so 60 becomes 200.
                _ = xSetStartCHIncr(xLeftNo, iTempMain, out xSTStartCH, out xIncr1);


                // Screen positions are divided by XScale to get RD values, and both lists belong
                // to the current gCur.WFID3.
                List<double> xKMLst = KMs.xGetKMNoLstInRDRange(gCur.WFID3, xLeftNo / GVar.Misc.XScale, xRightNo / GVar.Misc.XScale);

                List<BaseCH> xLst = BaseCHS.xGetList(gCur.WFID3);

                //Start Points

                float xStartPointX = -999999;

                float xEndPointX = -999999;

                string xLastKM = "0";

                // fmt1 draws text vertically for the chainage numbers and single-chainage KM
                // labels, while fmt draws the centred KM label horizontally.
                StringFormat fmt1 = new StringFormat();
                fmt1.Alignment = StringAlignment.Near;
                fmt1.LineAlignment = StringAlignment.Center;
                fmt1.FormatFlags = StringFormatFlags.DirectionVertical;

                StringFormat fmt = new StringFormat();
                fmt.Alignment = StringAlignment.Near;
                fmt.LineAlignment = StringAlignment.Center;
                //CH and KM Text. Loop through each KM
                for (int i = 0; i < xKMLst.Count; i++)
                {
                    //Innter Loop through all CHs in a KM.
                    List<BaseCH> xCHLstC = xLst.FindAll(p => p.xKM == xKMLst[i] && p.xMTR % xIncr1 == 0).OrderBy(p => p.xRD).ToList();
                    int xCHInKMCount = 0;
                    for (int j = 0; j < xCHLstC.Count; j++)
                    {
                        // The RD is scaled back to screen units and then offset and scaled to
                        // pixels.
                        xPointX = Convert.ToSingle((Convert.ToDouble((xCHLstC[j].xRD * GVar.Misc.XScale) - xLeftNo)) * xUnitWt);

                        // Metres are padded to three digits, so 50 is drawn as "050".
                        string xNStr = xCHLstC[j].xMTR.ToString("000");

                        //X Start Point - just before the Numbers are printed. First!
                        if (j == 0) { xStartPointX = xPointX; }

                        //Numbers

                        if (xCHLstC.Count > 1 && j != 0) { g.DrawString(xNStr.ToString(), elementfont, elementbrush, new PointF(xPointX, xPointY), fmt1); }

                        xEndPointX = xPointX;

                        xLastKM = xCHLstC[j].xKM.ToString();

                        xCHInKMCount += 1;
                    }
                    //Last Lines X2
                    if (xCHInKMCount > 2) { g.DrawLine(pen, new PointF(xStartPointX, 0), new PointF(xStartPointX, xOcpYEnd)); }

                    //KM Texts
                    if (xEndPointX > -999999)
                    {
                        // A KM with one shown chainage gets its number vertically at that point.
                        // Otherwise the number is drawn at y 10, midway between its first and last
                        // chainage.
                        if (xStartPointX == xEndPointX) { g.DrawString(xLastKM, elementfont, elementbrush, new PointF(xPointX, xPointY), fmt1); }
                        else { g.DrawString(xLastKM, elementfont, elementbrush, new PointF(xStartPointX / 2 + xEndPointX / 2, 10), fmt); }
                    }

                }

                //Horizontal Lines
                g.DrawLine(pen, new Point(0, xCHYMid), new Point(gPicBox.Width, xCHYMid));
                g.DrawLine(pen, new Point(0, xOcpYEnd), new Point(gPicBox.Width, xOcpYEnd));

                pen.Dispose();
                elementbrush.Dispose();
                elementfont.Dispose();
                g.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws the picture box tc stonly.
        /// </summary>
        /// <param name="gPicBox">The g pic box.</param>
        /// <param name="xRightNo">The x right no.</param>
        /// <param name="xLeftNo">The x left no.</param>
        public static void gDrawPicBoxTCSTOnly(PictureBox gPicBox, double xRightNo, double xLeftNo)
        {
            try
            {
                Font elementfont = new Font("Arial", 8); //so no change in TEXT size
                Brush elementbrush = new SolidBrush(Color.Black);
                Pen pen = new Pen(elementbrush);
                Graphics g = gPicBox.CreateGraphics();
                g.Clear(Color.White);

                //Lines settings
                //Line parameters

                double xIncr;

                float xPointX = 0;

                float xPointY = 0;


                int xCHY1 = gPicBox.Height;    //chainage line Y1

                int xCHYMid = gPicBox.Height - 1;    //chainage line Y1
                int xCHY2 = gPicBox.Height;  //chainage line Y2

                int xOcpYEnd = gPicBox.Height;

                double xIncrement = 10;
                double iTempMain = Convert.ToInt16((xRightNo - xLeftNo) / xIncrement);
                double xUnitWt = Convert.ToDouble(gPicBox.Width / (xRightNo - xLeftNo));


                double iTemp = iTempMain - Convert.ToDouble(xLeftNo) % iTempMain;
                if (iTemp == iTempMain) { iTemp = 0; }
                double xSTStartCH = xLeftNo + iTemp;
                _ = xSetStartCHIncr(xLeftNo, iTempMain, out xSTStartCH, out xIncr);


                _ = KMs.xGetKMNoLstInRDRange(gCur.WFID3, xLeftNo / GVar.Misc.XScale, xRightNo / GVar.Misc.XScale);
                _ = BaseCHS.xGetList(gCur.WFID3);


                StringFormat fmt = new StringFormat();
                fmt.Alignment = StringAlignment.Near;
                fmt.LineAlignment = StringAlignment.Center;
                fmt.FormatFlags = StringFormatFlags.DirectionVertical;

                // Each selected structure gets its xKMtr text drawn vertically from the top edge,
                // at the x of its xRD0From.
                foreach (Structure xST in GVar.PTM.Sel.STCh)
                {
                    xPointX = Convert.ToSingle((Convert.ToDouble((xST.xRD0From * GVar.Misc.XScale) - xLeftNo)) * xUnitWt);

                    string xNStr = xST.xKMtr.ToString();

                    //Numbers
                    g.DrawString(xNStr.ToString(), elementfont, elementbrush, new PointF(xPointX, xPointY), fmt);
                }

                // Only the bottom baseline is drawn here.
                g.DrawLine(pen, new Point(0, xCHYMid), new Point(gPicBox.Width, xCHYMid));


                pen.Dispose();
                elementbrush.Dispose();
                elementfont.Dispose();
                g.Dispose();
            }
            catch
            {
            }
        }



        /// <summary>
        /// Rounds a rough step up to a fixed spacing and moves the start down to a multiple of it.
        /// Both outputs are 0 and the result is false only if an exception occurs.
        /// </summary>
        private static bool xSetStartCHIncr(double xStartCH, double xIncr, out double xStartCHO, out double xIncrO)
        {
            xStartCHO = 0;
            xIncrO = 0;
            try
            {
                // The table maps the rough step to the spacing, for example 3 to 10, 60 to 200 and
                // 1200 to 3000.
                if (xIncr < 5) { xIncrO = 10; }
                else if (xIncr < 10) { xIncrO = 20; }
                else if (xIncr < 25) { xIncrO = 50; }
                else if (xIncr < 50) { xIncrO = 100; }
                else if (xIncr < 100) { xIncrO = 200; }
                else if (xIncr < 250) { xIncrO = 500; }
                else if (xIncr < 500) { xIncrO = 1000; }
                else if (xIncr < 1000) { xIncrO = 2000; }
                else { xIncrO = 3000; }

                // For example, a start of 1234 with spacing 100 gives a remainder of 34 and a new
                // start of 1200. A negative start moves toward zero instead, so -1234 becomes
                // -1200.
                double xRem = xStartCH % xIncrO;
                if (xRem == 0) { xStartCHO = xStartCH; }
                else { xStartCHO = xStartCH - xRem; }


                return true;
            }
            catch
            {
                return false;
            }
        }


    }
}
