/*
 * Picks the column list for a table by matching the table name's prefix, handing the work to a
 * prefix-specific builder or to xGetTBColumns1 as the default.
 */
using CQBClasses;
using System;
using System.Collections.Generic;

namespace DaldaDex
{
    public partial class TBStrs
    {
        public static List<TBStr> xGetTBColumns(string xTBName)
        {
            try
            {
                List<TBStr> iTBStrs = new List<TBStr>();

                // The prefixes are checked in this order, and the first match returns, so a name
                // such as "PTM_LabX" goes to xGetTBColumns_Lab.
                if (xTBName.StartsWith("PTM_ManDoc"))
                {
                    return xGetTBColumns_ManDoc(xTBName);
                }

                if (xTBName.StartsWith("PTM_Lab"))
                {
                    return xGetTBColumns_Lab(xTBName);
                }
                if (xTBName.StartsWith("PTM_MyBook"))
                {
                    return xGetTBColumns_MyBook(xTBName);
                }
                if (xTBName.StartsWith("PTM_MoApp"))
                {
                    return xGetTBColumns_MoApp(xTBName);
                }
                if (xTBName.StartsWith("PTM_Prj"))
                {
                    return xGetTBColumns_Prj(xTBName);
                }
                // Names that match none of the prefixes fall through to here.
                return xGetTBColumns1(xTBName);
            }
            catch (Exception)
            {

                // Any exception, including one from a null xTBName, yields an empty list instead
                // of reaching the caller.
                return new List<TBStr>();
            }
        }
    }
}
