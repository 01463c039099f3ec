using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CQBClasses
{
    /// <summary>
    /// Daily progress report layout that lists which transfer form ids it includes.
    /// </summary>
    [Serializable]
    public class RTFormDefDPR
    {
        public string xID;              //// according to DPR code is made of "RP+ DPRCode + 98"
        public string xStyleName = "-";
        public string xPhaseID = "-";		//// reference from DPRCode
        public string xLstRTID = "-";  //// List of Sys ID  Ex. "=01-02-03-"

        public RTFormDefDPR()
        {
        }

        /// <summary>
        /// The optional arguments default to "-", the same as the field initializers, so leaving
        /// one out keeps the unset marker.
        /// </summary>
        public RTFormDefDPR(string xxID, string xxStyleName = "-", string xxPhaseID = "-", string xxLstRTID = "-")
        {
            xID = xxID;
            xStyleName = xxStyleName;
            xPhaseID = xxPhaseID;
            xLstRTID = xxLstRTID;
        }
    }
}
