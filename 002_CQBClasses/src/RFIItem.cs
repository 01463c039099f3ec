/*
 * Serializable RFI entry holding an ID, its text and a sequence number; the full constructor
 * copies the three values as given.
 */
using System;

namespace CQBClasses
{
    [Serializable]
    public class RFIItem
    {
        public string xID;
        public string xRFIItem;
        public int xSeqNo;

        public RFIItem()
        {

        }
        public RFIItem(string xxID, string xxRFIItem, int xxSeqNo)
        {
            xID = xxID;
            xRFIItem = xxRFIItem;
            xSeqNo = xxSeqNo;
        }
    }
}
