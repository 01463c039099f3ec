/*
 * Static helpers that work on a DevExpress spreadsheet workbook and on WinForms combo boxes.
 * CheckWBStyle registers named cell styles in a workbook, creating each one only when it is
 * absent, so callers can later apply a style by its name; the two-name and list overloads just
 * call the single-name version. OpenXls loads a file into a workbook in the format chosen by its
 * extension, and the sheet helpers add, remove or reset worksheets. Four fixed key/value lists
 * describe font style, horizontal and vertical alignment, and number-format choices: the PopCmb
 * methods fill combo boxes from them, and GetFontStyleName and GetFontStyleKey translate between
 * keys and display text using the same lists. Most methods swallow exceptions; a few show the
 * message in a message box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Spreadsheet;
using DevExpress.Export;

namespace DaldaDex
{
    /// <summary>
    /// Stateless helpers; every method takes the workbook, row or combo box it works on as an
    /// argument, so nothing is shared between calls.
    /// </summary>
    public static class DevExp
    {
        /// <summary>
        /// Creates the style named StyleName in the workbook if it is not already there, with
        /// formatting chosen by a case-sensitive match on the name. For example, "Chainage" and
        /// "chainage" are different names, and only the first gets the 90-degree rotation.
        /// </summary>
        public static void CheckWBStyle(IWorkbook xWB, string StyleName)
        {
            // Any exception, including one from a null workbook, is swallowed, so the caller gets
            // no sign that a style was not created.
            try
            {
                // The code treats a null result from the name indexer as "no such style". A style
                // that already exists is left exactly as it is, so editing a case below does not
                // change workbooks that already hold that style.
                if (xWB.Styles[StyleName] == null)
                {
                    // The style is added before the switch runs, so a name with no case below
                    // still becomes a style with default formatting, just like "NORMAL" and
                    // "CHTitle".
                    Style xNS = xWB.Styles.Add(StyleName);
                    switch (StyleName)
                    {
                        case "BOLD":
                            xNS.Font.Bold = true;
                            break;
                        case "BORDER":
                            xNS.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            // The BORDER and BOLDBORDER styles use medium borders; the gray and
                            // colored fill styles further down use thin ones.
                            xNS.Borders.SetAllBorders(Color.Black, BorderLineStyle.Medium);
                            break;
                        case "BOLDBORDER":
                            xNS.Font.Bold = true;
                            xNS.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            xNS.Borders.SetAllBorders(Color.Black, BorderLineStyle.Medium);
                            break;
                        case "BOLD90":
                            xNS.Font.Bold = true;
                            xNS.Alignment.RotationAngle = 90;
                            break;
                        case "BOLDGRAY":
                            xNS.Font.Bold = true;
                            xNS.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            xNS.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                            xNS.Fill.BackgroundColor = Color.LightGray;
                            break;
                        case "BG_GRAY":
                            xNS.Fill.BackgroundColor = Color.LightGray;
                            break;
                        case "RED":
                            xNS.Font.Color = Color.Red;
                            break;
                        case "BOLDRED":
                            xNS.Font.Bold = true;
                            xNS.Font.Color = Color.Red;
                            break;
                        case "DARKRED":
                            xNS.Font.Color = Color.DarkRed;
                            break;

                        case "BLUE":
                            xNS.Font.Color = Color.Blue;
                            break;
                        case "BOLDBLUE":
                            xNS.Font.Bold = true;
                            xNS.Font.Color = Color.Blue;
                            break;
                        case "DARKBLUE":
                            xNS.Font.Color = Color.DarkBlue;
                            break;
                        case "YELLOW":
                            xNS.Font.Color = Color.Yellow;
                            break;
                        case "GREEN":
                            xNS.Font.Color = Color.Green;
                            break;
                        case "LIGHTPINK":
                            xNS.Font.Color = Color.LightPink;
                            break;
                        case "NORMAL":
                            break;
                        case "Chainage":
                            xNS.Alignment.RotationAngle = 90;
                            break;
                        case "ChainageHor":
                            xNS.Font.Bold = true;
                            xNS.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            break;
                        case "STChainage":
                            xNS.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            break;
                        case "xTitle":
                            xNS.Font.Bold = true;
                            break;

                        case "WFCH":
                            xNS.Fill.BackgroundColor = Color.LightBlue;
                            xNS.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            xNS.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                            break;
                        case "WC":
                            xNS.Fill.BackgroundColor = Color.LightCyan;
                            xNS.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            xNS.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                            break;
                        case "DPR":
                            // FromArgb with three arguments gives an opaque colour from red, green
                            // and blue values; the next cases differ only in these values.
                            xNS.Fill.BackgroundColor = Color.FromArgb(200, 255, 0);
                            xNS.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            xNS.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                            break;
                        case "DPRReCon":
                            xNS.Fill.BackgroundColor = Color.FromArgb(200, 255, 200);
                            xNS.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            xNS.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                            break;
                        case "DPRReCon0":
                            xNS.Fill.BackgroundColor = Color.FromArgb(255, 200, 200);
                            xNS.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            xNS.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                            break;
                        case "DesQty":
                            xNS.Fill.BackgroundColor = Color.FromArgb(0, 255, 0);
                            xNS.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            xNS.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                            break;
                        case "InValid":
                            xNS.Fill.BackgroundColor = Color.Pink;
                            xNS.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            xNS.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                            break;
                        case "CHTitle":
                            break;
                        case "Blank":
                            xNS.Fill.BackgroundColor = Color.White;
                            // Blank and Structure add the Gray125 pattern over the background
                            // colour instead of a plain fill, and set no borders.
                            xNS.Fill.PatternType = PatternType.Gray125;
                            xNS.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            break;
                        case "Structure":
                            xNS.Fill.BackgroundColor = Color.FromArgb(0, 255, 0);
                            xNS.Fill.PatternType = PatternType.Gray125;
                            xNS.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            break;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Ensures two styles exist. The single-name version catches its own errors, so a failure
        /// on Style1 does not stop Style2 from being attempted.
        /// </summary>
        public static void CheckWBStyle(IWorkbook xWB, string Style1, string Style2)
        {
            try
            {
                CheckWBStyle(xWB, Style1);
                CheckWBStyle(xWB, Style2);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Ensures every style in the list exists, in list order. Duplicate names are harmless
        /// because existing styles are skipped. A null list throws on Count, and that exception is
        /// swallowed here.
        /// </summary>
        public static void CheckWBStyle(IWorkbook xWB, List<string> xLstStyle)
        {
            try
            {
                for (int i = 0; i < xLstStyle.Count; i++)
                {
                    CheckWBStyle(xWB, xLstStyle[i]);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads xFileName into xWB and returns true on success. xExt must include the leading dot
        /// and match exactly, so ".XLSX" or "xlsx" returns false without any message.
        /// </summary>
        public static bool OpenXls(IWorkbook xWB, string xFileName, string xExt)
        {
            try
            {
                // FileShare.ReadWrite lets the file open even while another process holds it open
                // for writing. The using block disposes the stream once loading ends.
                using (FileStream xstream = new FileStream(xFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    if (xExt == ".csv")
                    {
                        xWB.LoadDocument(xstream, DocumentFormat.Csv);
                    }
                    else if(xExt == ".xls")
                    {
                        xWB.LoadDocument(xstream, DocumentFormat.Xls);
                    }
                    else if (xExt == ".xlsx")
                    {
                        xWB.LoadDocument(xstream, DocumentFormat.Xlsx);
                    }
                    else if (xExt == ".xlsm")
                    {
                        xWB.LoadDocument(xstream, DocumentFormat.Xlsm);
                    }
                    else if (xExt == ".xltm")
                    {
                        xWB.LoadDocument(xstream, DocumentFormat.Xltm);
                    }
                    else if (xExt == ".xlt")
                    {
                        xWB.LoadDocument(xstream, DocumentFormat.Xlt);
                    }
                    else
                    {
                        // An unsupported extension returns false without loading anything and
                        // without a message; the return still disposes the stream.
                        return false;
                    }

                    return true;
                }               
            }
            catch (Exception xEx)
            {
                // Open or parse errors, such as a missing file, are shown to the user, and false
                // is returned so the caller can stop.
                MessageBox.Show(xEx.Message);
                return false;
            }
        }
        /// <summary>
        /// Adds a worksheet named xName unless one with that exact, case-sensitive name already
        /// exists. Errors are reported in a message box.
        /// </summary>
        public static void CheckWSExists(IWorkbook xWB, string xName)
        {
            try
            {
                bool xFlg = false;
                foreach (Worksheet xWS in xWB.Worksheets)
                {
                    // Once the flag is true it stays true, so the loop only records whether any
                    // sheet matched. It still visits every sheet.
                    if (xWS.Name == xName || xFlg == true) xFlg = true;
                }
                if (xFlg == false)
                {
                    xWB.Worksheets.Add(xName);
                }
            }
            catch (Exception xEx)
            {
                MessageBox.Show(xEx.Message);
            }
        }
        /// <summary>
        /// Removes the worksheet named xName if one exists, using the same scan as CheckWSExists.
        /// Any error is swallowed.
        /// </summary>
        public static void WSDelete(IWorkbook xWB, string xName)
        {
            try
            {
                bool xFlg = false;
                foreach (Worksheet xWS in xWB.Worksheets)
                {
                    if (xWS.Name == xName || xFlg == true) xFlg = true;
                }

                if (xFlg == true)
                {
                    xWB.Worksheets.Remove(xWB.Worksheets[xName]);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Turns a zero-based column index into spreadsheet column letters, with an empty string as
        /// the starting output. For example, 0 gives "A", 25 gives "Z", 26 gives "AA", 27 gives
        /// "AB", 51 gives "AZ" and 52 gives "BA". At most two letters are built, so the letters are
        /// correct only for indexes 0 through 701 ("ZZ").
        /// </summary>
        public static bool xGetColNameFromNo(int xColNo, out string xColName)
        {
            xColName = "";
            try
            {
                int xRem = 0;
                // DivRem returns the quotient and puts the remainder in xRem. Both are needed for
                // the two-letter case.
                int xQut = Math.DivRem(xColNo, 26, out xRem);
                if (xColNo < 26)
                {
                    xColName = char.ConvertFromUtf32((xRem + 65));
                }
                else
                {
                    // The first letter is the quotient minus one, because the first two-letter
                    // block (26 to 51) must begin with "A". For example, 52 has quotient 2, which
                    // becomes "B", plus remainder 0, which is "A", giving "BA".
                    xQut = xQut - 1;
                    xColName = (char.ConvertFromUtf32((xQut + 65))) + (char.ConvertFromUtf32((xRem + 65)));
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the strings into consecutive cells of the row, starting at the row's first column
        /// (index 0). If a write throws, the cells already written stay and the rest are skipped
        /// silently.
        /// </summary>
        public static void xAddXlsLine(Row xRow, List<string> xLstData)
        {
            try
            {
                for (int i = 0; i < xLstData.Count; i++)
                {
                    xRow[i].Value = xLstData[i];
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Resets the workbook to a single empty sheet named "Sheet1". It keeps the sheet at index
        /// 0 and reuses it rather than removing every sheet.
        /// </summary>
        public static void DeleteAllSheets(IWorkbook xWB)
        {
            try
            {
                // Removing from the last index down to 1 means each removal does not shift the
                // positions of sheets not yet visited.
                for (int i = (xWB.Worksheets.Count - 1); i > 0; i--)
                {
                    xWB.Worksheets.RemoveAt(i);
                }
                xWB.Worksheets[0].Name = "Sheet1";
                // Only the used range of the kept sheet is cleared; the sheet itself stays in
                // place.
                xWB.Worksheets[0].GetUsedRange().Clear();
            }
            catch(Exception xEx)
            {
                MessageBox.Show(xEx.Message);
            }
        }
        /// <summary>
        /// Refills the combo box with the font style pairs. The items are KeyValuePair objects, and
        /// DisplayMember "Value" makes the box show their text, while the key stays on the selected
        /// item.
        /// </summary>
        public static void PopCmbFontStyle(ComboBox xCmb)
        {
            try
            {
                // The inner catch swallows errors while filling, so the box may keep the items
                // added before the failure.
                try
                {
                    xCmb.DisplayMember = "Value";
                    xCmb.ValueMember = "Key";
                    xCmb.Items.Clear();
                    xCmb.Text = "";
                    List<KeyValuePair<string, string>> xDataSource = GetLstForFontStyle();
                    for (int i = 0; i < xDataSource.Count; i++)
                    {
                        xCmb.Items.Add(xDataSource[i]);
                    }
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same filling steps as PopCmbFontStyle, but with the vertical alignment list.
        /// </summary>
        public static void PopCmbTextAlnVer(ComboBox xCmb)
        {
            try
            {
                try
                {
                    xCmb.DisplayMember = "Value";
                    xCmb.ValueMember = "Key";
                    xCmb.Items.Clear();
                    xCmb.Text = "";
                    List<KeyValuePair<string, string>> xDataSource = GetLstForTextAlnVer();
                    for (int i = 0; i < xDataSource.Count; i++)
                    {
                        xCmb.Items.Add(xDataSource[i]);
                    }
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same filling steps as PopCmbFontStyle, but with the horizontal alignment list.
        /// </summary>
        public static void PopCmbTextAlnHor(ComboBox xCmb)
        {
            try
            {
                try
                {
                    xCmb.DisplayMember = "Value";
                    xCmb.ValueMember = "Key";
                    xCmb.Items.Clear();
                    xCmb.Text = "";
                    List<KeyValuePair<string, string>> xDataSource = GetLstForTextAlnHor();
                    for (int i = 0; i < xDataSource.Count; i++)
                    {
                        xCmb.Items.Add(xDataSource[i]);
                    }
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }      
        /// <summary>
        /// Same filling steps as PopCmbFontStyle, but with the number-format list from
        /// GetLstForFontRoundOff.
        /// </summary>
        public static void PopCmbForRoundOff(ComboBox xCmb)
        {
            try
            {
                try
                {
                    xCmb.DisplayMember = "Value";
                    xCmb.ValueMember = "Key";
                    xCmb.Items.Clear();
                    xCmb.Text = "";
                    List<KeyValuePair<string, string>> xDataSource = GetLstForFontRoundOff();
                    for (int i = 0; i < xDataSource.Count; i++)
                    {
                        xCmb.Items.Add(xDataSource[i]);
                    }
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Builds a new list on each call: keys "0" to "7" in list order, each paired with a
        /// horizontal alignment name. GetFontStyleName and GetFontStyleKey match on these exact
        /// strings, so changing a key or value changes what those lookups return.
        /// </summary>
        public static List<KeyValuePair<string, string>> GetLstForTextAlnHor()
        {
            try
            {
                List<KeyValuePair<string, string>> xDataSource = new List<KeyValuePair<string, string>>();
                    xDataSource.Add(new KeyValuePair<string, string>("0", "General"));
                    xDataSource.Add(new KeyValuePair<string, string>("1", "Left"));
                    xDataSource.Add(new KeyValuePair<string, string>("2", "Center"));
                    xDataSource.Add(new KeyValuePair<string, string>("3", "Right"));
                    xDataSource.Add(new KeyValuePair<string, string>("4", "Fill"));
                    xDataSource.Add(new KeyValuePair<string, string>("5", "Justify"));
                    xDataSource.Add(new KeyValuePair<string, string>("6", "CenterContinuous"));
                    xDataSource.Add(new KeyValuePair<string, string>("7", "Distributed"));
                    return xDataSource;
            }
            catch
            {
                return new List<KeyValuePair<string, string>>();
            }
        }
        /// <summary>
        /// Vertical alignment choices, keyed "0" to "4". "Center" and "Justify" also appear in the
        /// horizontal list under different keys.
        /// </summary>
        public static List<KeyValuePair<string, string>> GetLstForTextAlnVer()
        {
            try
            {
                List<KeyValuePair<string, string>> xDataSource = new List<KeyValuePair<string, string>>();
                xDataSource.Add(new KeyValuePair<string, string>("0", "Top"));
                xDataSource.Add(new KeyValuePair<string, string>("1", "Center"));
                xDataSource.Add(new KeyValuePair<string, string>("2", "Bottom"));
                xDataSource.Add(new KeyValuePair<string, string>("3", "Justify"));
                xDataSource.Add(new KeyValuePair<string, string>("4", "Distributed"));
                return xDataSource;
            }
            catch
            {
                return new List<KeyValuePair<string, string>>();
            }
        }
        /// <summary>
        /// Font style choices keyed "0" to "3"; the values are the names shown in the combo box.
        /// </summary>
        public static List<KeyValuePair<string, string>> GetLstForFontStyle()
        {
            try
            {
                List<KeyValuePair<string, string>> xDataSource = new List<KeyValuePair<string, string>>();
                xDataSource.Add(new KeyValuePair<string, string>("0", "Regular"));
                xDataSource.Add(new KeyValuePair<string, string>("1", "Italic"));
                xDataSource.Add(new KeyValuePair<string, string>("2", "Bold"));
                xDataSource.Add(new KeyValuePair<string, string>("3", "BoldItalic"));
                return xDataSource;
            }
            catch
            {
                return new List<KeyValuePair<string, string>>();
            }
        }
        /// <summary>
        /// Number format codes keyed "00" to "10". In "0.0##", for example, the "0" digits always
        /// show and the "#" digits show only when needed, so 3.14159 displays as 3.142 and 3.1 as
        /// 3.1. Keys are zero-padded, so looking up "1" instead of "01" finds nothing.
        /// </summary>
        public static List<KeyValuePair<string, string>> GetLstForFontRoundOff()
        {
            try
            {
                List<KeyValuePair<string, string>> xDataSource = new List<KeyValuePair<string, string>>();
                xDataSource.Add(new KeyValuePair<string, string>("00", "0"));
                xDataSource.Add(new KeyValuePair<string, string>("01", "0.#"));
                xDataSource.Add(new KeyValuePair<string, string>("02", "0.##"));
                xDataSource.Add(new KeyValuePair<string, string>("03", "0.###"));
                xDataSource.Add(new KeyValuePair<string, string>("04", "0.0"));           
                xDataSource.Add(new KeyValuePair<string, string>("05", "0.0#"));
                xDataSource.Add(new KeyValuePair<string, string>("06", "0.0##"));
                xDataSource.Add(new KeyValuePair<string, string>("07", "0.00"));
                xDataSource.Add(new KeyValuePair<string, string>("08", "0.00#"));
                xDataSource.Add(new KeyValuePair<string, string>("09", "0.000"));                                 
                xDataSource.Add(new KeyValuePair<string, string>("10", "0.0###"));
                return xDataSource;
            }
            catch
            {
                return new List<KeyValuePair<string, string>>();
            }
        }
        /// <summary>
        /// Returns the display text for xKey in the list chosen by xFlag, or "-" when nothing
        /// matches. For example, ("TextAlnVer", "2") gives "Bottom", and ("RoundOff", "1") gives
        /// "-". An unknown xFlag leaves the list empty, so the result is "-".
        /// </summary>
        public static string GetFontStyleName(string xFlag, string xKey)
        {
            try
            {
                List<KeyValuePair<string, string>> xDataSource = new List<KeyValuePair<string, string>>();
                if (xFlag == "FontStyle") xDataSource = GetLstForFontStyle();
                else if (xFlag == "TextAlnHor") xDataSource = GetLstForTextAlnHor();
                else if (xFlag == "TextAlnVer") xDataSource = GetLstForTextAlnVer();
                else if (xFlag == "RoundOff") xDataSource = GetLstForFontRoundOff();

                // List.Find returns a default KeyValuePair, with null Key and Value, when no entry
                // matches; the null test on the next line relies on this.
                KeyValuePair<string, string> xFound = xDataSource.Find(p => p.Key == xKey);
                return xFound.Value == null ? "-" : xFound.Value;
            }
            catch
            {
                return "-";
            }
        }
        /// <summary>
        /// Reverse of GetFontStyleName: returns the key whose value equals xValue, or "-". The flag
        /// decides the answer for shared names: "Center" gives "2" for TextAlnHor but "1" for
        /// TextAlnVer. The values within each list are unique, so at most one entry can match.
        /// </summary>
        public static string GetFontStyleKey(string xFlag, string xValue)
        {
            try
            {
                List<KeyValuePair<string, string>> xDataSource = new List<KeyValuePair<string, string>>();
                if (xFlag == "FontStyle") xDataSource = GetLstForFontStyle();
                else if (xFlag == "TextAlnHor") xDataSource = GetLstForTextAlnHor();
                else if (xFlag == "TextAlnVer") xDataSource = GetLstForTextAlnVer();
                else if (xFlag == "RoundOff") xDataSource = GetLstForFontRoundOff();

                KeyValuePair<string, string> xFound = xDataSource.Find(p => p.Value == xValue);
                // A null key means no entry matched (Find returned the default pair), so "-" is
                // returned, the same result as for an unknown flag or an exception.
                return xFound.Key == null ? "-" : xFound.Key;
            }
            catch
            {
                return "-";
            }
        }
    }
}
