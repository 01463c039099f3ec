/*
 * Serializable records with public fields whose constructors only copy or default values, with no
 * calculation done here. ResQty can be filled from an ItemQuantity or from explicit arguments,
 * ResQty1 copies a ResQty and adds xRootResID, xRootComp, xPResID and xPCompName alongside a
 * coefficient, and ResQtyDtl flattens three groups of id, name, comp and unit text with a rate,
 * coefficient and quantity. ResTransQty links an xTranResID to an xProcID with a quantity, and
 * ResConReadFileFormat holds an id, name, key, column text and three V values.
 */
using System;
using System.Xml.Serialization;

namespace CQBClasses
{
    [Serializable]
    public partial class ResQty
    {


        public string? xWFID9 ;
        public string? xItemID ;
        public string? xTaskID ;
        public string? xResID ;
        /// <summary>
        /// None of the constructors in this class assigns xRate, so it starts at 0.
        /// </summary>
        public Double xRate;
        public Double xQuantity;
        public Double xRDFrom;
        public Double xRDTo;
        public string? xDate ;
        public string? xV1 ;
        /// <summary>
        /// Only the parameterless constructor keeps "Direct"; every other constructor here assigns
        /// xCompName from its argument, null included.
        /// </summary>
        public string? xCompName = "Direct" ;
        public bool xCalculated ;
        
        public ResQty()
        {

        }
        /// <summary>
        /// Maps the ItemQuantity's xxRD1 and xxRD2 onto xRDFrom and xRDTo; xTaskID and xDate are
        /// left null.
        /// </summary>
        public ResQty(ItemQuantity xIQ, string xxResId, string xComp)
        {
            xWFID9 = xIQ.xWFID9;
            xItemID = xIQ.xItemID;
            xResID = xxResId;
            xQuantity = xIQ.xQuantity;
            xRDFrom = xIQ.xxRD1;
            xRDTo = xIQ.xxRD2;
            xV1 = xIQ.xV1;
            xCompName = xComp;

        }
        /// <summary>
        /// Sets only the resource id, comp name, date and quantity; xWFID9, xItemID and xTaskID
        /// stay null and the xRD range stays 0 to 0.
        /// </summary>
        public ResQty(string xxResId, string xComp,string xxDate,double xQty)
        {
            xResID = xxResId;
            xCompName = xComp;
            xQuantity = xQty;
            xDate = xxDate;
        }
        /// <summary>
        /// Fills identifiers and quantity, forces the xRD range to 0 to 0 and writes the literal
        /// string "-9999" into xDate; xCalculated stays false.
        /// </summary>
        public ResQty(string xWFID9, string? xItemID, string? xTaskID, string? xResID,
            double xQuantity, string? xV1, string? xxCompName) 
        {

            this.xWFID9 = xWFID9;
            this.xItemID = xItemID;
            this.xTaskID = xTaskID;
            this.xResID = xResID;
            this.xQuantity = xQuantity;
            this.xV1 = xV1;
            xRDFrom = 0;
            xRDTo = 0;
            xDate = "-9999";
            xCompName = xxCompName;


        }
        /// <summary>
        /// The only constructor that takes the xRD range and date from the caller; all ten
        /// arguments are copied unchanged.
        /// </summary>
        public ResQty(string? xWFID9, string? xItemID, string? xTaskID, string? xResID, 
            double xQuantity,double xRDFrom ,double xRDTo ,string? xDate ,string? xV1 , string? xxCompName)
        {

            this.xWFID9 = xWFID9;
            this.xItemID = xItemID;
            this.xTaskID = xTaskID;
            this.xResID = xResID;
            this.xQuantity = xQuantity;
            this.xV1 = xV1;
            this.xRDFrom=xRDFrom;
            this.xRDTo=xRDTo;
            this.xDate=xDate;
            this.xCompName = xxCompName;
        }
        /// <summary>
        /// Same defaults as the seven-argument overload (zero range, xDate "-9999"), with
        /// xCalculated set from the last argument.
        /// </summary>
        public ResQty(string xWFID9, string xItemID, string xTaskID, string xResID,
                 double xQuantity, string xV1, string? xxCompName,bool xxCalculated)
        {

            this.xWFID9 = xWFID9;
            this.xItemID = xItemID;
            this.xTaskID = xTaskID;
            this.xResID = xResID;
            this.xQuantity = xQuantity;
            this.xV1 = xV1;
            xRDFrom = 0;
            xRDTo = 0;
            xDate = "-9999";
            this.xCompName = xxCompName;
            this.xCalculated = xxCalculated;

        }
    }
    [Serializable]
    public class ResQty1
    {
        /// <summary>
        /// Unlike ResQty, every string field starts as "-", so whatever a constructor leaves unset
        /// reads "-" rather than null.
        /// </summary>
        public string? xWFID9 = "-";
        public string? xItemID = "-";
        public string? xTaskID = "-";
        public string? xResID = "-";
        public Double xRate;
        public Double xQuantity;
        public Double xRDFrom;
        public Double xRDTo;
        public string? xDate = "-";
        public string? xV1 = "-";
        public string? xCompName = "Direct";
        public bool xCalculated;
        public double xCoeff;
        public string? xRootResID = "-";
        public string? xRootComp = "-";
        public string? xPResID = "-";
        public string? xPCompName = "-";

        public ResQty1()
        {

        }
        /// <summary>
        /// Copies a ResQty and records the four extra identifiers; xRate and xCoeff are not carried
        /// over and stay 0.
        /// </summary>
        public ResQty1(ResQty xT, string xxRootResID, string xxRootComp, string xxPResID, string xxPCompName)
        {
            xWFID9 = xT.xWFID9;
            xItemID = xT.xItemID;
            xTaskID = xT.xTaskID;
            xResID = xT.xResID;
            
            xQuantity = xT.xQuantity;
            xV1 = xT.xV1;
            xRDFrom = xT.xRDFrom;
            xRDTo = xT.xRDTo;
            xDate = xT.xDate;
            xCompName = xT.xCompName;
            xCalculated = xT.xCalculated;
            xRootResID = xxRootResID;
            xRootComp = xxRootComp;
            xPResID = xxPResID;
            xPCompName = xxPCompName;
        }
        /// <summary>
        /// Builds an entry from identifiers alone: the xxCResID and xxCComp pair goes into xResID
        /// and xCompName, while xWFID9, xItemID, xTaskID, xDate and xV1 keep "-" and the xRD range
        /// stays 0 to 0.
        /// </summary>
        public ResQty1(string xxRootResID, string xxRootComp, string xxPResID,string xxPComp,
                       string xxCResID, string xxCComp, double xxCoeff, double xxQuantity,bool xxCalculated)
        {

            xRootResID = xxRootResID;
            xRootComp = xxRootComp;
            xPResID = xxPResID;
            xPCompName = xxPComp;
            xResID = xxCResID;
            xCompName = xxCComp;
            xCoeff = xxCoeff;
            xQuantity = xxQuantity;
            xCalculated = xxCalculated;   

        }

    }
    [Serializable]
    public class ResQtyDtl
    {
        public string? xMResID ;
        public string? xMResName ;
        public string? xMComp ;
        public string? xMResUnit ;
        public string? xPResID ;
        public string? xPResName ;
        public string? xPCompName ;
        public string? xPResUnit ;
        public string? xCResID ;
        public string? xCResName ;
        public string? xCCompName ;
        public string? xCResUnit;
        public double xCRate ;
        public double xCCoeff ;
        public double xQuantity ;
     
        
        public ResQtyDtl() 
        { 
        }
        /// <summary>
        /// Parameter and field names differ: the xxR group fills the xM fields and xxRate fills
        /// xCRate, while the xxP and xxC groups fill the xP and xC fields in the same id, name,
        /// comp, unit order.
        /// </summary>
        public ResQtyDtl(string? xxRResID, string? xxRResName, string? xxRCompName, string? xxRResUnit,
                         string? xxPResID, string? xxPResName, string? xxPCompName, string? xxPResUnit,
                         string? xxCResID, string? xxCResName, string? xxCCompName, string? xxCResUnit,
                         double xxRate, double xxCCoeff, double xxQuantity)
        {
            xMResID = xxRResID;
            xMResName = xxRResName;
            xMComp = xxRCompName;
            xMResUnit = xxRResUnit;
            xPResID = xxPResID;
            xPResName = xxPResName;
            xPCompName = xxPCompName;
            xPResUnit = xxPResUnit;
            xCResID = xxCResID;
            xCResName = xxCResName;
            xCCompName = xxCCompName;
            xCResUnit = xxCResUnit;
            xCRate = xxRate;
            xCCoeff = xxCCoeff;
            xQuantity = xxQuantity;

        }
        
    }

    /// <summary>
    /// It carries no [Serializable] attribute, unlike the other classes in this file.
    /// </summary>
    public class ResTransQty
    {
        public string? xTranResID ;
        public string? xProcID;
        public double xQuantity;

        public ResTransQty() 
        {
        
        
        }
        public ResTransQty(string xxTranResID,string xxProcID,double xxQuantity)
        { 
            xTranResID=xxTranResID;
            xProcID = xxProcID;
            xQuantity=xxQuantity;

        }
    }
    [Serializable]
    public class ResConReadFileFormat
    {
        public string? xId;
        public string? xName;
        public string? xKey;
        /// <summary>
        /// xColNo is declared as a string, so it holds whatever text is given and is not checked as
        /// a number here.
        /// </summary>
        public string? xColNo;
        
        public string? V1;
        public string? V2;
        public string? V3;
     

        public ResConReadFileFormat() 
        { 
        }
        /// <summary>
        /// Copies all seven arguments unchanged; no field has a default, so the parameterless
        /// constructor leaves every field null.
        /// </summary>
        public ResConReadFileFormat(string? xId,string? xName,string? xKey,string? xColNo,
                                    string? V1,string? V2,string? V3)
        {
            this.xId = xId;
            this.xName = xName;
            this.xKey = xKey;
            this.xColNo = xColNo;
            this.V1 = V1;
            this.V2 = V2;
            this.V3 = V3;
        }

    }
}
