/*
 * Wraps the DevExpress spreadsheet API and some WinForms controls: it creates named cell styles on
 * demand, loads workbooks by file extension, adds, selects, removes or resets worksheets, turns
 * column numbers into letters, and fills combo boxes and a tree view with fixed option lists.
 * CheckWBStyle and LoadStyles add a style only when its name is missing from the workbook's style
 * collection, so callers can run them before every report and then apply styles by name. The
 * option lists are key/value string pairs; the combo fillers display them by value, and
 * GetFontStyleName and GetFontStyleKey translate between the two sides. Most helpers catch every
 * exception, silently or with a message box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DevExpress.Spreadsheet;
using System.Drawing;
using System.Windows.Forms;
using WinForms = System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet.Charts;
using System.Linq;

namespace DaldaDex
{
    /// <summary>
    /// Stateless helpers; everything they change lives in the workbook or control passed in.
    /// </summary>
    public static class DevExp
    {

        #region"XLS"

        /// <summary>
        /// Creates the named style only if the workbook has no style of that name yet, so an
        /// existing style keeps its formatting even when it differs from the case below. The switch
        /// matches names case-sensitively; an unknown name, or NORMAL or CHTitle, still adds a
        /// style, left with the workbook defaults. Any exception is swallowed.
        /// </summary>
        public static void CheckWBStyle(IWorkbook xWB, string StyleName)
        {
            try
            {
                if (xWB.Styles[StyleName] == null)
                {
                    Style newStyle = xWB.Styles.Add(StyleName);
                    switch (StyleName)
                    {
                        case "BOLD":
                            newStyle.Font.Bold = true;
                            break;
                        case "BORDER":
                            newStyle.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            newStyle.Borders.SetAllBorders(Color.Black, BorderLineStyle.Medium);
                            break;
                        case "BOLDBORDER":
                            newStyle.Font.Bold = true;
                            newStyle.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            newStyle.Borders.SetAllBorders(Color.Black, BorderLineStyle.Medium);
                            break;
                        case "BOLD90":
                            newStyle.Font.Bold = true;
                            newStyle.Alignment.RotationAngle = 90;
                            break;
                        case "BOLDGRAY":
                            newStyle.Font.Bold = true;
                            newStyle.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            newStyle.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                            newStyle.Fill.BackgroundColor = Color.LightGray;
                            break;
                        case "BG_GRAY":
                            newStyle.Fill.BackgroundColor = Color.LightGray;
                            break;
                        case "RED":
                            newStyle.Font.Color = Color.Red;
                            break;
                        case "BOLDRED":
                            newStyle.Font.Bold = true;
                            newStyle.Font.Color = Color.Red; break;
                        case "DARKRED":
                            newStyle.Font.Color = Color.DarkRed;
                            break;
                        case "BLUE":
                            newStyle.Font.Color = Color.Blue;
                            break;
                        case "BOLDBLUE":
                            newStyle.Font.Bold = true;
                            newStyle.Font.Color = Color.Blue; break;
                        case "DARKBLUE":
                            newStyle.Font.Color = Color.DarkBlue;
                            break;
                        case "YELLOW":
                            newStyle.Font.Color = Color.Yellow;
                            break;
                        case "GREEN":
                            newStyle.Font.Color = Color.Green;
                            break;
                        case "LIGHTPINK":
                            newStyle.Font.Color = Color.LightPink;
                            break;
                        case "NORMAL":

                            break;

                        case "Chainage":
                            newStyle.Alignment.RotationAngle = 90;

                            break;
                        case "ChainageHor":
                            newStyle.Font.Bold = true;
                            newStyle.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

                            break;
                        case "STChainage":
                            newStyle.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

                            break;
                        case "xTitle":
                            newStyle.Font.Bold = true;

                            break;
                        case "WFCH":
                            newStyle.Fill.BackgroundColor = Color.LightBlue;
                            newStyle.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            newStyle.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);

                            break;
                        case "WC":
                            newStyle.Fill.BackgroundColor = Color.LightCyan;
                            newStyle.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

                            newStyle.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);

                            break;
                        case "DPR":
                            newStyle.Fill.BackgroundColor = Color.FromArgb(200, 255, 000);
                            newStyle.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            newStyle.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);

                            break;
                        case "DPRReCon":
                            newStyle.Fill.BackgroundColor = Color.FromArgb(200, 255, 200);
                            newStyle.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            newStyle.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                            break;
                        case "DPRReCon0":
                            newStyle.Fill.BackgroundColor = Color.FromArgb(255, 200, 200);
                            newStyle.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            newStyle.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                            break;
                        case "DesQty":
                            newStyle.Fill.BackgroundColor = Color.FromArgb(000, 255, 000);

                            newStyle.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            newStyle.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);

                            break;
                        case "InValid":
                            newStyle.Fill.BackgroundColor = Color.Red;
                            newStyle.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

                            newStyle.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);

                            break;
                        case "CHTitle":
                            break;
                        case "Blank":
                            newStyle.Fill.BackgroundColor = Color.White;
                            // Gray125 is a sparse 12.5% dot pattern drawn over the background
                            // colour set above, giving a light shading instead of a solid fill.
                            newStyle.Fill.PatternType = PatternType.Gray125;
                            newStyle.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            break;
                        case "Structure":
                            // Same pattern as Blank but over a pure green background.
                            newStyle.Fill.BackgroundColor = Color.FromArgb(000, 255, 000);
                            newStyle.Fill.PatternType = PatternType.Gray125;
                            newStyle.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            break;


                        default:
                            break;
                    }
                }

            }
            catch { }
        }
        /// <summary>
        /// Ensures two styles in turn; each inner call already absorbs its own errors.
        /// </summary>
        public static void CheckWBStyle(IWorkbook xWB, string Style1, string Style2)
        {
            try
            {
                CheckWBStyle(xWB, Style1);
                CheckWBStyle(xWB, Style2);
            }
            catch { }
        }

        /// <summary>
        /// Ensures every name in the list, in order; a repeated name is harmless because the second
        /// call finds the style already present. A null list throws on Count, which is swallowed
        /// here.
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
            catch { }
        }
        /// <summary>
        /// Loads the file into the given workbook, choosing the DevExpress format from xExt, which
        /// must be one of the listed lowercase extensions including the dot; any other value, such
        /// as ".XLSX" or "xlsx", returns false. Returns true only after a load succeeds; a missing
        /// file or a load error shows the exception message and returns false.
        /// </summary>
        public static bool OpenXls(IWorkbook xWB, string xFileName, string xExt)
        {

            try
            {
                // Read access with FileShare.ReadWrite lets the file open even while another
                // process has it open for writing; the using block closes the stream on every
                // path, including the early false return.
                using (FileStream iFileStream = new FileStream(xFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {

                    if (xExt == ".csv")
                    {
                        xWB.LoadDocument(iFileStream, DocumentFormat.Csv);
                    }
                    else if (xExt == ".xls")
                    {
                        xWB.LoadDocument(iFileStream, DocumentFormat.Xls);
                    }
                    else if (xExt == ".xlsx")
                    {
                        xWB.LoadDocument(iFileStream, DocumentFormat.Xlsx);
                    }
                    else if (xExt == ".xlsm")
                    {
                        xWB.LoadDocument(iFileStream, DocumentFormat.Xlsm);
                    }
                    else if (xExt == ".xltm")
                    {
                        xWB.LoadDocument(iFileStream, DocumentFormat.Xltm);

                    }
                    else if (xExt == ".xlt")
                    {
                        xWB.LoadDocument(iFileStream, DocumentFormat.Xlt);

                    }
                    else
                    {
                        // Unknown extensions return before any load, so the workbook keeps its
                        // previous content.
                        return false;
                    }



                    return true;
                }
            }
            catch (Exception e)
            {
                WinForms.MessageBox.Show(e.Message);
                return false;
            }

        }


        /// <summary>
        /// Makes sure a worksheet with this name exists, adding it if not, and then makes it the
        /// active worksheet. The existence test ignores case, so "Data" counts as present when
        /// "DATA" exists and no sheet is added. Errors, such as a name the workbook rejects, are
        /// shown in a message box.
        /// </summary>
        public static void CheckWSExists(IWorkbook xWB, string xName)
        {
            try
            {

                bool exists = false;
                foreach (Worksheet xWS in xWB.Worksheets)
                {
                    // Once a match is found the flag stays true for the remaining sheets; the loop
                    // does not stop early.
                    if (xWS.Name.ToLower() == xName.ToLower() || exists)
                    {
                        exists = true;
                    }
                }

                if (!exists)
                {
                    xWB.Worksheets.Add(xName);
                }

                // Selection uses the exact name passed in, and runs on both the new-sheet and the
                // existing-sheet paths.
                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xName];
            }
            catch (Exception e)
            {
                WinForms.MessageBox.Show(e.Message);
            }

        }

        /// <summary>
        /// Removes the worksheet whose name equals xName exactly; unlike CheckWSExists the match is
        /// case-sensitive, so "data" does not remove "Data". A name that is not found does nothing,
        /// and any error is swallowed.
        /// </summary>
        public static void WSDelete(IWorkbook xWB, string xName)
        {
            try
            {

                bool exists = false;
                foreach (Worksheet xWS in xWB.Worksheets)
                {
                    if (xWS.Name == xName || exists)
                    {
                        exists = true;
                    }
                }

                if (exists)
                {
                    xWB.Worksheets.Remove(xWB.Worksheets[xName]);
                }

            }
            catch { }

        }
        /// <summary>
        /// Ensures the fixed report styles, then one style per phase ("P" + id), per item and each
        /// of its sub-items ("I" + id), and per work front ("W" + id). Each generated style is
        /// centred, has thin black borders and is filled with the entity's colour from LineProps,
        /// lightened by ModifyColor. Existing names are left as they are, so the first colour given
        /// to a name sticks. Returns the workbook's style collection, or null after showing the
        /// message if anything throws, by which point some styles may already be added.
        /// </summary>
        public static StyleCollection LoadStyles(IWorkbook xWB, List<Phase> xLstPhase, List<Resource> xLstItem, List<WorkFront> xLstWF6)
        {
            try
            {
                // Only these fixed names are ensured here; others such as BOLD or BOLDBORDER are
                // created only when requested through CheckWBStyle directly.
                List<string> xLstStyle = new List<string> { "Chainage", "ChainageHor", "STChainage", "xTitle", "WFCH", "WC", "DPR", "DPRReCon", "DPRReCon0", "DesQty", "InValid", "CHTitle", "Blank", "Structure", "RED", "DARKRED", "BLUE", "GREEN" };
                DevExp.CheckWBStyle(xWB, xLstStyle);

                for (int i = 0; i < xLstPhase.Count; i++)
                {
                    string StyleName = "P" + xLstPhase[i].xID;
                    if (xWB.Styles[StyleName] == null)
                    {
                        Style newStyle = xWB.Styles.Add(StyleName);
                        newStyle.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                        newStyle.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);

                        // Color.FromArgb with one int reads the stored colour as a packed 32-bit
                        // ARGB value.
                        Color xColor = Color.FromArgb(LineProps.xGetByPhaseID(xLstPhase[i].xID).xColor);
                        newStyle.Fill.BackgroundColor = DevExp.ModifyColor(xColor);

                    }
                }

                for (int i = 0; i < xLstItem.Count; i++)
                {
                    string StyleName = "I" + xLstItem[i].xID;
                    if (xWB.Styles[StyleName] == null)
                    {
                        Style newStyle = xWB.Styles.Add(StyleName);
                        newStyle.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                        newStyle.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);

                        Color xColor = Color.FromArgb(LineProps.xGetByItemID(xLstItem[i].xID).xColor);
                        newStyle.Fill.BackgroundColor = DevExp.ModifyColor(xColor);

                    }

                    // Sub-items share the "I" prefix with items, so a sub-item whose id matches an
                    // item or sub-item already styled reuses that style instead of getting its
                    // own.
                    List<Resource> LstSubItem = Resources.xGetList12(xLstItem[i].xID);

                    for (int j = 0; j < LstSubItem.Count; j++)
                    {

                        StyleName = "I" + LstSubItem[j].xID;
                        if (xWB.Styles[StyleName] == null)
                        {
                            Style newStyle = xWB.Styles.Add(StyleName);
                            newStyle.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                            newStyle.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);

                            Color xColor = Color.FromArgb(LineProps.xGetByItemID(LstSubItem[j].xID).xColor);
                            newStyle.Fill.BackgroundColor = DevExp.ModifyColor(xColor);

                        }
                    }
                }

                for (int i = 0; i < xLstWF6.Count; i++)
                {
                    string StyleName = "W" + xLstWF6[i].xID;
                    if (xWB.Styles[StyleName] == null)
                    {
                        Style newStyle = xWB.Styles.Add(StyleName);
                        newStyle.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                        newStyle.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);

                        Color xColor = Color.FromArgb(LineProps.xGetByWFID(xLstWF6[i].xID).xColor);
                        newStyle.Fill.BackgroundColor = DevExp.ModifyColor(xColor);

                    }
                }

                return xWB.Styles;

            }
            catch (Exception e)
            {
                WinForms.MessageBox.Show(e.Message);
                return null;
            }

        }

        /// <summary>
        /// Moves each RGB channel 80% of the way toward 255, giving a pale tint of the input.
        /// Example: R 0 gives 0 + 0.8 × 255 = 204, R 100 gives 100 + 0.8 × 155 = 224, and R 255
        /// stays 255, so no channel can exceed 255. The input alpha is dropped and the result is
        /// opaque; Black is returned if a conversion throws.
        /// </summary>
        public static Color ModifyColor(Color xColor)
        {
            try
            {
                return Color.FromArgb(Convert.ToInt16(xColor.R + 0.80 * (255 - xColor.R)), Convert.ToInt16(xColor.G + 0.80 * (255 - xColor.G)), Convert.ToInt16(xColor.B + 0.80 * (255 - xColor.B)));
            }
            catch
            {
                return Color.Black;
            }
        }

        /// <summary>
        /// Converts a zero-based column number to its letter name and reports success. Numbers
        /// below 26 use one letter from the remainder (0 gives A, 25 gives Z); from 26 on, the
        /// quotient minus one gives the first letter and the remainder the second, so 26 gives
        /// quotient 1, remainder 0, hence AA, and 52 gives quotient 2, remainder 0, hence BA. Only
        /// one- and two-letter names are built, with 0 through 701 giving A through ZZ. xColName
        /// stays empty when false is returned.
        /// </summary>
        public static bool xGetColNameFromNo(int xColNo, out string xColName)
        {
            xColName = "";
            try
            {

                int i;


                int Quotient = Math.DivRem(xColNo, 26, out i);
                if (xColNo < 26)
                {
                    // 65 is the code point of 'A', so remainder i selects the i-th capital letter.
                    xColName = char.ConvertFromUtf32(i + 65).ToString();
                }
                else
                {
                    Quotient = Quotient - 1;
                    xColName = char.ConvertFromUtf32(Quotient + 65).ToString() + char.ConvertFromUtf32(i + 65).ToString();
                }

                return true;

            }
            catch { return false; }


        }

        /// <summary>
        /// Writes the strings into consecutive cells of the row from its first column, list
        /// position j going to column j. The values are assigned as strings, not parsed into
        /// numbers. An error stops the loop silently and keeps the cells already written.
        /// </summary>
        public static void xAddXlsLine(Row xRow, List<string> xLstData)
        {
            try
            {

                for (int j = 0; j < xLstData.Count; j++)
                {
                    xRow[j].Value = xLstData[j];
                }

            }
            catch { }
        }
        /// <summary>
        /// Resets the workbook to a single emptied sheet named Sheet1 by removing every worksheet
        /// except the first, renaming that one and clearing its used range. Removal runs from the
        /// last index down to 1, so the indices still to be removed do not shift. Errors are shown
        /// in a message box.
        /// </summary>
        public static void DeleteAllSheets(IWorkbook xWB)
        {
            try
            {

                for (int i = xWB.Worksheets.Count - 1; i > 0; i--)
                {
                    xWB.Worksheets.RemoveAt(i);
                }
                xWB.Worksheets[0].Name = "Sheet1";
                xWB.Worksheets[0].GetUsedRange().Clear();
            }
            catch (Exception e)
            {
                WinForms.MessageBox.Show(e.Message);
                return;
            }

        }


        #endregion

        #region "Form Controls"

        /// <summary>
        /// Fills the combo box with the font style pairs after clearing earlier items and text, so
        /// repeated calls do not stack duplicates. DisplayMember "Value" makes each KeyValuePair
        /// show its display text rather than its key. Errors inside the inner block are swallowed,
        /// which can leave a partly filled list.
        /// </summary>
        public static void PopCmbFontStyle(ComboBox xCmb)
        {
            try
            {
                try
                {
                    xCmb.DisplayMember = "Value";
                    xCmb.ValueMember = "Key";
                    xCmb.Items.Clear();
                    xCmb.Text = "";
                    List<KeyValuePair<string, string>> xLst = GetLstForFontStyle();
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        xCmb.Items.Add(xLst[i]);
                    }
                }
                catch { }
            }
            catch (Exception e)
            {
                WinForms.MessageBox.Show(e.Message);
                return;
            }
        }
        /// <summary>
        /// Same filling pattern as PopCmbFontStyle, using the vertical alignment list.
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
                    List<KeyValuePair<string, string>> xLst = GetLstForTextAlnVer();
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        xCmb.Items.Add(xLst[i]);
                    }
                }
                catch { }
            }
            catch (Exception e)
            {
                WinForms.MessageBox.Show(e.Message);
                return;
            }
        }
        /// <summary>
        /// Same filling pattern as PopCmbFontStyle, using the horizontal alignment list.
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
                    List<KeyValuePair<string, string>> xLst = GetLstForTextAlnHor();
                    for (int i = 0; i < xLst.Count; i++)
                    {
                        xCmb.Items.Add(xLst[i]);
                    }
                }
                catch { }
            }
            catch (Exception e)
            {
                WinForms.MessageBox.Show(e.Message);
                return;
            }
        }

        /// <summary>
        /// Same filling pattern as PopCmbFontStyle, using the number format list, so the box shows
        /// format strings such as 0.00.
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
                    List<KeyValuePair<string, string>> lst = GetLstForFontRoundOff();
                    for (int i = 0; i < lst.Count; i++)
                    {
                        xCmb.Items.Add(lst[i]);
                    }
                }
                catch { }
            }
            catch (Exception e)
            {
                WinForms.MessageBox.Show(e.Message);
                return;
            }
        }

        /// <summary>
        /// Horizontal alignment options keyed by the strings "0" to "7"; keys are compared as
        /// strings elsewhere, so "02" would not match "2".
        /// </summary>
        public static List<KeyValuePair<string, string>> GetLstForTextAlnHor()
        {
            try
            {
                return new List<KeyValuePair<string, string>>{
                new KeyValuePair<string, string> ( "0", "General" ),
                new KeyValuePair<string, string> ( "1", "Left" ),
                new KeyValuePair<string, string> ( "2", "Center" ),
                new KeyValuePair<string, string> ( "3", "Right" ),
                new KeyValuePair<string, string> ( "4", "Fill" ) ,
                new KeyValuePair<string, string> ( "5", "Justify" ) ,
                new KeyValuePair<string, string> ( "6", "CenterContinuous" ), //Across Cells
                new KeyValuePair<string, string> ( "7", "Distributed" ) ,
            };
            }
            catch
            {
                return new List<KeyValuePair<string, string>>();
            }
        }
        /// <summary>
        /// Vertical alignment options keyed "0" to "4". Center has key "1" here but "2" in the
        /// horizontal list, so lookups must name the right list.
        /// </summary>
        public static List<KeyValuePair<string, string>> GetLstForTextAlnVer()
        {
            try
            {
                return new List<KeyValuePair<string, string>>{
                new KeyValuePair<string, string> ( "0", "Top" ),
                new KeyValuePair<string, string> ( "1", "Center" ),
                new KeyValuePair<string, string> ( "2", "Bottom" ),
                new KeyValuePair<string, string> ( "3", "Justify" ) ,
                new KeyValuePair<string, string> ( "4", "Distributed" ) ,
            };
            }
            catch
            {
                return new List<KeyValuePair<string, string>>();
            }
        }
        /// <summary>
        /// Font style options keyed "0" to "3".
        /// </summary>
        public static List<KeyValuePair<string, string>> GetLstForFontStyle()
        {
            try
            {
                return new List<KeyValuePair<string, string>>{
          new KeyValuePair<string, string> ( "0", "Regular" ),
                new KeyValuePair<string, string> ( "1", "Italic" ),
                  new KeyValuePair<string, string> ( "2", "Bold" ),
                   new KeyValuePair<string, string> ( "3", "BoldItalic" ),
            };
            }
            catch
            {
                return new List<KeyValuePair<string, string>>();
            }
        }
        /// <summary>
        /// Number format options whose keys are two-digit strings "00" to "10" and whose values are
        /// custom format strings, where 0 is a required digit and # an optional one. For 2.5, "0.#"
        /// shows 2.5, "0.00" shows 2.50 and "0.0##" shows 2.5.
        /// </summary>
        public static List<KeyValuePair<string, string>> GetLstForFontRoundOff()
        {
            try
            {
                return new List<KeyValuePair<string, string>>{
                new KeyValuePair<string, string> ( "00", "0" ),
                new KeyValuePair<string, string> ( "01", "0.#" ),
                new KeyValuePair<string, string> ( "02", "0.##" ),
                new KeyValuePair<string, string> ( "03", "0.###" ),
                new KeyValuePair<string, string> ( "04", "0.0" ),
                new KeyValuePair<string, string> ( "05", "0.0#" ),
                new KeyValuePair<string, string> ( "06", "0.0##" ),
                new KeyValuePair<string, string> ( "07", "0.00" ),
                new KeyValuePair<string, string> ( "08", "0.00#" ),
                new KeyValuePair<string, string> ( "09", "0.000" ),
                new KeyValuePair<string, string> ( "10", "0.0###" ),
            };
            }
            catch
            {
                return new List<KeyValuePair<string, string>>();
            }
        }

        /// <summary>
        /// Maps a key to its display value in the list chosen by xFlag ("FontStyle", "TextAlnHor",
        /// "TextAlnVer" or "RoundOff"); an unknown flag searches an empty list. Returns "-" when
        /// nothing matches or on error. Example: ("TextAlnHor", "2") gives Center, but ("RoundOff",
        /// "2") gives "-" because the round-off keys are padded, as in "02".
        /// </summary>
        public static string GetFontStyleName(string xFlag, string xKey)
        {
            try
            {

                List<KeyValuePair<string, string>> xLst = new List<KeyValuePair<string, string>>();
                if (xFlag == "FontStyle")
                {
                    xLst = GetLstForFontStyle();
                }
                else if (xFlag == "TextAlnHor")
                {
                    xLst = GetLstForTextAlnHor();
                }
                else if (xFlag == "TextAlnVer")
                {
                    xLst = GetLstForTextAlnVer();
                }
                else if (xFlag == "RoundOff")
                {
                    xLst = GetLstForFontRoundOff();
                }


                // List.Find returns a default pair with null Key and Value when no element
                // matches, which is what the null test detects.
                KeyValuePair<string, string> kvPair = xLst.Find(p => p.Key == xKey);
                if (kvPair.Value == null)
                {
                    return "-";
                }
                return kvPair.Value;



            }
            catch { return "-"; }
        }
        /// <summary>
        /// Reverse of GetFontStyleName: finds the first pair whose display value equals xValue
        /// exactly, case included, and returns its key, or "-" when none matches, the flag is
        /// unknown or an error occurs. Example: ("TextAlnVer", "Center") gives "1", while the same
        /// value under "TextAlnHor" gives "2".
        /// </summary>
        public static string GetFontStyleKey(string xFlag, string xValue)
        {
            try
            {
                List<KeyValuePair<string, string>> xLst = new List<KeyValuePair<string, string>>();
                if (xFlag == "FontStyle")
                {
                    xLst = GetLstForFontStyle();
                }
                else if (xFlag == "TextAlnHor")
                {
                    xLst = GetLstForTextAlnHor();
                }
                else if (xFlag == "TextAlnVer")
                {
                    xLst = GetLstForTextAlnVer();
                }
                else if (xFlag == "RoundOff")
                {
                    xLst = GetLstForFontRoundOff();
                }


                KeyValuePair<string, string> kvPair = xLst.Find(p => p.Value == xValue);
                if (kvPair.Key == null)
                {
                    return "-";
                }
                return kvPair.Key;



            }
            catch { return "-"; }
        }

        /// <summary>
        /// Adds one node per member of the DevExpress ChartType enum, using the member name as both
        /// node key and text, so Nodes[name] returns that node. Existing nodes are kept, so each
        /// call appends another full set; errors are swallowed.
        /// </summary>
        public static void PopChartTypes(TreeView TV)
        {
            try
            {
                // Enum.GetValues lists the values in order of their underlying numbers, and each
                // value is then turned into its name.
                List<string> xLstOfChartTypes = Enum.GetValues(typeof(ChartType)).Cast<ChartType>().Select(p => p.ToString()).ToList();

                for (int i = 0; i < xLstOfChartTypes.Count; i++)
                {
                    TV.Nodes.Add(xLstOfChartTypes[i], xLstOfChartTypes[i]);
                }
            }

            catch { }
        }
        #endregion

    }
}
