/*
 * Serializable script step: an ID, a name, a sequence number, a command ID and ten string
 * arguments V1 to V10.
 */
using System;

namespace CQBClasses
{
    [Serializable]
    public class KXScript
    {
        /// <summary>
        /// Arguments run from V10 down to V1, then command ID, sequence number, name and ID, the
        /// reverse of the field list. The last parameter, xId, fills xID.
        /// </summary>
        public KXScript(string v10, string v9, string v8, string v7, string v6, string v5, string v4, string v3,
                        string v2, string v1, string xCmdID, int SeqNo, string xName, string xId)
        {
            V10 = v10;
            V9 = v9;
            V8 = v8;
            V7 = v7;
            V6 = v6;
            V5 = v5;
            V4 = v4;
            V3 = v3;
            V2 = v2;
            V1 = v1;
            // this. is needed because the parameters xCmdID and xName have the same names as the
            // fields; without it the parameter would be assigned to itself.
            this.xCmdID = xCmdID;
            xSeqNo = SeqNo;
            this.xName = xName;
            xID = xId;
        }
        public KXScript()
        {
        }

        public string xID;
        public string xName;
        public int xSeqNo;
        public string xCmdID;
        public string V1;
        public string V2;
        public string V3;
        public string V4;
        public string V5;
        public string V6;
        public string V7;
        public string V8;
        public string V9;
        public string V10;
    }
}
