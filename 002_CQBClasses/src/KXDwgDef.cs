using System;

namespace CQBClasses
{
  /// <summary>
  /// One line from (OS1, RL1) to (OS2, RL2), tagged with CH, a line type and a colour string.
  /// </summary>
  [Serializable]
  public class KXMiscLines
  {
    /// <summary>
    /// start and end of each line can be defined
    /// </summary>

    public double OS1;
    public double RL1;
    public double OS2;
    public double RL2;
    public int LineType;
    public string Color;
    public double CH;

    /// <summary>
    /// Its Use - Pipe lines, etc.
    /// </summary>
    /// <param name="os1"></param>
    /// <param name="rl1"></param>
    /// <param name="os2"></param>
    /// <param name="rl2"></param>
    /// <param name="linetype"></param>
    /// <param name="color"></param>
    /// <param name="ch"></param>
    public KXMiscLines(double os1, double rl1, double os2, double rl2, int linetype, string color, double ch)
    {
      OS1 = os1;
      RL1 = rl1;
      OS2 = os2;
      RL2 = rl2;
      LineType = linetype;
      Color = color;
      CH = ch;
    }

    public KXMiscLines() { }
  }

  /// <summary>
  /// One vertex record of a polyline, keyed by LvNo, TypeNo and SeqNo.
  /// </summary>
  [Serializable]
  public class KXMiscPLines
  {
    public int LvNo = 0;
    public int TypeNo = 0;
    public int SeqNo = 0;
    public string PtNo;
    public double OS = 0;
    public double Z = 0;
    public double R = 0;

    /// <summary>
    /// Its Use - Pipe lines, etc.
    /// </summary>
    /// <param name="xEntKey"></param>
    /// <param name="xTypeNo"></param>
    /// <param name="xSeqNo"></param>
    /// <param name="xPtNo"></param>
    /// <param name="xOS"></param>
    /// <param name="xZ"></param>
    /// <param name="xR"></param>
    public KXMiscPLines(int xEntKey,int xTypeNo, int xSeqNo, string xPtNo , double xOS, double xZ, double xR)
    {
      // The xEntKey argument is stored in LvNo.
      LvNo = xEntKey;
      TypeNo = xTypeNo;
      SeqNo = xSeqNo;
      PtNo = xPtNo;
      OS = xOS;
      Z = xZ;
      R = xR;
      
    }

    public KXMiscPLines() { }
  }

  /// <summary>
  /// Radious is used as spelled. With XmlSerializer, correcting the field name changes the stored
  /// element name.
  /// </summary>
  [Serializable]
  public class KXCircle
  {
    public double OS1;
    public double RL1;
    public double Radious;
    public double StartAng;
    public double EndAng;
    public int LineType;
    public string Color;
    public double CH;

    /// <summary>
    /// for defining Circles - Manhole, Junction, Bore, Well, etc.
    /// </summary>
    /// <param name="os1"></param>
    /// <param name="rl1"></param>
    /// <param name="radious"></param>
    /// <param name="startang"></param>
    /// <param name="endang"></param>
    /// <param name="linetype"></param>
    /// <param name="color"></param>
    /// <param name="ch"></param>
    public KXCircle(double os1, double rl1, double radious, double startang, double endang, int linetype, string color, double ch)
    {
      OS1 = os1;
      RL1 = rl1;
      Radious = radious;
      StartAng = startang;
      EndAng = endang;
      LineType = linetype;
      Color = color;
      CH = ch;
    }

    public KXCircle() { }
  }

  /// <summary>
  /// Both constructors take the same values in opposite orders. All fourteen values are strings, so
  /// the compiler tells the two apart only by where the ints sit, and a value put in the wrong
  /// place still compiles.
  /// </summary>
  [Serializable]
  public class KXDwgDetails
  {
    public int xType = 0;
    public int EntKey = 0;
    public string xID;
    public string xItem;
    public string V1, V2, V3, V4, V5, V6, V7, V8, V9, V10, V11, V12, V13, V14;

    /// <summary>
    /// It will contain following details for Drawing on KML and AutoCAD
    /// </summary>
    /// <param name="v14"></param>
    /// <param name="v13"></param>
    /// <param name="v12"></param>
    /// <param name="v11"></param>
    /// <param name="v10"></param>
    /// <param name="v9"></param>
    /// <param name="v8"></param>
    /// <param name="v7"></param>
    /// <param name="v6"></param>
    /// <param name="v5"></param>
    /// <param name="v4"></param>
    /// <param name="v3"></param>
    /// <param name="v2"></param>
    /// <param name="v1"></param>
    /// <param name="xitem"></param>
    /// <param name="xid"></param>
    /// <param name="entkey"></param>
    /// <param name="xtype"></param>
    public KXDwgDetails(string v14, string v13, string v12, string v11, string v10, string v9, string v8, string v7, string v6, string v5, string v4, string v3, string v2, string v1, string xitem, string xid, int entkey, int xtype)
    {
      // Arguments run from V14 down to V1, then item, ID, entity key and type.
      V14 = v14; V13 = v13; V12 = v12; V11 = v11; V10 = v10; V9 = v9; V8 = v8; V7 = v7; V6 = v6; V5 = v5; V4 = v4; V3 = v3; V2 = v2; V1 = v1; xItem = xitem; xID = xid; EntKey = entkey; xType = xtype;
    }

    /// <summary>
    /// It will contain following details for Drawing on KML and AutoCAD
    /// </summary>
    /// <param name="xtype"></param>
    /// <param name="entkey"></param>
    /// <param name="xid"></param>
    /// <param name="xitem"></param>
    /// <param name="v1"></param>
    /// <param name="v2"></param>
    /// <param name="v3"></param>
    /// <param name="v4"></param>
    /// <param name="v5"></param>
    /// <param name="v6"></param>
    /// <param name="v7"></param>
    /// <param name="v8"></param>
    /// <param name="v9"></param>
    /// <param name="v10"></param>
    /// <param name="v11"></param>
    /// <param name="v12"></param>
    /// <param name="v13"></param>
    /// <param name="v14"></param>
    public KXDwgDetails(int xtype, int entkey, string xid, string xitem, string v1, string v2, string v3, string v4, string v5, string v6, string v7, string v8, string v9, string v10, string v11, string v12, string v13, string v14)
    {
      // Arguments run type, entity key, ID, item, then V1 up to V14.
      V14 = v14; V13 = v13; V12 = v12; V11 = v11; V10 = v10; V9 = v9; V8 = v8; V7 = v7; V6 = v6; V5 = v5; V4 = v4; V3 = v3; V2 = v2; V1 = v1; xItem = xitem; xID = xid; EntKey = entkey; xType = xtype;
    }
    public KXDwgDetails(){ }
  }

  /// <summary>
  /// Twelve positional strings. The constructor takes them from V12 down to V1, with name and type
  /// last.
  /// </summary>
  [Serializable]
  public class KXMiscDwgDef
  {
    public string xType;
    public string xName;
    public string V1, V2, V3, V4, V5, V6, V7, V8, V9, V10, V11, V12;
    /// <summary>
    /// Miscelloneous Structures - Trees, Electrical Poles, Transformers, Substations, Water Tanks, etc. - Odd Shapes can be drawn using this classs
    /// </summary>
    /// <param name="v12"></param>
    /// <param name="v11"></param>
    /// <param name="v10"></param>
    /// <param name="v9"></param>
    /// <param name="v8"></param>
    /// <param name="v7"></param>
    /// <param name="v6"></param>
    /// <param name="v5"></param>
    /// <param name="v4"></param>
    /// <param name="v3"></param>
    /// <param name="v2"></param>
    /// <param name="v1"></param>
    /// <param name="xname"></param>
    /// <param name="xtype"></param>
    public KXMiscDwgDef(string v12, string v11, string v10, string v9, string v8, string v7, string v6, string v5, string v4, string v3, string v2, string v1, string xname, string xtype)
    { V12 = v12; V11 = v11; V10 = v10; V9 = v9; V8 = v8; V7 = v7; V6 = v6; V5 = v5; V4 = v4; V3 = v3; V2 = v2; V1 = v1; xName = xname; xType = xtype; }

    public KXMiscDwgDef() { }
  }

  /// <summary>
  /// Follows the KXDwgDetails pattern: one constructor takes type and item first, the other takes
  /// them last.
  /// </summary>
  [Serializable]
  public class KXDwgDetails1
  {
    public int xType;
    public string xItem;
    public string V1, V2, V3, V4, V5, V6;

    /// <summary>
    /// It will contain following details for Drawing on KML and AutoCAD
    /// </summary>
    /// <param name="xtype"></param>
    /// <param name="xitem"></param>
    /// <param name="v1"></param>
    /// <param name="v2"></param>
    /// <param name="v3"></param>
    /// <param name="v4"></param>
    /// <param name="v5"></param>
    /// <param name="v6"></param>
    public KXDwgDetails1(int xtype, string xitem, string v1, string v2, string v3, string v4, string v5, string v6)
    { 
      V6 = v6; V5 = v5; V4 = v4; V3 = v3; V2 = v2; V1 = v1; xItem = xitem;  xType = xtype;
    }

    public KXDwgDetails1(string v6, string v5, string v4, string v3, string v2, string v1, string xitem, int xtype)
    { 
      V6 = v6; V5 = v5; V4 = v4; V3 = v3; V2 = v2; V1 = v1; xItem = xitem;  xType = xtype;
    }

    public KXDwgDetails1() { }
  }

  /// <summary>
  /// One key/value cell addressed by column and row, both defaulting to 0.
  /// </summary>
  [Serializable]
  public class KX3ColTable
  {
    public int ColNo = 0;
    public int RowNo = 0;
    public string Key;
    public string Value;

    public KX3ColTable(int _ColNo, int _RowNo, string _Key, string _Value)
    {
      ColNo = _ColNo;
      RowNo = _RowNo;
      Key = _Key;
      Value = _Value;
    }

    public KX3ColTable() { }
  }

  /// <summary>
  /// Block insertion with separate X and Y scale factors. After the rotation, the constructor takes
  /// dx, dy and CH in that order.
  /// </summary>
  [Serializable]
  public class KXDwgBlocks
  {
    public string xName;
    public string xInsPoint;
    public double xScale;
    public double yScale;
    public double xRotationAng;
    public double dX;
    public double dY;
    public double CH;
    public int xTypeNo;

    public KXDwgBlocks(string xname, string xinspoint, double xscale, double yscale, double xrotationang, double dx, double dy, double ch, int xtypeno)
    { xName = xname; xInsPoint = xinspoint; xScale = xscale; yScale = yscale; xRotationAng = xrotationang; dX = dx; dY = dy; CH = ch; xTypeNo = xtypeno; }

    public KXDwgBlocks() { }
  }

}
