/*
 * Loads a fixed, hard-coded structure into the database through the open SqlConnection the caller
 * passes in. ReadStr_WFItems builds 140 WFItem rows that link nine parent codes to their child
 * codes and hands them to WFItems.AddRange in a single call. ReadStrWFQty concatenates StQuant
 * rows from a long series of per-group builder methods and hands the combined list to
 * StQuants.AddRange. The builders take no connection and only return in-memory lists. Both loaders
 * catch and discard every exception, so a failed write leaves the caller with no signal.
 */
using BELVOTEC.Exchange;
using BELVOTEC.Interfaces;
using BELVOTECClasses;
using BELVOTECWinUtiles;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
        

        /// <summary>
        /// Builds the full WFItem list in memory and writes it with one WFItems.AddRange call. The
        /// arguments of each row are, in order: a parent code, a child code, four zeros, an integer
        /// and a trailing string. The integers across all rows are 2 to 13 plus 102 to 229, with no
        /// value repeated. A child code may appear under more than one parent, and each such
        /// pairing gets its own integer.
        /// </summary>
        public static void ReadStr_WFItems(SqlConnection DBConn)
        {
            // Any exception, from a WFItem constructor or from the database write, ends in the
            // empty catch below and the method returns normally. If the list fails to build,
            // nothing is written.
            try
            {
                // Collects all rows first, so the database sees one AddRange call with the
                // complete set rather than one call per row.
                List<WFItem> stdResult = new List<WFItem>();

                // 101209101
                stdResult.Add(new WFItem("101209101", "201101101", 0, 0, 0, 0, 102, "-"));
                // Parent 101209101 has twelve children, 201101101 to 201101112, carrying the
                // integers 102 to 113 in the same order. Its child 201101111 is also the third
                // code in every ReadStrWFQty_CUL_FILTER_PITCH row, and its child 201101112 is the
                // third code in every ReadStrWFQty_CUL_NUMBER_PAINT row.
                stdResult.Add(new WFItem("101209101", "201101102", 0, 0, 0, 0, 103, "-"));
                stdResult.Add(new WFItem("101209101", "201101103", 0, 0, 0, 0, 104, "-"));
                stdResult.Add(new WFItem("101209101", "201101104", 0, 0, 0, 0, 105, "-"));
                stdResult.Add(new WFItem("101209101", "201101105", 0, 0, 0, 0, 106, "-"));
                stdResult.Add(new WFItem("101209101", "201101106", 0, 0, 0, 0, 107, "-"));
                stdResult.Add(new WFItem("101209101", "201101107", 0, 0, 0, 0, 108, "-"));
                stdResult.Add(new WFItem("101209101", "201101108", 0, 0, 0, 0, 109, "-"));
                stdResult.Add(new WFItem("101209101", "201101109", 0, 0, 0, 0, 110, "-"));
                stdResult.Add(new WFItem("101209101", "201101110", 0, 0, 0, 0, 111, "-"));
                stdResult.Add(new WFItem("101209101", "201101111", 0, 0, 0, 0, 112, "-"));
                stdResult.Add(new WFItem("101209101", "201101112", 0, 0, 0, 0, 113, "-"));

                // 101209102
                stdResult.Add(new WFItem("101209102", "202101101", 0, 0, 0, 0, 126, "-"));
                // Parent 101209102 has sixteen children, 202101101 to 202101116, with the integers
                // 126 to 141 rising one per row. Parent 101210102 below uses the same sixteen
                // children but starts at 142.
                stdResult.Add(new WFItem("101209102", "202101102", 0, 0, 0, 0, 127, "-"));
                stdResult.Add(new WFItem("101209102", "202101103", 0, 0, 0, 0, 128, "-"));
                stdResult.Add(new WFItem("101209102", "202101104", 0, 0, 0, 0, 129, "-"));
                stdResult.Add(new WFItem("101209102", "202101105", 0, 0, 0, 0, 130, "-"));
                stdResult.Add(new WFItem("101209102", "202101106", 0, 0, 0, 0, 131, "-"));
                stdResult.Add(new WFItem("101209102", "202101107", 0, 0, 0, 0, 132, "-"));
                stdResult.Add(new WFItem("101209102", "202101108", 0, 0, 0, 0, 133, "-"));
                stdResult.Add(new WFItem("101209102", "202101109", 0, 0, 0, 0, 134, "-"));
                stdResult.Add(new WFItem("101209102", "202101110", 0, 0, 0, 0, 135, "-"));
                stdResult.Add(new WFItem("101209102", "202101111", 0, 0, 0, 0, 136, "-"));
                stdResult.Add(new WFItem("101209102", "202101112", 0, 0, 0, 0, 137, "-"));
                stdResult.Add(new WFItem("101209102", "202101113", 0, 0, 0, 0, 138, "-"));
                stdResult.Add(new WFItem("101209102", "202101114", 0, 0, 0, 0, 139, "-"));
                stdResult.Add(new WFItem("101209102", "202101115", 0, 0, 0, 0, 140, "-"));
                stdResult.Add(new WFItem("101209102", "202101116", 0, 0, 0, 0, 141, "-"));

                // 101209103
                stdResult.Add(new WFItem("101209103", "202102101", 0, 0, 0, 0, 174, "-"));
                // Parent 101209103 has sixteen children, 202102101 to 202102116, carrying the
                // integers 174 to 189.
                stdResult.Add(new WFItem("101209103", "202102102", 0, 0, 0, 0, 175, "-"));
                stdResult.Add(new WFItem("101209103", "202102103", 0, 0, 0, 0, 176, "-"));
                stdResult.Add(new WFItem("101209103", "202102104", 0, 0, 0, 0, 177, "-"));
                stdResult.Add(new WFItem("101209103", "202102105", 0, 0, 0, 0, 178, "-"));
                stdResult.Add(new WFItem("101209103", "202102106", 0, 0, 0, 0, 179, "-"));
                stdResult.Add(new WFItem("101209103", "202102107", 0, 0, 0, 0, 180, "-"));
                stdResult.Add(new WFItem("101209103", "202102108", 0, 0, 0, 0, 181, "-"));
                stdResult.Add(new WFItem("101209103", "202102109", 0, 0, 0, 0, 182, "-"));
                // Here the integers do not follow child-code order: children 202102110, 202102111
                // and 202102112 get 184, 185 and 183. Parent 101210103 shows the same pattern with
                // 168, 169 and 167, so rows cannot be renumbered by position without changing
                // these values.
                stdResult.Add(new WFItem("101209103", "202102110", 0, 0, 0, 0, 184, "-"));
                stdResult.Add(new WFItem("101209103", "202102111", 0, 0, 0, 0, 185, "-"));
                stdResult.Add(new WFItem("101209103", "202102112", 0, 0, 0, 0, 183, "-"));
                stdResult.Add(new WFItem("101209103", "202102113", 0, 0, 0, 0, 186, "-"));
                stdResult.Add(new WFItem("101209103", "202102114", 0, 0, 0, 0, 187, "-"));
                stdResult.Add(new WFItem("101209103", "202102115", 0, 0, 0, 0, 188, "-"));
                stdResult.Add(new WFItem("101209103", "202102116", 0, 0, 0, 0, 189, "-"));

                // 101209104
                stdResult.Add(new WFItem("101209104", "203101101", 0, 0, 0, 0, 190, "-"));
                // Parent 101209104 has twenty rows with the integers 190 to 209. Its child codes
                // run from 203101101 to 203101122, but 203101112 and 203101118 are absent.
                stdResult.Add(new WFItem("101209104", "203101102", 0, 0, 0, 0, 191, "-"));
                stdResult.Add(new WFItem("101209104", "203101103", 0, 0, 0, 0, 192, "-"));
                stdResult.Add(new WFItem("101209104", "203101104", 0, 0, 0, 0, 193, "-"));
                stdResult.Add(new WFItem("101209104", "203101105", 0, 0, 0, 0, 194, "-"));
                stdResult.Add(new WFItem("101209104", "203101106", 0, 0, 0, 0, 195, "-"));
                stdResult.Add(new WFItem("101209104", "203101107", 0, 0, 0, 0, 196, "-"));
                stdResult.Add(new WFItem("101209104", "203101108", 0, 0, 0, 0, 197, "-"));
                stdResult.Add(new WFItem("101209104", "203101109", 0, 0, 0, 0, 198, "-"));
                stdResult.Add(new WFItem("101209104", "203101110", 0, 0, 0, 0, 199, "-"));
                stdResult.Add(new WFItem("101209104", "203101111", 0, 0, 0, 0, 200, "-"));
                // Child 203101112 is skipped, but the integer continues at 201 with no gap, so the
                // integers stay contiguous even though the child codes do not.
                stdResult.Add(new WFItem("101209104", "203101113", 0, 0, 0, 0, 201, "-"));
                stdResult.Add(new WFItem("101209104", "203101114", 0, 0, 0, 0, 202, "-"));
                stdResult.Add(new WFItem("101209104", "203101115", 0, 0, 0, 0, 203, "-"));
                stdResult.Add(new WFItem("101209104", "203101116", 0, 0, 0, 0, 204, "-"));
                stdResult.Add(new WFItem("101209104", "203101117", 0, 0, 0, 0, 205, "-"));
                // Child 203101118 is skipped here, and again the integer simply continues (206).
                stdResult.Add(new WFItem("101209104", "203101119", 0, 0, 0, 0, 206, "-"));
                stdResult.Add(new WFItem("101209104", "203101120", 0, 0, 0, 0, 207, "-"));
                stdResult.Add(new WFItem("101209104", "203101121", 0, 0, 0, 0, 208, "-"));
                stdResult.Add(new WFItem("101209104", "203101122", 0, 0, 0, 0, 209, "-"));

                // 101210101
                stdResult.Add(new WFItem("101210101", "201101101", 0, 0, 0, 0, 114, "-"));
                // Parent 101210101 repeats the twelve children of 101209101, 201101101 to
                // 201101112. It uses the integers 114 to 125 instead of 102 to 113, so the same
                // child code carries a different integer under each parent.
                stdResult.Add(new WFItem("101210101", "201101102", 0, 0, 0, 0, 115, "-"));
                stdResult.Add(new WFItem("101210101", "201101103", 0, 0, 0, 0, 116, "-"));
                stdResult.Add(new WFItem("101210101", "201101104", 0, 0, 0, 0, 117, "-"));
                stdResult.Add(new WFItem("101210101", "201101105", 0, 0, 0, 0, 118, "-"));
                stdResult.Add(new WFItem("101210101", "201101106", 0, 0, 0, 0, 119, "-"));
                stdResult.Add(new WFItem("101210101", "201101107", 0, 0, 0, 0, 120, "-"));
                stdResult.Add(new WFItem("101210101", "201101108", 0, 0, 0, 0, 121, "-"));
                stdResult.Add(new WFItem("101210101", "201101109", 0, 0, 0, 0, 122, "-"));
                stdResult.Add(new WFItem("101210101", "201101110", 0, 0, 0, 0, 123, "-"));
                stdResult.Add(new WFItem("101210101", "201101111", 0, 0, 0, 0, 124, "-"));
                stdResult.Add(new WFItem("101210101", "201101112", 0, 0, 0, 0, 125, "-"));

                // 101210102
                stdResult.Add(new WFItem("101210102", "202101101", 0, 0, 0, 0, 142, "-"));
                // Parent 101210102 has sixteen rows for children 202101101 to 202101116, with the
                // integers 142 to 157 in order.
                stdResult.Add(new WFItem("101210102", "202101102", 0, 0, 0, 0, 143, "-"));
                stdResult.Add(new WFItem("101210102", "202101103", 0, 0, 0, 0, 144, "-"));
                stdResult.Add(new WFItem("101210102", "202101104", 0, 0, 0, 0, 145, "-"));
                stdResult.Add(new WFItem("101210102", "202101105", 0, 0, 0, 0, 146, "-"));
                stdResult.Add(new WFItem("101210102", "202101106", 0, 0, 0, 0, 147, "-"));
                stdResult.Add(new WFItem("101210102", "202101107", 0, 0, 0, 0, 148, "-"));
                stdResult.Add(new WFItem("101210102", "202101108", 0, 0, 0, 0, 149, "-"));
                stdResult.Add(new WFItem("101210102", "202101109", 0, 0, 0, 0, 150, "-"));
                stdResult.Add(new WFItem("101210102", "202101110", 0, 0, 0, 0, 151, "-"));
                stdResult.Add(new WFItem("101210102", "202101111", 0, 0, 0, 0, 152, "-"));
                stdResult.Add(new WFItem("101210102", "202101112", 0, 0, 0, 0, 153, "-"));
                stdResult.Add(new WFItem("101210102", "202101113", 0, 0, 0, 0, 154, "-"));
                stdResult.Add(new WFItem("101210102", "202101114", 0, 0, 0, 0, 155, "-"));
                stdResult.Add(new WFItem("101210102", "202101115", 0, 0, 0, 0, 156, "-"));
                stdResult.Add(new WFItem("101210102", "202101116", 0, 0, 0, 0, 157, "-"));

                // 101210103
                stdResult.Add(new WFItem("101210103", "202102101", 0, 0, 0, 0, 158, "-"));
                // Parent 101210103 mirrors 101209103: the same sixteen children, but with the
                // integers 158 to 173 and the same three-row swap near the end.
                stdResult.Add(new WFItem("101210103", "202102102", 0, 0, 0, 0, 159, "-"));
                stdResult.Add(new WFItem("101210103", "202102103", 0, 0, 0, 0, 160, "-"));
                stdResult.Add(new WFItem("101210103", "202102104", 0, 0, 0, 0, 161, "-"));
                stdResult.Add(new WFItem("101210103", "202102105", 0, 0, 0, 0, 162, "-"));
                stdResult.Add(new WFItem("101210103", "202102106", 0, 0, 0, 0, 163, "-"));
                stdResult.Add(new WFItem("101210103", "202102107", 0, 0, 0, 0, 164, "-"));
                stdResult.Add(new WFItem("101210103", "202102108", 0, 0, 0, 0, 165, "-"));
                stdResult.Add(new WFItem("101210103", "202102109", 0, 0, 0, 0, 166, "-"));
                // Children 202102110, 202102111 and 202102112 get 168, 169 and 167, matching the
                // order swap used for 101209103.
                stdResult.Add(new WFItem("101210103", "202102110", 0, 0, 0, 0, 168, "-"));
                stdResult.Add(new WFItem("101210103", "202102111", 0, 0, 0, 0, 169, "-"));
                stdResult.Add(new WFItem("101210103", "202102112", 0, 0, 0, 0, 167, "-"));
                stdResult.Add(new WFItem("101210103", "202102113", 0, 0, 0, 0, 170, "-"));
                stdResult.Add(new WFItem("101210103", "202102114", 0, 0, 0, 0, 171, "-"));
                stdResult.Add(new WFItem("101210103", "202102115", 0, 0, 0, 0, 172, "-"));
                stdResult.Add(new WFItem("101210103", "202102116", 0, 0, 0, 0, 173, "-"));

                // 101210104
                stdResult.Add(new WFItem("101210104", "203101101", 0, 0, 0, 0, 210, "-"));
                // Parent 101210104 mirrors 101209104: the same twenty children with the same two
                // missing codes. It uses the integers 210 to 229, the highest values in the list.
                stdResult.Add(new WFItem("101210104", "203101102", 0, 0, 0, 0, 211, "-"));
                stdResult.Add(new WFItem("101210104", "203101103", 0, 0, 0, 0, 212, "-"));
                stdResult.Add(new WFItem("101210104", "203101104", 0, 0, 0, 0, 213, "-"));
                stdResult.Add(new WFItem("101210104", "203101105", 0, 0, 0, 0, 214, "-"));
                stdResult.Add(new WFItem("101210104", "203101106", 0, 0, 0, 0, 215, "-"));
                stdResult.Add(new WFItem("101210104", "203101107", 0, 0, 0, 0, 216, "-"));
                stdResult.Add(new WFItem("101210104", "203101108", 0, 0, 0, 0, 217, "-"));
                stdResult.Add(new WFItem("101210104", "203101109", 0, 0, 0, 0, 218, "-"));
                stdResult.Add(new WFItem("101210104", "203101110", 0, 0, 0, 0, 219, "-"));
                stdResult.Add(new WFItem("101210104", "203101111", 0, 0, 0, 0, 220, "-"));
                // Child 203101112 is again absent and the integer continues at 221.
                stdResult.Add(new WFItem("101210104", "203101113", 0, 0, 0, 0, 221, "-"));
                stdResult.Add(new WFItem("101210104", "203101114", 0, 0, 0, 0, 222, "-"));
                stdResult.Add(new WFItem("101210104", "203101115", 0, 0, 0, 0, 223, "-"));
                stdResult.Add(new WFItem("101210104", "203101116", 0, 0, 0, 0, 224, "-"));
                stdResult.Add(new WFItem("101210104", "203101117", 0, 0, 0, 0, 225, "-"));
                // Child 203101118 is again absent and the integer continues at 226.
                stdResult.Add(new WFItem("101210104", "203101119", 0, 0, 0, 0, 226, "-"));
                stdResult.Add(new WFItem("101210104", "203101120", 0, 0, 0, 0, 227, "-"));
                stdResult.Add(new WFItem("101210104", "203101121", 0, 0, 0, 0, 228, "-"));
                stdResult.Add(new WFItem("101210104", "203101122", 0, 0, 0, 0, 229, "-"));

                // 102201101
                stdResult.Add(new WFItem("102201101", "201101101", 0, 0, 0, 0, 2, ""));
                // Parent 102201101 reuses children 201101101 to 201101112 with the integers 2 to
                // 13. It is the only group whose final argument is an empty string instead of "-".
                stdResult.Add(new WFItem("102201101", "201101102", 0, 0, 0, 0, 3, ""));
                stdResult.Add(new WFItem("102201101", "201101103", 0, 0, 0, 0, 4, ""));
                stdResult.Add(new WFItem("102201101", "201101104", 0, 0, 0, 0, 5, ""));
                stdResult.Add(new WFItem("102201101", "201101105", 0, 0, 0, 0, 6, ""));
                stdResult.Add(new WFItem("102201101", "201101106", 0, 0, 0, 0, 7, ""));
                stdResult.Add(new WFItem("102201101", "201101107", 0, 0, 0, 0, 8, ""));
                stdResult.Add(new WFItem("102201101", "201101108", 0, 0, 0, 0, 9, ""));
                stdResult.Add(new WFItem("102201101", "201101109", 0, 0, 0, 0, 10, ""));
                stdResult.Add(new WFItem("102201101", "201101110", 0, 0, 0, 0, 11, ""));
                stdResult.Add(new WFItem("102201101", "201101111", 0, 0, 0, 0, 12, ""));
                stdResult.Add(new WFItem("102201101", "201101112", 0, 0, 0, 0, 13, ""));


                // Writes all 140 rows in one call, passing the fixed string "2" as a third
                // argument. No other call in this document passes that argument; the
                // StQuants.AddRange call below takes only the connection and the list.
                WFItems.AddRange(DBConn, stdResult, "2");
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Gathers StQuant rows from each per-group builder and writes them in one
        /// StQuants.AddRange call. Each builder returns its own list, and an empty list when its
        /// construction throws. A failing builder therefore contributes nothing while the others
        /// still go through. The combined list is written only after every builder has returned.
        /// </summary>
        public static void ReadStrWFQty(SqlConnection DBConn)
        {
            // As in ReadStr_WFItems, an exception reaching this level, including one thrown by the
            // database write, is swallowed and the method returns normally.
            try
            {
                // The rows of each builder are appended in call order, so the list reaches
                // StQuants.AddRange grouped by builder in exactly the sequence of the calls below.
                List<StQuant> stdResult = new List<StQuant>();

                // Moving, adding or removing a call here changes only the position of that
                // builder's rows in the combined list and which rows are included. Each builder
                // takes no arguments and shares no state with the others.
                stdResult.AddRange(ReadStrWFQty_CUL_FILTER_PITCH());
                stdResult.AddRange(ReadStrWFQty_CUL_NUMBER_PAINT());
                stdResult.AddRange(ReadStrWFQty_CUL_ERWK_EXCS());
                stdResult.AddRange(ReadStrWFQty_VUP_FND_RCCM35());
                stdResult.AddRange(ReadStrWFQty_LVUP_FND_RCCM35());
                stdResult.AddRange(ReadStrWFQty_LVUP_RET_PCCM15());
                stdResult.AddRange(ReadStrWFQty_LVUP_RET_RCCM30());
                stdResult.AddRange(ReadStrWFQty_LVUP_BEAR_TAR_PAP());
                stdResult.AddRange(ReadStrWFQty_LVUP_BOX_SUBSM35());
                stdResult.AddRange(ReadStrWFQty_LVUP_BOX_SUPSM35());
                stdResult.AddRange(ReadStrWFQty_LVUP_WEAR_COAT());
                stdResult.AddRange(ReadStrWFQty_LVUP_CBAR_M40());
                stdResult.AddRange(ReadStrWFQty_LVUP_APSLAB_M15());
                stdResult.AddRange(ReadStrWFQty_LVUP_APSLAB_M30());
                stdResult.AddRange(ReadStrWFQty_LVUP_NUMBER_PAINT());
                stdResult.AddRange(ReadStrWFQty_VUP_FILTER_MEDIA());
                stdResult.AddRange(ReadStrWFQty_VUP_WEEP_HOLE());
                stdResult.AddRange(ReadStrWFQty_CUL_FLEX_APRON());
                stdResult.AddRange(ReadStrWFQty_CUL_STONE_MASNARY());
                stdResult.AddRange(ReadStrWFQty_VUP_ERWK_EXCS());
                stdResult.AddRange(ReadStrWFQty_VUP_FND_PCCM15());
                stdResult.AddRange(ReadStrWFQty_LVUP_FILTER_MEDIA());
                stdResult.AddRange(ReadStrWFQty_LVUP_WEEP_HOLE());
                stdResult.AddRange(ReadStrWFQty_LVUP_HSD_REIN_ALL());
                stdResult.AddRange(ReadStrWFQty_MNB_PITCH_SLOPE());
                stdResult.AddRange(ReadStrWFQty_MNB_FILTER_PITCH());
                stdResult.AddRange(ReadStrWFQty_MNB_NUMBER_PAINT());
                stdResult.AddRange(ReadStrWFQty_CUL_M15_PCC());
                stdResult.AddRange(ReadStrWFQty_CUL_M25_RCC());
                stdResult.AddRange(ReadStrWFQty_CUL_DRAN_SPOT());
                stdResult.AddRange(ReadStrWFQty_CUL_FILTER_MEDIA());
                stdResult.AddRange(ReadStrWFQty_CUL_WEEP_HOLE());
                stdResult.AddRange(ReadStrWFQty_CUL_PITCH_SLOPE());
                stdResult.AddRange(ReadStrWFQty_VUP_RET_PCCM15());
                stdResult.AddRange(ReadStrWFQty_VUP_RET_RCCM30());
                stdResult.AddRange(ReadStrWFQty_VUP_BEAR_TAR_PAP());
                stdResult.AddRange(ReadStrWFQty_VUP_BOX_SUBSM35());
                stdResult.AddRange(ReadStrWFQty_VUP_BOX_SUPSM35());
                stdResult.AddRange(ReadStrWFQty_VUP_WEAR_COAT());
                stdResult.AddRange(ReadStrWFQty_VUP_APSLAB_PCCM15());
                stdResult.AddRange(ReadStrWFQty_VUP_APSLAB_RCCM30());
                stdResult.AddRange(ReadStrWFQty_VUP_CBAR_M40());
                stdResult.AddRange(ReadStrWFQty_LVUP_ERWK_EXCS());
                stdResult.AddRange(ReadStrWFQty_LVUP_FND_PCCM15());
                stdResult.AddRange(ReadStrWFQty_VUP_HSD_REIN_ALL());
                stdResult.AddRange(ReadStrWFQty_MNB_CBAR_M40());
                stdResult.AddRange(ReadStrWFQty_MNB_DRAN_SPOT());
                stdResult.AddRange(ReadStrWFQty_MNB_FILTER_MEDIA());
                stdResult.AddRange(ReadStrWFQty_MNB_WEEP_HOLE());
                stdResult.AddRange(ReadStrWFQty_MNB_HSD_REIN_ALL());
                stdResult.AddRange(ReadStrWFQty_MNB_BFILL_BFILL());
                stdResult.AddRange(ReadStrWFQty_MNB_FLEX_APRON());
                stdResult.AddRange(ReadStrWFQty_CUL_HSD_REIN_ALL());
                stdResult.AddRange(ReadStrWFQty_VUP_NUMBER_PAINT());
                stdResult.AddRange(ReadStrWFQty_MNB_ERWK_EXCS());
                stdResult.AddRange(ReadStrWFQty_MNB_FND_PCCM15());
                stdResult.AddRange(ReadStrWFQty_MNB_RET_PCCM15());
                stdResult.AddRange(ReadStrWFQty_MNB_RET_RCCM30());
                stdResult.AddRange(ReadStrWFQty_MNB_FND_RCCM35());
                stdResult.AddRange(ReadStrWFQty_MNB_SUBS_RCCM35());
                stdResult.AddRange(ReadStrWFQty_MNB_SUPS_RCCM35());
                stdResult.AddRange(ReadStrWFQty_MNB_WEAR_COAT());
                stdResult.AddRange(ReadStrWFQty_MNB_APSLAB_PCCM15());
                stdResult.AddRange(ReadStrWFQty_MNB_APSLAB_RCCM30());
                // STQtyAln2 is the last source added, so its rows come after those of every named
                // builder.
                stdResult.AddRange(STQtyAln2());

                // A single write of the combined list; if it throws, the catch below absorbs the
                // exception.
                StQuants.AddRange(DBConn, stdResult);
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Returns sixteen StQuant rows, eight each for parents 101209101 and 101210101, covering
        /// children 201101101 to 201101108. Each row has the third code 201101111, a numeric value,
        /// the string "0" and "-". Children 201101109 to 201101112, which exist under these parents
        /// in ReadStr_WFItems, get no row. The values repeat between the two parents, 6.445, 6.24
        /// and 6.655 in the same positions. The only difference is the final 101210101/201101108
        /// row, whose value is 0 instead of 6.24.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_CUL_FILTER_PITCH()
        {
            // The whole list literal sits inside the try, so an exception in any one StQuant
            // constructor discards all sixteen rows rather than only the failing one.
            try
            {

                // assign a list of members
                return new List<StQuant>  {
                    // 101209101 
                    new StQuant("101209101","201101101","201101111",6.445,"0","-"),
                    new StQuant("101209101","201101102","201101111",6.24,"0","-"),
                    new StQuant("101209101","201101103","201101111",6.655,"0","-"),
                    new StQuant("101209101","201101104","201101111",6.24,"0","-"),
                    new StQuant("101209101","201101105","201101111",6.24,"0","-"),
                    new StQuant("101209101","201101106","201101111",6.24,"0","-"),
                    new StQuant("101209101","201101107","201101111",6.655,"0","-"),
                    new StQuant("101209101","201101108","201101111",6.24,"0","-"),
                    // 101210101 
                    new StQuant("101210101","201101101","201101111",6.445,"0","-"),
                    new StQuant("101210101","201101102","201101111",6.24,"0","-"),
                    new StQuant("101210101","201101103","201101111",6.655,"0","-"),
                    new StQuant("101210101","201101104","201101111",6.24,"0","-"),
                    new StQuant("101210101","201101105","201101111",6.24,"0","-"),
                    new StQuant("101210101","201101106","201101111",6.24,"0","-"),
                    new StQuant("101210101","201101107","201101111",6.655,"0","-"),
                    new StQuant("101210101","201101108","201101111",0,"0","-")
                };
            }
            catch
            {
                // An empty list lets ReadStrWFQty keep going: AddRange of an empty list adds
                // nothing, and the other builders' rows are still written.
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Uses the same sixteen parent and child pairs as ReadStrWFQty_CUL_FILTER_PITCH, but with
        /// the third code 201101112 and a value of 1 on each row. The final 101210101/201101108 row
        /// is again 0, so this builder contributes fifteen rows of 1 and one of 0.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_CUL_NUMBER_PAINT()
        {
            // As in the builder above, one failing constructor empties the whole result through
            // the catch.
            try
            {

                // assign a list of members
                return new List<StQuant> {   // 101209101 
                    new StQuant("101209101","201101101","201101112",1,"0","-"),
                    new StQuant("101209101","201101102","201101112",1,"0","-"),
                    new StQuant("101209101","201101103","201101112",1,"0","-"),
                    new StQuant("101209101","201101104","201101112",1,"0","-"),
                    new StQuant("101209101","201101105","201101112",1,"0","-"),
                    new StQuant("101209101","201101106","201101112",1,"0","-"),
                    new StQuant("101209101","201101107","201101112",1,"0","-"),
                    new StQuant("101209101","201101108","201101112",1,"0","-"),
                    // 101210101 
                    new StQuant("101210101","201101101","201101112",1,"0","-"),
                    new StQuant("101210101","201101102","201101112",1,"0","-"),
                    new StQuant("101210101","201101103","201101112",1,"0","-"),
                    new StQuant("101210101","201101104","201101112",1,"0","-"),
                    new StQuant("101210101","201101105","201101112",1,"0","-"),
                    new StQuant("101210101","201101106","201101112",1,"0","-"),
                    new StQuant("101210101","201101107","201101112",1,"0","-"),
                    new StQuant("101210101","201101108","201101112",0,"0","-")
                };
            }
            catch
            {
                // A failure yields no rows from this builder, and the combined list in
                // ReadStrWFQty simply has no entries for this group.
                return new List<StQuant>();
            }
        }
    }
}
