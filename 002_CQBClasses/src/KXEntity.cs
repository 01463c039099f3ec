/*
 * Serializable drawing-entity settings: type, name, colour, line type and weight, point style and
 * size, show, lock and build flags, a key and ordering numbers. Three constructors fill different
 * subsets and supply fixed strings for the rest. None of them sets gInc, gLOS, gROS or gVerScale,
 * which stay 0 until assigned.
 */
using System;

namespace CQBClasses
{
    [Serializable]
    public class KXEntity
    {
        public KXEntity(string gentitylinetype, string gentitytype, int typeno, bool xlock, short xcolor,
                        bool xshow, bool xbuild, string xentityname, int xno, int seqno)
        {
            gEntityType = gentitytype;
            gEntityName = xentityname;
            gEntityColor = xcolor;
            gEntityLineType = gentitylinetype;
            // This overload has no weight parameter, so the weight is fixed to "LW_BYLAYER". The
            // next overload takes the weight from its first argument instead.
            gEntityLineWeight = "LW_BYLAYER";
            // Point style and size are fixed strings in every parameterised constructor and cannot
            // be passed in.
            gPointStyle = "34";
            gPointSize = "0.1";
            gEntKey = xno;
            SeqNo = seqno;
            Show = xshow;
            Lock = xlock;
            TypeNo = typeno;
            xBuild = xbuild;
        }
        public KXEntity(string gentitylineweight, string gentitylinetype, string gentitytype, int typeno, bool xlock,
                        short xcolor, bool xshow, bool xbuild, string xentityname, int xno, int seqno)
        {
            gEntityType = gentitytype;
            gEntityName = xentityname;
            gEntityColor = xcolor;
            gEntityLineType = gentitylinetype;
            gEntityLineWeight = gentitylineweight;
            gPointStyle = "34";
            gPointSize = "0.1";
            // The key comes from the xno argument.
            gEntKey = xno;
            SeqNo = seqno;
            Show = xshow;
            Lock = xlock;
            TypeNo = typeno;
            xBuild = xbuild;
        }
        /// <summary>
        /// Point shortcut: the type is forced to "PTS" and the line type to "SOLID". It does not
        /// set gEntityLineWeight or xBuild, so they stay null and false.
        /// </summary>
        public KXEntity(int typeno, bool xlock, short xcolor, bool xshow, string xentityname, int xno, int seqno)
        {
            gEntityType = "PTS";
            gEntityName = xentityname;
            gEntityColor = xcolor;
            gEntityLineType = "SOLID";
            gPointStyle = "34";
            gPointSize = "0.1";
            gEntKey = xno;
            SeqNo = seqno;
            Show = xshow;
            Lock = xlock;
            TypeNo = typeno;
        }
        /// <summary>
        /// Leaves every field at its default, including null point style, size and line weight.
        /// </summary>
        public KXEntity()
        {
        }

        public string gEntityLineWeight;
        public string gEntityType;
        public string gEntityName;
        public bool xBuild;
        public short gEntityColor;
        public string gEntityLineType;
        public string gPointStyle;
        public string gPointSize;
        public double gInc;
        public double gLOS;
        public double gROS;
        public double gVerScale;
        public int gEntKey;
        public int SeqNo;
        public bool Show;
        public bool Lock;
        public int TypeNo;
    }
}
