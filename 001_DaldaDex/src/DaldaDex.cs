/*
 * Builds a spreadsheet file in the XML spreadsheet format. Rows, cells, styles, resources, phases
 * and work fronts are first collected in static lists, then written out to text in one pass.
 * XLSCell and XLSStyle only hold values, and clsXLS owns all of the shared state, so only one
 * workbook can be assembled at a time. OpenWB clears the lists, and the Load*, style, column and
 * xAddCell methods fill them. CloseWB then writes the header, styles, column widths and rows in
 * that fixed order and saves the text. Most methods catch exceptions and either show the message
 * in a box or ignore it.
 */
using System.Collections.Generic;
using System.Text;
using CQBClasses;
using System.Linq;
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows;
using MiviTro.Professional.vdObjects;

namespace DaldaDex
{
    /// <summary>
    /// One cell of a row, covering columns xIndexFrom to xIndexTo; when the two differ, AddRows
    /// writes a cell merged across that range.
    /// </summary>
    public class XLSCell
    {
        public XLSCell(int xxIndexFrom, int xxIndexTo, string xxData, string xxDataType, string xxStyleID)
        {
            try
            {
                xIndexFrom = xxIndexFrom;
                xIndexTo = xxIndexTo;
                // Keeps the range from running backwards: a to-index below the from-index is
                // raised to it, so (5, 3) becomes a single cell at column 5.
                if (xIndexTo < xIndexFrom) { xIndexTo = xIndexFrom; }
                xData = xxData;
                xDataType = xxDataType;
                xStyleID = xxStyleID;
            }
            catch
            {

            }

        }

        /// <summary>
        /// Makes a single-column text cell with the Default style; the xAddCell overloads and
        /// xAddMulCells build their cells with this constructor.
        /// </summary>
        public XLSCell(int xxIndex,string xxData)
        {

            try
            {
                xIndexFrom = xxIndex;
                xIndexTo = xxIndex;
                xData = xxData;
                xDataType = "String";
                xStyleID = "Default";

            }
            catch
            {

            }

        }


        /// <summary>
        /// Written as ss:Index, which the spreadsheet format counts from 1.
        /// </summary>
        public int xIndexFrom;
        public int xIndexTo;
        public string xData;
        public string xDataType;
        /// <summary>
        /// Must match a style ID written by CloseWB, such as one added by xAddDefaultStyle or an
        /// item style I&lt;id&gt;.
        /// </summary>
        public string xStyleID;

    }

    /// <summary>
    /// Settings for one Style element; LoadStyles turns each instance into XML in list order.
    /// </summary>
    public class XLSStyle
    {

        public XLSStyle(string xxID,
                                    string xxName,
                                    string xxAlnVer,
                                    string xxAlnHor,
                                    string xxFontName,
                                    string xxFontFamily,
                                    int xxFontSize,
                                    string xxFontColor,
                                    string xxHatchPattern,
                                    string xxHatchColor,
                                    int xxBorderWt)
        {
            try
            {
                xID = xxID;
                xName = xxName;
                xAlnVertical = xxAlnVer;
                xAlnHor = xxAlnHor;
                xFontName = xxFontName;
                xFontFamily = xxFontFamily;
                xFontSize = xxFontSize;
                xFontColor = xxFontColor;
                xHatchPattern = xxHatchPattern;
                xHatchColor = xxHatchColor;
                xBorderWt = xxBorderWt;
            }
            catch
            {
            }
        }
        public int xRowNo;
        public string xID;
        public string xName;
        public string xAlnVertical;
        public string xAlnHor;
        public string xFontName;
        public string xFontFamily;
        public int xFontSize;
        public string xFontColor;
        /// <summary>
        /// The value "-" makes LoadStyles leave out the Interior element altogether.
        /// </summary>
        public string xHatchPattern = "-";
        public string xHatchColor = "-";
        /// <summary>
        /// Zero or below writes no borders; any positive value draws a continuous line of this
        /// weight on all four sides.
        /// </summary>
        public int xBorderWt;


    }

    /// <summary>
    /// Static builder: all state lives in the static fields below and is shared by every caller
    /// until OpenWB replaces it.
    /// </summary>
    public class clsXLS
    {
        /// <summary>
        /// Holds the generated XML; it is only filled during CloseWB, because LoadHeaderText starts
        /// it afresh each time.
        /// </summary>
        private static StringBuilder mSB = new StringBuilder();

        /// <summary>
        /// Rows in the order they were first created; AddRows writes them in this order, not sorted
        /// by xIndex.
        /// </summary>
        private static List<XLSRow> mLstRows = new List<XLSRow>();

        private static List<XLSStyle> mLstStyle = new List<XLSStyle>();

        private static List<Resource> mLstItems = new List<Resource>();
        private static List<Phase> mLstPhases = new List<Phase>();

        private static List<WorkFront> mLstWF = new List<WorkFront>();

        /// <summary>
        /// Hatch pattern for every item style; OpenWB does not reset it, so a value set by
        /// LoadItems carries over to the next workbook, as do the two patterns below.
        /// </summary>
        private static string mItemHP = "Solid";

        private static string mPhaseHP = "Solid";

        private static string mWFHP = "Solid";

        /// <summary>
        /// Comma-separated width,span pairs, for example "200,1,20,100"; only AddColWidthAndSpan
        /// parses it.
        /// </summary>
        private static string mColWidthNSpan = "";

        /// <summary>
        /// Adds the given cell to the row with this index, creating a Default-styled row if none
        /// exists; the cell's own range, type and style are kept.
        /// </summary>
        public static void xAddCell(int RowIndex, XLSCell xCell)
        {
            try
            {
                // Find returns the first match, so rows added through these methods never share an
                // index.
                XLSRow dRow = mLstRows.Find(p => p.xIndex == RowIndex);
                if (dRow == null)
                {
                    dRow = new XLSRow();
                    dRow.xIndex = RowIndex;
                    dRow.xStyleID = "Default";
                    mLstRows.Add(dRow);
                }
                // Cells are not checked for order or duplicates; two cells at the same column are
                // both written.
                dRow.mLstCells.Add(xCell);
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Same row lookup, then adds a single-column String cell with the Default style at
        /// ColIndex.
        /// </summary>
        public static void xAddCell(int RowIndex, int ColIndex, string xData)
        {
            try
            {
                XLSRow dRow = mLstRows.Find(p => p.xIndex == RowIndex);
                if (dRow == null)
                {
                    dRow = new XLSRow();
                    dRow.xIndex = RowIndex;
                    dRow.xStyleID = "Default";
                    mLstRows.Add(dRow);
                }
                XLSCell dCell = new XLSCell(ColIndex, xData);
                dRow.mLstCells.Add(dCell);
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// xStyleId only sets the row style when this call creates the row; an existing row keeps
        /// its style, and the cell itself always gets Default from the two-argument XLSCell
        /// constructor.
        /// </summary>
        public static void xAddCell(int RowIndex, int ColIndex, string xData, string xStyleId)
        {
            try
            {
                XLSRow dRow = mLstRows.Find(p => p.xIndex == RowIndex);
                if (dRow == null)
                {
                    dRow = new XLSRow();
                    dRow.xIndex = RowIndex;
                    dRow.xStyleID = xStyleId;
                    mLstRows.Add(dRow);
                }
                XLSCell dCell = new XLSCell(ColIndex, xData);
                dRow.mLstCells.Add(dCell);
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Places the strings in consecutive columns from xColIndex, so column 2 with three strings
        /// fills columns 2, 3 and 4. It has no try block, so a null list throws to the caller.
        /// </summary>
        public static void xAddMulCells(int RowIndex,int xColIndex,List<string> xLstData)
        {
            XLSRow dRow = mLstRows.Find(p => p.xIndex == RowIndex);
            if (dRow == null)
            {
                dRow = new XLSRow();
                dRow.xIndex = RowIndex;
                dRow.xStyleID = "Default";
                mLstRows.Add(dRow);
            }
            for (int i = 0; i < xLstData.Count;i++)
            {
                XLSCell dCell = new  XLSCell(xColIndex+i,xLstData[i]);
                dRow.mLstCells.Add(dCell);
            }
        }

        /// <summary>
        /// Starts a new workbook by replacing every list and the column spec. Anything added before
        /// this call, including styles, is dropped, so it must come first.
        /// </summary>
        public static void OpenWB()
        {
            try
            {

                mSB = new StringBuilder();
                mLstRows = new List<XLSRow>();
                mLstStyle = new List<XLSStyle>();
                mColWidthNSpan = "";
                mLstItems = new List<Resource>();
                mLstPhases = new List<Phase>();
                mLstWF = new List<WorkFront>();
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }


        /// <summary>
        /// ToList stores a new list, so later changes to the caller's list are not seen, though the
        /// Resource objects are shared. Each resource gets a style I&lt;id&gt; in CloseWB.
        /// </summary>
        public static void LoadItems(List<Resource> xLstItems,string HatchPattern)
        {
            try
            {
                mLstItems = xLstItems.ToList();
                mItemHP = HatchPattern;
            }
            catch
            {

            }

        }

        /// <summary>
        /// Same copying as LoadItems; each phase gets a style P&lt;id&gt; in CloseWB.
        /// </summary>
        public static void LoadPhases(List<Phase> xLstPhases,string HatchPattern)
        {
            try
            {
                mLstPhases = xLstPhases.ToList();
                mPhaseHP = HatchPattern;
            }
            catch
            {

            }
        }

        public static void LoadWF(List<WorkFront> xLstWF,string HatchPattern)
        {
            try
            {
                mLstWF = xLstWF.ToList();
                mWFHP = HatchPattern;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Appends a style without checking its ID, so reusing an ID writes a second Style element
        /// with it.
        /// </summary>
        public static void xAddStyle(string xxID,
                                    string xxName,
                                    string xxAlnVer,
                                    string xxAlnHor,
                                    string xxFontName,
                                    string xxFontFamily,
                                    int xxFontSize,
                                     string xxFontColor,
                                    string xxHatchPattern,
                                    string xxHatchColor,
                                    int    xxBorderWt)
        {

            try
            {
                mLstStyle.Add(new XLSStyle(xxID,
                                           xxName,
                                           xxAlnVer,
                                           xxAlnHor,
                                           xxFontName,
                                           xxFontFamily,
                                           xxFontSize,
                                           xxFontColor,
                                           xxHatchPattern,
                                           xxHatchColor,
                                           xxBorderWt));
            }
            catch(Exception  e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Adds eight styles whose IDs rows and cells can refer to. They differ only in ID: bottom
        /// alignment, Calibri 11 black text, a solid white fill and weight-1 borders. Call it after
        /// OpenWB, which clears styles; calling it twice writes each ID twice.
        /// </summary>
        public static void  xAddDefaultStyle()
        {
            mLstStyle.Add(new XLSStyle("Default","Normal","Bottom","Center","Calibri","Swiss",11,
                                        "#000000","Solid","#FFFFFF",1));

            mLstStyle.Add(new XLSStyle("Tasks", "Normal", "Bottom", "Center", "Calibri", "Swiss", 11,
                                        "#000000", "Solid", "#FFFFFF", 1));
            mLstStyle.Add(new XLSStyle("WFCH", "Normal", "Bottom", "Center", "Calibri", "Swiss", 11,
                                        "#000000", "Solid", "#FFFFFF", 1));
            mLstStyle.Add(new XLSStyle("RefPlan", "Normal", "Bottom", "Center", "Calibri", "Swiss", 11,
                                        "#000000", "Solid", "#FFFFFF", 1));
            mLstStyle.Add(new XLSStyle("WC", "Normal", "Bottom", "Center", "Calibri", "Swiss", 11,
                                        "#000000", "Solid", "#FFFFFF", 1));
            mLstStyle.Add(new XLSStyle("DPR", "Normal", "Bottom", "Center", "Calibri", "Swiss", 11,
                                        "#000000", "Solid", "#FFFFFF", 1));
            mLstStyle.Add(new XLSStyle("CHTitle", "Normal", "Bottom", "Center", "Calibri", "Swiss", 11,
                                        "#000000", "Solid", "#FFFFFF", 1));
            mLstStyle.Add(new XLSStyle("Chainages", "Normal", "Bottom", "Center", "Calibri", "Swiss", 11,
                                        "#000000", "Solid", "#FFFFFF", 1));


        }


        /// <summary>
        /// Only stores the spec; nothing is parsed until CloseWB.
        /// </summary>
        public static void xSetColWidthAndSpan(string  xColWidthNSpan)
        {
            try
            {
                  mColWidthNSpan = xColWidthNSpan;
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }


        /// <summary>
        /// Replaces mSB with a fresh builder holding the XML declaration, the processing
        /// instruction that marks the file as a spreadsheet, and the opening Workbook tag. Because
        /// mSB is reset here, each CloseWB produces one complete document from the current lists.
        /// </summary>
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
                // The x: prefix declared here is needed by the x:Family font attribute written in
                // every style.
                mSB.Append(" xmlns:html=\"http://www.w3.org/TR/REC-html40\"\n>");
            }
            catch   
            {


            }

        }

        /// <summary>
        /// Writes each collected style as alignment, font, an optional Interior and optional
        /// Borders.
        /// </summary>
        private static void LoadStyles()
        {
            for (int i = 0; i < mLstStyle.Count; i++)
            {
                mSB.Append("<Style ss:ID=\"" + mLstStyle[i].xID + "\" ss:Name=\"" + mLstStyle[i].xName + "\"> <Alignment ss:Vertical=\"" + mLstStyle[i].xAlnVertical + "\"/>");
                mSB.Append("<Font ss:FontName=\"" + mLstStyle[i].xFontName + "\" x:Family=\"" + mLstStyle[i].xFontFamily + "\" ss:Size=\"" + mLstStyle[i].xFontSize.ToString() + "\" ss:Color=\"" + mLstStyle[i].xFontColor + "\"/>");

                if (mLstStyle[i].xHatchPattern != "-")
                {
                    // A solid pattern fills the cell with the hatch colour; any other pattern name
                    // is drawn in the hatch colour over a white background.
                    if (mLstStyle[i].xHatchPattern == "Solid")
                    {
                        mSB.Append("<Interior ss:Color=\"" + mLstStyle[i].xHatchColor + "\" ss:Pattern=\"Solid\"/>");
                    }
                    else
                    {
                        mSB.Append("<Interior ss:Color=\"#FFFFFF\" ss:Pattern=\"" + mLstStyle[i].xHatchPattern + "\" ss:PatternColor=\"" + mLstStyle[i].xHatchColor + "\"/>");
                    }
                }

                if (mLstStyle[i].xBorderWt > 0)
                {
                    mSB.Append("<Borders>");
                    mSB.Append("<Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"" + mLstStyle[i].xBorderWt.ToString() + "\"/>");
                    mSB.Append("<Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"" + mLstStyle[i].xBorderWt.ToString() + "\"/>");
                    mSB.Append("<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"" + mLstStyle[i].xBorderWt.ToString() + "\"/>");
                    mSB.Append("<Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"" + mLstStyle[i].xBorderWt.ToString() + "\"/>");
                    mSB.Append("</Borders>");
                }
                mSB.Append("</Style>");
            }
        }

        /// <summary>
        /// Writes one style per loaded resource. Every fill colour comes from the resource's
        /// LineProps colour.
        /// </summary>
        private static void LoadStylesForItems()
        {
            for (int i = 0; i < mLstItems.Count; i++)
            {
                // The ID is "I" plus the resource ID, so resource 7 gives style I7, which cells
                // must name to get its colour. Phases use a "P" prefix, which keeps the two ID
                // sets apart.
                mSB.Append("<Style ss:ID=\"I" + mLstItems[i].xID + "\" > <Alignment ss:Vertical=\"Bottom\"  ss:Horizontal=\"Center\" />");
                mSB.Append("<Font ss:FontName=\"Calibri\" x:Family=\"Swiss\" ss:Size=\"11\" ss:Color=\"#000000\" />");
                // The xColor value is read as a packed ARGB integer by Color.FromArgb.
                LineProp dLP = LineProps.xGetByItemID(mLstItems[i].xID);
                vdColor dColor = new vdColor(System.Drawing.Color.FromArgb(dLP.xColor));
                // Formats the colour as #RRGGBB and drops alpha, so R 255, G 128, B 0 gives
                // #FF8000.
                string xColor = "#" + dColor.SystemColor.R.ToString("X2") + dColor.SystemColor.G.ToString("X2") + dColor.SystemColor.B.ToString("X2");

                // One pattern applies to all items: "Solid" fills with the colour, and any other
                // pattern is drawn in that colour over white.
                if (mItemHP == "Solid")
                {
                    mSB.Append("<Interior ss:Color=\"" + xColor + "\" ss:Pattern=\"Solid\"/>");
                }
                else
                {
                    mSB.Append("<Interior ss:Color=\"#FFFFFF\" ss:Pattern=\"" + mItemHP + "\" ss:PatternColor=\"" + xColor + "\"/>");
                }
                mSB.Append("<Borders>");
                mSB.Append("<Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>");
                mSB.Append("<Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>");
                mSB.Append("<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>");
                mSB.Append("<Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>");
                mSB.Append("</Borders>");
                mSB.Append("</Style>");
            }

        }

        /// <summary>
        /// Mirrors LoadStylesForItems for phases, using LineProps.xGetByPhaseID, the P prefix and
        /// mPhaseHP.
        /// </summary>
        private static void LoadStylesForPhases()
        {
            for (int i = 0; i < mLstPhases.Count; i++)
            {
                mSB.Append("<Style ss:ID=\"P" + mLstPhases[i].xID + "\" > <Alignment ss:Vertical=\"Bottom\"  ss:Horizontal=\"Center\" />");
                mSB.Append("<Font ss:FontName=\"Calibri\" x:Family=\"Swiss\" ss:Size=\"11\" ss:Color=\"#000000\" />");
                LineProp dLP = LineProps.xGetByPhaseID(mLstPhases[i].xID);
                vdColor dColor = new vdColor(System.Drawing.Color.FromArgb(dLP.xColor));
                string xColor = "#" + dColor.SystemColor.R.ToString("X2") + dColor.SystemColor.G.ToString("X2") + dColor.SystemColor.B.ToString("X2");

                if (mPhaseHP == "Solid")
                {
                    mSB.Append("<Interior ss:Color=\"" + xColor + "\" ss:Pattern=\"Solid\"/>");
                }
                else
                {
                    mSB.Append("<Interior ss:Color=\"#FFFFFF\" ss:Pattern=\"" + mPhaseHP + "\" ss:PatternColor=\"" + xColor + "\"/>");
                }
                mSB.Append("<Borders>");
                mSB.Append("<Border ss:Position=\"Bottom\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>");
                mSB.Append("<Border ss:Position=\"Left\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>");
                mSB.Append("<Border ss:Position=\"Right\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>");
                mSB.Append("<Border ss:Position=\"Top\" ss:LineStyle=\"Continuous\" ss:Weight=\"1\"/>");
                mSB.Append("</Borders>");
                mSB.Append("</Style>");
            }
        }

        /// <summary>
        /// The order follows the document structure: all styles go inside one Styles element before
        /// the worksheet, and Column elements come before the rows in the Table. The lists are not
        /// cleared afterwards, so calling it again writes the same workbook. Exceptions are
        /// swallowed here.
        /// </summary>
        public static void CloseWB(string xFileName, bool xOpen)
        {
            try
            {

                LoadHeaderText();
                mSB.Append("<Styles>");
                LoadStyles();
                LoadStylesForItems();
                LoadStylesForPhases();
                mSB.Append("</Styles>");

                // Everything is written to a single sheet named Sheet1.
                mSB.Append("<Worksheet ss:Name=\"Sheet1\">  <Table>");
                AddColWidthAndSpan();
                AddRows();

                mSB.Append("</Table></Worksheet></Workbook>");

                SaveFile(xFileName,xOpen);
            }
            catch
            {

            }

            
        }

        /// <summary>
        /// Deletes any existing file first, writes the whole builder, and when xOpen is true hands
        /// the path to the shell, which opens it with the program registered for its extension.
        /// Failures, such as a file in use, are shown in a message box.
        /// </summary>
        private static void SaveFile(string xFileName,bool xOpen)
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
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Turns mColWidthNSpan into Column elements. Entries that do not parse as numbers are
        /// removed, and the rest are read as width,span pairs. "200,1,20,100" gives width 200 span
        /// 1 and width 20 span 100, and "200,x,20" becomes one pair, 200 and 20. An odd trailing
        /// entry is dropped.
        /// </summary>
        private static void AddColWidthAndSpan()
        {
            try
            {
                List<string> lst = mColWidthNSpan.Split(',').ToList();
                for (int i = 0; i < lst.Count; i++)
                {
                    double j = 0;
                    if (!double.TryParse(lst[i], out j))
                    {
                        lst.RemoveAt(i);
                        // Step back so the entry that shifted into position i is tested as well.
                        i--;
                    }
                }

                // With nothing numeric left, no Column elements are written.
                if (lst.Count == 0) return;

                string xFinalString = "";


                for (int i = 1; i < lst.Count; i+=2)
                {
                    xFinalString += " <Column  ss:Width =\"" + lst[i-1] + "\"  ss:Span=\"" + lst[i]+ "\" /> ";
                }
                mSB.Append(xFinalString);
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Writes each row with its index and row style, then its cells in the order they were
        /// added.
        /// </summary>
        private static void AddRows()
        {
            try
            {
                for (int i = 0; i < mLstRows.Count; i++)
                {
                    mSB.Append("<Row ss:Index=\"" + mLstRows[i].xIndex.ToString() + "\" ss:StyleID=\"" + mLstRows[i].xStyleID + "\" >");

                    for (int j = 0; j < mLstRows[i].mLstCells.Count; j++)
                    {
                        XLSCell dCell = mLstRows[i].mLstCells[j];
                        // A one-column cell is written plainly, while a wider range uses
                        // MergeAcross, the count of extra columns. From 3 to 5 gives MergeAcross
                        // 2, covering columns 3 to 5. A cell whose from-index is above its
                        // to-index is not written.
                        if (dCell.xIndexFrom == dCell.xIndexTo)
                        {
                            mSB.Append("<Cell  ss:Index=\"" + dCell.xIndexFrom.ToString() + "\" ss:StyleID=\"" + dCell.xStyleID + "\"><Data ss:Type=\"" + dCell.xDataType + "\">" + dCell.xData + "</Data></Cell>");
                        }
                        else if(dCell.xIndexFrom < dCell.xIndexTo)
                        {
                            int xMergeAcross = dCell.xIndexTo - dCell.xIndexFrom;
                            mSB.Append("<Cell  ss:Index=\"" + dCell.xIndexFrom.ToString() + "\" ss:MergeAcross=\"" + xMergeAcross.ToString() + "\" ss:StyleID=\"" + dCell.xStyleID + "\"><Data ss:Type=\"" + dCell.xDataType + "\">" + dCell.xData + "</Data></Cell>");

                        }

                    }

                    mSB.Append("</Row>");
                }
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }


    }


}
