/*
 * Serializable record like KXCustomRep with one extra column name: an ID, a sequence number, a
 * name, a command and its data, and two extra string values.
 */
using System;

namespace CQBClasses
{
    [Serializable]
    public class KXMergeRep
    {
        /// <summary>
        /// Parameters run in reverse of the field order, starting with v2. Every parameter except
        /// seqno is a string, so swapped arguments compile without complaint.
        /// </summary>
        public KXMergeRep(string v2,string v1, string xcolname, string xcommanddata, string xcommand, string xname, 
                            string xID, int seqno)
        {
            V2 = v2;
            V1 = v1;
            xColName = xcolname;
            xCommandData = xcommanddata;
            xCommand = xcommand;
            xName = xname;
            ID = xID;
            SeqNo = seqno;
        }
        public KXMergeRep()
        {
        }

        public int SeqNo;
        public string ID;
        public string xName;
        public string xCommand;
        public string xCommandData;
        public string xColName;
        public string V1;
        public string V2;
    }
}
