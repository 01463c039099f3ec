/*
 * Serializable record of a named command: an ID, a sequence number, the command string and its
 * data, and two extra string values, all stored as passed.
 */
using System;

namespace CQBClasses
{
    [Serializable]
    public class KXCustomRep
    {
        /// <summary>
        /// Parameters run in reverse of the field list, starting with v2 and ending with seqno.
        /// </summary>
        public KXCustomRep(string v2, string v1, string xcommanddata, string xcommand, string xname,
                           string xID, int seqno)
        {
            V2 = v2;
            V1 = v1;
            xCommandData = xcommanddata;
            xCommand = xcommand;
            xName = xname;
            ID = xID;
            SeqNo = seqno;
        }
        /// <summary>
        /// Leaves every field null or zero.
        /// </summary>
        public KXCustomRep()
        {
        }

        public int SeqNo;
        public string ID;
        public string xName;
        public string xCommand;
        public string xCommandData;
        public string V1;
        public string V2;
    }
}
