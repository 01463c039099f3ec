/*
 * Serializable layer-like record holding a name, colour, line type and weight, a number, a
 * sequence number, and show and lock flags.
 */
using System;

namespace CQBClasses
{
    [Serializable]
    public class KXLevel
    {
        /// <summary>
        /// The weight is fixed to "LW_BYLAYER" and xShow to true. The lock flag is false when the
        /// argument is omitted.
        /// </summary>
        public KXLevel(string gentitylinetype, int xcolor, string xentityname, int xno, int seqno, bool xxLock = false)
        {
            xName = xentityname;
            xColor = xcolor;
            xLineType = gentitylinetype;
            xLineWeight = "LW_BYLAYER";
            xNo = xno;
            SeqNo = seqno;
            xShow = true;
            xLock = xxLock;
        }
        /// <summary>
        /// Both flags are optional, so omitting them gives an unlocked, shown level. The second
        /// parameter is a string, which keeps this overload apart from the first one.
        /// </summary>
        public KXLevel(string xlineweight, string xlinetype, int xcolor, string xentityname, int xxno, int xxseqno, bool xxLock = false, bool xxShow = true)
        {
            xName = xentityname;
            xColor = xcolor;
            xLineType = xlinetype;
            xLineWeight = xlineweight;
            xNo = xxno;
            SeqNo = xxseqno;
            xShow = xxShow;
            xLock = xxLock;
        }
        /// <summary>
        /// The show and lock flags stay false here.
        /// </summary>
        public KXLevel()
        {
        }
        public string xLineWeight;
        public string xName;
        public string xLineType;
        public int xNo;
        public int SeqNo;
        public bool xShow;
        public bool xLock;
        /// <summary>
        /// The initializer survives only the parameterless constructor; both other constructors
        /// replace it with the caller's colour.
        /// </summary>
        public int xColor = -16777216;
    }
}
