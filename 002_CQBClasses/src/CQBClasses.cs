/*
 * Declares the serializable record classes this program passes around, each made of public fields
 * with a parameterless constructor and, for most, a constructor that fills a subset of the fields.
 * Many string fields start as "-", so an unset value reads as that placeholder rather than null,
 * though some classes leave strings null or use "" instead. Process results nest: one process
 * record holds a list of per-month records, and each month record holds lists of production,
 * consumption, stock and composition entries. MCJobSheet is the one class with behaviour: two
 * methods read and write its string fields by field name, so callers can drive it from a list of
 * column names.
 */
using System;
using System.Collections.Generic;

namespace CQBClasses
{
    //--------------------------

    //--------------------------

    [Serializable]
    public class TBStr
    {
        /// <summary>
        /// All five fields start null when the parameterless constructor is used, because none of
        /// them has an initializer.
        /// </summary>
        public string xName;
        public string xColName;
        public string xColType;
        public string xColSize;
        public string xV1;

        public TBStr()
        {
        }

        /// <summary>
        /// xxV1 is optional and defaults to "-", so a three-column call such as ("T1", "Qty",
        /// "float", "8") stores "-" in xV1, while an explicit null argument stores null.
        /// </summary>
        public TBStr(string xxName, string xxColName, string xxColType, string xxColSize, string xxV1 = "-")
        {
            this.xName = xxName;
            this.xColName = xxColName;
            this.xColType = xxColType;
            this.xColSize = xxColSize;
            this.xV1 = xxV1;
        }
    }

    /// <summary>
    /// Every string field here starts null and xSeqNo starts at 0, since no field has an
    /// initializer.
    /// </summary>
    [Serializable]
    public class RepCustDef
    {
        public string xID12;
        public string xCustName;
        public string xRepName;
        public string xRepType;
        public string xV1;
        public string xV2;
        public string xV3;
        public string xV4;
        public string xV5;
        public string xV6;
        public string xV7;
        public string xV8;
        public string xV9;
        public string xV10;
        public int xSeqNo;

        public RepCustDef()
        {
        }

        /// <summary>
        /// The parameters come in the order ID, customer, report type, report name, sequence, which
        /// differs from the field order (name before type), so positional callers must follow the
        /// parameter list. xV1 to xV10 stay null after this constructor.
        /// </summary>
        public RepCustDef(string xxID12, string xxCustName, string xxRepType, string xxRepName, int xxSeqNo)
        {
            this.xID12 = xxID12;
            this.xCustName = xxCustName;
            this.xRepType = xxRepType;
            this.xRepName= xxRepName;
            this.xSeqNo = xxSeqNo;
        }
    }

    /// <summary>
    /// The field names match the columns of the standard INFORMATION_SCHEMA.COLUMNS view, but every
    /// field is a string, so numeric values such as ORDINAL_POSITION or NUMERIC_SCALE must be
    /// parsed before arithmetic. Compared as text, "10" sorts before "9".
    /// </summary>
    [Serializable]
    public class TBSchema
    {
        public string TABLE_CATALOG;
        public string TABLE_SCHEMA;
        public string TABLE_NAME;
        public string COLUMN_NAME;
        public string ORDINAL_POSITION;
        public string COLUMN_DEFAULT;
        public string IS_NULLABLE;
        public string DATA_TYPE;
        public string CHARACTER_MAXIMUM_LENGTH;
        public string CHARACTER_OCTET_LENGTH;
        public string NUMERIC_PRECISION;
        public string NUMERIC_PRECISION_RADIX;
        public string NUMERIC_SCALE;
        public string DATETIME_PRECISION;
        public string DOMAIN_NAME;

        public TBSchema()
        {

        }
    }

    //-----------------------
    //ResProcMap
    [Serializable]
    public class ResProcMap
    {
        /// <summary>
        /// Only xID gets the "-" initializer in this declaration; xMonthPlan, xMonthExec,
        /// xProcessorID, xResID and xComp start null.
        /// </summary>
        public string xID = "-", xMonthPlan, xMonthExec, xProcessorID, xResID, xComp;
        public double xQty;
        public string xRemark = "-";

        public ResProcMap()
        { }

        /// <summary>
        /// Each field is overwritten, xID and xRemark included, so passing null for either replaces
        /// its "-" default with null.
        /// </summary>
        public ResProcMap(string xxID, string xxMonthPlan, string xxMonthExec, string xxProcessorID, string xxResID, string xxComp, double xxQty, string xxRemark)
        {
            this.xID = xxID;
            this.xMonthPlan = xxMonthPlan;
            this.xMonthExec = xxMonthExec;
            this.xProcessorID = xxProcessorID;
            this.xResID = xxResID;
            this.xComp = xxComp;
            this.xQty = xxQty;
            this.xRemark = xxRemark;
        }
    }
    //----------------
    [Serializable]
    public class ResQtyMo
    {
        /// <summary>
        /// Two month strings, twelve id, name and unit strings, four doubles and a row number, all
        /// left at their type defaults (null, 0.0, 0) until set.
        /// </summary>
        public string PlanMonth, MonthExec;
        public string WFID9, ItemID, MResID, MRes, MComp, PResID, PRes, PComp, CResID, CRes, CComp, Unit;
        public double CCoeff, CQty;
        public double Rate, Amount;
        public int RowNo;

        public ResQtyMo()
        { }

        /// <summary>
        /// Only PlanMonth, MonthExec, CResID, CComp and CQty receive arguments. The M-, P- and
        /// other C- fields, Unit, CCoeff, Rate, Amount and RowNo keep their defaults, so a caller
        /// that needs them must set them afterwards.
        /// </summary>
        public ResQtyMo(string xxMonthPlan, string xxMonthExec, string xxProcessorID, string xxResID, string xxComp, double xxQty)
        {
            this.PlanMonth = xxMonthPlan;
            this.MonthExec = xxMonthExec;
            this.CResID = xxResID;
            this.CComp = xxComp;
            this.CQty = xxQty;
        }
    }
    //============================
    [Serializable]
    public class ProcPerformance
    {
        /// <summary>
        /// xProcID defaults to "-", and the month list is created at declaration, so both
        /// constructors return an object whose list can take Add calls at once without a null
        /// check.
        /// </summary>
        public string xProcID = "-";
        /// <summary>
        /// Nothing here stops two entries from having the same xMonth; a caller that looks up a
        /// month gets whichever match its search reaches first.
        /// </summary>
        public List<MoProcPerformance> xLstMoProcPerformance = new List<MoProcPerformance>();

        public ProcPerformance()
        {
        }

        public ProcPerformance(string xxProcID)
        {
            this.xProcID = xxProcID;
        }
    }

    /// <summary>
    /// Groups one process's data for one month. All nine lists are built at declaration, so a new
    /// instance has nine empty lists, never null ones, whichever constructor runs.
    /// </summary>
    [Serializable]
    public class MoProcPerformance
    {
        public string xProcID = "-";
        public string xMonth = "-";
        public List<ResTransfer> xLstProduction = new List<ResTransfer>();
        public List<ResTransfer> xLstConsumption = new List<ResTransfer>();
        public List<ResTransfer> xLstIVProduction = new List<ResTransfer>();
        public List<ResTransfer> xLstIVConsumption = new List<ResTransfer>();
        public List<ResComposition> xLstResComp = new List<ResComposition>();
        public List<ResStock> xLstOpenStockQty = new List<ResStock>();
        public List<ResStock> xLstCloseStockQty = new List<ResStock>();
        public List<ProcProduction> xLstProcProduction = new List<ProcProduction>();
        public List<ProcConsumption> xLstProcConsumption = new List<ProcConsumption>();

        public MoProcPerformance()
        {
        }

        /// <summary>
        /// Sets only the two keys; the lists remain empty until the caller fills them.
        /// </summary>
        public MoProcPerformance(string xxProcID, string xxMonth)
        {
            this.xProcID = xxProcID;
            this.xMonth = xxMonth;
        }
    }

    /// <summary>
    /// The resource and component strings default to "-" and xQty to 0.0, so the parameterless
    /// constructor gives "-", "-", 0.
    /// </summary>
    [Serializable]
    public class ProcProduction
    {
        public string xResID = "-", xComp = "-";
        public double xQty;

        public ProcProduction()
        {
        }

        public ProcProduction(string xxResID, string xxComp, double xxQty)
        {
            this.xResID = xxResID;
            this.xComp = xxComp;
            this.xQty = xxQty;
        }
    }

    [Serializable]
    public class ProcConsumption
    {
        /// <summary>
        /// Same layout as the production entry, with one extra quantity field.
        /// </summary>
        public string xResID = "-", xComp = "-";
        public double xQty;
        /// <summary>
        /// The constructor does not touch xReConQty, so it stays 0.0 until a caller assigns it.
        /// </summary>
        public double xReConQty;

        public ProcConsumption()
        {
        }

        public ProcConsumption(string xxResID, string xxComp, double xxQty)
        {
            this.xResID = xxResID;
            this.xComp = xxComp;
            this.xQty = xxQty;
        }


    }
    //============================
    [Serializable]
    public class PrjReCon
    {
        public int xSeqNo;
        /// <summary>
        /// xType alone defaults to "" rather than "-", so a check for an unset type has to test for
        /// the empty string, not the placeholder.
        /// </summary>
        public string xType = "", xDate = "-", xV1 = "-", xV2 = "-", xV3 = "-", xV4 = "-", xV5 = "-", xV6 = "-", xV7 = "-", xV8 = "-", xV9 = "-", xV10 = "-", xFont = "-";

        public PrjReCon()
        {
        }
    }
    //-------------------------------
    [Serializable]
    public class ProcProcAssign
    {
        /// <summary>
        /// These four strings have no initializer and start null under the parameterless
        /// constructor.
        /// </summary>
        public string xMachID, xSupID, xStartDate, xTimestamp;
        /// <summary>
        /// xEndDate starts as "99999999", and neither constructor changes it or xID.
        /// </summary>
        public string xID = "-", xEndDate = "99999999", xRemark = "-";

        public ProcProcAssign()
        { }

        /// <summary>
        /// The supervisor comes before the machinery in the parameter list but is stored in xSupID,
        /// declared after xMachID; swapping the two arguments would swap the two ids.
        /// </summary>
        public ProcProcAssign(string xxSupervisor, string xxMachinery, string xxStartDate, string xxRemark)
        {
            this.xMachID = xxMachinery;
            this.xSupID = xxSupervisor;
            this.xStartDate = xxStartDate;
            this.xRemark = xxRemark;
        }
    }
    //--------------------
    [Serializable]
    public class RDCDef
    {
        /// <summary>
        /// The four ints start at 0 and xIsReqD at false when the parameterless constructor is
        /// used.
        /// </summary>
        public int xSeqNo, xColNo, xColSize, xShowSCAll;
        public bool xIsReqD;
        /// <summary>
        /// No constructor assigns xxSeqNo, so it stays 0 unless a caller sets it.
        /// </summary>
        public int xxSeqNo;
        public string xID = "-", xType = "-", xName = "-", xSS = "-";

        public RDCDef()
        {
        }

        /// <summary>
        /// The parameters share the field names, so the "this." prefix is what sends each value to
        /// the field; without it each line would assign a parameter to itself and the fields would
        /// keep their defaults.
        /// </summary>
        public RDCDef(string xID, int xSeqNo, int xColNo, int xColSize, string xType, string xName, string xSS, int xShowSCAll, bool xIsReqD)
        {
            this.xID = xID;
            this.xSeqNo = xSeqNo;
            this.xColNo = xColNo;
            this.xColSize = xColSize;
            this.xType = xType;
            this.xName = xName;
            this.xSS = xSS;
            this.xShowSCAll = xShowSCAll;

            this.xIsReqD = xIsReqD;
        }
    }

    /// <summary>
    /// Holds one stored value, keyed by date, row number and definition id, plus who saved it and
    /// when. Every string defaults to "-" and xRowNo to 0.
    /// </summary>
    [Serializable]
    public class RDCData
    {
        public int xRowNo;
        public string xID = "-", xDate = "-", xDCDefID6 = "-", xValue = "-";

        public string xUserId = "-", xTimestamp = "-", xIFileName = "-", xLatLong = "-";

        public RDCData()
        { }

        /// <summary>
        /// Sets only the user id; xTimestamp stays "-" because this path never stamps the time.
        /// </summary>
        public RDCData(string xxUserID)
        { this.xUserId = xxUserID; }

        /// <summary>
        /// Fills the value and its keys and stamps the time, but leaves xUserId, xID, xIFileName
        /// and xLatLong at "-". A record that needs both the user and the time needs the user
        /// assigned after this call.
        /// </summary>
        public RDCData(string xxDate, int xxRowNo, string xxDCDefID6, string xxValue)
        {
            xDate = xxDate;
            xRowNo = xxRowNo;
            xDCDefID6 = xxDCDefID6;
            xValue = xxValue;

            // Local machine time formatted as a 14-character string: four-digit year, then month,
            // day, 24-hour hour, minute and second, each two digits zero-padded. In this fixed
            // layout, text order follows time order.
            xTimestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
        }
    }

    [Serializable]
    public class RDCDataType
    {
        /// <summary>
        /// xSeqNo starts at 0 and both strings at "-".
        /// </summary>
        public int xSeqNo;
        public string xID = "-", xName = "-";

        public RDCDataType()
        {
        }

        /// <summary>
        /// Sets all three fields, so nothing keeps its default.
        /// </summary>
        public RDCDataType(string xxID, int xxSeqNo, string xxName)
        {
            xID = xxID;
            xSeqNo = xxSeqNo;
            xName = xxName;
        }
    }

    //----------------------

     [Serializable]
    public class LabTestDef
    {
        /// <summary>
        /// Same field layout and defaults as RDCDef, including xxSeqNo, which no constructor sets.
        /// </summary>
        public int xSeqNo, xColNo, xColSize, xShowSCAll;
        public bool xIsReqD;
        public int xxSeqNo;
        public string xID = "-", xType = "-", xName = "-", xSS = "-";

        public LabTestDef()
        {
        }

        /// <summary>
        /// The parameters again share the field names, so "this." is needed for each assignment to
        /// reach its field.
        /// </summary>
        public LabTestDef(string xID, int xSeqNo, int xColNo, int xColSize, string xType, string xName, string xSS, int xShowSCAll, bool xIsReqD)
        {
            this.xID = xID;
            this.xSeqNo = xSeqNo;
            this.xColNo = xColNo;
            this.xColSize = xColSize;
            this.xType = xType;
            this.xName = xName;
            this.xSS = xSS;
            this.xShowSCAll = xShowSCAll;

            this.xIsReqD = xIsReqD;
        }
    }

    [Serializable]
    public class LabTestData
    {
        /// <summary>
        /// Mirrors RDCData field for field, with the same "-" defaults and a row number starting at
        /// 0.
        /// </summary>
        public int xRowNo;
        public string xID = "-", xDate = "-", xDCDefID6 = "-", xValue = "-";

        public string xUserId = "-", xTimestamp = "-", xIFileName = "-", xLatLong = "-";

        public LabTestData()
        { }

        /// <summary>
        /// Fills only xUserId, leaving xTimestamp at "-".
        /// </summary>
        public LabTestData(string xxUserID)
        { this.xUserId = xxUserID; }

        /// <summary>
        /// Fills date, row, definition id and value and stamps the time, leaving the user id and
        /// the remaining strings at "-".
        /// </summary>
        public LabTestData(string xxDate, int xxRowNo, string xxDCDefID6, string xxValue)
        {
            xDate = xxDate;
            xRowNo = xxRowNo;
            xDCDefID6 = xxDCDefID6;
            xValue = xxValue;

            // Same 14-digit local-time format as the other stamped record, so timestamps from the
            // two classes compare the same way.
            xTimestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
        }
    }

    [Serializable]
    public class LabTestDataType
    {
        /// <summary>
        /// Same shape as RDCDataType: an id and a name that default to "-", and a sequence number
        /// that defaults to 0.
        /// </summary>
        public int xSeqNo;
        public string xID = "-", xName = "-";

        public LabTestDataType()
        {
        }

        public LabTestDataType(string xxID, int xxSeqNo, string xxName)
        {
            xID = xxID;
            xSeqNo = xxSeqNo;
            xName = xxName;
        }
    }
    //----------------------
    [Serializable]
    public class FieldBook
    {
        /// <summary>
        /// Both name and file default to "-".
        /// </summary>
        public string xFBName="-", xFBFile = "-";
        /// <summary>
        /// xTimeStamp defaults to "" while xUserID defaults to "-", so checks for an unset value
        /// differ between these two fields.
        /// </summary>
        public string xUserID = "-", xTimeStamp = "";

        public FieldBook()
        {
        }
    }

    //========================
    [Serializable]
    public class HGRep_QtySch
    {
        /// <summary>
        /// Every double starts at 0.0 and SrNo at 0; only Date, Name and Unit have the "-" default.
        /// No field is derived from another here, so totals such as BalQty hold whatever the caller
        /// computes.
        /// </summary>
        public int SrNo;
        public string Date = "-", Name = "-", Unit = "-";
        public double TotalEstQty;
        public double TillLastMonth;
        public double PlanFTM;
        public double AchFTD;
        public double AchFTM;
        public double PCWDFTM;
        public double AskRate;
        public double FTD;
        public double TotalCost;
        public double QtyAch;
        public double PCWorkComp;
        public double BalQty;
        public HGRep_QtySch()
        {
        }
    }
    //===================================

    [Serializable]
    public class RepDPRRTDef
    {
        /// <summary>
        /// A sequence number with a name and value pair, both strings defaulting to "-".
        /// </summary>
        public int xSeqNo;
        public string xName="-", xVal = "-";

        public RepDPRRTDef()
        { }
    }

    //-------------------------------------------
    [Serializable]
    public class RainFallData
    {
        /// <summary>
        /// xID is an int and no constructor sets it, so it stays 0. Rain, temperatures and wind
        /// speed are kept as strings, so a caller must parse them before any arithmetic.
        /// </summary>
        public int xID;
        public string xSNO = "-", xDate = "-", xLocation = "-", xSide = "-", xRain = "-", xTempMax = "-", xTempMin = "-", xWindSpeed = "-", xRemarks = "-";

        public string xTimeStamp = "-", xUserID = "-";

        public RainFallData()
        { }

        /// <summary>
        /// Fills the nine reading fields and leaves xID at 0 and xTimeStamp and xUserID at "-".
        /// Because each assignment names its own field, the min/max order of the assignments has no
        /// effect.
        /// </summary>
        public RainFallData(string xxSNO, string xxDate , string xxLocation , 
            string xxSide , string xxRain , string xxTempMax , string xxTempMin , string xxWindSpeed, string xxRemarks)
        {
            xSNO = xxSNO;
            xDate = xxDate;
            xLocation = xxLocation;
            xSide = xxSide;
            xRain = xxRain;
            xTempMin = xxTempMin;
            xTempMax = xxTempMax;
            xWindSpeed = xxWindSpeed;
            xRemarks = xxRemarks;

        }
    }
    //-------------------
    [Serializable]
    public class MCJobSheet
    {
        /// <summary>
        /// Every string field of the job sheet defaults to "-", so GetValue on a new sheet returns
        /// "-" for any recognised name.
        /// </summary>
        public string Unit = "-", EqCode = "-", EqDesc = "-";
        /// <summary>
        /// The first of four activity slots; slots 2 to 4 repeat these nine fields with the digit
        /// changed, and the name-based methods handle each slot the same way.
        /// </summary>
        public string ActCat1 = "-", 
            ActWBS1 = "-",
            ActHrs1 = "-",
            ActKM1 = "-",
            ActTrip1 = "-",
            ActChFrom1 = "-",
            ActChTo1 = "-",
            ActSide1 = "-",
            ActProdQ1 = "-";
        public string ActCat2 = "-",
            ActWBS2 = "-",
            ActHrs2 = "-",
            ActKM2 = "-",
            ActTrip2 = "-",
            ActChFrom2 = "-",
            ActChTo2 = "-",
            ActSide2 = "-",
            ActProdQ2 = "-";
        public string ActCat3 = "-",
            ActWBS3 = "-",
            ActHrs3 = "-",
            ActKM3 = "-",
            ActTrip3 = "-",
            ActChFrom3 = "-",
            ActChTo3 = "-",
            ActSide3 = "-",
            ActProdQ3 = "-";
        public string ActCat4 = "-",
            ActWBS4 = "-",
            ActHrs4 = "-",
            ActKM4 = "-",
            ActTrip4 = "-",
            ActChFrom4 = "-",
            ActChTo4 = "-",
            ActSide4 = "-",
            ActProdQ4 = "-";
        /// <summary>
        /// Per-sheet totals, meter readings, fuel and balance fields, all held as text whatever
        /// they measure.
        /// </summary>
        public string ProdHrs = "-",
            BDHrs = "-",
            MaHrs = "-",
            IdHrs = "-",
            TotalKm = "-",
            TotalTrip = "-",
            DriverOperEmpNo = "-",
            ShiftInchargeEqpNo = "-",
            HSD = "-",
            MtrReading = "-",
            TankStatus = "-",
            MontlyOpBal = "-",
            MontlyClBal = "-",
            Remarks = "-",
            KMReadStart = "-",
            KMReadClose = "-",
            KMReadDiff = "-",
            KMReadDayClose = "-",
            KMReadNightClose = "-",
            HRSMeterSMR = "-",
            HRSMeterCMR = "-",
            HRSMeterTotal = "-",
            BackHrsDayCMR = "-",
            BackHrsNightCMR = "-",
            RightWrong = "-",
            LogSheetBDHrs = "-",
            Location = "-",
            TotalProdQ = "-";
        public string Blank1 = "-", Blank2 = "-";
        /// <summary>
        /// xIsValid is the only bool and is not reachable through GetValue or xSetValue, so it must
        /// be read and written directly.
        /// </summary>
        public bool xIsValid = true;

        public string Shift = "-";

        public MCJobSheet()
        {

        }

        /// <summary>
        /// Maps a field name to its value through a chain of exact string comparisons. The ==
        /// operator on strings is ordinal and case-sensitive, so "ActHrs3" matches but "acthrs3" or
        /// " ActHrs3" does not. After xSetValue("ActHrs3", "7.5"), GetValue("ActHrs3") returns
        /// "7.5". A new string field needs a branch both here and in xSetValue, or it can only be
        /// reached directly.
        /// </summary>
        public string GetValue(string xName)
        {
            if (xName == "Unit")
                return this.Unit;
            else if (xName == "EqCode")
                return this.EqCode;
            else if (xName == "EqDesc")
                return this.EqDesc;

            else if (xName == "ActCat1")
                return this.ActCat1;
            else if (xName == "ActWBS1")
                return this.ActWBS1;
            else if (xName == "ActHrs1")
                return this.ActHrs1;
            else if (xName == "ActKM1")
                return this.ActKM1;
            else if (xName == "ActTrip1")
                return this.ActTrip1;
            else if (xName == "ActChFrom1")
                return this.ActChFrom1;
            else if (xName == "ActChTo1")
                return this.ActChTo1;
            else if (xName == "ActSide1")
                return this.ActSide1;
            else if (xName == "ActProdQ1")
                return this.ActProdQ1;

            else if (xName == "ActCat2")
                return this.ActCat2;
            else if (xName == "ActWBS2")
                return this.ActWBS2;
            else if (xName == "ActHrs2")
                return this.ActHrs2;
            else if (xName == "ActKM2")
                return this.ActKM2;
            else if (xName == "ActTrip2")
                return this.ActTrip2;
            else if (xName == "ActChFrom2")
                return this.ActChFrom2;
            else if (xName == "ActChTo2")
                return this.ActChTo2;
            else if (xName == "ActSide2")
                return this.ActSide2;
            else if (xName == "ActProdQ2")
                return this.ActProdQ2;

            else if (xName == "ActCat3")
                return this.ActCat3;
            else if (xName == "ActWBS3")
                return this.ActWBS3;
            else if (xName == "ActHrs3")
                return this.ActHrs3;
            else if (xName == "ActKM3")
                return this.ActKM3;
            else if (xName == "ActTrip3")
                return this.ActTrip3;
            else if (xName == "ActChFrom3")
                return this.ActChFrom3;
            else if (xName == "ActChTo3")
                return this.ActChTo3;
            else if (xName == "ActSide3")
                return this.ActSide3;
            else if (xName == "ActProdQ3")
                return this.ActProdQ3;

            else if (xName == "ActCat4")
                return this.ActCat4;
            else if (xName == "ActWBS4")
                return this.ActWBS4;
            else if (xName == "ActHrs4")
                return this.ActHrs4;
            else if (xName == "ActKM4")
                return this.ActKM4;
            else if (xName == "ActTrip4")
                return this.ActTrip4;
            else if (xName == "ActChFrom4")
                return this.ActChFrom4;
            else if (xName == "ActChTo4")
                return this.ActChTo4;
            else if (xName == "ActSide4")
                return this.ActSide4;
            else if (xName == "ActProdQ4")
                return this.ActProdQ4;

            else if (xName == "ProdHrs")
                return this.ProdHrs;
            else if (xName == "BDHrs")
                return this.BDHrs;
            else if (xName == "MaHrs")
                return this.MaHrs;
            else if (xName == "IdHrs")
                return this.IdHrs;
            else if (xName == "TotalKm")
                return this.TotalKm;
            else if (xName == "TotalTrip")
                return this.TotalTrip;
            else if (xName == "DriverOperEmpNo")
                return this.DriverOperEmpNo;
            else if (xName == "ShiftInchargeEqpNo")
                return this.ShiftInchargeEqpNo;
            else if (xName == "HSD")
                return this.HSD;
            else if (xName == "MtrReading")
                return this.MtrReading;
            else if (xName == "TankStatus")
                return this.TankStatus;
            else if (xName == "MontlyOpBal")
                return this.MontlyOpBal;
            else if (xName == "MontlyClBal")
                return this.MontlyClBal;
            else if (xName == "Remarks")
                return this.Remarks;
            else if (xName == "KMReadStart")
                return this.KMReadStart;
            else if (xName == "KMReadClose")
                return this.KMReadClose;
            else if (xName == "KMReadDiff")
                return this.KMReadDiff;
            else if (xName == "KMReadDayClose")
                return this.KMReadDayClose;
            else if (xName == "KMReadNightClose")
                return this.KMReadNightClose;
            else if (xName == "HRSMeterSMR")
                return this.HRSMeterSMR;
            else if (xName == "HRSMeterCMR")
                return this.HRSMeterCMR;
            else if (xName == "HRSMeterTotal")
                return this.HRSMeterTotal;
            else if (xName == "BackHrsDayCMR")
                return this.BackHrsDayCMR;
            else if (xName == "BackHrsNightCMR")
                return this.BackHrsNightCMR;
            else if (xName == "RightWrong")
                return this.RightWrong;
            else if (xName == "LogSheetBDHrs")
                return this.LogSheetBDHrs;
            else if (xName == "Location")
                return this.Location;
            else if (xName == "TotalProdQ")
                return this.TotalProdQ;
            else if (xName == "Blank1")
                return this.Blank1;
            else if (xName == "Blank2")
                return this.Blank2;
            else if (xName == "Shift")
                return this.Shift;

            // Reached for any name not listed, null included, since null equals none of the
            // literals. It returns "", not "-", so a caller can tell an unknown name from an unset
            // known field.
            return "";
        }

        /// <summary>
        /// Mirrors GetValue branch for branch with the same exact, case-sensitive names. An
        /// unrecognised or null name matches no branch and returns without changing anything or
        /// signalling, so a misspelt column name drops its value silently.
        /// </summary>
        public void xSetValue(string xName, string xValue)
        {
            if (xName == "Unit")
                this.Unit = xValue;
            else if (xName == "EqCode")
                this.EqCode = xValue;
            else if (xName == "EqDesc")
                this.EqDesc = xValue;

            else if (xName == "ActCat1")
                this.ActCat1 = xValue;
            else if (xName == "ActWBS1")
                this.ActWBS1 = xValue;
            else if (xName == "ActHrs1")
                this.ActHrs1 = xValue;
            else if (xName == "ActKM1")
                this.ActKM1 = xValue;
            else if (xName == "ActTrip1")
                this.ActTrip1 = xValue;
            else if (xName == "ActChFrom1")
                this.ActChFrom1 = xValue;
            else if (xName == "ActChTo1")
                this.ActChTo1 = xValue;
            else if (xName == "ActSide1")
                this.ActSide1 = xValue;
            else if (xName == "ActProdQ1")
                this.ActProdQ1 = xValue;

            else if (xName == "ActCat2")
                this.ActCat2 = xValue;
            else if (xName == "ActWBS2")
                this.ActWBS2 = xValue;
            else if (xName == "ActHrs2")
                this.ActHrs2 = xValue;
            else if (xName == "ActKM2")
                this.ActKM2 = xValue;
            else if (xName == "ActTrip2")
                this.ActTrip2 = xValue;
            else if (xName == "ActChFrom2")
                this.ActChFrom2 = xValue;
            else if (xName == "ActChTo2")
                this.ActChTo2 = xValue;
            else if (xName == "ActSide2")
                this.ActSide2 = xValue;
            else if (xName == "ActProdQ2")
                this.ActProdQ2 = xValue;

            else if (xName == "ActCat3")
                this.ActCat3 = xValue;
            else if (xName == "ActWBS3")
                this.ActWBS3 = xValue;
            else if (xName == "ActHrs3")
                this.ActHrs3 = xValue;
            else if (xName == "ActKM3")
                this.ActKM3 = xValue;
            else if (xName == "ActTrip3")
                this.ActTrip3 = xValue;
            else if (xName == "ActChFrom3")
                this.ActChFrom3 = xValue;
            else if (xName == "ActChTo3")
                this.ActChTo3 = xValue;
            else if (xName == "ActSide3")
                this.ActSide3 = xValue;
            else if (xName == "ActProdQ3")
                this.ActProdQ3 = xValue;

            else if (xName == "ActCat4")
                this.ActCat4 = xValue;
            else if (xName == "ActWBS4")
                this.ActWBS4 = xValue;
            else if (xName == "ActHrs4")
                this.ActHrs4 = xValue;
            else if (xName == "ActKM4")
                this.ActKM4 = xValue;
            else if (xName == "ActTrip4")
                this.ActTrip4 = xValue;
            else if (xName == "ActChFrom4")
                this.ActChFrom4 = xValue;
            else if (xName == "ActChTo4")
                this.ActChTo4 = xValue;
            else if (xName == "ActSide4")
                this.ActSide4 = xValue;
            else if (xName == "ActProdQ4")
                this.ActProdQ4 = xValue;

            else if (xName == "ProdHrs")
                this.ProdHrs = xValue;
            else if (xName == "BDHrs")
                this.BDHrs = xValue;
            else if (xName == "MaHrs")
                this.MaHrs = xValue;
            else if (xName == "IdHrs")
                this.IdHrs = xValue;
            else if (xName == "TotalKm")
                this.TotalKm = xValue;
            else if (xName == "TotalTrip")
                this.TotalTrip = xValue;
            else if (xName == "DriverOperEmpNo")
                this.DriverOperEmpNo = xValue;
            else if (xName == "ShiftInchargeEqpNo")
                this.ShiftInchargeEqpNo = xValue;
            else if (xName == "HSD")
                this.HSD = xValue;
            else if (xName == "MtrReading")
                this.MtrReading = xValue;
            else if (xName == "TankStatus")
                this.TankStatus = xValue;
            else if (xName == "MontlyOpBal")
                this.MontlyOpBal = xValue;
            else if (xName == "MontlyClBal")
                this.MontlyClBal = xValue;
            else if (xName == "Remarks")
                this.Remarks = xValue;
            else if (xName == "KMReadStart")
                this.KMReadStart = xValue;
            else if (xName == "KMReadClose")
                this.KMReadClose = xValue;
            else if (xName == "KMReadDiff")
                this.KMReadDiff = xValue;
            else if (xName == "KMReadDayClose")
                this.KMReadDayClose = xValue;
            else if (xName == "KMReadNightClose")
                this.KMReadNightClose = xValue;
            else if (xName == "HRSMeterSMR")
                this.HRSMeterSMR = xValue;
            else if (xName == "HRSMeterCMR")
                this.HRSMeterCMR = xValue;
            else if (xName == "HRSMeterTotal")
                this.HRSMeterTotal = xValue;
            else if (xName == "BackHrsDayCMR")
                this.BackHrsDayCMR = xValue;
            else if (xName == "BackHrsNightCMR")
                this.BackHrsNightCMR = xValue;
            else if (xName == "RightWrong")
                this.RightWrong = xValue;
            else if (xName == "LogSheetBDHrs")
                this.LogSheetBDHrs = xValue;
            else if (xName == "Location")
                this.Location = xValue;
            else if (xName == "TotalProdQ")
                this.TotalProdQ = xValue;
            else if (xName == "Blank1")
                this.Blank1 = xValue;
            else if (xName == "Blank2" )
                this.Blank2 = xValue;
            else if (xName == "Shift" )
                this.Shift = xValue;
        }
    }

    /// <summary>
    /// Numeric fields use decimal, int and short with default 0, and strings default to null, not
    /// "-", so code that treats "-" as unset does not apply here.
    /// </summary>
    [Serializable]
    public class SAPMchLog
    {
        public string MANDT, IWERK, IDATE, EQUNR, SHIFT, AUFNR, DRIVE, MDTXT;
        public decimal MENGE;
        public string DRIVE1;
        public decimal ISSUEQ, METERP;
        public string TANK, DRIVE2;
        public decimal EOBRL, DMPRL;
        /// <summary>
        /// TRIP is a short, so it holds only -32768 to 32767, while TRIP1 to TRIP4 are ints.
        /// </summary>
        public short TRIP;
        public string RSWBS1, RSWBS2, RSWBS3, RSWBS4, PRDNQ1, PRDNQ2, PRDNQ3, PRDNQ4, PRDN1, PRDN2, PRDN3, PRDN4;
        public string RSKM1, RSKM2, RSKM3, RSKM4;
        public string SFTIN;
        public decimal ERL2, DRL2, ERL3, DRL3, ERL4, DRL4;
        public string SIDE2, SIDE3, SIDE4, KONTY1, KONTY2, KONTY3, KONTY4;
        public int BD, MAINT, IDLE, SHOUR;
        public string INGRP, SIDE1;
        public int TRIP1, TRIP2, TRIP3, TRIP4;
        public string ZSAV, CRET, POST, CRETBY, CRETON, POSTON, POSTBY, SAVEON, SAVEBY, ZSAVS;
        public decimal CFUEL;
        public string ZLCON, POSIP, RPSIP;
        public decimal PWUNIT, PDQTY;

        public SAPMchLog()
        {

        }
    }

    [Serializable]
    public class MchLogWBS
    {
        /// <summary>
        /// All fields start at 0 or null under the parameterless constructor.
        /// </summary>
        public int ColNo;
        public string DLDate, IDATE, EQUNR, SHIFT, AUFNR, MDTXT, RSWBS;
        public MchLogWBS()
        {

        }

        /// <summary>
        /// Assigns all eight fields from its arguments; the parameters carry an x prefix, so no
        /// "this." is needed.
        /// </summary>
        public MchLogWBS(int xColNo, string xDLDate, string xIDATE, string xEQUNR, string xSHIFT, string xAUFNR, string xMDTXT, string xRSWBS)
        {
            ColNo = xColNo;
            DLDate = xDLDate;
            IDATE = xIDATE;
            EQUNR = xEQUNR;
            SHIFT = xSHIFT;
            AUFNR = xAUFNR;
            MDTXT = xMDTXT;
            RSWBS = xRSWBS;
        }
    }

    [Serializable]
    public class SAPCQPK
    {
        /// <summary>
        /// All nine strings default to "-".
        /// </summary>
        public string xType = "-", xCQID = "-", xSAPID = "-", xLevel = "-", xName = "-", xDesc = "-",
            xV1 = "-", xV2 = "-", xV3 = "-";

        public SAPCQPK()
        {
        }

        /// <summary>
        /// Sets the six descriptive fields and leaves xV1, xV2 and xV3 at "-".
        /// </summary>
        public SAPCQPK(string xxType, string xxCQID, string xxSAPID, string xxLevel, string xxName, string xxDesc)
        {
            xType = xxType;
            xCQID = xxCQID;
            xSAPID = xxSAPID;
            xLevel = xxLevel;
            xName = xxName;
            xDesc = xxDesc;
        }
    }
}
