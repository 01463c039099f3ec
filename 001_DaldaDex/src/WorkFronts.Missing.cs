using System.Collections.Generic;

namespace DaldaDex
{
    public partial class WorkFronts
    {
        /// <summary>
        /// The main work front (alignment, 3 characters) a work front id belongs to: the first
        /// three characters of the id, "-" when the id is shorter.
        /// </summary>
        public static string xGetMainWFFromID(string xWFID)
        {
            if (xWFID == null || xWFID.Length < 3) return "-";
            return xWFID.Substring(0, 3);
        }
    }
}
