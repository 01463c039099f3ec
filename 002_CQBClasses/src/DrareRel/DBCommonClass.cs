/*
 * Declares serializable records for project setup data: name-value properties, calendar days, date
 * ranges, holidays, shifts, kilometre entries, work fronts and their KM-metre and RD spans, items
 * and quantities on work fronts, structures, and ST types with parameters, item definitions,
 * lookups, steps and values. Each type has public fields and a public parameterless constructor,
 * and every type except BaseCH adds constructors that assign arguments to fields. KM, WFCH,
 * Structure and STItemDef have copy constructors that copy field by field. Because those fields
 * are strings and numbers, such a copy can be changed without affecting the source. WFCH can also
 * take its span bounds from an ActiveStretch or Task object.
 */
using System;
using CQBClasses;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace DrareRel
{
   /// <summary>
   /// Name-value pair whose fields start as empty strings, so an unfilled property reads "" rather
   /// than null; CurrProperty has the same shape but starts null.
   /// </summary>
   [Serializable()]
   public class ProjectProperty
   {
      public string xName = "";
      public string xValue = "";

      public ProjectProperty() { }
      public ProjectProperty(string _xName, string _xValue)
      {
         xName = _xName;
         xValue = _xValue;
      }
   }
   [Serializable()]
   public class CurrProperty
   {
      public string xName;
      public string xValue;
      public CurrProperty() { }
      public CurrProperty(string _xName, string _xValue)
      {
         xName = _xName;
         xValue = _xValue;
      }
   }
   /// <summary>
   /// Point record with a KM-metre string and RD, KM and metre values, plus WFID3 defaulting to
   /// "000" and an initially empty lstWFID9.
   /// </summary>
   [Serializable()]
   public class BaseCH
   {
      public string xKMtr;
      public double xRD;
      public double xKM;
      public double xMTR;

      public string WFID3 = "000";
      public List<string> lstWFID9 = new List<string>();
   }
   /// <summary>
   /// Entry with id, quantity, title, tooltip, colour index and the BTR and TTR texts; the
   /// arguments xToolTip, xBTR and xTTR fill ToolTip, BTR and TTR.
   /// </summary>
   [Serializable()]
   public class BCTable
   {
      public string xID;
      public double Qty;
      public string ToolTip;
      public string BTR;
      public string TTR;
      public int xColorIndex;
      public string xV1;
      public string xTitle;

      public BCTable()
      {
      }
      public BCTable(string xId, double Qty, string xTitle, string xToolTip, string xBTR, string xTTR, int xColorIndex, string xV1)
      {
         this.xID = xId;
         this.Qty = Qty;
         this.xTitle = xTitle;
         this.ToolTip = xToolTip;
         this.BTR = xBTR;                     // For Resource Allocation
         this.TTR = xTTR;                     // For Task
         this.xColorIndex = xColorIndex;
         this.xV1 = xV1;
      }
   }

   /// <summary>
   /// Calendar day with id, date text, day, week and display text.
   /// </summary>
   [Serializable()]
   public class CalenderDay
   { //Value Identification
      public int xID;
      //xWorkingDayNo  
      public int xWDNo;
      public string xDate;
      public int xDay;
      public string xDisplayDate;
      public int xWeek;

      public CalenderDay()
      {
      }
      /// <summary>
      /// xWDNo is not an argument here and stays 0, so it must be set separately.
      /// </summary>
      public CalenderDay(int xID, string xDate, int xDay, int xWeek, string xDisplayDate)
      {
         this.xID = xID;
         this.xDate = xDate;
         this.xDay = xDay;
         this.xWeek = xWeek;
         this.xDisplayDate = xDisplayDate;
      }
   }
   /// <summary>
   /// Named date range whose bounds are kept as strings, ordered by xSeqNo.
   /// </summary>
   [Serializable()]
   public class DateRange
   {
      public string xID;
      public string xName;
      public string xDBDateFrom;
      public string xDBDateTo;
      public int xSeqNo;
      public DateRange()
      {
      }
      public DateRange(string xID, string xName, string xDBDateFrom, string xDBDateTo, int xSeqNo)
      {
         this.xID = xID;
         this.xName = xName;
         this.xDBDateFrom = xDBDateFrom;
         this.xDBDateTo = xDBDateTo;
         this.xSeqNo = xSeqNo;
      }
   }
   /// <summary>
   /// Holiday date with short and long descriptions.
   /// </summary>
   [Serializable()]
   public class Holiday
   {
      public string xDate;
      public string xShrtDesc;
      public string xLngDesc;
      public Holiday()
      {
      }
      public Holiday(string _xDate, string _xShrtDesc, string _xLngDesc)
      {
         this.xDate = _xDate;
         this.xShrtDesc = _xShrtDesc;
         this.xLngDesc = _xLngDesc;
      }
   }
   /// <summary>
   /// Shift whose times and quantity are all strings, so no time or number parsing happens here.
   /// </summary>
   [Serializable()]
   public class Shift
   {
      public string xID;
      public string xName;
      public string xFromTime;
      public string xToTime;
      public string xQty;
      public string xRemark;
      public Shift()
      {
      }
      public Shift(string xxID, string xxName, string xxFromTime, string xxToTime, string xxQty, string xxRemark)
      {
         this.xID = xxID;
         this.xName = xxName;
         this.xFromTime = xxFromTime;
         this.xToTime = xxToTime;
         this.xQty = xxQty;
         this.xRemark = xxRemark;
      }
   }
   /// <summary>
   /// Kilometre entry on a work front with a metre range and an RD range.
   /// </summary>
   [Serializable()]
   public class KM
   {
      public string xWFID3;
      public double xKMNo;
      public double xStartMtr;
      public double xEndMtr;
      public double xStartRD;
      public double xEndRD;
      public KM()
      {
      }
      /// <summary>
      /// Defaults the metre range to 0 through 1000, one full kilometre, and leaves both RD bounds
      /// at 0.
      /// </summary>
      public KM(string xxWFID3, double xxKMNo)
      {
         this.xWFID3 = xxWFID3;
         this.xKMNo = xxKMNo;
         this.xStartMtr = 0;
         this.xEndMtr = 1000;
      }
      /// <summary>
      /// Takes an explicit metre range, for example 250 to 600 for part of a kilometre; the RD
      /// bounds still stay 0.
      /// </summary>
      public KM(string xxWFID3, double KMNo, double xxStartMtr, double xxEndMtr)
      {
         this.xWFID3 = xxWFID3;
         this.xKMNo = KMNo;
         this.xStartMtr = xxStartMtr;
         this.xEndMtr = xxEndMtr;
      }
      /// <summary>
      /// Copies all six fields, including the RD bounds that the other constructors never set.
      /// </summary>
      public KM(KM T)
      {
         this.xWFID3 = T.xWFID3;
         this.xKMNo = T.xKMNo;
         this.xStartMtr = T.xStartMtr;
         this.xEndMtr = T.xEndMtr;
         this.xStartRD = T.xStartRD;
         this.xEndRD = T.xEndRD;
      }
   }
   /// <summary>
   /// Work front with name, description, order, a left flag and a type code.
   /// </summary>
   [Serializable()]
   public class WorkFront
   {
      public string xID;
      public string xName;
      public string xDesc;
      public int xSeqNo;
      public bool xLeft;
      public int xType;
      public WorkFront()
      {
      }
      public WorkFront(string _xID, string _xName, string _xDesc, int _xSeqNo, bool xLeft, int xType)
      {
         this.xID = _xID;
         this.xName = _xName;
         this.xDesc = _xDesc;
         this.xSeqNo = _xSeqNo;
         this.xLeft = xLeft;
         this.xType = xType;
      }
      /// <summary>
      /// Short form: the name doubles as the description, order is 0, xLeft is false and xType
      /// keeps its default 0.
      /// </summary>
      public WorkFront(string _xID, string _xName)
      {
         this.xID = _xID;
         this.xName = _xName;
         this.xDesc = _xName;
         this.xSeqNo = 0;
         this.xLeft = false;
      }
   }

   [Serializable()]
   public partial class WFCH
   {
      /// <summary>
      /// Span on a work front from KMtrFrom to KMtrTo and RDFrom to RDTo, tied to xWFId9 with its
      /// own id and an xTCSId that is "-" unless given.
      /// </summary>
      public string xId;
      public string KMtrFrom;
      public string KMtrTo;
      public double RDFrom;
      public double RDTo;
      public string xWFId9;
      public string xTCSId = "-";
      public WFCH()
      {
      }
      /// <summary>
      /// Six-argument form: the id comes last, after the work-front id, and xTCSId is set to "-".
      /// </summary>
      public WFCH(string KMtrFrom, string KMtrTo, double RDFrom, double RDTo, string xWFId9, string xId)
      {
         this.KMtrFrom = KMtrFrom;
         this.KMtrTo = KMtrTo;
         this.RDFrom = RDFrom;
         this.RDTo = RDTo;
         this.xWFId9 = xWFId9;
         this.xId = xId;
         this.xTCSId = "-";
      }
      /// <summary>
      /// Seven-argument form with xTCSId inserted before the work-front id, so compared with the
      /// six-argument form xWFId9 and xId each move one place right.
      /// </summary>
      public WFCH(string KMtrFrom, string KMtrTo, double RDFrom, double RDTo, string xTCSId, string xWFId9, string xId)
      {
         this.KMtrFrom = KMtrFrom;
         this.KMtrTo = KMtrTo;
         this.RDFrom = RDFrom;
         this.RDTo = RDTo;
         this.xWFId9 = xWFId9;
         this.xId = xId;
         this.xTCSId = xTCSId;
      }
      /// <summary>
      /// Copies all seven fields.
      /// </summary>
      public WFCH(WFCH xT)
      {
         this.KMtrFrom = xT.KMtrFrom;
         this.KMtrTo = xT.KMtrTo;
         this.RDFrom = xT.RDFrom;
         this.RDTo = xT.RDTo;
         this.xWFId9 = xT.xWFId9;
         this.xId = xT.xId;
         this.xTCSId = xT.xTCSId;
      }
      /// <summary>
      /// Copies a span but replaces xTCSId, so one span can be placed under another TCS id without
      /// changing the source object.
      /// </summary>
      public WFCH(WFCH xT, string xxTCSId)
      {
         this.KMtrFrom = xT.KMtrFrom;
         this.KMtrTo = xT.KMtrTo;
         this.RDFrom = xT.RDFrom;
         this.RDTo = xT.RDTo;
         this.xWFId9 = xT.xWFId9;
         this.xId = xT.xId;
         this.xTCSId = xxTCSId;
      }
      /// <summary>
      /// Takes the four bounds from the given object and the work-front id from the argument, and
      /// sets xId and xTCSId to "-"; the Task overload below does the same.
      /// </summary>
      public WFCH(ActiveStretch xT, string xWFId9)
      {
         this.KMtrFrom = xT.xKMtrFrom;
         this.KMtrTo = xT.xKMtrTo;
         this.RDFrom = xT.xRDFrom;
         this.RDTo = xT.xRDTo;
         this.xWFId9 = xWFId9;
         this.xId = "-";
         this.xTCSId = "-";
      }
      public WFCH(Task xT, string xWFId9)
      {
         this.KMtrFrom = xT.xKMtrFrom;
         this.KMtrTo = xT.xKMtrTo;
         this.RDFrom = xT.xRDFrom;
         this.RDTo = xT.xRDTo;
         this.xWFId9 = xWFId9;
         this.xId = "-";
         this.xTCSId = "-";
      }
   }
   /// <summary>
   /// Item on a work front with a sequence number, dimensions L, B and D, a layer lag and a level
   /// name defaulting to "-".
   /// </summary>
   [Serializable()]
   public class WFItem
   {
      public int SeqNo;
      public string ItemId;
      public string WFId9;
      /// <summary>
      /// Length Along Roadway
      /// </summary>
      public double L;
      /// <summary>
      /// Width
      /// </summary>
      public double B;
      /// <summary>
      /// Depth
      /// </summary>
      public double D;
      public int LayerLag;
      /// <summary>
      /// Subgrade or Subbase or Base or Crust or P.Mix or V.Dam
      /// </summary>
      public string xKXLevelName = "-";
      public WFItem()
      {
      }
      /// <summary>
      /// Leaves L, B, D and LayerLag at 0.
      /// </summary>
      public WFItem(string xWFId9, string xItemId, int xSeqNo)
      {
         this.ItemId = xItemId;
         this.WFId9 = xWFId9;
         this.SeqNo = xSeqNo;
      }
      /// <summary>
      /// Full form with an explicit length L.
      /// </summary>
      public WFItem(string xWFId9, string xItemId, double xL, double xB, double xD, int xLayerLag, int xSeqNo, string xxKXLevelName = "-")
      {
         this.ItemId = xItemId;
         this.WFId9 = xWFId9;
         this.L = xL;
         this.B = xB;
         this.D = xD;
         this.LayerLag = xLayerLag;
         this.SeqNo = xSeqNo;
         this.xKXLevelName = xxKXLevelName;
      }
      /// <summary>
      /// Omits the length and fixes L at 1.0, so every later argument sits one place earlier than
      /// in the full form.
      /// </summary>
      public WFItem(string xWFId9, string xItemId, double xB, double xD, int xLayerLag, int xSeqNo, string xxKXLevelName = "-")
      {
         this.ItemId = xItemId;
         this.WFId9 = xWFId9;
         this.L = 1.0;
         this.B = xB;
         this.D = xD;
         this.LayerLag = xLayerLag;
         this.SeqNo = xSeqNo;
         this.xKXLevelName = xxKXLevelName;
      }
   }
   /// <summary>
   /// Quantity of one item on one work front.
   /// </summary>
   [Serializable()]
   public class WFItemQty
   {
      public string xItemId9;
      public string xWFID9;
      public double xQty;
      public WFItemQty()
      {

      }
      /// <summary>
      /// Takes the work-front id first, the reverse of the field order.
      /// </summary>
      public WFItemQty(string xWFID9, string xItemId9, double xQty)
      {
         this.xItemId9 = xItemId9;
         this.xWFID9 = xWFID9;
         this.xQty = xQty;
      }
   }

   /// <summary>
   /// Structure on a work front with a name, KM-metre text, description and RD from-to range.
   /// </summary>
   [Serializable()]
   public class Structure
   {
      public string xId9;
      public string xWFID3;
      public string xName = "-";
      public double xRD0From;
      public double xRD0To;
      public string xKMtr = "-";
      public string xDesc = "-";
      public Structure()
      {
      }
      /// <summary>
      /// Field-by-field copy of another structure.
      /// </summary>
      public Structure(Structure xT)
      {
         this.xId9 = xT.xId9;
         this.xWFID3 = xT.xWFID3;
         this.xName = xT.xName;
         this.xRD0From = xT.xRD0From;
         this.xRD0To = xT.xRD0To;
         this.xKMtr = xT.xKMtr;
         this.xDesc = xT.xDesc;
      }
      /// <summary>
      /// Argument order is work front, id, name, KM-metre text, description, then the two RD
      /// values, which go to xRD0From and xRD0To.
      /// </summary>
      public Structure(string xxWFID3, string xxId9, string xxName, string xxKMtr, string xxDesc, double xxRDFrom, double xxRDTo)
      {
         this.xWFID3 = xxWFID3;
         this.xId9 = xxId9;
         this.xName = xxName;
         this.xKMtr = xxKMtr;
         double a = 0;
         double b = 0;
         a = xxRDFrom;
         b = xxRDTo;
         this.xRD0From = a;
         this.xRD0To = b;
         this.xDesc = xxDesc;
      }
   }
   /// <summary>
   /// Named numeric parameter with an id, an order and an isVar flag.
   /// </summary>
   [Serializable()]
   public class STParam
   {
      public string xId;
      public int xSeqNo;
      public string xName;
      public double xValue;
      public bool isVar;
      public STParam()
      {
      }
      public STParam(string xId, int xSeqNo, string xParamName, double xValue, bool isVar)
      {
         this.xId = xId;
         this.xSeqNo = xSeqNo;
         this.xName = xParamName;
         this.xValue = xValue;
         this.isVar = isVar;
      }
   }
   /// <summary>
   /// Item definition on a work front with an order, a parameter id xParId and a style string.
   /// </summary>
   [Serializable()]
   public class STItemDef
   {
      public int xSeqNo;
      public string xWFID9;
      public string xId;
      public string xParId;
      public string Style;
      public STItemDef()
      {
      }
      /// <summary>
      /// Field-by-field copy of another definition.
      /// </summary>
      public STItemDef(STItemDef xItemDef)
      {
         this.xId = xItemDef.xId;
         this.xWFID9 = xItemDef.xWFID9;
         this.xSeqNo = xItemDef.xSeqNo;
         this.xParId = xItemDef.xParId;
         this.Style = xItemDef.Style;
      }
      /// <summary>
      /// The value passed as xWFID3 is stored in xWFID9, and xParam in xParId.
      /// </summary>
      public STItemDef(string xId, string xWFID3, int xSeqNo, string xParam, string Style)
      {
         this.xId = xId;
         this.xWFID9 = xWFID3;
         this.xSeqNo = xSeqNo;
         this.xParId = xParam;
         this.Style = Style;
      }
   }
   /// <summary>
   /// Lookup row pairing one child parameter value with one master parameter value.
   /// </summary>
   [Serializable()]
   public class STLookUpDef
   {
      public string xChildParId;
      public string xMasterParId;
      public double xChildValue;
      public double xMasterValue;
      public STLookUpDef()
      {
      }
      public STLookUpDef(string xChildParId, string xMasterParId, double xChildValue, double xMasterValue)
      {
         this.xChildParId = xChildParId;
         this.xMasterParId = xMasterParId;
         this.xChildValue = xChildValue;
         this.xMasterValue = xMasterValue;
      }
   }
   /// <summary>
   /// Step entry with an order, one argument, an ST item id and a command type, on a work front.
   /// </summary>
   [Serializable()]
   public class STPreProcDef
   {
      public int xSeqNo;
      public string xId;
      public string xArg1;
      public string xStItemId;
      public string xCmdType;
      public string xWFID9;
      public STPreProcDef()
      {
      }
      /// <summary>
      /// The sequence number is the second argument, and the value passed as xWFID3 goes into
      /// xWFID9.
      /// </summary>
      public STPreProcDef(string xId, int xSeqNo, string xArg1, string xStItemId, string xCmdType, string xWFID3)
      {
         this.xSeqNo = xSeqNo;
         this.xId = xId;
         this.xArg1 = xArg1;
         this.xStItemId = xStItemId;
         this.xCmdType = xCmdType;
         this.xWFID9 = xWFID3;
      }
   }
   /// <summary>
   /// Value of one parameter for one ST id, with an IsCalc flag.
   /// </summary>
   [Serializable()]
   public class STData
   {
      public string xSTId;
      public string xParamID;
      public double xParamVal;
      public bool IsCalc;
      public STData()
      {
      }
      public STData(string _xSTId, string _xParamID, double _xParamVal, bool _IsCalc)
      {
         xSTId = _xSTId;
         xParamID = _xParamID;
         xParamVal = _xParamVal;
         IsCalc = _IsCalc;
      }
   }
   /// <summary>
   /// ST type whose code, name and description start as empty strings.
   /// </summary>
   [Serializable()]
   public class STType
   {
      public string xID;
      public int xSeqNo;
      public string xCode = "";
      public string xName = "";
      public string xDesc = "";
      public STType()
      {
      }
      public STType(string xxID, string xxCode, string xxName, string xxDesc, int xxSeqNo)
      {
         this.xID = xxID;
         this.xCode = xxCode;
         this.xName = xxName;
         this.xDesc = xxDesc;
         this.xSeqNo = xxSeqNo;
      }
   }
   /// <summary>
   /// Links an ST id to a work front with an order number.
   /// </summary>
   [Serializable()]
   public class STWF
   {
      public string xSTID9;
      public string xWFID9;
      public int xSeqNo;
      public STWF()
      {
      }
      public STWF(string xxSTID9, string xxWFID9, int xxSeqNo)
      {
         this.xSTID9 = xxSTID9;
         this.xWFID9 = xxWFID9;
         this.xSeqNo = xxSeqNo;
      }
   }
}
