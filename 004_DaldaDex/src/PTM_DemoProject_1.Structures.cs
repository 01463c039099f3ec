/*
 * Seeds a database with a fixed demo data set for road structures. Each public method builds an
 * in-memory list of hard-coded rows and hands the whole list, with the caller's SqlConnection, to
 * one static add method from CQBClasses. The lists are tied together only by code strings:
 * structure codes start with the type codes 201 to 204, and every work-front row names one of
 * those structure codes. Nothing here orders the four calls or opens, closes or checks the
 * connection, and each method catches and drops any exception, so it returns normally whether or
 * not rows were stored.
 */
using CQBClasses;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace DaldaDex
{
    /// <summary>
    /// Has no fields, so the methods share nothing but the connection they are given. Running a
    /// method twice repeats the same add call with the same rows.
    /// </summary>
    public static class PTM_DemoProject_1
    {
        /// <summary>
        /// Builds the resource tree in three levels told apart by code length: a three-digit group
        /// row (201), a six-digit subgroup row under it (201101) and nine-digit item rows
        /// (201101101). Rows are added parent before child in code order, so the list reads as a
        /// depth-first walk of the tree.
        /// </summary>
        public static void ReadItems_NonLin(SqlConnection DBConn)
        {
            // The list is fully built before the single IAddRange call, so an exception from any
            // Resource constructor skips the database call and no row is stored. A failure inside
            // IAddRange is also caught and dropped.
            try
            {
                List<Resource> Items = new List<Resource>();

                // Group rows pass "0" where item rows carry a six-digit code string. They also
                // pass 1 as the eleventh and twelfth arguments, where every subgroup and item row
                // passes 0.
                Items.Add(new Resource("201", "CUL", "CUL", "Culvert", 0, "0", 0, 0, 0, 'Q', 1, 1, 0, 0, 0, false, 1, "", "-", 17, true));
                // Subgroup rows pass "-" in place of the code string and 100 as the ninth
                // argument, the only rows with a nonzero value there. Their fifth, seventh and
                // eighth values stay 0.
                Items.Add(new Resource("201101", "CULB", "Box Culvert", "Box Culvert", 0, "-", 0, 0, 100, 'Q', 0, 0, 0, 0, 0, false, 1, "", "-", 18, true));
                // Here the eighth value is the product of the fifth and seventh, 1133 × 68 =
                // 77044, and the next rows follow suit (37 × 2027 = 74999, 198 × 173 = 34254). The
                // product is a literal, so editing a factor means editing the eighth value by
                // hand.
                Items.Add(new Resource("201101101", "CUL 1.01", "CUL-ERWK-EXCS", "Earthwork in excavation", 1133, "103104", 68, 77044, 0, 'Q', 0, 0, 3, 0, 0, false, 1, "", "-", 19, true));
                Items.Add(new Resource("201101102", "CUL 1.02", "CUL-STONE-MASNARY", "CUL-STONE-MASNARY", 37, "103104", 2027, 74999, 0, 'Q', 0, 0, 3, 0, 0, false, 1, "", "-", 20, true));
                Items.Add(new Resource("201101103", "CUL 1.03", "CUL-M15-PCC", "PCC M15", 198, "103104", 173, 34254, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 21, true));
                Items.Add(new Resource("201101104", "CUL 1.04", "CUL-M25-RCC", "RCC M25", 1551, "103104", 1378, 2137278, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 22, true));
                // The thirteenth argument varies per item, from 1 to 21 across this list, while
                // group and subgroup rows pass 0.
                Items.Add(new Resource("201101105", "CUL 1.05", "CUL-DRAN-SPOT", "CUL-DRAN-SPOT", 8, "131102", 8, 64, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 23, true));
                Items.Add(new Resource("201101106", "CUL 1.06", "CUL-FILTER-MEDIA", "CUL-FILTER-MEDIA", 102, "103104", 1179, 120258, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 24, true));
                Items.Add(new Resource("201101107", "CUL 1.07", "CUL-WEEP-HOLE", "CUL-WEEP-HOLE", 181, "131102", 120, 21720, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 25, true));
                Items.Add(new Resource("201101108", "CUL 1.08", "CUL-HSD-REIN-ALL", "CUL-HSD-REIN-ALL", 118, "121102", 66756, 7877208, 0, 'Q', 0, 0, 3, 0, 0, false, 1, "", "-", 26, true));
                Items.Add(new Resource("201101109", "CUL 1.09", "CUL-FLEX-APRON", "CUL-FLEX-APRON", 104, "103104", 630, 65520, 0, 'Q', 0, 0, 5, 0, 0, false, 1, "", "-", 27, true));
                Items.Add(new Resource("201101110", "CUL 1.10", "CUL-PITCH-SLOPE", "CUL-PITCH-SLOPE", 208, "103104", 620, 128960, 0, 'Q', 0, 0, 4, 0, 0, false, 1, "", "-", 28, true));
                Items.Add(new Resource("201101111", "CUL 1.11", "CUL-FILTER-PITCH", "CUL-FILTER-PITCH", 106, "103104", 1169, 123914, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 29, true));
                Items.Add(new Resource("201101112", "CUL 1.12", "CUL-NUMBER-PAINT", "CUL-NUMBER-PAINT", 16, "131102", 288, 4608, 0, 'Q', 0, 0, 1, 0, 0, false, 1, "", "-", 30, true));
                // Each group block repeats the same shape: a three-digit header, one or more
                // subgroups, then their items with the subgroup tag and a dotted index as the
                // second argument.
                Items.Add(new Resource("202", "UP", "UNDERPASS", "UNDERPASS", 0, "0", 0, 0, 0, 'Q', 1, 1, 0, 0, 0, false, 1, "", "-", 31, true));
                Items.Add(new Resource("202101", "VUP", "Vehicular Underpass", "Vehicular Underpass", 0, "-", 0, 0, 100, 'Q', 0, 0, 0, 0, 0, false, 1, "", "-", 32, true));
                // For some rows the eighth value is independent of the other two: 1127 × 69 is
                // 77763 against the 89079 passed. Code reading these rows should take the stored
                // value rather than recompute it.
                Items.Add(new Resource("202101101", "VUP 1.01", "VUP-ERWK-EXCS", "VUP-ERWK-EXCS", 1127, "103104", 69, 89079, 0, 'Q', 0, 0, 4, 0, 0, false, 1, "", "-", 33, true));
                Items.Add(new Resource("202101102", "VUP 1.02", "VUP-FND-PCCM15", "VUP-FND-PCCM15", 106, "103104", 4625, 578125, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 34, true));
                Items.Add(new Resource("202101103", "VUP 1.03", "VUP-FND-RCCM35", "VUP-FND-RCCM35", 682, "103104", 5187, 4123665, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 35, true));
                Items.Add(new Resource("202101104", "VUP 1.04", "VUP-RET-PCCM15", "VUP-RET-PCCM15", 57, "103104", 4664, 298496, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 36, true));
                Items.Add(new Resource("202101105", "VUP 1.05", "VUP-RET-RCCM30", "VUP-RET-RCCM30", 344, "103104", 5211, 2001024, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 37, true));
                Items.Add(new Resource("202101106", "VUP 1.06", "VUP-BEAR-TAR-PAP", "VUP-BEAR-TAR-PAP", 21, "102101", 59, 1416, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 38, true));
                Items.Add(new Resource("202101107", "VUP 1.07", "VUP-BOX-SUBSM35", "VUP-BOX-SUBSM35", 581, "103104", 5187, 3387111, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 39, true));
                Items.Add(new Resource("202101108", "VUP 1.08", "VUP-BOX-SUPSM35", "VUP-BOX-SUPSM35", 310, "103104", 5187, 1856946, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 40, true));
                Items.Add(new Resource("202101109", "VUP 1.09", "VUP-WEAR-COAT", "VUP-WEAR-COAT", 711, "102101", 720, 586080, 0, 'Q', 0, 0, 4, 0, 0, false, 1, "", "-", 41, true));
                Items.Add(new Resource("202101110", "VUP 1.10", "VUP-APSLAB-PCCM15", "VUP-APSLAB-PCCM15", 24, "103104", 4664, 125928, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 42, true));
                Items.Add(new Resource("202101111", "VUP 1.11", "VUP-APSLAB-RCCM30", "VUP-APSLAB-RCCM30", 71, "103104", 10608, 880464, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 43, true));
                Items.Add(new Resource("202101112", "VUP 1.12", "VUP-CBAR-M40", "VUP-CBAR-M40", 110, "101101", 3339, 414036, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 44, true));
                Items.Add(new Resource("202101113", "VUP 1.13", "VUP-FILTER-MEDIA", "VUP-FILTER-MEDIA", 498, "103104", 1190, 684250, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 45, true));
                Items.Add(new Resource("202101114", "VUP 1.14", "VUP-WEEP-HOLE", "VUP-WEEP-HOLE", 804, "131102", 117, 91845, 0, 'Q', 0, 0, 8, 0, 0, false, 1, "", "-", 46, true));
                Items.Add(new Resource("202101115", "VUP 1.15", "VUP-HSD-REIN-ALL", "VUP-HSD-REIN-ALL", 142, "121102", 67317, 11174622, 0, 'Q', 0, 0, 8, 0, 0, false, 1, "", "-", 174, true));
                Items.Add(new Resource("202101116", "VUP 1.16", "VUP-NUMBER-PAINT", "VUP-NUMBER-PAINT", 4, "131102", 288, 1152, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 47, true));
                // A second subgroup under 202 starts its own item numbering at 202102101, so item
                // codes are unique only together with their subgroup prefix.
                Items.Add(new Resource("202102", "LVUP", "Light Vehicular Underpass", "Light Vehicular Underpass", 0, "-", 0, 0, 100, 'Q', 0, 0, 0, 0, 0, false, 1, "", "-", 48, true));
                Items.Add(new Resource("202102101", "LVUP 1.01", "LVUP-ERWK-EXCS", "LVUP-ERWK-EXCS", 857, "103104", 68, 65688, 0, 'Q', 0, 0, 5, 0, 0, false, 1, "", "-", 49, true));
                Items.Add(new Resource("202102102", "LVUP 1.02", "LVUP-FND-PCCM15", "LVUP-FND-PCCM15", 82, "103104", 4625, 444000, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 50, true));
                Items.Add(new Resource("202102103", "LVUP 1.03", "LVUP-FND-RCCM35", "LVUP-FND-RCCM35", 147, "103104", 5231, 878808, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 51, true));
                Items.Add(new Resource("202102104", "LVUP 1.04", "LVUP-RET-PCCM15", "LVUP-RET-PCCM15", 34, "103104", 4548, 172824, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 52, true));
                Items.Add(new Resource("202102105", "LVUP 1.05", "LVUP-RET-RCCM30", "LVUP-RET-RCCM30", 69, "103104", 5038, 398002, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 53, true));
                Items.Add(new Resource("202102106", "LVUP 1.06", "LVUP-BEAR-TAR-PAP", "LVUP-BEAR-TAR-PAP", 20, "102101", 56, 1344, 0, 'Q', 0, 0, 3, 0, 0, false, 1, "", "-", 54, true));
                Items.Add(new Resource("202102107", "LVUP 1.07", "LVUP-BOX-SUBSM35", "LVUP-BOX-SUBSM35", 290, "103104", 5056, 1663424, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 55, true));
                Items.Add(new Resource("202102108", "LVUP 1.08", "LVUP-BOX-SUPSM35", "LVUP-BOX-SUPSM35", 268, "103104", 5100, 1524900, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 56, true));
                Items.Add(new Resource("202102109", "LVUP 1.09", "LVUP-WEAR-COAT", "LVUP-WEAR-COAT", 645, "102101", 708, 514008, 0, 'Q', 0, 0, 3, 0, 0, false, 1, "", "-", 57, true));
                Items.Add(new Resource("202102110", "LVUP 1.10", "LVUP-APSLAB-M15", "LVUP-APSLAB-M15", 34, "103104", 4509, 180360, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 58, true));
                Items.Add(new Resource("202102111", "LVUP 1.11", "LVUP-APSLAB-M30", "LVUP-APSLAB-M30", 102, "103104", 5168, 614992, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 59, true));
                Items.Add(new Resource("202102112", "LVUP 1.12", "LVUP-CBAR-M40", "LVUP-CBAR-M40", 103, "101102", 3256, 374440, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 60, true));
                Items.Add(new Resource("202102113", "LVUP 1.13", "LVUP-FILTER-MEDIA", "LVUP-FILTER-MEDIA", 315, "103104", 1179, 417366, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 61, true));
                Items.Add(new Resource("202102114", "LVUP 1.14", "LVUP-WEEP-HOLE", "LVUP-WEEP-HOLE", 95, "131102", 119, 11305, 0, 'Q', 0, 0, 3, 0, 0, false, 1, "", "-", 62, true));
                Items.Add(new Resource("202102115", "LVUP 1.15", "LVUP-HSD-REIN-ALL", "LVUP-HSD-REIN-ALL", 88, "121102", 66195, 6685695, 0, 'Q', 0, 0, 4, 0, 0, false, 1, "", "-", 63, true));
                Items.Add(new Resource("202102116", "LVUP 1.16", "LVUP-NUMBER-PAINT", "LVUP-NUMBER-PAINT", 4, "131102", 300, 1200, 0, 'Q', 0, 0, 1, 0, 0, false, 1, "", "-", 64, true));
                // Group 203 follows the same header, subgroup, items pattern as groups 201 and
                // 202.
                Items.Add(new Resource("203", "MNB", "MNB", "MNB", 0, "0", 0, 0, 0, 'Q', 1, 1, 0, 0, 0, false, 1, "", "-", 64, true));
                Items.Add(new Resource("203101", "MNBR", "Minor Bridge", "Minor Bridge", 0, "-", 0, 0, 100, 'Q', 0, 0, 0, 0, 0, false, 1, "", "-", 65, true));
                Items.Add(new Resource("203101101", "MNBR 1.01", "MNB-ERWK-EXCS", "MNB-ERWK-EXCS", 1754, "103104", 66, 133584, 0, 'Q', 0, 0, 6, 0, 0, false, 1, "", "-", 66, true));
                Items.Add(new Resource("203101102", "MNBR 1.02", "MNB-FND-PCCM15", "MNB-FND-PCCM15", 147, "103104", 4509, 762021, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 67, true));
                Items.Add(new Resource("203101103", "MNBR 1.03", "MNB-RET-PCCM15", "MNB-RET-PCCM15", 125, "103104", 4509, 644787, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 68, true));
                Items.Add(new Resource("203101104", "MNBR 1.04", "MNB-RET-RCCM30", "MNB-RET-RCCM30", 356, "103104", 5081, 2042562, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 69, true));
                Items.Add(new Resource("203101105", "MNBR 1.05", "MNB-FND-RCCM35", "MNB-FND-RCCM35", 648, "103104", 5056, 3690880, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 70, true));
                Items.Add(new Resource("203101106", "MNBR 1.06", "MNB-SUBS-RCCM35", "MNB-SUBS-RCCM35", 467, "103104", 5231, 2819509, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 71, true));
                Items.Add(new Resource("203101107", "MNBR 1.07", "MNB-SUPS-RCCM35", "MNB-SUPS-RCCM35", 545, "103104", 5144, 3245864, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 72, true));
                Items.Add(new Resource("203101108", "MNBR 1.08", "MNB-WEAR-COAT", "MNB-WEAR-COAT", 1003, "102101", 714, 799680, 0, 'Q', 0, 0, 1, 0, 0, false, 1, "", "-", 73, true));
                Items.Add(new Resource("203101109", "MNBR 1.09", "MNB-APSLAB-PCCM15", "MNB-APSLAB-PCCM15", 14, "103104", 4509, 72144, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 74, true));
                Items.Add(new Resource("203101110", "MNBR 1.10", "MNB-APSLAB-RCCM30", "MNB-APSLAB-RCCM30", 42, "103104", 10166, 498134, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 75, true));
                Items.Add(new Resource("203101111", "MNBR 1.11", "MNB-CBAR-M40", "MNB-CBAR-M40", 186, "103104", 3312, 725328, 0, 'Q', 0, 0, 21, 0, 0, false, 1, "", "-", 76, true));
                // Item codes under this subgroup have gaps: 203101112 and 203101118 have no row,
                // so code must not assume item numbers run contiguously.
                Items.Add(new Resource("203101113", "MNBR 1.13", "MNB-DRAN-SPOT", "MNB-DRAN-SPOT", 9, "131102", 1770, 15930, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 77, true));
                Items.Add(new Resource("203101114", "MNBR 1.14", "MNB-FILTER-MEDIA", "MNB-FILTER-MEDIA", 445, "103104", 1220, 627080, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 78, true));
                Items.Add(new Resource("203101115", "MNBR 1.15", "MNB-WEEP-HOLE", "MNB-WEEP-HOLE", 750, "131102", 118, 86140, 0, 'Q', 0, 0, 1, 0, 0, false, 1, "", "-", 79, true));
                Items.Add(new Resource("203101116", "MNBR 1.16", "MNB-HSD-REIN-ALL", "MNB-HSD-REIN-ALL", 160, "121102", 64512, 11676672, 0, 'Q', 0, 0, 1, 0, 0, false, 1, "", "-", 80, true));
                Items.Add(new Resource("203101117", "MNBR 1.17", "MNB-BFILL-BFILL", "MNB-BFILL-BFILL", 344, "103104", 437, 169119, 0, 'Q', 0, 0, 4, 0, 0, false, 1, "", "-", 81, true));
                Items.Add(new Resource("203101119", "MNBR 1.19", "MNB-FLEX-APRON", "MNB-FLEX-APRON", 260, "103104", 609, 181482, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 82, true));
                Items.Add(new Resource("203101120", "MNBR 1.20", "MNB-PITCH-SLOPE", "MNB-PITCH-SLOPE", 48, "103104", 604, 33220, 0, 'Q', 0, 0, 1, 0, 0, false, 1, "", "-", 83, true));
                Items.Add(new Resource("203101121", "MNBR 1.21", "MNB-FILTER-PITCH", "MNB-FILTER-PITCH", 22, "103104", 1220, 30500, 0, 'Q', 0, 0, 2, 0, 0, false, 1, "", "-", 84, true));
                Items.Add(new Resource("203101122", "MNBR 1.22", "MNB-NUMBER-PAINT", "MNB-NUMBER-PAINT", 4, "131102", 300, 1200, 0, 'Q', 0, 0, 1, 0, 0, false, 1, "", "-", 85, true));

                // Sends all 71 rows in one call with the caller's connection and false as the
                // third argument, where Structures and STWFs receive true.
                Resources.IAddRange(DBConn, Items, false);
            }
            catch { }
        }
        /// <summary>
        /// Defines four structure types whose three-digit codes 201 to 204 are the prefixes of the
        /// structure codes used in ReadStr_Locations. The last argument runs 1 to 4 in list order.
        /// </summary>
        public static void ReadStr_STTypes(SqlConnection DBConn)
        {
            try
            {
                List<STType> Types = new List<STType>();

                // The third argument is the second with its trailing "01" removed, for example
                // CUL01 → CUL and LVUP01 → LVUP.
                Types.Add(new STType("201", "CUL01", "CUL", "CULVERT", 1));
                Types.Add(new STType("202", "VUP01", "VUP", "VEHICULAR UNDERPASS", 2));
                Types.Add(new STType("203", "LVUP01", "LVUP", "LIGHT VEHICULAR UNDERPASS", 3));
                Types.Add(new STType("204", "MNB01", "MNB", "MINOR BRIDGE", 4));

                // Unlike the other three add calls, this one takes no third argument.
                STTypes.AddRange(DBConn, Types);
            }
            catch { }
        }
        /// <summary>
        /// Places 16 structures, 14 under the first argument "101" and 2 under "102". The second
        /// argument is the structure code, whose first three digits pick the type from
        /// ReadStr_STTypes: 203101101 → 203 LVUP, matching the LVUP prefix in its name.
        /// </summary>
        public static void ReadStr_Locations(SqlConnection DBConn)
        {
            try
            {
                List<Structure> STs = new List<Structure>();

                // For the "101" rows both integers are metres past 200+000 taken from the chainage
                // string. For example, 202+800 gives (202 − 200) × 1000 + 800 = 2800, and 210+608
                // gives 10608. Both integers are equal in every row.
                STs.Add(new Structure("101", "201101101", "CUL-200+590", "200+590", "CUL-200+590", 590, 590));
                STs.Add(new Structure("101", "203101101", "LVUP-202+800", "202+800", "LVUP-202+800", 2800, 2800));
                STs.Add(new Structure("101", "201101102", "CUL-203+479", "203+479", "CUL-203+479", 3479, 3479));
                STs.Add(new Structure("101", "201101103", "CUL-205+077", "205+077", "CUL-205+077", 5077, 5077));
                STs.Add(new Structure("101", "202101101", "VUP-207+564", "207+564", "VUP-207+564", 7564, 7564));
                STs.Add(new Structure("101", "201101104", "CUL-208+974", "208+974", "CUL-208+974", 8974, 8974));
                STs.Add(new Structure("101", "204101101", "MNB-210+608", "210+608", "MNB-210+608", 10608, 10608));
                STs.Add(new Structure("101", "201101105", "CUL-211+374", "211+374", "CUL-211+374", 11374, 11374));
                STs.Add(new Structure("101", "203101102", "LVUP-212+443", "212+443", "LVUP-212+443", 12443, 12443));
                STs.Add(new Structure("101", "201101106", "CUL-213+892", "213+892", "CUL-213+892", 13892, 13892));
                STs.Add(new Structure("101", "202101102", "VUP-214+225", "214+225", "VUP-214+225", 14225, 14225));
                STs.Add(new Structure("101", "201101107", "CUL-217+436", "217+436", "CUL-217+436", 17436, 17436));
                STs.Add(new Structure("101", "204101102", "MNB-218+222", "218+222", "MNB-218+222", 18222, 18222));
                STs.Add(new Structure("101", "201101108", "CUL-218+987", "218+987", "CUL-218+987", 18987, 18987));
                // The "102" rows use a bracketed name style and pass an empty fifth string. Their
                // integers are the part after the plus, so 1+300 → 300.
                STs.Add(new Structure("102", "201101109", "CUL( 1+300 )", "1+300", "", 300, 300));
                STs.Add(new Structure("102", "201101110", "CUL( 1+621 )", "1+621", "", 621, 621));

                // Passes the whole list with true as the third argument, as ReadStr_WorkFronts
                // also does.
                Structures.AddRange(DBConn, STs, true);
            }
            catch { }
        }
        /// <summary>
        /// Links structures to work fronts, and every structure code here also appears in
        /// ReadStr_Locations. Each "101" structure gets two rows, one with a 101209 code and one
        /// with a 101210 code. The last digit of the work-front code follows the structure's type
        /// prefix, so 201 → 101209101 and 204 → 101209104.
        /// </summary>
        public static void ReadStr_WorkFronts(SqlConnection DBConn)
        {
            try
            {
                List<STWF> WFs = new List<STWF>();

                // Within each pair the third value is 1 for the 101209 code and 2 for the 101210
                // code.
                WFs.Add(new STWF("201101101", "101209101", 1));
                WFs.Add(new STWF("201101101", "101210101", 2));

                WFs.Add(new STWF("201101102", "101209101", 1));
                WFs.Add(new STWF("201101102", "101210101", 2));

                WFs.Add(new STWF("201101103", "101209101", 1));
                WFs.Add(new STWF("201101103", "101210101", 2));

                WFs.Add(new STWF("201101104", "101209101", 1));
                WFs.Add(new STWF("201101104", "101210101", 2));

                WFs.Add(new STWF("201101105", "101209101", 1));
                WFs.Add(new STWF("201101105", "101210101", 2));

                WFs.Add(new STWF("201101106", "101209101", 1));
                WFs.Add(new STWF("201101106", "101210101", 2));

                WFs.Add(new STWF("201101107", "101209101", 1));
                WFs.Add(new STWF("201101107", "101210101", 2));

                WFs.Add(new STWF("201101108", "101209101", 1));
                WFs.Add(new STWF("201101108", "101210101", 2));

                // VUP structures share work fronts ending in 102, one pair for all of them, just
                // as every culvert above uses the codes ending in 101.
                WFs.Add(new STWF("202101101", "101209102", 1));
                WFs.Add(new STWF("202101101", "101210102", 2));

                WFs.Add(new STWF("202101102", "101209102", 1));
                WFs.Add(new STWF("202101102", "101210102", 2));

                // For the 203 structures the order is reversed: the 101210103 row carries 1 and
                // the 101209103 row carries 2.
                WFs.Add(new STWF("203101101", "101209103", 2));
                WFs.Add(new STWF("203101101", "101210103", 1));

                WFs.Add(new STWF("203101102", "101209103", 2));
                WFs.Add(new STWF("203101102", "101210103", 1));

                WFs.Add(new STWF("204101101", "101209104", 1));
                WFs.Add(new STWF("204101101", "101210104", 2));

                WFs.Add(new STWF("204101102", "101209104", 1));
                WFs.Add(new STWF("204101102", "101210104", 2));

                // The two "102" structures each get a single row. Both name 102201101 and pass 0
                // as the third value, the only zeros in the list.
                WFs.Add(new STWF("201101109", "102201101", 0));
                WFs.Add(new STWF("201101110", "102201101", 0));

                // All 30 rows go to the database in one call, again with true as the third
                // argument.
                STWFs.AddRange(DBConn, WFs, true);
            }
            catch { }
        }
    }
}
