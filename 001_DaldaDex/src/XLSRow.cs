/*
 * Holds a spreadsheet row's index, style ID, height and list of cells.
 */
using System.Collections.Generic;

namespace DaldaDex
{
    public class XLSRow
    {
        public int xIndex;
        public string xStyleID;
        public int xHeight;
        public List<XLSCell> mLstCells = new List<XLSCell>();
    }

}
