/*
 * Two serializable bar chart records: a header naming a workflow, an item, a side and an order,
 * and a detail row keyed by name and phase with two integer values.
 */
using System;

namespace CQBClasses
{
	[Serializable]
	public class BarChartDef
	{
		public string xName;
		public string xWFID9;
		public string xItemID;
		public string xSide;
		public int xSeqNo;

		public BarChartDef()
		{
		}
		public BarChartDef(string xName, string xWFID9, string xItemID, string xSide, int xSeqNo)
		{
			this.xName = xName;
			this.xWFID9 = xWFID9;
			this.xItemID = xItemID;
			this.xSide = xSide;
			this.xSeqNo = xSeqNo;
		}

	}
	[Serializable]
	public class BarChartDefDtl
	{
		public string xName;
		public string xPhaseID;
		public int xCHInt;
		public int xSegLen;
		public BarChartDefDtl()
		{
		}
	}
}
