/*
 * Defines serializable data holders and two small calculations over them. Most classes are header
 * records with a list of detail rows, or single rows, filled field by field through constructors,
 * with an empty constructor left for serializers. The geometric types (points, triangles, prisms,
 * lines, centre-line and cross-section points) only store coordinates, except that LDTHIPPoint can
 * reset its derived curve values and LDTHIPPointSTR builds an insertion point from its text
 * coordinates. LDTVolCalCell holds two heights at each of four corners and uses -99999 to mark a
 * missing height. LDTRepGridVol takes such a cell, gets its average height difference with or
 * without filling the gaps, and turns it into a cut or fill volume for one grid cell.
 */
using System;
using System.Collections.Generic;

namespace CQBClasses
{

    /// <summary>
    /// Row of five text values. All of them are set by the full constructor; the empty constructor
    /// leaves all five null.
    /// </summary>
    [System.Serializable]
    public class LTFSIFinalDetail
    {
        public string xFSIFinalID;
        public string xDescription;
        public string xS1;
        public string xS2;
        public string xUserId;

        /// <summary>
        /// The first argument, named xxRSIFinalID, is the one stored in xFSIFinalID.
        /// </summary>
        public LTFSIFinalDetail(string xxRSIFinalID, string xxDescription, string xxS1, string xxS2, string xxUserId)
        {
            xDescription = xxDescription;
            xFSIFinalID = xxRSIFinalID;
            xS1 = xxS1; 
            xS2 = xxS2;
            xUserId = xxUserId;
        }

        public LTFSIFinalDetail()
        {
        }
    }


    /// <summary>
    /// Header with text fields and a list of LTLLCFinalDetail rows. The full constructor does not
    /// take or set xID, so it stays null until it is assigned directly.
    /// </summary>
    [System.Serializable]
    public class LTLLCFinal
    {
        public string xSampleNo;
        public string xMaterialSource;
        public string xLocation;
        public string xMaterialType;
        public string xTestingDate;
        public string xTestedBy;
        public string xSamplingDate;
        public string xSampledBy;
        public string xID;
        public string xUserId;
        /// <summary>
        /// The initializer makes sure an object built with the empty constructor has an empty list
        /// rather than null. The full constructor replaces it with the caller's list reference, so
        /// both sides then share one list, and a null argument leaves xDetails null.
        /// </summary>
        public List<LTLLCFinalDetail> xDetails = new List<LTLLCFinalDetail>();

        public LTLLCFinal(string xxSampleNo, string xxMaterialSource, string xxLocation, string xxMaterialType, string xxTestingDate, string xxTestedBy, string xxSamplingDate, string xxSampledBy, List<LTLLCFinalDetail> xxDetails, string xxUserId)
        {
            xSampleNo = xxSampleNo;
            xMaterialSource = xxMaterialSource;
            xLocation = xxLocation;
            xMaterialType = xxMaterialType;
            xTestingDate = xxTestingDate;
            xTestedBy = xxTestedBy;
            xSamplingDate = xxSamplingDate;
            xSampledBy = xxSampledBy;
            xDetails = xxDetails;
            xUserId = xxUserId;
        }

        public LTLLCFinal()
        {
        }
    }


    /// <summary>
    /// Detail row holding an identifier, a determination number and six double readings, four under
    /// xLiquidLimit and two under xPlasticLimit. Each is stored exactly as passed, with nothing
    /// derived.
    /// </summary>
    [System.Serializable]
    public class LTLLCFinalDetail
    {

        public string xLLCFinalID;
        public string xDeterminationNo;
        public double xLiquidLimit1;
        public double xLiquidLimit2;
        public double xLiquidLimit3;
        public double xLiquidLimit4;
        public double xPlasticLimit1;
        public double xPlasticLimit2;
        public string xUserId;

        public LTLLCFinalDetail(string xxLLCFinalID, string xxDeterminationNo, double xxLiquidLimit1, double xxLiquidLimit2, double xxLiquidLimit3, double xxLiquidLimit4, double xxPlasticLimit1, double xxPlasticLimit2, string xxUserId)
        {
            xLLCFinalID = xxLLCFinalID;
            xDeterminationNo = xxDeterminationNo;
            xLiquidLimit1 = xxLiquidLimit1;
            xLiquidLimit2 = xxLiquidLimit2;
            xLiquidLimit3 = xxLiquidLimit3;
            xLiquidLimit4 = xxLiquidLimit4;
            xPlasticLimit1 = xxPlasticLimit1;
            xPlasticLimit2 = xxPlasticLimit2;
            xUserId = xxUserId;

        }

        public LTLLCFinalDetail()
        {
        }
    }


    /// <summary>
    /// Header whose mould weight and volume are kept as text, not numbers, beside a list of
    /// LTMDDFinalDetail rows. xID is not set by the full constructor.
    /// </summary>
    [System.Serializable]
    public class LTMDDFinal
    {
        public string xSampleNo;
        public string xSource;
        public string xLocation;
        public string xMaterialType;
        public string xMouldWt;
        public string xTestingDate;
        public string xTestedBy;
        public string xSamplingDate;
        public string xMouldVol;
        public string xID;
        public string xUserId;
        /// <summary>
        /// Starts empty for the empty constructor. The full constructor swaps in the caller's list
        /// reference, which may be null.
        /// </summary>
        public List<LTMDDFinalDetail> xDetails = new List<LTMDDFinalDetail>();

        public LTMDDFinal(string xxSampleNo, string xxSource, string xxLocation, string xxMaterialType, string xxMouldWt, string xxTestingDate, string xxTestedBy, string xxSamplingDate, string xxMouldVol, List<LTMDDFinalDetail> xxDetails, string xxUserId)
        {
            xSampleNo = xxSampleNo;
            xSource = xxSource;
            xLocation = xxLocation;
            xMaterialType = xxMaterialType;
            xMouldWt = xxMouldWt;
            xTestingDate = xxTestingDate;
            xTestedBy = xxTestedBy;
            xSamplingDate = xxSamplingDate;
            xMouldVol = xxMouldVol;
            xDetails = xxDetails;
            xUserId = xxUserId;
        }

        public LTMDDFinal()
        {

        }
    }


    /// <summary>
    /// Detail row with a description, a unit and six numeric test values, xTestNo1 to xTestNo6,
    /// each stored unchanged.
    /// </summary>
    [System.Serializable]
    public class LTMDDFinalDetail
    {

        public string xMDDFinalID;
        public string xDescription;
        public string xUnit;
        public double xTestNo1;
        public double xTestNo2;
        public double xTestNo3;
        public double xTestNo4;
        public double xTestNo5;
        public double xTestNo6;
        public string xUserId;

        public LTMDDFinalDetail(string xxMDDFinalID, string xxDescription, string xxUnit, double xxTestNo1, double xxTestNo2, double xxTestNo3, double xxTestNo4, double xxTestNo5, double xxTestNo6, string xxUserId)
        {
            xMDDFinalID = xxMDDFinalID;
            xDescription = xxDescription;
            xUnit = xxUnit;
            xTestNo1 = xxTestNo1;
            xTestNo2 = xxTestNo2;
            xTestNo3 = xxTestNo3;
            xTestNo4 = xxTestNo4;
            xTestNo5 = xxTestNo5;
            xTestNo6 = xxTestNo6;
            xUserId = xxUserId;
        }

        public LTMDDFinalDetail()
        {

        }
    }


    /// <summary>
    /// Header for LTGSAFinalDetail rows. Unlike the other headers it has no sample number field,
    /// and xID is left unset by the full constructor.
    /// </summary>
    [Serializable]
    public class LTGSAFinal
    {
        public string xLocation;
        public string xMaterialSource;
        public string xMaterialType;
        public string xSampleWt;
        public string xSamplingDate;
        public string xTestingDate;
        public string xTestedBy;
        public string xID;
        public string xUserId;
        public List<LTGSAFinalDetail> xDetails = new List<LTGSAFinalDetail>();

        public LTGSAFinal(string xxLocation, string xxMaterialSource, string xxMaterialType, string xxSampleWt, string xxSamplingDate, string xxTestingDate, string xxTestedBy, List<LTGSAFinalDetail> xxDetails, string xxUserId)
        {
            xLocation = xxLocation;
            xMaterialSource = xxMaterialSource;
            xMaterialType = xxMaterialType;
            xSampleWt = xxSampleWt;
            xSamplingDate = xxSamplingDate;
            xTestingDate = xxTestingDate;
            xTestedBy = xxTestedBy;
            xDetails = xxDetails;
            xUserId = xxUserId;
        }

        public LTGSAFinal()
        {
        }
    }


    /// <summary>
    /// Row of sieve results. xSeqNo is not a constructor parameter, so it stays 0 until it is
    /// assigned after construction.
    /// </summary>
    [System.Serializable]
    public class LTGSAFinalDetail
    {
        public string xGSAFinalID;
        public string xSieveSize;
        public double xWtRet;
        public double xPerRet;
        public double xCumPerRet;
        public double xPerPassing;
        public string xRemark;
        public int xSeqNo;
        public string xUserId;

        /// <summary>
        /// The percentages are taken as given. None of them is worked out from xWtRet here.
        /// </summary>
        public LTGSAFinalDetail(string xxGSAFinalID, string xxSieveSize, double xxWtRet, double xxPerRet, double xxCumPerRet, double xxPerPassing, string xxRemark, string xxUserId)
        {
            xGSAFinalID = xxGSAFinalID;
            xSieveSize = xxSieveSize;
            xWtRet = xxWtRet;
            xPerRet = xxPerRet;
            xCumPerRet = xxCumPerRet;
            xPerPassing = xxPerPassing;
            xRemark = xxRemark;
            xUserId = xxUserId;
        }

        public LTGSAFinalDetail()
        {
        }
    }


    /// <summary>
    /// Header for LTSandGradationDetail rows. The full constructor sets neither xSampleNo nor xID,
    /// so both stay null until assigned.
    /// </summary>
    [System.Serializable]
    public class LTSandGradation
    {
        public string xSampleNo;
        public string xLocation;
        public string xSource;
        public string xProposedUse;
        public string xSampleWt;
        public string xSamplingDate;
        public string xTestingDate;
        public string xTestedBy;
        public string xSampledBy;
        public string xDocNo;
        public string xID;
        public string xUserId;
        public List<LTSandGradationDetail> xDetails = new List<LTSandGradationDetail>();

        public LTSandGradation(string xxLocation, string xxSource, string xxProposedUse, string xxSampleWt, string xxSamplingDate, string xxTestingDate, string xxTestedBy, string xxSampledBy, string xxDocNo, List<LTSandGradationDetail> xxDetails, string xxUserId)
        {
            xLocation = xxLocation;
            xSource = xxSource;
            xProposedUse = xxProposedUse;
            xSampleWt = xxSampleWt;
            xSamplingDate = xxSamplingDate;
            xTestingDate = xxTestingDate;
            xTestedBy = xxTestedBy;
            xSampledBy = xxSampledBy;
            xDocNo = xxDocNo;
            xDetails = xxDetails;
            xUserId = xxUserId;
        }
        public LTSandGradation()
        {

        }
    }


    /// <summary>
    /// Row of sieve results with three limit columns kept as text. xSeqNo is not set by the
    /// constructor and stays 0.
    /// </summary>
    [System.Serializable]
    public class LTSandGradationDetail
    {
        public string xSandGradetionID;
        public string xSieveSize;
        public double xWtRet;
        public double xCumWtRet;
        public double xPerRet;
        public double xPerPassing;
        public string xSpcLimitZone1;
        public string xSpcLimitZone2;
        public string xSpcLimitZone3;
        public int xSeqNo;
        public string xUserId;

        /// <summary>
        /// xCumWtRet, xPerRet and xPerPassing are stored as passed. No cumulative total is computed
        /// from xWtRet.
        /// </summary>
        public LTSandGradationDetail(string xxSandGradetionID, string xxSieveSize, double xxWtRet, double xxCumWtRet, double xxPerRet, double xxPerPassing, string xxSpcLimitZone1, string xxSpcLimitZone2, string xxSpcLimitZone3, string xxUserId)
        {
            xSandGradetionID = xxSandGradetionID;
            xSieveSize = xxSieveSize;
            xWtRet = xxWtRet;
            xCumWtRet = xxCumWtRet;
            xPerRet = xxPerRet;
            xPerPassing = xxPerPassing;
            xSpcLimitZone1 = xxSpcLimitZone1;
            xSpcLimitZone2 = xxSpcLimitZone2;
            xSpcLimitZone3 = xxSpcLimitZone3;
            xUserId = xxUserId;

        }
        public LTSandGradationDetail()
        {

        }
    }


    /// <summary>
    /// Header for LTConcreteDeliveryDetail rows. Unlike the other headers, its constructor takes no
    /// list and no xID.
    /// </summary>
    [System.Serializable]
    public class LTConcreteDelivery
    {
        public string xLocation;
        public string xTypeofStructure;
        public string xPartofStructure;
        public string xGradeofConcrete;
        public string xRFINo;
        public string xDeliveryDate;
        public string xRequiredQuantity;
        public string xMethodofPour;
        public string xID;
        public string xUserId;
        /// <summary>
        /// The full constructor takes no list, so this initializer is what gives every instance an
        /// empty, non-null xDetails.
        /// </summary>
        public List<LTConcreteDeliveryDetail> xDetails = new List<LTConcreteDeliveryDetail>();

        public LTConcreteDelivery(string xxLocation, string xxTypeofStructure, string xxPartofStructure, string xxGradeofConcrete, string xxRFINo, string xxDeliveryDate, string xxRequiredQuantity, string xxMethodofPour, string xxUserId)
        {
            xLocation = xxLocation;
            xTypeofStructure = xxTypeofStructure;
            xPartofStructure = xxPartofStructure;
            xGradeofConcrete = xxGradeofConcrete;
            xRFINo = xxRFINo;
            xDeliveryDate = xxDeliveryDate;
            xRequiredQuantity = xxRequiredQuantity;
            xMethodofPour = xxMethodofPour;
            xUserId = xxUserId;
        }

        public LTConcreteDelivery()
        {

        }
    }


    /// <summary>
    /// Detail row in which serial number, truck number, times, slump values, quantities and cube
    /// count are all doubles; only xConcreteID, xRemarks and xUserId are text.
    /// </summary>
    [System.Serializable]
    public class LTConcreteDeliveryDetail
    {
        public string xConcreteID;
        public double xSrNo;
        public double xTMNo;
        public double xdispachTime;
        public double xReceivingTime;		
        public double xSlumpValueBatchingPlant;
        public double xSlumpValueSite;		
        public double xPouringTimeStart;		
        public double xPouringTimeFinish;		
        public double xQuantity;
        public double xCumulativeQuantity;
        public double xNoofCubeCasted;
        public string xRemarks;
        public string xUserId;

        /// <summary>
        /// xCumulativeQuantity is stored as given. It is not computed from xQuantity or from other
        /// rows.
        /// </summary>
        public LTConcreteDeliveryDetail(string xxConcreteID, double xxSrNo, double xxTMNo, double xxdispachTime, double xxReceivingTime, double xxSlumpValueBatchingPlant, double xxSlumpValueSite, double xxPouringTimeStart, double xxPouringTimeFinish, double  xxQuantity, double xxCumulativeQuantity, double xxNoofCubeCasted, string xxRemarks, string xxUserId)
        {
            xConcreteID = xxConcreteID;
            xSrNo = xxSrNo;
            xTMNo = xxTMNo;
            xdispachTime = xxdispachTime;
            xReceivingTime = xxReceivingTime;           
            xSlumpValueBatchingPlant = xxSlumpValueBatchingPlant;
            xSlumpValueSite = xxSlumpValueSite;
            xPouringTimeStart = xxPouringTimeStart;
            xPouringTimeFinish = xxPouringTimeFinish;
            xQuantity = xxQuantity;
            xCumulativeQuantity = xxCumulativeQuantity;
            xNoofCubeCasted = xxNoofCubeCasted;
            xRemarks = xxRemarks;
            xUserId = xxUserId;
        }

        public LTConcreteDeliveryDetail()
        {

        }
    }


    /// <summary>
    /// Header for LTSoundnessofCementDetail rows. xID is not set by the full constructor.
    /// </summary>
    [System.Serializable]
    public class LTSoundnessofCement
    {
        public string xStandardConsistency;
        public string xBrandName;
        public string xTypeofCement;
        public string xWeekNo;
        public string xSamplingDate;
        public string xTestingDate;
        public string xID;
        public string xUserId;
        public List<LTSoundnessofCementDetail> xDetails = new List<LTSoundnessofCementDetail>();

        public LTSoundnessofCement(string xxStandardConsistency, string xxBrandName, string xxTypeofCement, string xxWeekNo, string xxSamplingDate, string xxTestingDate, List<LTSoundnessofCementDetail> xxDetails, string xxUserId)
        {
            xStandardConsistency = xxStandardConsistency;
            xBrandName = xxBrandName;
            xTypeofCement = xxTypeofCement;
            xWeekNo = xxWeekNo;
            xSamplingDate = xxSamplingDate;
            xTestingDate = xxTestingDate;
            // Stores the caller's list reference, so a null argument replaces the empty list with
            // null.
            xDetails = xxDetails;
            xUserId = xxUserId;
        }

        public LTSoundnessofCement()
        {

        }
    }

    /// <summary>
    /// Detail row with a mould number, two readings and a difference.
    /// </summary>
    [System.Serializable]
    public class LTSoundnessofCementDetail
    {
        public string xSoundCementID;
        public double xMouldNumber;
        public double xInitialReading;
        public double xFinalReading;
        public double xDifference;
        public string xUserId;

        /// <summary>
        /// xDifference is stored as passed. It is not recomputed from xInitialReading and
        /// xFinalReading, so callers must keep the three consistent.
        /// </summary>
        public LTSoundnessofCementDetail(string xxSoundCementID, double xxMouldNumber, double xxInitialReading, double xxFinalReading, double xxDifference, string xxUserId)
        {

            xSoundCementID = xxSoundCementID;
            xMouldNumber = xxMouldNumber;
            xInitialReading = xxInitialReading;
            xFinalReading = xxFinalReading;
            xDifference = xxDifference;
            xUserId = xxUserId;
        }
        public LTSoundnessofCementDetail()
        {
        }
    }

    /// <summary>
    /// Pairs two names with two double values, xMValue and xCValue, stored unchanged.
    /// </summary>
    [System.Serializable]
    public class LabLookUpTableData
    {
        public string xTbName;
        public string xChName;
        public double xMValue;
        public double xCValue;

        public LabLookUpTableData(string xxTbName, string xxChName, double xxMValue, double xxCValue)
        {
            xTbName = xxTbName;
            xChName = xxChName;
            xMValue = xxMValue;
            xCValue = xxCValue;
        }

        public LabLookUpTableData()
        {
        }
    }

    /// <summary>
    /// Point with coordinates X, Y, Z, values CH and OS, and text PtNo and Code. Each constructor
    /// sets only its own subset; fields it skips stay 0 or null.
    /// </summary>
    [System.Serializable]
    public class gcPoint
    {
        public string PtNo;
        public string Code;
        public double OS;
        public double CH;
        public double Z;
        public double Y;
        public double X;

        /// <summary>
        /// Full overload. The argument order is x, y, z, then Ch and Os, then the two strings.
        /// </summary>
        public gcPoint(double x, double y, double z, double Ch, double Os, string ptno, string code)
        {
            X = x;
            Y = y;
            Z = z;
            CH = Ch;
            OS = Os;
            PtNo = ptno;
            Code = code;
        }

        public gcPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Z, CH and OS stay 0, and PtNo and Code stay null.
        /// </summary>
        public gcPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// Overloads are chosen by argument count, so four doubles land here and the first one
        /// becomes CH, not X. For example new gcPoint(100, 5, 6, 0) gives CH=100, X=5, Y=6, Z=0.
        /// Calls elsewhere in this file, such as LDTHIPPoint's, rely on this order.
        /// </summary>
        public gcPoint(double ch, double x, double y, double z)
        {
            CH = ch;
            X = x;
            Y = y;
            Z = z;
        }

        public gcPoint()
        {
        }
    }



    /// <summary>
    /// Three vertices stored as nine separate doubles, not as point references.
    /// </summary>
    [System.Serializable]
    public class gcTraingle
    {
        public double Z3;
        public double Y3;
        public double X3;
        public double Z2;
        public double Y2;
        public double X2;
        public double Z1;
        public double Y1;
        public double X1;

        public gcTraingle(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3)
        {
            X1 = x1;
            Y1 = y1;
            Z1 = z1;
            X2 = x2;
            Y2 = y2;
            Z2 = z2;
            X3 = x3;
            Y3 = y3;
            Z3 = z3;
        }

        /// <summary>
        /// Copies only X, Y and Z out of each point, so later changes to the points do not reach
        /// the triangle. CH, OS, PtNo and Code are dropped, and a null point throws
        /// NullReferenceException.
        /// </summary>
        public gcTraingle(gcPoint xP1, gcPoint xP2, gcPoint xP3)
        {
            X1 = xP1.X;
            Y1 = xP1.Y;
            Z1 = xP1.Z;

            X2 = xP2.X;
            Y2 = xP2.Y;
            Z2 = xP2.Z;

            X3 = xP3.X;
            Y3 = xP3.Y;
            Z3 = xP3.Z;
        }

        public gcTraingle()
        {
        }
    }



    /// <summary>
    /// Holds a point P together with three points P1 to P3, all by reference.
    /// </summary>
    [System.Serializable]
    public class LDTTriPlusInnPoint
    {
        public gcPoint P;
        public gcPoint P1;
        public gcPoint P2;
        public gcPoint P3;

        /// <summary>
        /// Stores the given references as they are, so changing a passed point later also changes
        /// what this object sees.
        /// </summary>
        public LDTTriPlusInnPoint(gcPoint xP, gcPoint xP1, gcPoint xP2, gcPoint xP3)
        {
            P = xP;
            P1 = xP1;
            P2 = xP2;
            P3 = xP3;
        }

        /// <summary>
        /// Creates three zeroed points so that P1 to P3 are never null when only P is known. Later
        /// code can then write their fields without allocating first.
        /// </summary>
        public LDTTriPlusInnPoint(gcPoint xP)
        {
            P = xP;
            P1 = new gcPoint();
            P2 = new gcPoint();
            P3 = new gcPoint(); 
        }
        public LDTTriPlusInnPoint()
        {
        }
    }


    /// <summary>
    /// Holds one chainage, a left XY pair, a right XY pair and a distance. Remark is not a
    /// constructor parameter and stays null.
    /// </summary>
    [System.Serializable]
    public class gXLine
    {
        public string Remark;
        public double Dist;
        public double YR;
        public double XR;
        public double YL;
        public double XL;
        public double CH;

        /// <summary>
        /// Dist is stored as passed. It is not computed from the left and right coordinates.
        /// </summary>
        public gXLine(double ch, double xl, double yl, double xr, double yr, double dist)
        {
            CH = ch;
            XL = xl;
            YL = yl;
            XR = xr;
            YR = yr;
            Dist = dist;
        }

        public gXLine()
        {
        }
    }


    /// <summary>
    /// Point with a chainage and a remark. V is set by no constructor and stays 0 until assigned.
    /// </summary>
    [System.Serializable]
    public class gStringPoint
    {
        public double V;
        public string Remark;
        public double Z;
        public double Y;
        public double X;
        public double Chainage;

        public gStringPoint(double _Chainage, double _X, double _Y, double _Z, string _Remark)
        {
            Chainage = _Chainage;
            X = _X;
            Y = _Y;
            Z = _Z;
            Remark = _Remark;
        }

        /// <summary>
        /// Chainage stays 0, and Remark gets the placeholder "-" rather than null.
        /// </summary>
        public gStringPoint(double _X, double _Y, double _Z)
        {
            X = _X;
            Y = _Y;
            Z = _Z;
            Remark = "-";
        }

        /// <summary>
        /// Takes X, Y and Z from the point but the chainage from the second argument. The point's
        /// own CH, OS, PtNo and Code are not copied.
        /// </summary>
        public gStringPoint(gcPoint xPoint, double _Chainage)
        {
            X = xPoint.X;
            Y = xPoint.Y;
            Z = xPoint.Z;
            Remark = "-";
            Chainage = _Chainage;
        }

        public gStringPoint()
        {
        }
    }


    /// <summary>
    /// Three XY corners, each with an upper (U) and lower (L) height, plus Cut and Fill values.
    /// Everything is stored as passed, with nothing computed.
    /// </summary>
    [Serializable]
    public class gPrism
    {
        public double Fill;
        public double Cut;
        public double Z3L;
        public double Z3U;
        public double Z2L;
        public double Z2U;
        public double Z1L;
        public double Z1U;
        public double Y3;
        public double X3;
        public double Y2;
        public double X2;
        public double Y1;
        public double X1;

        public gPrism(double x1, double y1, double z1U, double z1L, double x2, double y2, double z2U, double z2L, double x3, double y3, double z3U, double z3L, double cut, double fill)
        {
            Fill = fill;
            Cut = cut;
            Z3L = z3L;
            Z3U = z3U;
            Y3 = y3;
            X3 = x3;
            Z2L = z2L;
            Z2U = z2U;
            Y2 = y2;
            X2 = x2;
            Z1L = z1L;
            Z1U = z1U;
            Y1 = y1;
            X1 = x1;
        }

        public gPrism()
        {
        }
    }

    /// <summary>
    /// Point of a numbered sequence, where ContNo groups points and SeqNo orders them inside a
    /// group. V is set by no constructor and stays 0.
    /// </summary>
    [System.Serializable]
    public class gContourPoints
    {
        public int V;
        public double Z;
        public double Y;
        public double X;
        public int SeqNo;
        public int ContNo;

        public gContourPoints(int xContNo, int xSeqNo, double x, double y, double z)
        {
            ContNo = xContNo;
            SeqNo = xSeqNo;
            X = x;
            Y = y;
            Z = z;
        }

        public gContourPoints()
        {

        }
    }

    /// <summary>
    /// Centre-line point. Theta and Beta are set by no constructor here, and each constructor sets
    /// a different subset of the rest.
    /// </summary>
    [System.Serializable]
    public class LDTCLPoint
    {
        public double CH;
        public double X;
        public double Y;
        public double Z;
        public double Theta;
        public double Beta;
        public double LE;
        public double RE;
        public string Remark;

        /// <summary>
        /// LE and RE stay 0 with this overload.
        /// </summary>
        public LDTCLPoint(double ch, double x, double y, double z, string remark)
        {
            CH = ch;
            X = x;
            Y = y;
            Z = z;
            Remark = remark;
        }

        /// <summary>
        /// Remark is given the placeholder "-" because this overload takes no remark text.
        /// </summary>
        public LDTCLPoint(double ch, double x, double y, double z, double le, double re)
        {
            RE = re;
            LE = le;
            CH = ch;
            X = x;
            Y = y;
            Z = z;
            Remark = "-";
        }

        public LDTCLPoint()
        {
        }
    }


    /// <summary>
    /// Row of cut and fill values at one chainage. Every value, the averages and running totals
    /// included, is computed by the caller and stored unchanged. This is the only class here
    /// without an empty constructor.
    /// </summary>
    [System.Serializable]
    public class LDTVolumeReportCS
    {
        public double CH;
        public double CutArea;
        public double FillArea;
        public double AvgCutArea;
        public double AvgFillArea;
        public double Length;
        public double CutVolume;
        public double FillVolume;
       
        public double TotalCut;
        public double TotalFill;

        public LDTVolumeReportCS(double ch, double cutarea, double fillarea,double avgcutarea,double avgfillarea ,double length, double cutvol, double fillvol,double totcut, double totfill)
        {
            CH = ch;
            CutArea = cutarea;
            FillArea = fillarea;
            AvgCutArea = avgcutarea;
            AvgFillArea = avgfillarea;
            Length = length;
            CutVolume = cutvol;
            FillVolume = fillvol;
            TotalCut = totcut;
            TotalFill = totfill;
        }
    }


    /// <summary>
    /// Cross-section point holding offset, chainage, height and an integer flag, all stored as
    /// passed.
    /// </summary>
    [System.Serializable]
    public class LDTCSPoint
    {
        public double OS;
        public double CH;
        public double Z;
        public int PktFlag;

        public LDTCSPoint(double os, double ch, double z, int pktflag)
        {
            OS = os;
            CH = ch;
            Z = z;
            PktFlag = pktflag;
        }

        public LDTCSPoint()
        {
        }
    }


    /// <summary>
    /// Line between two points. It keeps the gcPoint references themselves, so moving either point
    /// moves the line.
    /// </summary>
    [System.Serializable]
    public class LDTLine
    {
        public gcPoint P1;
        public gcPoint P2;

        public LDTLine()
        {
        }

        public LDTLine(gcPoint xP1, gcPoint xP2)
        {
            P1 = xP1;
            P2 = xP2;
        }
    }


    /// <summary>
    /// Point holding curve inputs (R, LS1, LS2, E, V, FB) next to derived curve values and four
    /// gcPoint markers. CLCh and LS2 are set by no constructor here.
    /// </summary>
    [System.Serializable]
    public class LDTHIPPoint
    {
        public double CH;
        public double X;
        public double Y;
        public double R;
        public double LS1;
        public double LS2;
        public double FB;
        public double E;

        public double V;
        public int xSide;
        public double TL;
        public double AD;
        public double Shift;
        public double Lc;
        public double Delta;
        public double Theta;
        public double CLCh;

        /// <summary>
        /// Each marker starts at the point's own CH, X and Y with Z = 0, through gcPoint's (ch, x,
        /// y, z) overload. Code that reads them before any curve values are worked out therefore
        /// sees this point's position.
        /// </summary>
        public gcPoint mPtTanToSp;
        public gcPoint mPtSpToArc;
        public gcPoint mPtArcToSp;
        public gcPoint mPtSpToTan;

        public bool CurveOverLap;

        /// <summary>
        /// Sets the inputs and zeroes FB. xSide, TL, AD, Shift, Lc, Delta and Theta are not touched
        /// here, though as fields they already default to 0.
        /// </summary>
        public LDTHIPPoint(double ch, double x, double y, double r, double ls1, double v, double e)
        {
            CH = ch;
            X = x;
            Y = y;
            E = e;
            LS1 = ls1;
            R = r;
            FB = 0;
            V = v;

            mPtTanToSp = new gcPoint(ch, x, y, 0);
            mPtSpToArc = new gcPoint(ch, x, y, 0);
            mPtArcToSp = new gcPoint(ch, x, y, 0);
            mPtSpToTan = new gcPoint(ch, x, y, 0);
            CurveOverLap = false;
        }

        /// <summary>
        /// Same as the seven-argument overload except that E and V are set to 0.
        /// </summary>
        public LDTHIPPoint(double ch, double x, double y, double r, double ls1)
        {
            CH = ch;
            X = x;
            Y = y;
            E = 0;
            LS1 = ls1;
            R = r;
            FB = 0;
            V = 0;

            mPtTanToSp = new gcPoint(ch, x, y, 0);
            mPtSpToArc = new gcPoint(ch, x, y, 0);
            mPtArcToSp = new gcPoint(ch, x, y, 0);
            mPtSpToTan = new gcPoint(ch, x, y, 0);
            CurveOverLap = false;
        }

        /// <summary>
        /// Point with no curve: R and LS1 are 0, and every derived curve value is zeroed
        /// explicitly.
        /// </summary>
        public LDTHIPPoint(double ch, double x, double y)
        {
            CH = ch;
            X = x;
            Y = y;
            E = 0;
            LS1 = 0;
            R = 0;
            FB = 0;
            V = 0;

            mPtTanToSp = new gcPoint(ch, x, y, 0);
            mPtSpToArc = new gcPoint(ch, x, y, 0);
            mPtArcToSp = new gcPoint(ch, x, y, 0);
            mPtSpToTan = new gcPoint(ch, x, y, 0);
            CurveOverLap = false;

            xSide = 0;
            TL = 0;
            AD = 0;
            Shift = 0;
            Lc = 0;
            Delta = 0;
            Theta = 0;

        }

        /// <summary>
        /// Overload without a chainage: CH is 0, and so is the CH of every marker.
        /// </summary>
        public LDTHIPPoint(double x, double y)
        {
            X = x;
            Y = y;
            CH = 0;
            E = 0;
            LS1 = 0;
            R = 0;
            FB = 0;
            V = 0;

            mPtTanToSp = new gcPoint(0, x, y, 0);
            mPtSpToArc = new gcPoint(0, x, y, 0);
            mPtArcToSp = new gcPoint(0, x, y, 0);
            mPtSpToTan = new gcPoint(0, x, y, 0);
            CurveOverLap = false;
        }
        /// <summary>
        /// Even the empty constructor allocates the four markers, with all fields 0, so they are
        /// never null on any constructed instance.
        /// </summary>
        public LDTHIPPoint()
        {
            mPtTanToSp = new gcPoint();
            mPtSpToArc = new gcPoint();
            mPtArcToSp = new gcPoint();
            mPtSpToTan = new gcPoint();
        }

        /// <summary>
        /// Clears the derived curve values and puts the four markers back on the point's current
        /// CH, X and Y. R, LS1, LS2, E, V, FB and CLCh are left as they are, so the curve can be
        /// worked out again from the same inputs.
        /// </summary>
        public void ReSetCurveData()
        {
            xSide = 0;
            TL = 0;
            AD = 0;
            Shift = 0;
            Lc = 0;
            Delta = 0;
            Theta = 0;

            
            // New gcPoint objects are created rather than the old ones being edited, so any code
            // still holding the previous marker references keeps the old positions.
            mPtTanToSp = new gcPoint(CH, X, Y, 0);
            mPtSpToArc = new gcPoint(CH, X, Y, 0);
            mPtArcToSp = new gcPoint(CH, X, Y, 0);
            mPtSpToTan = new gcPoint(CH, X, Y, 0);
            CurveOverLap = false;
        }
    }



    /// <summary>
    /// Same kind of curve point, but with every value held as text, plus a gcPoint used as an
    /// insertion position.
    /// </summary>
    [System.Serializable]
    public class LDTHIPPointSTR
    {
        public string HIPNo;
        public string CLCh;
        public string X;
        public string Y;
        public string R;
        public string LS1;
        public string LS2;

        public gcPoint mBlockInsPoint;
        public string mPtTanToSpCh;
        public string mPtSpToArcCh;
        public string mPtArcToSpCh;
        public string mPtSpToTanCh;
        public string Speed;
        public string Delta;
        public string Lc;
        public string Shift;
        public string E;
        public string TL;
        public string xSuperE;
        public string xSide;
        public string FB;
        public string CH;
        public string V;
        public string AD;
        public string Theta;

        public LDTHIPPointSTR(string hipno, string clch, string x, string y, string r, string ls1, string ls2, string xPtTanToSpCh, string xPtSpToArcCh, string xPtArcToSpCh, string xPtSpToTanCh, string speed, string delta, string lc, string shift, string e, string tl, string xsupere, string xside, string fb, string ch, string v, string ad, string theta)
        {
            HIPNo = hipno;
            CLCh = clch;
            X = x;
            Y = y;
            R = r;
            LS1 = ls1;
            LS2 = ls2;
            mPtTanToSpCh = xPtTanToSpCh;
            mPtSpToArcCh = xPtSpToArcCh;
            mPtArcToSpCh = xPtArcToSpCh;
            mPtSpToTanCh = xPtSpToTanCh;
            Speed = speed;
            Delta = delta;
            Lc = lc;
            Shift = shift;
            E = e;
            TL = tl;
            xSuperE = xsupere;
            xSide = xside;
            FB = fb;
            CH = ch;
            V = v;
            AD = ad;
            Theta = theta;
            mBlockInsPoint = new gcPoint(Convert.ToDouble(x), Convert.ToDouble(y), 0);
        }
        /// <summary>
        /// Leaves mBlockInsPoint null, so ReSetInsPoint needs the point assigned first on objects
        /// built this way.
        /// </summary>
        public LDTHIPPointSTR()
        {
        }

        /// <summary>
        /// Moves the existing insertion point in place, changing X and Y only; Z and the text
        /// fields X and Y are left unchanged.
        /// </summary>
        public void ReSetInsPoint(double x, double y)
        {
            mBlockInsPoint.X = x;
            mBlockInsPoint.Y = y;
        }
    }






   

   /// <summary>
   /// Grid cell with two heights at each of four corners: Zn1 is the first set and Zn2 the second,
   /// with -99999 marking a missing height. MF is set by no constructor here and stays 0 until
   /// assigned, and LDTRepGridVol multiplies volumes by it.
   /// </summary>
   [Serializable]
    public class LDTVolCalCell
    {
        public double X;
        public double Y;
        public double MF;
        public double Z11;
        public double Z12;
        public double Z21;
        public double Z22;
        public double Z31;
        public double Z32;
        public double Z41;
        public double Z42;

        /// <summary>
        /// The first constructor sets IsValid to true and the second takes it as an argument;
        /// nothing in this class reads it.
        /// </summary>
        public bool IsValid;
        public int InBnd1;
        public int InBnd2;
        public int InBnd3;
        public int InBnd4;
        public int InBndC;

        /// <summary>
        /// Only corner 1 is known. Corners 2 to 4 get the -99999 marker for both heights and -1 for
        /// their InBnd values, so AvgHByExt fills them and AvgHWOExt returns 0.
        /// </summary>
        public LDTVolCalCell(double x1, double y1, double _Z11, double _Z12, int _InBnd1, int _InBndC)
        {
            X = x1;
            Y = y1;
            Z11 = _Z11;
            Z12 = _Z12;
            IsValid = true;
            InBnd1 = _InBnd1;
            InBndC = _InBndC;

            InBnd2 = -1;
            InBnd3 = -1;
            InBnd4 = -1;
            Z21 = -99999;
            Z22 = -99999;
            Z31 = -99999;
            Z32 = -99999;
            Z41 = -99999;
            Z42 = -99999;
        }

        /// <summary>
        /// This overload does not set Z21 to Z42, so they stay 0 instead of -99999. AvgHByExt and
        /// AvgHWOExt then treat them as real heights of 0 rather than as missing.
        /// </summary>
        public LDTVolCalCell(double x1, double y1, double _Z11, double _Z12, int _InBnd1, int _InBndC, bool _IsValid)
        {
            X = x1;
            Y = y1;
            Z11 = _Z11;
            Z12 = _Z12;
            IsValid = _IsValid;
            InBnd1 = _InBnd1;
            InBndC = _InBndC;

            InBnd2 = -1;
            InBnd3 = -1;
            InBnd4 = -1;
        }

        public LDTVolCalCell()
        {
        }

        /// <summary>
        /// Average difference between the first and second height sets, filling missing corners
        /// from the mean of the known ones in each set. It overwrites the Z fields, so a second
        /// call sees the filled values. For example Z11=10, Z21=12 with Z31 and Z41 missing gives a
        /// mean of 11, which fills Z31 and Z41; with all Zn2 at 8 the result is (2+4+3+3)/4 = 3.
        /// </summary>
        public double AvgHByExt()
        {
            int xTotalCntZ1 = 0;
            int xTotalCntZ2 = 0;
            double xSumZ1 = 0;
            double xSumZ2 = 0;

            // Strict > means that only heights above -99999 are counted. A value exactly -99999 is
            // treated as missing and filled below.
            if (Z11 > -99999)
            {
                xSumZ1 = xSumZ1 + Z11;
                xTotalCntZ1++;
            }
            if (Z21 > -99999)
            {
                xSumZ1 = xSumZ1 + Z21;
                xTotalCntZ1++;
            }
            if (Z31 > -99999)
            {
                xSumZ1 = xSumZ1 + Z31;
                xTotalCntZ1++;
            }
            if (Z41 > -99999)
            {
                xSumZ1 = xSumZ1 + Z41;
                xTotalCntZ1++;
            }


            // With no known first-set height the method returns 0 before changing any field.
            if (xTotalCntZ1 == 0) return 0;
            double xAvgZ1 = xSumZ1 / xTotalCntZ1;

            // Filling matches -99999 exactly, so a value below it is neither counted in the mean
            // nor replaced, and it still enters the final difference.
            if (Z11 == -99999)
            {
                Z11 = xAvgZ1;
            }
            if (Z21 == -99999)
            {
                Z21 = xAvgZ1;
            }
            if (Z31 == -99999)
            {
                Z31 = xAvgZ1;
            }
            if (Z41 == -99999)
            {
                Z41 = xAvgZ1;
            }



            if (Z12 > -99999)
            {
                xSumZ2 = xSumZ2 + Z12;
                xTotalCntZ2++;
            }
            if (Z22 > -99999)
            {
                xSumZ2 = xSumZ2 + Z22;
                xTotalCntZ2++;
            }
            if (Z32 > -99999)
            {
                xSumZ2 = xSumZ2 + Z32;
                xTotalCntZ2++;
            }
            if (Z42 > -99999)
            {
                xSumZ2 = xSumZ2 + Z42;
                xTotalCntZ2++;
            }


            // Returning here leaves the first-set heights already filled while the second set is
            // unchanged.
            if (xTotalCntZ2 == 0) return 0;
            double xAvgZ2 = xSumZ2 / xTotalCntZ2;

            if (Z12 == -99999)
            {
                Z12 = xAvgZ2;
            }
            if (Z22 == -99999)
            {
                Z22 = xAvgZ2;
            }
            if (Z32 == -99999)
            {
                Z32 = xAvgZ2;
            }
            if (Z42 == -99999)
            {
                Z42 = xAvgZ2;
            }


            // The divisor is always 4, because after filling every corner has both heights. The
            // result is rounded to 4 decimal places; a positive value means the first set is
            // higher.
            double Avg = Math.Round((((Z11 - Z12) + (Z21 - Z22) + (Z31 - Z32) + (Z41 - Z42)) / 4), 4);


            return Avg;
        }

        /// <summary>
        /// Average difference without filling: returns 0 if any of the eight heights is exactly
        /// -99999, and never changes any field.
        /// </summary>
        public double AvgHWOExt()
        {
            double Avg = 0;

            if (Z11 == -99999) return Avg;
            if (Z21 == -99999) return Avg;
            if (Z31 == -99999) return Avg;
            if (Z41 == -99999) return Avg;

            if (Z12 == -99999) return Avg;
            if (Z22 == -99999) return Avg;
            if (Z32 == -99999) return Avg;
            if (Z42 == -99999) return Avg;

            // Same formula and rounding as AvgHByExt. With Z11..Z41 = 10 and Z12..Z42 = 9.5 it
            // returns 0.5.
            return Avg = Math.Round((((Z11 - Z12) + (Z21 - Z22) + (Z31 - Z32) + (Z41 - Z42)) / 4), 4);

        }

    }

    /// <summary>
    /// Volume result for one grid cell: the cell's heights, its average difference, the grid steps
    /// and either a cut or a fill volume.
    /// </summary>
    [System.Serializable]
    public class LDTRepGridVol
    {
        public double Z11;
        public double Z12;
        public double Z21;
        public double Z22;
        public double Z31;
        public double Z32;
        public double Z41;
        public double Z42;
        public double CutVol;
        public double FillVol;
        public double AvgH;
        public double Y;
        public double X;
        public double MF;
        public double XInc;
        public double YInc;

        /// <summary>
        /// AvgH is computed before the heights are copied, so with Ext = true the copied Z values
        /// already include the filled corners, and the passed cell itself is changed.
        /// </summary>
        public LDTRepGridVol(LDTVolCalCell xCell, double _XInc, double _YInc, bool Ext)
        {
            X = xCell.X;
            Y = xCell.Y;
            if (Ext)
            {
                AvgH = xCell.AvgHByExt();
            }
            else
            {
                AvgH = xCell.AvgHWOExt();
            }

            Z11 = xCell.Z11;
            Z12 = xCell.Z12;
            Z21 = xCell.Z21;
            Z22 = xCell.Z22;
            Z31 = xCell.Z31;
            Z32 = xCell.Z32;
            Z41 = xCell.Z41;
            Z42 = xCell.Z42;
            CutVol = 0;
            FillVol = 0;
            XInc = _XInc;
            YInc = _YInc;
            MF = xCell.MF;
            // The sign of AvgH picks the column. A positive AvgH goes to CutVol; zero or negative
            // goes to FillVol, which is then zero or negative. For example AvgH = 0.5 with XInc =
            // YInc = 2 and MF = 1 gives CutVol = 2, while AvgH = -0.25 gives FillVol = -1.
            if (AvgH > 0)
            {
                CutVol = Math.Round((AvgH * _XInc * _YInc * xCell.MF), 4);
            }
            else
            {
                FillVol = Math.Round((AvgH * _XInc * _YInc * xCell.MF), 4);
            }
        }

        /// <summary>
        /// Leaves every field 0, so nothing is computed for instances built this way.
        /// </summary>
        public LDTRepGridVol()
        {
        }

    }

}
