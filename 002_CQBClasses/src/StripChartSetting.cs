/*
 * Serializable display settings for a strip chart: each shown element (entities, quantities,
 * dates, reference, remark, two custom values, phase, WF and item) has a show flag with prefix and
 * suffix text, and the two custom values also carry display names. The settings also hold a name,
 * an order, a structure flag and a pattern style. The full constructor copies all 45 arguments
 * into their fields.
 */
using System;

namespace CQBClasses
{

	[Serializable]

	public class StripChartSetting
	{
		/// <summary>
		/// Public fields are what serializers write, so renaming one, xPattentStyle included,
		/// changes the member name that previously written data maps to.
		/// </summary>
		public string xName;
		public int xSeqNo;
		public bool xShowStructure;
		public string xPattentStyle;
		public bool xShowFromEntity;
		public string xPrefixFromEntity;
		public string xSuffixFromEntity;
		public bool xShowToEntity;
		public string xPrefixToEntity;
		public string xSuffixToEntity;
		public bool xShowQty;
		public string xPrefixQty;
		public string xSuffixQty;
		public bool xShowDesQty;
		public string xPrefixDesQty;
		public string xSuffixDesQty;
		public bool xShowDateFrom;
		public string xPrefixDateFrom;
		public string xSuffixDateFrom;
		public bool xShowDateTo;
		public string xPrefixDateTo;
		public string xSuffixDateTo;
		public bool xShowRefNo;
		public string xPrefixRefNo;
		public string xSuffixRefNo;
		public bool xShowRemark;
		public string xPrefixRemark;
		public string xSuffixRemark;
		public bool xShowV1;
		public string xPrefixV1;
		public string xSuffixV1;
		public string xV1Name;
		public bool xShowV2;
		public string xPrefixV2;
		public string xSuffixV2;
		public string xV2Name;
		public bool xShowPhase;
		public string xPrefixPhase;
		public string xSuffixPhase;
		public bool xShowWF;
		public string xPrefixWF;
		public string xSuffixWF;
		public bool xShowItem;
		public string xPrefixItem;
		public string xSuffixItem;

		/// <summary>
		/// Yields a setting named "Default" that shows only the quantity, with empty prefix and
		/// suffix and a "Solid" pattern; every other flag is false and every other string null, so
		/// readers of other prefixes must handle null.
		/// </summary>
		public StripChartSetting()
		{
			xName = "Default";
			xShowQty = true;
			xPrefixQty = "";
			xSuffixQty = "";
			xPattentStyle = "Solid";
		}
		/// <summary>
		/// The custom values take their name before prefix and suffix (xShowV1, xV1Name, xPrefixV1,
		/// xSuffixV1), unlike the field order, so passing show, prefix, suffix, name would shift
		/// all three strings.
		/// </summary>
		public StripChartSetting(string xName, int xSeqNo, bool xShowStructure, string xPattentStyle, bool xShowFromEntity, string xPrefixFromEntity, string xSuffixFromEntity,
			bool xShowToEntity, string xPrefixToEntity, string xSuffixToEntity, bool xShowQty, string xPrefixQty, string xSuffixQty, bool xShowDesQty, string xPrefixDesQty, string xSuffixDesQty,
			bool xShowDateFrom, string xPrefixDateFrom, string xSuffixDateFrom, bool xShowDateTo, string xPrefixDateTo, string xSuffixDateTo,
			bool xShowRefNo, string xPrefixRefNo, string xSuffixRefNo, bool xShowRemark, string xPrefixRemark, string xSuffixRemark,
			bool xShowV1, string xV1Name, string xPrefixV1, string xSuffixV1, bool xShowV2, string xV2Name, string xPrefixV2, string xSuffixV2,
			bool xShowPhase, string xPrefixPhase, string xSuffixPhase, bool xShowWF, string xPrefixWF, string xSuffixWF, bool xShowItem, string xPrefixItem, string xSuffixItem)
		{
			this.xName = xName;
			this.xSeqNo = xSeqNo;
			this.xShowStructure = xShowStructure;
			this.xPattentStyle = xPattentStyle;
			this.xShowFromEntity = xShowFromEntity;
			this.xPrefixFromEntity = xPrefixFromEntity;
			this.xSuffixFromEntity = xSuffixFromEntity;
			this.xShowToEntity = xShowToEntity;
			this.xPrefixToEntity = xPrefixToEntity;
			this.xSuffixToEntity = xSuffixToEntity;
			this.xShowQty = xShowQty;
			this.xPrefixQty = xPrefixQty;
			this.xSuffixQty = xSuffixQty;
			this.xShowDesQty = xShowDesQty;
			this.xPrefixDesQty = xPrefixDesQty;
			this.xSuffixDesQty = xSuffixDesQty;
			this.xShowDateFrom = xShowDateFrom;
			this.xPrefixDateFrom = xPrefixDateFrom;
			this.xSuffixDateFrom = xSuffixDateFrom;
			this.xShowDateTo = xShowDateTo;
			this.xPrefixDateTo = xPrefixDateTo;
			this.xSuffixDateTo = xSuffixDateTo;
			this.xShowRefNo = xShowRefNo;
			this.xPrefixRefNo = xPrefixRefNo;
			this.xSuffixRefNo = xSuffixRefNo;
			this.xShowRemark = xShowRemark;
			this.xPrefixRemark = xPrefixRemark;
			this.xSuffixRemark = xSuffixRemark;
			this.xShowV1 = xShowV1;
			this.xV1Name = xV1Name;
			this.xPrefixV1 = xPrefixV1;
			this.xSuffixV1 = xSuffixV1;
			this.xShowV2 = xShowV2;
			this.xV2Name = xV2Name;
			this.xPrefixV2 = xPrefixV2;
			this.xSuffixV2 = xSuffixV2;
			this.xShowPhase = xShowPhase;
			this.xPrefixPhase = xPrefixPhase;
			this.xSuffixPhase = xSuffixPhase;
			this.xShowWF = xShowWF;
			this.xPrefixWF = xPrefixWF;
			this.xSuffixWF = xSuffixWF;
			this.xShowItem = xShowItem;
			this.xPrefixItem = xPrefixItem;
			this.xSuffixItem = xSuffixItem;
		}
	}
}
