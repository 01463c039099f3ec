/*
 * Serializable strip chart definition that refers by string to a phase, WF, item and setting, with
 * two extra values, an SSID, a month and an order.
 */
using System;

namespace CQBClasses
{

	[Serializable]
	public class StripChartDef
	{
		public string xID;
		public string xName;
		public string xPhase;
		public string xWF;
		public string xItem;
		public string xSetting="";
		public string xV1;
		public string xV2;
		public int xSeqNo;
		public string xStrSSID = "-";
		/// <summary>
		/// Neither constructor sets the RP filter fields, so they stay false and empty until
		/// assigned directly.
		/// </summary>
		public bool ApplyRPFilter = false;
		public string RPFieldName = "";
		public string RPFieldValue = "";
		public string xWCMonth = "-";

		public StripChartDef()
		{
		}

		public StripChartDef(string xID, string xName, string xPhase, string xWF, string xItem, string xSetting, string xV1, string xV2, string xStrSSID, string xWCMonth, int xSeqNo)
		{
			this.xID = xID;
			this.xName = xName;
			this.xPhase = xPhase;
			this.xWF = xWF;
			this.xItem = xItem;
			this.xSetting = xSetting;
			this.xV1 = xV1;
			this.xV2 = xV2;
			this.xSeqNo = xSeqNo;
			this.xStrSSID = xStrSSID;
			this.xWCMonth = xWCMonth;
		}
	}
}
