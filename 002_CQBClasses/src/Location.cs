/*
 * Two serializable records with public fields and copying constructors. Location ties an xWFID3
 * and xProcID to an xCH text, an xRD value and an xExtLead value, and ProcessorBrand holds an id,
 * name, description, xCode and xSeqNo.
 */
using System;

namespace CQBClasses
{
    [Serializable]
    public class Location
    {
        public string? xProcID;
        public string? xWFID3;
        public string? xCH;
        public double xExtLead;
        public double xRD;
        public string? xRemark = "-";
        public Location()
        {

        }
        /// <summary>
        /// RD and xExtLead are adjacent double parameters, so swapped arguments compile silently;
        /// xRemark overwrites the "-" default even when null.
        /// </summary>
        public Location(string xWFID3, string? xProcID, string? xCH, double RD, double xExtLead, string? xRemark)
        {
            this.xWFID3 = xWFID3;
            this.xProcID = xProcID;
            this.xCH = xCH;
            this.xRD = RD;
            this.xExtLead = xExtLead;
            this.xRemark = xRemark;
        }

    }

    [Serializable]
    public class ProcessorBrand
    {
        public string? xID;
        public string? xName;
        public string? xDescription;
        public string? xCode = "-";
        public int xSeqNo;

        public ProcessorBrand()
        { 
            
        }
        /// <summary>
        /// Without an xCode argument the code stays "-"; the five-argument overload takes xCode as
        /// its second argument.
        /// </summary>
        public ProcessorBrand(string xID, string xName, string xDescription, int xSeqNo)
        {
            this.xID = xID;
            this.xName = xName;
            this.xDescription = xDescription;
            this.xSeqNo = xSeqNo;
            this.xCode = "-";
            
        }
        public ProcessorBrand(string xID, string xCode, string xName, string xDescription, int xSeqNo)
        {
            this.xID = xID;
            this.xName = xName;
            this.xDescription = xDescription;
            this.xSeqNo = xSeqNo;
            this.xCode = xCode;

        }
    }

}
