/*
 * Defines serializable records for parameters, ranged and single-position parameter values, lookup
 * tables, types, type assignments and conditions. Each class holds public fields, a parameterless
 * constructor, and one or two constructors that copy arguments in. Several of those constructors
 * take their arguments in the reverse of field order, so each call has to be read against its
 * signature, not the field list.
 */
using System;
using System.Linq;

namespace CQBClasses
{
  [Serializable]
  public class KXParameter
  {
    public int GroupNo;
    public int SeqNo;
    public string ParaName;
    public double ParaDefaultValue;
    public bool IsVariable;

    /// <summary>
    /// Arguments follow field order: group, sequence, name, default value, variable flag.
    /// </summary>
    public KXParameter(int groupno, int seqno, string paraname, double paradefaultvalue, bool isvariable)
    {
      IsVariable = isvariable;
      ParaDefaultValue = paradefaultvalue;
      ParaName = paraname;
      SeqNo = seqno;
      GroupNo = groupno;
    }
    public KXParameter() { }
  }

  [Serializable]
  public class KXParamRangeValue
  {
    public string ParamName;
    public double ChFrom;
    public double ChTo;
    public double ValFrom;
    public double ValTo;

    /// <summary>
    /// Arguments run in reverse: new KXParamRangeValue(10, 0, 500, 100, "W") gives ChFrom 100, ChTo
    /// 500, ValFrom 0 and ValTo 10 for parameter "W".
    /// </summary>
    public KXParamRangeValue(double valto, double valfrom, double chto, double chfrom, string paramname)
    {
      ValTo = valto;
      ValFrom = valfrom;
      ChTo = chto;
      ChFrom = chfrom;
      ParamName = paramname;
    }
    public KXParamRangeValue() { }
  }

  [Serializable]
  public class KXParamChValue
  {
    public double CH;
    public string ParamName;
    public double ParamValue;

    /// <summary>
    /// Value comes first and CH last: (2.5, "W", 120) stores ParamValue 2.5 for "W" at CH 120.
    /// </summary>
    public KXParamChValue(double paramvalue, string paramname, double ch)
    {
      ParamValue = paramvalue;
      ParamName = paramname;
      CH = ch;
    }
    public KXParamChValue() { }
  }

  [Serializable]
  public class KXANParameter
  {
    public int SeqNo;
    public string xName;
    public string xValue;

    /// <summary>
    /// Sequence number first, then name and value; the value is kept as a string, unlike
    /// KXParameter's double default.
    /// </summary>
    public KXANParameter(int seqno, string xxName, string xxValue)
    {
      xName = xxName;
      SeqNo = seqno;
      xValue = xxValue;
    }
    public KXANParameter() { }
  }

  [Serializable]
  public class KXANParamRangeValue
  {
    public string ParamName;
    public double ChFrom;
    public double ChTo;
    public string xVal;

    /// <summary>
    /// Takes name, then the CH range, then the string value, in field order, unlike the numeric
    /// KXParamRangeValue.
    /// </summary>
    public KXANParamRangeValue(string xName, double xCHFrom, double xCHTo, string xxVal)
    {
      xVal = xxVal;
      ChTo = xCHTo;
      ChFrom = xCHFrom;
      ParamName = xName;
    }
    public KXANParamRangeValue() { }
  }

  [Serializable]
  public class KXLookUpDef
  {
    public string xID;
    public string xSeqNo;
    public string xName;
    public KXLookUpDef(string xID, string xSeqNo, string xName)
    {
      this.xID = xID;
      this.xName = xName;
      this.xSeqNo = xSeqNo;   //This should be always unique 

    }
    public KXLookUpDef() { }
  }

  [Serializable]
  public class KXLookUpData
  {
    public string TBName;
    /// <summary>
    /// RowNo is a double, not an int.
    /// </summary>
    public double RowNo;
    public string VariName;
    public double VariValue;

    /// <summary>
    /// for LookUp
    /// </summary>
    /// <param name="varivalue"></param>
    /// <param name="variname"></param>
    /// <param name="rowno"></param>
    /// <param name="tbname"></param>
    public KXLookUpData(double varivalue, string variname, double rowno, string tbname)
    {
      // Arguments run value, name, row, table: (7, "D", 2, "T1") stores VariValue 7 for VariName
      // "D" in row 2 of table "T1".
      VariValue = varivalue;
      VariName = variname;
      RowNo = rowno;
      TBName = tbname;
    }
    public KXLookUpData() { }
  }

  [Serializable]
  public class KXType
  {
    public bool Show;
    public short No;
    public string Name;

    public KXType(string name, short no, bool show) // 1-C, 2-F, 3-G
    {
      Name = name;
      No = no;
      Show = show;

    }
    public KXType() { } // 1-C, 2-F, 3-G
  }

  [Serializable]
  public class KXTypeAssign
  {
    public double CH;
    public int TypeNo;
    public int SeqNo;
    /// <summary>
    /// Arguments run sequence, type, CH: (1, 4, 250) assigns type 4 at CH 250 with sequence 1.
    /// </summary>
    public KXTypeAssign(int seqno, int typeno, double ch)
    {
      SeqNo = seqno;
      TypeNo = typeno;
      CH = ch;

    }
    public KXTypeAssign() { }
  }

  [Serializable]
  public class KXTypeAssignRanges
  {
    public double From;
    public double To;
    public short TypeNo;

    /// <summary>
    /// The upper bound comes before the lower: (2, 500, 100) stores TypeNo 2 with From 100 and To
    /// 500.
    /// </summary>
    public KXTypeAssignRanges(short typeno, double to, double from)
    {
      TypeNo = typeno;
      To = to;
      From = from;
    }
    public KXTypeAssignRanges() { }
  }

  [Serializable]
  public class KXTypeCondition
  {
    public double SeqNo;
    public string ConditionName;
    public double TypeNo;
    public bool xResult;
    /// <summary>
    /// The three-argument form always sets xResult to true; only the four-argument form can store
    /// false. SeqNo and TypeNo are doubles here.
    /// </summary>
    public KXTypeCondition(double typeno, string conditionname, double seqno)
    {
      xResult = true;
      TypeNo = typeno;
      ConditionName = conditionname;
      SeqNo = seqno;
    }
    public KXTypeCondition(double typeno, string conditionname, double seqno,bool xresult)
    {
      xResult = xresult;
      TypeNo = typeno;
      ConditionName = conditionname;
      SeqNo = seqno;
    }
    public KXTypeCondition() { }
  }

  [Serializable]
  public class KXCondition
  {
    public double SeqNo;
    public string CondName;
    public string xStyle1;
    public string xVar1;
    public bool xStatus1;
    public string xStyle2;
    public string xVar2;
    public bool xStatus2;
    public string xOperator;
    public bool xFinalStatus;
    public bool xFinalStatus1;
    public bool xFinalStatus2;
    /// <summary>
    /// Arguments are in reverse field order, ending with name and sequence, and all three
    /// final-status flags start true whatever the two input statuses are.
    /// </summary>
    public KXCondition(string xoperator,Boolean xstatus2,string xvar2,string xstyle2,Boolean xstatus1,string xvar1,string xstyle1, string condname, double seqno)
    {
      xOperator = xoperator;
      xStatus2 = xstatus2;
      xVar2 = xvar2;
      xStyle2 = xstyle2;
      xStatus1 = xstatus1;
      xVar1 = xvar1;
      xStyle1 = xstyle1;
      CondName = condname;
      SeqNo = seqno;
      xFinalStatus = true;
      xFinalStatus1 = true;
      xFinalStatus2 = true;
    }
    public KXCondition() { }
  }

}
