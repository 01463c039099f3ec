/*
 * Serializable report rows keyed by xSchGID: RepSchGH holds lengths and quantities with a month
 * and calculation date, RepSchGMonthly holds total, previous and current quantities for one month,
 * and RepCustomGrpName pairs an ID with two names.
 */
using System;

namespace CQBClasses
{

	[Serializable]
	public class RepSchGH
	{
		public string xSchGID;
		public string xItemID;
		public double xDesLen;
		public double xDesQty;
		public double xWCLorNorA;
		public double xWDQtyInWC;
		public double xWDQtyInNonWC;
		public string xMonth;
		public string xCalcDate;

		public RepSchGH()
		{
		}
	}
	[Serializable]
	public class RepSchGMonthly
	{
		public string xSchGID;
		/// <summary>
		/// A row built with the parameterless constructor reports its month as "-" rather than
		/// null.
		/// </summary>
		public string xMonth = "-";
		public double xTQty;
		public double xPrevQty;
		public double xCurrQty;

		public RepSchGMonthly()
		{
		}
		public RepSchGMonthly(string xxSchGID, string xxMonth, double xxTQty, double xxPrevQty, double xxCurrQty)
		{
			xSchGID = xxSchGID;
			xMonth = xxMonth;
			xTQty = xxTQty;
			xPrevQty = xxPrevQty;
			xCurrQty = xxCurrQty;
		}

	}
	[Serializable]
	public class RepCustomGrpName
	{
		public string xID;
		public string xOName;
		public string xGName;

		public RepCustomGrpName(string xxID, string xxOName, string xxGName)
		{
			xID = xxID;
			xOName = xxOName;
			xGName = xxGName;
		}
		public RepCustomGrpName()
		{

		}
	}
}
