/*
 * Writes a spreadsheet XML document straight into a static builder as the caller goes, without
 * collecting rows first. OpenWB resets the builder and writes the header, a fixed set of styles
 * and an opening Worksheet and Table with fixed column widths. For each row the caller then calls
 * AddRow, any number of WriteCell, WriteMergedCell or WriteMulCells calls, and CloseRow. ClosWB
 * closes the document and saves it. Call order is not checked, and any write before the first
 * OpenWB fails because the builder is still null.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MiviTro.Professional.vdObjects;
using CQBClasses;
using System.Linq;
using System.Diagnostics;

namespace DaldaDex
{
    class clsExcelXML
    {

        private static vdColor mColor = new vdColor(System.Drawing.Color.Red);
        /// <summary>
        /// Null until the first OpenWB; every writer below appends to it.
        /// </summary>
        private static StringBuilder mSB;

        /// <summary>
        /// Deletes any existing file, writes the text and, when xOpen is true, opens the file
        /// through the shell; errors are shown in a message box.
        /// </summary>
        private static void SaveFile(string xFileName, bool xOpen)
        {
            try
            {
                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }
                StreamWriter dFile = new StreamWriter(xFileName);
                dFile.Write(mSB);
                dFile.Close();
                if (xOpen) { Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true }); }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }


        private static void LoadHeaderText()
        {
            try
            {
                mSB = new StringBuilder();

                mSB.Append("<?xml version=\"1.0\"?>\n ");
                mSB.Append("<?mso-application progid=\"Excel.Sheet\"?>\n ");
                mSB.Append(" <Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\"\n");
                mSB.Append(" xmlns:o=\"urn:schemas-microsoft-com:office:office\"\n");
                mSB.Append(" xmlns:x=\"urn:schemas-microsoft-com:office:excel\"\n");
                mSB.Append(" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"\n");
                mSB.Append(" xmlns:html=\"http://www.w3.org/TR/REC-html40\"\n>");
            }
            catch
            {

            }
        }


        /// <summary>
        /// Writes the Styles element: eight fixed styles whose IDs rows and cells refer to, then
        /// item and phase styles only when those lists are not empty.
        /// </summary>
        private static void LoadStyles


            (List<Resource> xItems, List<Phase> xPhases, string HatchPattern)
        {
            mSB.Append("<Styles>");

            mSB.Append("<Style ss:ID=\"Default\" ss:Name=\"Normal\"> <Alignment ss:Vertical=\"Bottom\"/>");
            mSB.Append("<Font ss:FontName=\"Calibri\" x:Family=\"Swiss\" ss:Size=\"11\" ss:Color=\"#000000\"/>");
            mSB.Append("</Style>");

            mSB.Append("<Style ss:ID=\"Tasks\" > <Alignment ss:Vertical=\"Bottom\"  ss:Horizontal=\"Center\" />");
            mSB.Append("<Font ss:FontName=\"Calibri\" x:Family=\"Swiss\" ss:Size=\"11\" ss:Color=\"#000000\" />");
            mSB.Append("</Style>");

            // WFCH, RefPlan, WC and DPR differ only in font colour, and all four have thin borders
            // on every side.
            mSB.Append("<Style ss:ID=\"WFCH\" > <Alignment ss:Vertical=\"Bottom\"  ss:Horizontal=\"Center\" />");
            mSB.Append("<Font ss:FontName=\"Calibri\" x:Family=\"Swiss\" ss:Size=\"11\" ss:Color=\"#F00000\" />");
            mSB.Append(GetBorderString());
            mSB.Append("</Style>");

            mSB.Append("<Style ss:ID=\"RefPlan\" > <Alignment ss:Vertical=\"Bottom\"  ss:Horizontal=\"Center\" />");
            mSB.Append("<Font ss:FontName=\"Calibri\" x:Family=\"Swiss\" ss:Size=\"11\" ss:Color=\"#00F000\" />");
            mSB.Append(GetBorderString());
            mSB.Append("</Style>");

            mSB.Append("<Style ss:ID=\"WC\" > <Alignment ss:Vertical=\"Bottom\"  ss:Horizontal=\"Center\" />");
            mSB.Append("<Font ss:FontName=\"Calibri\" x:Family=\"Swiss\" ss:Size=\"11\" ss:Color=\"#0000F0\" />");
            mSB.Append(GetBorderString());
            mSB.Append("</Style>");

            mSB.Append("<Style ss:ID=\"DPR\" > <Alignment ss:Vertical=\"Bottom\"  ss:Horizontal=\"Center\" />");
            mSB.Append("<Font ss:FontName=\"Calibri\" x:Family=\"Swiss\" ss:Size=\"11\" ss:Color=\"#F000F0\" />");
            mSB.Append(GetBorderString());
            mSB.Append("</Style>");

            // CHTitle uses a 14-point font on a light grey fill; Chainages below rotates its text
            // 90 degrees on the same fill.
            mSB.Append("<Style ss:ID=\"CHTitle\" > <Alignment ss:Vertical=\"Bottom\" />");
            mSB.Append("<Font ss:FontName=\"Calibri\" x:Family=\"Swiss\" ss:Size=\"14\" ss:Color=\"#000000\" />");
            mSB.Append("<Interior ss:Color=\"#F0F0F0\" ss:Pattern=\"Solid\"/>");
            mSB.Append(GetBorderString());
            mSB.Append("</Style>");

            mSB.Append("<Style ss:ID=\"Chainages\" > <Alignment ss:Vertical=\"Bottom\" ss:Rotate=\"90\" />");
            mSB.Append("<Font ss:FontName=\"Calibri\" x:Family=\"Swiss\" ss:Size=\"11\" ss:Color=\"#000000\" />");
            mSB.Append("<Interior ss:Color=\"#F0F0F0\" ss:Pattern=\"Solid\"/>");
            mSB.Append("</Style>");

            if (xItems.Count > 0)
            {
                LoadStylesForItems(xItems, HatchPattern);
            }
            if (xPhases.Count > 0)
            {
                LoadStylesForPhases(xPhases, HatchPattern);
            }

            mSB.Append("</Styles>");
        }

        private static void LoadStylesForItems(List<Resource> xItems, string HatchPattern)
        {
            for (int i = 0; i < xItems.Count; i++)
            {
            }
        }
        /// <summary>
        /// Four continuous weight-1 borders, shared by every bordered style.
        /// </summary>
        private static string GetBorderString()
        {
            return "<Borders> <Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/> <Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/> <Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/> <Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/> </Borders>";
        }
        private static void LoadStylesForPhases(List<Phase> xPhases, string HatchPattern)
        {
            for (int i = 0; i < xPhases.Count; i++)
            {
            }
        }



        /// <summary>
        /// Starts a new document; LoadHeaderText replaces the builder, so anything from an earlier
        /// unsaved document is dropped. Columns are fixed: one column 200 wide, then narrower
        /// columns 20 wide. Exceptions are swallowed.
        /// </summary>
        public static void OpenWB
            (List<Resource> xItems, List<Phase> xPhases, string HatchPattern)
        {
            try
            {
                mColor = new vdColor(System.Drawing.Color.Red);
                mColor.Palette = new vdPalette();
                mColor.OldColorIndex = 0;

                LoadHeaderText();

                LoadStyles(xItems, xPhases, HatchPattern);

                mSB.Append("<Worksheet ss:Name=\"Sheet1\">  <Table>");
                mSB.Append("<Column ss:Width=\"200\"/> <Column ss:Width=\"20\" ss:Span=\"100\" />");
            }
            catch
            {

            }

        }

        /// <summary>
        /// Appends the closing tags and saves; call it once, after the last CloseRow.
        /// </summary>
        public static void ClosWB(string xFileName, bool xOpen)
        {
            try
            {
                mSB.Append("</Table></Worksheet></Workbook>");

                SaveFile(xFileName, xOpen);
            }
            catch
            {


            }
        }

        /// <summary>
        /// Must be called between AddRow and CloseRow. Data is written as an escaped String type.
        /// </summary>
        public static void WriteCell(int xColIndex, string xStyleId, string xData)
        {
            mSB.Append("<Cell  ss:Index=\"" + xColIndex.ToString() + "\" ss:StyleID=\"" + xStyleId + "\"><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(xData) + "</Data></Cell>");
        }

        /// <summary>
        /// xMergeColCount counts extra columns to the right, so column 2 with a count of 3 spans
        /// columns 2 to 5; zero or below writes an ordinary cell.
        /// </summary>
        public static void WriteMergedCell(int xColIndex, int xMergeColCount, string xStyleId, string xData)
        {
            if (xMergeColCount > 0)
            {
                mSB.Append("<Cell  ss:Index=\"" + xColIndex.ToString() + "\" ss:MergeAcross=\"" + xMergeColCount.ToString() + "\" ss:StyleID=\"" + xStyleId + "\"><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(xData) + "</Data></Cell>");
            }
            else
            {
                mSB.Append("<Cell  ss:Index=\"" + xColIndex.ToString() + "\" ss:StyleID=\"" + xStyleId + "\"><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(xData) + "</Data></Cell>");
            }
        }

        /// <summary>
        /// Writes the strings into consecutive columns from xColIndex with no StyleID, so they take
        /// the row or default style; text is escaped as in WriteCell.
        /// </summary>
        public static void WriteMulCells(int xColIndex, List<string> xLstData)
        {
            for (int i = 0; i < xLstData.Count; i++)
            {
                mSB.Append("<Cell  ss:Index=\"" + (i + xColIndex).ToString() + "\" ><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(xLstData[i]) + "</Data></Cell>");
            }
        }


        /// <summary>
        /// Opens a row with no style; each row must be ended by CloseRow before the next AddRow.
        /// </summary>
        public static void AddRow(int xRowIndex)
        {
            mSB.Append("<Row ss:Index=\"" + xRowIndex.ToString() + "\"  >");
        }
        /// <summary>
        /// Same, but sets a row style, whose ID should be one of those written by LoadStyles.
        /// </summary>
        public static void AddRow(int xRowIndex, string xStyleId)
        {
            mSB.Append("<Row ss:Index=\"" + xRowIndex.ToString() + "\" ss:StyleID=\"" + xStyleId + "\" >");
        }


        public static void CloseRow()
        {
            mSB.Append("</Row>");
        }
    }
}
