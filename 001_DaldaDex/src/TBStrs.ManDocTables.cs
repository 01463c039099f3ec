/*
 * Returns a hard-coded column list for one of six table names, each entry a TBStr built from the
 * table name, the column name, an SQL type name, a size string and a fixed "-". The caller passes
 * a table name; the one matching branch fills a fresh list and returns it at once. Any other name,
 * and any exception, yields an empty list, so callers cannot tell an unknown table from a failure.
 */
using CQBClasses;
using System.Collections.Generic;

namespace DaldaDex
{
    public partial class TBStrs
    {
        /// <summary>
        /// Names are compared with ordinal, case-sensitive string equality, so "ptm_mandocs"
        /// matches nothing. A null name also matches no branch and returns an empty list without
        /// throwing.
        /// </summary>
        public static List<TBStr> xGetTBColumns_ManDoc(string xTBName)
        {
            // The bare catch swallows every exception; the only visible result of a failure is an
            // empty list.
            try
            {
                // The list is new on each call, so callers may change it without affecting later
                // calls. At most one branch fills it, because each branch returns.
                List<TBStr> x2Strs = new List<TBStr>();

                // The order of the Add calls is the order of the returned columns. Here xSeqNo
                // comes first, while in PTM_ManDocTypeDtls and PTM_ManDocStatusTypes it comes
                // later.
                if (xTBName == "PTM_ManDocType")
                {
                    // Fixed-size types such as bigint get an empty size string; only varchar and
                    // varbinary columns carry a length.
                    x2Strs.Add(new TBStr("PTM_ManDocType", "xSeqNo", "bigint", "", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocType", "xID", "varchar", "20", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocType", "xCode", "varchar", "500", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocType", "xName", "varchar", "500", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocType", "xNo", "varchar", "500", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocType", "xV1", "varchar", "500", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocType", "xV2", "varchar", "500", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocType", "xV3", "varchar", "500", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocType", "xV4", "varchar", "500", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocType", "xV5", "varchar", "500", "-"));

                    return x2Strs;
                }

                if (xTBName == "PTM_ManDocTypeDtls")
                {
                    x2Strs.Add(new TBStr("PTM_ManDocTypeDtls", "xType", "varchar", "20", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocTypeDtls", "xDocTypeID", "varchar", "20", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocTypeDtls", "xKey", "varchar", "500", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocTypeDtls", "xValue", "varchar", "500", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocTypeDtls", "xSeqNo", "bigint", "", "-"));
                    return x2Strs;
                }

                if (xTBName == "PTM_ManDocStatusTypes")
                {
                    x2Strs.Add(new TBStr("PTM_ManDocStatusTypes", "xID", "varchar", "20", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocStatusTypes", "xName", "varchar", "500", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocStatusTypes", "xSeqNo", "bigint", "", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocStatusTypes", "xFlag", "varchar", "10", "-"));
                    return x2Strs;
                }

                if (xTBName == "PTM_ManDocs")
                {
                    // This is the only table whose list includes a binary column; every other
                    // column in this method is varchar or bigint.
                    x2Strs.Add(new TBStr("PTM_ManDocs", "xDocType", "varchar", "20", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocs", "xID12", "varchar", "20", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocs", "xFileName", "varchar", "1000", "-"));
                    // The size "max" rather than a number gives SQL Server's varbinary(max), so
                    // the column holds file bytes of unbounded length.
                    x2Strs.Add(new TBStr("PTM_ManDocs", "xDocData", "varbinary", "max", "-"));
                    // Timestamps and dates are described as varchar(20) text, not as date types,
                    // in this table and the others.
                    x2Strs.Add(new TBStr("PTM_ManDocs", "xTimeStamp", "varchar", "20", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocs", "xUserName", "varchar", "200", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocs", "xRevisionNo", "varchar", "20", "-"));
                    return x2Strs;
                }

                if (xTBName == "PTM_ManDocStatus")
                {
                    x2Strs.Add(new TBStr("PTM_ManDocStatus", "xStatusTypeID", "varchar", "20", "-"));
                    // xDocID12 has the same type and width, varchar(20), as xID12 in PTM_ManDocs.
                    x2Strs.Add(new TBStr("PTM_ManDocStatus", "xDocID12", "varchar", "20", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocStatus", "xDate", "varchar", "20", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocStatus", "xTimestamp", "varchar", "20", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocStatus", "xV1", "varchar", "500", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocStatus", "xV2", "varchar", "500", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocStatus", "xV3", "varchar", "500", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocStatus", "xV4", "varchar", "500", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocStatus", "xV5", "varchar", "500", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocStatus", "xV6", "varchar", "500", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocStatus", "xV7", "varchar", "500", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocStatus", "xV8", "varchar", "500", "-"));
                    return x2Strs;
                }

                if (xTBName == "PTM_ManDocRel")
                {
                    x2Strs.Add(new TBStr("PTM_ManDocRel", "xDocID12", "varchar", "20", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocRel", "xStartDate", "varchar", "20", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocRel", "xEndDate", "varchar", "20", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocRel", "xStartUserID", "varchar", "20", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocRel", "xEndUserID", "varchar", "20", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocRel", "xRemark", "varchar", "20", "-"));
                    x2Strs.Add(new TBStr("PTM_ManDocRel", "xTimeStamp", "varchar", "20", "-"));
                    return x2Strs;
                }

                // This is reached when no table name matched, for example "PTM_ManDoc" without the
                // trailing "s".
                return new List<TBStr>();
            }
            catch
            {
                // The fallback here matches the unknown-name result, an empty list.
                return new List<TBStr>();
            }
        }
    }
}
