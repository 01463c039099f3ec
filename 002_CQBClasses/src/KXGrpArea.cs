/*
 * Serializable link record holding a sequence number, an ID and an item ID, assigned as passed.
 */
using System;
namespace CQBClasses
{
    [Serializable]
    public class KXGrpArea
    {
        public KXGrpArea(int xSeqNo, string xId, string xItemId)
        {
           this.xSeqNo = xSeqNo;
           this.xID = xId;
          this. xItemId = xItemId;
        }
        public KXGrpArea()
        {
        }

        public int xSeqNo;
        public string xID;
        public string xItemId;
    }
}
