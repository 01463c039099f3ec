/*
 * Defines a style row whose column slots start as fresh RTColumn objects that are not alive, so
 * each reads "-" through xName until it is configured. The ResTransfer constructor reads seven of
 * these column names plus xID into a new row.
 */
using System;
using System.Xml.Serialization;

namespace CQBClasses
{
    [Serializable]
    public class RTFormDef912
    {
        public string xID;                    //// +LOC+YYMMDD+RTFormDef912
        public int xRowSeqNo;
        public int xStyleSeqNo;
        public string xStyleName = "-";
        public string xType = "-";
      
        public RTColumn xItemID = new RTColumn();
        public RTColumn xItemComp = new RTColumn();
        public RTColumn xResID = new RTColumn();
        public RTColumn xResComp = new RTColumn();
        public RTColumn xProc1 = new RTColumn();
        public RTColumn xProc2 = new RTColumn();
        public RTColumn xProc3 = new RTColumn();
        public RTColumn xProc11 = new RTColumn();
        public RTColumn xProc12 = new RTColumn();
        public RTColumn xProc13 = new RTColumn();

        public RTFormDef912() { }
    }

}
