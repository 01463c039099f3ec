/*
 * Holds one stock form definition that links an xID and a style name to a process and a resource.
 * Text fields left unset read "-".
 */
using System;
using System.Xml.Serialization;

namespace CQBClasses
{
    [Serializable]
    public class ResStockFormDef
    {
        public string xID;
        public string xStyleName = "-";
        public string xProcID = "-";
        public string xResID = "-";

        public ResStockFormDef() { }

        public ResStockFormDef(string xxID, string xxStyleName, string xxProcID, string xxResID)
        { xID = xxID; xStyleName = xxStyleName; xProcID = xxProcID; xResID = xxResID; }
    }

}
