using CQBClasses;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaDex
{
    // Rate-Analysis members moved from the 003 copy (003_DaldaDex/src/DaldaDex/ResQtys.cs): the XML-file
    // based behaviour that 003's kept files and frmRAMain call, beside the database members of this class.
    public partial class ResQtys
    {
        /// <summary>
        /// Save failures are swallowed, so a failed write leaves no trace.
        /// </summary>
        internal static void xSerialize() {
            try {
                BaseFunctions.xXmlSerialize(mLst, mFileName);
            } catch {
            }
        }
        public static void xDeserialize() {
            mLst = new List<ResPCQty>();
            mLst = (List<ResPCQty>)BaseFunctions.xXmlDeserialize(mLst, mFileName);
            // A missing or unreadable file leaves an empty list rather than null.
            if (mLst == null) mLst = new List<ResPCQty>();
        }
    }
}
