/*
 * Draws an S-curve chart into a vector-drawing document. For every line ID, the monthly amounts
 * are turned into running totals, scaled into a base area 200 wide and 75 high, and drawn as thick
 * segments with a small circle and tooltip at each month. SCurve holds one month's amount for one
 * line, while SCurves keeps the target document and chart size in static fields that xDraw sets
 * first, so the public Draw helpers only work after xDraw has assigned gvdDocument.
 * DrawBorderAndGraph then adds month gridlines and labels, a marker line for the plan month,
 * amount gridlines labelled in crore and a frame, before the view is zoomed to its extents.
 */
using DrareRel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;

namespace DaldaDex
{
    /// <summary>
    /// One data point: a line ID, a month key and an amount, plus display text and spare text
    /// fields.
    /// </summary>
    public class SCurve
    {
        public string xID;
        public string xMonth;
        public string xDisplayMonth;
        public Double xAmount;
        public string xV1;
        public string xV2;
        public string xV3;
        public int xColor;

        public SCurve() { }

        /// <summary>
        /// Month keys are read with the year in the first four characters and the month from
        /// position four on; for example, "202303" yields "2023" and "03" for xDisplayMonth. A key
        /// shorter than four characters throws.
        /// </summary>
        public SCurve(string xLineName, string xMonth, Double xAmount)
        {
            this.xID = xLineName;
            this.xMonth = xMonth; xDisplayMonth = CalenderDays.xGetMonthFromID(xMonth.Substring(4)) + "-" + xMonth.Substring(0, 4);
            this.xAmount = xAmount;
            this.xV1 = "-"; this.xV2 = "-"; this.xV3 = "-";
        }
    }

    public class SCurves
    {
        /// <summary>
        /// Base drawing width and height. xDraw resets them on each call because it raises mVerH to
        /// leave headroom above the top value.
        /// </summary>
        static List<SCurve> mLst = new List<SCurve>(); static double mHorW = 200, mVerH = 75;
        /// <summary>
        /// Target document shared by all drawing helpers; xDraw must set it before any of them is
        /// called.
        /// </summary>
        public static vdDocument gvdDocument;

        /// <summary>
        /// Redraws the chart from scratch: the document is cleared with New, so earlier entities
        /// are lost. xMonthPlan names the month to mark with a highlighted vertical line, and
        /// errors are shown in a message box.
        /// </summary>
        public static void xDraw(vdDocument xVDDocument, List<SCurve> xLst, String xMonthPlan)
        {
            try
            {
                gvdDocument = xVDDocument;
                mHorW = 200; mVerH = 75;
                gvdDocument.New();
                gvdDocument.Palette.Background = Color.White;
                gvdDocument.ShowUCSAxis = false;

                // Months keep the order in which they first appear in xLst and are not sorted;
                // both the running totals and the x positions follow this order.
                List<String> xMonths = xLst.Select(p => p.xMonth).Distinct().ToList();
                List<SCurve> Temp = new List<SCurve>();
                // For each entry, the amounts of all entries with the same ID are summed month by
                // month into running totals; for example, amounts 5 and 3 in the first two months
                // give points 5 and 8. Only the first entry per ID and month is counted, and the
                // loop runs once per entry, so an ID listed for several months adds its series
                // once per entry.
                for (int i = 0; i < xLst.Count; i++)
                {
                    Double D = 0;
                    for (int k = 0; k < xMonths.Count; k++)
                    {
                        SCurve xInnerSCurve = xLst.Find(p => p.xID == xLst[i].xID && p.xMonth == xMonths[k]);
                        if (xInnerSCurve != null) { D += Convert.ToDouble(xInnerSCurve.xAmount); Temp.Add(new SCurve(xInnerSCurve.xID, xInnerSCurve.xMonth, D)); }
                    }
                }
                // Nothing is drawn when no running totals were built, for example from an empty
                // list; the document stays cleared.
                if (Temp.Count == 0) { return; }

                // The largest running total sets the vertical scale; a zero maximum falls back to
                // 10,000,000 so the division below stays finite.
                Double xTotalAmt = Temp.Select(p => Convert.ToDouble(p.xAmount)).Distinct().ToList().Max();if (xTotalAmt == 0) { xTotalAmt = 10000000d; }
                // MFVer scales amounts so the largest total reaches height 75. For example, a
                // maximum of 3,500,000 gives a gridline step of 500,000, one step measures about
                // 10.71 units, and mVerH becomes about 85.71.
                Double MFVer = mVerH / xTotalAmt; Double AmtInc = GetAmtInc(xTotalAmt);
                // Month i is drawn at x = i * MonthInc, so the last month sits one step short of
                // mHorW.
                Double MonthInc = mHorW / xMonths.Count;
                mVerH += AmtInc * MFVer;

                // Each entry's series is drawn with its month text, converted by DBToDashMonth, as
                // the tooltip of every segment.
                for (int i = 0; i < xLst.Count; i++)
                {
                    string xMonth = xLst[i].xMonth; CalenderDays.DBToDashMonth(xLst[i].xMonth, out xMonth);
                    DrawMultiLine(ConvertSCurveToTempPoints(
                        Temp.FindAll(p => p.xID == xLst[i].xID).OrderBy(p => p.xMonth).ToList(), xMonths, MonthInc, MFVer), xMonth);
                }

                // Circles at every month present for the line carry the month and the running
                // total as a tooltip; the digit-placeholder format prints zero as an empty string.
                for (int i = 0; i < xLst.Count; i++)
                {
                    List<SCurve> xLstTemp = Temp.FindAll(p => p.xID == xLst[i].xID).OrderBy(p => p.xMonth).ToList();
                    for (int k = 0; k < xMonths.Count; k++)
                    {
                        SCurve xSCurve = xLstTemp.Find(p => p.xMonth == xMonths[k]);
                        if (xSCurve != null) 
                        {
                            string xMth = xMonths[k]; CalenderDays.DBToDashMonth(xMonths[k], out xMth);
                            string xTip = xMth + "\n" + xSCurve.xAmount.ToString("##,##,##,###");
                            DrawCircle(k * MonthInc, xSCurve.xAmount * MFVer, .5, xTip);
                        }
                    }
                }

                DrawBorderAndGraph(xMonths, xMonthPlan, MonthInc, AmtInc, MFVer);
                gvdDocument.ZoomExtents();
                gvdDocument.Redraw(true);
            }
            catch (Exception e) { System.Windows.Forms.MessageBox.Show(e.Message); }
        }

        /// <summary>
        /// Adds one straight line with the given colour index and tooltip to the active layout;
        /// unlike the other helpers, it has no handler, so a failure reaches the caller.
        /// </summary>
        public static void DrawLine(double StartX, double StartY, double EndX, double EndY, short xColIndex, String xToolTip = "")
        {
            vdLine xLine = new vdLine();
            xLine.SetUnRegisterDocument(gvdDocument);
            xLine.setDocumentDefaults();
            xLine.StartPoint.x = StartX; xLine.StartPoint.y = StartY;
            xLine.EndPoint.x = EndX; xLine.EndPoint.y = EndY;
            xLine.PenColor.ColorIndex = xColIndex; xLine.ToolTip = xToolTip;
            gvdDocument.ActiveLayOut.Entities.AddItem(xLine);
        }

        /// <summary>
        /// Joins consecutive points with separate thick segments, each coloured by its end point's
        /// colour; fewer than two points draw nothing.
        /// </summary>
        public static void DrawMultiLine(List<TempPoint> xPoints, string xToolTip = "")
        {
            try
            {
                for (int i = 1; i < xPoints.Count; i++)
                {
                    vdLine xLine = new vdLine();
                    xLine.SetUnRegisterDocument(gvdDocument);
                    xLine.setDocumentDefaults(); xLine.PenColor.ColorIndex = xPoints[i].xColor; xLine.LineWeight = MiviTro.Professional.Constants.VdConstLineWeight.LW_60;
                    xLine.StartPoint = new MiviTro.Geometry.gPoint(xPoints[i - 1].X, xPoints[i - 1].Y);
                    xLine.EndPoint = new MiviTro.Geometry.gPoint(xPoints[i].X, xPoints[i].Y);
                    if (xToolTip != "") { xLine.ToolTip = xToolTip; }
                    gvdDocument.ActiveLayOut.Entities.AddItem(xLine);
                }
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Turns a line's running totals into chart points in the order of xMonths, skipping months
        /// the line lacks. The colour index is 1 when the line ID, read as a number, is below the
        /// month key read as a number, and 2 otherwise; a non-numeric ID or month throws, and the
        /// line gets no points.
        /// </summary>
        static List<TempPoint> ConvertSCurveToTempPoints(List<SCurve> xLstSCurve, List<String> xMonths, double MonthInc, double MFVer)
        {
            try
            {
                List<TempPoint> Lst = new List<TempPoint>();
                xLstSCurve = xLstSCurve.OrderBy(p => p.xMonth).ToList();
                for (int i = 0; i < xMonths.Count; i++)
                {
                    SCurve xInner = xLstSCurve.Find(p => p.xMonth == xMonths[i]);
                    if (xInner != null)
                    {
                        if (Convert.ToDouble(xInner.xID) < Convert.ToDouble(xInner.xMonth)) { Lst.Add(new TempPoint(i * MonthInc, xInner.xAmount * MFVer, 1)); }
                        else { Lst.Add(new TempPoint(i * MonthInc, xInner.xAmount * MFVer, 2)); }
                    }
                }
                return Lst;
            }
            catch (Exception e) { return new List<TempPoint>(); }
        }

        /// <summary>
        /// Draws the axes and labels around the plotted area. The frame runs from x = -MonthInc, a
        /// column kept free for amount labels, to mHorW, and from a quarter of a gridline step
        /// below zero up to mVerH.
        /// </summary>
        static void DrawBorderAndGraph(List<String> xMonths, String xMonthPlan, double xMonthInc, double xAmtInc, double MFVer)
        {
            try
            {
                for (int i = 0; i < xMonths.Count; i++)
                {
                    DrawLine(i * xMonthInc, -0.25 * xAmtInc * MFVer, i * xMonthInc, mVerH, 8, "");
                    // Month labels are rotated 90 degrees and placed just below the frame, built
                    // from the month part after the fourth character and the four-digit year.
                    String xStr = CalenderDays.xGetMonthFromID(xMonths[i].Substring(4)) + " : " + xMonths[i].Substring(0, 4) + "  ";
                    DrawText(i * xMonthInc, -0.30 * xAmtInc * MFVer, xStr, 8, 90, 6, 1.5);
                }

                // The plan month, when it is found among xMonths, gets a vertical line in colour 2
                // instead of 8.
                int x = xMonths.FindIndex(p => p == xMonthPlan); if (x != -1) { DrawLine(x * xMonthInc, -0.25 * xAmtInc * MFVer, x * xMonthInc, mVerH, 2, ""); }

                DrawLine(-1 * xMonthInc, 0, mHorW, 0, 8, "");
                DrawText(-1 * xMonthInc, 0, "00", 8, 0, 6, 1.5);
                // Horizontal gridlines are drawn every xAmtInc until mVerH is reached. Labels are
                // divided by 10,000,000 to match the crore caption, so 5,000,000 prints as 00.50.
                for (Double i = xAmtInc; i * MFVer < mVerH; i += xAmtInc)
                {
                    DrawLine(-1 * xMonthInc, i * MFVer, mHorW, i * MFVer, 8, "");
                    DrawText(-1 * xMonthInc, i * MFVer, ((i) / 10000000).ToString("00.00"), 8, 0, 6, 1.5);
                }
                DrawLine(-1 * xMonthInc, -0.25 * xAmtInc * MFVer, mHorW, -0.25 * xAmtInc * MFVer, 6, "");
                DrawLine(mHorW, -0.25 * xAmtInc * MFVer, mHorW, mVerH, 6, "");
                DrawLine(-1 * xMonthInc, mVerH, mHorW, mVerH, 6, "");
                DrawLine(-1 * xMonthInc, mVerH, -1 * xMonthInc, -0.25 * xAmtInc * MFVer, 6, "");
                DrawText(-1 * xMonthInc, mVerH * 1.05, "Amount In Crore", 8, 0, 6, 1.5);
                DrawText(mHorW / 2, mVerH * 1.05, "S-Curve", 7, 0, 6, 3);
            }
            catch { }
        }

        /// <summary>
        /// Picks the gridline step from a 1-2-5 ladder, where the first threshold the total falls
        /// below decides. For example, 3,500,000 gives 500,000 and 150,000 gives 20,000. Totals
        /// under 100,000 get 10,000, and totals of 100,000,000,000 or more get 10,000,000,000.
        /// </summary>
        static double GetAmtInc(double xTotal)
        {
            try
            {
                if (xTotal < 100000) { return 10000; } if (xTotal < 200000) { return 20000; } if (xTotal < 500000) { return 50000; }
                else if (xTotal < 1000000) { return 100000; } else if (xTotal < 2000000) { return 200000; } else if (xTotal < 5000000) { return 500000; }
                else if (xTotal < 10000000) { return 1000000; } else if (xTotal < 20000000) { return 2000000; } else if (xTotal < 50000000) { return 5000000; }
                else if (xTotal < 100000000) { return 10000000; } else if (xTotal < 200000000) { return 20000000; } else if (xTotal < 500000000) { return 50000000; }
                else if (xTotal < 1000000000) { return 100000000; } else if (xTotal < 2000000000) { return 200000000; } else if (xTotal < 5000000000) { return 500000000; }
                else if (xTotal < 10000000000) { return 1000000000; } else if (xTotal < 20000000000) { return 2000000000; } else if (xTotal < 50000000000) { return 5000000000; }
                else if (xTotal < 100000000000) { return 10000000000; } 
                else { return 10000000000; }
            }
            catch { return 0; }
        }

        /// <summary>
        /// Adds text at (X, Y), with the rotation given in degrees and converted to radians. For
        /// xAln, 0, 1 and 2 set only left, centre and right horizontal justification, and 3 sets
        /// only baseline vertical alignment. 5 is top-right, 6 top-left, 7 right-middle, 8
        /// centre-top and 9 left-middle; any other value keeps what setDocumentDefaults applied.
        /// </summary>
        public static void DrawText(double X, double Y, string xStr, int xAln, double xRotation, int
            xColIndex, double xTxtSz)
        {
            try
            {
                vdText xTxt = new vdText();
                xTxt.SetUnRegisterDocument(gvdDocument);
                xTxt.setDocumentDefaults();
                xTxt.InsertionPoint = new MiviTro.Geometry.gPoint(X, Y);
                xTxt.TextString = xStr;
                xTxt.PenColor.ColorIndex = Convert.ToInt16(xColIndex);
                xTxt.Rotation = xRotation * System.Math.PI / 180;
                if (xAln == 9)
                {
                    xTxt.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.vdTextHorAlignLeft;
                    xTxt.VerJustify = MiviTro.Professional.Constants.VdConstVerJust.vdTextVerAlignMid;
                }
                else if (xAln == 0)
                { xTxt.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.vdTextHorAlignLeft; }
                else if (xAln == 1)
                { xTxt.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.vdTextHorAlignCenter; }
                else if (xAln == 2)
                { xTxt.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.vdTextHorAlignRight; }
                else if (xAln == 3)// basline
                { xTxt.VerJustify = MiviTro.Professional.Constants.VdConstVerJust.vdTextVerAlignBaseLine; }
                else if (xAln == 5) //topright
                {
                    xTxt.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.vdTextHorAlignRight;
                    xTxt.VerJustify = MiviTro.Professional.Constants.VdConstVerJust.vdTextVerAlignTop;
                }
                else if (xAln == 6) //topleft
                {
                    xTxt.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.vdTextHorAlignLeft;
                    xTxt.VerJustify = MiviTro.Professional.Constants.VdConstVerJust.vdTextVerAlignTop;
                }
                else if (xAln == 7)
                {
                    xTxt.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.vdTextHorAlignRight;
                    xTxt.VerJustify = MiviTro.Professional.Constants.VdConstVerJust.vdTextVerAlignMid;
                }
                else if (xAln == 8)
                {
                    xTxt.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.vdTextHorAlignCenter;
                    xTxt.VerJustify = MiviTro.Professional.Constants.VdConstVerJust.vdTextVerAlignTop;
                }
                xTxt.Height = xTxtSz;
                gvdDocument.ActiveLayOut.Entities.AddItem(xTxt);
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Adds a circle with a tooltip; xDraw uses radius 0.5 for the marker at each monthly
        /// point.
        /// </summary>
        public static void DrawCircle(double X, double Y, Double xRadius, string xToolTip = "")
        {
            try
            {
                vdCircle xCircle = new vdCircle();
                xCircle.SetUnRegisterDocument(gvdDocument);
                xCircle.setDocumentDefaults();
                xCircle.Center.x = X; xCircle.Center.y = Y;
                xCircle.Radius = xRadius;
                xCircle.ToolTip = xToolTip;
                gvdDocument.ActiveLayOut.Entities.AddItem(xCircle);
            }
            catch (Exception e) { }
        }

    }
}
