/*
 * Defines serializable data holders for three-dimensional drawing definitions, parcels and 3D
 * geometric primitives, with no logic beyond copying constructor arguments into public fields.
 * ThreeDDwgDef is the aggregate: it owns lists of DXF file references, levels, blocks, name
 * plates, strings and level grids, each created empty so a new definition can be filled by Add
 * without null checks. Each item class pairs a name with placement data such as a point name, a
 * scale and dx/dy/dz offsets. Every class keeps a public parameterless constructor next to its
 * full one, which XmlSerializer, as used by the generic list helpers in CQSerialize, needs in
 * order to rebuild objects.
 */
using System;
using System.Collections.Generic;

namespace CQBClasses
{
  /// <summary>
  /// String fields default to "-" and numeric ones to 0, so an unfilled definition holds
  /// placeholders rather than nulls.
  /// </summary>
  [Serializable]
  public class ThreeDDwgDef
  {
    public string xID = "-";
    public string xName = "-";
    public int xLevelNo = 0;

    public string CHFrom = "-";
    public string CHTo = "-";

    public double xHeight = 0;

    public string  xCamAlignment = "-";
    public double xCamOS = 0;
    public double xCamSpeed = 0;
    public double xZScale = 0;
    public double xTargetDist = 0;

    public string  OGLID = "-";
    /// <summary>
    /// The child collections are created with the object and are not replaced here, so a newly
    /// built definition has empty lists rather than nulls.
    /// </summary>
    public List<ThreeDDwgDXFFile> xLstDXFFiles = new List<ThreeDDwgDXFFile>();
    public List<ThreeDDwgLevel> xLevels = new List<ThreeDDwgLevel>();
    public List<ThreeDDwgBlock> xBlocks = new List<ThreeDDwgBlock>();
    public List<ThreeDDwgNamePlate> xNamePlates = new List<ThreeDDwgNamePlate>();
    public List<ThreeDDwgString> xString = new List<ThreeDDwgString>();
    public List<ThreeDDwgLevelGrid> xLevelGrid = new List<ThreeDDwgLevelGrid>();

  }

  [Serializable]
  public class ThreeDDwgLevel
  {
    public string xName;
    public int xLevelNo;
    public string xPt1;
    public string xPt2;

    /// <summary>
    /// The parameterless constructor leaves every field null or 0; the four-argument one assigns
    /// each argument to the field in the same position.
    /// </summary>
    public ThreeDDwgLevel() { }
    public ThreeDDwgLevel(string xxName, int xxLevelNo, string xxPt1, string xxPt2)
    {
      xName = xxName;
      xLevelNo = xxLevelNo;
      xPt1 = xxPt1;
      xPt2 = xxPt2;
    }
  }
  [Serializable]
  public class ThreeDDwgNamePlate
  {
    public string xName;
    public string xFontName;
    public string xParamName;
    public string xPointName;
    public double xScale;
    /// <summary>
    /// Offsets start at 0 and change only through the full constructor or direct assignment.
    /// </summary>
    public double dx = 0;
    public double dy = 0;
    public double dz = 0;
    public ThreeDDwgNamePlate() { }
    public ThreeDDwgNamePlate(string xxName, string xxFontName,string xxParamName, string xxPointName, double xxScale,double xdx, double xdy, double xdz)
    {
      xName = xxName;
      xFontName = xxFontName;
      xParamName= xxParamName;
      xPointName = xxPointName;
      xScale = xxScale;
      dx = xdx;
      dy= xdy;
      dz= xdz;
    }
  }
  [Serializable]
  public class ThreeDDwgBlock
  {
    public string xName;
    public string xBlockName;
    public string xParamName;
    public string xPointName;
    public double xScale;
    public double dx = 0;
    public double dy = 0;
    public double dz = 0;
    public ThreeDDwgBlock() { }
    public ThreeDDwgBlock(string xxName, string xxBlockName, string xxParamName, string xxPointName, double xxScale, double xdx, double xdy, double xdz)
    {
      xName = xxName;
      xBlockName = xxBlockName;
      xParamName = xxParamName;
      xPointName = xxPointName;
      xScale = xxScale;
      dx = xdx;
      dy= xdy;
      dz= xdz;

    }
  }
  [Serializable]
  public class ThreeDDwgDXFFile
  {
    public string xName;
    public string xFileName;
    public double xScale;
    public double dx = 0;
    public double dy = 0;
    public double dz = 0;
    public ThreeDDwgDXFFile() { }
    /// <summary>
    /// Arguments run name, file name, scale, then dx, dy, dz; dz is assigned first, but the order
    /// of assignment has no effect.
    /// </summary>
    public ThreeDDwgDXFFile(string xxName, string xxFileName, double xxScale,double xdx, double xdy, double xdz)
    {
      xName= xxName;
      xFileName= xxFileName;
      xScale = xxScale;
      dz = xdz;
      dx = xdx;
      dy = xdy;
    }
  }
  [Serializable]
  public class ThreeDDwgString
  {
    public string xName;
    public string xPointName;
    public double xThickness;
    /// <summary>
    /// The field is spelled dZ here and dz in the sibling classes, which matters to anything that
    /// matches fields by name, such as XmlSerializer element names.
    /// </summary>
    public double dZ;

    public ThreeDDwgString() { }
    public ThreeDDwgString(string xxName, string xxPointName, double xxThickness,double xxdz)
    {
      xName= xxName;
      xPointName = xxPointName;
      xThickness= xxThickness;
      dZ = xxdz;
    }

  }
  [Serializable]
  public class ThreeDDwgLevelGrid
  {
    public string xName;
    public int xLevelId = 0;
    public int xOffSetInc = 0;
    /// <summary>
    /// xCount is a double while xLevelId and xOffSetInc are ints, so fractional counts are stored
    /// as given.
    /// </summary>
    public double xCount = 0;
    public ThreeDDwgLevelGrid() { }
    public ThreeDDwgLevelGrid(string xxName, int xxLevelId, int xxOffSetInc,double xxCount)
    {
      xName= xxName;
      xLevelId = xxLevelId;
      xOffSetInc = xxOffSetInc;
      xCount = xxCount;
    }
  }
  /// <summary>
  /// No constructor is declared, so only the implicit parameterless one exists: offsets and
  /// rotation start at 0, the strings start null, and every field is set by assignment.
  /// </summary>
  [Serializable]
  public class ThreeDStr
  {
    public string xId;             //3Dstr00001
    public string xWFId;           // WF001
    public string xItemId;         // Road001
    public string xEntType;        // DXF, Line, Circle, KX3DLine
    public string xConnPt;         // StPt, Pt2, CenPt, P1-P2, P2-P3 or P3-P4
    public double  xdX = 0;
    public double xdY = 0;
    public double xdZ = 0;
    public double xRotation = 0;
    public string xRoAxis;                 //Z, Y, X
    

  }

  /// <summary>
  /// The constructor stores the four given KX3DPoint objects by reference, so later changes to
  /// those points show through the face.
  /// </summary>
  [Serializable]
  public class KX3DFace
  {
    public KX3DPoint P1;
    public KX3DPoint P2;
    public KX3DPoint P3;
    public KX3DPoint P4;

    public KX3DFace(KX3DPoint xP1, KX3DPoint xP2, KX3DPoint xP3, KX3DPoint xP4)
    {
      P1 = xP1;
      P2 = xP2;
      P3 = xP3;
      P4 = xP4;
    }
    public KX3DFace() { }
  }

  /// <summary>
  /// As with KX3DFace, both end points are shared with the caller, not copied.
  /// </summary>
  [Serializable]
  public class KX3DCylinder
  {
    public KX3DPoint P1;
    public KX3DPoint P2;
    public double R;

    public KX3DCylinder(KX3DPoint xP1, KX3DPoint xP2,double xR)
    {
      P1 = xP1;
      P2 = xP2;
      R = xR;
    }
    public KX3DCylinder() { }
  }

  /// <summary>
  /// xStatus and xSeqNo start at 0 and xPoints as an empty list; the five-argument constructor sets
  /// none of the three.
  /// </summary>
  [Serializable]
  public class Parcel
  {
    public string xID = "000000000";
    public string xName;
    public double X;
    public double Y;
    public double Z;
    public int xStatus = 0;
    public long xSeqNo = 0;
    public List<gcPoint> xPoints = new List<gcPoint>();

    public Parcel() { }
    /// <summary>
    /// Coordinates come first and the ID last, the reverse of the field layout: new Parcel(10, 20,
    /// 0, "P", "7") gives X=10, Y=20, Z=0, xName "P", xID "7".
    /// </summary>
    public Parcel(double xX, double xY, double xZ, string xxName, string xxID)
    {
      xID = xxID;
      xName = xxName;
      X = xX;
      Y = xY;
      Z = xZ;
    }
  }
}
