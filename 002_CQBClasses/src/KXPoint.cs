/*
 * Defines serializable point records: KXPoint, holding level, type, sequence, point number, code,
 * CH/OS values and X/Y/Z coordinates; a bare x/y/z point; a pair of KXPoints with a validity flag;
 * and a 3D point with a code. KXPoint has several constructors that fill different subsets of
 * fields, so which fields carry meaning depends on how a point was built.
 */
using System;

namespace CQBClasses
{
  [Serializable]
  public class KXPoint
  {
    public int LvNo;
    public int PktFlag;
    public int TypeNo;
    public Boolean Status;
    public int SeqNo;
    public string PtNo;
    public string Code;
    public double OS;
    public double CH;
    public double Z;
    public double Y;
    public double X;

    /// <summary>
    /// Class To Hold KX Point Value
    /// </summary>
    /// <param name="xLvNo"></param>
    /// <param name="xTypeNo"></param>
    /// <param name="xStatus"></param>
    /// <param name="xSeqNo"></param>
    /// <param name="xPtNo"></param>
    /// <param name="xCode"></param>
    /// <param name="xOS"></param>
    /// <param name="xCH"></param>
    /// <param name="xZ"></param>
    /// <param name="xY"></param>
    /// <param name="xX"></param>
    public KXPoint(int xLvNo, int xTypeNo, Boolean xStatus, int xSeqNo, string xPtNo, string xCode, double xOS, double xCH, double xZ, double xY, double xX)
    {
      LvNo = xLvNo;
      // Only this full constructor sets PktFlag, always to 1; every other constructor except the
      // copy leaves it at 0.
      PktFlag = 1;
      TypeNo = xTypeNo;
      Status = xStatus;
      SeqNo = xSeqNo;
      PtNo = xPtNo;
      Code = xCode;
      OS = xOS;
      CH = xCH;
      Z = xZ;
      Y = xY;
      X = xX;

    }

     /// <summary>
     /// Three doubles are read as CH, OS, Z, while the four-double overload below reads CH, X, Y,
     /// Z; here X and Y stay 0 and Status stays false.
     /// </summary>
     public KXPoint(double xCh, double xOs, double xZ)
    {
      OS = xOs;
      CH = xCh;
      Z = xZ;

    }

    /// <summary>
    /// Unlike the other partial constructors, this one sets Status to true; TypeNo, PktFlag, X and
    /// Y stay 0, and PtNo and Code stay null.
    /// </summary>
    public KXPoint(int xLvNo, double xCh, double xOS, double xZ, int xSeqNo)
    {
      LvNo = xLvNo;
      CH = xCh;
      OS = xOS;
      Z = xZ;
      SeqNo = xSeqNo;
      Status = true;

    }


    public KXPoint() { }
    /// <summary>
    /// Copies all twelve fields; as they are value types and strings, the copy shares no mutable
    /// state with the source.
    /// </summary>
    public KXPoint(KXPoint xT)
    {
      LvNo = xT.LvNo;
      PktFlag = xT.PktFlag;
      TypeNo = xT.TypeNo;
      Status = xT.Status;
      SeqNo = xT.SeqNo;
      PtNo = xT.PtNo;
      Code = xT.Code;
      OS = xT.OS;
      CH = xT.CH;
      Z = xT.Z;
      Y = xT.Y;
      X = xT.X;

    }
    public KXPoint(double xCh, double xX, double xY, double xZ)
    {
      CH = xCh;
      X = xX;
      Y = xY;
      Z = xZ;

    }
    /// <summary>
    /// Sets only Status; every other field keeps its default.
    /// </summary>
    public KXPoint(bool xStatus)
    {

      Status = xStatus;

    }
  }

  [Serializable]
  public class KXPoint1
  {
    public double z;
    public double y;
    public double x;
    public KXPoint1() { }
    public KXPoint1(double xx, double xy, double xz)
    {
      x = xx;
      y = xy;
      z = xz;
    }
    /// <summary>
    /// The two-argument form leaves z at 0.
    /// </summary>
    public KXPoint1(double xx, double xy)
    {
      x = xx;
      y = xy;

    }
  }

  [Serializable]
  public class KX2Points
  {
    public int SeqNo = 0;
    /// <summary>
    /// IsValid stays false for the parameterless and sequence-only constructors and becomes true in
    /// every constructor that receives a point.
    /// </summary>
    public bool IsValid = false;
    /// <summary>
    /// P1 and P2 start as fresh empty points, so they are not null after construction; constructors
    /// that get points store the caller's objects by reference, and the one-point constructors
    /// leave P2 as the empty point.
    /// </summary>
    public KXPoint P1 = new KXPoint();
    public KXPoint P2 = new KXPoint();
    public string V = "";
    public KX2Points() { }
    public KX2Points(int xSeqNo) { SeqNo = xSeqNo; }

    public KX2Points(int xSeqNo, KXPoint xP1)
    {
      SeqNo = xSeqNo;
      IsValid = true;
      P1 = xP1;
    }

    public KX2Points(int xSeqNo,string xV, KXPoint xP1)
    {
      SeqNo = xSeqNo;
      IsValid = true;
      P1 = xP1;
      V= xV;
    }

    public KX2Points(int xSeqNo, KXPoint xP1, KXPoint xP2)
    {
      SeqNo = xSeqNo;
      IsValid = true;
      P1 = xP1;
      P2 = xP2;
    }
  }

  [Serializable]
  public class KX3DPoint
  {
    public string Code;
    public double OS;
    public double CH;
    public double Z;
    public double Y;
    public double X;

    /// <summary>
    /// Class To Hold KX Point Value
    /// </summary>
    /// <param name="xCode"></param>
    /// <param name="xOS"></param>
    /// <param name="xCH"></param>
    /// <param name="xX"></param>
    /// <param name="xY"></param>
    /// <param name="xZ"></param>
    public KX3DPoint(string xCode, double xOS, double xCH, double xX, double xY, double xZ)
    {
      Code = xCode;
      OS = xOS;
      CH = xCH;
      Z = xZ;
      Y = xY;
      X = xX;
    }

       public KX3DPoint(double xX, double xY, double xZ)
    {
      // The coordinate-only form sets Code to "-" and OS and CH to 0, whereas the parameterless
      // form leaves Code null.
      Code = "-";
      OS = 0;
      CH = 0;
      Z = xZ;
      Y = xY;
      X = xX;
    }

     public KX3DPoint() { }
  }



}
