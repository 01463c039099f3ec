/*
 * Builds fixed in-memory data from literals in the code. It produces a list of WFItem records,
 * each pairing a first id with a second id and an int, and a combined list of StQuant rows
 * assembled from many builder methods. Nothing is read from storage, so changing the data means
 * editing these lists. ReadStr_WFItems, ReadStrWFQty and the quantity builders here each wrap
 * their work in try/catch and return an empty list on any exception, so they never return null. A
 * caller cannot tell a failure from data that is simply empty. The StQuant rows use the same
 * nine-digit string ids that appear in the WFItem list.
 */
using CQBClasses;
using System.Collections.Generic;
namespace DaldaDex
{
    public static partial class PTM_DemoProject_1
    {
        /// <summary>
        /// Returns a new list on each call, so a caller can add or remove entries without changing
        /// what later calls return. Each entry passes a first id, a second id, four zeros, an int
        /// and a trailing string to the WFItem constructor. The entries fall into nine groups by
        /// first id, of 12, 16, 16, 20, 12, 16, 16, 20 and 12 entries: 140 in total.
        /// </summary>
        public static List<WFItem> ReadStr_WFItems()
        {
            try
            {
                // The order of the result is exactly the order of the Add calls below, grouped by
                // first id.
                List<WFItem> ls = new List<WFItem>();
                // The groups for 101209101 and 101210101 share the same twelve second ids,
                // 201101101 to 201101112, but carry different ints (102 to 113 here, 114 to 125
                // further down). A second id alone therefore does not pick out one entry; the pair
                // of first and second id does.
                ls.Add(new WFItem("101209101", "201101101", 0, 0, 0, 0, 102, "-"));
                ls.Add(new WFItem("101209101", "201101102", 0, 0, 0, 0, 103, "-"));
                ls.Add(new WFItem("101209101", "201101103", 0, 0, 0, 0, 104, "-"));
                ls.Add(new WFItem("101209101", "201101104", 0, 0, 0, 0, 105, "-"));
                ls.Add(new WFItem("101209101", "201101105", 0, 0, 0, 0, 106, "-"));
                ls.Add(new WFItem("101209101", "201101106", 0, 0, 0, 0, 107, "-"));
                ls.Add(new WFItem("101209101", "201101107", 0, 0, 0, 0, 108, "-"));
                ls.Add(new WFItem("101209101", "201101108", 0, 0, 0, 0, 109, "-"));
                ls.Add(new WFItem("101209101", "201101109", 0, 0, 0, 0, 110, "-"));
                ls.Add(new WFItem("101209101", "201101110", 0, 0, 0, 0, 111, "-"));
                ls.Add(new WFItem("101209101", "201101111", 0, 0, 0, 0, 112, "-"));
                ls.Add(new WFItem("101209101", "201101112", 0, 0, 0, 0, 113, "-"));
                // Second ids 202101101 to 202101116 take ints 126 to 141. The same sixteen second
                // ids reappear under 101210102 with ints 142 to 157.
                ls.Add(new WFItem("101209102", "202101101", 0, 0, 0, 0, 126, "-"));
                ls.Add(new WFItem("101209102", "202101102", 0, 0, 0, 0, 127, "-"));
                ls.Add(new WFItem("101209102", "202101103", 0, 0, 0, 0, 128, "-"));
                ls.Add(new WFItem("101209102", "202101104", 0, 0, 0, 0, 129, "-"));
                ls.Add(new WFItem("101209102", "202101105", 0, 0, 0, 0, 130, "-"));
                ls.Add(new WFItem("101209102", "202101106", 0, 0, 0, 0, 131, "-"));
                ls.Add(new WFItem("101209102", "202101107", 0, 0, 0, 0, 132, "-"));
                ls.Add(new WFItem("101209102", "202101108", 0, 0, 0, 0, 133, "-"));
                ls.Add(new WFItem("101209102", "202101109", 0, 0, 0, 0, 134, "-"));
                ls.Add(new WFItem("101209102", "202101110", 0, 0, 0, 0, 135, "-"));
                ls.Add(new WFItem("101209102", "202101111", 0, 0, 0, 0, 136, "-"));
                ls.Add(new WFItem("101209102", "202101112", 0, 0, 0, 0, 137, "-"));
                ls.Add(new WFItem("101209102", "202101113", 0, 0, 0, 0, 138, "-"));
                ls.Add(new WFItem("101209102", "202101114", 0, 0, 0, 0, 139, "-"));
                ls.Add(new WFItem("101209102", "202101115", 0, 0, 0, 0, 140, "-"));
                ls.Add(new WFItem("101209102", "202101116", 0, 0, 0, 0, 141, "-"));
                // In this group the ints are not in list order: 202102110 and 202102111 take 184
                // and 185, while 202102112 takes 183. Ordering by list position and ordering by
                // int therefore give different sequences here.
                ls.Add(new WFItem("101209103", "202102101", 0, 0, 0, 0, 174, "-"));
                ls.Add(new WFItem("101209103", "202102102", 0, 0, 0, 0, 175, "-"));
                ls.Add(new WFItem("101209103", "202102103", 0, 0, 0, 0, 176, "-"));
                ls.Add(new WFItem("101209103", "202102104", 0, 0, 0, 0, 177, "-"));
                ls.Add(new WFItem("101209103", "202102105", 0, 0, 0, 0, 178, "-"));
                ls.Add(new WFItem("101209103", "202102106", 0, 0, 0, 0, 179, "-"));
                ls.Add(new WFItem("101209103", "202102107", 0, 0, 0, 0, 180, "-"));
                ls.Add(new WFItem("101209103", "202102108", 0, 0, 0, 0, 181, "-"));
                ls.Add(new WFItem("101209103", "202102109", 0, 0, 0, 0, 182, "-"));
                ls.Add(new WFItem("101209103", "202102110", 0, 0, 0, 0, 184, "-"));
                ls.Add(new WFItem("101209103", "202102111", 0, 0, 0, 0, 185, "-"));
                ls.Add(new WFItem("101209103", "202102112", 0, 0, 0, 0, 183, "-"));
                ls.Add(new WFItem("101209103", "202102113", 0, 0, 0, 0, 186, "-"));
                ls.Add(new WFItem("101209103", "202102114", 0, 0, 0, 0, 187, "-"));
                ls.Add(new WFItem("101209103", "202102115", 0, 0, 0, 0, 188, "-"));
                ls.Add(new WFItem("101209103", "202102116", 0, 0, 0, 0, 189, "-"));
                // Twenty entries: second ids 203101112 and 203101118 are absent, yet the ints
                // still run 190 to 209 without a gap.
                ls.Add(new WFItem("101209104", "203101101", 0, 0, 0, 0, 190, "-"));
                ls.Add(new WFItem("101209104", "203101102", 0, 0, 0, 0, 191, "-"));
                ls.Add(new WFItem("101209104", "203101103", 0, 0, 0, 0, 192, "-"));
                ls.Add(new WFItem("101209104", "203101104", 0, 0, 0, 0, 193, "-"));
                ls.Add(new WFItem("101209104", "203101105", 0, 0, 0, 0, 194, "-"));
                ls.Add(new WFItem("101209104", "203101106", 0, 0, 0, 0, 195, "-"));
                ls.Add(new WFItem("101209104", "203101107", 0, 0, 0, 0, 196, "-"));
                ls.Add(new WFItem("101209104", "203101108", 0, 0, 0, 0, 197, "-"));
                ls.Add(new WFItem("101209104", "203101109", 0, 0, 0, 0, 198, "-"));
                ls.Add(new WFItem("101209104", "203101110", 0, 0, 0, 0, 199, "-"));
                ls.Add(new WFItem("101209104", "203101111", 0, 0, 0, 0, 200, "-"));
                ls.Add(new WFItem("101209104", "203101113", 0, 0, 0, 0, 201, "-"));
                ls.Add(new WFItem("101209104", "203101114", 0, 0, 0, 0, 202, "-"));
                ls.Add(new WFItem("101209104", "203101115", 0, 0, 0, 0, 203, "-"));
                ls.Add(new WFItem("101209104", "203101116", 0, 0, 0, 0, 204, "-"));
                ls.Add(new WFItem("101209104", "203101117", 0, 0, 0, 0, 205, "-"));
                ls.Add(new WFItem("101209104", "203101119", 0, 0, 0, 0, 206, "-"));
                ls.Add(new WFItem("101209104", "203101120", 0, 0, 0, 0, 207, "-"));
                ls.Add(new WFItem("101209104", "203101121", 0, 0, 0, 0, 208, "-"));
                ls.Add(new WFItem("101209104", "203101122", 0, 0, 0, 0, 209, "-"));
                ls.Add(new WFItem("101210101", "201101101", 0, 0, 0, 0, 114, "-"));
                ls.Add(new WFItem("101210101", "201101102", 0, 0, 0, 0, 115, "-"));
                ls.Add(new WFItem("101210101", "201101103", 0, 0, 0, 0, 116, "-"));
                ls.Add(new WFItem("101210101", "201101104", 0, 0, 0, 0, 117, "-"));
                ls.Add(new WFItem("101210101", "201101105", 0, 0, 0, 0, 118, "-"));
                ls.Add(new WFItem("101210101", "201101106", 0, 0, 0, 0, 119, "-"));
                ls.Add(new WFItem("101210101", "201101107", 0, 0, 0, 0, 120, "-"));
                ls.Add(new WFItem("101210101", "201101108", 0, 0, 0, 0, 121, "-"));
                ls.Add(new WFItem("101210101", "201101109", 0, 0, 0, 0, 122, "-"));
                ls.Add(new WFItem("101210101", "201101110", 0, 0, 0, 0, 123, "-"));
                ls.Add(new WFItem("101210101", "201101111", 0, 0, 0, 0, 124, "-"));
                ls.Add(new WFItem("101210101", "201101112", 0, 0, 0, 0, 125, "-"));
                // Mirrors the 101209102 group entry for entry, with ints shifted up by 16 (for
                // example, 202101101 takes 142 instead of 126).
                ls.Add(new WFItem("101210102", "202101101", 0, 0, 0, 0, 142, "-"));
                ls.Add(new WFItem("101210102", "202101102", 0, 0, 0, 0, 143, "-"));
                ls.Add(new WFItem("101210102", "202101103", 0, 0, 0, 0, 144, "-"));
                ls.Add(new WFItem("101210102", "202101104", 0, 0, 0, 0, 145, "-"));
                ls.Add(new WFItem("101210102", "202101105", 0, 0, 0, 0, 146, "-"));
                ls.Add(new WFItem("101210102", "202101106", 0, 0, 0, 0, 147, "-"));
                ls.Add(new WFItem("101210102", "202101107", 0, 0, 0, 0, 148, "-"));
                ls.Add(new WFItem("101210102", "202101108", 0, 0, 0, 0, 149, "-"));
                ls.Add(new WFItem("101210102", "202101109", 0, 0, 0, 0, 150, "-"));
                ls.Add(new WFItem("101210102", "202101110", 0, 0, 0, 0, 151, "-"));
                ls.Add(new WFItem("101210102", "202101111", 0, 0, 0, 0, 152, "-"));
                ls.Add(new WFItem("101210102", "202101112", 0, 0, 0, 0, 153, "-"));
                ls.Add(new WFItem("101210102", "202101113", 0, 0, 0, 0, 154, "-"));
                ls.Add(new WFItem("101210102", "202101114", 0, 0, 0, 0, 155, "-"));
                ls.Add(new WFItem("101210102", "202101115", 0, 0, 0, 0, 156, "-"));
                ls.Add(new WFItem("101210102", "202101116", 0, 0, 0, 0, 157, "-"));
                // Shows the same out-of-order pattern as the 101209103 group: 202102110 and
                // 202102111 take 168 and 169, while 202102112 takes 167.
                ls.Add(new WFItem("101210103", "202102101", 0, 0, 0, 0, 158, "-"));
                ls.Add(new WFItem("101210103", "202102102", 0, 0, 0, 0, 159, "-"));
                ls.Add(new WFItem("101210103", "202102103", 0, 0, 0, 0, 160, "-"));
                ls.Add(new WFItem("101210103", "202102104", 0, 0, 0, 0, 161, "-"));
                ls.Add(new WFItem("101210103", "202102105", 0, 0, 0, 0, 162, "-"));
                ls.Add(new WFItem("101210103", "202102106", 0, 0, 0, 0, 163, "-"));
                ls.Add(new WFItem("101210103", "202102107", 0, 0, 0, 0, 164, "-"));
                ls.Add(new WFItem("101210103", "202102108", 0, 0, 0, 0, 165, "-"));
                ls.Add(new WFItem("101210103", "202102109", 0, 0, 0, 0, 166, "-"));
                ls.Add(new WFItem("101210103", "202102110", 0, 0, 0, 0, 168, "-"));
                ls.Add(new WFItem("101210103", "202102111", 0, 0, 0, 0, 169, "-"));
                ls.Add(new WFItem("101210103", "202102112", 0, 0, 0, 0, 167, "-"));
                ls.Add(new WFItem("101210103", "202102113", 0, 0, 0, 0, 170, "-"));
                ls.Add(new WFItem("101210103", "202102114", 0, 0, 0, 0, 171, "-"));
                ls.Add(new WFItem("101210103", "202102115", 0, 0, 0, 0, 172, "-"));
                ls.Add(new WFItem("101210103", "202102116", 0, 0, 0, 0, 173, "-"));
                // Mirrors the 101209104 group, including the two missing second ids, with ints 210
                // to 229.
                ls.Add(new WFItem("101210104", "203101101", 0, 0, 0, 0, 210, "-"));
                ls.Add(new WFItem("101210104", "203101102", 0, 0, 0, 0, 211, "-"));
                ls.Add(new WFItem("101210104", "203101103", 0, 0, 0, 0, 212, "-"));
                ls.Add(new WFItem("101210104", "203101104", 0, 0, 0, 0, 213, "-"));
                ls.Add(new WFItem("101210104", "203101105", 0, 0, 0, 0, 214, "-"));
                ls.Add(new WFItem("101210104", "203101106", 0, 0, 0, 0, 215, "-"));
                ls.Add(new WFItem("101210104", "203101107", 0, 0, 0, 0, 216, "-"));
                ls.Add(new WFItem("101210104", "203101108", 0, 0, 0, 0, 217, "-"));
                ls.Add(new WFItem("101210104", "203101109", 0, 0, 0, 0, 218, "-"));
                ls.Add(new WFItem("101210104", "203101110", 0, 0, 0, 0, 219, "-"));
                ls.Add(new WFItem("101210104", "203101111", 0, 0, 0, 0, 220, "-"));
                ls.Add(new WFItem("101210104", "203101113", 0, 0, 0, 0, 221, "-"));
                ls.Add(new WFItem("101210104", "203101114", 0, 0, 0, 0, 222, "-"));
                ls.Add(new WFItem("101210104", "203101115", 0, 0, 0, 0, 223, "-"));
                ls.Add(new WFItem("101210104", "203101116", 0, 0, 0, 0, 224, "-"));
                ls.Add(new WFItem("101210104", "203101117", 0, 0, 0, 0, 225, "-"));
                ls.Add(new WFItem("101210104", "203101119", 0, 0, 0, 0, 226, "-"));
                ls.Add(new WFItem("101210104", "203101120", 0, 0, 0, 0, 227, "-"));
                ls.Add(new WFItem("101210104", "203101121", 0, 0, 0, 0, 228, "-"));
                ls.Add(new WFItem("101210104", "203101122", 0, 0, 0, 0, 229, "-"));
                // The last group, 102201101, passes an empty string as the final argument, where
                // every earlier entry passes "-". Its ints, 2 to 13, sit below every other group's
                // range of 102 to 229.
                ls.Add(new WFItem("102201101", "201101101", 0, 0, 0, 0, 2, ""));
                ls.Add(new WFItem("102201101", "201101102", 0, 0, 0, 0, 3, ""));
                ls.Add(new WFItem("102201101", "201101103", 0, 0, 0, 0, 4, ""));
                ls.Add(new WFItem("102201101", "201101104", 0, 0, 0, 0, 5, ""));
                ls.Add(new WFItem("102201101", "201101105", 0, 0, 0, 0, 6, ""));
                ls.Add(new WFItem("102201101", "201101106", 0, 0, 0, 0, 7, ""));
                ls.Add(new WFItem("102201101", "201101107", 0, 0, 0, 0, 8, ""));
                ls.Add(new WFItem("102201101", "201101108", 0, 0, 0, 0, 9, ""));
                ls.Add(new WFItem("102201101", "201101109", 0, 0, 0, 0, 10, ""));
                ls.Add(new WFItem("102201101", "201101110", 0, 0, 0, 0, 11, ""));
                ls.Add(new WFItem("102201101", "201101111", 0, 0, 0, 0, 12, ""));
                ls.Add(new WFItem("102201101", "201101112", 0, 0, 0, 0, 13, ""));
                return ls;
            }
            catch
            {
                // Any exception while building, such as one from the WFItem constructor, discards
                // the partly filled list and returns an empty one. An empty result can therefore
                // mean either a failure or no data.
                return new List<WFItem>();
            }
        }
        /// <summary>
        /// Concatenates the rows of 65 builder calls into one list, in call order. Each builder's
        /// rows form one contiguous block, and that block's position depends on where its call sits
        /// below.
        /// </summary>
        public static List<StQuant> ReadStrWFQty()
        {
            try
            {
                // A new list is built on each call, so the combined result is never shared between
                // two callers.
                List<StQuant> ls = new List<StQuant>();
                // Moving a call moves its whole block of rows within the result. Rows are never
                // sorted or merged, so two builders that emit the same ids both keep their rows.
                ls.AddRange(ReadStrWFQty_CUL_FILTER_PITCH());
                ls.AddRange(ReadStrWFQty_CUL_NUMBER_PAINT());
                ls.AddRange(ReadStrWFQty_CUL_ERWK_EXCS());
                ls.AddRange(ReadStrWFQty_VUP_FND_RCCM35());
                ls.AddRange(ReadStrWFQty_LVUP_FND_RCCM35());
                ls.AddRange(ReadStrWFQty_LVUP_RET_PCCM15());
                ls.AddRange(ReadStrWFQty_LVUP_RET_RCCM30());
                ls.AddRange(ReadStrWFQty_LVUP_BEAR_TAR_PAP());
                ls.AddRange(ReadStrWFQty_LVUP_BOX_SUBSM35());
                ls.AddRange(ReadStrWFQty_LVUP_BOX_SUPSM35());
                ls.AddRange(ReadStrWFQty_LVUP_WEAR_COAT());
                ls.AddRange(ReadStrWFQty_LVUP_CBAR_M40());
                ls.AddRange(ReadStrWFQty_LVUP_APSLAB_M15());
                ls.AddRange(ReadStrWFQty_LVUP_APSLAB_M30());
                ls.AddRange(ReadStrWFQty_LVUP_NUMBER_PAINT());
                ls.AddRange(ReadStrWFQty_VUP_FILTER_MEDIA());
                ls.AddRange(ReadStrWFQty_VUP_WEEP_HOLE());
                ls.AddRange(ReadStrWFQty_CUL_FLEX_APRON());
                ls.AddRange(ReadStrWFQty_CUL_STONE_MASNARY());
                ls.AddRange(ReadStrWFQty_VUP_ERWK_EXCS());
                ls.AddRange(ReadStrWFQty_VUP_FND_PCCM15());
                ls.AddRange(ReadStrWFQty_LVUP_FILTER_MEDIA());
                ls.AddRange(ReadStrWFQty_LVUP_WEEP_HOLE());
                ls.AddRange(ReadStrWFQty_LVUP_HSD_REIN_ALL());
                ls.AddRange(ReadStrWFQty_MNB_PITCH_SLOPE());
                ls.AddRange(ReadStrWFQty_MNB_FILTER_PITCH());
                ls.AddRange(ReadStrWFQty_MNB_NUMBER_PAINT());
                ls.AddRange(ReadStrWFQty_CUL_M15_PCC());
                ls.AddRange(ReadStrWFQty_CUL_M25_RCC());
                ls.AddRange(ReadStrWFQty_CUL_DRAN_SPOT());
                ls.AddRange(ReadStrWFQty_CUL_FILTER_MEDIA());
                ls.AddRange(ReadStrWFQty_CUL_WEEP_HOLE());
                ls.AddRange(ReadStrWFQty_CUL_PITCH_SLOPE());
                ls.AddRange(ReadStrWFQty_VUP_RET_PCCM15());
                ls.AddRange(ReadStrWFQty_VUP_RET_RCCM30());
                ls.AddRange(ReadStrWFQty_VUP_BEAR_TAR_PAP());
                ls.AddRange(ReadStrWFQty_VUP_BOX_SUBSM35());
                ls.AddRange(ReadStrWFQty_VUP_BOX_SUPSM35());
                ls.AddRange(ReadStrWFQty_VUP_WEAR_COAT());
                ls.AddRange(ReadStrWFQty_VUP_APSLAB_PCCM15());
                ls.AddRange(ReadStrWFQty_VUP_APSLAB_RCCM30());
                ls.AddRange(ReadStrWFQty_VUP_CBAR_M40());
                ls.AddRange(ReadStrWFQty_LVUP_ERWK_EXCS());
                ls.AddRange(ReadStrWFQty_LVUP_FND_PCCM15());
                ls.AddRange(ReadStrWFQty_VUP_HSD_REIN_ALL());
                ls.AddRange(ReadStrWFQty_MNB_CBAR_M40());
                ls.AddRange(ReadStrWFQty_MNB_DRAN_SPOT());
                ls.AddRange(ReadStrWFQty_MNB_FILTER_MEDIA());
                ls.AddRange(ReadStrWFQty_MNB_WEEP_HOLE());
                ls.AddRange(ReadStrWFQty_MNB_HSD_REIN_ALL());
                ls.AddRange(ReadStrWFQty_MNB_BFILL_BFILL());
                ls.AddRange(ReadStrWFQty_MNB_FLEX_APRON());
                ls.AddRange(ReadStrWFQty_CUL_HSD_REIN_ALL());
                ls.AddRange(ReadStrWFQty_VUP_NUMBER_PAINT());
                ls.AddRange(ReadStrWFQty_MNB_ERWK_EXCS());
                ls.AddRange(ReadStrWFQty_MNB_FND_PCCM15());
                ls.AddRange(ReadStrWFQty_MNB_RET_PCCM15());
                ls.AddRange(ReadStrWFQty_MNB_RET_RCCM30());
                ls.AddRange(ReadStrWFQty_MNB_FND_RCCM35());
                ls.AddRange(ReadStrWFQty_MNB_SUBS_RCCM35());
                ls.AddRange(ReadStrWFQty_MNB_SUPS_RCCM35());
                ls.AddRange(ReadStrWFQty_MNB_WEAR_COAT());
                ls.AddRange(ReadStrWFQty_MNB_APSLAB_PCCM15());
                ls.AddRange(ReadStrWFQty_MNB_APSLAB_RCCM30());
                // STQtyAln2 is called last, so on success its rows follow all the others.
                ls.AddRange(STQtyAln2());
                return ls;
            }
            catch
            {
                // If any builder throws, or returns null (AddRange rejects a null collection with
                // ArgumentNullException), the rows gathered so far are dropped and an empty list
                // is returned. One failing builder thus empties the whole result, not only its own
                // block.
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Returns sixteen rows whose third id is 201101111, for second ids 201101101 to 201101108
        /// under each of the first ids 101209101 and 101210101. Each row carries a double and the
        /// fixed strings "0" and "-". The two groups repeat the same doubles row for row, except
        /// that the last 101210101 row carries 0 where the first group has 6.24. The id 201101111
        /// also appears as a second id under both first ids in ReadStr_WFItems.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_CUL_FILTER_PITCH()
        {
            try
            {
                // A collection initializer builds the list in one expression. If any StQuant
                // constructor throws, no partial list is returned; the catch below takes over.
                return new List<StQuant>{
new StQuant("101209101","201101101","201101111",6.445,"0","-"),
new StQuant("101209101","201101102","201101111",6.24,"0","-"),
new StQuant("101209101","201101103","201101111",6.655,"0","-"),
new StQuant("101209101","201101104","201101111",6.24,"0","-"),
new StQuant("101209101","201101105","201101111",6.24,"0","-"),
new StQuant("101209101","201101106","201101111",6.24,"0","-"),
new StQuant("101209101","201101107","201101111",6.655,"0","-"),
new StQuant("101209101","201101108","201101111",6.24,"0","-"),
new StQuant("101210101","201101101","201101111",6.445,"0","-"),
new StQuant("101210101","201101102","201101111",6.24,"0","-"),
new StQuant("101210101","201101103","201101111",6.655,"0","-"),
new StQuant("101210101","201101104","201101111",6.24,"0","-"),
new StQuant("101210101","201101105","201101111",6.24,"0","-"),
new StQuant("101210101","201101106","201101111",6.24,"0","-"),
new StQuant("101210101","201101107","201101111",6.655,"0","-"),
new StQuant("101210101","201101108","201101111",0,"0","-") };
            }
            catch
            {
                // The empty list is then added by ReadStrWFQty as zero rows, with no error
                // surfacing there.
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Uses the same layout as ReadStrWFQty_CUL_FILTER_PITCH, but with third id 201101112 and a
        /// value of 1 per row. The exception is the last 101210101 row, which is 0, so the sixteen
        /// values sum to 15 (8 from the first group plus 7 from the second).
        /// </summary>
        public static List<StQuant> ReadStrWFQty_CUL_NUMBER_PAINT()
        {
            try
            {
                return new List<StQuant>{
new StQuant("101209101","201101101","201101112",1,"0","-"),
new StQuant("101209101","201101102","201101112",1,"0","-"),
new StQuant("101209101","201101103","201101112",1,"0","-"),
new StQuant("101209101","201101104","201101112",1,"0","-"),
new StQuant("101209101","201101105","201101112",1,"0","-"),
new StQuant("101209101","201101106","201101112",1,"0","-"),
new StQuant("101209101","201101107","201101112",1,"0","-"),
new StQuant("101209101","201101108","201101112",1,"0","-"),
new StQuant("101210101","201101101","201101112",1,"0","-"),
new StQuant("101210101","201101102","201101112",1,"0","-"),
new StQuant("101210101","201101103","201101112",1,"0","-"),
new StQuant("101210101","201101104","201101112",1,"0","-"),
new StQuant("101210101","201101105","201101112",1,"0","-"),
new StQuant("101210101","201101106","201101112",1,"0","-"),
new StQuant("101210101","201101107","201101112",1,"0","-"),
new StQuant("101210101","201101108","201101112",0,"0","-") };
            }
            catch
            {
                // Returns an empty list on failure, like the other builders.
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Uses third id 201101101, which is also one of the second ids, so the row for second id
        /// 201101101 refers to its own id. The 101210101 rows come in a different order from the
        /// 101209101 rows: 201101108 before 201101106, and 201101101 last. Rows of the two groups
        /// therefore cannot be paired by position. Paired by second id, the groups agree on every
        /// value except 201101101, which is 69.64 in the first group and 100 in the second.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_CUL_ERWK_EXCS()
        {
            try
            {
                // As a worked total, the first group sums to 549.82 and the second to 549.82 −
                // 69.64 + 100 = 580.18. Because these are doubles, computed sums may differ from
                // these decimals in the last binary digits.
                return new List<StQuant>{
new StQuant("101209101","201101101","201101101",69.64,"0","-"),
new StQuant("101209101","201101102","201101101",64.325,"0","-"),
new StQuant("101209101","201101103","201101101",84.315,"0","-"),
new StQuant("101209101","201101104","201101101",59.135,"0","-"),
new StQuant("101209101","201101105","201101101",67.98,"0","-"),
new StQuant("101209101","201101106","201101101",61.325,"0","-"),
new StQuant("101209101","201101107","201101101",83.53,"0","-"),
new StQuant("101209101","201101108","201101101",59.57,"0","-"),
new StQuant("101210101","201101102","201101101",64.325,"0","-"),
new StQuant("101210101","201101103","201101101",84.315,"0","-"),
new StQuant("101210101","201101104","201101101",59.135,"0","-"),
new StQuant("101210101","201101105","201101101",67.98,"0","-"),
new StQuant("101210101","201101108","201101101",59.57,"0","-"),
new StQuant("101210101","201101106","201101101",61.325,"0","-"),
new StQuant("101210101","201101107","201101101",83.53,"0","-"),
new StQuant("101210101","201101101","201101101",100,"0","-") };
            }
            catch
            {
                // Returns an empty list on any exception while building the rows.
                return new List<StQuant>();
            }
        }
        /// <summary>
        /// Returns four rows with third id 202101103, for second ids 202101101 and 202101102 under
        /// first ids 101209102 and 101210102. Both groups carry the same two values: 171.8065796
        /// for 202101101 and 159.284125 for 202101102. The 101209102 rows list 202101102 first,
        /// while the 101210102 rows list it second.
        /// </summary>
        public static List<StQuant> ReadStrWFQty_VUP_FND_RCCM35()
        {
            try
            {
                return new List<StQuant>{
new StQuant("101209102","202101102","202101103",159.284125,"0","-"),
new StQuant("101209102","202101101","202101103",171.8065796,"0","-"),
new StQuant("101210102","202101101","202101103",171.8065796,"0","-"),
new StQuant("101210102","202101102","202101103",159.284125,"0","-") };
            }
            catch
            {
                // As in the other builders, a failure here yields an empty list, so these four
                // rows drop out of ReadStrWFQty's result without any exception reaching the
                // caller.
                return new List<StQuant>();
            }
        }
    }
}
