/*
 * Defines two serializable build-definition records, each holding a type number, name, key,
 * command type, sequence number, a condition string and a run of generic string slots named V1
 * onward. Constructors only copy arguments into fields; the parameterless forms leave the numbers
 * at 0 and the strings null.
 */
using System;

namespace CQBClasses
{
  [Serializable]
  public class KXBuildDef
  {
    public int xType = 0;
    public string xBDName;
    public int xBDKey = 0;
    public string xCMDType;
    public int xSeqNo = 0;
    public string V1, V2, V3, V4, V5, V6, V7, V8, V9, V10, V11, V12, V13, V14;
    public string xCondition;

    /// <summary>
    /// The xgrseqno argument fills xSeqNo; all other arguments map to the field of the same name.
    /// </summary>
    public KXBuildDef(int xtype, string xbdname, int xbdkey, string xcmdtype, int xgrseqno,
                string v1, string v2, string v3, string v4, string v5, string v6, string v7,
                string v8, string v9, string v10, string v11, string v12, string v13, string v14, string xcondition)
    {
      xType = xtype;
      xBDName = xbdname;
      xBDKey = xbdkey;
      xCMDType = xcmdtype;
      xSeqNo = xgrseqno;
      V1 = v1;
      V2 = v2;
      V3 = v3;
      V4 = v4;
      V5 = v5;
      V6 = v6;
      V7 = v7;
      V8 = v8;
      V9 = v9;
      V10 = v10;
      V11 = v11;
      V12 = v12;
      V13 = v13;
      V14 = v14;
      xCondition = xcondition;

    }
    public KXBuildDef() { }
  }


  [Serializable]
  public class KX3DBuildDef
  {
    public int xStrType = 0;
    public string xBDName;
    public int xBDKey = 0;
    public string xCMDType;
    public int xSeqNo = 0;
    /// <summary>
    /// This record has no V2 and adds V15, so its slots are V1 and V3 through V15, and slot numbers
    /// do not line up one-to-one with KXBuildDef.
    /// </summary>
    public string V1,  V3, V4, V5, V6, V7, V8, V9, V10, V11, V12, V13, V14,V15;
    public string xCondition;

    public KX3DBuildDef(int xxType, string xbdname, int xbdkey, string xcmdtype, int xgrseqno,
                string v1, string v3, string v4, string v5, string v6, string v7, string v8, string v9, string v10,
                string v11, string v12, string v13, string v14, string v15, string xcondition)
    {
      // The first constructor argument is stored in xStrType; this class has no xType field.
      xStrType = xxType;
      xBDName = xbdname;
      xBDKey = xbdkey;
      xCMDType = xcmdtype;
      xSeqNo = xgrseqno;
      V1 = v1;
      V3 = v3;
      V4 = v4;
      V5 = v5;
      V6 = v6;
      V7 = v7;
      V8 = v8;
      V9 = v9;
      V10 = v10;
      V11 = v11;
      V12 = v12;
      V13 = v13;
      V14 = v14;
      V15 = v15;
      xCondition = xcondition;
    }

    public KX3DBuildDef() { }
  }
}
