/*
 * Holds a table of text rows in memory and applies column edits to every row at once. MyPage keeps
 * a list of xRow objects, each a list of cells plus a valid flag. The column methods (insert,
 * replace, merge, split, move, delete, prefix, suffix) loop over the rows and call the matching
 * xRow method with the same column index n, and before each edit a binary snapshot goes to
 * DFUnDo.CQD while mActivateUnDo is true. Rows can be saved to and loaded from XML or binary
 * files, shown in a DataGridView with xPopDGV, and written as CSV from a grid or from a
 * spreadsheet workbook.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Stores data rows xRow as a list mData. All the fields are stored as string.
    /// </summary>
    [System.Serializable]
    public class MyPage
    {
        /// <summary>
        /// A relative name, resolved against the process's current directory when XML is saved or
        /// loaded.
        /// </summary>
        private static string mXMLFileName = "DF.XML";
        /// <summary>
        /// When true, each edit method first writes mData to DFUnDo.CQD; xBinDeserialize on that
        /// file reads the snapshot back.
        /// </summary>
        public bool mActivateUnDo = true;
        public List<xRow> mData = new List<xRow>();

        public void xLoadRow(xRow xxRow)
        {
            mData.Add(xxRow);
        }
        public void xClear()
        {
            mData.Clear();
        }
        internal void xXMLSerialize()
        {
            PTMFunctions.xXMLSerialize(mData, mXMLFileName);
        }
        public void xXMLDeserialize()
        {
            try
            {
                // mData is reset before loading, so if the XML read throws, the page is left with
                // no rows rather than the old ones.
                mData = new List<xRow>();

                mData = PTMFunctions.xXMLDeSerialize<xRow>(mXMLFileName);
            }
            catch { }
        }

        internal void xBinSerialize(string xFileName)
        {
            try
            {
                PTMFunctions.xBinSerialize(mData, xFileName);
            }
            catch { }
        }
        public void xBinDeserialize(string xFileName)
        {
            try
            {
                // A missing or unreadable file reads as an empty list; mData then keeps its rows.
                List<xRow> xLoaded = PTMFunctions.xBinDeSerialize<xRow>(xFileName);

                if (xLoaded.Count > 0) mData = xLoaded;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// xFlag 0 shows all rows, -1 only invalid rows and 1 only valid rows; any other value
        /// shows none. The column count is the length of the longest row: rows of 3 and 5 cells
        /// give columns named 0 to 4, and the shorter row leaves its last two cells blank.
        /// </summary>
        public void xPopDGV(DataGridView DGV, int xFlag = 0)
        {
            int xLstRowMaxCount = 0;

            DGV.Columns.Clear();
            List<xRow> xLoadList = new List<xRow>();
            if (xFlag == 0) xLoadList = mData;
            if (xFlag == -1) xLoadList = mData.FindAll(p => p.xValid == false);
            if (xFlag == 1) xLoadList = mData.FindAll(p => p.xValid == true);

            foreach (xRow xa in xLoadList)
            {
                int xRowCount = xa.xLstCount();
                if (xRowCount > xLstRowMaxCount) xLstRowMaxCount = xRowCount;
            }

            for (int i = 0; i < xLstRowMaxCount; i++)
            {
                DGV.Columns.Add(i.ToString(), i.ToString());
            }

            foreach (xRow xa in xLoadList)
            {
                int xDGVRow = DGV.Rows.Add();
                // Cells are filled by position, which fits because no row is longer than the
                // column count set above.
                xa.xPopDGVROW(DGV.Rows[xDGVRow]);
            }
        }

        /// <summary>
        /// Only rows with more than n cells change. Inserting "x" at n=1 turns a,b into a,x,b,
        /// while a one-cell row is left alone, so no value can be added after a row's last cell.
        /// </summary>
        public void xInsertCol(int n, string xInsVal)
        {
            if (mActivateUnDo) xBinSerialize("DFUnDo.CQD");
            foreach (xRow p in mData)
            {
                p.xInsertCell(n, xInsVal);
            }
        }
        public void xReplace(int n, string xVal1, string xVal2)
        {
            // An empty xVal1 makes string.Replace throw ArgumentException. It is not caught here,
            // and by then the snapshot has already been written.
            if (mActivateUnDo) xBinSerialize("DFUnDo.CQD");
            foreach (xRow p in mData)
            {
                p.xReplace(n, xVal1, xVal2);
            }
        }
        /// <summary>
        /// Joins column n with column n+1 in each row that has both: a,b,c with n=0 and "-" becomes
        /// a-b,c.
        /// </summary>
        public void xMerge(int n, string xSep)
        {
            if (mActivateUnDo) xBinSerialize("DFUnDo.CQD");
            foreach (xRow p in mData)
            {
                p.xMerge(n, xSep);
            }
        }

        /// <summary>
        /// Swaps columns n and n+1, moving column n one place right; rows without column n+1 are
        /// unchanged.
        /// </summary>
        public void xMoveCol(int n)
        {
            if (mActivateUnDo) xBinSerialize("DFUnDo.CQD");
            foreach (xRow p in mData)
            {
                p.xMoveCell(n);
            }
        }

        /// <summary>
        /// Rows with n or fewer cells are left as they are.
        /// </summary>
        public void xDelCol(int n)
        {
            if (mActivateUnDo) xBinSerialize("DFUnDo.CQD");
            foreach (xRow p in mData)
            {
                p.xDelCell(n);
            }
        }
        public void xSplit(int n, string xSep)
        {
            if (mActivateUnDo) xBinSerialize("DFUnDo.CQD");
            foreach (xRow p in mData)
            {
                p.xSplit(n, xSep);
            }
        }
        public void xSplitByLen(int n, int xLen)
        {
            if (mActivateUnDo) xBinSerialize("DFUnDo.CQD");
            foreach (xRow p in mData)
            {
                p.xSplitByLen(n, xLen);
            }
        }

        public void xAddPrefix(int n, string xPrefix)
        {
            if (mActivateUnDo) xBinSerialize("DFUnDo.CQD");
            foreach (xRow p in mData)
            {
                p.xAddPrefix(n, xPrefix);
            }
        }

        public void xAddSuffix(int n, string xSuffix)
        {
            if (mActivateUnDo) xBinSerialize("DFUnDo.CQD");
            foreach (xRow p in mData)
            {
                p.xAddSuffix(n, xSuffix);
            }
        }

        /// <summary>
        /// This change is snapshotted too, like the column edits.
        /// </summary>
        public void xResetInValidAll()
        {
            if (mActivateUnDo) xBinSerialize("DFUnDo.CQD");
            foreach (xRow p in mData)
            {
                p.xValid = true;
            }
        }
        /// <summary>
        /// The header and every line end with a trailing comma. Commas inside values are removed
        /// rather than quoted, so 1,551.00 is written as 1551.00. When xOpenFile is true, the file
        /// is opened with its associated program.
        /// </summary>
        public void xWriteToCSV(DataGridView DGV, string xFileName, bool xOpenFile = true)
        {
            try
            {
                StreamWriter xWriter = new StreamWriter(xFileName);
                // When user row adding is on, RowCount includes the grid's new-row placeholder,
                // which comes out as a line of empty fields.
                int xRowCount = DGV.RowCount;
                int xColCount = DGV.ColumnCount;
                string xHeader = "";
                for (int xCol = 0; xCol < xColCount; xCol++)
                {
                    if (DGV.Columns[xCol].HeaderText == null) xHeader += ",";
                    else xHeader += DGV.Columns[xCol].HeaderText + ",";
                }
                xWriter.WriteLine(xHeader);

                for (int xR = 0; xR < xRowCount; xR++)
                {
                    string xLine = "";
                    for (int xCol = 0; xCol < xColCount; xCol++)
                    {
                        object xCellVal = DGV.Rows[xR].Cells[xCol].Value;
                        // Empty cells are written as empty fields, so later values stay under
                        // their headers.
                        if (xCellVal != null && xCellVal.ToString().Trim() != "")
                        {
                            xLine += xCellVal.ToString().Replace(",", "") + ",";
                        }
                        else xLine += ",";
                    }
                    xWriter.WriteLine(xLine);
                }
                xWriter.Close();
                xWriter.Dispose();

                if (xOpenFile) Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Reads the whole sheet into memory before opening the file, so an error while reading
        /// leaves any existing file untouched.
        /// </summary>
        public void xWriteToCSV(IWorkbook xWB, string xFileName, bool xOpenFile = true)
        {
            try
            {
                StringBuilder xSB = new StringBuilder();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // Rows and columns are read from index 0, so empty rows or columns before the used
                // range come out as empty lines or fields.
                int xLastRow = xWS.GetUsedRange().BottomRowIndex;
                for (int xR = 0; xR <= xLastRow; xR++)
                {
                    Row xWSRow = xWS.Rows[xR];
                    // Every column of the used range is exported, so a report's figures go with it; a value
                    // holding a comma (e.g. "1,551.00") is quoted so that it stays one column.
                    List<string> xLstCells = new List<string>();
                    for (int xC = 0; xC <= xWS.GetUsedRange().RightColumnIndex; xC++) xLstCells.Add(xWSRow[xC].Value.ToString());
                    xLstCells = xLstCells.Select(p => p.Contains(",") || p.Contains("\"") ? "\"" + p.Replace("\"", "\"\"") + "\"" : p).ToList();
                    xSB.AppendLine(string.Join(",", xLstCells));
                }

                StreamWriter xWriter = new StreamWriter(xFileName);
                xWriter.Write(xSB.ToString());
                xWriter.Close();
                xWriter.Dispose();

                if (xOpenFile) Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// A call with three arguments binds to the first overload, which takes the bool as
        /// xOpenFile. This overload is reached only with four arguments or a named xHideInVisible.
        /// </summary>
        public void xWriteToCSV(DataGridView DGV, string xFileName, bool xHideInVisible, bool xOpenFile = true)
        {
            try
            {
                StreamWriter xWriter = new StreamWriter(xFileName);
                int xRowCount = DGV.RowCount;
                int xColCount = DGV.ColumnCount;
                string xHeader = "";
                // Visibility is read once per column, so the header and every line skip the same
                // columns.
                List<bool> xLstColVisible = new List<bool>();
                for (int xCol = 0; xCol < xColCount; xCol++)
                {
                    if (xHideInVisible)
                    {
                        xLstColVisible.Add(DGV.Columns[xCol].Visible);
                        if (DGV.Columns[xCol].Visible) xHeader += DGV.Columns[xCol].HeaderText + ",";
                    }
                    else
                    {
                        xLstColVisible.Add(true);
                        xHeader += DGV.Columns[xCol].HeaderText + ",";
                    }
                }
                xWriter.WriteLine(xHeader);

                for (int xR = 0; xR < xRowCount; xR++)
                {
                    string xLine = "";
                    for (int xCol = 0; xCol < xColCount; xCol++)
                    {
                        // Null cells become empty fields; other values are written as they are,
                        // with no comma stripping or quoting.
                        if (xLstColVisible[xCol]) xLine += DGV.Rows[xR].Cells[xCol].Value?.ToString() + ",";
                    }
                    xWriter.WriteLine(xLine);
                }
                xWriter.Close();
                xWriter.Dispose();

                if (xOpenFile) Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
    /// <summary>
    /// One grid row: its cells as strings in xLstData, plus an xValid flag that xPopDGV filters on.
    /// Each edit method works on one cell index n and does nothing when the row is too short for
    /// it; a negative n passes those checks and makes the list call throw.
    /// </summary>
    [System.Serializable]
    public class xRow
    {
        public int xRowId;
        public List<string> xLstData = new List<string>();
        public bool xValid = true;

        public xRow()
        {

        }
        /// <summary>
        /// Keeps the caller's list itself, not a copy, so later changes to that list show up in the
        /// row.
        /// </summary>
        public xRow(int xxId, List<string> xxLstData, bool xxValid)
        {
            this.xRowId = xxId;
            this.xValid = xxValid;
            this.xLstData = xxLstData;
        }
        /// <summary>
        /// Needs the grid row to have at least as many cells as xLstData, which xPopDGV ensures.
        /// </summary>
        public void xPopDGVROW(DataGridViewRow DGVRow)
        {
            int xCel = 0;
            foreach (string xstr in xLstData)
            {
                DGVRow.Cells[xCel].Value = xstr;
                xCel++;
            }
        }
        public void xInsertCell(int n, string xInsVal)
        {
            int xLstCount = xLstData.Count;
            if (n < xLstCount) xLstData.Insert(n, xInsVal);
        }
        public void xReplace(int n, string xVal1, string xVal2)
        {
            int xLstCount = xLstData.Count;
            if (n < xLstCount) xLstData[n] = xLstData[n].Replace(xVal1, xVal2);
        }
        public void xMerge(int n, string xSep)
        {
            int xLstCount = xLstData.Count;
            if (n + 1 < xLstCount)
            {
                xLstData[n] += xSep + xLstData[n + 1];
                xLstData.RemoveAt(n + 1);
            }
        }
        public void xAddPrefix(int n, string xPrefix)
        {
            int xLstCount = xLstData.Count;
            if (n < xLstCount)
            {
                xLstData[n] = xPrefix + xLstData[n];
            }
        }
        public void xAddSuffix(int n, string xSuffix)
        {
            int xLstCount = xLstData.Count;
            if (n < xLstCount)
            {
                xLstData[n] = xLstData[n] + xSuffix;
            }
        }
        /// <summary>
        /// Splits at the first occurrence of xSep, so "12-34" with "-" becomes 12 and 34. When xSep
        /// is absent, an empty cell is inserted after n, so every row still gains one cell and
        /// later columns stay lined up across rows.
        /// </summary>
        public void xSplit(int n, string xSep)
        {
            int xLstCount = xLstData.Count;
            if (n < xLstCount)
            {
                string midStr = xLstData[n];
                int iR = midStr.IndexOf(xSep);
                if (iR == -1)
                {
                    xLstData.Insert(n + 1, "");
                    return;
                }
                xLstData[n] = midStr.Substring(0, iR);
                xLstData.Insert(n + 1, (midStr.Substring(iR + 1)));
            }
        }
        /// <summary>
        /// "ABCDEF" with xLen 4 gives ABCD and EF, and exactly 4 characters gives ABCD and an empty
        /// cell. Shorter values stay whole and gain an empty cell after them.
        /// </summary>
        public void xSplitByLen(int n, int xLen)
        {
            int xLstCount = xLstData.Count;
            if (n < xLstCount)
            {
                string midStr = xLstData[n];

                if (midStr.Length < xLen)
                {
                    xLstData.Insert(n + 1, "");
                    return;
                }
                xLstData[n] = midStr.Substring(0, xLen);
                xLstData.Insert(n + 1, (midStr.Substring(xLen)));
            }
        }
        public void xMoveCell(int n)
        {
            int xLstCount = xLstData.Count;
            if (n + 1 < xLstCount)
            {
                string xTemp = xLstData[n];
                xLstData[n] = xLstData[n + 1];
                xLstData[n + 1] = xTemp;
            }
        }
        public void xDelCell(int n)
        {
            int xLstCount = xLstData.Count;
            if (n < xLstCount) xLstData.RemoveAt(n);
        }
        /// <summary>
        /// xPopDGV uses this count to size the grid's columns.
        /// </summary>
        public int xLstCount()
        {
            return xLstData.Count;
        }
    }
}
