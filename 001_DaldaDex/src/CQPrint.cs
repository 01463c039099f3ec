/*
 * Collects text items and straight lines at page coordinates and draws them all on one printed
 * page. Callers empty the layout with xClear, add items through the xAdd methods, and then call
 * xPrint. xPrint shows the printer dialog and, after OK, prints. For each page, the print handler
 * stores the event arguments and Print1 draws the body texts in Arial at each item's own size,
 * followed by the lines in black.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace DaldaDex
{
    public class CQFont
    {
        public CQFont() { }
    }

    #region Classes
    public class CQHeader
    {
        public int X;
        public int y;
        public string xText;
        public int xFontId;

        public CQHeader() { }
        public CQHeader(int xX,int xy,string xxText, int xxFontId)
        {
            X = xX;
            y = xy;
            xText = xxText;
            xFontId = xxFontId;
        }

    }
    public class CQFooter
    {
        public int X;
        public int y;
        public string xText;
        public int xFontId;

        public CQFooter() { }
        public CQFooter(int xX,int xy,string xxText, int xxFontId)
        {
            X = xX;
            y = xy;
            xText = xxText;
            xFontId = xxFontId;
        }

    }

    public class CQBody
    {
        public int X;
        public int y;
        public string xText;
        public int xFontSize;

        public CQBody() { }

        /// <summary>
        /// Font size defaults to 10 points. Print1 builds a new Arial font of this size for each
        /// body item, so items in one layout can differ in size.
        /// </summary>
        public CQBody(int xX,int xy,string xxText, int xxFontSize = 10)
        {
            X = xX;
            y = xy;
            xText = xxText;
            xFontSize = xxFontSize;
        }

    }

    public class CQLine
    {
        public int X1;
        public int X2;
        public int Y1;
        public int Y2;
        public int xWt;

        public CQLine() { }
        /// <summary>
        /// Parameters come in start-point then end-point order (X1, Y1, X2, Y2), which is not the
        /// order the fields are declared in. Print1 draws from (X1,Y1) to (X2,Y2).
        /// </summary>
        public CQLine(int xX1,int xY1,int xX2,int xY2,int xxWt = 1)
        {
            X1 = xX1;
            Y1 = xY1;
            X2 = xX2;
            Y2 = xY2;
            xWt = xxWt;
        }

    }


    #endregion

    [Serializable]
    public class CQPrint
    {
        private Font printFont;
        private StreamReader streamToPrint;
        private static string filePath;
        private Font mFont;
        private Font mFontBold;
        private int mX;
        private int mY;

        private int XT;
        private int YT;

        private int YInc = 16;
        private int XMargin = 5;

        private bool mHideFirst;
        private int mCalSel;

        private List<int> mCLoc = new();
        private static string mSelId = "0";

        private PrintPageEventArgs mGraphics;

        private List<CQBody> xLstBody = new();
        private List<CQHeader> xLstHeader = new();
        private List<CQFooter> xLstFooter = new();
        private List<CQFont> xLstFonts = new();
        private List<CQLine> xLstLines = new();

        /// <summary>
        /// Replaces every list with a new empty one. Call it before building another printout,
        /// because Print1 draws everything still in the lists.
        /// </summary>
        public void xClear() 
        {
            xLstBody = new List<CQBody>();
            xLstHeader = new List<CQHeader>();
            xLstFooter = new List<CQFooter>();
            xLstFonts = new List<CQFont>();
            xLstLines = new List<CQLine>();
                    
        }
        public CQPrint()
        {
        }

        public void xAddBody(CQBody xBody) { xLstBody.Add(xBody); }
        public void xAddFooter(CQFooter xFooter) { xLstFooter.Add(xFooter); }
        public void xAddHeader(CQHeader xHeader) { xLstHeader.Add(xHeader); }
        public void xAddFont(CQFont xFont) { xLstFonts.Add(xFont); }
        public void xAddLine(CQLine xLine) { xLstLines.Add(xLine); }


        /// <summary>
        /// Builds a fresh PrintDocument on each call and wires its PrintPage event to this
        /// instance, so what gets drawn is whatever the lists hold when printing runs. If the user
        /// closes the dialog with anything other than OK, the method returns without printing.
        /// </summary>
        public void xPrint()
        {
            PrintDocument myPrintDocument2 = new PrintDocument();
            myPrintDocument2.PrinterSettings.PrintToFile  = false;
            PrintDialog MyPrintDialog2 = new PrintDialog();
            myPrintDocument2.PrintPage += new PrintPageEventHandler(this.myPrintDocument2_PrintPage);
            MyPrintDialog2.Document = myPrintDocument2;
            MyPrintDialog2.PrinterSettings.PrintToFile = false;

            if (MyPrintDialog2.ShowDialog() != DialogResult.OK) return;
            myPrintDocument2.Print();
        }

        /// <summary>
        /// mGraphics has to be set here before Print1 runs, because Print1 takes its Graphics from
        /// that field. HasMorePages is never set, so the whole layout prints as one page.
        /// </summary>
        private void myPrintDocument2_PrintPage
            (object sender, PrintPageEventArgs e)
        {
            mFontBold  = new Font("Arial", 10, FontStyle.Bold);
            mGraphics = e;
            Print1();
        }

        /// <summary>
        /// Body texts are drawn first and lines afterwards, so a line crossing text is painted over
        /// it. Coordinates are passed unchanged to the page's Graphics, in its current units.
        /// </summary>
        private void Print1()
        {
            for (int i = 0;i < xLstBody.Count; i++)
            {
                mFont = new Font("Arial", xLstBody[i].xFontSize);
                mGraphics.Graphics.DrawString(xLstBody[i].xText, mFont, Brushes.Black, xLstBody[i].X, xLstBody[i].y);

            }

            for (int i = 0; i < xLstLines.Count; i++)
            {
                mGraphics.Graphics.DrawLine(new Pen(Brushes.Black), xLstLines[i].X1, xLstLines[i].Y1, xLstLines[i].X2, xLstLines[i].Y2);

            }
        }
    }
}
