/*
 * Wraps GetTables into named table lists, each requested with a fixed code string, and sends a
 * table name to the column loader that matches its prefix. The lists for codes "7" and "9", and
 * the one that leaves them out, are sorted by xSeqNo; the "4" and "3" lists keep the order
 * GetTables returns. Each method catches any exception and returns an empty list, or null from
 * GetTable, instead of throwing.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public partial class TBStrs
    {

        static public List<V1V2V3> GetTables_MB()
        {
            try
            {
                List<V1V2V3> vStrs = GetTables(new List<string> { "7" });
                // OrderBy is a stable sort, so entries that share an xSeqNo keep the order
                // GetTables returned them in.
                return vStrs.OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<V1V2V3> { };
            }
        }
        static public List<V1V2V3> GetTables_Master()
        {
            try
            {
                List<V1V2V3> vStrs = GetTables(new List<string> { "9" });
                return vStrs.OrderBy(p => p.xSeqNo).ToList();
            }
            catch
            {
                return new List<V1V2V3> { };
            }
        }
        static public List<V1V2V3> GetTables_Prj()
        {
            try
            {
                List<V1V2V3> vStrs = GetTables(new List<string> { });
                // An empty or null xV1 throws here, and the catch then empties the whole result
                // instead of skipping that one entry.
                vStrs.RemoveAll(p => p.xV1.Substring(0, 1) == "7" );
                vStrs.RemoveAll(p => p.xV1.Substring(0, 1) == "9" );
                return vStrs.OrderBy(p => p.xSeqNo).ToList();
            }
            catch 
            {
                return new List<V1V2V3> { };
            }
        }
        static public List<V1V2V3> GetTables_MoApp()
        {
            try
            {
                List<V1V2V3> vStrs = GetTables(new List<string> { "4" });
                return vStrs ;
            }
            catch
            {
                return new List<V1V2V3> { };
            }

        }
        static public List<V1V2V3> GetTables_DWG()
        {
            try
            {
                List<V1V2V3> vStrs = GetTables(new List<string> { "3" });
                return vStrs;
            }
            catch
            {
                return new List<V1V2V3> { };
            }

        }
        static public V1V2V3 GetTable(string xV1)
        {
            try
            {
                // Find returns null when no xV1 matches, the same value the catch returns, so a
                // null result does not separate a missing table from a failure.
                return GetTables(new List<string> { }).Find( p => p.xV1 == xV1);
            }
            catch
            {
                return null ;
            }

        }
        static public  List<TBStr> xGetTBColumns(string xTBName)
        {
            try
            {
                // None of these prefixes begins another, so the order of the branches does not
                // change which loader runs; a null name throws and ends in the empty list.
                if (xTBName.StartsWith("PTM_ManDoc"))
                {
                    return xGetTBColumns_ManDoc(xTBName);
                }
                else if (xTBName.StartsWith("PTM_Lab"))
                {
                    return xGetTBColumns_Lab(xTBName);
                }
                else if (xTBName.StartsWith("PTM_MyBook"))
                {
                    return xGetTBColumns_MyBook(xTBName);
                }
                else if (xTBName.StartsWith("PTM_MoApp"))
                {
                    return xGetTBColumns_MoApp(xTBName);
                }
                else if (xTBName.StartsWith("PTM_Prj"))
                {
                    return xGetTBColumns_Prj(xTBName);
                }
                else
                {
                    return xGetTBColumns1(xTBName);

                }

            }
            catch (Exception)
            {
                return new List<TBStr>();
            }
        }

    }
}
