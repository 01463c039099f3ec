/*
 * Serializable report cell addressed by row and column, carrying its text, a numeric format, a
 * cell type and a bold flag.
 */
using System;

namespace CQBClasses
{

	[Serializable]
	public class ReportTable
	{
		public int xRowID;
		public int xColID;
		public string xValue;
		public int xFormat;
		public string xCellType;
		public bool xBold;
		public ReportTable()
		{
		}
		/// <summary>
		/// xBold is optional and defaults to false, so plain cells can omit it.
		/// </summary>
		public ReportTable(int xRowID, int xColID, string xValue, int xFormat, string xCellType, bool xBold=false)
		{
			this.xRowID = xRowID;
			this.xColID = xColID;
			this.xValue = xValue;
			this.xFormat = xFormat;
			this.xCellType = xCellType;
			this.xBold = xBold;
		}
	}
}
