/*
 * Serializable report rows: RepInc holds a title with two from/to number pairs, and RepIncSTR
 * holds a title with three string fields, each ordered by a sequence number.
 */
using System;

namespace CQBClasses
{

	[Serializable]
	public class RepInc
	{
		public int xSeqNo;
		public string xTitle;
		public double xFrom;
		public double xTo;
		public double xFrom1;
		public double xTo1;

		public RepInc()
		{
		}

		/// <summary>
		/// Without a second pair, the second pair mirrors the first: new RepInc(1, "A", 0, 5)
		/// stores 0 to 5 in both xFrom/xTo and xFrom1/xTo1.
		/// </summary>
		public RepInc(int xSeqNo, string xTitle, double xFrom, double xTo)
		{
			this.xSeqNo = xSeqNo;
			this.xTitle = xTitle;
			this.xFrom = xFrom;
			this.xTo = xTo;
			xFrom1 = xFrom;
			xTo1 = xTo;
		}

		public RepInc(int xSeqNo, string xTitle, double xFrom, double xTo, double xFrom1, double xTo1)
		{
			this.xSeqNo = xSeqNo;
			this.xTitle = xTitle;
			this.xFrom = xFrom;
			this.xTo = xTo;
			this.xFrom1 = xFrom1;
			this.xTo1 = xTo1;
		}
	}
	[Serializable]
	public class RepIncSTR
	{
		public int xSeqNo;
		public string xTitle;
		public string xKMtr;
		public string xSTID9;

		public RepIncSTR()
		{
		}

		public RepIncSTR(int xSeqNo, string xTitle, string xKMtr, string xSTID9)
		{
			this.xSeqNo = xSeqNo;
			this.xTitle = xTitle;
			this.xKMtr = xKMtr;
			this.xSTID9 = xSTID9;
		}
	}
}
